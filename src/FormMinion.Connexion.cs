#region Espace de noms using

using System;
using System.Collections.Generic;
using System.Net;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Windows.Forms;

#endregion Espace de noms using

namespace ZalroVan
{
    public partial class FormMinion : Form
    {
        #region Paramètres avancés

        /// <summary>
        /// Affiche ou masque les serveurs, le domaine, "Forcer les serveurs TSE" et "Réinitialiser ma session".
        /// PIC_PARAM_AVANCE.Tag vaut "Down" quand ils sont masqués, "Up" quand ils sont affichés.
        /// </summary>
        /// <param name="bAffiche">Vrai pour afficher les paramètres avancés.</param>
        private void AfficheParametresAvances(bool bAffiche)
        {
            // déjà dans l'état demandé
            if (bAffiche == ((string)PIC_PARAM_AVANCE.Tag == "Up"))
            {
                return;
            }

            int nSens = bAffiche ? 1 : -1;
            // le login et le mot de passe occupent la place des serveurs (voir le constructeur) :
            // les paramètres avancés passent sous les boutons de connexion, une ligne sous l'autre
            int nInterligne = ZE_PASSWORD_SAAS.Top - ZE_LOGIN_SAAS.Top;
            int nDecalage = BT_CONNECT.Bottom + (ZE_PASSWORD_SAAS.Top - ZE_LOGIN_SAAS.Bottom) - ZE_LOGIN_SAAS.Top;
            int nHauteur = 4 * nInterligne;
            // "Réinitialiser ma session" à côté de "Forcer les serveurs TSE", sous "Lancer une session plein écran"
            int nDecalageReinit = BT_PLEIN_ECRAN.Left - CHK_FORCE_TSE.Left;

            foreach (Control oControle in new Control[] { LBL_SERVEUR_SAAS, ZE_SERVEUR_SAAS, LBL_SERVEUR_SECOURS, ZE_SERVEUR_SECOURS, LBL_DOMAINE_SAAS, ZE_DOMAINE_SAAS, CHK_FORCE_TSE, LBL_CHK_REINIT_SESSION, CHK_KILL_SESSION })
            {
                oControle.Top += nSens * nDecalage;
                oControle.Visible = bAffiche;
            }
            LBL_CHK_REINIT_SESSION.Left += nSens * nDecalageReinit;
            CHK_KILL_SESSION.Left += nSens * nDecalageReinit;

            // l'écran grandit vers le haut : il reste calé en bas de l'écran
            PNL_CONNEXION.Height += nSens * nHauteur;
            Height += nSens * nHauteur;
            Top -= nSens * nHauteur;

            PIC_PARAM_AVANCE.Tag = bAffiche ? "Up" : "Down";
            PIC_PARAM_AVANCE.Image = bAffiche ? Properties.Resources.up : Properties.Resources.down;
            lbl_AfficheParamAvance.Text = bAffiche ? "Masquer les paramètres avancés" : "Afficher les paramètres avancés";
        }

        private void lbl_AfficheParamAvance_Click(object sender, EventArgs e)
        {
            AfficheParametresAvances((string)PIC_PARAM_AVANCE.Tag == "Down");
        }

        private void PIC_PARAM_AVANCE_Click(object sender, EventArgs e)
        {
            AfficheParametresAvances((string)PIC_PARAM_AVANCE.Tag == "Down");
        }

        /// <summary>
        /// Les serveurs ne sont saisissables que s'ils sont forcés (voir SaisieFormulaire).
        /// </summary>
        private void CHK_FORCE_TSE_CheckedChanged(object sender, EventArgs e)
        {
            ZE_SERVEUR_SAAS.Enabled = CHK_FORCE_TSE.Checked;
            ZE_SERVEUR_SECOURS.Enabled = CHK_FORCE_TSE.Checked;
        }

        #endregion Paramètres avancés

        #region Boutons du panel de connexion

        /// <summary>
        /// Quitter Octave : ferme la session TSE s'il y en a une puis ferme le résident.
        /// </summary>
        private void BT_FIN_Click(object sender, EventArgs e)
        {
            Trace.WriteTrace("Clic sur le bouton quitter");
            try
            {
                if ((oFrmTse != null) && (oFrmTse.msRdpClient != null))
                {
                    // Fermeture session
                    oFrmTse.Deconnect();
                }
            }
            catch (Exception ex)
            {
                JournalErreurResident.AjoutJournalErreur(ConfigurationResident.ConfigResident.Identifiant, "ERREUR", DateTime.Now, DateTime.Now, ex.ToString());
            }

            Close();
        }

