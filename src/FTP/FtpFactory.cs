/*
 * Wraps FtpWebRequest for the delete, upload, download, list and make-directory operations used by
 * the transfer loops. Every request takes its credentials and connection limit from FTP and its
 * passive mode from ConfigResident. Its connection group name is built from the flux, the FTP
 * method and Commun.wwCompteurFtp, so requests that share all three reuse the same pooled
 * keep-alive connections. Local folders are chosen from the flux. A download goes to an
 * in-progress folder under a unique name, and EstDansDossier checks that the path stays in that
 * folder. DeleteFile turns errors into false; the other methods let exceptions reach the caller.
 */
using System;
using System.Text;
using System.Net;
using System.IO;
using static ZalroVan.ConfigurationResident;

namespace ZalroVan.FTP
{
    public static class FtpFactory
    {
        /// <summary>
        /// Returns true once the server answers the delete request, and false on any exception, so
        /// a missing remote file and a lost connection both give false.
        /// </summary>
        public static bool DeleteFile(Flux flux, Uri remoteUri)
        {
            try
            {
                FtpWebRequest request = (FtpWebRequest)WebRequest.Create(remoteUri);
                request.Credentials = FTP.NetworkCredential;
                request.Method = WebRequestMethods.Ftp.DeleteFile;
                // Example: flux LocalVersOctave, method "DELE" and counter 3 give
                // "Resident.LocalVersOctave.DELE3"; requests with a different counter value open
                // separate connection groups.
                request.ConnectionGroupName = string.Format("Resident.{0}.{1}{2:0}", flux.ToString(), WebRequestMethods.Ftp.DeleteFile, Commun.wwCompteurFtp);
                request.ServicePoint.ConnectionLimit = FTP.ConnectionLimit;
                request.KeepAlive = true;
                request.UsePassive = ConfigResident.PassiveTransfer;
                // ASCII mode is requested; this only matters for commands that transfer data.
                request.UseBinary = false;
                using (FtpWebResponse response = (FtpWebResponse)request.GetResponse())
                {
                    return true;
                }
            }
            catch (Exception)
            {
            }
            return false;
        }

        /// <summary>
        /// Reads the whole local file into memory, then sends it in one write. A flux other than
        /// the two listed gives an empty folder, so localFile is then resolved against the
        /// process's current directory.
        /// </summary>
        public static void UploadFile(Flux flux, string localFile, Uri remoteUri)
        {
            string sDossierFichierLocal;
            // OctaveVersLocalSurDemande falls into the default case here and has no local source
            // folder.
            switch (flux)
            {
                case Flux.LocalVersOctave:
                    sDossierFichierLocal = Commun.csDossierLocalVersOctave;
                    break;
                case Flux.OctaveVersLocal:
                    sDossierFichierLocal = Commun.csDossierOctaveVersLocal;
                    break;
                default:
                    sDossierFichierLocal = string.Empty;
                    break;
            }

            // read the file from main directory
            byte[] request_File = null;
            // A missing local file throws here, before any FTP request is created.
            using (FileStream fs = File.OpenRead(Path.Combine(sDossierFichierLocal, localFile)))
            {
                request_File = new byte[fs.Length];
                fs.Read(request_File, 0, request_File.Length);
            }

            // create an ftp request to overwrite the existing file
            FtpWebRequest request = (FtpWebRequest)WebRequest.Create(remoteUri);
            request.Credentials = FTP.NetworkCredential;
            // UseBinary is left at its default, so uploads go in binary mode, unlike the download
            // and list requests.
            request.Method = WebRequestMethods.Ftp.UploadFile;
            request.UsePassive = ConfigResident.PassiveTransfer;
            request.ConnectionGroupName = string.Format("Resident.{0}.{1}{2:0}", flux.ToString(), WebRequestMethods.Ftp.UploadFile, Commun.wwCompteurFtp);
            request.ServicePoint.ConnectionLimit = FTP.ConnectionLimit;
            request.KeepAlive = true;

            // open the stream to send the request file
            using (Stream stream = request.GetRequestStream())
            {
                // Errors from opening or writing the request stream propagate to the caller, as
                // EnvoiFichier expects.
                stream.Write(request_File, 0, request_File.Length);
            }
        }

