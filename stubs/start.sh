#!/bin/bash
# Démarre les stand-ins des hôtes, programmes et périphériques qui manquent au résident sur ce poste
# (Debian 12, en root), et prépare le poste. Idempotent : ce qui tourne déjà ou est déjà en place
# est laissé tel quel. Arrêt : stubs/stop.sh.
#
#  - construit stubs/user32/user32.c (libuser32.so) et stubs/tpe/lignes_modem.c
#    (liblignes_modem.so) dans $ZALROVAN_STUBS_LOGS/lib ;
#  - écrit stubs/env.sh (à sourcer avant de lancer le résident ou les tests) : ZALROVAN_STUBS_LOGS,
#    PATH (stubs/bureau : explorer, xdg-open), LD_LIBRARY_PATH (libuser32.so), LD_PRELOAD
#    (liblignes_modem.so, pour ouvrir le TPE simulé comme port série) ;
#  - fait pointer les noms d'hôtes du SaaS sur 127.0.0.1 dans /etc/hosts ;
#  - crée un certificat TLS auto-signé pour ces noms et le fait approuver (update-ca-certificates,
#    puis cert-sync pour Mono) ;
#  - copie stubs/saas/ZalroVan.config en /Octave/ZalroVan.config s'il n'existe pas, et installe
#    dans /Octave les programmes que lance le résident (PrintToOpos, PrintPDF, OctaveAssistance,
#    Octave3CX), pris dans stubs/telechargements ;
#  - démarre cupsd avec une imprimante et un télécopieur, le serveur FTP (pyftpdlib, un compte par
#    compte de stubs/saas/comptes.json), le stand-in SaaS (stubs/saas/serveur.py), le pair TSE et le
#    TPE (socat + stubs/tpe/pair_tpe.py).
# Journaux, fichiers pid et données des stand-ins : $ZALROVAN_STUBS_LOGS (/tmp/zalrovan-stubs).

set -u

STUBS="$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)"
DOSSIER="${ZALROVAN_STUBS_LOGS:-/tmp/zalrovan-stubs}"
OCTAVE=/Octave
TELECHARGEMENTS="$STUBS/telechargements/downloads.example/support/downloads"
HOTES="wse.vendor.example auth01-04.saas04.example auth01.saas04.example auth02.saas04.example auth03.saas04.example auth04.saas04.example ftpresident.hosting04.example downloads.example clickonce.example ws.andrexen.com"
PORT_TSE=3389
PORT_TPE=/dev/ttyTPE
ECHEC=0

mkdir -p "$DOSSIER/lib" "$DOSSIER/tls" "$DOSSIER/ftp" "$TELECHARGEMENTS"

# Lance une commande détachée, sa sortie dans NOM.out et son pid dans NOM.pid, sauf si le
# processus de NOM.pid tourne encore (reconnu à MARQUE dans sa ligne de commande).
demarre()
{
    local nom="$1" marque="$2"
    shift 2
    if tourne "$nom" "$marque"; then
        echo "$nom : déjà démarré (pid $(cat "$DOSSIER/$nom.pid"))"
        return 1
    fi
    setsid "$@" >> "$DOSSIER/$nom.out" 2>&1 < /dev/null &
    echo $! > "$DOSSIER/$nom.pid"
    echo "$nom : démarré (pid $!)"
}

tourne()
{
    local pid
    pid="$(cat "$DOSSIER/$1.pid" 2>/dev/null)" || return 1
    [ -n "$pid" ] && [ -r "/proc/$pid/cmdline" ] && tr '\0' ' ' < "/proc/$pid/cmdline" | grep -qF -- "$2"
}

attend_port()
{
    local i
    for i in $(seq 50); do
        (exec 3<>"/dev/tcp/127.0.0.1/$1") 2>/dev/null && return 0
        sleep 0.1
    done
    echo "$2 : le port $1 ne répond pas (voir $DOSSIER/$2.out)" >&2
    ECHEC=1
    return 1
}

# --- Bibliothèques natives ------------------------------------------------------------------
construit()
{
    if [ ! -f "$2" ] || [ "$1" -nt "$2" ]; then
        gcc -shared -fPIC -O2 -Wall -o "$2" "$1" "${@:3}" || ECHEC=1
    fi
}
construit "$STUBS/user32/user32.c" "$DOSSIER/lib/libuser32.so" -lX11 -lXss
construit "$STUBS/tpe/lignes_modem.c" "$DOSSIER/lib/liblignes_modem.so" -ldl

