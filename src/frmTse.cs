/*
 * Hosts a Remote Desktop ActiveX control in a Windows Forms window, opens a session with it and
 * reacts to its events. Connect hides the control, applies the server, credentials, redirection,
 * resolution and colour settings, registers a virtual channel and calls the control's Connect,
 * then shows the control only if its state is nonzero. The event handlers switch between the
 * full-screen control and the windowed form, pass virtual-channel messages to EvenementCanalNomme,
 * and after a disconnect either close the form or reconnect. The flag bFermetureAsynchrone is
 * shared between the disconnect and channel handlers and FormClosing. Deconnect ends the server
 * session through the web service and then disposes the control.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;

namespace ZalroVan
{
    public class frmTse : Form
    {
        /// <summary>
        /// Set to true just before this.Close() by handlers that have already ended the server
        /// session, so that FormClosing skips its own Disconnect and KillSessionTSE for that close.
        /// </summary>
        private bool bFermetureAsynchrone = false;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Created and wired to its event handlers in InitializeComponent. Deconnect sets it to
        /// null, and only the two state properties below read it through null-conditional access.
        /// </summary>
        public AxMSTSCLib.AxMsRdpClient2NotSafeForScripting msRdpClient;

        public bool IsConnected
        {
            get
            {
                // Connected is 0 when disconnected, 1 when connected and 2 while connecting, so a
                // session that is still being set up also counts as connected. If the control is
                // null, the lifted comparison null > 0 gives false.
                return (this.msRdpClient?.Connected) > 0;
            }
        }

        public bool IsEstablishingConnection
        {
            get
            {
                // True only for state 2; a null control gives null == 2, which is false.
                return (this.msRdpClient?.Connected) == 2;
            }
        }

        /// <summary>
        /// Delay in milliseconds before OnDisconnected calls Connect again, spent in Thread.Sleep
        /// on the thread that raised the event.
        /// </summary>
        private int TimeToConnectOnDisconnected = 1000;

        /// <summary>
        /// Constructeur standard
        /// </summary>
        public frmTse()
        {
            // Builds the RDP control and subscribes every handler below, so the events are wired
            // before Connect can be called.
            InitializeComponent();
        }
        /// <summary>
        /// Connecte à un bureau distant
        /// </summary>
        /// <param name="csDomaine">Le domaine windows</param>
        /// <param name="csServeur">L'addresse du terminal serveur</param>
        /// <param name="csLogin">Le login du poste</param>
        /// <param name="csPassword">Le mot de passe du poste</param>
        /// <param name="bRedirectPrinters">La redirection des imprimantes</param>
        /// <param name="bPleinEcran">La connection d'un affiche le bureau en plein écran</param>
        /// <param name="nResolution">La résolution du bureau distant</param>
        public bool Connect(string    csDomaine  , 
                            string    csServeur  ,
                            string    csLogin    ,
                            string    csPassword , 
                            bool      bRedirectPrinters, 
                            bool      bPleinEcran       , 
                            int      nResolution       ,
                            int      nCouleur        ,
                            bool      bSmartSizing)
        {
            // Any exception that escapes the inner catches makes Connect return false without a
            // message; the narrower catches below show their own messages and let the connection
            // go on.
            try
            {
                Trace.WriteTrace("Debut de la fonction d'ouverture TSE");

                //On commence par cacher le bureau distant.
                //Ainsi, l'utilisateur ne verra que le logo Octave lors du chargement
                this.msRdpClient.Visible = false;

                //Sécurité inutile ?
                if (this.msRdpClient == null)
                    return false;

                //Affiche le plein écran
                this.msRdpClient.FullScreen = bPleinEcran;
                // In full screen the form itself is hidden, and the control draws over the whole
                // screen.
                this.Visible = !bPleinEcran;
                
                //Définit le domaine du bureau distant.
                this.msRdpClient.Domain = csDomaine;

                //Adresse du serveur et son port eventuellement
                // "host:port" splits into server and port, e.g. "srv:3390" gives Server "srv",
                // RDPPort 3390. With extra colons only the first two parts are read.
                string[] csaInfoServeur = csServeur.Split(':');
                // Only the first two parts are read. For example "srv:abc" makes Int32.Parse
                // throw, and the catch keeps Server "srv" with the default port.
                if (csaInfoServeur.Length > 1)  // si un port est indiqué
                {
                    try
                    {
                        this.msRdpClient.Server = csaInfoServeur[0]; // index 0 => adresse IP => machine
                        // A port too large for an int throws OverflowException and also falls back
                        // to the catch.
                        this.msRdpClient.AdvancedSettings3.RDPPort = Int32.Parse(csaInfoServeur[1]); // index 1 => n° de port
                    }
                    catch // il s'agissait d'un fqdn et non d'une machine avec un n° de port
                    {
                        this.msRdpClient.Server = csaInfoServeur[0];
                    }
                }
                else
                {
                    // With no colon, the whole string is the server and the port keeps its
                    // default.
                    this.msRdpClient.Server = csServeur;
                }

                //Login
                this.msRdpClient.UserName = csLogin;

                //RedirectPrinters
                this.msRdpClient.AdvancedSettings2.RedirectPrinters = bRedirectPrinters;
				
				// ConnectToServerConsole
				this.msRdpClient.AdvancedSettings2.ConnectToServerConsole = false;
				//EnableAutoReconnect
				this.msRdpClient.AdvancedSettings3.EnableAutoReconnect = true;

                // Drive, port and smart-card redirection are always off; printer redirection is
                // the only one the caller controls.
                this.msRdpClient.AdvancedSettings2.RedirectDrives = false;

                this.msRdpClient.AdvancedSettings2.RedirectPorts = false;

                this.msRdpClient.AdvancedSettings2.RedirectSmartCards = false; 
                //message d'aide contextuelle lors de la connexion ou d'une déconnexion
                this.msRdpClient.AdvancedSettings3.DisplayConnectionBar = true;
                // The three texts below are shown by the control while it connects, once it is
                // connected and after a disconnect.
                this.msRdpClient.AdvancedSettings2.PinConnectionBar     = true;
                this.msRdpClient.ConnectingText          = "Connection en cours";
                this.msRdpClient.ConnectedStatusText     = "Octave est lancé";
                this.msRdpClient.DisconnectedText        = "Connexion internet interrompue temporairement. Patienter quelques secondes...";

                //================================================================
                Trace.WriteTrace("Envoi du mot de passe");

                //On passe par l'OCX pour utiliser la propriété ClearTextPassword
                //qui ne fonctionne pas avec AdvancedSettings3.
                if (!string.IsNullOrEmpty(csPassword))
                {
                    // The cast throws if the underlying object lacks this interface, and the outer
                    // catch then makes Connect return false. With a null or empty password,
                    // neither setting is changed.
                    var secured = (MSTSCLib.IMsRdpClientNonScriptable3)this.msRdpClient.GetOcx();
                    secured.EnableCredSspSupport = true;
                    secured.ClearTextPassword = csPassword; //the password
                }

                // Diagnostic boxes, shown only when Program.bShowMessageErreur is set, report the
                // bounds of the screen that holds the form.
                if (Program.bShowMessageErreur)
                {
                    MessageBox.Show("Largeur Hauteur Fenetre : " + Screen.FromControl(this).Bounds.Width + " / " + Screen.FromControl(this).Bounds.Height);
                    MessageBox.Show("Largeur Hauteur Ecran : " + Screen.FromControl(this).Bounds.Width + " / " + Screen.FromControl(this).Bounds.Height);
                }

                // resolution du formulaire corrigé(effet de bord en cas de scaling ecran (exemple : 1280x768 au lieu de 1920*1080)
                Trace.WriteTrace("Gestion de la résolution");
                // The form first covers the whole screen that contains it; it is resized again
                // once the remote desktop size is known.
                Bounds = Screen.FromControl(this).Bounds;

                if (Program.bShowMessageErreur)
                {
                    MessageBox.Show("Largeur Hauteur Fenetre : " + this.Width + " / " + this.Height);
                }
                    

                //SmartSizing - this is kind of lame because it means that if you enable this, on a Window
                //resize, it'll scale up/down - see the resize event for the cure - resize the control, not the connection
                msRdpClient.AdvancedSettings3.SmartSizing = bSmartSizing;
                             
                //Resolution du TSE
                try
                {
                    // 1 gives 640x480, 2 gives 800x600 and 3 gives 1024x768. 4 uses the screen
                    // size and maximizes the form, which can raise frmTse_SizeChanged and switch
                    // the control to full screen even when bPleinEcran was false. Any other value
                    // uses the screen size without maximizing.
                    switch (nResolution)
                    {
                        case 1 :
                            msRdpClient.DesktopWidth  = 640;
                            msRdpClient.DesktopHeight = 480;
                            break;
                        case 2 :
                            msRdpClient.DesktopWidth  = 800;
                            msRdpClient.DesktopHeight = 600;
                            break;
                        case 3 :
                            msRdpClient.DesktopWidth  = 1024;
                            msRdpClient.DesktopHeight = 768;
                            break;
                        case 4 :
                            msRdpClient.DesktopWidth  = Screen.FromControl(this).Bounds.Width;
                            msRdpClient.DesktopHeight = Screen.FromControl(this).Bounds.Height;
                            this.WindowState = FormWindowState.Maximized;
                            break;
                        default:
                            msRdpClient.DesktopWidth = Screen.FromControl(this).Bounds.Width;
                            msRdpClient.DesktopHeight = Screen.FromControl(this).Bounds.Height;
                            break;
                    }
                }
                catch (Exception e)
                {
                    // Fallback after an error: the error is reported, then full screen at 1024x768
                    // is forced and the form is made visible. If that also throws, a warning is
                    // shown and the connection still goes ahead.
                    Commun.AfficheErreur(e);
                    try
                    {
                        msRdpClient.FullScreen = true;
                        this.Visible = true;

                        msRdpClient.DesktopWidth = 1024;
                        msRdpClient.DesktopHeight = 768;
                    }
                    catch
                    {//continue => cf client distant (resolution ou probleme reseau)
                        MessageBox.Show("Votre résolution empêche l'affichage d'Octave" + System.Environment.NewLine +
                                        "Un autre mode a été tenté sans succès. Modifier votre résolution." + System.Environment.NewLine +
                                        "Contactez votre revendeur si le problème persiste",
                                        "Problème d'affichage",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Warning);
                    }
                }

                //correction a MTDD
                this.Bounds = new System.Drawing.Rectangle(this.Location, new System.Drawing.Size(msRdpClient.DesktopWidth, msRdpClient.DesktopHeight));
                // The form's outer size now equals the desktop size, so its client area is smaller
                // by the borders and title bar. The control is fitted to that client area.
                msRdpClient.Width = ClientSize.Width;
                msRdpClient.Height = ClientSize.Height;


                //Gestion des couleurs.
                //Par défaut, les couleurs "écran" sont normalement gérées par le TSE.
                Trace.WriteTrace("Gestion des couleurs");
                // 1 gives 8 bits, 2 gives 16 and 3 gives 24; any other value falls back to 16
                // bits.
                switch (nCouleur)
                {
                    case 1 :
                        msRdpClient.ColorDepth = 8;
                        break;
                    case 2 :
                        msRdpClient.ColorDepth = 16;
                        break;
                    case 3 :
                        msRdpClient.ColorDepth = 24;
                        break;
                    default :
                        msRdpClient.ColorDepth = 16;
                        break;
                }

                this.msRdpClient.Refresh();

                try
                {
                    Trace.WriteTrace("Ouverture du canal nommé");
                    // The virtual channel has to be registered before the control's Connect, since
                    // channels are set up when the connection starts. A failure here is only
                    // shown, and the connection still proceeds.
                    this.msRdpClient.CreateVirtualChannels("TSCS");
                }
                catch (Exception exc)
                {
                    MessageBox.Show("CREATE : " + exc.Message);
                }

                //On connecte au TSE.
                Trace.WriteTrace("Connexion au TSE");
                // Connect starts the connection and returns; the result is read from the Connected
                // state right after, and that state may still be 2 (connecting).
                this.msRdpClient.Connect();

                // On success the title shows the server and user name and is also used as the
                // full-screen title. Otherwise the control stays hidden, as it was set at the
                // start.
                if (this.IsConnected)
                {
                    this.Text = "Bureau à distance - " + this.msRdpClient.Server + " - " + this.msRdpClient.UserName;
                    if (this.msRdpClient.FullScreen)
                    {
                        this.msRdpClient.FullScreenTitle = this.Text;
                    }
                    this.msRdpClient.Visible = true;
                }
                else
                {
                    MessageBox.Show("Connexion TSE impossible");
                }
                
                Trace.WriteTrace("Fin de la fonction d'ouverture TSE, valeur de retour : " + this.IsConnected.ToString());
                // Reflects the state at this moment, so true can also mean the connection is still
                // being set up.
                return this.IsConnected;
                
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Déconnecte du bureau distant
        /// </summary>
        public void Deconnect()
        {
            //Fermeture session
            try
            {
                // Ends the server-side session through the web service; any failure is ignored so
                // that the control is still disposed.
                Commun.WseEchangeResident.KillSessionTSE(Commun.KeyPersonnelleTemporelle, ConfigurationResident.ConfigResident.Identifiant, ConfigurationResident.ConfigResident.Tse1);
            }
            catch { }

            // The field is set to null in finally whether or not Dispose throws.
            if (!this.msRdpClient.IsDisposed)
            {
                try	
                {
                    this.msRdpClient.Dispose();
                }
                catch { }
                finally
                {
                    this.msRdpClient = null;
                }
            }
        }

        /// <summary>
        /// Maximizing the window swaps it for the control's own full-screen mode: the form leaves
        /// the taskbar and is hidden, and OnEnterFullScreenMode then hides it again.
        /// </summary>
        private void frmTse_SizeChanged(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Maximized)
            {
                this.ShowInTaskbar = false;
                this.Visible = false;
                this.msRdpClient.Visible = true;
                this.msRdpClient.FullScreen = true;
            }
        }

        /// <summary>
        /// The ping-pong exchange is stopped first, with any errors ignored. Then the session is
        /// disconnected only if it is still live, this close was not started by a handler that
        /// already ended the session, and the user asked for the close.
        /// </summary>
        private void frmTse_FormClosing_1(object sender, FormClosingEventArgs e)
        {
            try
            {
                EvenementCanalNomme.RecoitEvenement("StopPingPong", null);
                Commun.wwFormPingPong.Close();
            }
            catch { }

            //evite la boucle infinie déconnexion tse & demande de fermeture du form
            if (!bFermetureAsynchrone && IsConnected)
            {
                // Other close reasons, such as Windows shutting down or a close from code, leave
                // the session alone.
                if (e.CloseReason == CloseReason.UserClosing)
                {
                    this.msRdpClient.Disconnect();
                    Commun.WseEchangeResident.KillSessionTSE(Commun.KeyPersonnelleTemporelle, ConfigurationResident.ConfigResident.Identifiant, ConfigurationResident.ConfigResident.Tse1);
                }
            }
        }

        /// <summary>
        /// The control is sized to the form's outer size rather than its client size, and is left
        /// as it is while the form is minimized.
        /// </summary>
        private void frmTse_Resize(object sender, EventArgs e)
        {
            if (this.WindowState != FormWindowState.Minimized)
            {
                this.msRdpClient.Width = this.Width;
                this.msRdpClient.Height = this.Height;
            }

        }

        /// <summary>
        /// Brings the windowed form back when the control leaves full screen;
        /// OnConnectionBarPullDown reuses this handler.
        /// </summary>
        private void msRdpClient_OnLeaveFullScreenMode(object sender, EventArgs e)
        {
            try
            {
                this.Show();
                this.BringToFront();
                this.WindowState = FormWindowState.Normal;
                this.ShowInTaskbar = true;
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message);
            }
        }

        /// <summary>
        /// Reasons 1 to 3 and 2824 end the session, set the flag and close the form. Any other
        /// reason either closes the form with a message or, when the connect click is older than
        /// 120 seconds, reports the reason and reconnects.
        /// </summary>
        private void msRdpClient_OnDisconnected(object sender, AxMSTSCLib.IMsTscAxEvents_OnDisconnectedEvent e)
        {
            var nDiscReason = e.discReason;

            //Pas besoin d'analyser les codes de déconnexion
            //puisque c'est le TSE qui gère ces messages.
            //les codes sont documentés ici :
            //http://msdn.microsoft.com/en-us/library/aa382797(v=VS.85).aspx

            if ((nDiscReason >= 1 && nDiscReason <= 3) // clear cache and relaunch
                || (nDiscReason == 2824)) // license problem
            {
                //Fermeture session
                Commun.WseEchangeResident.KillSessionTSEAvecAdresseMac(Commun.KeyPersonnelleTemporelle, ConfigurationResident.ConfigResident.Sql, ConfigurationResident.ConfigResident.Identifiant, ConfigurationResident.ConfigResident.Tse1, Commun.MacAdresse);

                bFermetureAsynchrone = true;
                this.Close();
            }
            else
            {
                // A readable text for the reason code, used only in the error report below.
                String discDescriptionMessage = MsTscAxEvents_OnDisconnectedDiscReason.GetDescriptionDiscReasonOrDefaultDescription(nDiscReason);
                bool closeFormAndMessageOnly = true;

                //COnnexion internet ?
                if (Commun.wwDateTimeClicBoutonConnect.AddSeconds(120) > DateTime.Now)
                {
                    MessageBox.Show("Impossible de se connecter à l'ensemble des services Octave" + System.Environment.NewLine +
        "Veuillez vérifier votre connexion internet et réessayer",
        string.Empty,
        MessageBoxButtons.OK,
        MessageBoxIcon.Hand);

                    this.Close();
                    closeFormAndMessageOnly = false;
                }

                if (closeFormAndMessageOnly)
                {
                    Commun.AfficheErreur("msRdpClient_OnDisconnected", new Exception(String.Format("Déconnection d'Octave : #{0} - {1}", nDiscReason, discDescriptionMessage)));
                    // Blocks the event thread for TimeToConnectOnDisconnected ms (1000 by
                    // default), then retries on the same control with its existing settings.
                    Thread.Sleep(TimeToConnectOnDisconnected);
                    this.msRdpClient.Connect();
                }
            }
        }

        private void msRdpClient_OnEnterFullScreenMode(object sender, EventArgs e)
        {
            // The control covers the screen by itself in full screen, so the form is hidden until
            // OnLeaveFullScreenMode shows it again.
            this.Hide();
        }

        private void msRdpClient_OnConnected(object sender, EventArgs e)
        {
            // Runs once the session reports it is connected.
            Commun.MasqueChargementOctave();
        }

        /// <summary>
        /// Subscribed in InitializeComponent but does nothing, like the OnRequestContainerMinimize
        /// and OnServiceMessageReceived handlers below.
        /// </summary>
        private void msRdpClient_OnRemoteProgramDisplayed(object sender, AxMSTSCLib.IMsTscAxEvents_OnRemoteProgramDisplayedEvent e)
        {
            
        }      

        /// <summary>
        /// A "KillSession" message, in any case, ends the session and closes the form unless the
        /// configured identifier ends with the suffix tested here. Every other message, including
        /// that one when the suffix matches, is passed on with the control so that the receiver can
        /// use it.
        /// </summary>
        void msRdpClient_OnChannelReceivedData(object sender, AxMSTSCLib.IMsTscAxEvents_OnChannelReceivedDataEvent e)
        {
            var sData = e.data;

            try
            {
                if (sData.Equals("KillSession", StringComparison.InvariantCultureIgnoreCase) && !ConfigurationResident.ConfigResident.Identifiant.EndsWith("octave", StringComparison.InvariantCultureIgnoreCase))
                {
                    //Fermeture session
                    Commun.WseEchangeResident.KillSessionTSEAvecAdresseMac(Commun.KeyPersonnelleTemporelle, ConfigurationResident.ConfigResident.Sql, ConfigurationResident.ConfigResident.Identifiant, ConfigurationResident.ConfigResident.Tse1, Commun.MacAdresse);
                    bFermetureAsynchrone = true;
                    Close();
                }
                else
                {
                    EvenementCanalNomme.RecoitEvenement(sData, this.msRdpClient);
                }
            }
            catch (Exception exc)
            {
                Commun.AfficheErreur(exc);
            }
        }

        void msRdpClient_OnIdleTimeoutNotification(object sender, EventArgs e)
        {
            // An idle-timeout warning is turned into the same kind of command string that channel
            // messages carry.
            EvenementCanalNomme.RecoitEvenement("JoueSon;Alerte", null);
        }

        void msRdpClient_OnRequestContainerMinimize(object sender, EventArgs e)
        {
            
        }

        void msRdpClient_OnServiceMessageReceived(object sender, AxMSTSCLib.IMsTscAxEvents_OnServiceMessageReceivedEvent e)
        {
            
        }

        private void msRdpClient_OnConnectionBarPullDown(object sender, EventArgs e)
        {
            // Pulling down the connection bar restores the windowed form in the same way as
            // leaving full screen.
            msRdpClient_OnLeaveFullScreenMode(sender, e);
        }

        /// <summary>
        /// Only the components container is disposed here. The RDP control is in Controls and is
        /// disposed by base.Dispose, unless Deconnect has already disposed it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// OcxState is restored from resources between BeginInit and EndInit, so the control's
        /// saved settings are applied before it is created. Every control event is wired here, even
        /// those whose handlers are empty.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTse));
            this.msRdpClient = new AxMSTSCLib.AxMsRdpClient2NotSafeForScripting();
            ((System.ComponentModel.ISupportInitialize)(this.msRdpClient)).BeginInit();
            this.SuspendLayout();
            // 
            // msRdpClient
            // 
            this.msRdpClient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.msRdpClient.Enabled = true;
            this.msRdpClient.Location = new System.Drawing.Point(0, 0);
            this.msRdpClient.Name = "msRdpClient";
            this.msRdpClient.OcxState = ((System.Windows.Forms.AxHost.State)(ZalroVan.Properties.Resources.OcxState));
            this.msRdpClient.Size = new System.Drawing.Size(833, 605);
            this.msRdpClient.TabIndex = 1;
            this.msRdpClient.OnEnterFullScreenMode += new System.EventHandler(this.msRdpClient_OnEnterFullScreenMode);
            this.msRdpClient.OnLeaveFullScreenMode += new System.EventHandler(this.msRdpClient_OnLeaveFullScreenMode);
            this.msRdpClient.OnDisconnected += new AxMSTSCLib.IMsTscAxEvents_OnDisconnectedEventHandler(this.msRdpClient_OnDisconnected);
            this.msRdpClient.OnChannelReceivedData += new AxMSTSCLib.IMsTscAxEvents_OnChannelReceivedDataEventHandler(this.msRdpClient_OnChannelReceivedData);
            this.msRdpClient.OnIdleTimeoutNotification += new System.EventHandler(this.msRdpClient_OnIdleTimeoutNotification);
            this.msRdpClient.OnRequestContainerMinimize += new System.EventHandler(this.msRdpClient_OnRequestContainerMinimize);
            this.msRdpClient.OnServiceMessageReceived += new AxMSTSCLib.IMsTscAxEvents_OnServiceMessageReceivedEventHandler(this.msRdpClient_OnServiceMessageReceived);
            this.msRdpClient.OnConnectionBarPullDown += new System.EventHandler(this.msRdpClient_OnConnectionBarPullDown);
            this.msRdpClient.OnConnected += new System.EventHandler(this.msRdpClient_OnConnected);
            // 
            // frmTse
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(833, 605);
            this.Controls.Add(this.msRdpClient);
            this.Icon = ZalroVan.Properties.Resources.Octave7;
            this.KeyPreview = true;
            this.Name = "frmTse";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Bureau à distance";
            this.SizeChanged += new System.EventHandler(this.frmTse_SizeChanged);
            this.Resize += new System.EventHandler(this.frmTse_Resize);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmTse_FormClosing_1);
            ((System.ComponentModel.ISupportInitialize)(this.msRdpClient)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
