/*
 * Runs the login and connection flow of a WinForms form that opens a remote desktop (TSE) session.
 * The connect button handler checks the login format, probes three web services for the status
 * icon, and fetches server settings and access rights. It then checks the FTP status, reads an
 * idle timeout, and calls ConnectTse only when the FTP status allows it. ConnectTse rebuilds the
 * session form, syncs printers on the server and tries the main server, then the backup. State is
 * shared through the static Commun and ConfigurationResident.ConfigResident fields, the form
 * fields, and oFrmTse, which the Disposed handler uses to end the session.
 */
#region Espace de noms using

using ZalroVan.FTP;
using ZalroVan.WSE.Resident.Suivi04;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Management;
using System.Net;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Windows.Forms;

#endregion Espace de noms using

namespace ZalroVan
{
    public partial class FormMinion : Form
    {
        /// <summary>
        /// Probes the Suivi, ConnexionSaas and EchangeResident services one after another with
        /// blocking requests, and only updates PIC_ACCESSIBILITE_WSE and its tooltip; the caller
        /// goes on whatever the result. Each failed probe overwrites the tooltip, so if several
        /// fail the last one's message is shown. For example, if Suivi and EchangeResident both
        /// fail, the tooltip names EchangeResident. Only WebException is caught per probe; any
        /// other exception jumps to the outer catch, skips the remaining probes and shows the
        /// cloud_error icon.
        /// </summary>
        private void AccessibiliteWSE()
        {
            try
            {
                PIC_ACCESSIBILITE_WSE.Image = Properties.Resources.loading;
                bool isErreur = false;

                HttpWebRequest request = (HttpWebRequest)System.Net.WebRequest.Create(Commun.WseSuivi.Url);
                try
                {
                    using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                    {
                        // HttpWebRequest throws WebException for error status codes, so this
                        // branch only sees success codes other than 200 and the catch below
                        // handles real HTTP errors.
                        if (response.StatusCode != HttpStatusCode.OK)
                        {
                            PIC_ACCESSIBILITE_WSE.Image = Properties.Resources.warning_shield;
                            isErreur = true;
                            TOOLTIP.SetToolTip(PIC_ACCESSIBILITE_WSE, "Le web service Suivi renvoi une erreur. " + response.StatusDescription);
                        }
                    }
                }
                catch (WebException ex)
                {
                    PIC_ACCESSIBILITE_WSE.Image = Properties.Resources.warning_shield;
                    isErreur = true;
                    TOOLTIP.SetToolTip(PIC_ACCESSIBILITE_WSE, "Le web service Suivi rencontre une erreur. " + ex.Message);
                }
                // The request variable is reused; each probe builds its own request because an
                // HttpWebRequest can be sent only once.
                request = (HttpWebRequest)System.Net.WebRequest.Create(Commun.WseConnexionSaas.Url);
                try
                {
                    using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                    {
                        if (response.StatusCode != HttpStatusCode.OK)
                        {
                            PIC_ACCESSIBILITE_WSE.Image = Properties.Resources.warning_shield;
                            isErreur = true;
                            TOOLTIP.SetToolTip(PIC_ACCESSIBILITE_WSE, "Le web service ConnexionSaas renvoi une erreur. " + response.StatusDescription);
                        }
                    }
                }
                catch (WebException ex)
                {
                    PIC_ACCESSIBILITE_WSE.Image = Properties.Resources.warning_shield;
                    isErreur = true;
                    TOOLTIP.SetToolTip(PIC_ACCESSIBILITE_WSE, "Le web service ConnexionSaas rencontre une erreur. " + ex.Message);
                }
                request = (HttpWebRequest)System.Net.WebRequest.Create(Commun.WseEchangeResident.Url);
                try
                {
                    using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                    {
                        if (response.StatusCode != HttpStatusCode.OK)
                        {
                            PIC_ACCESSIBILITE_WSE.Image = Properties.Resources.warning_shield;
                            isErreur = true;
                            TOOLTIP.SetToolTip(PIC_ACCESSIBILITE_WSE, "Le web service EchangeResident renvoi une erreur. " + response.StatusDescription);
                        }
                    }
                }
                catch (WebException ex)
                {
                    PIC_ACCESSIBILITE_WSE.Image = Properties.Resources.warning_shield;
                    isErreur = true;
                    TOOLTIP.SetToolTip(PIC_ACCESSIBILITE_WSE, "Le web service EchangeResident rencontre une erreur. " + ex.Message);
                }
                // isErreur stays false only if all three probes returned 200, so the green play
                // state never hides an earlier failure.
                if (!isErreur)
                {
                    PIC_ACCESSIBILITE_WSE.Image = Properties.Resources.play;
                    TOOLTIP.SetToolTip(PIC_ACCESSIBILITE_WSE, "L'ensemble des web services sont disponibles.");
                }
            }
            catch (Exception)
            {
                PIC_ACCESSIBILITE_WSE.Image = Properties.Resources.cloud_error;
                TOOLTIP.SetToolTip(PIC_ACCESSIBILITE_WSE, "Une erreur inconnue est survenue durant l'analyse de la disponibilité des web services.");
            }
        }

