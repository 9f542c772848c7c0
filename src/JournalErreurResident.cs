/*
 * Records client errors in a local journal file and forwards them to the tracking service on a
 * background thread. AjoutJournalErreur normalises the input and counts known network and FTP
 * failures in small counter files, one per key, type and Windows user, instead of journalling
 * them. It appends any other error as a delimited record and then starts a send.
 * EnvoiJournalErreur lets one send run at a time through a shared flag, reads and deletes the
 * journal, and posts each well-formed record. EnvoiLogErreurConnue turns the counter files back
 * into journal records, so the counts reach the service by the same path.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace ZalroVan
{
    internal static class JournalErreurResident
    {
        /// <summary>
        /// The writer and the sender both lock on this field's string object, so appending and the
        /// read-then-delete of the journal are serialized within this process.
        /// </summary>
        public static string wwCheminJournalErreur = System.IO.Path.Combine(Commun.csCheminOctaveLogs, "JournalErreur.txt");
        /// <summary>
        /// Guards only the check-and-set of the shared in-progress flag, not the sending itself.
        /// </summary>
        private static object verrouEnvoiJournalErreur = new object();

        #region AjoutJournalErreur / EnvoiJournalErreur
        /// <summary>
        /// The running count is the file's only content: a file holding 4 is rewritten as 5, and a
        /// missing, unreadable or non-numeric file restarts the count at 1. The write sits outside
        /// the try, so a failure there reaches the caller's catch.
        /// </summary>
        private static void LogErreurConnue(string vKeyErreur, string vTypeErreur, string vWindowsUser)
        {
            if (!System.IO.Directory.Exists(Commun.csCheminOctaveLogs)) { System.IO.Directory.CreateDirectory(Commun.csCheminOctaveLogs); }
            string fileName = string.Format("{0}_{1}_{2}.log", vKeyErreur, vTypeErreur, vWindowsUser);
            string fullName = System.IO.Path.Combine(Commun.csCheminOctaveLogs, fileName);
            int nbRetry = 1;
            try
            {
                if (System.IO.File.Exists(fullName))
                {
                    string sLogFichier = string.Empty;
                    using (System.IO.StreamReader sr = new System.IO.StreamReader(fullName)) { sLogFichier = sr.ReadToEnd(); }
                    nbRetry = int.Parse(sLogFichier) + 1;
                }
            }
            catch { }
            using (System.IO.StreamWriter sw = new System.IO.StreamWriter(fullName, false))
            {
                sw.Write(nbRetry.ToString());
            }
        }
        public static void AjoutJournalErreur(string vWindowsUser, string vKeyErreur, DateTime vDateDebut, DateTime vDateFin, string vCommentaire)
        {
            /*
             * Structure des erreurs
             * WindowsUser                      : string
             * KeyErreur                        : string
             * DateDebut                        : DateTime
             * DateFin                          : DateTime
             * Commentaire                      : string
             * 
             * Format
             * WindowsUser||##||KeyErreur||##||Date Debut||##||Date Fin||##||Commentaire#|#|#|#|#
             * 
             */
            try
            {
                vWindowsUser = vWindowsUser.Trim();
                // Keys are cut to 30 characters, the length that EnvoiLogErreurConnue sizes its
                // counter keys to fit.
                vKeyErreur = vKeyErreur.Trim(); if (vKeyErreur.Length > 30) { vKeyErreur = vKeyErreur.Substring(0, 30); }
                // The trimmed comment decides below whether the error is only counted: messages
                // are matched in either language, ignoring case, and the first matching test wins,
                // e.g. a timeout message that also contains (550) is counted as TIMEOUT, not 550.
                vCommentaire = vCommentaire.Trim();

                // Compteur pour les erreurs connues:
                if (vCommentaire.ToLower().Contains("Le nom distant n'a pas pu être résolu".ToLower())
                    || vCommentaire.ToLower().Contains("The remote name could not be resolved".ToLower())
                    )
                {
                    LogErreurConnue(vKeyErreur, "DNS", vWindowsUser);
                }
                else if (vCommentaire.ToLower().Contains("La connexion sous-jacente a été fermée".ToLower())
                    || vCommentaire.ToLower().Contains("The underlying connection was closed".ToLower())
                    )
                {
                    LogErreurConnue(vKeyErreur, "FTP", vWindowsUser);
                }
                else if (vCommentaire.ToLower().Contains("Impossible de lire les données de la connexion de transport".ToLower())
                    || vCommentaire.ToLower().Contains("Unable to read data from the transport connection".ToLower())
                    )
                {
                    LogErreurConnue(vKeyErreur, "FTP", vWindowsUser);
                }
                else if (vCommentaire.ToLower().Contains("Impossible de se connecter au serveur distant".ToLower())
                    || vCommentaire.ToLower().Contains("Unable to connect to the remote server".ToLower())
                    )
                {
                    LogErreurConnue(vKeyErreur, "CONNEXION", vWindowsUser);
                }
                else if (vCommentaire.ToLower().Contains("Le délai d'attente de l'opération a expiré".ToLower())
                    || vCommentaire.ToLower().Contains("The operation has timed out".ToLower())
                    )
                {
                    LogErreurConnue(vKeyErreur, "TIMEOUT", vWindowsUser);
                }
                else if (vCommentaire.ToLower().Contains("(550)".ToLower()))
                {
                    // The bare codes in parentheses are matched anywhere in the text, as they
                    // appear in an FTP server reply.
                    LogErreurConnue(vKeyErreur, "550", vWindowsUser);
                }
                else if (vCommentaire.ToLower().Contains("(530)".ToLower()))
                {
                    LogErreurConnue(vKeyErreur, "530", vWindowsUser);
                }
                else if (vCommentaire.ToLower().Contains("(227)".ToLower()))
                {
                    LogErreurConnue(vKeyErreur, "227", vWindowsUser);
                }
                else if (vCommentaire.ToLower().Contains("192.168.10.253".ToLower()))
                {
                    // Messages that mention the fixed proxy address are counted under PROXY.
                    LogErreurConnue(vKeyErreur, "PROXY", vWindowsUser);
                }
                else
                {
                    // On n'archive pas les cas connues ci-dessus que l'on compte seulement.
                    string sLogErreur = string.Format("{0}||##||{1}||##||{2}||##||{3}||##||{4}#|#|#|#|#",
                        vWindowsUser,
                        vKeyErreur,
                        vDateDebut.ToString("dd/MM/yyyy HH:mm:ss"),
                        vDateFin.ToString("dd/MM/yyyy HH:mm:ss"),
                        vCommentaire
                        );
                    // Verrou sur le fichier
                    lock (wwCheminJournalErreur)
                    {
                        using (System.IO.StreamWriter sw = new System.IO.StreamWriter(wwCheminJournalErreur, true, System.Text.Encoding.UTF8))
                        {
                            // The dates use the dd/MM/yyyy HH:mm:ss layout because
                            // DateStringToDateTime reads them back by fixed character positions;
                            // WriteLine also adds a line break after each terminator.
                            sw.WriteLine(sLogErreur);
                        }
                    }
                }
            }
            catch
            {
            }
            // Runs after both branches and after any swallowed failure, so every call, whether
            // counted or journalled, starts a send attempt.
            TenteEnvoiJournalErreur();
        }
        public static void TenteEnvoiJournalErreur()
        {
            try
            {
                // Each call starts its own thread, the caller does not wait for it, and a failure
                // to start is ignored.
                System.Threading.Thread oThread = new System.Threading.Thread(EnvoiJournalErreur);
                oThread.Start();
            }
            catch
            {
            }
        }
        private static void EnvoiJournalErreur()
        {
            bool isEnvoiPris = false;
            try
            {
                lock (verrouEnvoiJournalErreur) // Gestion des accès concourants
                {
                    // If a send is already running, this one returns at once; isEnvoiPris then
                    // stays false, so the finally block does not clear the flag owned by the other
                    // thread.
                    if (Commun.wwIsEnvoiJournalErreurEnCours) return;
                    Commun.wwIsEnvoiJournalErreurEnCours = true;
                    isEnvoiPris = true;
                }
                // Nothing is read or deleted unless the service answers PONG, in any letter case;
                // if it gives any other answer or throws, the records wait in the file.
                if (Commun.WseSuivi.Ping().Equals("PONG", StringComparison.InvariantCultureIgnoreCase))
                {
                    string sLogErreurs = string.Empty;
                    if (System.IO.File.Exists(wwCheminJournalErreur))    // Fichier présent requis
                    {
                        lock (wwCheminJournalErreur)     // Verrou sur le fichier
                        {
                            using (System.IO.StreamReader sr = new System.IO.StreamReader(wwCheminJournalErreur))
                            {
                                sLogErreurs = sr.ReadToEnd();
                            }
                            // The file is deleted while still locked, so a record appended
                            // afterwards goes to a new file and is left for the next send.
                            System.IO.File.Delete(wwCheminJournalErreur);
                        }
                        // After the split, each record but the first starts with the line break
                        // that WriteLine added, which is why the user field is trimmed; the
                        // trailing piece holding only that line break has a single field and is
                        // dropped by the length test.
                        string[] sLogsErreursLignes = sLogErreurs.Split(new string[] { "#|#|#|#|#" }, StringSplitOptions.RemoveEmptyEntries);
                        foreach (string sLogsErreursLigne in sLogsErreursLignes)
                        {
                            try
                            {
                                string[] sLogsErreursLigneChamps = sLogsErreursLigne.Split(new string[] { "||##||" }, StringSplitOptions.None);
                                // Records that do not split into exactly five fields are skipped;
                                // each record is posted in its own try, so one failure does not
                                // stop the rest, though the file is already deleted by then.
                                if (sLogsErreursLigneChamps.Length == 5)
                                {
                                    String sWindowsUser = sLogsErreursLigneChamps[0].Trim();
                                    String sKeyErreur = sLogsErreursLigneChamps[1];
                                    DateTime dtDateDebut = DateStringToDateTime(sLogsErreursLigneChamps[2]);
                                    DateTime dtDateFin = DateStringToDateTime(sLogsErreursLigneChamps[3]);
                                    String sCommentaire = sLogsErreursLigneChamps[4];
                                    Commun.WseSuivi.PutJournalErreurResident(sWindowsUser, sKeyErreur, dtDateDebut, dtDateFin, sCommentaire);
                                }
                            }
                            catch
                            {

                            }
                        }
                    }
                }
            }
            catch
            {
            }
            finally
            {
                if (isEnvoiPris) Commun.wwIsEnvoiJournalErreurEnCours = false;
            }
        }
        /// <summary>
        /// Turns each counter file into a journal entry: the key becomes "C_key(type)", the key
        /// shortened so that the whole fits in the 30 characters kept by AjoutJournalErreur; the file
        /// times give the start and end dates, and the comment is the count. The file is deleted
        /// once the entry is added.
        /// </summary>
        public static void EnvoiLogErreurConnue()
        {
            if (System.IO.Directory.Exists(Commun.csCheminOctaveLogs))
            {
                System.IO.DirectoryInfo oDirectoryInfo = new System.IO.DirectoryInfo(Commun.csCheminOctaveLogs);
                foreach (System.IO.FileInfo oFileInfo in oDirectoryInfo.GetFiles("*.log", System.IO.SearchOption.TopDirectoryOnly))
                {
                    if (oFileInfo.Name.Contains("_"))
                    {
                        try
                        {
                            string fileContent = string.Empty;
                            using (System.IO.StreamReader sr = new System.IO.StreamReader(oFileInfo.FullName)) { fileContent = sr.ReadToEnd(); }
                            // The limit of 3 keeps any underscores of the user name in the last
                            // part, so KEY_DNS_user.log gives KEY, DNS and user; Replace removes
                            // every .log in the name.
                            string[] splitName = oFileInfo.Name.Replace(".log", "").Split(new char[] { '_' }, 3);// KeyErreur, TypeErreur, WindowsLogin
                            // The key keeps at most 26 minus the type length in characters: with
                            // DNS it is cut to 23, and C_ plus 23 plus (DNS) makes exactly 30. Max
                            // stops a negative length for types over 26 characters. The count
                            // passed as the comment matches none of the known messages, so it is
                            // journalled rather than counted again, and each file also starts a
                            // send thread.
                            AjoutJournalErreur(splitName[2], "C_" + splitName[0].Substring(0, Math.Max(0, Math.Min(splitName[0].Length, 26 - splitName[1].Length))) + "(" + splitName[1] + ")", oFileInfo.CreationTime, oFileInfo.LastWriteTime, fileContent);
                            // A failure reading the file or indexing its name parts skips this
                            // Delete and leaves the file in place for a later run.
                            System.IO.File.Delete(oFileInfo.FullName);
                        }
                        catch { }
                    }
                }
            }
        }        
        /// <summary>
        /// Reads each part by fixed position (day at 0, month at 3, year at 6, hour at 11, minute
        /// at 14, second at 17) and ignores the separators between them; a shorter or non-numeric
        /// string throws, which the caller's per-record catch absorbs.
        /// </summary>
        private static DateTime DateStringToDateTime(string vDateFormatJJ_MM_AAAA_HH_mm_ss)
        {
            int year = int.Parse(vDateFormatJJ_MM_AAAA_HH_mm_ss.Substring(6, 4));
            int month = int.Parse(vDateFormatJJ_MM_AAAA_HH_mm_ss.Substring(3, 2));
            int day = int.Parse(vDateFormatJJ_MM_AAAA_HH_mm_ss.Substring(0, 2));
            int hour = int.Parse(vDateFormatJJ_MM_AAAA_HH_mm_ss.Substring(11, 2));
            int minute = int.Parse(vDateFormatJJ_MM_AAAA_HH_mm_ss.Substring(14, 2));
            int second = int.Parse(vDateFormatJJ_MM_AAAA_HH_mm_ss.Substring(17, 2));
            return new DateTime(year, month, day, hour, minute, second);
        }
        #endregion
    }
}
