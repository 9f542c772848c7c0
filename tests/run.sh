#!/bin/bash
# Construit le résident et lance tous les tests sous Xvfb, avec les stand-ins de stubs/
# démarrés avant et arrêtés après.
cd "$(dirname "$0")/.." || exit 1
bash stubs/start.sh || exit 1
# Les tests partent des paramètres du compte de démonstration des stand-ins.
mkdir -p /Octave && cp stubs/saas/ZalroVan.config /Octave/ZalroVan.config
source stubs/env.sh
xvfb-run -a -s "-screen 0 1280x1024x24" dotnet test tests/ZalroVan.Tests 2>&1 | tee /tmp/zalrovan-tests.log
rc=${PIPESTATUS[0]}
bash stubs/stop.sh
# Ligne de bilan lisible par la CI : "N passed, N failed"
sed -n 's/.*Failed: *\([0-9]*\), Passed: *\([0-9]*\).*/\2 passed, \1 failed/p' /tmp/zalrovan-tests.log | tail -1
exit $rc
