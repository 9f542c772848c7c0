/*
 * Pulls files from the server's OctaveVersLocal directory every two seconds while FTP.FtpStatus is
 * ConnectionValid. Each pass lists the remote directory and handles eligible names one at a time.
 * Telecharge downloads a file and deletes the remote copy, then MoveFile sends the local file to a
 * folder chosen by extension or prefix. Lists carry state between passes: names in progress, names
 * downloaded but not yet deleted remotely (retried through Supprime at the end of each pass), and
 * a quarantine of names whose download threw. A quarantined name is never tried again while the
 * object lives. When the listing error contains 550, the remote directory is created.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.IO;
using static ZalroVan.ConfigurationResident;

namespace ZalroVan.FTP
{
    class OctaveVersLocal
    {
        private List<string> wwListeFichierDistantNonSupprime = new List<string>();
        /// <summary>
        /// This limit is compared with wwListeFichierEnCours.Count. Each file is downloaded and
        /// removed from that list before the next name is checked, so within a pass the count is
        /// back to 0 at each check.
        /// </summary>
        private int wwNbTelechargementSimultane = 1;
        /// <summary>
        /// A name is added just before Telecharge and removed at the start of MoveFile, whether or
        /// not the download succeeded.
        /// </summary>
        private List<string> wwListeFichierEnCours = new List<string>();
        /// <summary>
        /// Holds names already downloaded locally whose remote delete returned false; the listing
        /// filter skips them so they are not downloaded again.
        /// </summary>
        private List<string> wwListeFichierNonSupprimes = new List<string>();
        /// <summary>
        /// Holds remote names whose download threw; they are skipped in every later listing and are
        /// never removed.
        /// </summary>
        private List<string> quarentaine = new List<string>();

        public OctaveVersLocal()
        {
        }

        public void Start()
        {
            try
            {
                while (FTP.FtpStatus == Status.ConnectionValid)
                {
                    Uri uri = new Uri(string.Format("ftp://{0}/OctaveVersLocal", Commun.wwFTPHote));
                    if (uri.Scheme != Uri.UriSchemeFtp)
                    {
                        return;
                    }
                    // The pause comes after the URI check and before each listing, so the first
                    // listing happens two seconds after Start.
                    Thread.Sleep(2000);

                    try
                    {
                        string[] listeFichiers = FtpFactory.ListDirectory(Flux.OctaveVersLocal, uri);

                        Trace.WriteTrace("FTP : " + listeFichiers.Length + " fichier(s)");

                        foreach (string item in listeFichiers)
                        {
                            // A name is downloaded only if it is non-empty, is not quarantined, is
                            // not in progress, is not waiting for a remote delete, does not start
                            // with ".", and is not "Thumbs.db" in any case.
                            if (!quarentaine.Contains(item) && wwListeFichierEnCours.Count < wwNbTelechargementSimultane && !wwListeFichierEnCours.Contains(item) && !String.IsNullOrEmpty(item) && !item.StartsWith(".") && !item.Equals("Thumbs.db", StringComparison.InvariantCultureIgnoreCase) && !wwListeFichierNonSupprimes.Contains(item))
                            {
                                wwListeFichierEnCours.Add(item);
                                InfoTelechargement _InfoTelechargement = new InfoTelechargement()
                                {
                                    NomFichierDistant = item
                                };
                                ResultatTelechargement _Resultat = Telecharge(_InfoTelechargement);
                                MoveFile(_Resultat);
                            }
                        }

                        // Runs backwards so that removing the entry at index i does not shift the
                        // entries still to be visited.
                        for (int i = wwListeFichierNonSupprimes.Count - 1; i >= 0; i--)
                        {
                            InfoTelechargement _InfoTelechargement = new InfoTelechargement()
                            {
                                NomFichierDistant = wwListeFichierNonSupprimes[i]
                            };
                            ResultatSuppression resultatSuppression = Supprime(_InfoTelechargement);
                            if (resultatSuppression.Supprime)
                            {
                                wwListeFichierNonSupprimes.Remove(resultatSuppression.NomFichier);
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        // A 550 in the error text is taken to mean the remote directory is
                        // missing, and the directory is created; other errors are logged unless
                        // the resident is stopping, and the loop goes on.
                        if (e.ToString().Contains("550"))
                        {
                            try
                            {
                                FtpFactory.MakeDirectory(Flux.OctaveVersLocal, uri);
                            }
                            catch
                            {
                            }
                        }
                        else
                        {
                            if (!Commun.wwArretDuResidentEnCours)
                            {
                                JournalErreurResident.AjoutJournalErreur(ConfigResident.Identifiant, "OVL Start", DateTime.Now, DateTime.Now, Commun.wwFTPHote + " " + e.ToString());
                            }
                        }
                    }
                }
            }
            catch (Exception Err)
            {
                // Reached only for errors outside the inner try, such as the URI constructor
                // failing on an invalid host; Start then returns.
                if (!Commun.wwArretDuResidentEnCours)
                {
                    JournalErreurResident.AjoutJournalErreur(ConfigResident.Identifiant, "OctaveVersLocal.Start", DateTime.Now, DateTime.Now, Commun.wwFTPHote + " " + Err.ToString());
                }
            }
        }

        /// <summary>
        /// Returns a result whose Telecharge flag is true only when DownloadFile completed, and
        /// whose Supprime flag is true only when the remote delete that follows also succeeded. A
        /// download exception quarantines the name, logs it, and returns both flags false.
        /// </summary>
        private ResultatTelechargement Telecharge(InfoTelechargement vInfoTelechargement)
        {
            Trace.WriteTrace("début téléchargement du fichier " + vInfoTelechargement.NomFichierDistant);

            bool err = false;
            bool _Telecharge = false;
            bool _Supprime = false;
            // Uses the same two folders as DownloadFile's own call, so MoveFile relies on both
            // calls producing the same name.
            string _NomFichierLocal = FTP.DonneNomFichierUnique(vInfoTelechargement.NomFichierDistant, new string[] { Commun.csDossierOctaveVersLocal, Commun.csDossierOctaveVersLocalEnCours }); // le nom que DownloadFile donnera au fichier

            Uri _UriNomFichier = new Uri(string.Format("ftp://{0}/OctaveVersLocal/{1}", Commun.wwFTPHote, vInfoTelechargement.NomFichierDistant));

            // A non-FTP URI skips the download and the delete, leaving both flags false.
            if (_UriNomFichier.Scheme != Uri.UriSchemeFtp)
            {
                err = true;
            }

            if (!err)
            {
                try
                {
                    _Telecharge = FtpFactory.DownloadFile(Flux.OctaveVersLocal, _UriNomFichier, _NomFichierLocal);
                }
                catch (Exception err3)
                {
                    if (!quarentaine.Contains(vInfoTelechargement.NomFichierDistant))
                    {
                        quarentaine.Add(vInfoTelechargement.NomFichierDistant);
                    }
                    JournalErreurResident.AjoutJournalErreur(ConfigResident.Identifiant, "OVL Telecharge", DateTime.Now, DateTime.Now, Commun.wwFTPHote + ", FileName = " + vInfoTelechargement.NomFichierDistant + ", " + err3.ToString());
                }

                // The remote copy is deleted only after a complete download; DeleteFile reports
                // failure as false, and MoveFile then queues the name for Supprime.
                if (_Telecharge)
                {
                    _Supprime = FtpFactory.DeleteFile(Flux.OctaveVersLocal, _UriNomFichier);
                }
            }

            Trace.WriteTrace("fin téléchargement du fichier " + vInfoTelechargement.NomFichierDistant);

            return new ResultatTelechargement()
            {
                NomFichier = vInfoTelechargement.NomFichierDistant,
                NomFichierLocal = _NomFichierLocal,
                Telecharge = _Telecharge,
                Supprime = _Supprime
            };

        }

        /// <summary>
        /// Removes the name from the in-progress list before anything else, so even a failed
        /// download frees its slot. Only downloaded files are moved. Each move renames the file
        /// into the destination under a dot-prefixed name, then renames it to its real name, so the
        /// file appears under its real name only after the second step.
        /// </summary>
        private void MoveFile(ResultatTelechargement mResultatTelechargement)
        {
            try
            {
                wwListeFichierEnCours.Remove(mResultatTelechargement.NomFichier);
                if (mResultatTelechargement.Telecharge)
                {
                    if (!mResultatTelechargement.Supprime)
                    {
                        wwListeFichierNonSupprimes.Add(mResultatTelechargement.NomFichier);
                    }

                    // Checks are case-insensitive and in order: ".pof" and ".tof" extensions come
                    // before the EXPEDITOR prefix, so "EXPEDITOR_a.pof" goes to the pof folder.
                    if (mResultatTelechargement.NomFichierLocal.ToLower().EndsWith(".pof".ToLower()))
                    {
                        // The name is made unique against the destination folder only, since that
                        // is where it will land.
                        string sNomFichier = FTP.DonneNomFichierUnique(mResultatTelechargement.NomFichierLocal, new string[] { Commun.csDossierOctaveVersLocalEnCoursPof });
                        File.Move(
                                  Path.Combine(Commun.csDossierOctaveVersLocalEnCours, mResultatTelechargement.NomFichierLocal),
                                  Path.Combine(Commun.csDossierOctaveVersLocalEnCoursPof, "." + sNomFichier)
                                 );
                        File.Move(
                                  Path.Combine(Commun.csDossierOctaveVersLocalEnCoursPof, "." + sNomFichier),
                                  Path.Combine(Commun.csDossierOctaveVersLocalEnCoursPof, sNomFichier)
                                 );
                    }
                    else if (mResultatTelechargement.NomFichierLocal.ToLower().EndsWith(".tof".ToLower()))
                    {
                        string sNomFichier = FTP.DonneNomFichierUnique(mResultatTelechargement.NomFichierLocal, new string[] { Commun.csDossierOctaveVersLocalEnCoursTof });
                        File.Move(
                                  Path.Combine(Commun.csDossierOctaveVersLocalEnCours, mResultatTelechargement.NomFichierLocal),
                                  Path.Combine(Commun.csDossierOctaveVersLocalEnCoursTof, "." + sNomFichier)
                                 );
                        File.Move(
                                  Path.Combine(Commun.csDossierOctaveVersLocalEnCoursTof, "." + sNomFichier),
                                  Path.Combine(Commun.csDossierOctaveVersLocalEnCoursTof, sNomFichier)
                                 );
                    }
                    else if (mResultatTelechargement.NomFichierLocal.ToLower().StartsWith("EXPEDITOR".ToLower()))
                    {
                        string sNomFichier = FTP.DonneNomFichierUnique(mResultatTelechargement.NomFichierLocal, new string[] { Commun.csDossierExpeditor });
                        File.Move(
                                  Path.Combine(Commun.csDossierOctaveVersLocalEnCours, mResultatTelechargement.NomFichierLocal),
                                  Path.Combine(Commun.csDossierExpeditor, "." + sNomFichier)
                                 );
                        File.Move(
                                  Path.Combine(Commun.csDossierExpeditor, "." + sNomFichier),
                                  Path.Combine(Commun.csDossierExpeditor, sNomFichier)
                                 );
                    }
                    else
                    {
                        // Default destination; no new unique name is taken because DownloadFile
                        // already made the name unique against this folder.
                        File.Move(
                                  Path.Combine(Commun.csDossierOctaveVersLocalEnCours, mResultatTelechargement.NomFichierLocal),
                                  Path.Combine(Commun.csDossierOctaveVersLocal, "." + mResultatTelechargement.NomFichierLocal)
                                 );
                        File.Move(
                                  Path.Combine(Commun.csDossierOctaveVersLocal, "." + mResultatTelechargement.NomFichierLocal),
                                  Path.Combine(Commun.csDossierOctaveVersLocal, mResultatTelechargement.NomFichierLocal)
                                 );
                    }
                }
            }
            catch (Exception Err2)
            {
                // Any move failure leaves the file in the in-progress folder and is logged; the
                // name has already left the in-progress list.
                JournalErreurResident.AjoutJournalErreur(ConfigResident.Identifiant, "OVL mBackgroundWorker_RunWorkerCompleted", DateTime.Now, DateTime.Now, Commun.wwFTPHote + " " + Err2.ToString());
            }
        }

        /// <summary>
        /// DeleteFile reports failure as false rather than throwing, and a false result leaves the
        /// name in the retry list. The catch only sees exceptions from building the URI and from
        /// the scheme check. If such an exception's text contains 550, the file is treated as
        /// already deleted.
        /// </summary>
        private ResultatSuppression Supprime(InfoTelechargement vInfoTelechargement)
        {
            bool _Supprimer = false;
            try
            {
                Uri _UriNomFichier = new Uri(string.Format("ftp://{0}/OctaveVersLocal/{1}", Commun.wwFTPHote, vInfoTelechargement.NomFichierDistant));
                if (_UriNomFichier.Scheme != Uri.UriSchemeFtp)
                {
                    // Sends a non-FTP URI to the catch, where it is logged and reported as not
                    // deleted.
                    throw new Exception();
                }
                _Supprimer = FtpFactory.DeleteFile(Flux.OctaveVersLocal, _UriNomFichier);
            }
            catch (Exception err)
            {
                if (err.ToString().Contains("550"))
                {
                    _Supprimer = true;
                }
                else
                {
                    JournalErreurResident.AjoutJournalErreur(ConfigResident.Identifiant, "OVL Supprime", DateTime.Now, DateTime.Now, err.ToString());
                    _Supprimer = false;
                }
            }

            return new ResultatSuppression()
            {
                NomFichier = vInfoTelechargement.NomFichierDistant,
                Supprime = _Supprimer
            };
        }

        /// <summary>
        /// Carries the remote file name into Telecharge and Supprime.
        /// </summary>
        private struct InfoTelechargement
        {
            public string NomFichierDistant;
        }

        /// <summary>
        /// Outcome of one download, passed from Telecharge to MoveFile.
        /// </summary>
        private struct ResultatTelechargement
        {
            /// <summary>
            /// The remote name is used for list bookkeeping; NomFichierLocal is the possibly
            /// renamed file on disk.
            /// </summary>
            public string NomFichier;
            public string NomFichierLocal;
            public bool Telecharge;
            public bool Supprime;
        }

        /// <summary>
        /// Outcome of one remote delete retry; Start removes NomFichier from the retry list only
        /// when Supprime is true.
        /// </summary>
        private struct ResultatSuppression
        {
            public string NomFichier;
            public bool Supprime;
        }

    }
}
