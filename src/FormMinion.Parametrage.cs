#region Espace de noms using

using ZalroVan.FTP;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using static ZalroVan.ConfigurationResident;

#endregion Espace de noms using

namespace ZalroVan
{
    /// <summary>
    /// Panneau de paramétrage du formulaire Minion.
    /// </summary>
    public partial class FormMinion : Form
    {
        #region Imprimantes et télécopieurs

        /// <summary>
        /// Liste les imprimantes installées sur le poste : celles choisies d'abord, cochées, dans l'ordre
        /// enregistré (la première est l'imprimante par défaut sur Octave), puis les autres.
        /// Les imprimantes choisies qui ne sont plus installées ne sont pas affichées.
        /// </summary>
        private void AfficheListeImprimante()
        {
            try
            {
                LST_IMPRIMANTE.Items.Clear();

                List<string> listeInstallees = new List<string>();
                foreach (string csImprimante in PrinterSettings.InstalledPrinters)
                {
                    listeInstallees.Add(csImprimante);
                }

                List<string> listeChoisies = new List<string>(ConfigResident.Imprimantes.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries));
                foreach (string csImprimante in listeChoisies)
                {
                    if (listeInstallees.Contains(csImprimante) && !LST_IMPRIMANTE.Items.Contains(csImprimante))
                    {
                        LST_IMPRIMANTE.Items.Add(csImprimante, true);
                    }
                }
                foreach (string csImprimante in listeInstallees)
                {
                    if (!listeChoisies.Contains(csImprimante))
                    {
                        LST_IMPRIMANTE.Items.Add(csImprimante, false);
                    }
                }
            }
            catch (Exception ex)
            {
                Commun.AfficheErreur("AfficheListeImprimante()", ex);
            }
        }

        /// <summary>
        /// Liste les imprimantes installées sur le poste pour le choix du télécopieur (un seul), celui
        /// enregistré coché.
        /// </summary>
        private void AfficheListeTelecopieur()
        {
            try
            {
                LST_FAX.Items.Clear();

                string csFax = ConfigResident.Fax;
                foreach (string csImprimante in PrinterSettings.InstalledPrinters)
                {
                    LST_FAX.Items.Add(csImprimante, csImprimante == csFax);
                }
            }
            catch (Exception ex)
            {
                Commun.AfficheErreur("AfficheListeTelecopieur()", ex);
            }
        }

        /// <summary>
        /// Une imprimante vient d'être cochée ou décochée : les imprimantes cochées sont enregistrées
        /// dans l'ordre de la liste.
        /// </summary>
        private void LST_IMPRIMANTE_MouseUp(object sender, MouseEventArgs e)
        {
            ConfigResident.Imprimantes = string.Join("|", LST_IMPRIMANTE.CheckedItems.Cast<string>());
        }

        /// <summary>
        /// Déplace l'imprimante sélectionnée d'un rang (vers le haut : -1, vers le bas : +1) et enregistre
        /// le nouvel ordre (la première cochée est celle par défaut).
        /// </summary>
        private void DeplaceImprimante(int nSens)
        {
            int nIndex = LST_IMPRIMANTE.SelectedIndex;
            int nNouvelIndex = nIndex + nSens;
            if ((nIndex >= 0) && (nNouvelIndex >= 0) && (nNouvelIndex < LST_IMPRIMANTE.Items.Count))
            {
                object oImprimante = LST_IMPRIMANTE.Items[nIndex];
                bool bCoche = LST_IMPRIMANTE.GetItemChecked(nIndex);
                LST_IMPRIMANTE.Items.RemoveAt(nIndex);
                LST_IMPRIMANTE.Items.Insert(nNouvelIndex, oImprimante);
                LST_IMPRIMANTE.SetItemChecked(nNouvelIndex, bCoche);
                LST_IMPRIMANTE.SelectedIndex = nNouvelIndex;

                LST_IMPRIMANTE_MouseUp(LST_IMPRIMANTE, null);
            }
        }

        private void PIC_UP_IMPRIMANTE_Click(object sender, EventArgs e)
        {
            DeplaceImprimante(-1);
        }

        private void PIC_DOWN_IMPRIMANTE_Click(object sender, EventArgs e)
        {
            DeplaceImprimante(1);
        }