        /// <summary>
        /// Returns true after the whole file has been copied and never returns false; any failure,
        /// including the path check below, surfaces as an exception.
        /// </summary>
        public static bool DownloadFile(Flux flux, Uri remoteUri, string localFile)
        {
            FtpWebRequest request = (FtpWebRequest)WebRequest.Create(remoteUri);
            request.Credentials = FTP.NetworkCredential;
            request.Method = WebRequestMethods.Ftp.DownloadFile;
            request.ConnectionGroupName = string.Format("Resident.{0}.{1}{2:0}", flux.ToString(), WebRequestMethods.Ftp.DownloadFile, Commun.wwCompteurFtp);
            request.ServicePoint.ConnectionLimit = FTP.ConnectionLimit;
            request.KeepAlive = true;
            request.UsePassive = ConfigResident.PassiveTransfer;
            // ASCII mode lets the server convert line endings during the download.
            request.UseBinary = false;

            string sDossierLocalFichierAttente;
            switch (flux)
            {
                case Flux.OctaveVersLocalSurDemande:
                    sDossierLocalFichierAttente = Commun.csDossierOctaveVersLocalSurDemande;
                    break;
                case Flux.OctaveVersLocal:
                    sDossierLocalFichierAttente = Commun.csDossierOctaveVersLocal;
                    break;
                default:
                    sDossierLocalFichierAttente = string.Empty;
                    break;
            }

            string sDossierLocalFichierEnTransfert;
            switch (flux)
            {
                case Flux.OctaveVersLocalSurDemande:
                    sDossierLocalFichierEnTransfert = Commun.csDossierOctaveVersLocalSurDemandeEnCours;
                    break;
                case Flux.OctaveVersLocal:
                    sDossierLocalFichierEnTransfert = Commun.csDossierOctaveVersLocalEnCours;
                    break;
                default:
                    sDossierLocalFichierEnTransfert = string.Empty;
                    break;
            }

            // The name is made unique across both the waiting and in-progress folders, so the new
            // file does not clash with one already waiting or still being written.
            localFile = FTP.DonneNomFichierUnique(localFile, new string[] { sDossierLocalFichierAttente, sDossierLocalFichierEnTransfert });

            string sCheminLocal = Path.Combine(sDossierLocalFichierEnTransfert, localFile);
            // Thrown before GetResponse, so nothing is requested from the server when the name
            // would escape the in-progress folder, for example "..\x.txt".
            if (!EstDansDossier(sDossierLocalFichierEnTransfert, sCheminLocal))
            {
                throw new ArgumentException("Nom de fichier local invalide : " + localFile, "localFile");
            }

            using (FtpWebResponse response = (FtpWebResponse)request.GetResponse())
            using (Stream responseStream = response.GetResponseStream())
            using (FileStream writer = new FileStream(sCheminLocal, FileMode.Create))
            {
                // Copies in 2000-byte chunks until Read returns 0; the last pass writes zero
                // bytes, and each flush pushes the data received so far to the file.
                byte[] buffer = new byte[2000];
                int bytesRead = 0;
                do
                {
                    bytesRead = responseStream.Read(buffer, 0, buffer.Length);
                    writer.Write(buffer, 0, bytesRead);
                    writer.Flush();
                } while (bytesRead != 0);
                return true;
            }
        }

        /// <summary>
        /// Compares the folder's full path with the full path of the file's parent, both without
        /// trailing separators and ignoring case. Example: folder "C:\In\" and path "C:\In\a.txt"
        /// both give "C:\In", so it returns true; "C:\In\sub\a.txt" has parent "C:\In\sub", so it
        /// returns false. Only direct children pass. An empty folder means the current directory.
        /// </summary>
        private static bool EstDansDossier(string sDossier, string sChemin)
        {
            char[] separateurs = new[] { Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar };
            string sDossierComplet = Path.GetFullPath(string.IsNullOrEmpty(sDossier) ? "." : sDossier).TrimEnd(separateurs);
            // GetDirectoryName returns null for a root path; that case is compared as an empty
            // string.
            string sParentComplet = (Path.GetDirectoryName(Path.GetFullPath(sChemin)) ?? string.Empty).TrimEnd(separateurs);
            return string.Equals(sDossierComplet, sParentComplet, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Sends a name-list request and returns one entry per non-empty line. A missing remote
        /// directory makes GetResponse throw a WebException whose text contains 550, which Start in
        /// both transfer loops checks for.
        /// </summary>
        public static string[] ListDirectory(Flux flux, Uri remoteUri)
        {
            FtpWebRequest request = (FtpWebRequest)WebRequest.Create(remoteUri);
            request.Credentials = FTP.NetworkCredential;
            request.Method = WebRequestMethods.Ftp.ListDirectory;
            request.ConnectionGroupName = string.Format("Resident.{0}.{1}{2:0}", flux.ToString(), WebRequestMethods.Ftp.ListDirectory, Commun.wwCompteurFtp);
            request.ServicePoint.ConnectionLimit = FTP.ConnectionLimit;
            request.KeepAlive = true;
            request.UsePassive = ConfigResident.PassiveTransfer;
            request.UseBinary = false;

            string content;
            using (FtpWebResponse response = (FtpWebResponse)request.GetResponse())
            using (Stream responseStream = response.GetResponseStream())
            using (StreamReader reader = new StreamReader(responseStream, Encoding.UTF8))
            {
                content = reader.ReadToEnd();
            }

            // Example: "a.txt\r\nb.txt\r\n" gives ["a.txt", "b.txt"]; bare LF separators are also
            // accepted.
            return content.Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries); // le protocole FTP sépare les lignes par CRLF
        }

        /// <summary>
        /// Returns the server's status code on success; a refusal, such as a directory that already
        /// exists, throws instead.
        /// </summary>
        public static FtpStatusCode MakeDirectory(Flux flux, Uri remoteUri)
        {
            FtpWebRequest request = (FtpWebRequest)WebRequest.Create(remoteUri);
            request.Credentials = FTP.NetworkCredential;
            request.Method = WebRequestMethods.Ftp.MakeDirectory;
            request.ConnectionGroupName = string.Format("Resident.{0}.{1}{2:0}", flux.ToString(), WebRequestMethods.Ftp.MakeDirectory, Commun.wwCompteurFtp);
            request.ServicePoint.ConnectionLimit = FTP.ConnectionLimit;
            request.KeepAlive = true;
            request.UsePassive = ConfigResident.PassiveTransfer;
            request.UseBinary = false;

            using (FtpWebResponse response = (FtpWebResponse)request.GetResponse())
            {
                return response.StatusCode;
            }
        }

    }
}
