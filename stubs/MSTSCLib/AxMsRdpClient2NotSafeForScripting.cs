// Stand-in du contrôle ActiveX Bureau à distance (AxMSTSCLib.AxMsRdpClient2NotSafeForScripting,
// enveloppe AxHost de mstscax.dll), tel que frmTse et EvenementCanalNomme l'emploient. Ici un simple
// Control WinForms : pas d'affichage du bureau distant, seulement la connexion et le canal virtuel.
//
// Connexion : Connect() ouvre une connexion TCP vers Server, sur AdvancedSettings3.RDPPort (3389 par
// défaut). Comme le vrai contrôle, Connected vaut 2 pendant l'établissement et 1 une fois connecté,
// et un échec n'est signalé que par l'événement OnDisconnected (260 : nom d'hôte introuvable,
// 516 : connexion refusée ou sans réponse en 5 s), levé sur le fil d'interface après le retour de
// Connect(). Quand la connexion aboutit, OnConnected est levé (puis OnEnterFullScreenMode si
// FullScreen est vrai). Les événements vont au fil qui a appelé Connect() : celui de l'interface. Disconnect() et Dispose() ferment la connexion sans lever d'événement.
// Connexion fermée par le pair : OnDisconnected(3, déconnexion par le serveur) ; coupée
// (erreur de lecture, RST) : OnDisconnected(2308, socket fermé).
//
// Format des lignes (UTF-8, une ligne terminée par \n par message, \r\n accepté) : chaque ligne
// reçue est un message du premier canal déclaré par CreateVirtualChannels (OnChannelReceivedData,
// levé sur le fil d'interface) ; SendOnVirtualChannel écrit les données en une ligne. Dans une
// ligne, \n, \r et \\ représentent un saut de ligne, un retour chariot et une barre oblique
// inverse ; toute autre séquence reste telle quelle. Le pair de test est stubs/tse/pair_tse.py.
//
// FullScreen lève OnEnterFullScreenMode / OnLeaveFullScreenMode quand sa valeur change pendant que
// le contrôle est connecté. Les autres réglages (AdvancedSettings2/3, GetOcx(), OcxState,
// BeginInit/EndInit) sont seulement conservés ; OcxState peut être nul.

using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using MSTSCLib;

namespace AxMSTSCLib
{
    public delegate void IMsTscAxEvents_OnDisconnectedEventHandler(object sender, IMsTscAxEvents_OnDisconnectedEvent e);

    public delegate void IMsTscAxEvents_OnChannelReceivedDataEventHandler(object sender, IMsTscAxEvents_OnChannelReceivedDataEvent e);

    public delegate void IMsTscAxEvents_OnServiceMessageReceivedEventHandler(object sender, IMsTscAxEvents_OnServiceMessageReceivedEvent e);

    /// <summary>
    /// Arguments de OnDisconnected : le code de la raison de la déconnexion.
    /// </summary>
    public class IMsTscAxEvents_OnDisconnectedEvent
    {
        public int discReason;

        public IMsTscAxEvents_OnDisconnectedEvent(int discReason)
        {
            this.discReason = discReason;
        }
    }

    /// <summary>
    /// Arguments de OnChannelReceivedData : le canal virtuel et le message reçu.
    /// </summary>
    public class IMsTscAxEvents_OnChannelReceivedDataEvent
    {
        public string chanName;
        public string data;

        public IMsTscAxEvents_OnChannelReceivedDataEvent(string chanName, string data)
        {
            this.chanName = chanName;
            this.data = data;
        }
    }

    /// <summary>
    /// Arguments de OnServiceMessageReceived (jamais levé ici : pas de service distant).
    /// </summary>
    public class IMsTscAxEvents_OnServiceMessageReceivedEvent
    {
    }

    /// <summary>
    /// Arguments de OnRemoteProgramDisplayed (jamais levé ici : pas de RemoteApp).
    /// </summary>
    public class IMsTscAxEvents_OnRemoteProgramDisplayedEvent
    {
    }

    /// <summary>
    /// Contrôle Bureau à distance : connexion TCP et canal virtuel ligne à ligne (voir l'en-tête).
    /// </summary>
    public class AxMsRdpClient2NotSafeForScripting : Control, ISupportInitialize, IMsRdpClientNonScriptable3
    {
        #region Codes de déconnexion

