// Stand-in de MyPhoneCRMIntegration.dll, la bibliothèque d'intégration CRM du client 3CX qu'emploie
// Octave3CX.exe pour composer un numéro. Une bibliothèque .NET : stubs/start.sh la construit (mcs)
// sous le nom que demande Telephonie.Octave3CX au téléchargement (MyPhoneCRMIntegration.exe) et
// l'installe sous /Octave/Octave3CX/MyPhoneCRMIntegration.dll.
// MakeCall note l'appel, numéro compris, dans $ZALROVAN_STUBS_LOGS/Octave3CX.log
// (/tmp/zalrovan-stubs par défaut) : "horodatage<TAB>APPEL<TAB>numéro".
using System;
using System.IO;

public static class MyPhoneCRMIntegration
{
    public static void MakeCall(string numero)
    {
        string dossier = Environment.GetEnvironmentVariable("ZALROVAN_STUBS_LOGS") ?? "/tmp/zalrovan-stubs";
        Directory.CreateDirectory(dossier);
        File.AppendAllText(Path.Combine(dossier, "Octave3CX.log"),
            DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\tAPPEL\t" + numero + "\n");
    }
}