        /// <summary>
        /// Déplie la liste des imprimantes sur toute la hauteur de l'onglet (Tag "Down"), ou la replie
        /// sous le libellé (Tag "Up").
        /// </summary>
        private void PIC_DETAIL_IMPRIMANTE_Click(object sender, EventArgs e)
        {
            int nDecalage = LIB_SELECTIONIMPRIMANTE.Height + 3;
            if (PIC_DETAIL_IMPRIMANTE.Tag.ToString() == "Down")
            {
                LST_IMPRIMANTE.SetBounds(LST_IMPRIMANTE.Left, LST_IMPRIMANTE.Top - nDecalage, LST_IMPRIMANTE.Width, LST_IMPRIMANTE.Height + nDecalage);
                PIC_DETAIL_IMPRIMANTE.Image = Properties.Resources.up;
                PIC_DETAIL_IMPRIMANTE.Tag = "Up";
            }
            else
            {
                LST_IMPRIMANTE.SetBounds(LST_IMPRIMANTE.Left, LST_IMPRIMANTE.Top + nDecalage, LST_IMPRIMANTE.Width, LST_IMPRIMANTE.Height - nDecalage);
                PIC_DETAIL_IMPRIMANTE.Image = Properties.Resources.down;
                PIC_DETAIL_IMPRIMANTE.Tag = "Down";
            }
        }

