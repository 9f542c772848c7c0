using System;
using System.IO;
using static ZalroVan.ConfigurationResident;

namespace ZalroVan
{
    /// <summary>
    /// Trace du résident, écrite dans un fichier du dossier des logs quand la trace est active
    /// (case "Activer la trace" ou trace continue demandée par le serveur).
    /// </summary>
    public static class Trace
    {
        private static readonly object verrou = new object();

        /// <summary>
        /// Chemin du fichier de trace du jour.
        /// </summary>
        public static string wwTraceLogFileName
        {
            get
            {
                return Path.Combine(Commun.csCheminOctaveLogs, string.Format("ZalroVanTrace_{0:yyyyMMdd}.txt", DateTime.Today));
            }
        }

        /// <summary>
        /// Ajoute une ligne horodatée à la trace si elle est active.
        /// </summary>
        /// <param name="csMessage">Message à tracer.</param>
        public static void WriteTrace(string csMessage)
        {
            try
            {
                if (ConfigResident.ActiveTraceLog || Commun.wwIsActiveTraceContinue)
                {
                    lock (verrou)
                    {
                        Directory.CreateDirectory(Commun.csCheminOctaveLogs);
                        File.AppendAllText(wwTraceLogFileName, DateTime.Now.ToString("dd/MM/yyyy - HH:mm:ss.fff") + " : " + csMessage + Environment.NewLine);
                    }
                }
            }
            catch
            { }
        }
    }
}