# --- Environnement d'un lancement -----------------------------------------------------------
cat > "$STUBS/env.sh" <<EOF
# Ecrit par stubs/start.sh : environnement du résident et des tests avec les stand-ins.
export ZALROVAN_STUBS_LOGS='$DOSSIER'
case ":\$PATH:" in *":$STUBS/bureau:"*) ;; *) export PATH="$STUBS/bureau:\$PATH" ;; esac
case ":\${LD_LIBRARY_PATH:-}:" in *":$DOSSIER/lib:"*) ;; *) export LD_LIBRARY_PATH="$DOSSIER/lib\${LD_LIBRARY_PATH:+:\$LD_LIBRARY_PATH}" ;; esac
case " \${LD_PRELOAD:-} " in *" $DOSSIER/lib/liblignes_modem.so "*) ;; *) export LD_PRELOAD="$DOSSIER/lib/liblignes_modem.so\${LD_PRELOAD:+ \$LD_PRELOAD}" ;; esac
EOF
source "$STUBS/env.sh"

# --- Noms d'hôtes ---------------------------------------------------------------------------
# /etc/hosts est réécrit sur place (il peut être un point de montage) : la ligne marquée est remplacée.
LIGNE_HOTES="127.0.0.1 $HOTES # zalrovan-stubs"
if ! grep -qxF -- "$LIGNE_HOTES" /etc/hosts; then
    AUTRES="$(grep -v '# zalrovan-stubs$' /etc/hosts)"
    printf '%s\n%s\n' "$AUTRES" "$LIGNE_HOTES" > /etc/hosts
fi

# --- Certificat TLS -------------------------------------------------------------------------
CERT="$DOSSIER/tls/zalrovan-stubs.crt"
CLE="$DOSSIER/tls/zalrovan-stubs.key"
SAN="DNS:localhost,IP:127.0.0.1$(printf ',DNS:%s' $HOTES)"
if [ ! -f "$CERT" ] || [ ! -f "$CLE" ] || [ "$(cat "$DOSSIER/tls/san" 2>/dev/null)" != "$SAN" ]; then
    openssl req -x509 -newkey rsa:2048 -nodes -sha256 -days 3650 -subj "/CN=ZalroVan stand-ins" \
        -addext "subjectAltName=$SAN" -keyout "$CLE" -out "$CERT" 2>> "$DOSSIER/tls/openssl.out" || ECHEC=1
    echo "$SAN" > "$DOSSIER/tls/san"
fi
# Debian ajoute le certificat au magasin du système ; son crochet mono-keystore (cert-sync) le
# donne à Mono.
if ! cmp -s "$CERT" /usr/local/share/ca-certificates/zalrovan-stubs.crt; then
    cp "$CERT" /usr/local/share/ca-certificates/zalrovan-stubs.crt
    update-ca-certificates > "$DOSSIER/tls/update-ca-certificates.out" 2>&1 || ECHEC=1
    # Un certificat remplacé (même nom) peut être retiré par le crochet : une synchronisation de plus le remet.
    cert-sync /etc/ssl/certs/ca-certificates.crt >> "$DOSSIER/tls/update-ca-certificates.out" 2>&1 || ECHEC=1
fi

# --- Dossier Octave : paramètres et programmes lancés par le résident -----------------------
installe()
{
    mkdir -p "$(dirname "$2")"
    cmp -s "$1" "$2" || install -m "${3:-755}" "$1" "$2"
}
# Les programmes téléchargés puis lancés (UpdateApp, OctaveAssistance, PrintPDF, PrintToOpos, Octave3CX
# et sa bibliothèque), servis au téléchargement : construit_programme NOM SOURCE [OPTIONS DE mcs]
# (SOURCE dans stubs/programmes).
construit_programme()
{
    [ "$TELECHARGEMENTS/$1.exe" -nt "$STUBS/programmes/$2" ] \
        || mcs -out:"$TELECHARGEMENTS/$1.exe" "${@:3}" "$STUBS/programmes/$2" >> "$DOSSIER/mcs.out" 2>&1 || ECHEC=1
}
for PROGRAMME in ZalroVanSetup OctaveAssistance PrintPDF; do
    construit_programme "$PROGRAMME" ProgrammeJournalise.cs
