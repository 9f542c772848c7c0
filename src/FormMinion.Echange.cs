#region Espace de noms using

using ZalroVan.FTP;
using ZalroVan.Notification;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using static ZalroVan.ConfigurationResident;

#endregion Espace de noms using

namespace ZalroVan
{
    /// <summary>
    /// Formulaire Minion : travaux de fond après la connexion et panneau d'échange.
    /// </summary>
    public partial class FormMinion : Form
    {
        /// <summary>
        /// Délai entre deux vérifications des threads (ms).
        /// </summary>
        private const double DelaiVerifThreads = 5000;

        /// <summary>
        /// Délai entre deux tests de connexion continus (ms).
        /// </summary>
        private const int DelaiTestConnexionContinu = 60000;

        /// <summary>
        /// Fichiers du dossier de réception déjà connus (notifiés ou présents à la connexion).
        /// </summary>
        private List<string> wwListeFichierNotifies = null;

        #region Threads

        /// <summary>
        /// Démarre, puis redémarre s'ils sont arrêtés, les threads de fond (transferts FTP, impression,
        /// notification des fichiers reçus, test de connexion continu).
        /// Appelé sans émetteur à la connexion (le timer précédent a été libéré) : un nouveau timer est créé.
        /// </summary>
        private void TimerVerifThreads_Elapsed(object sender, ElapsedEventArgs e)
        {
            if (sender == null || TimerVerifThreads == null)
            {
                if (TimerVerifThreads != null)
                {
                    TimerVerifThreads.Dispose();
                }
                TimerVerifThreads = new System.Timers.Timer(DelaiVerifThreads);
                TimerVerifThreads.AutoReset = false;
                TimerVerifThreads.Elapsed += TimerVerifThreads_Elapsed;
            }

            Thread Lance(ThreadStart vDebut, string vNom)
            {
                Thread lThread = new Thread(vDebut) { IsBackground = true, Name = vNom };
                lThread.Start();
                return lThread;
            }

            try
            {
                // Transferts : uniquement avec une connexion FTP valide
                if (FTP.FTP.FtpStatus == Status.ConnectionValid)
                {
                    if (ThreadLocalVersOctave == null || !ThreadLocalVersOctave.IsAlive)
                    {
                        ThreadLocalVersOctave = Lance(new LocalVersOctave().Start, "LocalVersOctave");
                    }
                    if (ThreadOctaveVersLocal == null || !ThreadOctaveVersLocal.IsAlive)
                    {
                        ThreadOctaveVersLocal = Lance(new OctaveVersLocal().Start, "OctaveVersLocal");
                    }
                    if (ThreadUploadFichiers == null || !ThreadUploadFichiers.IsAlive)
                    {
                        UploadFichiers oUploadFichiers = new UploadFichiers();
                        oUploadFichiers.TraceChanged += UploadFichiers_TraceChanged;
                        ThreadUploadFichiers = Lance(oUploadFichiers.Start, "UploadFichiers");
                    }
                }

                // Impression : seulement si PrintPDF.exe est installé
                if ((ThreadImpression == null || !ThreadImpression.IsAlive) && !string.IsNullOrEmpty(Commun.csCheminOctavePrintPDF))
                {
                    ThreadImpression = Lance(new Impression.Impression().Start, "Impression");
                }

                // Notification des fichiers arrivés dans le dossier de réception
                List<FileInfo> lNouveauxFichiers = new List<FileInfo>();
                List<string> lFichiersPresents = new List<string>();
                foreach (FileInfo lFichier in new DirectoryInfo(Commun.csDossierOctaveVersLocal).GetFiles())
                {
                    // les fichiers commençant par "." sont en cours de déplacement par OctaveVersLocal
                    if (!lFichier.Name.StartsWith(".") && !lFichier.Name.Equals("Thumbs.db", StringComparison.InvariantCultureIgnoreCase))
                    {
                        lFichiersPresents.Add(lFichier.Name);
                        if (wwListeFichierNotifies != null && !wwListeFichierNotifies.Contains(lFichier.Name))
                        {
                            lNouveauxFichiers.Add(lFichier);
                        }
                    }
                }
                if (lNouveauxFichiers.Count == 0 || ThreadNotification == null || !ThreadNotification.IsAlive)
                {
                    if (lNouveauxFichiers.Count > 0)
                    {
                        // la fenêtre de notification est créée et affichée sur son propre thread
                        ThreadNotification = new Thread(() => new AffichageNotification(lNouveauxFichiers).Start()) { IsBackground = true, Name = "Notification" };
                        ThreadNotification.SetApartmentState(ApartmentState.STA);
                        ThreadNotification.Start();
                    }
                    wwListeFichierNotifies = lFichiersPresents;
                }

                // Test de connexion continu (si demandé)
                LanceTestConnexionContinu();
            }
            catch (Exception ex)
            {
                if (!Commun.wwArretDuResidentEnCours)
                {
                    JournalErreurResident.AjoutJournalErreur(ConfigResident.Identifiant, "TimerVerifThreads", DateTime.Now, DateTime.Now, ex.ToString());
                }
            }
            finally
            {
                if (!Commun.wwArretDuResidentEnCours)
                {
                    TimerVerifThreads.Start();
                }
            }
        }