        /// <summary>
        /// Un seul télécopieur : en cocher un décoche les autres.
        /// </summary>
        private void LST_FAX_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (e.NewValue == CheckState.Checked)
            {
                foreach (int nIndex in LST_FAX.CheckedIndices.Cast<int>().ToList())
                {
                    if (nIndex != e.Index)
                    {
                        LST_FAX.SetItemChecked(nIndex, false);
                    }
                }
            }
        }

        /// <summary>
        /// Enregistre le télécopieur coché (aucun si vide).
        /// </summary>
        private void LST_FAX_MouseUp(object sender, MouseEventArgs e)
        {
            ConfigResident.Fax = LST_FAX.CheckedItems.Count > 0 ? LST_FAX.CheckedItems[0].ToString() : string.Empty;
        }

        #endregion Imprimantes et télécopieurs

        #region Dossiers

        /// <summary>
        /// Affiche la taille de chaque dossier d'échange en Ko (arrondie au Ko supérieur, "?" s'il est illisible).
        /// </summary>
        private void AnalyseTailleDossier()
        {
            Func<string, string> taille = csDossier =>
            {
                try
                {
                    return string.Format(tailleFormat, Math.Ceiling(Commun.GetFolderSize(csDossier) / 1024.0), "Ko");
                }
                catch
                {
                    return string.Format(tailleFormat, "?", "Ko");
                }
            };

            LIB_OCTAVE_VERS_LOCAL_SIZE2.Text              = taille(Commun.csDossierOctaveVersLocal);
            LIB_OCTAVE_VERS_LOCAL_EN_COURS_SIZE2.Text     = taille(Commun.csDossierOctaveVersLocalEnCours);
            LIB_ARCHIVE_POF_SIZE2.Text                    = taille(Commun.csDossierOctaveVersLocalArchivePof);
            LIB_ARCHIVE_TOF_SIZE2.Text                    = taille(Commun.csDossierOctaveVersLocalArchiveTof);
            LIB_OCTAVE_VERS_LOCAL_EN_COURSPOF_SIZE2.Text  = taille(Commun.csDossierOctaveVersLocalEnCoursPof);
            LIB_OCTAVE_VERS_LOCAL_EN_COURSTOF_SIZE2.Text  = taille(Commun.csDossierOctaveVersLocalEnCoursTof);
            LIB_LOCAL_VERS_OCTAVE_SIZE2.Text              = taille(Commun.csDossierLocalVersOctave);
            LIB_LOCAL_VERS_OCTAVE_HISTORIQUE_SIZE2.Text   = taille(Commun.csDossierLocalVersOctaveHistorique);
        }

        // Double clic sur une ligne : après confirmation, les fichiers du dossier sont supprimés (ses
        // sous-dossiers, qui ont leur propre ligne, sont gardés) puis les tailles sont réaffichées.

        /// <summary>
        /// Vide un dossier (ses fichiers) après confirmation de l'utilisateur, puis réaffiche les tailles.
        /// </summary>
        private void VideDossier(string csDossier)
        {
            if (MessageBox.Show("Voulez-vous supprimer le contenu du dossier " + csDossier + " ?", "Suppression du contenu du dossier", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                try
                {
                    foreach (string csFichier in Directory.GetFiles(csDossier)) { File.Delete(csFichier); }
                }
                catch (Exception ex) { Commun.AfficheErreur(ex); }
                AnalyseTailleDossier();
            }
        }

        private void LIB_OCTAVE_VERS_LOCAL_SIZE_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            VideDossier(Commun.csDossierOctaveVersLocal);
        }

        private void LIB_OCTAVE_VERS_LOCAL_EN_COURS_SIZE_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            VideDossier(Commun.csDossierOctaveVersLocalEnCours);
        }

        private void LIB_ARCHIVE_POF_SIZE_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            VideDossier(Commun.csDossierOctaveVersLocalArchivePof);
        }

        private void LIB_ARCHIVE_TOF_SIZE_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            VideDossier(Commun.csDossierOctaveVersLocalArchiveTof);
        }

        private void LIB_OCTAVE_VERS_LOCAL_EN_COURSPOF_SIZE_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            VideDossier(Commun.csDossierOctaveVersLocalEnCoursPof);
        }

        private void LIB_OCTAVE_VERS_LOCAL_EN_COURSTOF_SIZE_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            VideDossier(Commun.csDossierOctaveVersLocalEnCoursTof);
        }

        private void LIB_LOCAL_VERS_OCTAVE_SIZE_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            VideDossier(Commun.csDossierLocalVersOctave);
        }

        private void LIB_LOCAL_VERS_OCTAVE_HISTORIQUE_SIZE_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            VideDossier(Commun.csDossierLocalVersOctaveHistorique);
        }

        /// <summary>
        /// Au survol d'une ligne de dossier : curseur main et rappel du double clic en infobulle.
        /// </summary>
        private void LIB_ARCHIVE_POF_SIZE_MouseMove(object sender, MouseEventArgs e)
        {
            Control oLigne = (Control)sender;
            oLigne.Cursor = Cursors.Hand;
            if (TOOLTIP.GetToolTip(oLigne) != LIB_SUPP_ALL_DIR.Text)
            {
                TOOLTIP.SetToolTip(oLigne, LIB_SUPP_ALL_DIR.Text);
            }
        }

        #endregion Dossiers

        #region Connectivité

        /// <summary>
        /// Suit l'état du FTP (FTP.StatusChange, levé depuis n'importe quel fil) : images et infobulles
        /// de la connectivité et de l'identification FTP.
        /// </summary>
        private void AnalyseConnectivite(Status status, string FtpMessage)
        {
            try
            {
                if (InvokeRequired)
                {
                    // BeginInvoke : le FTP lève l'évènement sous son verrou, le fil d'interface peut l'attendre
                    BeginInvoke(new FtpEventHandler(AnalyseConnectivite), status, FtpMessage);
                    return;
                }

                switch (status)
                {
                    case Status.ConnectionValid:
                        PIC_CONNECTIVITE_FTP.Image = Properties.Resources.play;
                        TOOLTIP.SetToolTip(PIC_CONNECTIVITE_FTP, "Le serveur FTP est joignable.");
                        PIC_LOGGUE_FTP.Image = Properties.Resources.play;
                        TOOLTIP.SetToolTip(PIC_LOGGUE_FTP, "Identifié sur le serveur FTP. " + FtpMessage);
                        break;
                    case Status.CredentialInvalid:
                        PIC_CONNECTIVITE_FTP.Image = Properties.Resources.play;
                        TOOLTIP.SetToolTip(PIC_CONNECTIVITE_FTP, "Le serveur FTP est joignable.");
                        PIC_LOGGUE_FTP.Image = Properties.Resources.warning_shield;
                        TOOLTIP.SetToolTip(PIC_LOGGUE_FTP, "Le serveur FTP refuse l'identification. " + FtpMessage);
                        break;
                    case Status.HostValid:
                        PIC_CONNECTIVITE_FTP.Image = Properties.Resources.play;
                        TOOLTIP.SetToolTip(PIC_CONNECTIVITE_FTP, "Le serveur FTP est joignable. " + FtpMessage);
                        PIC_LOGGUE_FTP.Image = Properties.Resources.unavailable;
                        TOOLTIP.SetToolTip(PIC_LOGGUE_FTP, "Non identifié sur le serveur FTP.");
                        break;
                    case Status.HostInvalid:
                        PIC_CONNECTIVITE_FTP.Image = Properties.Resources.unavailable;
                        TOOLTIP.SetToolTip(PIC_CONNECTIVITE_FTP, "Le serveur FTP est injoignable. " + FtpMessage);
                        PIC_LOGGUE_FTP.Image = Properties.Resources.unavailable;
                        TOOLTIP.SetToolTip(PIC_LOGGUE_FTP, "Non identifié sur le serveur FTP.");
                        break;
                    default:
                        PIC_CONNECTIVITE_FTP.Image = Properties.Resources.unavailable;
                        TOOLTIP.SetToolTip(PIC_CONNECTIVITE_FTP, "État du serveur FTP inconnu. " + FtpMessage);
                        PIC_LOGGUE_FTP.Image = Properties.Resources.unavailable;
                        TOOLTIP.SetToolTip(PIC_LOGGUE_FTP, "Non identifié sur le serveur FTP.");
                        break;
                }
            }
            catch (Exception ex)
            {
                // fenêtre fermée ou en cours de fermeture
                Trace.WriteTrace("AnalyseConnectivite : " + ex.Message);
            }
        }

        /// <summary>
        /// Double clic : nouveau test des web services.
        /// </summary>
        private void PIC_ACCESSIBILITE_WSE_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            AccessibiliteWSE();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Double clic : nouveau test du FTP (identifié si un client est connecté), en tâche de fond ;
        /// AnalyseConnectivite affiche le résultat. Une connexion valide est retestée sans être
        /// défaite, pour ne pas arrêter les transferts.
        /// </summary>
        private void PIC_CONNECTIVITE_FTP_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            PIC_CONNECTIVITE_FTP.Image = Properties.Resources.loading;
            TOOLTIP.SetToolTip(PIC_CONNECTIVITE_FTP, "Test du serveur FTP en cours.");
            PIC_LOGGUE_FTP.Image = Properties.Resources.loading;
            TOOLTIP.SetToolTip(PIC_LOGGUE_FTP, "Test du serveur FTP en cours.");
            Thread threadTestFtp = new Thread(() =>
            {
                if (FTP.FTP.FtpStatus == Status.ConnectionValid)
                {
                    FTP.FTP.FtpResult oResultat = FTP.FTP.TesteIdentification(FTP.FTP.FtpHost, FTP.FTP.FtpLogin, FTP.FTP.FtpPassword);
                    AnalyseConnectivite(oResultat.status, oResultat.message);
                    return;
                }
                // Réaffecter le client efface le serveur retenu : la recherche reprend, identifiée si un client est connecté
                FTP.FTP.Client = FTP.FTP.Client;
                AnalyseConnectivite(FTP.FTP.FtpStatus, FTP.FTP.FtpMessage);
            });
            threadTestFtp.IsBackground = true;
            threadTestFtp.Start();
        }

        #endregion Connectivité

        #region Paramètres TSE

        private void CHK_ALWAYS_ON_TOP_CheckedChanged(object sender, EventArgs e)
        {
            ConfigResident.AlwaysOnTop = CHK_ALWAYS_ON_TOP.Checked;
        }

        private void CHK_PASSIVETRANSERT_CheckedChanged(object sender, EventArgs e)
        {
            ConfigResident.PassiveTransfer = CHK_PASSIVETRANSERT.Checked;
        }

        private void CHK_SMARTSIZING_Click(object sender, EventArgs e)
        {
            ConfigResident.SmartSizing = CHK_SMARTSIZING.Checked;
        }

        private void CHKL_PLEIN_ECRAN_CheckedChanged(object sender, EventArgs e)
        {
            ConfigResident.PleinEcran = CHKL_PLEIN_ECRAN.Checked;
        }

        private void TRB_COULEUR_Scroll(object sender, EventArgs e)
        {
            ConfigResident.Couleurs = TRB_COULEUR.Value;
            CorrigeLegendeCouleur();
        }

        private void TRB_RESOLUTION_Scroll(object sender, EventArgs e)
        {
            ConfigResident.Resolution = TRB_RESOLUTION.Value;
            CorrigeLegendeResolution();
        }

        /// <summary>
        /// Légende de la profondeur de couleur, comme frmTse.Connect l'applique (16 bits par défaut).
        /// </summary>
        private void CorrigeLegendeCouleur()
        {
            switch (TRB_COULEUR.Value)
            {
                case 1:
                    LIB_COULEUR_TSE.Text = "8 bits";
                    break;
                case 3:
                    LIB_COULEUR_TSE.Text = "24 bits";
                    break;
                default:
                    LIB_COULEUR_TSE.Text = "16 bits";
                    break;
            }
        }

        /// <summary>
        /// Légende de la résolution, comme frmTse.Connect l'applique (taille de l'écran au-delà de 3).
        /// </summary>
        private void CorrigeLegendeResolution()
        {
            switch (TRB_RESOLUTION.Value)
            {
                case 1:
                    LIB_RESOLUTION_TSE.Text = "640 x 480";
                    break;
                case 2:
                    LIB_RESOLUTION_TSE.Text = "800 x 600";
                    break;
                case 3:
                    LIB_RESOLUTION_TSE.Text = "1024 x 768";
                    break;
                default:
                    LIB_RESOLUTION_TSE.Text = "Plein écran";
                    break;
            }
        }

        #endregion Paramètres TSE

        #region Information

        /// <summary>
        /// "Tester ma connexion" : test par ping puis par HTTP vers la plateforme, résultat affiché.
        /// </summary>
        private void btTestConnexion_Click(object sender, EventArgs e)
        {
            string csTexte = btTestConnexion.Text;
            try
            {
                btTestConnexion.Text = "Test en cours...";
                btTestConnexion.Enabled = false;
                this.Cursor = Cursors.WaitCursor;
                this.Refresh();

                string csLogin = ConfigResident.Identifiant;
                string csClient = ConfigResident.NomSociete;
                string csHote = string.Empty;
                long nPingMoyen = 0, nHttpMoyen = 0;
                decimal nPertePing = 0, nPerteHttp = 0, nEcartPing = 0, nEcartHttp = 0;

                bool bPing = Commun.WseEchangeResident.TestConnexionParPing(csClient, csLogin, ref csHote, ref nPingMoyen, ref nPertePing, ref nEcartPing, "COURT");
                bool bHttp = Commun.WseEchangeResident.TestConnexionParHTTP(csClient, csLogin, ref csHote, ref nHttpMoyen, ref nPerteHttp, ref nEcartHttp, "COURT");

                string csResultat = "Test par ping : " + (bPing ? string.Format("réussi (temps moyen {0} ms, perte {1} %)", nPingMoyen, nPertePing) : "échec") + Environment.NewLine
                                  + "Test par HTTP : " + (bHttp ? string.Format("réussi (temps moyen {0} ms, perte {1} %)", nHttpMoyen, nPerteHttp) : "échec");
                Trace.WriteTrace(csResultat);

                this.Cursor = Cursors.Default;
                MessageBox.Show(csResultat,
                                "Test de connexion",
                                MessageBoxButtons.OK,
                                bPing && bHttp ? MessageBoxIcon.Information : MessageBoxIcon.Warning);
            }
            catch (Exception ex)
            {
                Commun.AfficheErreur("btTestConnexion_Click", ex);
            }
            finally
            {
                btTestConnexion.Text = csTexte;
                btTestConnexion.Enabled = true;
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// "Test continu" : active le test de connexion continu (et sa trace) puis le lance.
        /// </summary>
        private void btTestConnexionContinu_Click(object sender, EventArgs e)
        {
            Commun.wwIsActiveTraceContinue = true;
            LanceTestConnexionContinu();
            btTestConnexionContinu.Enabled = false;
        }

        /// <summary>
        /// Supprime OctaveAssistance : il sera téléchargé à sa prochaine ouverture.
        /// </summary>
        private void BT_SUPPR_OCTAVE_ASSISTANCE_Click(object sender, EventArgs e)
        {
            try
            {
                File.Delete(Commun.csCheminOctaveAssistance);
                LIB_ASSISTANCE_OCTAVE.Text = "OctaveAssistance supprimé, il sera téléchargé à sa prochaine ouverture";
                BT_SUPPR_OCTAVE_ASSISTANCE.Visible = false;
            }
            catch (Exception ex)
            {
                LIB_ASSISTANCE_OCTAVE.Text = "Suppression de OctaveAssistance impossible : " + ex.Message;
            }
        }

        private void wc_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new DownloadProgressChangedEventHandler(wc_DownloadProgressChanged), sender, e);
                return;
            }
            LIB_ASSISTANCE_OCTAVE.Text = string.Format("Téléchargement de OctaveAssistance... {0} % ({1} Ko)", e.ProgressPercentage, e.BytesReceived / 1024);
        }

        /// <summary>
        /// OctaveAssistance est téléchargé (e vaut null quand BT_ASSISTANCE_OCTAVE_Click l'a mis en place) :
        /// il est lancé et peut être supprimé.
        /// </summary>
        private void wc_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new AsyncCompletedEventHandler(wc_DownloadFileCompleted), sender, e);
                return;
            }
            if ((e != null) && ((e.Error != null) || e.Cancelled))
            {
                LIB_ASSISTANCE_OCTAVE.Text = "Téléchargement de OctaveAssistance impossible" + (e.Error != null ? " : " + e.Error.Message : string.Empty);
                return;
            }

            LIB_ASSISTANCE_OCTAVE.Text = "OctaveAssistance téléchargé";
            BT_SUPPR_OCTAVE_ASSISTANCE.Visible = true;
            try
            {
                Processus.MakeBackgroundCall(Commun.csCheminOctaveAssistance, null, false);
                LIB_ASSISTANCE_OCTAVE.Text = "OctaveAssistance téléchargé et lancé";
            }
            catch (Exception ex)
            {
                Commun.AfficheErreur(ex);
            }
        }

        #endregion Information

        #region Maintenance

        /// <summary>
        /// "Chercher une mise à jour" : installe la dernière version, même non obligatoire.
        /// </summary>
        private void btMajResidentManuel_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                UpdateApp.Update(true);
            }
            catch (Exception ex)
            {
                Commun.AfficheErreur("btMajResidentManuel_Click", ex);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Le cache de la maintenance se lève quand le mot de passe SaaS de l'utilisateur est saisi.
        /// </summary>
        private void ZE_PASSWORD_MAINTENANCE_TextChanged(object sender, EventArgs e)
        {
            string csMotDePasse = ConfigResident.MotDePasse;
            if (!string.IsNullOrEmpty(csMotDePasse) && (ZE_PASSWORD_MAINTENANCE.Text == csMotDePasse))
            {
                PNL_CACHE_MAINTENANCE.Visible = false;
                ZE_PASSWORD_MAINTENANCE.Text = string.Empty;
            }
        }

        /// <summary>
        /// Remet le cache sur la maintenance (et efface le fichier de configuration affiché).
        /// </summary>
        private void pbAfficheCacheMaintenance_Click(object sender, EventArgs e)
        {
            ZE_PASSWORD_MAINTENANCE.Text = string.Empty;
            ZE_PASSWORD_MAINTENANCE.Visible = false;
            ZE_FICHIER_CONFIG.Text = string.Empty;
            PNL_CACHE_MAINTENANCE.Visible = true;
            PNL_CACHE_MAINTENANCE.BringToFront();
        }

        /// <summary>
        /// Affiche le fichier de configuration ZalroVan.config.
        /// </summary>
        private void BT_VOIR_FICHIER_CONFIG_Click(object sender, EventArgs e)
        {
            try
            {
                ZE_FICHIER_CONFIG.ScrollBars = ScrollBars.Vertical;
                ZE_FICHIER_CONFIG.Text = File.ReadAllText(Commun.csCheminFichierAppConfig);
            }
            catch (Exception ex)
            {
                ZE_FICHIER_CONFIG.Text = "Lecture de " + Commun.csCheminFichierAppConfig + " impossible : " + ex.Message;
            }
        }

        #endregion Maintenance

        #region Compléments

        private void btBIRubanExcel_Click(object sender, EventArgs e)
        {
            try
            {
                Processus.MakeCallUrl(UrlBiRubanExcel);
            }
            catch (Exception ex)
            {
                Commun.AfficheErreur("btBIRubanExcel_Click", ex);
            }
        }

        private void btSuiviTempsOctave_Click(object sender, EventArgs e)
        {
            try
            {
                Processus.MakeCallUrl(UrlGestionTemps);
            }
            catch (Exception ex)
            {
                Commun.AfficheErreur("btSuiviTempsOctave_Click", ex);
            }
        }

        #endregion Compléments
    }
}
