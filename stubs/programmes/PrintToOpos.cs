// Stand-in de PrintToOpos.exe, le programme qui pilote les périphériques OPOS du poste (imprimante
// ticket et chèque, afficheur client, tiroir-caisse) pour le résident (EvenementCanalNomme.PrintToOpos,
// FormMinion.UpdateOposStatus). Un programme .NET, que Mono lance même sans bit d'exécution, comme
// après le téléchargement de rafraîchissement que fait le résident au bout de 15 jours :
// stubs/start.sh le construit dans le dossier servi au téléchargement et l'installe dans
// /Octave/PrintToOpos/.
//
// Appel : PrintToOpos.exe ACTION PERIPHERIQUE [TEXTE]  (dans TEXTE, les espaces arrivent en &nbsp;)
// Les périphériques du poste sont ceux de PrintToOpos.ini, à côté du programme (le vrai les lit dans
// la configuration OPOS du poste) : une section par nom logique, de type imprimante (cheque = oui
// si elle imprime les chèques), afficheur (lignes, colonnes) ou tiroir.
// Réponse sur la sortie standard :
//   Test, TestCheque                    OK, ou ERREUR si le poste n'a pas cette imprimante (chèque)
//   GetAfficheurLignes/Colonnes         le nombre de lignes / colonnes de l'afficheur
//   ImprimeTicket, ImprimeCheque,       OK, et l'effet est écrit dans le fichier de sortie
//   Affiche, Efface, OuvreTiroir        (Affiche : lignes séparées par -&|&-, coupées à la taille
//                                        de l'afficheur)
//   "ERREUR ..." pour un périphérique absent ou d'un autre type, ou une action inconnue.
// Fichier de sortie : $ZALROVAN_STUBS_LOGS/PrintToOpos.sortie (/tmp/zalrovan-stubs par défaut),
// un bloc par effet : "=== horodatage ACTION PERIPHERIQUE" puis le texte.
// Journal : $ZALROVAN_STUBS_LOGS/PrintToOpos.log, chaque appel et sa réponse.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;

static class PrintToOpos
{
    const string SeparateurLignes = "-&|&-";
    static readonly string Dossier = Environment.GetEnvironmentVariable("ZALROVAN_STUBS_LOGS") ?? "/tmp/zalrovan-stubs";
    static readonly Encoding Utf8 = new UTF8Encoding(false);

    static string Maintenant
    {
        get { return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"); }
    }

    /// <summary>Sections de PrintToOpos.ini par nom (sans tenir compte de la casse, comme leurs clés).</summary>
    static Dictionary<string, Dictionary<string, string>> Peripheriques()
    {
        var liste = new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);
        string chemin = Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), "PrintToOpos.ini");
        if (!File.Exists(chemin))
        {
            return liste;
        }
        Dictionary<string, string> section = null;
        foreach (string brute in File.ReadAllLines(chemin, Utf8))
        {
            string ligne = brute.Trim();
            int egal = ligne.IndexOf('=');
            if (ligne.Length == 0 || ligne.StartsWith(";") || ligne.StartsWith("#"))
            {
                continue;
            }
            if (ligne.StartsWith("[") && ligne.EndsWith("]"))
            {
                liste[ligne.Substring(1, ligne.Length - 2)] = section = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            }
            else if (section != null && egal > 0)
            {
                section[ligne.Substring(0, egal).Trim()] = ligne.Substring(egal + 1).Trim();
            }
            else
            {
                throw new FormatException("ligne illisible : " + ligne);
            }
        }
        return liste;
    }

    static string Valeur(Dictionary<string, string> peripherique, string cle, string defaut)
    {
        string valeur;
        return peripherique.TryGetValue(cle, out valeur) ? valeur : defaut;
    }

    static void EcritSortie(string action, string nom, IEnumerable<string> lignes)
    {
        var bloc = new StringBuilder(string.Format("=== {0} {1} {2}\n", Maintenant, action, nom));
        foreach (string ligne in lignes)
        {
            bloc.Append(ligne).Append('\n');
        }
        File.AppendAllText(Path.Combine(Dossier, "PrintToOpos.sortie"), bloc.ToString(), Utf8);
    }

    static string Execute(string action, string nom, string texte)
    {
        Dictionary<string, string> peripherique;
        if (!Peripheriques().TryGetValue(nom, out peripherique))
        {
            return "ERREUR Périphérique OPOS introuvable : " + nom;
        }
        string genre = Valeur(peripherique, "type", "").ToLowerInvariant();
        string actionMin = action.ToLowerInvariant();

        if (new[] { "test", "testcheque", "imprimeticket", "imprimecheque" }.Contains(actionMin))
        {
            if (genre != "imprimante")
            {
                return "ERREUR " + nom + " n'est pas une imprimante OPOS";
            }
            if ((actionMin == "testcheque" || actionMin == "imprimecheque") && Valeur(peripherique, "cheque", "non").ToLowerInvariant() != "oui")
            {
                return "ERREUR L'imprimante " + nom + " n'imprime pas les chèques";
            }
            if (actionMin.StartsWith("imprime"))
            {
                EcritSortie(action, nom, texte.Replace("\r\n", "\n").Split('\n'));
            }
            return "OK";
        }

        if (new[] { "getafficheurlignes", "getafficheurcolonnes", "affiche", "efface" }.Contains(actionMin))
        {
            if (genre != "afficheur")
            {
                return "ERREUR " + nom + " n'est pas un afficheur OPOS";
            }
            int lignes = int.Parse(Valeur(peripherique, "lignes", "2"));
            int colonnes = int.Parse(Valeur(peripherique, "colonnes", "20"));
            if (actionMin == "getafficheurlignes")
            {
                return lignes.ToString();
            }
            if (actionMin == "getafficheurcolonnes")
            {
                return colonnes.ToString();
            }
            EcritSortie(action, nom, actionMin == "efface" ? new string[0] :
                texte.Split(new[] { SeparateurLignes }, StringSplitOptions.None).Take(lignes)
                     .Select(ligne => "|" + (ligne.Length > colonnes ? ligne.Substring(0, colonnes) : ligne) + "|"));
            return "OK";
        }

        if (actionMin == "ouvretiroir")
        {
            if (genre != "tiroir")
            {
                return "ERREUR " + nom + " n'est pas un tiroir-caisse OPOS";
            }
            EcritSortie(action, nom, texte.Length > 0 ? new[] { texte } : new string[0]);
            return "OK";
        }

        return "ERREUR Action OPOS inconnue : " + action;
    }

    static void Main(string[] arguments)
    {
        Directory.CreateDirectory(Dossier);
        string reponse;
        if (arguments.Length < 2)
        {
            reponse = "ERREUR Usage : PrintToOpos.exe ACTION PERIPHERIQUE [TEXTE]";
        }
        else
        {
            try
            {
                reponse = Execute(arguments[0], arguments[1], string.Join(" ", arguments.Skip(2)).Replace("&nbsp;", " "));
            }
            catch (FormatException erreur)
            {
                reponse = "ERREUR Configuration OPOS invalide : " + erreur.Message;
            }
        }
        File.AppendAllText(Path.Combine(Dossier, "PrintToOpos.log"), Maintenant + "\t" + string.Join(" ", arguments) + "\t" + reponse + "\n", Utf8);
        using (var sortie = new StreamWriter(Console.OpenStandardOutput(), Utf8))
        {
            sortie.Write(reponse);
        }
    }
}
