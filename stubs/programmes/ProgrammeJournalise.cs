// Stand-in des programmes que le résident télécharge puis lance : le programme d'installation
// d'une nouvelle version (ZalroVanSetup.exe, déploiement Standalone d'UpdateApp.Update),
// OctaveAssistance.exe (bouton Assistance, FormDebug) et PrintPDF.exe (fil Impression, chaque
// seconde). stubs/start.sh construit ce fichier sous chacun de ces noms dans le dossier servi au
// téléchargement, et installe les deux derniers dans /Octave. Un programme .NET, que Mono lance
// même sans bit d'exécution après un téléchargement. Il note chaque lancement (dossier courant et
// arguments) dans $ZALROVAN_STUBS_LOGS/<nom du programme>.log (/tmp/zalrovan-stubs par défaut).
using System;
using System.IO;
using System.Reflection;

static class ProgrammeJournalise
{
    static void Main(string[] arguments)
    {
        string nom = Path.GetFileNameWithoutExtension(Assembly.GetEntryAssembly().Location);
        string dossier = Environment.GetEnvironmentVariable("ZALROVAN_STUBS_LOGS") ?? "/tmp/zalrovan-stubs";
        Directory.CreateDirectory(dossier);
        File.AppendAllText(Path.Combine(dossier, nom + ".log"),
            DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\t" + nom + "\t" + Environment.CurrentDirectory + "\t" + string.Join(" ", arguments) + Environment.NewLine);
    }
}
