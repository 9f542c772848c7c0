#!/bin/bash
# Lance le résident comme un utilisateur : construit le programme, démarre les stand-ins de stubs/
# (hôtes du SaaS pointés sur ce poste), puis exécute ZalroVan.exe sous Mono, sur l'écran X courant
# ou, sans écran, sous Xvfb. Arrêt des stand-ins : bash stubs/stop.sh
cd "$(dirname "$0")" || exit 1
dotnet build src/ZalroVan.csproj -nologo -v q || exit 1
bash stubs/start.sh || exit 1
source stubs/env.sh
cd src/bin/Debug/net48 || exit 1
if [ -n "${DISPLAY:-}" ]; then
    exec mono ZalroVan.exe
else
    exec xvfb-run -a -s "-screen 0 1280x1024x24" mono ZalroVan.exe
fi