        private const int DECONNEXION_PAR_SERVEUR = 3;
        private const int ECHEC_RECHERCHE_DNS = 260;
        private const int ECHEC_CONNEXION_SOCKET = 516;
        private const int SOCKET_FERME = 2308;

        /// <summary>
        /// Délai d'établissement de la connexion TCP, en millisecondes.
        /// </summary>
        private const int DELAI_CONNEXION = 5000;

        #endregion

        #region Attributs

        private readonly ParametresAvances mParametres = new ParametresAvances();
        private readonly object mVerrou = new object();
        private string[] mCanaux = new string[0];
        private TcpClient mClient;
        private StreamWriter mEcrivain;
        /// <summary>
        /// Contrôle caché créé sur le fil d'interface par Connect() : les événements du fil de
        /// lecture y sont postés.
        /// </summary>
        private Control mControleUI;
        /// <summary>
        /// Numéro de la connexion en cours : un message d'une connexion fermée est ignoré.
        /// </summary>
        private int mGeneration;
        private volatile short mConnecte;
        private bool mCoupe;
        private bool mPleinEcran;

        #endregion

        #region Evénements

        public event EventHandler OnConnected;
        public event EventHandler OnEnterFullScreenMode;
        public event EventHandler OnLeaveFullScreenMode;
        // Les quatre suivants ne sont jamais levés ici : ni délai d'inactivité, ni barre de
        // connexion, ni service distant.
        public event EventHandler OnIdleTimeoutNotification;
        public event EventHandler OnRequestContainerMinimize;
        public event EventHandler OnConnectionBarPullDown;
        public event IMsTscAxEvents_OnServiceMessageReceivedEventHandler OnServiceMessageReceived;
        public event IMsTscAxEvents_OnDisconnectedEventHandler OnDisconnected;
        public event IMsTscAxEvents_OnChannelReceivedDataEventHandler OnChannelReceivedData;

        #endregion

        public AxMsRdpClient2NotSafeForScripting()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            BackColor = Color.Black;
            ForeColor = Color.White;
        }

        #region Propriétés

        public string Server { get; set; }
        public string Domain { get; set; }
        public string UserName { get; set; }
        public string ConnectingText { get; set; }
        public string ConnectedStatusText { get; set; }
        public string DisconnectedText { get; set; }
        public string FullScreenTitle { get; set; }
        public int DesktopWidth { get; set; }
        public int DesktopHeight { get; set; }
        public int ColorDepth { get; set; }

        /// <summary>
        /// Etat hérité du concepteur (ressource OcxState), gardé tel quel ; peut être nul.
        /// </summary>
        public AxHost.State OcxState { get; set; }

        /// <summary>
        /// 0 : déconnecté, 1 : connecté, 2 : connexion en cours.
        /// </summary>
        public short Connected
        {
            get { return mConnecte; }
        }

        public IMsRdpClientAdvancedSettings AdvancedSettings2
        {
            get { return mParametres; }
        }

        public IMsRdpClientAdvancedSettings2 AdvancedSettings3
        {
            get { return mParametres; }
        }

        public bool FullScreen
        {
            get { return mPleinEcran; }
            set
            {
                if (mPleinEcran == value) { return; }
                mPleinEcran = value;
                // Hors connexion, le mode est seulement retenu : il est appliqué à la connexion.
                if (mConnecte == 1) { SignalePleinEcran(); }
            }
        }

        #endregion

        #region Interface non scriptable

        /// <summary>
        /// L'objet OCX : le contrôle lui-même, qui porte l'interface non scriptable.
        /// </summary>
        public object GetOcx()
        {
            return this;
        }

        string IMsRdpClientNonScriptable3.ClearTextPassword
        {
            // Le pair de test ne demande pas d'authentification : le mot de passe n'est pas envoyé.
            set { }
        }

        bool IMsRdpClientNonScriptable3.EnableCredSspSupport { get; set; }

        #endregion

        #region Initialisation du concepteur