        #region TSE

        /// <summary>
        /// Opens the TSE session. It stores the account, recreates frmTse, registers the MAC
        /// address and clears then re-adds the checked printers on the server, then connects to
        /// ZE_SERVEUR_SAAS and falls back to ZE_SERVEUR_SECOURS. The tab switch, window handling,
        /// continuous connection test and linked-files step run whether or not either connection
        /// succeeded.
        /// </summary>
        private void ConnectTse()
        {
            Commun.AfficheChargementOctave();
			this.Refresh();

			// The password is stored with the account only when the save box is checked; otherwise
			// an empty password is stored, along with the login and both server names.
			if (CHK_SAVE_PASSWORD.Checked)
			{
			    AjouterMultiCompte(ZE_LOGIN_SAAS.Text,ZE_PASSWORD_SAAS.Text, ZE_SERVEUR_SAAS.Text, ZE_SERVEUR_SECOURS.Text);
			}
			else
			{
			    AjouterMultiCompte(ZE_LOGIN_SAAS.Text, string.Empty, ZE_SERVEUR_SAAS.Text, ZE_SERVEUR_SECOURS.Text);
			}
			

			Trace.WriteTrace("Lancement de la connexion TSE");
            // wwTraceConnexion collects timestamped steps; BT_CONNECT_Click sends it to the error
            // journal when the whole connection took more than 30 seconds.
            Commun.wwTraceConnexion += Environment.NewLine + DateTime.Now.ToString("dd/MM/yyyy - HH:mm:ss.fff") + " : Lancement de la connexion TSE";

            try
            {
                // The Disposed handler is removed before disposing the old form, so
                // oFrmTse_Disposed does not record a session end or close this form while a new
                // session is being opened.
                if (oFrmTse != null)
                {
                    oFrmTse.Disposed -= oFrmTse_Disposed;
                    oFrmTse.Dispose();
                    oFrmTse = null;
                }

                oFrmTse = new frmTse();
                oFrmTse.Disposed += oFrmTse_Disposed;

                // Both calls share one try with an empty catch: if the MAC registration throws,
                // the printer removal is skipped, and the flow still goes on to add printers.
                try
                {
                    Trace.WriteTrace("Enregistrement de l'adresse MAC");
                    Commun.wwTraceConnexion += Environment.NewLine + DateTime.Now.ToString("dd/MM/yyyy - HH:mm:ss.fff") + " : Enregistrement de l'adresse MAC";

                    Commun.WseEchangeResident.EnregistreMacAdresseV2(Commun.KeyPersonnelleTemporelle, ZE_SQLPRINCIPAL.Text, ZE_LOGIN_SAAS.Text, Commun.MacAdresse, Environment.MachineName);
                    Trace.WriteTrace("Suppression des imprimantes");
                    Commun.wwTraceConnexion += Environment.NewLine + DateTime.Now.ToString("dd/MM/yyyy - HH:mm:ss.fff") + " : Suppression des imprimantes";

                    Commun.WseEchangeResident.SupprimeImprimante(Commun.KeyPersonnelleTemporelle, ZE_SQLPRINCIPAL.Text, ZE_LOGIN_SAAS.Text);
                }
                catch
                { }

                Trace.WriteTrace("Ajout des imprimantes");
                Commun.wwTraceConnexion += Environment.NewLine + DateTime.Now.ToString("dd/MM/yyyy - HH:mm:ss.fff") + " : Ajout des imprimantes";

                // Priorities follow the order of the checked items, starting at 1. Priorite is
                // incremented after any call that returns, even one that returns error text, but
                // not after one that throws. With A, B and C checked and B's call throwing, A gets
                // 1 and C gets 2.
                int Priorite = 1; // Imprimante par défaut
                foreach (string Imprimante in LST_IMPRIMANTE.CheckedItems)
                {
                    try
                    {
                        string csAjoute = Commun.WseEchangeResident.AjouteImprimante(Commun.KeyPersonnelleTemporelle, ZE_SQLPRINCIPAL.Text, ZE_LOGIN_SAAS.Text, Imprimante, 1, 0, 0, 0, 0, Priorite);
                        // A non-empty returned string is the server's error text; it is shown and
                        // the loop moves to the next printer.
                        if ((csAjoute != null) && (csAjoute.Length > 0))
                        {
                            Commun.AfficheErreur(new Exception("Erreur lors de l'ajout de l'imprimante : " + Imprimante + System.Environment.NewLine + csAjoute));
                        }
                        Priorite++;
                    }
                    catch (Exception ex)
                    {
                        JournalErreurResident.AjoutJournalErreur(ConfigurationResident.ConfigResident.Identifiant, "ERREUR", DateTime.Now, DateTime.Now, ex.ToString());
                        Commun.AfficheErreur("Ajout imprimante", ex);
                    }
                }

                PIC_LOGGUE_TSE.Image = Properties.Resources.loading;
                // An empty domain field falls back to the configured domain before connecting.
                if (ZE_DOMAINE_SAAS.Text == String.Empty)
                {
                    ZE_DOMAINE_SAAS.Text = ConfigurationResident.ConfigResident.Domaine;
                }
                // The two calls differ only in the fifth argument, which is true exactly when no
                // printer is checked.
                if (LST_IMPRIMANTE.CheckedItems.Count == 0)
                {
                    bConnectTse = oFrmTse.Connect(ZE_DOMAINE_SAAS.Text, ZE_SERVEUR_SAAS.Text, ZE_LOGIN_SAAS.Text, ZE_PASSWORD_SAAS.Text, true, CHKL_PLEIN_ECRAN.Checked, TRB_RESOLUTION.Value, TRB_COULEUR.Value, CHK_SMARTSIZING.Checked);
                }
                else
                {
                    bConnectTse = oFrmTse.Connect(ZE_DOMAINE_SAAS.Text, ZE_SERVEUR_SAAS.Text, ZE_LOGIN_SAAS.Text, ZE_PASSWORD_SAAS.Text, false, CHKL_PLEIN_ECRAN.Checked, TRB_RESOLUTION.Value, TRB_COULEUR.Value, CHK_SMARTSIZING.Checked);
                }

                if (bConnectTse)
                {
                    PIC_LOGGUE_TSE.Image = Properties.Resources.play;
                }
                else
                {
                    // Second attempt with the same settings against the backup server; the icon
                    // shows unavailable only if both servers fail.
                    if (LST_IMPRIMANTE.CheckedItems.Count == 0)
                        bConnectTse = oFrmTse.Connect(ZE_DOMAINE_SAAS.Text, ZE_SERVEUR_SECOURS.Text, ZE_LOGIN_SAAS.Text, ZE_PASSWORD_SAAS.Text, true, CHKL_PLEIN_ECRAN.Checked, TRB_RESOLUTION.Value, TRB_COULEUR.Value, CHK_SMARTSIZING.Checked);
                    else
                        bConnectTse = oFrmTse.Connect(ZE_DOMAINE_SAAS.Text, ZE_SERVEUR_SECOURS.Text, ZE_LOGIN_SAAS.Text, ZE_PASSWORD_SAAS.Text, false, CHKL_PLEIN_ECRAN.Checked, TRB_RESOLUTION.Value, TRB_COULEUR.Value, CHK_SMARTSIZING.Checked);
                    if (bConnectTse)
                    {
                        PIC_LOGGUE_TSE.Image = Properties.Resources.play;
                    }
                    else
                    {
                        PIC_LOGGUE_TSE.Image = Properties.Resources.unavailable;
                    }
                }

                // Runs even when bConnectTse is false.
                ActiveOnglet(Onglet.Echange);

                // With AlwaysOnTop the form comes to the front; otherwise it is minimized so the
                // session window takes over.
                if (ConfigurationResident.ConfigResident.AlwaysOnTop)
                {
                    this.BringToFront();
                }
                else
                {
                    WindowState = FormWindowState.Minimized;
                }

			    LanceTestConnexionContinu();

			    // The linked-files form is created only when a FichierLie folder exists under the
			    // local Octave folder, and it gets the login in lower case.
			    var localDossierFichierLie = Path.Combine(Commun.csDossierOctaveVersLocal, "FichierLie");
			    if (Directory.Exists(localDossierFichierLie))
			    {
			        var formFichierLie = new FormFichierLie(localDossierFichierLie, ZE_LOGIN_SAAS.Text.ToLower());
			    }
            }
            catch (Exception ex)
            {
                // 0x80040154 is the COM "class not registered" error. In that case the user is
                // told, and regsvr32 re-registers mstscax.dll, the Remote Desktop ActiveX control,
                // in the background. The error is then still journaled and shown like any other.
                if (ex.Message.Contains("0x80040154"))
                {
                    MessageBox.Show("Un problème empèche de lancer Octave" + Environment.NewLine + "Celui ci va être réparé, vous pourrez à nouveau cliquez sur \"Lancer Octave\" ensuite" +
                        System.Environment.NewLine + "Contactez votre revendeur si le problème persiste",
                                    "Lancement impossible",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Asterisk);
					Processus.MakeBackgroundCall("regsvr32","C:\\Windows\\System32\\mstscax.dll",false);
				}
                JournalErreurResident.AjoutJournalErreur(ConfigurationResident.ConfigResident.Identifiant, "ERREUR", DateTime.Now, DateTime.Now, ex.ToString());
                Commun.AfficheErreur("ConnectTse()", ex);
            }
        }