        private void btReduireMinion_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// Passe la session TSE connectée en plein écran.
        /// </summary>
        private void BT_PLEIN_ECRAN_Click(object sender, EventArgs e)
        {
            try
            {
                if ((oFrmTse != null) && (oFrmTse.IsConnected))
                {
                    oFrmTse.msRdpClient.FullScreen = true;
                }
            }
            catch (Exception ex)
            {
                Commun.AfficheErreur("BT_PLEIN_ECRAN_Click", ex);
            }
        }

        /// <summary>
        /// Test d'impression sur l'imprimante ticket OPOS (comme UpdateOposStatus).
        /// </summary>
        private void btOPOSPRINT_Click(object sender, EventArgs e)
        {
            string wwReponse = EvenementCanalNomme.PrintToOpos("Test", "OCTAVETICKET", string.Empty);
            bool isErreur = !string.IsNullOrEmpty(wwReponse) && wwReponse.StartsWith("ERREUR");
            ConfigurationResident.ConfigResident.ImpressionOPOS = !isErreur;
            Trace.WriteTrace("Test impression OPOS : " + wwReponse);

            MessageBox.Show(isErreur ? "Impression OPOS impossible" + Environment.NewLine + wwReponse : "Impression OPOS : OK",
                            "OPOS PRINT",
                            MessageBoxButtons.OK,
                            isErreur ? MessageBoxIcon.Warning : MessageBoxIcon.Information);
        }