done
construit_programme PrintToOpos PrintToOpos.cs
construit_programme Octave3CX Octave3CX.cs
construit_programme MyPhoneCRMIntegration MyPhoneCRMIntegration.cs -target:library
mkdir -p "$OCTAVE"
[ -f "$OCTAVE/ZalroVan.config" ] || { [ -f "$STUBS/saas/ZalroVan.config" ] && cp "$STUBS/saas/ZalroVan.config" "$OCTAVE/ZalroVan.config"; }
installe "$TELECHARGEMENTS/PrintToOpos.exe" "$OCTAVE/PrintToOpos/PrintToOpos.exe"
installe "$STUBS/opos/PrintToOpos.ini" "$OCTAVE/PrintToOpos/PrintToOpos.ini" 644
installe "$TELECHARGEMENTS/PrintPDF.exe" "$OCTAVE/PrintPDF/PrintPDF.exe"
installe "$TELECHARGEMENTS/OctaveAssistance.exe" "$OCTAVE/OctaveAssistance.exe"
installe "$TELECHARGEMENTS/Octave3CX.exe" "$OCTAVE/Octave3CX/Octave3CX.exe"
installe "$TELECHARGEMENTS/MyPhoneCRMIntegration.exe" "$OCTAVE/Octave3CX/MyPhoneCRMIntegration.dll" 644

# --- Imprimantes (CUPS) ---------------------------------------------------------------------
if ! lpstat -r 2>/dev/null | grep -q 'is running'; then
    demarre cupsd cupsd /usr/sbin/cupsd -f
    for i in $(seq 50); do lpstat -r 2>/dev/null | grep -q 'is running' && break; sleep 0.1; done
fi
for FILE in Imprimante_Octave Fax_Octave; do
    if ! lpstat -p "$FILE" > /dev/null 2>&1; then
        DESCRIPTION="Imprimante du poste (stand-in)"
        [ "$FILE" = Fax_Octave ] && DESCRIPTION="Télécopieur du poste (stand-in)"
        lpadmin -p "$FILE" -E -v file:///dev/null -m drv:///sample.drv/generic.ppd -D "$DESCRIPTION" >> "$DOSSIER/cupsd.out" 2>&1 || ECHEC=1
    fi
done
lpstat -d 2>/dev/null | grep -q Imprimante_Octave || lpadmin -d Imprimante_Octave >> "$DOSSIER/cupsd.out" 2>&1

# --- Serveur FTP ----------------------------------------------------------------------------
# Un compte par compte du stand-in SaaS (comptes.json), quel que soit le login de /Octave/ZalroVan.config.
mkdir -p "$DOSSIER/ftp/LocalVersOctave" "$DOSSIER/ftp/OctaveVersLocal" "$DOSSIER/ftp/OctaveVersLocalSurDemande"
demarre ftp serveur_ftp.py /usr/bin/python3 "$STUBS/ftp/serveur_ftp.py" --comptes "$STUBS/saas/comptes.json" \
    --racine "$DOSSIER/ftp" --adresse 127.0.0.1 --port 21 \
    && attend_port 21 ftp

# --- Stand-in SaaS (services web, téléchargements) ------------------------------------------
if [ -f "$STUBS/saas/serveur.py" ]; then
    demarre saas serveur.py /usr/bin/python3 "$STUBS/saas/serveur.py" --port-http 80 --port-https 443 \
        --cert "$CERT" --key "$CLE" --log "$DOSSIER/saas.log" \
        && { attend_port 80 saas; attend_port 443 saas; }
else
    echo "saas : $STUBS/saas/serveur.py absent, non démarré" >&2
fi

# --- Pair TSE (canal virtuel) ---------------------------------------------------------------
demarre tse pair_tse.py /usr/bin/python3 "$STUBS/tse/pair_tse.py" --port "$PORT_TSE" \
    --log "$DOSSIER/tse.log" --entree "$DOSSIER/tse_a_envoyer.txt" \
    && attend_port "$PORT_TSE" tse

# --- TPE sur port série simulé --------------------------------------------------------------
if demarre tpe_socat socat socat -d -d "pty,raw,echo=0,link=$PORT_TPE,mode=666" "pty,raw,echo=0,link=$DOSSIER/ttyTPE.pair"; then
    for i in $(seq 50); do [ -e "$PORT_TPE" ] && [ -e "$DOSSIER/ttyTPE.pair" ] && break; sleep 0.1; done
fi
if [ -e "$DOSSIER/ttyTPE.pair" ]; then
    demarre tpe pair_tpe.py /usr/bin/python3 "$STUBS/tpe/pair_tpe.py" --port "$DOSSIER/ttyTPE.pair" --log "$DOSSIER/tpe.log"
else
    echo "tpe : la paire de pseudo-terminaux n'a pas été créée (voir $DOSSIER/tpe_socat.out)" >&2
    ECHEC=1
fi

exit $ECHEC
