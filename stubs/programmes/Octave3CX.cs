// Stand-in de Octave3CX.exe, le lanceur d'appels de la téléphonie 3CX (Telephonie.Octave3CX.MakeCall).
// Un programme .NET, que Mono lance même sans bit d'exécution, comme après le téléchargement de
// rafraîchissement que fait le résident au bout de 15 jours : stubs/start.sh le construit (mcs) dans
// le dossier servi au téléchargement et l'installe dans /Octave/Octave3CX/.
// Appel : Octave3CX.exe NUMERO. Comme le vrai, il passe l'appel par la bibliothèque
// MyPhoneCRMIntegration.dll posée à côté de lui (voir stubs/programmes/MyPhoneCRMIntegration.cs) ;
// sans elle, ou sans numéro composable, il écrit l'erreur sur sa sortie d'erreur et rend 1.
using System;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;

static class Octave3CX
{
    static int Main(string[] arguments)
    {
        string numero = string.Join(" ", arguments).Trim();
        if (!Regex.IsMatch(numero, @"^\+?[0-9][0-9 .\-]*$"))
        {
            Console.Error.WriteLine("Numéro à composer invalide : \"{0}\"", numero);
            return 1;
        }
        string chemin = Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), "MyPhoneCRMIntegration.dll");
        Assembly integration;
        try
        {
            integration = Assembly.LoadFrom(chemin);
        }
        catch (FileNotFoundException)
        {
            Console.Error.WriteLine("MyPhoneCRMIntegration.dll introuvable : {0}", chemin);
            return 1;
        }
        integration.GetType("MyPhoneCRMIntegration", true).GetMethod("MakeCall").Invoke(null, new object[] { Regex.Replace(numero, @"[ .\-]", "") });
        return 0;
    }
}