        #endregion TSE

        #region Events sur le form Minion

        /// <summary>
        /// Runs when the TSE form is disposed other than through ConnectTse's replacement, which
        /// removes this handler first. It records the session end date on the server, ignoring
        /// failures, clears the FTP client name and stops listening to FTP status changes. It then
        /// closes this form unless the kill-session box is checked.
        /// </summary>
        private void oFrmTse_Disposed(object sender, EventArgs e)
        {
            try
            {
                Commun.WseEchangeResident.EnregistreDateFinSession(Commun.KeyPersonnelleTemporelle, ZE_SQLPRINCIPAL.Text, ZE_LOGIN_SAAS.Text);
            }
            catch { }

            FTP.FTP.Client = string.Empty;
            FTP.FTP.StatusChange -= AnalyseConnectivite;

            if (!CHK_KILL_SESSION.Checked)
			{
				Close();
			}
        }

        // Utilitaire OctaveAssistance
        /// <summary>
        /// Si le fichier de l'assistant est absent ou a été créé il y a plus de 15 jours, il est téléchargé avant d'être lancé
        /// </summary>
        private void BT_ASSISTANCE_OCTAVE_Click(object sender, EventArgs e)
        {
            // The download goes to a file of the same name in the temp folder, so the installed
            // copy is only replaced after a complete download.
            string csAssistance = Commun.csCheminOctaveAssistance;
            string csAssistanceTemp = Path.Combine(Path.GetTempPath(), Path.GetFileName(csAssistance));

            // Example: a file created 20 days ago gives a creation time plus 15 days of 5 days
            // ago, which is earlier than now, so it is downloaded again. Download errors are
            // ignored, and the existing file, if any, is used.
            if ((!File.Exists(csAssistance)) || (new FileInfo(csAssistance).CreationTime.AddDays(15) < DateTime.Now))
            {
                try
                {
                    LIB_ASSISTANCE_OCTAVE.Text = "Téléchargement de OctaveAssistance... Patientez";
                    Uri url = new Uri(UrlAssistance);
                    using (var myWebClient = new WebClient())
                    {
                        myWebClient.DownloadProgressChanged += wc_DownloadProgressChanged;

                        myWebClient.DownloadFile(url, csAssistanceTemp);
                    }
                }
                catch { }
            }

            // Any temp copy, including one left by an earlier click, causes the installed file to
            // be deleted so it can be replaced below.
            try
            {
                if (File.Exists(csAssistanceTemp))
                    File.Delete(csAssistance);
            }
            catch { }

            bool isLance = false;
            // The installed file is launched only when no temp copy replaced it. After a fresh
            // download this check fails, because the file was just deleted.
            if (File.Exists(csAssistance))
            {
                try
                {
                    Processus.MakeBackgroundCall(csAssistance, null, false);
                    isLance = true;
                }
                catch (Exception ex)
                {
                    Commun.AfficheErreur(ex);
                }
            }

            // When nothing was launched and a downloaded copy exists, it is moved into place, and
            // the download-completed handler is called directly with null arguments.
            if (!isLance && File.Exists(csAssistanceTemp))
            {
                try
                {
                    File.Move(csAssistanceTemp, csAssistance);

                    wc_DownloadFileCompleted(null, null);
                }
                catch (Exception ex)
                {
                    Commun.AfficheErreur(ex);
                }

            }


        }

