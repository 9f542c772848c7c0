/*
 * Stand-in de user32.dll sous Mono (Linux) : bibliothèque libuser32.so, trouvée par Mono pour
 * DllImport("user32") et DllImport("user32.dll") grâce à LD_LIBRARY_PATH (stubs/env.sh).
 * Seulement les fonctions que le résident appelle :
 * - GetLastInputInfo (FormMinion, délai d'inactivité de l'agent) : l'instant de la dernière
 *   entrée clavier/souris, dans l'horloge de GetTickCount, soit l'heure courante moins le temps
 *   d'inactivité du serveur X ($DISPLAY, Xvfb compris) donné par l'extension MIT-SCREEN-SAVER.
 *   L'horloge est celle d'Environment.TickCount sous Mono (CLOCK_MONOTONIC en millisecondes,
 *   tronquée à 32 bits), à laquelle FormMinion compare dwTime. Sans serveur X : FALSE.
 * - PostMessage (NativeMethods, seconde instance qui demande à la première de s'afficher) : il n'y
 *   a pas de file de messages Windows entre processus ici, le message n'est remis à personne et
 *   la fonction renvoie FALSE.
 * Construite par stubs/start.sh : gcc -shared -fPIC user32.c -lX11 -lXss
 */

#include <pthread.h>
#include <stdint.h>
#include <time.h>
#include <X11/Xlib.h>
#include <X11/extensions/scrnsaver.h>

typedef struct
{
    uint32_t cbSize;
    uint32_t dwTime;
} LASTINPUTINFO;

static pthread_mutex_t verrou = PTHREAD_MUTEX_INITIALIZER;
static Display *affichage = NULL;

/*
 * Horloge d'Environment.TickCount de Mono : millisecondes de l'horloge monotone. La version
 * "coarse" (celle de Mono quand elle existe) n'est jamais en avance sur la lecture que fait
 * ensuite FormMinion : dwTime ne dépasse donc pas Environment.TickCount, dont il est retranché
 * en entiers non signés.
 */
static uint32_t TickCount(void)
{
    struct timespec instant;
#ifdef CLOCK_MONOTONIC_COARSE
    if (clock_gettime(CLOCK_MONOTONIC_COARSE, &instant) != 0)
#endif
        clock_gettime(CLOCK_MONOTONIC, &instant);
    return (uint32_t)((int64_t)instant.tv_sec * 1000 + instant.tv_nsec / 1000000);
}

int GetLastInputInfo(LASTINPUTINFO *plii)
{
    int evenement, erreur, resultat = 0;
    XScreenSaverInfo *info;

    if (plii == NULL || plii->cbSize != sizeof(LASTINPUTINFO))
        return 0;

    pthread_mutex_lock(&verrou);
    if (affichage == NULL)
        affichage = XOpenDisplay(NULL);
    if (affichage != NULL && XScreenSaverQueryExtension(affichage, &evenement, &erreur))
    {
        info = XScreenSaverAllocInfo();
        if (info != NULL)
        {
            if (XScreenSaverQueryInfo(affichage, DefaultRootWindow(affichage), info))
            {
                plii->dwTime = TickCount() - (uint32_t)info->idle;
                resultat = 1;
            }
            XFree(info);
        }
    }
    pthread_mutex_unlock(&verrou);
    return resultat;
}

int PostMessage(void *hWnd, int Msg, void *wParam, void *lParam)
{
    (void)hWnd;
    (void)Msg;
    (void)wParam;
    (void)lParam;
    return 0;
}
