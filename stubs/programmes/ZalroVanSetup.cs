// Stand-in du programme d'installation d'une nouvelle version du résident (déploiement
// Standalone d'UpdateApp.Update) : servi au téléchargement par le stand-in SaaS, construit par
// stubs/start.sh. Un programme .NET, que Mono lance même sans bit d'exécution après un
// téléchargement. Il note son lancement et ses arguments dans $ZALROVAN_STUBS_LOGS/ZalroVanSetup.log.
using System;
using System.IO;

static class ZalroVanSetup
{
    static void Main(string[] arguments)
    {
        string dossier = Environment.GetEnvironmentVariable("ZALROVAN_STUBS_LOGS") ?? "/tmp/zalrovan-stubs";
        Directory.CreateDirectory(dossier);
        File.AppendAllText(Path.Combine(dossier, "ZalroVanSetup.log"),
            DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\tZalroVanSetup\t" + string.Join(" ", arguments) + Environment.NewLine);
    }
}
