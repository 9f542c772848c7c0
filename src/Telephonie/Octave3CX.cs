/*
 * Places calls through a helper executable kept in a subfolder of the Octave directory. Call first
 * runs Check_Octave3CX, which refreshes the executable and its DLL from the generic download URL
 * when the executable's creation time is more than 15 days old, then reports whether both files
 * exist. Only then is the executable launched with the number. Downloads go to the temp folder and
 * replace the installed file only on an HTTP 200 result.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace ZalroVan.Telephonie
{
    public static class Octave3CX
    {
        public static string O3CX
        {
            get {
                return "Octave3CX";
            }
        }
        public static string CRMIntegration
        {
            get {
                return "MyPhoneCRMIntegration";
            }
        }

        public static string DossierOctave3CX
        {
            get
            {
                return Path.Combine(Commun.csCheminOctave, O3CX);
            }
        }
        public static string CheminOctave3CXExe
        {
            get
            {
                return Path.Combine(Commun.csCheminOctave, O3CX, O3CX + ".exe");
            }
        }
        public static string CheminOctave3CXDll
        {
            get
            {
                return Path.Combine(Commun.csCheminOctave, O3CX, CRMIntegration + ".dll");
            }
        }

        /// <summary>
        /// Returns false without calling when either file is missing. The Process handle from the
        /// launch is disposed at once, which leaves the process itself running.
        /// </summary>
        public static bool Call(string numero)
        {
            if (Check_Octave3CX())
            {
                MakeCall(numero)?.Dispose();
                return true;
            }
            else
            {
                return false;
            }
        }

        public static Process MakeCall(string destination)
        {
            return Processus.MakeBackgroundCall(CheminOctave3CXExe, destination, false);
        }

        public static bool Check_Octave3CX()
        {
            FileInfo fileInfo = new FileInfo(CheminOctave3CXExe);
            // A missing executable reports a creation time far in the past, so it also triggers a
            // download.
            if (fileInfo.CreationTime < DateTime.Now.AddDays(-15))
            {
                Directory.CreateDirectory(DossierOctave3CX);
                DownLoadFile(CheminOctave3CXExe, string.Format("{0}.exe", O3CX));
                DownLoadFile(CheminOctave3CXDll, string.Format("{0}.exe", CRMIntegration));
                Trace.WriteTrace(string.Format("Remplacement {0} : {1}", O3CX+".exe", "OK"));
            }

            return File.Exists(CheminOctave3CXExe) && File.Exists(CheminOctave3CXDll);
        }
        
        /// <summary>
        /// Telechargemnt d'un fichier
        /// </summary>
        /// <param name="filePath"> chemin ou va etre enregistre le fichier telecharge</param>
        /// <param name="fileName"> nom du fichier a telecharger</param>
        private static void DownLoadFile(string filePath, string fileName)
        {
            // The temp name reuses the target's file name, so the download never writes over the
            // installed file directly.
            string toUpdate = Path.Combine(Path.GetTempPath(), Path.GetFileName(filePath));
            var result = Processus.MakeDownload(string.Format(FormMinion.UrlDownloadGenerique , fileName), toUpdate);
            Trace.WriteTrace(string.Format("Téléchargement {0} : {1} => {2} - {3}", fileName, (result == HttpStatusCode.OK ? "OK" : "KO"), (int)result, result.ToString()));
            // téléchargement en échec : le fichier installé est gardé
            if (result != HttpStatusCode.OK)
                return;

            // File.Delete does nothing when the target is missing, so a first install also works.
            File.Delete(filePath);
            File.Move(toUpdate, filePath);
        }
    }
}
