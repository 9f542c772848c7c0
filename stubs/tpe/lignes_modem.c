/*
 * Stand-in des lignes modem (DTR, RTS, CTS, DSR, CD) d'un port série, pour le TPE simulé sur un
 * pseudo-terminal : Mono (SerialPort.Open) règle DTR et RTS par ioctl TIOCMGET/TIOCMBIS/TIOCMBIC,
 * que le pilote pty refuse (ENOTTY), si bien que l'ouverture du port échoue. Chargée par
 * LD_PRELOAD (stubs/env.sh), cette bibliothèque laisse passer tout appel ioctl et, seulement quand
 * le noyau refuse une de ces requêtes sur un terminal, tient elle-même l'état des lignes : DTR et
 * RTS comme réglés, CTS, DSR et CD toujours présents (le TPE est branché).
 * Construite par stubs/start.sh : gcc -shared -fPIC lignes_modem.c -ldl
 */

#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <unistd.h>

#define NB_DESCRIPTEURS 4096

static int lignes[NB_DESCRIPTEURS];

int ioctl(int fd, unsigned long request, ...)
{
    static int (*ioctl_systeme)(int, unsigned long, ...) = NULL;
    va_list arguments;
    void *argument;
    int resultat, bits;

    va_start(arguments, request);
    argument = va_arg(arguments, void *);
    va_end(arguments);

    if (ioctl_systeme == NULL)
        ioctl_systeme = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    resultat = ioctl_systeme(fd, request, argument);

    if (resultat == -1 && errno == ENOTTY && fd >= 0 && fd < NB_DESCRIPTEURS && argument != NULL
        && (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)
        && isatty(fd))
    {
        bits = *(int *)argument;
        if (request == TIOCMGET)
            *(int *)argument = lignes[fd] | TIOCM_CTS | TIOCM_DSR | TIOCM_CD;
        else if (request == TIOCMSET)
            lignes[fd] = bits & (TIOCM_DTR | TIOCM_RTS);
        else if (request == TIOCMBIS)
            lignes[fd] |= bits & (TIOCM_DTR | TIOCM_RTS);
        else
            lignes[fd] &= ~bits;
        errno = 0;
        return 0;
    }
    return resultat;
}
