/*
 * Pushes files from the local LocalVersOctave folder to the server's LocalVersOctave directory
 * while FTP.FtpStatus stays ConnectionValid. Start first lists the remote directory and tries to
 * create it when the error text contains 550. It then loops every two seconds, uploading each
 * eligible file through EnvoiFichier, which moves the file to the history folder. A file that was
 * uploaded but could not be moved is remembered, is not uploaded again, and its move is retried on
 * each pass.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.IO;
using static ZalroVan.ConfigurationResident;

namespace ZalroVan.FTP
{
    class LocalVersOctave
    {
        /// <summary>
        /// Holds local file names that were uploaded but whose move to history failed; a name
        /// leaves the list only when a later move succeeds.
        /// </summary>
        private List<string> wwListeFichierNonDeplaces = new List<string>();

        public LocalVersOctave()
        {
        }

        public void Start()
        {
            // Returns at once without starting the loop unless the connection was already
            // validated.
            if (FTP.FtpStatus != Status.ConnectionValid)
            {
                return;
            }

            Uri uri = new Uri(string.Format("ftp://{0}/LocalVersOctave", Commun.wwFTPHote));

            try
            {
                FtpFactory.ListDirectory(Flux.LocalVersOctave, uri);
            }
            catch (Exception e)
            {
                // 550 is the FTP reply for an unavailable file or directory, and it is matched in
                // the exception text; any other listing error is ignored and the loop starts
                // anyway.
                if (e.ToString().Contains("550"))
                {
                    try
                    {
                        FtpFactory.MakeDirectory(Flux.LocalVersOctave, uri);
                    }
                    catch
                    {
                    }
                }
            }

            try
            {
                while (FTP.FtpStatus == Status.ConnectionValid)
                {
                    Thread.Sleep(2000);

                    DirectoryInfo wwRepertoire = new DirectoryInfo(Commun.csDossierLocalVersOctave);
                    FileInfo[] wwListeFichier = wwRepertoire.GetFiles();

                    foreach (FileInfo wwFichier in wwListeFichier)
                    {
                        // Skips names starting with "." and "Thumbs.db" in any case, and any name
                        // still waiting to be moved, so it is not uploaded twice.
                        if (!wwFichier.Name.StartsWith(".") && wwFichier.Name.ToUpper() != "Thumbs.db".ToUpper() && !wwListeFichierNonDeplaces.Contains(wwFichier.Name))
                        {
                            EnvoiFichier(wwFichier.Name);
                        }
                    }

                    // Iterates over a copy because a successful move removes the name from the
                    // list being enumerated.
                    foreach (string item in wwListeFichierNonDeplaces.ToArray())
                    {
                        string sDossierFichierSource = Path.Combine(Commun.csDossierLocalVersOctave, item);
                        // The history name is made unique against both the source and the history
                        // folders.
                        string sDossierFichiersaSauvegarder = Path.Combine(Commun.csDossierLocalVersOctaveHistorique, FTP.DonneNomFichierUnique(item, new string[] { Commun.csDossierLocalVersOctave, Commun.csDossierLocalVersOctaveHistorique }));
                        try
                        {
                            File.Move(sDossierFichierSource, sDossierFichiersaSauvegarder);
                            wwListeFichierNonDeplaces.Remove(item);
                        }
                        catch
                        {
                        }
                    }
                }
            }
            catch (Exception Err)
            {
                // Any exception in the loop, such as a missing local folder, ends Start; it is
                // logged unless the resident is shutting down.
                if (!Commun.wwArretDuResidentEnCours)
                {
                    JournalErreurResident.AjoutJournalErreur(ConfigResident.Identifiant, "LocalVersOctave.Start", DateTime.Now, DateTime.Now, Commun.wwFTPHote + " " + Err.ToString());
                }
            }
        }

        /// <summary>
        /// Deletes the remote copy first and ignores the result, then uploads. If the upload
        /// throws, the error is logged, the file stays in the local folder, and it is picked up
        /// again on the next pass.
        /// </summary>
        private void EnvoiFichier(string vNomFichier)
        {
            try
            {
                Uri uri = new Uri(string.Format("ftp://{0}/LocalVersOctave/{1}", Commun.wwFTPHote, vNomFichier));
                FtpFactory.DeleteFile(Flux.LocalVersOctave, uri);
                FtpFactory.UploadFile(Flux.LocalVersOctave, vNomFichier, uri);
                string sDossierFichiersaSauvegarder = Path.Combine(Commun.csDossierLocalVersOctaveHistorique, FTP.DonneNomFichierUnique(vNomFichier, new string[] { Commun.csDossierLocalVersOctave, Commun.csDossierLocalVersOctaveHistorique }));
                try
                {
                    File.Move(Path.Combine(Commun.csDossierLocalVersOctave, vNomFichier), sDossierFichiersaSauvegarder);
                }
                catch
                {
                    // A failed move leaves the file in place; listing the name here stops a second
                    // upload while Start retries the move.
                    wwListeFichierNonDeplaces.Add(vNomFichier);
                }
            }
            catch (Exception Err)
            {
                JournalErreurResident.AjoutJournalErreur(ConfigResident.Identifiant, "LocalVersOctave.EnvoiFichier", DateTime.Now, DateTime.Now, Commun.wwFTPHote + " " + Err.ToString());
            }
        }
    }
}