        /// <summary>
        /// Affiche dans le panneau d'échange la liste des fichiers envoyés à Octave.
        /// </summary>
        private void UploadFichiers_TraceChanged(object sender, TraceEventArgs args)
        {
            if (tb_Trace.InvokeRequired)
            {
                tb_Trace.BeginInvoke(new UploadFichiers.TraceEventHandler(UploadFichiers_TraceChanged), sender, args);
            }
            else
            {
                tb_Trace.Text = args.Trace;
            }
        }

        /// <summary>
        /// Lance le test de connexion continu (ping et HTTP) quand il est demandé (Commun.wwIsActiveTraceContinue)
        /// et qu'il ne tourne pas déjà.
        /// </summary>
        private void LanceTestConnexionContinu()
        {
            if (Commun.wwIsActiveTraceContinue && (ThreadTestConnexionContinu == null || !ThreadTestConnexionContinu.IsAlive))
            {
                ThreadTestConnexionContinu = new Thread(() =>
                {
                    while (Commun.wwIsActiveTraceContinue && !Commun.wwArretDuResidentEnCours)
                    {
                        Trace.WriteTrace("Test de connexion continu");
                        Commun.WseEchangeResident.TestConnexionParPing(ConfigResident.NomSociete, ConfigResident.Identifiant, "CONTINU");
                        Commun.WseEchangeResident.TestConnexionParHTTP(ConfigResident.NomSociete, ConfigResident.Identifiant, "CONTINU");
                        Thread.Sleep(DelaiTestConnexionContinu);
                    }
                }) { IsBackground = true, Name = "TestConnexionContinu" };
                ThreadTestConnexionContinu.Start();
            }
        }

        #endregion Threads

        #region Suivi client

        /// <summary>
        /// Envoie les informations du poste de l'utilisateur au journal d'utilisation (service EchangeResident).
        /// </summary>
        private void TraceInformationsPosteUtilisateur()
        {
            try
            {
                string csInformations = "Poste : " + Environment.MachineName + Environment.NewLine +
                                        "Utilisateur Windows : " + Environment.UserName + Environment.NewLine +
                                        "Système : " + Environment.OSVersion.ToString() + (Environment.Is64BitOperatingSystem ? " (64 bits)" : " (32 bits)") + Environment.NewLine +
                                        "Framework : " + Environment.Version.ToString() + Environment.NewLine +
                                        "Version résident : " + UpdateApp.Version.ToString() + Environment.NewLine +
                                        "Adresse MAC : " + Commun.MacAdresse + Environment.NewLine +
                                        "Ecran : " + Screen.PrimaryScreen.Bounds.Width + "x" + Screen.PrimaryScreen.Bounds.Height;

                Trace.WriteTrace("Envoi des informations du poste utilisateur");
                Commun.WseEchangeResident.LogJournalUtilisation(Commun.KeyPersonnelleTemporelle, ZE_SQLPRINCIPAL.Text, ZE_LOGIN_SAAS.Text, csInformations, DateTime.Now, DateTime.Now, "INFORMATIONS_POSTE");
            }
            catch (Exception ex)
            {
                JournalErreurResident.AjoutJournalErreur(ConfigResident.Identifiant, "TraceInformationsPoste", DateTime.Now, DateTime.Now, ex.ToString());
            }
        }

        #endregion Suivi client

        #region Panneau d'échange

        /// <summary>
        /// Ouvre le dossier d'Octave dans l'explorateur.
        /// </summary>
        private void BT_OUVRE_REPERTOIRE_OCTAVE_Click(object sender, EventArgs e)
        {
            try
            {
                Processus.MakeCall("explorer", Commun.csCheminOctave);
            }
            catch (Exception ex)
            {
                Commun.AfficheErreur("BT_OUVRE_REPERTOIRE_OCTAVE_Click", ex);
            }
        }

        /// <summary>
        /// Accepte le dépôt de fichiers sur la liste des transferts.
        /// </summary>
        private void tb_Trace_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = e.Data.GetDataPresent(DataFormats.FileDrop) ? DragDropEffects.Copy : DragDropEffects.None;
        }

        /// <summary>
        /// Copie les fichiers déposés dans LocalVersOctave pour qu'ils soient envoyés à Octave.
        /// </summary>
        private void tb_Trace_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                if (e.Data.GetDataPresent(DataFormats.FileDrop))
                {
                    foreach (string csFichier in (string[])e.Data.GetData(DataFormats.FileDrop))
                    {
                        if (File.Exists(csFichier))
                        {
                            Trace.WriteTrace("Fichier déposé pour Octave : " + csFichier);
                            File.Copy(csFichier, Path.Combine(Commun.csDossierLocalVersOctave, FTP.FTP.DonneNomFichierUnique(Path.GetFileName(csFichier), Commun.csDossierLocalVersOctave)));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Commun.AfficheErreur("tb_Trace_DragDrop", ex);
            }
        }

        #endregion Panneau d'échange
    }
}