        /// <summary>
        /// Handles the connect button. Example: "a.bcd" (5 characters with a dot) passes the login
        /// check, while "ab.c" fails and only shows the "Login incorrect" message. A valid login
        /// disables the inputs, stores the trimmed login and password in the configuration and runs
        /// the connection steps. The finally block restores or updates the button.
        /// </summary>
        private void BT_CONNECT_Click(object sender, EventArgs e)
        {
            // Start time of this connection attempt, compared with the end time to decide whether
            // the trace is journaled.
            Commun.wwDateTimeClicBoutonConnect = DateTime.Now;

            // The original caption is kept so the finally block can restore it when no session
            // ends up connected.
            var csConnect = BT_CONNECT.Text;
            BT_CONNECT.Text = "Connexion...";
            this.Refresh();

            if (ZE_LOGIN_SAAS.Text.Contains(".") && (ZE_LOGIN_SAAS.Text.Length > 4))
            {
                SaisieFormulaire(false);
                Commun.KeyPersonnelleTemporelle = null;
                ConfigurationResident.ConfigResident.Identifiant = ZE_LOGIN_SAAS.Text.Trim();
                ConfigurationResident.ConfigResident.MotDePasse = ZE_PASSWORD_SAAS.Text.Trim();

                Trace.WriteTrace("Clic sur le bouton de connexion");
                Commun.wwTraceConnexion += Environment.NewLine + DateTime.Now.ToString("dd/MM/yyyy - HH:mm:ss.fff") + " : Clic sur le bouton de connexion";

                try
                {
                    bool isErreurConfig = false;

                    // An already connected session is simply shown again unless the kill-session
                    // box asks for a new one. The return still runs the finally block, which sets
                    // the caption to "Connecté".
                    if ((oFrmTse != null) && (oFrmTse.IsConnected) && (!CHK_KILL_SESSION.Checked))
                    {
                        oFrmTse.Show();
                        return;
                    }

                    this.Cursor = Cursors.WaitCursor;

                    // Only updates the status icon; its result does not stop the connection.
                    AccessibiliteWSE();

                    try
                    {
                        string csDomaine = ConfigurationResident.ConfigResident.Domaine;
                        // The configured domain is copied into the field only when it is longer
                        // than 3 characters; any exception here, such as a null Domaine, is
                        // ignored.
                        if (csDomaine.Length > 3)
                        {
                            ZE_DOMAINE_SAAS.Text = csDomaine;
                            ConfigurationResident.ConfigResident.Domaine = csDomaine;
                        }
                    }
                    catch
                    { }

                    // With force-TSE checked, the server lookup and access check are skipped and
                    // the server names typed in the fields are used. SaisieFormulaire makes those
                    // fields editable only in that case.
                    if (!CHK_FORCE_TSE.Checked)
                    {
                        Trace.WriteTrace("Recuperation des parametres d'acces (TSE et SQL)");
                        Commun.wwTraceConnexion += Environment.NewLine + DateTime.Now.ToString("dd/MM/yyyy - HH:mm:ss.fff") + " : Recuperation des parametres d'acces (TSE et SQL)";

                        try
                        {
                            // Each returned value replaces the field and its configuration entry
                            // only when it is not null, so earlier values stay in use otherwise.
                            var oConfigTemp = Commun.WseEchangeResident.DonneServeurTseV2(Commun.KeyPersonnelleTemporelle, ZE_LOGIN_SAAS.Text);
                            if (oConfigTemp.csTseSecondaire != null)
                            {
                                ZE_SERVEUR_SECOURS.Text = oConfigTemp.csTseSecondaire;
                                ConfigurationResident.ConfigResident.Tse2 = ZE_SERVEUR_SECOURS.Text;
                            }

                            if (oConfigTemp.csTsePrincipal != null)
                            {
                                ZE_SERVEUR_SAAS.Text = oConfigTemp.csTsePrincipal;
                                ConfigurationResident.ConfigResident.Tse1 = ZE_SERVEUR_SAAS.Text;
                            }
                          
                            if (oConfigTemp.csSqlPrincipal != null)
                            {
                                ZE_SQLPRINCIPAL.Text = oConfigTemp.csSqlPrincipal;
                                ConfigurationResident.ConfigResident.Sql = ZE_SQLPRINCIPAL.Text;
                            }

                            // The ping-pong and trace settings are copied without any null check.
                            Commun.wwDelaiErreurPingPong = oConfigTemp.delaiErreurPingPong;
                            Commun.wwIsAfficheErreurPingPong = oConfigTemp.isAfficheErreurPingPong;
                            Commun.wwIsActiveTraceContinue = oConfigTemp.isActiveTraceContinue;

                            Trace.WriteTrace("Gestion du nombre d'acces");
                            Commun.wwTraceConnexion += Environment.NewLine + DateTime.Now.ToString("dd/MM/yyyy - HH:mm:ss.fff") + " : Gestion du nombre d'acces";

                            var connexionSaas = new WebServices.ConnexionSaas();
                            // The reply is read by prefix. "OK" continues, while NOOK, IP,
                            // BASE_INTROUVABLE and ERROR stop the connection. Any other reply
                            // falls through and the connection continues.
                            string msg = connexionSaas.AutoriseConnexion(ZE_LOGIN_SAAS.Text);
                            if (!msg.StartsWith("OK"))
                            {   // Item : si ça ne s'est pas bien passé
                                if (msg.StartsWith("NOOK"))
                                {
                                    // Example: "NOOK;2;u1;u2" gives nbAcces "2" and listUsers "u1"
                                    // and "u2", each followed by a newline; index 0 (the prefix)
                                    // is skipped.
                                    string[] tabMsg = msg.Split(';');
                                    string nbAcces = string.Empty;
                                    string listUsers = string.Empty;

                                    for (int i = 0; i < tabMsg.Length; i++)
                                    {
                                        if (i == 1)
                                            nbAcces = tabMsg[1];
                                        if (i > 1)
                                            listUsers += tabMsg[i] + Environment.NewLine;
                                    }

                                    var frmBesoinLicence = new frmBesoinLicence();
                                    // The message is chosen by access count: "0" means no access,
                                    // "1" means the single access is in use, and anything else
                                    // means all accesses are in use.
                                    if (nbAcces == "0")
                                    {
                                        frmBesoinLicence.Message = "Vous ne pouvez pas vous connecter à Octave, car vous n'avez aucun accès." + Environment.NewLine;
                                    }
                                    else if (nbAcces == "1")
                                    {
                                        frmBesoinLicence.Message = "Vous ne pouvez pas vous connecter à Octave, car l'accès dont vous disposez est utilisé." + Environment.NewLine;
                                        frmBesoinLicence.Message += "Utilisateur connecté : " + Environment.NewLine;
                                    }
                                    else
                                    {
                                        frmBesoinLicence.Message = "Vous ne pouvez pas vous connecter à Octave car les " + nbAcces + " accès sont utilisés." + Environment.NewLine;
                                        frmBesoinLicence.Message += "Liste des utilisateurs connectés : " + Environment.NewLine;
                                    }

                                    string[] listInterlocuteursPrivilegies = connexionSaas.ListeInterlocuteursPrivilegies(ZE_LOGIN_SAAS.Text);
                                    if(listInterlocuteursPrivilegies.Length == 0)
                                    {
                                        frmBesoinLicence.MailEnvoyeInterlocuteurPrivilegie = "Il n'a pas été possible d'envoyé un mail aux interlocuteurs privilégiés pour les informer. Merci de bien vouloir les prévenir";
                                    }
                                    else if (listInterlocuteursPrivilegies.Length == 1)
                                    {
                                        frmBesoinLicence.MailEnvoyeInterlocuteurPrivilegie = "Un mail a été envoyé à " + listInterlocuteursPrivilegies[0] + " pour l'informer.";
                                    }
                                    else
                                    {
                                        frmBesoinLicence.MailEnvoyeInterlocuteurPrivilegie = "Un mail a été envoyé à ";
                                        for (int z = 0; z < listInterlocuteursPrivilegies.Length; z++)
                                        {
                                            frmBesoinLicence.MailEnvoyeInterlocuteurPrivilegie += listInterlocuteursPrivilegies[z] + ", ";
                                        }
                                        // Each address is followed by ", ", and the last two
                                        // characters are then removed. For ["x","y"], "x, y, "
                                        // becomes "x, y".
                                        frmBesoinLicence.MailEnvoyeInterlocuteurPrivilegie = frmBesoinLicence.MailEnvoyeInterlocuteurPrivilegie.Remove(frmBesoinLicence.MailEnvoyeInterlocuteurPrivilegie.Length-2);
                                        frmBesoinLicence.MailEnvoyeInterlocuteurPrivilegie += " pour les informer.";
                                    }
                                    frmBesoinLicence.ListePersonneConnectee = listUsers;
                                    frmBesoinLicence.ShowDialog();

                                    // After the dialog, the end-button handler is called and the
                                    // flow stops; the finally block still runs.
                                    BT_FIN_Click(sender, null);
                                    return;
                                }
                                if (msg.StartsWith("IP"))
                                {
                                    var frmAccesRefuse = new frmAccesRefuse();
                                    frmAccesRefuse.ShowDialog();
                                    BT_FIN_Click(sender, null);
                                    return;
                                }
                                if (msg.StartsWith("BASE_INTROUVABLE"))
                                {
                                    string message = string.Empty;
                                    message += "Connexion impossible, pensez à vérifier vos identifiants de connexion" + Environment.NewLine;
                                    message += "Message d'erreur : base introuvable (PLATEFORME=" + ConfigurationResident.ConfigResident.Plateforme + " | FTP=" + ConfigurationResident.ConfigResident.Ftp + " | DOMAINE=" + ConfigurationResident.ConfigResident.Domaine + ")" + System.Environment.NewLine + System.Environment.NewLine;
                                    message += "Veuillez fermer le résident puis le relancer." + Environment.NewLine + Environment.NewLine;
                                    message += "Contactez votre revendeur si le problème persiste";
                                    MessageBox.Show(message,
                                        "Connexion impossible",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Warning);
                                    // Unlike the other refusals, this case returns without calling
                                    // BT_FIN_Click.
                                    return;
                                }
                                if (msg.StartsWith("ERROR"))
                                {
                                    MessageBox.Show("Connexion impossible, pensez à vérifier vos identifiants de connexion" + System.Environment.NewLine +
                                        "Message d'erreur : utilisateur introuvable" + System.Environment.NewLine + System.Environment.NewLine +
                                        "Contactez votre revendeur si le problème persiste",
                                                    "Connexion impossible",
                                                    MessageBoxButtons.OK,
                                                    MessageBoxIcon.Error);
                                    BT_FIN_Click(sender, null);
                                    return;
                                }
                            }
                        }
                        catch (Exception)
                        {
                            isErreurConfig = true;
                        }
                    }

                    try
                    {
                        // The FTP client name must be set before AccessibiliteFtp; its result
                        // becomes the configured FTP host. Errors are ignored, and FtpStatus
                        // decides what follows.
                        ZalroVan.FTP.FTP.Client = ConfigurationResident.ConfigResident.NomSociete;
                        ConfigurationResident.ConfigResident.Ftp = ZalroVan.FTP.FTP.AccessibiliteFtp(true);
                    }
                    catch
                    { }

                    Trace.WriteTrace("Connexion au FTP : " + ZalroVan.FTP.FTP.FtpStatus.ToString());
                    Commun.wwTraceConnexion += Environment.NewLine + DateTime.Now.ToString("dd/MM/yyyy - HH:mm:ss.fff") + " : Connexion au FTP : " + ZalroVan.FTP.FTP.FtpStatus.ToString();

                    // A status other than ConnectionValid marks degraded mode here; the switch
                    // below still chooses what to do for that status.
                    if (ZalroVan.FTP.FTP.FtpStatus != ZalroVan.FTP.Status.ConnectionValid)
                    {
                        isErreurConfig = true;

                        MessageBox.Show("Vérifiez votre connexion internet" + System.Environment.NewLine + "Contactez votre revendeur si le problème persiste et que votre connection internet est opérationnelle" + System.Environment.NewLine + System.Environment.NewLine + ZalroVan.FTP.FTP.FtpMessage,
                            "Connexion impossible",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);
                    }

                    Trace.WriteTrace("Recherche si l'agent qui se connecte a un timeout de session");
                    Commun.wwTraceConnexion += Environment.NewLine + DateTime.Now.ToString("dd/MM/yyyy - HH:mm:ss.fff") + " : Recherche si l'agent qui se connecte a un timeout de session";

                    try
                    {
                        // The timeout is in minutes and is turned into milliseconds for the idle
                        // timer. For example, 15 gives 900000. Zero or less leaves the timer
                        // unchanged, and a failure sets 0 and marks degraded mode.
                        TimeoutAgent = Commun.WseEchangeResident.DonneTimeoutPourAgent(Commun.KeyPersonnelleTemporelle, ZE_LOGIN_SAAS.Text, ZE_SQLPRINCIPAL.Text);
                        if (TimeoutAgent > 0)
                        {
                            TimeoutAgent = TimeoutAgent * 60 * 1000;
                            timerIdle.Enabled = true;
                        }
                    }
                    catch
                    {
                        TimeoutAgent = 0;
                        isErreurConfig = true;
                    }

                    // All failures collected in isErreurConfig lead to this single warning.
                    if (isErreurConfig)
                    {
                        MessageBox.Show("Problème de connection" + System.Environment.NewLine +
                                        "Un des serveurs Octave est injoignable, " + System.Environment.NewLine +
                                        "le résident fonctionnera en mode dégradé",
                                        "Problème de connexion",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Warning);
                    }

                    // ConnectionValid runs the full session start. HostValid and CredentialInvalid
                    // only show a credentials message. Undefined and HostInvalid offer to continue
                    // without file transfer.
                    switch (ZalroVan.FTP.FTP.FtpStatus)
                    {
                        case ZalroVan.FTP.Status.ConnectionValid:
                            {
                                Commun.wwTraceConnexion += Environment.NewLine + DateTime.Now.ToString("dd/MM/yyyy - HH:mm:ss.fff") + " : Identification FTP OK";
                                Commun.wwFTPHote = ConfigurationResident.ConfigResident.Ftp;

                                // Notification
                                // A horaire fixe venant du ping-pong une notification peut avoir lieu
                                UpdateApp.CheckNotifyFromWse();
                                // A imposer le lancement telechargement et installation de la derniere version resident s il y a lieu
                                UpdateApp.Update(true);

                                ConnectTse();

                                // A running thread-check timer is stopped and disposed by the
                                // using block; the check handler is then called once directly with
                                // null arguments.
                                if (TimerVerifThreads != null && TimerVerifThreads.Enabled)
                                {
                                    using (TimerVerifThreads)
                                    {
                                        try
                                        {
                                            TimerVerifThreads.Stop();
                                        }
                                        catch { }
                                    }
                                }

                                TimerVerifThreads_Elapsed(null, null);

                                var dateTimeEnd = DateTime.Now;
                                // Example: a click at 10:00:00 that finishes at 10:00:31 sends the
                                // whole trace to the journal and clears it; a faster connection
                                // leaves the trace as it is.
                                if (dateTimeEnd > Commun.wwDateTimeClicBoutonConnect.AddSeconds(30))
                                {
                                    JournalErreurResident.AjoutJournalErreur(ZE_LOGIN_SAAS.Text, "CONNEXION_Sup30sTrace", Commun.wwDateTimeClicBoutonConnect, dateTimeEnd, Commun.wwTraceConnexion);
                                    Commun.wwTraceConnexion = string.Empty;
                                }

          
                                // Si il existe des logs non envoyés
                                JournalErreurResident.TenteEnvoiJournalErreur();
                                // Logins ending in ".octave", in any case, show the time-tracking
                                // button.
                                if (ZE_LOGIN_SAAS.Text.ToUpper().EndsWith(".OCTAVE"))
                                {
                                    btSuiviTempsOctave.Visible = true;
                                }

                                // Si client OctaveBI&Excel autorisé
                                bool isCompOctaveBiClient = false;
                                // The BI add-on is only queried on the SAAS04 platform; any
                                // failure leaves it false, which hides the button.
                                if (ConfigurationResident.ConfigResident.Plateforme.Equals(Plateforme.SAAS04))
                                {
                                    using (var wse = new Suivi())
                                    {
                                        try
                                        {
                                            isCompOctaveBiClient = wse.IsComplementOctaveBIClient(ConfigurationResident.ConfigResident.NomSociete);
                                        }
                                        catch { }
                                    }
                                }
                                btBIRubanExcel.Visible = isCompOctaveBiClient;
                               
                                // Pour le suivi client TRACE INFORMAIONS UTILISATEUR
                                TraceInformationsPosteUtilisateur();

                                break;
                            }
                        case ZalroVan.FTP.Status.HostValid:
                        case ZalroVan.FTP.Status.CredentialInvalid:
                            {
                                MessageBox.Show("Connexion impossible, pensez à vérifier vos identifiants de connexion" + System.Environment.NewLine + "Contactez votre revendeur si le problème persiste",
                                    "Connexion impossible",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning);
                                break;
                            }
                        case ZalroVan.FTP.Status.Undefined:
                        case ZalroVan.FTP.Status.HostInvalid:
                            {
                                try
                                {
                                    // If the key differs from an empty string, the user may
                                    // continue without file transfer and printing. Otherwise a
                                    // credentials message is shown and no session is opened.
                                    if (Commun.KeyPersonnelleTemporelle != string.Empty)
                                    {
                                        if (MessageBox.Show("Le transfert de fichiers et les impressions ne fonctionneront pas pendant cette connexion" + System.Environment.NewLine + "Contactez votre revendeur si le problème persiste" + System.Environment.NewLine + System.Environment.NewLine + "Voulez vous poursuivre le lancement d'Octave ?",
                                            "Transfert de fichiers impossible",
                                            MessageBoxButtons.YesNo,
                                            MessageBoxIcon.Warning) == DialogResult.Yes)
                                        {
                                            ConnectTse();
                                        }
                                    }
                                    else
                                    {
                                        MessageBox.Show("Connexion impossible, pensez à vérifier vos identifiants de connexion" + System.Environment.NewLine + "Contactez votre revendeur si le problème persiste",
                                            "Connexion impossible",
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Warning);
                                    }
                                }
                                catch
                                {
                                    if (MessageBox.Show("Le transfert de fichiers ne fonctionnera pas pendant cette connection" + System.Environment.NewLine + "Contactez votre revendeur si le problème persiste" + System.Environment.NewLine + System.Environment.NewLine + "Voulez vous poursuivre le lancement d'Octave ?",
                                        "Transfert de fichiers impossible",
                                        MessageBoxButtons.YesNo,
                                        MessageBoxIcon.Warning) == DialogResult.Yes)
                                    {
                                        ConnectTse();
                                    }
                                }
                                break;
                            }
                    }
                }
                catch (Exception ex)
                {
                    JournalErreurResident.AjoutJournalErreur(ConfigurationResident.ConfigResident.Identifiant, "ERREUR", DateTime.Now, DateTime.Now, ex.ToString());
                    MessageBox.Show(ex.Message, "Connexion impossible", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    // The inputs are re-enabled and the original caption restored only when no
                    // session is connected. The cursor and button are reset in every case.
                    if ((oFrmTse == null) || (!oFrmTse.IsConnected))
                    {
                        SaisieFormulaire(true);
                        BT_CONNECT.Text = csConnect;
                    }
                    else
                    {
                        BT_CONNECT.Text = "Connecté";
                    }
                    this.Cursor = Cursors.Default;
                    BT_CONNECT.Enabled = true;
                }
            }
            else
            {
                BT_CONNECT.Text = csConnect;
                MessageBox.Show("Login incorrect !",
                                string.Empty,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Turns the login inputs on or off together. The server fields are editable only when
        /// inputs are enabled and force-TSE is checked, because otherwise their values come from
        /// DonneServeurTseV2.
        /// </summary>
        private void SaisieFormulaire(bool enable)
        {
            ZE_LOGIN_SAAS.Enabled = enable;
            ZE_PASSWORD_SAAS.Enabled = enable;
            ZE_DOMAINE_SAAS.Enabled = enable;
            CHK_SAVE_PASSWORD.Enabled = enable;
            CHK_FORCE_TSE.Enabled = enable;
            btMultiComptes.Enabled = enable;

            ZE_SERVEUR_SAAS.Enabled = enable && CHK_FORCE_TSE.Checked;
            ZE_SERVEUR_SECOURS.Enabled = enable && CHK_FORCE_TSE.Checked;
        }

        #endregion Events sur le form Minion
    }
}