        private void ZE_LOGIN_SAAS_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return)
            {
                e.Handled = true;
                BT_CONNECT_Click(sender, e);
            }
        }

        private void ZE_PASSWORD_SAAS_KeyPress(object sender, KeyPressEventArgs e)
        {
            ZE_LOGIN_SAAS_KeyPress(sender, e);
        }

        /// <summary>
        /// Ctrl + Maj + D ouvre l'écran de debug ; Echap ferme la liste des comptes.
        /// </summary>
        private void FormMinion_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.Shift && (e.KeyCode == Keys.D))
            {
                e.SuppressKeyPress = true;
                using (var formDebug = new FormDebug())
                {
                    formDebug.ShowDialog(this);
                }
            }
            else if ((e.KeyCode == Keys.Escape) && panelMultiCompte.Visible)
            {
                e.SuppressKeyPress = true;
                btMultiCompteAnnuler_Click(sender, e);
            }
        }

        #endregion Boutons du panel de connexion

        #region Onglets

        /// <summary>
        /// Affiche le panel de l'onglet demandé et marque son libellé.
        /// </summary>
        /// <param name="onglet">Onglet à afficher.</param>
        private void ActiveOnglet(Onglet onglet)
        {
            panelMultiCompte.Visible = false;

            PNL_CONNEXION.Visible = (onglet == Onglet.Connexion);
            PNL_TRANSFERT.Visible = (onglet == Onglet.Echange);
            PNL_PARAMETRAGE.Visible = (onglet == Onglet.Parametrage);

            LBL_CONNEXION.BackgroundImage = (onglet == Onglet.Connexion) ? Properties.Resources.onglet_selected : null;
            LBL_ECHANGE.BackgroundImage = (onglet == Onglet.Echange) ? Properties.Resources.onglet_selected : null;
            LIB_PARAMETRAGE.BackgroundImage = (onglet == Onglet.Parametrage) ? Properties.Resources.onglet_selected : null;

            // le plein écran n'a de sens qu'avec une session ouverte
            BT_PLEIN_ECRAN.Visible = (oFrmTse != null) && (oFrmTse.IsConnected);
        }

        private void LIB_PARAMETRAGE_Click(object sender, EventArgs e)
        {
            // quand on clique sur le titre parametrage
            try
            {
                ActiveOnglet(Onglet.Parametrage);
            }
            catch (Exception ex)
            {
                // on trace l'erreur dans les journaux
                JournalErreurResident.AjoutJournalErreur(ConfigurationResident.ConfigResident.Identifiant
                    , "ERREUR"
                    , System.DateTime.Now
                    , System.DateTime.Now
                    , ex.ToString()
                    );

                Commun.AfficheErreur(ex);
            }
        }

        /// <summary>
        /// Rafraichit les informations de l'onglet de paramétrage choisi.
        /// </summary>
        private void tabParametrage_Click(object sender, EventArgs e)
        {
            if (tabParametrage.SelectedTab == tabDossiers)
            {
                AnalyseTailleDossier();
            }
            else if (tabParametrage.SelectedTab == tabConnectivite)
            {
                AccessibiliteWSE();
                // test identifié si un client est connecté (comme FTP.Client) : ses transferts continuent
                FTP.FTP.AccessibiliteFtp(!string.IsNullOrEmpty(FTP.FTP.Client));
            }
            else if (tabParametrage.SelectedTab == tabMaintenance && PNL_CACHE_MAINTENANCE.Visible)
            {
                // Le cache de maintenance se lève par le mot de passe de l'utilisateur
                ZE_PASSWORD_MAINTENANCE.Visible = true;
                ZE_PASSWORD_MAINTENANCE.Focus();
            }
        }

        #endregion Onglets

        #region Timeout de l'agent

        /// <summary>
        /// Passé TimeoutAgent millisecondes sans saisie sur le poste, la session TSE est fermée et l'utilisateur prévenu.
        /// </summary>
        private void timerIdle_Tick(object sender, EventArgs e)
        {
            try
            {
                if (TimeoutAgent <= 0)
                {
                    timerIdle.Enabled = false;
                    return;
                }

                var oDerniereSaisie = new LASTINPUTINFO();
                oDerniereSaisie.cbSize = (uint)Marshal.SizeOf(oDerniereSaisie);
                if (!GetLastInputInfo(ref oDerniereSaisie))
                {
                    return;
                }

                uint nInactivite = unchecked((uint)Environment.TickCount - oDerniereSaisie.dwTime);
                if (nInactivite < TimeoutAgent)
                {
                    return;
                }

                timerIdle.Enabled = false;
                Trace.WriteTrace("Timeout de l'agent atteint : fermeture de la session TSE");

                if ((oFrmTse != null) && (oFrmTse.msRdpClient != null))
                {
                    oFrmTse.Deconnect();
                }

                MessageBox.Show("Votre session Octave a été fermée après " + (TimeoutAgent / 60000) + " minute(s) d'inactivité.",
                                "Session fermée",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information);

                if (oFrmTse != null)
                {
                    oFrmTse.Close();
                }
            }
            catch (Exception ex)
            {
                Commun.AfficheErreur("timerIdle_Tick", ex);
            }
        }

        #endregion Timeout de l'agent

        #region Connexion internet

        /// <summary>
        /// Vérifie l'accès au réseau puis au serveur des web services (la première requête initialise la connexion).
        /// </summary>
        /// <returns>Vrai si le web service de suivi répond.</returns>
        private static bool IsConnexionInternetOk()
        {
            try
            {
                if (!NetworkInterface.GetIsNetworkAvailable())
                {
                    Trace.WriteTrace("Connexion internet : aucun réseau disponible");
                    return false;
                }

                var request = (HttpWebRequest)WebRequest.Create(Commun.WseSuivi.Url);
                using (var response = (HttpWebResponse)request.GetResponse())
                {
                    return response.StatusCode == HttpStatusCode.OK;
                }
            }
            catch (Exception ex)
            {
                Trace.WriteTrace("Connexion internet : " + ex.Message);
                return false;
            }
        }

        #endregion Connexion internet

        #region Multi-comptes

        /// <summary>
        /// Séparateur des comptes dans ConfigResident.MultiComptes (chiffré en entier par ConfigurationResident).
        /// </summary>
        private const string SeparateurMultiCompte = "\n";

        /// <summary>
        /// Séparateur des informations d'un compte : login|serveur principal|serveur secondaire|mot de passe.
        /// Le mot de passe est en dernier pour pouvoir contenir le séparateur.
        /// </summary>
        private const char SeparateurInfosCompte = '|';

        /// <summary>
        /// Comptes mémorisés, du plus récent au plus ancien.
        /// </summary>
        private List<string> ListerMultiCompte()
        {
            return new List<string>(ConfigurationResident.ConfigResident.MultiComptes.Split(new string[] { SeparateurMultiCompte }, StringSplitOptions.RemoveEmptyEntries));
        }

        /// <summary>
        /// Vrai si le compte mémorisé (login|...) est celui du login, sans tenir compte de la casse.
        /// </summary>
        private static bool EstLeCompte(string csCompte, string csLogin)
        {
            return csCompte.Split(SeparateurInfosCompte)[0].Equals(csLogin.Trim(), StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// Mémorise un compte (le remplace s'il existe déjà).
        /// </summary>
        private void AjouterMultiCompte(string csLogin, string csMotDePasse, string csServeurPrincipal, string csServeurSecours)
        {
            csLogin = csLogin.Trim();
            if (csLogin.Length == 0)
            {
                return;
            }

            List<string> oComptes = ListerMultiCompte();
            oComptes.RemoveAll(csCompte => EstLeCompte(csCompte, csLogin));
            oComptes.Insert(0, string.Join(SeparateurInfosCompte.ToString(), csLogin, csServeurPrincipal, csServeurSecours, csMotDePasse));
            ConfigurationResident.ConfigResident.MultiComptes = string.Join(SeparateurMultiCompte, oComptes);

            btMultiComptes.Visible = true;
        }

        /// <summary>
        /// Informations mémorisées d'un compte : login|serveur principal|serveur secondaire|mot de passe.
        /// </summary>
        /// <returns>string.Empty si le compte est inconnu.</returns>
        private string RecupererInfosCompte(string csLogin)
        {
            foreach (string csCompte in ListerMultiCompte())
            {
                if (EstLeCompte(csCompte, csLogin))
                {
                    return csCompte;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// "..." : affiche la liste des comptes mémorisés.
        /// </summary>
        private void btMultiComptes_Click(object sender, EventArgs e)
        {
            PNL_CONNEXION.Visible = false;
            panelMultiCompte.Visible = true;

            dgMultiCompte.Rows.Clear();
            foreach (string csCompte in ListerMultiCompte())
            {
                int nLigne = dgMultiCompte.Rows.Add(csCompte.Split(SeparateurInfosCompte)[0]);
                if (EstLeCompte(csCompte, ZE_LOGIN_SAAS.Text))
                {
                    dgMultiCompte.CurrentCell = dgMultiCompte.Rows[nLigne].Cells[0];
                }
            }
            dgMultiCompte.Focus();
        }

        /// <summary>
        /// Remplit login, mot de passe et serveurs avec le compte choisi puis ferme la liste.
        /// </summary>
        private void btMultiCompteSelectionner_Click(object sender, EventArgs e)
        {
            if (dgMultiCompte.CurrentRow == null)
            {
                return;
            }

            wwMultiCompteSelected = dgMultiCompte.CurrentRow.Cells[0].Value.ToString();
            string[] csaInfosCompte = RecupererInfosCompte(wwMultiCompteSelected).Split(new char[] { SeparateurInfosCompte }, 4);
            if (csaInfosCompte.Length == 4)
            {
                ZE_LOGIN_SAAS.Text = csaInfosCompte[0];
                ZE_SERVEUR_SAAS.Text = csaInfosCompte[1];
                ZE_SERVEUR_SECOURS.Text = csaInfosCompte[2];
                // comme au démarrage : un mot de passe mémorisé coche la case
                if (csaInfosCompte[3].Length > 0)
                {
                    CHK_SAVE_PASSWORD.Checked = true;
                }
                ZE_PASSWORD_SAAS.Text = csaInfosCompte[3];
            }

            btMultiCompteAnnuler_Click(sender, e);

            if (ZE_PASSWORD_SAAS.Text.Length == 0)
            {
                ZE_PASSWORD_SAAS.Focus();
            }
        }

        /// <summary>
        /// Oublie le compte choisi.
        /// </summary>
        private void btMultiCompteSupprimer_Click(object sender, EventArgs e)
        {
            if (dgMultiCompte.CurrentRow == null)
            {
                return;
            }

            string csLogin = dgMultiCompte.CurrentRow.Cells[0].Value.ToString();
            List<string> oComptes = ListerMultiCompte();
            oComptes.RemoveAll(csCompte => EstLeCompte(csCompte, csLogin));
            ConfigurationResident.ConfigResident.MultiComptes = string.Join(SeparateurMultiCompte, oComptes);
            dgMultiCompte.Rows.Remove(dgMultiCompte.CurrentRow);

            btMultiComptes.Visible = (oComptes.Count > 0);
            if (oComptes.Count == 0)
            {
                btMultiCompteAnnuler_Click(sender, e);
            }
        }

        private void btMultiCompteAnnuler_Click(object sender, EventArgs e)
        {
            panelMultiCompte.Visible = false;
            PNL_CONNEXION.Visible = true;
        }

        private void dgMultiCompte_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                btMultiCompteSelectionner_Click(sender, e);
            }
        }

        private void dgMultiCompte_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // sans passer à la ligne suivante
                e.SuppressKeyPress = true;
                btMultiCompteSelectionner_Click(sender, e);
            }
        }

        #endregion Multi-comptes
    }
}