        // Rien à initialiser : pas d'objet COM derrière le contrôle.
        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }

        #endregion

        #region Canal virtuel

        /// <summary>
        /// Déclare les canaux virtuels (noms séparés par des virgules), avant Connect().
        /// </summary>
        public void CreateVirtualChannels(string newVal)
        {
            mCanaux = (newVal ?? string.Empty).Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < mCanaux.Length; i++)
            {
                mCanaux[i] = mCanaux[i].Trim();
            }
        }

        /// <summary>
        /// Envoie un message au pair, en une ligne. Peut être appelé depuis n'importe quel fil.
        /// </summary>
        public void SendOnVirtualChannel(string chanName, string ChanData)
        {
            if (!Array.Exists(mCanaux, canal => string.Equals(canal, chanName, StringComparison.OrdinalIgnoreCase)))
            {
                throw new ArgumentException("Canal virtuel non déclaré : " + chanName, "chanName");
            }
            lock (mVerrou)
            {
                if (mEcrivain == null || mConnecte != 1)
                {
                    throw new InvalidOperationException("Le contrôle Bureau à distance n'est pas connecté.");
                }
                mEcrivain.Write(Encode(ChanData) + "\n");
            }
        }

        #endregion

        #region Connexion

        public void Connect()
        {
            if (mConnecte != 0) { return; }
            // Comme le contrôle réel, un serveur non renseigné est refusé sur-le-champ.
            if (string.IsNullOrEmpty(Server)) { throw new ArgumentException("Server"); }

            if (mControleUI == null)
            {
                mControleUI = new Control();
                IntPtr handle = mControleUI.Handle;
            }

            int generation = ++mGeneration;
            mConnecte = 2;
            mCoupe = false;
            Invalidate();

            TcpClient client = new TcpClient();
            int raison = 0;
            try
            {
                IAsyncResult iar = client.BeginConnect(Server, mParametres.RDPPort, null, null);
                if (iar.AsyncWaitHandle.WaitOne(DELAI_CONNEXION))
                {
                    client.EndConnect(iar);
                }
                else
                {
                    raison = ECHEC_CONNEXION_SOCKET;
                }
            }
            catch (SocketException ex)
            {
                raison = ex.SocketErrorCode == SocketError.HostNotFound || ex.SocketErrorCode == SocketError.NoData || ex.SocketErrorCode == SocketError.TryAgain ? ECHEC_RECHERCHE_DNS : ECHEC_CONNEXION_SOCKET;
            }
            catch (ArgumentException)
            {
                // Serveur vide ou nul : aucun nom à résoudre.
                raison = ECHEC_RECHERCHE_DNS;
            }

            if (raison != 0)
            {
                client.Close();
                Poste(() => FinConnexion(generation, raison));
                return;
            }

            lock (mVerrou)
            {
                mClient = client;
                mEcrivain = new StreamWriter(client.GetStream(), new UTF8Encoding(false));
                mEcrivain.AutoFlush = true;
            }
            mConnecte = 1;
            Invalidate();

            Thread lecteur = new Thread(() => Lit(client, generation));
            lecteur.IsBackground = true;
            lecteur.Name = "Canal virtuel " + Server;
            lecteur.Start();

            Poste(() =>
            {
                if (generation != mGeneration || IsDisposed) { return; }
                OnConnected?.Invoke(this, EventArgs.Empty);
                if (mPleinEcran) { SignalePleinEcran(); }
            });
        }

        /// <summary>
        /// Ferme la connexion, sans événement.
        /// </summary>
        public void Disconnect()
        {
            mGeneration++;
            Ferme();
            mConnecte = 0;
            Invalidate();
        }

        /// <summary>
        /// Fil de lecture : une ligne reçue, un message du canal.
        /// </summary>
        private void Lit(TcpClient client, int generation)
        {
            int raison = DECONNEXION_PAR_SERVEUR;
            try
            {
                using (StreamReader lecteur = new StreamReader(client.GetStream(), new UTF8Encoding(false)))
                {
                    string ligne;
                    while ((ligne = lecteur.ReadLine()) != null)
                    {
                        string donnees = Decode(ligne);
                        Poste(() => Recoit(generation, donnees));
                    }
                }
            }
            catch (Exception)
            {
                raison = SOCKET_FERME;
            }
            Poste(() => FinConnexion(generation, raison));
        }

        private void Recoit(int generation, string donnees)
        {
            if (generation != mGeneration || IsDisposed || mCanaux.Length == 0) { return; }
            OnChannelReceivedData?.Invoke(this, new IMsTscAxEvents_OnChannelReceivedDataEvent(mCanaux[0], donnees));
        }

        private void FinConnexion(int generation, int raison)
        {
            if (generation != mGeneration || IsDisposed) { return; }
            Ferme();
            mConnecte = 0;
            mCoupe = true;
            Invalidate();
            OnDisconnected?.Invoke(this, new IMsTscAxEvents_OnDisconnectedEvent(raison));
        }

        private void SignalePleinEcran()
        {
            if (mPleinEcran)
            {
                OnEnterFullScreenMode?.Invoke(this, EventArgs.Empty);
            }
            else
            {
                OnLeaveFullScreenMode?.Invoke(this, EventArgs.Empty);
            }
        }

        private void Ferme()
        {
            lock (mVerrou)
            {
                if (mClient != null)
                {
                    try { mClient.Close(); }
                    catch { }
                }
                mClient = null;
                mEcrivain = null;
            }
        }

        /// <summary>
        /// Exécute l'action sur le fil d'interface qui a appelé Connect().
        /// </summary>
        private void Poste(Action action)
        {
            Control controle = mControleUI;
            if (controle == null || controle.IsDisposed) { return; }
            try
            {
                controle.BeginInvoke((MethodInvoker)(() => action()));
            }
            catch (InvalidOperationException)
            {
                // Fil d'interface terminé : plus personne à prévenir.
            }
        }

        #endregion

        #region Format des lignes

        private static string Encode(string donnees)
        {
            return (donnees ?? string.Empty).Replace("\\", "\\\\").Replace("\r", "\\r").Replace("\n", "\\n");
        }

        private static string Decode(string ligne)
        {
            StringBuilder resultat = new StringBuilder(ligne.Length);
            for (int i = 0; i < ligne.Length; i++)
            {
                char c = ligne[i];
                if (c == '\\' && i + 1 < ligne.Length)
                {
                    char suivant = ligne[i + 1];
                    if (suivant == 'n' || suivant == 'r' || suivant == '\\')
                    {
                        resultat.Append(suivant == 'n' ? '\n' : suivant == 'r' ? '\r' : '\\');
                        i++;
                        continue;
                    }
                }
                resultat.Append(c);
            }
            return resultat.ToString();
        }

        #endregion

        #region Affichage

        /// <summary>
        /// Peint l'état de la connexion (textes ConnectingText, ConnectedStatusText, DisconnectedText).
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            string texte = mConnecte == 2 ? ConnectingText
                : mConnecte == 1 ? ConnectedStatusText + Environment.NewLine + Server + ":" + mParametres.RDPPort
                : mCoupe ? DisconnectedText
                : null;
            if (string.IsNullOrEmpty(texte)) { return; }

            using (StringFormat format = new StringFormat())
            using (Brush pinceau = new SolidBrush(ForeColor))
            {
                format.Alignment = StringAlignment.Center;
                format.LineAlignment = StringAlignment.Center;
                e.Graphics.DrawString(texte, Font, pinceau, ClientRectangle, format);
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                mGeneration++;
                Ferme();
                mConnecte = 0;
                if (mControleUI != null)
                {
                    mControleUI.Dispose();
                    mControleUI = null;
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Réglages avancés : un seul objet derrière AdvancedSettings2 et AdvancedSettings3.
        /// </summary>
        private sealed class ParametresAvances : IMsRdpClientAdvancedSettings2
        {
            public ParametresAvances()
            {
                RDPPort = 3389;
            }

            public int RDPPort { get; set; }
            public bool SmartSizing { get; set; }
            public bool DisplayConnectionBar { get; set; }
            public bool PinConnectionBar { get; set; }
            public bool RedirectDrives { get; set; }
            public bool RedirectPrinters { get; set; }
            public bool RedirectPorts { get; set; }
            public bool RedirectSmartCards { get; set; }
            public bool ConnectToServerConsole { get; set; }
            public bool EnableAutoReconnect { get; set; }
        }
    }
}
