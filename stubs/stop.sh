#!/bin/bash
# Arrête les stand-ins démarrés par stubs/start.sh, chacun par le pid de son fichier
# $ZALROVAN_STUBS_LOGS/NOM.pid, seulement si ce processus est bien le sien (reconnu à sa ligne de
# commande). Idempotent. Laisse en place journaux, /etc/hosts, certificat, /Octave et files
# d'impression.

set -u

DOSSIER="${ZALROVAN_STUBS_LOGS:-/tmp/zalrovan-stubs}"

arrete()
{
    local nom="$1" marque="$2" pid i
    pid="$(cat "$DOSSIER/$nom.pid" 2>/dev/null)" || return 0
    if [ -n "$pid" ] && [ -r "/proc/$pid/cmdline" ] && tr '\0' ' ' < "/proc/$pid/cmdline" | grep -qF -- "$marque"; then
        kill "$pid" 2>/dev/null
        for i in $(seq 30); do
            [ -d "/proc/$pid" ] && ! grep -q '^State:.*Z' "/proc/$pid/status" 2>/dev/null || break
            sleep 0.1
        done
        [ -d "/proc/$pid" ] && ! grep -q '^State:.*Z' "/proc/$pid/status" 2>/dev/null && kill -KILL "$pid" 2>/dev/null
        echo "$nom : arrêté (pid $pid)"
    fi
    rm -f "$DOSSIER/$nom.pid"
}

arrete tpe pair_tpe.py
arrete tpe_socat socat
arrete tse pair_tse.py
arrete saas serveur.py
arrete ftp serveur_ftp.py
arrete cupsd cupsd
exit 0
