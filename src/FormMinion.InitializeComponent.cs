/*
 * Builds the borderless resident window, whose connection and account-picker panels share one
 * spot, and whose transfer and settings panels start hidden.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using System.Resources;
using System.Net.Sockets;
using System.Management;
using System.Net.NetworkInformation;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using TControls;
using MSTSCLib;

namespace ZalroVan
{
    public partial class FormMinion : System.Windows.Forms.Form
    {
        /// <summary>
        /// Layout is suspended before any property is set and resumed only at the end, so each
        /// panel lays out once.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMinion));
            this.TOOLTIP = new System.Windows.Forms.ToolTip();
            this.PNL_CONNEXION = new System.Windows.Forms.Panel();
            this.BT_PLEIN_ECRAN = new System.Windows.Forms.Button();
            this.BT_CONNECT = new TControls.ImageButton(this.components);
            this.btMultiComptes = new System.Windows.Forms.Button();
            this.BT_FIN = new TControls.ImageButton(this.components);
            this.btOPOSPRINT = new System.Windows.Forms.Button();
            this.CHK_FORCE_TSE = new System.Windows.Forms.CheckBox();
            this.lbl_AfficheParamAvance = new System.Windows.Forms.Label();
            this.CHK_KILL_SESSION = new System.Windows.Forms.CheckBox();
            this.LBL_SERVEUR_SECOURS = new System.Windows.Forms.Label();
            this.LBL_CHK_REINIT_SESSION = new System.Windows.Forms.Label();
            this.ZE_SERVEUR_SECOURS = new System.Windows.Forms.TextBox();
            this.PIC_PARAM_AVANCE = new System.Windows.Forms.PictureBox();
            this.LIB_ERREUR = new System.Windows.Forms.Label();
            this.ZE_DOMAINE_SAAS = new System.Windows.Forms.TextBox();
            this.LBL_SERVEUR_SAAS = new System.Windows.Forms.Label();
            this.ZE_SERVEUR_SAAS = new System.Windows.Forms.TextBox();
            this.LBL_DOMAINE_SAAS = new System.Windows.Forms.Label();
            this.panelMultiCompte = new System.Windows.Forms.Panel();
            this.btMultiCompteSupprimer = new System.Windows.Forms.Button();
            this.btMultiCompteAnnuler = new System.Windows.Forms.Button();
            this.btMultiCompteSelectionner = new System.Windows.Forms.Button();
            this.dgMultiCompte = new System.Windows.Forms.DataGridView();
            this.Login = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CHK_SAVE_PASSWORD = new System.Windows.Forms.CheckBox();
            this.LBL_PASSWORD_SAAS = new System.Windows.Forms.Label();
            this.ZE_PASSWORD_SAAS = new System.Windows.Forms.TextBox();
            this.ZE_LOGIN_SAAS = new System.Windows.Forms.TextBox();
            this.LBL_LOGIN_SAAS = new System.Windows.Forms.Label();
            this.PNL_TRANSFERT = new System.Windows.Forms.Panel();
            this.LIB_ENVOYEVERSOCTAVE = new System.Windows.Forms.Label();
            this.BT_OUVRE_REPERTOIRE_OCTAVE = new TControls.ImageButton(this.components);
            this.tb_Trace = new System.Windows.Forms.TextBox();
            this.LIB_VITESSE_RECEIVE = new System.Windows.Forms.Label();
            this.LIB_DELIVRESPAROCTAVE = new System.Windows.Forms.Label();
            this.LIB_TRANSMETTREAOCTAVE = new System.Windows.Forms.Label();
            this.LIB_VITESSE_SEND = new System.Windows.Forms.Label();
            this.LST_FICHIER_OCTAVE_VERS_LOCAL = new System.Windows.Forms.ListBox();
            this.PRG_RECEIVE = new System.Windows.Forms.ProgressBar();
            this.PRG_SEND = new System.Windows.Forms.ProgressBar();
            this.LST_FICHIER_LOCAL_VERS_OCTAVE = new System.Windows.Forms.ListBox();
            this.LBL_CONNEXION = new System.Windows.Forms.Label();
            this.LBL_ECHANGE = new System.Windows.Forms.Label();
            this.PNL_PARAMETRAGE = new System.Windows.Forms.Panel();
            this.LIB_PARAMRESSOURCESLOCAL = new System.Windows.Forms.Label();
            this.tabParametrage = new System.Windows.Forms.TabControl();
            this.tabImprimantes = new System.Windows.Forms.TabPage();
            this.PIC_DETAIL_IMPRIMANTE = new System.Windows.Forms.PictureBox();
            this.LIB_SELECTIONIMPRIMANTE = new System.Windows.Forms.Label();
            this.PIC_UP_IMPRIMANTE = new System.Windows.Forms.PictureBox();
            this.PIC_DOWN_IMPRIMANTE = new System.Windows.Forms.PictureBox();
            this.LST_IMPRIMANTE = new System.Windows.Forms.CheckedListBox();
            this.tabTelecopie = new System.Windows.Forms.TabPage();
            this.LIB_SELECTIONFAX = new System.Windows.Forms.Label();
            this.LST_FAX = new System.Windows.Forms.CheckedListBox();
            this.tabDossiers = new System.Windows.Forms.TabPage();
            this.LIB_OCTAVE_VERS_LOCAL_EN_COURSTOF_SIZE2 = new System.Windows.Forms.Label();
            this.LIB_ARCHIVE_TOF_SIZE2 = new System.Windows.Forms.Label();
            this.LIB_OCTAVE_VERS_LOCAL_EN_COURSTOF_SIZE = new System.Windows.Forms.Label();
            this.LIB_ARCHIVE_TOF_SIZE = new System.Windows.Forms.Label();
            this.LIB_SUPP_ALL_DIR = new System.Windows.Forms.Label();
            this.LIB_LOCAL_VERS_OCTAVE_HISTORIQUE_SIZE2 = new System.Windows.Forms.Label();
            this.LIB_LOCAL_VERS_OCTAVE_SIZE2 = new System.Windows.Forms.Label();
            this.LIB_OCTAVE_VERS_LOCAL_SIZE2 = new System.Windows.Forms.Label();
            this.LIB_OCTAVE_VERS_LOCAL_EN_COURSPOF_SIZE2 = new System.Windows.Forms.Label();
            this.LIB_OCTAVE_VERS_LOCAL_EN_COURS_SIZE2 = new System.Windows.Forms.Label();
            this.LIB_ARCHIVE_POF_SIZE2 = new System.Windows.Forms.Label();
            this.LIB_OCTAVE_VERS_LOCAL_SIZE = new System.Windows.Forms.Label();
            this.LIB_LOCAL_VERS_OCTAVE_SIZE = new System.Windows.Forms.Label();
            this.LIB_LOCAL_VERS_OCTAVE_HISTORIQUE_SIZE = new System.Windows.Forms.Label();
            this.LIB_OCTAVE_VERS_LOCAL_EN_COURSPOF_SIZE = new System.Windows.Forms.Label();
            this.LIB_OCTAVE_VERS_LOCAL_EN_COURS_SIZE = new System.Windows.Forms.Label();
            this.LIB_ARCHIVE_POF_SIZE = new System.Windows.Forms.Label();
            this.tabConnectivite = new System.Windows.Forms.TabPage();
            this.LIB_WEBSERVICE = new System.Windows.Forms.Label();
            this.LIB_LOGGUE_TSE = new System.Windows.Forms.Label();
            this.LIB_CONNECTIVITE_TSE = new System.Windows.Forms.Label();
            this.LIB_LOGGUE_FTP = new System.Windows.Forms.Label();
            this.LIB_CONNECTIVITE_FTP = new System.Windows.Forms.Label();
            this.PIC_ACCESSIBILITE_WSE = new System.Windows.Forms.PictureBox();
            this.PIC_LOGGUE_TSE = new System.Windows.Forms.PictureBox();
            this.PIC_CONNECTIVITE_TSE = new System.Windows.Forms.PictureBox();
            this.PIC_LOGGUE_FTP = new System.Windows.Forms.PictureBox();
            this.PIC_CONNECTIVITE_FTP = new System.Windows.Forms.PictureBox();
            this.tabParamTSE = new System.Windows.Forms.TabPage();
            this.CHK_ALWAYS_ON_TOP = new System.Windows.Forms.CheckBox();
            this.CHK_PASSIVETRANSERT = new System.Windows.Forms.CheckBox();
            this.CHK_SMARTSIZING = new System.Windows.Forms.CheckBox();
            this.CHKL_PLEIN_ECRAN = new System.Windows.Forms.CheckBox();
            this.LIB_COULEUR_TSE = new System.Windows.Forms.Label();
            this.TRB_COULEUR = new System.Windows.Forms.TrackBar();
            this.LIB_COULEUR = new System.Windows.Forms.Label();
            this.LIB_RESOLUTION_TSE = new System.Windows.Forms.Label();
            this.LIB_RESOLUTION = new System.Windows.Forms.Label();
            this.TRB_RESOLUTION = new System.Windows.Forms.TrackBar();
            this.tabInformation = new System.Windows.Forms.TabPage();
            this.btTestConnexionContinu = new System.Windows.Forms.Button();
            this.btTestConnexion = new System.Windows.Forms.Button();
            this.BT_SUPPR_OCTAVE_ASSISTANCE = new System.Windows.Forms.Button();
            this.LIB_ASSISTANCE_OCTAVE = new System.Windows.Forms.Label();
            this.BT_ASSISTANCE_OCTAVE = new System.Windows.Forms.Button();
            this.LIB_VERSION_RESIDENT = new System.Windows.Forms.Label();
            this.tabMaintenance = new System.Windows.Forms.TabPage();
            this.PNL_CACHE_MAINTENANCE = new System.Windows.Forms.Panel();
            this.btMajResidentManuel = new System.Windows.Forms.Button();
            this.ZE_PASSWORD_MAINTENANCE = new System.Windows.Forms.TextBox();
            this.BT_VOIR_FICHIER_CONFIG = new System.Windows.Forms.Button();
            this.ZE_FICHIER_CONFIG = new System.Windows.Forms.TextBox();
            this.CHK_MESSAGE_ERREUR = new System.Windows.Forms.CheckBox();
            this.CHK_ACTIVE_TRACE = new System.Windows.Forms.CheckBox();
            this.pbAfficheCacheMaintenance = new System.Windows.Forms.PictureBox();
            this.tabComplements = new System.Windows.Forms.TabPage();
            this.btBIRubanExcel = new System.Windows.Forms.Button();
            this.btSuiviTempsOctave = new System.Windows.Forms.Button();
            this.LIB_PARAMETRAGE = new System.Windows.Forms.Label();
            this.ZE_SQLPRINCIPAL = new System.Windows.Forms.TextBox();
            this.timerIdle = new System.Windows.Forms.Timer(this.components);
            this.btReduireMinion = new System.Windows.Forms.Button();
            this.PNL_CONNEXION.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PIC_PARAM_AVANCE)).BeginInit();
            this.panelMultiCompte.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgMultiCompte)).BeginInit();
            this.PNL_TRANSFERT.SuspendLayout();
            this.PNL_PARAMETRAGE.SuspendLayout();
            this.tabParametrage.SuspendLayout();
            this.tabImprimantes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PIC_DETAIL_IMPRIMANTE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PIC_UP_IMPRIMANTE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PIC_DOWN_IMPRIMANTE)).BeginInit();
            this.tabTelecopie.SuspendLayout();
            this.tabDossiers.SuspendLayout();
            this.tabConnectivite.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PIC_ACCESSIBILITE_WSE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PIC_LOGGUE_TSE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PIC_CONNECTIVITE_TSE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PIC_LOGGUE_FTP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PIC_CONNECTIVITE_FTP)).BeginInit();
            this.tabParamTSE.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TRB_COULEUR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TRB_RESOLUTION)).BeginInit();
            this.tabInformation.SuspendLayout();
            this.tabMaintenance.SuspendLayout();
            this.PNL_CACHE_MAINTENANCE.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbAfficheCacheMaintenance)).BeginInit();
            this.tabComplements.SuspendLayout();
            this.SuspendLayout();
            // 
            // TOOLTIP
            // 
            this.TOOLTIP.InitialDelay = 500;
            this.TOOLTIP.ReshowDelay = 100;
            this.TOOLTIP.ShowAlways = true;
            // 
            // PNL_CONNEXION
            // 
            this.PNL_CONNEXION.BackColor = System.Drawing.Color.Transparent;
            this.PNL_CONNEXION.Controls.Add(this.BT_PLEIN_ECRAN);
            this.PNL_CONNEXION.Controls.Add(this.BT_CONNECT);
            this.PNL_CONNEXION.Controls.Add(this.btMultiComptes);
            this.PNL_CONNEXION.Controls.Add(this.BT_FIN);
            this.PNL_CONNEXION.Controls.Add(this.btOPOSPRINT);
            this.PNL_CONNEXION.Controls.Add(this.CHK_FORCE_TSE);
            this.PNL_CONNEXION.Controls.Add(this.lbl_AfficheParamAvance);
            this.PNL_CONNEXION.Controls.Add(this.CHK_KILL_SESSION);
            this.PNL_CONNEXION.Controls.Add(this.LBL_SERVEUR_SECOURS);
            this.PNL_CONNEXION.Controls.Add(this.LBL_CHK_REINIT_SESSION);
            this.PNL_CONNEXION.Controls.Add(this.ZE_SERVEUR_SECOURS);
            this.PNL_CONNEXION.Controls.Add(this.PIC_PARAM_AVANCE);
            this.PNL_CONNEXION.Controls.Add(this.LIB_ERREUR);
            this.PNL_CONNEXION.Controls.Add(this.ZE_DOMAINE_SAAS);
            this.PNL_CONNEXION.Controls.Add(this.LBL_SERVEUR_SAAS);
            this.PNL_CONNEXION.Controls.Add(this.ZE_SERVEUR_SAAS);
            this.PNL_CONNEXION.Controls.Add(this.LBL_DOMAINE_SAAS);
            this.PNL_CONNEXION.Location = new System.Drawing.Point(22, 103);
            this.PNL_CONNEXION.Name = "PNL_CONNEXION";
            this.PNL_CONNEXION.Size = new System.Drawing.Size(460, 185);
            this.PNL_CONNEXION.TabIndex = 29;
            // 
            // BT_PLEIN_ECRAN
            // 
            this.BT_PLEIN_ECRAN.Location = new System.Drawing.Point(243, 71);
            this.BT_PLEIN_ECRAN.Name = "BT_PLEIN_ECRAN";
            this.BT_PLEIN_ECRAN.Size = new System.Drawing.Size(175, 23);
            this.BT_PLEIN_ECRAN.TabIndex = 67;
            this.BT_PLEIN_ECRAN.Text = "Lancer une session plein écran";
            this.BT_PLEIN_ECRAN.UseVisualStyleBackColor = true;
            this.BT_PLEIN_ECRAN.Visible = false;
            this.BT_PLEIN_ECRAN.Click += new System.EventHandler(this.BT_PLEIN_ECRAN_Click);
            // 
            // BT_CONNECT
            // 
            this.BT_CONNECT.DialogResult = System.Windows.Forms.DialogResult.None;
            this.BT_CONNECT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BT_CONNECT.ForeColor = System.Drawing.Color.White;
            this.BT_CONNECT.ForeColorDown = System.Drawing.Color.White;
            this.BT_CONNECT.ForeColorOver = System.Drawing.Color.White;
            this.BT_CONNECT.ImageDisabled = null;
            this.BT_CONNECT.BackColor = System.Drawing.Color.Transparent;
            this.BT_CONNECT.BackgroundImage = global::ZalroVan.Properties.Resources.bouton;
            this.BT_CONNECT.ImageDown = global::ZalroVan.Properties.Resources.bouton_down;
            this.BT_CONNECT.ImageOver = null;
            this.BT_CONNECT.ImageSelected = null;
            this.BT_CONNECT.ImageUp = null;
            this.BT_CONNECT.IsDefault = false;
            this.BT_CONNECT.Location = new System.Drawing.Point(97, 143);
            this.BT_CONNECT.Name = "BT_CONNECT";
            this.BT_CONNECT.Selected = false;
            this.BT_CONNECT.Size = new System.Drawing.Size(135, 35);
            this.BT_CONNECT.TabIndex = 66;
            this.BT_CONNECT.Text = "Lancer Octave";
            this.BT_CONNECT.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.BT_CONNECT.TextLocation = new System.Drawing.Point(0, 0);
            this.BT_CONNECT.TextLocationOverride = TControls.ImageButton.TextDrawOptions.ByAlignment;
            this.BT_CONNECT.TextMarginHeight = 0;
            this.BT_CONNECT.TextMarginWidth = 0;
            this.BT_CONNECT.Click += new System.EventHandler(this.BT_CONNECT_Click);
            // 
            // btMultiComptes
            // 
            this.btMultiComptes.Location = new System.Drawing.Point(424, 30);
            this.btMultiComptes.Name = "btMultiComptes";
            this.btMultiComptes.Size = new System.Drawing.Size(29, 23);
            this.btMultiComptes.TabIndex = 49;
            this.btMultiComptes.Text = "...";
            this.btMultiComptes.UseVisualStyleBackColor = true;
            this.btMultiComptes.Click += new System.EventHandler(this.btMultiComptes_Click);
            // 
            // BT_FIN
            // 
            this.BT_FIN.BackColor = System.Drawing.Color.Transparent;
            this.BT_FIN.DialogResult = System.Windows.Forms.DialogResult.None;
            this.BT_FIN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BT_FIN.ForeColor = System.Drawing.Color.White;
            this.BT_FIN.ForeColorDown = System.Drawing.Color.White;
            this.BT_FIN.ForeColorOver = System.Drawing.Color.White;
            this.BT_FIN.ImageDisabled = null;
            this.BT_FIN.BackgroundImage = global::ZalroVan.Properties.Resources.bouton;
            this.BT_FIN.ImageDown = global::ZalroVan.Properties.Resources.bouton_down;
            this.BT_FIN.ImageOver = null;
            this.BT_FIN.ImageSelected = null;
            this.BT_FIN.ImageUp = null;
            this.BT_FIN.IsDefault = false;
            this.BT_FIN.Location = new System.Drawing.Point(238, 143);
            this.BT_FIN.Name = "BT_FIN";
            this.BT_FIN.Selected = false;
            this.BT_FIN.Size = new System.Drawing.Size(135, 35);
            this.BT_FIN.TabIndex = 65;
            this.BT_FIN.Text = "Quitter Octave";
            this.BT_FIN.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.BT_FIN.TextLocation = new System.Drawing.Point(0, 0);
            this.BT_FIN.TextLocationOverride = TControls.ImageButton.TextDrawOptions.ByAlignment;
            this.BT_FIN.TextMarginHeight = 0;
            this.BT_FIN.TextMarginWidth = 0;
            this.BT_FIN.Click += new System.EventHandler(this.BT_FIN_Click);
            // 
            // btOPOSPRINT
            // 
            this.btOPOSPRINT.Location = new System.Drawing.Point(379, 152);
            this.btOPOSPRINT.Name = "btOPOSPRINT";
            this.btOPOSPRINT.Size = new System.Drawing.Size(75, 23);
            this.btOPOSPRINT.TabIndex = 48;
            this.btOPOSPRINT.Text = "OPOS PRINT";
            this.btOPOSPRINT.UseVisualStyleBackColor = true;
            this.btOPOSPRINT.Visible = false;
            this.btOPOSPRINT.Click += new System.EventHandler(this.btOPOSPRINT_Click);
            // 
            // CHK_FORCE_TSE
            // 
            this.CHK_FORCE_TSE.AutoSize = true;
            this.CHK_FORCE_TSE.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CHK_FORCE_TSE.Location = new System.Drawing.Point(27, 108);
            this.CHK_FORCE_TSE.Name = "CHK_FORCE_TSE";
            this.CHK_FORCE_TSE.Size = new System.Drawing.Size(139, 17);
            this.CHK_FORCE_TSE.TabIndex = 47;
            this.CHK_FORCE_TSE.Text = "Forcer les serveurs TSE";
            this.CHK_FORCE_TSE.UseVisualStyleBackColor = true;
            this.CHK_FORCE_TSE.Visible = false;
            this.CHK_FORCE_TSE.CheckedChanged += new System.EventHandler(this.CHK_FORCE_TSE_CheckedChanged);
            // 
            // lbl_AfficheParamAvance
            // 
            this.lbl_AfficheParamAvance.AutoSize = true;
            this.lbl_AfficheParamAvance.Location = new System.Drawing.Point(270, 11);
            this.lbl_AfficheParamAvance.Name = "lbl_AfficheParamAvance";
            this.lbl_AfficheParamAvance.Size = new System.Drawing.Size(158, 13);
            this.lbl_AfficheParamAvance.TabIndex = 44;
            this.lbl_AfficheParamAvance.Text = "Afficher les paramètres avancés";
            this.lbl_AfficheParamAvance.Click += new System.EventHandler(this.lbl_AfficheParamAvance_Click);
            // 
            // CHK_KILL_SESSION
            // 
            this.CHK_KILL_SESSION.AutoSize = true;
            this.CHK_KILL_SESSION.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CHK_KILL_SESSION.Location = new System.Drawing.Point(163, 111);
            this.CHK_KILL_SESSION.Name = "CHK_KILL_SESSION";
            this.CHK_KILL_SESSION.Size = new System.Drawing.Size(15, 14);
            this.CHK_KILL_SESSION.TabIndex = 45;
            this.CHK_KILL_SESSION.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.CHK_KILL_SESSION.UseVisualStyleBackColor = true;
            this.CHK_KILL_SESSION.Visible = false;
            // 
            // LBL_SERVEUR_SECOURS
            // 
            this.LBL_SERVEUR_SECOURS.AutoSize = true;
            this.LBL_SERVEUR_SECOURS.Location = new System.Drawing.Point(27, 56);
            this.LBL_SERVEUR_SECOURS.Name = "LBL_SERVEUR_SECOURS";
            this.LBL_SERVEUR_SECOURS.Size = new System.Drawing.Size(99, 13);
            this.LBL_SERVEUR_SECOURS.TabIndex = 43;
            this.LBL_SERVEUR_SECOURS.Text = "Serveur secondaire";
            this.LBL_SERVEUR_SECOURS.Visible = false;
            // 
            // LBL_CHK_REINIT_SESSION
            // 
            this.LBL_CHK_REINIT_SESSION.AutoSize = true;
            this.LBL_CHK_REINIT_SESSION.Location = new System.Drawing.Point(28, 109);
            this.LBL_CHK_REINIT_SESSION.Name = "LBL_CHK_REINIT_SESSION";
            this.LBL_CHK_REINIT_SESSION.Size = new System.Drawing.Size(115, 13);
            this.LBL_CHK_REINIT_SESSION.TabIndex = 46;
            this.LBL_CHK_REINIT_SESSION.Text = "Réinitialiser ma session";
            this.LBL_CHK_REINIT_SESSION.Visible = false;
            // 
            // ZE_SERVEUR_SECOURS
            // 
            this.ZE_SERVEUR_SECOURS.Enabled = false;
            this.ZE_SERVEUR_SECOURS.Location = new System.Drawing.Point(129, 56);
            this.ZE_SERVEUR_SECOURS.Name = "ZE_SERVEUR_SECOURS";
            this.ZE_SERVEUR_SECOURS.Size = new System.Drawing.Size(289, 20);
            this.ZE_SERVEUR_SECOURS.TabIndex = 42;
            this.ZE_SERVEUR_SECOURS.Visible = false;
            // 
            // PIC_PARAM_AVANCE
            // 
            this.PIC_PARAM_AVANCE.Image = global::ZalroVan.Properties.Resources.down;
            this.PIC_PARAM_AVANCE.Location = new System.Drawing.Point(434, 4);
            this.PIC_PARAM_AVANCE.Name = "PIC_PARAM_AVANCE";
            this.PIC_PARAM_AVANCE.Size = new System.Drawing.Size(20, 20);
            this.PIC_PARAM_AVANCE.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.PIC_PARAM_AVANCE.TabIndex = 41;
            this.PIC_PARAM_AVANCE.TabStop = false;
            this.PIC_PARAM_AVANCE.Tag = "Down";
            this.PIC_PARAM_AVANCE.Click += new System.EventHandler(this.PIC_PARAM_AVANCE_Click);
            // 
            // LIB_ERREUR
            // 
            this.LIB_ERREUR.AutoSize = true;
            this.LIB_ERREUR.ForeColor = System.Drawing.Color.DarkRed;
            this.LIB_ERREUR.Location = new System.Drawing.Point(3, 103);
            this.LIB_ERREUR.Name = "LIB_ERREUR";
            this.LIB_ERREUR.Size = new System.Drawing.Size(75, 13);
            this.LIB_ERREUR.TabIndex = 43;
            this.LIB_ERREUR.Text = "LIB_ERREUR";
            // 
            // ZE_DOMAINE_SAAS
            // 
            this.ZE_DOMAINE_SAAS.Location = new System.Drawing.Point(129, 82);
            this.ZE_DOMAINE_SAAS.Name = "ZE_DOMAINE_SAAS";
            this.ZE_DOMAINE_SAAS.Size = new System.Drawing.Size(289, 20);
            this.ZE_DOMAINE_SAAS.TabIndex = 2;
            this.ZE_DOMAINE_SAAS.Visible = false;
            // 
            // LBL_SERVEUR_SAAS
            // 
            this.LBL_SERVEUR_SAAS.AutoSize = true;
            this.LBL_SERVEUR_SAAS.Location = new System.Drawing.Point(27, 30);
            this.LBL_SERVEUR_SAAS.Name = "LBL_SERVEUR_SAAS";
            this.LBL_SERVEUR_SAAS.Size = new System.Drawing.Size(86, 13);
            this.LBL_SERVEUR_SAAS.TabIndex = 33;
            this.LBL_SERVEUR_SAAS.Text = "Serveur principal";
            this.LBL_SERVEUR_SAAS.Visible = false;
            // 
            // ZE_SERVEUR_SAAS
            // 
            this.ZE_SERVEUR_SAAS.Enabled = false;
            this.ZE_SERVEUR_SAAS.Location = new System.Drawing.Point(129, 30);
            this.ZE_SERVEUR_SAAS.Name = "ZE_SERVEUR_SAAS";
            this.ZE_SERVEUR_SAAS.Size = new System.Drawing.Size(289, 20);
            this.ZE_SERVEUR_SAAS.TabIndex = 1;
            this.ZE_SERVEUR_SAAS.Visible = false;
            // 
            // LBL_DOMAINE_SAAS
            // 
            this.LBL_DOMAINE_SAAS.AutoSize = true;
            this.LBL_DOMAINE_SAAS.Location = new System.Drawing.Point(27, 82);
            this.LBL_DOMAINE_SAAS.Name = "LBL_DOMAINE_SAAS";
            this.LBL_DOMAINE_SAAS.Size = new System.Drawing.Size(49, 13);
            this.LBL_DOMAINE_SAAS.TabIndex = 32;
            this.LBL_DOMAINE_SAAS.Text = "Domaine";
            this.LBL_DOMAINE_SAAS.Visible = false;
            // 
            // panelMultiCompte
            // 
            this.panelMultiCompte.BackColor = System.Drawing.Color.Transparent;
            this.panelMultiCompte.Controls.Add(this.btMultiCompteSupprimer);
            this.panelMultiCompte.Controls.Add(this.btMultiCompteAnnuler);
            this.panelMultiCompte.Controls.Add(this.btMultiCompteSelectionner);
            this.panelMultiCompte.Controls.Add(this.dgMultiCompte);
            this.panelMultiCompte.Location = new System.Drawing.Point(22, 103);
            this.panelMultiCompte.Name = "panelMultiCompte";
            this.panelMultiCompte.Size = new System.Drawing.Size(460, 185);
            this.panelMultiCompte.TabIndex = 67;
            this.panelMultiCompte.Visible = false;
            // 
            // btMultiCompteSupprimer
            // 
            this.btMultiCompteSupprimer.Location = new System.Drawing.Point(340, 159);
            this.btMultiCompteSupprimer.Name = "btMultiCompteSupprimer";
            this.btMultiCompteSupprimer.Size = new System.Drawing.Size(113, 23);
            this.btMultiCompteSupprimer.TabIndex = 1;
            this.btMultiCompteSupprimer.Text = "Supprimer";
            this.btMultiCompteSupprimer.UseVisualStyleBackColor = true;
            this.btMultiCompteSupprimer.Click += new System.EventHandler(this.btMultiCompteSupprimer_Click);
            // 
            // btMultiCompteAnnuler
            // 
            this.btMultiCompteAnnuler.Location = new System.Drawing.Point(340, 33);
            this.btMultiCompteAnnuler.Name = "btMultiCompteAnnuler";
            this.btMultiCompteAnnuler.Size = new System.Drawing.Size(113, 23);
            this.btMultiCompteAnnuler.TabIndex = 1;
            this.btMultiCompteAnnuler.Text = "Annuler";
            this.btMultiCompteAnnuler.UseVisualStyleBackColor = true;
            this.btMultiCompteAnnuler.Click += new System.EventHandler(this.btMultiCompteAnnuler_Click);
            // 
            // btMultiCompteSelectionner
            // 
            this.btMultiCompteSelectionner.Location = new System.Drawing.Point(340, 4);
            this.btMultiCompteSelectionner.Name = "btMultiCompteSelectionner";
            this.btMultiCompteSelectionner.Size = new System.Drawing.Size(113, 23);
            this.btMultiCompteSelectionner.TabIndex = 1;
            this.btMultiCompteSelectionner.Text = "Sélectionner";
            this.btMultiCompteSelectionner.UseVisualStyleBackColor = true;
            this.btMultiCompteSelectionner.Click += new System.EventHandler(this.btMultiCompteSelectionner_Click);
            // 
            // dgMultiCompte
            // 
            this.dgMultiCompte.AllowUserToAddRows = false;
            this.dgMultiCompte.AllowUserToDeleteRows = false;
            this.dgMultiCompte.AllowUserToResizeColumns = false;
            this.dgMultiCompte.AllowUserToResizeRows = false;
            this.dgMultiCompte.BackgroundColor = System.Drawing.Color.White;
            this.dgMultiCompte.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgMultiCompte.ColumnHeadersVisible = false;
            this.dgMultiCompte.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Login});
            this.dgMultiCompte.Location = new System.Drawing.Point(6, 4);
            this.dgMultiCompte.Name = "dgMultiCompte";
            this.dgMultiCompte.RowHeadersVisible = false;
            this.dgMultiCompte.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgMultiCompte.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgMultiCompte.Size = new System.Drawing.Size(328, 178);
            this.dgMultiCompte.TabIndex = 0;
            this.dgMultiCompte.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgMultiCompte_CellDoubleClick);
            this.dgMultiCompte.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgMultiCompte_KeyDown);
            // 
            // Login
            // 
            this.Login.HeaderText = "Login";
            this.Login.Name = "Login";
            this.Login.ReadOnly = true;
            this.Login.Width = 325;
            // 
            // CHK_SAVE_PASSWORD
            // 
            this.CHK_SAVE_PASSWORD.AutoSize = true;
            this.CHK_SAVE_PASSWORD.BackColor = System.Drawing.Color.Transparent;
            this.CHK_SAVE_PASSWORD.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CHK_SAVE_PASSWORD.Location = new System.Drawing.Point(539, 502);
            this.CHK_SAVE_PASSWORD.Name = "CHK_SAVE_PASSWORD";
            this.CHK_SAVE_PASSWORD.Size = new System.Drawing.Size(151, 17);
            this.CHK_SAVE_PASSWORD.TabIndex = 5;
            this.CHK_SAVE_PASSWORD.Text = "Mémoriser le mot de passe";
            this.CHK_SAVE_PASSWORD.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.CHK_SAVE_PASSWORD.UseVisualStyleBackColor = false;
            this.CHK_SAVE_PASSWORD.CheckedChanged += new System.EventHandler(this.CHK_SAVE_PASSWORD_CheckedChanged);
            // 
            // LBL_PASSWORD_SAAS
            // 
            this.LBL_PASSWORD_SAAS.AutoSize = true;
            this.LBL_PASSWORD_SAAS.BackColor = System.Drawing.Color.Transparent;
            this.LBL_PASSWORD_SAAS.Location = new System.Drawing.Point(542, 479);
            this.LBL_PASSWORD_SAAS.Name = "LBL_PASSWORD_SAAS";
            this.LBL_PASSWORD_SAAS.Size = new System.Drawing.Size(71, 13);
            this.LBL_PASSWORD_SAAS.TabIndex = 31;
            this.LBL_PASSWORD_SAAS.Text = "Mot de passe";
            // 
            // ZE_PASSWORD_SAAS
            // 
            this.ZE_PASSWORD_SAAS.Location = new System.Drawing.Point(621, 476);
            this.ZE_PASSWORD_SAAS.Name = "ZE_PASSWORD_SAAS";
            this.ZE_PASSWORD_SAAS.PasswordChar = '●';
            this.ZE_PASSWORD_SAAS.Size = new System.Drawing.Size(315, 20);
            this.ZE_PASSWORD_SAAS.TabIndex = 4;
            this.ZE_PASSWORD_SAAS.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ZE_PASSWORD_SAAS_KeyPress);
            // 
            // ZE_LOGIN_SAAS
            // 
            this.ZE_LOGIN_SAAS.Location = new System.Drawing.Point(621, 450);
            this.ZE_LOGIN_SAAS.Name = "ZE_LOGIN_SAAS";
            this.ZE_LOGIN_SAAS.Size = new System.Drawing.Size(315, 20);
            this.ZE_LOGIN_SAAS.TabIndex = 3;
            this.ZE_LOGIN_SAAS.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ZE_LOGIN_SAAS_KeyPress);
            // 
            // LBL_LOGIN_SAAS
            // 
            this.LBL_LOGIN_SAAS.AutoSize = true;
            this.LBL_LOGIN_SAAS.BackColor = System.Drawing.Color.Transparent;
            this.LBL_LOGIN_SAAS.Location = new System.Drawing.Point(542, 453);
            this.LBL_LOGIN_SAAS.Name = "LBL_LOGIN_SAAS";
            this.LBL_LOGIN_SAAS.Size = new System.Drawing.Size(33, 13);
            this.LBL_LOGIN_SAAS.TabIndex = 30;
            this.LBL_LOGIN_SAAS.Text = "Login";
            // 
            // PNL_TRANSFERT
            // 
            this.PNL_TRANSFERT.AllowDrop = true;
            this.PNL_TRANSFERT.BackColor = System.Drawing.Color.Transparent;
            this.PNL_TRANSFERT.Controls.Add(this.LIB_ENVOYEVERSOCTAVE);
            this.PNL_TRANSFERT.Controls.Add(this.BT_OUVRE_REPERTOIRE_OCTAVE);
            this.PNL_TRANSFERT.Controls.Add(this.tb_Trace);
            this.PNL_TRANSFERT.Controls.Add(this.LIB_VITESSE_RECEIVE);
            this.PNL_TRANSFERT.Controls.Add(this.LIB_DELIVRESPAROCTAVE);
            this.PNL_TRANSFERT.Controls.Add(this.LIB_TRANSMETTREAOCTAVE);
            this.PNL_TRANSFERT.Controls.Add(this.LIB_VITESSE_SEND);
            this.PNL_TRANSFERT.Controls.Add(this.LST_FICHIER_OCTAVE_VERS_LOCAL);
            this.PNL_TRANSFERT.Controls.Add(this.PRG_RECEIVE);
            this.PNL_TRANSFERT.Controls.Add(this.PRG_SEND);
            this.PNL_TRANSFERT.Controls.Add(this.LST_FICHIER_LOCAL_VERS_OCTAVE);
            this.PNL_TRANSFERT.Location = new System.Drawing.Point(538, 214);
            this.PNL_TRANSFERT.Name = "PNL_TRANSFERT";
            this.PNL_TRANSFERT.Size = new System.Drawing.Size(450, 185);
            this.PNL_TRANSFERT.TabIndex = 30;
            this.PNL_TRANSFERT.Visible = false;
            // 
            // LIB_ENVOYEVERSOCTAVE
            // 
            this.LIB_ENVOYEVERSOCTAVE.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LIB_ENVOYEVERSOCTAVE.Location = new System.Drawing.Point(4, 5);
            this.LIB_ENVOYEVERSOCTAVE.Name = "LIB_ENVOYEVERSOCTAVE";
            this.LIB_ENVOYEVERSOCTAVE.Size = new System.Drawing.Size(130, 13);
            this.LIB_ENVOYEVERSOCTAVE.TabIndex = 68;
            this.LIB_ENVOYEVERSOCTAVE.Text = "Envoyé vers Octave";
            this.LIB_ENVOYEVERSOCTAVE.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // BT_OUVRE_REPERTOIRE_OCTAVE
            // 
            this.BT_OUVRE_REPERTOIRE_OCTAVE.BackColor = System.Drawing.Color.Transparent;
            this.BT_OUVRE_REPERTOIRE_OCTAVE.DialogResult = System.Windows.Forms.DialogResult.None;
            this.BT_OUVRE_REPERTOIRE_OCTAVE.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BT_OUVRE_REPERTOIRE_OCTAVE.ForeColor = System.Drawing.Color.White;
            this.BT_OUVRE_REPERTOIRE_OCTAVE.ForeColorDown = System.Drawing.Color.White;
            this.BT_OUVRE_REPERTOIRE_OCTAVE.ForeColorOver = System.Drawing.Color.White;
            this.BT_OUVRE_REPERTOIRE_OCTAVE.ImageDisabled = null;
            this.BT_OUVRE_REPERTOIRE_OCTAVE.BackgroundImage = global::ZalroVan.Properties.Resources.bouton180;
            this.BT_OUVRE_REPERTOIRE_OCTAVE.ImageDown = global::ZalroVan.Properties.Resources.bouton180_down;
            this.BT_OUVRE_REPERTOIRE_OCTAVE.ImageOver = null;
            this.BT_OUVRE_REPERTOIRE_OCTAVE.ImageSelected = null;
            this.BT_OUVRE_REPERTOIRE_OCTAVE.ImageUp = null;
            this.BT_OUVRE_REPERTOIRE_OCTAVE.IsDefault = false;
            this.BT_OUVRE_REPERTOIRE_OCTAVE.Location = new System.Drawing.Point(136, 150);
            this.BT_OUVRE_REPERTOIRE_OCTAVE.Name = "BT_OUVRE_REPERTOIRE_OCTAVE";
            this.BT_OUVRE_REPERTOIRE_OCTAVE.Selected = false;
            this.BT_OUVRE_REPERTOIRE_OCTAVE.Size = new System.Drawing.Size(180, 35);
            this.BT_OUVRE_REPERTOIRE_OCTAVE.TabIndex = 67;
            this.BT_OUVRE_REPERTOIRE_OCTAVE.Text = "Ouvrir répertoire Octave";
            this.BT_OUVRE_REPERTOIRE_OCTAVE.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.BT_OUVRE_REPERTOIRE_OCTAVE.TextLocation = new System.Drawing.Point(0, 0);
            this.BT_OUVRE_REPERTOIRE_OCTAVE.TextLocationOverride = TControls.ImageButton.TextDrawOptions.ByAlignment;
            this.BT_OUVRE_REPERTOIRE_OCTAVE.TextMarginHeight = 0;
            this.BT_OUVRE_REPERTOIRE_OCTAVE.TextMarginWidth = 0;
            this.BT_OUVRE_REPERTOIRE_OCTAVE.Click += new System.EventHandler(this.BT_OUVRE_REPERTOIRE_OCTAVE_Click);
            // 
            // tb_Trace
            // 
            this.tb_Trace.AllowDrop = true;
            this.tb_Trace.Location = new System.Drawing.Point(3, 18);
            this.tb_Trace.Multiline = true;
            this.tb_Trace.Name = "tb_Trace";
            this.tb_Trace.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.tb_Trace.Size = new System.Drawing.Size(444, 132);
            this.tb_Trace.TabIndex = 42;
            this.tb_Trace.DragDrop += new System.Windows.Forms.DragEventHandler(this.tb_Trace_DragDrop);
            this.tb_Trace.DragEnter += new System.Windows.Forms.DragEventHandler(this.tb_Trace_DragEnter);
            // 
            // LIB_VITESSE_RECEIVE
            // 
            this.LIB_VITESSE_RECEIVE.AutoSize = true;
            this.LIB_VITESSE_RECEIVE.Location = new System.Drawing.Point(371, 103);
            this.LIB_VITESSE_RECEIVE.Name = "LIB_VITESSE_RECEIVE";
            this.LIB_VITESSE_RECEIVE.Size = new System.Drawing.Size(38, 13);
            this.LIB_VITESSE_RECEIVE.TabIndex = 41;
            this.LIB_VITESSE_RECEIVE.Text = "0 Ko/s";
            this.LIB_VITESSE_RECEIVE.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.LIB_VITESSE_RECEIVE.Visible = false;
            // 
            // LIB_DELIVRESPAROCTAVE
            // 
            this.LIB_DELIVRESPAROCTAVE.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LIB_DELIVRESPAROCTAVE.Location = new System.Drawing.Point(9, 103);
            this.LIB_DELIVRESPAROCTAVE.Name = "LIB_DELIVRESPAROCTAVE";
            this.LIB_DELIVRESPAROCTAVE.Size = new System.Drawing.Size(130, 13);
            this.LIB_DELIVRESPAROCTAVE.TabIndex = 39;
            this.LIB_DELIVRESPAROCTAVE.Text = "Délivrés par Octave";
            this.LIB_DELIVRESPAROCTAVE.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LIB_DELIVRESPAROCTAVE.Visible = false;
            // 
            // LIB_TRANSMETTREAOCTAVE
            // 
            this.LIB_TRANSMETTREAOCTAVE.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LIB_TRANSMETTREAOCTAVE.Location = new System.Drawing.Point(9, 16);
            this.LIB_TRANSMETTREAOCTAVE.Name = "LIB_TRANSMETTREAOCTAVE";
            this.LIB_TRANSMETTREAOCTAVE.Size = new System.Drawing.Size(130, 13);
            this.LIB_TRANSMETTREAOCTAVE.TabIndex = 38;
            this.LIB_TRANSMETTREAOCTAVE.Text = "Transmettre à Octave";
            this.LIB_TRANSMETTREAOCTAVE.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LIB_TRANSMETTREAOCTAVE.Visible = false;
            // 
            // LIB_VITESSE_SEND
            // 
            this.LIB_VITESSE_SEND.AutoSize = true;
            this.LIB_VITESSE_SEND.Location = new System.Drawing.Point(371, 16);
            this.LIB_VITESSE_SEND.Name = "LIB_VITESSE_SEND";
            this.LIB_VITESSE_SEND.Size = new System.Drawing.Size(38, 13);
            this.LIB_VITESSE_SEND.TabIndex = 37;
            this.LIB_VITESSE_SEND.Text = "0 Ko/s";
            this.LIB_VITESSE_SEND.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.LIB_VITESSE_SEND.Visible = false;
            // 
            // LST_FICHIER_OCTAVE_VERS_LOCAL
            // 
            this.LST_FICHIER_OCTAVE_VERS_LOCAL.AllowDrop = true;
            this.LST_FICHIER_OCTAVE_VERS_LOCAL.FormattingEnabled = true;
            this.LST_FICHIER_OCTAVE_VERS_LOCAL.Location = new System.Drawing.Point(12, 122);
            this.LST_FICHIER_OCTAVE_VERS_LOCAL.Name = "LST_FICHIER_OCTAVE_VERS_LOCAL";
            this.LST_FICHIER_OCTAVE_VERS_LOCAL.Size = new System.Drawing.Size(435, 56);
            this.LST_FICHIER_OCTAVE_VERS_LOCAL.TabIndex = 34;
            this.LST_FICHIER_OCTAVE_VERS_LOCAL.Visible = false;
            // 
            // PRG_RECEIVE
            // 
            this.PRG_RECEIVE.Location = new System.Drawing.Point(145, 100);
            this.PRG_RECEIVE.Name = "PRG_RECEIVE";
            this.PRG_RECEIVE.Size = new System.Drawing.Size(220, 16);
            this.PRG_RECEIVE.TabIndex = 35;
            this.PRG_RECEIVE.Visible = false;
            // 
            // PRG_SEND
            // 
            this.PRG_SEND.Location = new System.Drawing.Point(145, 13);
            this.PRG_SEND.Name = "PRG_SEND";
            this.PRG_SEND.Size = new System.Drawing.Size(220, 16);
            this.PRG_SEND.TabIndex = 32;
            this.PRG_SEND.Visible = false;
            // 
            // LST_FICHIER_LOCAL_VERS_OCTAVE
            // 
            this.LST_FICHIER_LOCAL_VERS_OCTAVE.AllowDrop = true;
            this.LST_FICHIER_LOCAL_VERS_OCTAVE.FormattingEnabled = true;
            this.LST_FICHIER_LOCAL_VERS_OCTAVE.Location = new System.Drawing.Point(12, 35);
            this.LST_FICHIER_LOCAL_VERS_OCTAVE.Name = "LST_FICHIER_LOCAL_VERS_OCTAVE";
            this.LST_FICHIER_LOCAL_VERS_OCTAVE.Size = new System.Drawing.Size(435, 56);
            this.LST_FICHIER_LOCAL_VERS_OCTAVE.TabIndex = 31;
            this.LST_FICHIER_LOCAL_VERS_OCTAVE.Visible = false;
            // 
            // LBL_CONNEXION
            // 
            this.LBL_CONNEXION.BackColor = System.Drawing.Color.Transparent;
            this.LBL_CONNEXION.BackgroundImage = global::ZalroVan.Properties.Resources.onglet_selected;
            this.LBL_CONNEXION.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_CONNEXION.ForeColor = System.Drawing.SystemColors.Window;
            this.LBL_CONNEXION.Location = new System.Drawing.Point(201, 44);
            this.LBL_CONNEXION.Name = "LBL_CONNEXION";
            this.LBL_CONNEXION.Size = new System.Drawing.Size(97, 41);
            this.LBL_CONNEXION.TabIndex = 39;
            this.LBL_CONNEXION.Text = "Connexion";
            this.LBL_CONNEXION.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.LBL_CONNEXION.Click += new System.EventHandler(this.LBL_CONNEXION_Click);
            // 
            // LBL_ECHANGE
            // 
            this.LBL_ECHANGE.BackColor = System.Drawing.Color.Transparent;
            this.LBL_ECHANGE.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_ECHANGE.ForeColor = System.Drawing.SystemColors.Window;
            this.LBL_ECHANGE.Location = new System.Drawing.Point(104, 44);
            this.LBL_ECHANGE.Name = "LBL_ECHANGE";
            this.LBL_ECHANGE.Size = new System.Drawing.Size(97, 41);
            this.LBL_ECHANGE.TabIndex = 40;
            this.LBL_ECHANGE.Text = "Echanges";
            this.LBL_ECHANGE.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.LBL_ECHANGE.Click += new System.EventHandler(this.LBL_ECHANGE_Click);
            // 
            // PNL_PARAMETRAGE
            // 
            this.PNL_PARAMETRAGE.AllowDrop = true;
            this.PNL_PARAMETRAGE.BackColor = System.Drawing.Color.Transparent;
            this.PNL_PARAMETRAGE.Controls.Add(this.LIB_PARAMRESSOURCESLOCAL);
            this.PNL_PARAMETRAGE.Controls.Add(this.tabParametrage);
            this.PNL_PARAMETRAGE.Location = new System.Drawing.Point(22, 405);
            this.PNL_PARAMETRAGE.Name = "PNL_PARAMETRAGE";
            this.PNL_PARAMETRAGE.Size = new System.Drawing.Size(460, 185);
            this.PNL_PARAMETRAGE.TabIndex = 44;
            this.PNL_PARAMETRAGE.Visible = false;
            // 
            // LIB_PARAMRESSOURCESLOCAL
            // 
            this.LIB_PARAMRESSOURCESLOCAL.AutoSize = true;
            this.LIB_PARAMRESSOURCESLOCAL.Location = new System.Drawing.Point(20, 6);
            this.LIB_PARAMRESSOURCESLOCAL.Name = "LIB_PARAMRESSOURCESLOCAL";
            this.LIB_PARAMRESSOURCESLOCAL.Size = new System.Drawing.Size(180, 13);
            this.LIB_PARAMRESSOURCESLOCAL.TabIndex = 1;
            this.LIB_PARAMRESSOURCESLOCAL.Text = "Paramétrage des ressources locales.";
            // 
            // tabParametrage
            // 
            this.tabParametrage.Controls.Add(this.tabImprimantes);
            this.tabParametrage.Controls.Add(this.tabTelecopie);
            this.tabParametrage.Controls.Add(this.tabDossiers);
            this.tabParametrage.Controls.Add(this.tabConnectivite);
            this.tabParametrage.Controls.Add(this.tabParamTSE);
            this.tabParametrage.Controls.Add(this.tabInformation);
            this.tabParametrage.Controls.Add(this.tabMaintenance);
            this.tabParametrage.Controls.Add(this.tabComplements);
            this.tabParametrage.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tabParametrage.Location = new System.Drawing.Point(0, 27);
            this.tabParametrage.Multiline = true;
            this.tabParametrage.Name = "tabControl1";
            this.tabParametrage.SelectedIndex = 0;
            this.tabParametrage.Size = new System.Drawing.Size(460, 158);
            this.tabParametrage.TabIndex = 0;
            this.tabParametrage.Click += new System.EventHandler(this.tabParametrage_Click);
            // 
            // tabImprimantes
            // 
            this.tabImprimantes.Controls.Add(this.PIC_DETAIL_IMPRIMANTE);
            this.tabImprimantes.Controls.Add(this.LIB_SELECTIONIMPRIMANTE);
            this.tabImprimantes.Controls.Add(this.PIC_UP_IMPRIMANTE);
            this.tabImprimantes.Controls.Add(this.PIC_DOWN_IMPRIMANTE);
            this.tabImprimantes.Controls.Add(this.LST_IMPRIMANTE);
            this.tabImprimantes.Location = new System.Drawing.Point(4, 40);
            this.tabImprimantes.Name = "tabImprimantes";
            this.tabImprimantes.Padding = new System.Windows.Forms.Padding(3);
            this.tabImprimantes.Size = new System.Drawing.Size(452, 114);
            this.tabImprimantes.TabIndex = 0;
            this.tabImprimantes.Text = "Imprimantes";
            this.tabImprimantes.UseVisualStyleBackColor = true;
            // 
            // PIC_DETAIL_IMPRIMANTE
            // 
            this.PIC_DETAIL_IMPRIMANTE.Image = global::ZalroVan.Properties.Resources.down;
            this.PIC_DETAIL_IMPRIMANTE.Location = new System.Drawing.Point(429, 91);
            this.PIC_DETAIL_IMPRIMANTE.Name = "PIC_DETAIL_IMPRIMANTE";
            this.PIC_DETAIL_IMPRIMANTE.Size = new System.Drawing.Size(20, 20);
            this.PIC_DETAIL_IMPRIMANTE.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.PIC_DETAIL_IMPRIMANTE.TabIndex = 44;
            this.PIC_DETAIL_IMPRIMANTE.TabStop = false;
            this.PIC_DETAIL_IMPRIMANTE.Tag = "Down";
            this.PIC_DETAIL_IMPRIMANTE.Visible = false;
            this.PIC_DETAIL_IMPRIMANTE.Click += new System.EventHandler(this.PIC_DETAIL_IMPRIMANTE_Click);
            // 
            // LIB_SELECTIONIMPRIMANTE
            // 
            this.LIB_SELECTIONIMPRIMANTE.Location = new System.Drawing.Point(23, 3);
            this.LIB_SELECTIONIMPRIMANTE.Name = "LIB_SELECTIONIMPRIMANTE";
            this.LIB_SELECTIONIMPRIMANTE.Size = new System.Drawing.Size(400, 26);
            this.LIB_SELECTIONIMPRIMANTE.TabIndex = 2;
            this.LIB_SELECTIONIMPRIMANTE.Text = "Cliquez une fois sur une imprimante. \r\nPuis une seconde fois pour la sélectionner" +
    " / désélectionner";
            // 
            // PIC_UP_IMPRIMANTE
            // 
            this.PIC_UP_IMPRIMANTE.Image = global::ZalroVan.Properties.Resources.up;
            this.PIC_UP_IMPRIMANTE.Location = new System.Drawing.Point(429, 32);
            this.PIC_UP_IMPRIMANTE.Name = "PIC_UP_IMPRIMANTE";
            this.PIC_UP_IMPRIMANTE.Size = new System.Drawing.Size(20, 20);
            this.PIC_UP_IMPRIMANTE.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.PIC_UP_IMPRIMANTE.TabIndex = 43;
            this.PIC_UP_IMPRIMANTE.TabStop = false;
            this.PIC_UP_IMPRIMANTE.Tag = "Down";
            this.PIC_UP_IMPRIMANTE.Click += new System.EventHandler(this.PIC_UP_IMPRIMANTE_Click);
            // 
            // PIC_DOWN_IMPRIMANTE
            // 
            this.PIC_DOWN_IMPRIMANTE.Image = global::ZalroVan.Properties.Resources.down;
            this.PIC_DOWN_IMPRIMANTE.Location = new System.Drawing.Point(429, 58);
            this.PIC_DOWN_IMPRIMANTE.Name = "PIC_DOWN_IMPRIMANTE";
            this.PIC_DOWN_IMPRIMANTE.Size = new System.Drawing.Size(20, 20);
            this.PIC_DOWN_IMPRIMANTE.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.PIC_DOWN_IMPRIMANTE.TabIndex = 42;
            this.PIC_DOWN_IMPRIMANTE.TabStop = false;
            this.PIC_DOWN_IMPRIMANTE.Tag = "Down";
            this.PIC_DOWN_IMPRIMANTE.Click += new System.EventHandler(this.PIC_DOWN_IMPRIMANTE_Click);
            // 
            // LST_IMPRIMANTE
            // 
            this.LST_IMPRIMANTE.AllowDrop = true;
            this.LST_IMPRIMANTE.FormattingEnabled = true;
            this.LST_IMPRIMANTE.Location = new System.Drawing.Point(23, 32);
            this.LST_IMPRIMANTE.Name = "LST_IMPRIMANTE";
            this.LST_IMPRIMANTE.Size = new System.Drawing.Size(402, 79);
            this.LST_IMPRIMANTE.TabIndex = 0;
            this.LST_IMPRIMANTE.MouseUp += new System.Windows.Forms.MouseEventHandler(this.LST_IMPRIMANTE_MouseUp);
            // 
            // tabTelecopie
            // 
            this.tabTelecopie.Controls.Add(this.LIB_SELECTIONFAX);
            this.tabTelecopie.Controls.Add(this.LST_FAX);
            this.tabTelecopie.Location = new System.Drawing.Point(4, 40);
            this.tabTelecopie.Name = "tabTelecopie";
            this.tabTelecopie.Padding = new System.Windows.Forms.Padding(3);
            this.tabTelecopie.Size = new System.Drawing.Size(452, 114);
            this.tabTelecopie.TabIndex = 7;
            this.tabTelecopie.Text = "Télécopie";
            this.tabTelecopie.UseVisualStyleBackColor = true;
            // 
            // LIB_SELECTIONFAX
            // 
            this.LIB_SELECTIONFAX.Location = new System.Drawing.Point(25, 3);
            this.LIB_SELECTIONFAX.Name = "LIB_SELECTIONFAX";
            this.LIB_SELECTIONFAX.Size = new System.Drawing.Size(400, 26);
            this.LIB_SELECTIONFAX.TabIndex = 4;
            this.LIB_SELECTIONFAX.Text = "Cliquez une fois sur un télécopieur. \r\nPuis une seconde fois pour le sélectionne" +
    "r / désélectionner";
            // 
            // LST_FAX
            // 
            this.LST_FAX.AllowDrop = true;
            this.LST_FAX.FormattingEnabled = true;
            this.LST_FAX.Location = new System.Drawing.Point(25, 32);
            this.LST_FAX.Name = "LST_FAX";
            this.LST_FAX.Size = new System.Drawing.Size(402, 79);
            this.LST_FAX.TabIndex = 3;
            this.LST_FAX.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.LST_FAX_ItemCheck);
            this.LST_FAX.MouseUp += new System.Windows.Forms.MouseEventHandler(this.LST_FAX_MouseUp);
            // 
            // tabDossiers
            // 
            this.tabDossiers.Controls.Add(this.LIB_OCTAVE_VERS_LOCAL_EN_COURSTOF_SIZE2);
            this.tabDossiers.Controls.Add(this.LIB_ARCHIVE_TOF_SIZE2);
            this.tabDossiers.Controls.Add(this.LIB_OCTAVE_VERS_LOCAL_EN_COURSTOF_SIZE);
            this.tabDossiers.Controls.Add(this.LIB_ARCHIVE_TOF_SIZE);
            this.tabDossiers.Controls.Add(this.LIB_SUPP_ALL_DIR);
            this.tabDossiers.Controls.Add(this.LIB_LOCAL_VERS_OCTAVE_HISTORIQUE_SIZE2);
            this.tabDossiers.Controls.Add(this.LIB_LOCAL_VERS_OCTAVE_SIZE2);
            this.tabDossiers.Controls.Add(this.LIB_OCTAVE_VERS_LOCAL_SIZE2);
            this.tabDossiers.Controls.Add(this.LIB_OCTAVE_VERS_LOCAL_EN_COURSPOF_SIZE2);
            this.tabDossiers.Controls.Add(this.LIB_OCTAVE_VERS_LOCAL_EN_COURS_SIZE2);
            this.tabDossiers.Controls.Add(this.LIB_ARCHIVE_POF_SIZE2);
            this.tabDossiers.Controls.Add(this.LIB_OCTAVE_VERS_LOCAL_SIZE);
            this.tabDossiers.Controls.Add(this.LIB_LOCAL_VERS_OCTAVE_SIZE);
            this.tabDossiers.Controls.Add(this.LIB_LOCAL_VERS_OCTAVE_HISTORIQUE_SIZE);
            this.tabDossiers.Controls.Add(this.LIB_OCTAVE_VERS_LOCAL_EN_COURSPOF_SIZE);
            this.tabDossiers.Controls.Add(this.LIB_OCTAVE_VERS_LOCAL_EN_COURS_SIZE);
            this.tabDossiers.Controls.Add(this.LIB_ARCHIVE_POF_SIZE);
            this.tabDossiers.Location = new System.Drawing.Point(4, 40);
            this.tabDossiers.Name = "tabDossiers";
            this.tabDossiers.Padding = new System.Windows.Forms.Padding(3);
            this.tabDossiers.Size = new System.Drawing.Size(452, 114);
            this.tabDossiers.TabIndex = 1;
            this.tabDossiers.Text = "Dossiers";
            this.tabDossiers.UseVisualStyleBackColor = true;
            // 
            // LIB_OCTAVE_VERS_LOCAL_EN_COURSTOF_SIZE2
            // 
            this.LIB_OCTAVE_VERS_LOCAL_EN_COURSTOF_SIZE2.AutoSize = true;
            this.LIB_OCTAVE_VERS_LOCAL_EN_COURSTOF_SIZE2.Location = new System.Drawing.Point(257, 88);
            this.LIB_OCTAVE_VERS_LOCAL_EN_COURSTOF_SIZE2.Name = "LIB_OCTAVE_VERS_LOCAL_EN_COURSTOF_SIZE2";
            this.LIB_OCTAVE_VERS_LOCAL_EN_COURSTOF_SIZE2.Size = new System.Drawing.Size(37, 13);
            this.LIB_OCTAVE_VERS_LOCAL_EN_COURSTOF_SIZE2.TabIndex = 32;
            this.LIB_OCTAVE_VERS_LOCAL_EN_COURSTOF_SIZE2.Text = "XX Ko";
            this.LIB_OCTAVE_VERS_LOCAL_EN_COURSTOF_SIZE2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LIB_OCTAVE_VERS_LOCAL_EN_COURSTOF_SIZE2.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.LIB_OCTAVE_VERS_LOCAL_EN_COURSTOF_SIZE_MouseDoubleClick);
            this.LIB_OCTAVE_VERS_LOCAL_EN_COURSTOF_SIZE2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.LIB_ARCHIVE_POF_SIZE_MouseMove);
            // 
            // LIB_ARCHIVE_TOF_SIZE2
            // 
            this.LIB_ARCHIVE_TOF_SIZE2.AutoSize = true;
            this.LIB_ARCHIVE_TOF_SIZE2.Location = new System.Drawing.Point(257, 62);
            this.LIB_ARCHIVE_TOF_SIZE2.Name = "LIB_ARCHIVE_TOF_SIZE2";
            this.LIB_ARCHIVE_TOF_SIZE2.Size = new System.Drawing.Size(37, 13);
            this.LIB_ARCHIVE_TOF_SIZE2.TabIndex = 31;
            this.LIB_ARCHIVE_TOF_SIZE2.Text = "? Ko";
            this.LIB_ARCHIVE_TOF_SIZE2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LIB_ARCHIVE_TOF_SIZE2.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.LIB_ARCHIVE_TOF_SIZE_MouseDoubleClick);
            this.LIB_ARCHIVE_TOF_SIZE2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.LIB_ARCHIVE_POF_SIZE_MouseMove);
            // 
            // LIB_OCTAVE_VERS_LOCAL_EN_COURSTOF_SIZE
            // 
            this.LIB_OCTAVE_VERS_LOCAL_EN_COURSTOF_SIZE.AutoSize = true;
            this.LIB_OCTAVE_VERS_LOCAL_EN_COURSTOF_SIZE.Location = new System.Drawing.Point(19, 87);
            this.LIB_OCTAVE_VERS_LOCAL_EN_COURSTOF_SIZE.Name = "LIB_OCTAVE_VERS_LOCAL_EN_COURSTOF_SIZE";
            this.LIB_OCTAVE_VERS_LOCAL_EN_COURSTOF_SIZE.Size = new System.Drawing.Size(236, 13);
            this.LIB_OCTAVE_VERS_LOCAL_EN_COURSTOF_SIZE.TabIndex = 30;
            this.LIB_OCTAVE_VERS_LOCAL_EN_COURSTOF_SIZE.Text = "Taille du dossier OctaveVersLocal EnCoursTof : ";
            this.LIB_OCTAVE_VERS_LOCAL_EN_COURSTOF_SIZE.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LIB_OCTAVE_VERS_LOCAL_EN_COURSTOF_SIZE.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.LIB_OCTAVE_VERS_LOCAL_EN_COURSTOF_SIZE_MouseDoubleClick);
            this.LIB_OCTAVE_VERS_LOCAL_EN_COURSTOF_SIZE.MouseMove += new System.Windows.Forms.MouseEventHandler(this.LIB_ARCHIVE_POF_SIZE_MouseMove);
            // 
            // LIB_ARCHIVE_TOF_SIZE
            // 
            this.LIB_ARCHIVE_TOF_SIZE.AutoSize = true;
            this.LIB_ARCHIVE_TOF_SIZE.Location = new System.Drawing.Point(19, 61);
            this.LIB_ARCHIVE_TOF_SIZE.Name = "LIB_ARCHIVE_TOF_SIZE";
            this.LIB_ARCHIVE_TOF_SIZE.Size = new System.Drawing.Size(229, 13);
            this.LIB_ARCHIVE_TOF_SIZE.TabIndex = 29;
            this.LIB_ARCHIVE_TOF_SIZE.Text = "Taille du dossier OctaveVersLocal ArchiveTof :";
            this.LIB_ARCHIVE_TOF_SIZE.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LIB_ARCHIVE_TOF_SIZE.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.LIB_ARCHIVE_TOF_SIZE_MouseDoubleClick);
            this.LIB_ARCHIVE_TOF_SIZE.MouseMove += new System.Windows.Forms.MouseEventHandler(this.LIB_ARCHIVE_POF_SIZE_MouseMove);
            // 
            // LIB_SUPP_ALL_DIR
            // 
            this.LIB_SUPP_ALL_DIR.Location = new System.Drawing.Point(6, 3);
            this.LIB_SUPP_ALL_DIR.Name = "LIB_SUPP_ALL_DIR";
            this.LIB_SUPP_ALL_DIR.Size = new System.Drawing.Size(400, 14);
            this.LIB_SUPP_ALL_DIR.TabIndex = 28;
            this.LIB_SUPP_ALL_DIR.Text = "Double cliquer sur une ligne pour supprimer le contenu du dossier.";
            // 
            // LIB_LOCAL_VERS_OCTAVE_HISTORIQUE_SIZE2
            // 
            this.LIB_LOCAL_VERS_OCTAVE_HISTORIQUE_SIZE2.AutoSize = true;
            this.LIB_LOCAL_VERS_OCTAVE_HISTORIQUE_SIZE2.Location = new System.Drawing.Point(257, 114);
            this.LIB_LOCAL_VERS_OCTAVE_HISTORIQUE_SIZE2.Name = "LIB_LOCAL_VERS_OCTAVE_HISTORIQUE_SIZE2";
            this.LIB_LOCAL_VERS_OCTAVE_HISTORIQUE_SIZE2.Size = new System.Drawing.Size(37, 13);
            this.LIB_LOCAL_VERS_OCTAVE_HISTORIQUE_SIZE2.TabIndex = 27;
            this.LIB_LOCAL_VERS_OCTAVE_HISTORIQUE_SIZE2.Text = "? Ko";
            this.LIB_LOCAL_VERS_OCTAVE_HISTORIQUE_SIZE2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LIB_LOCAL_VERS_OCTAVE_HISTORIQUE_SIZE2.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.LIB_LOCAL_VERS_OCTAVE_HISTORIQUE_SIZE_MouseDoubleClick);
            this.LIB_LOCAL_VERS_OCTAVE_HISTORIQUE_SIZE2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.LIB_ARCHIVE_POF_SIZE_MouseMove);
            // 
            // LIB_LOCAL_VERS_OCTAVE_SIZE2
            // 
            this.LIB_LOCAL_VERS_OCTAVE_SIZE2.AutoSize = true;
            this.LIB_LOCAL_VERS_OCTAVE_SIZE2.Location = new System.Drawing.Point(257, 101);
            this.LIB_LOCAL_VERS_OCTAVE_SIZE2.Name = "LIB_LOCAL_VERS_OCTAVE_SIZE2";
            this.LIB_LOCAL_VERS_OCTAVE_SIZE2.Size = new System.Drawing.Size(37, 13);
            this.LIB_LOCAL_VERS_OCTAVE_SIZE2.TabIndex = 26;
            this.LIB_LOCAL_VERS_OCTAVE_SIZE2.Text = "? Ko";
            this.LIB_LOCAL_VERS_OCTAVE_SIZE2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LIB_LOCAL_VERS_OCTAVE_SIZE2.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.LIB_LOCAL_VERS_OCTAVE_SIZE_MouseDoubleClick);
            this.LIB_LOCAL_VERS_OCTAVE_SIZE2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.LIB_ARCHIVE_POF_SIZE_MouseMove);
            // 
            // LIB_OCTAVE_VERS_LOCAL_SIZE2
            // 
            this.LIB_OCTAVE_VERS_LOCAL_SIZE2.AutoSize = true;
            this.LIB_OCTAVE_VERS_LOCAL_SIZE2.Location = new System.Drawing.Point(257, 23);
            this.LIB_OCTAVE_VERS_LOCAL_SIZE2.Name = "LIB_OCTAVE_VERS_LOCAL_SIZE2";
            this.LIB_OCTAVE_VERS_LOCAL_SIZE2.Size = new System.Drawing.Size(37, 13);
            this.LIB_OCTAVE_VERS_LOCAL_SIZE2.TabIndex = 25;
            this.LIB_OCTAVE_VERS_LOCAL_SIZE2.Text = "? Ko";
            this.LIB_OCTAVE_VERS_LOCAL_SIZE2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LIB_OCTAVE_VERS_LOCAL_SIZE2.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.LIB_OCTAVE_VERS_LOCAL_SIZE_MouseDoubleClick);
            this.LIB_OCTAVE_VERS_LOCAL_SIZE2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.LIB_ARCHIVE_POF_SIZE_MouseMove);
            // 
            // LIB_OCTAVE_VERS_LOCAL_EN_COURSPOF_SIZE2
            // 
            this.LIB_OCTAVE_VERS_LOCAL_EN_COURSPOF_SIZE2.AutoSize = true;
            this.LIB_OCTAVE_VERS_LOCAL_EN_COURSPOF_SIZE2.Location = new System.Drawing.Point(257, 75);
            this.LIB_OCTAVE_VERS_LOCAL_EN_COURSPOF_SIZE2.Name = "LIB_OCTAVE_VERS_LOCAL_EN_COURSPOF_SIZE2";
            this.LIB_OCTAVE_VERS_LOCAL_EN_COURSPOF_SIZE2.Size = new System.Drawing.Size(37, 13);
            this.LIB_OCTAVE_VERS_LOCAL_EN_COURSPOF_SIZE2.TabIndex = 24;
            this.LIB_OCTAVE_VERS_LOCAL_EN_COURSPOF_SIZE2.Text = "? Ko";
            this.LIB_OCTAVE_VERS_LOCAL_EN_COURSPOF_SIZE2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LIB_OCTAVE_VERS_LOCAL_EN_COURSPOF_SIZE2.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.LIB_OCTAVE_VERS_LOCAL_EN_COURSPOF_SIZE_MouseDoubleClick);
            this.LIB_OCTAVE_VERS_LOCAL_EN_COURSPOF_SIZE2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.LIB_ARCHIVE_POF_SIZE_MouseMove);
            // 
            // LIB_OCTAVE_VERS_LOCAL_EN_COURS_SIZE2
            // 
            this.LIB_OCTAVE_VERS_LOCAL_EN_COURS_SIZE2.AutoSize = true;
            this.LIB_OCTAVE_VERS_LOCAL_EN_COURS_SIZE2.Location = new System.Drawing.Point(257, 36);
            this.LIB_OCTAVE_VERS_LOCAL_EN_COURS_SIZE2.Name = "LIB_OCTAVE_VERS_LOCAL_EN_COURS_SIZE2";
            this.LIB_OCTAVE_VERS_LOCAL_EN_COURS_SIZE2.Size = new System.Drawing.Size(37, 13);
            this.LIB_OCTAVE_VERS_LOCAL_EN_COURS_SIZE2.TabIndex = 23;
            this.LIB_OCTAVE_VERS_LOCAL_EN_COURS_SIZE2.Text = "? Ko";
            this.LIB_OCTAVE_VERS_LOCAL_EN_COURS_SIZE2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LIB_OCTAVE_VERS_LOCAL_EN_COURS_SIZE2.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.LIB_OCTAVE_VERS_LOCAL_EN_COURS_SIZE_MouseDoubleClick);
            this.LIB_OCTAVE_VERS_LOCAL_EN_COURS_SIZE2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.LIB_ARCHIVE_POF_SIZE_MouseMove);
            // 
            // LIB_ARCHIVE_POF_SIZE2
            // 
            this.LIB_ARCHIVE_POF_SIZE2.AutoSize = true;
            this.LIB_ARCHIVE_POF_SIZE2.Location = new System.Drawing.Point(257, 49);
            this.LIB_ARCHIVE_POF_SIZE2.Name = "LIB_ARCHIVE_POF_SIZE2";
            this.LIB_ARCHIVE_POF_SIZE2.Size = new System.Drawing.Size(37, 13);
            this.LIB_ARCHIVE_POF_SIZE2.TabIndex = 22;
            this.LIB_ARCHIVE_POF_SIZE2.Text = "? Ko";
            this.LIB_ARCHIVE_POF_SIZE2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LIB_ARCHIVE_POF_SIZE2.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.LIB_ARCHIVE_POF_SIZE_MouseDoubleClick);
            this.LIB_ARCHIVE_POF_SIZE2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.LIB_ARCHIVE_POF_SIZE_MouseMove);
            // 
            // LIB_OCTAVE_VERS_LOCAL_SIZE
            // 
            this.LIB_OCTAVE_VERS_LOCAL_SIZE.AutoSize = true;
            this.LIB_OCTAVE_VERS_LOCAL_SIZE.Location = new System.Drawing.Point(19, 22);
            this.LIB_OCTAVE_VERS_LOCAL_SIZE.Name = "LIB_OCTAVE_VERS_LOCAL_SIZE";
            this.LIB_OCTAVE_VERS_LOCAL_SIZE.Size = new System.Drawing.Size(177, 13);
            this.LIB_OCTAVE_VERS_LOCAL_SIZE.TabIndex = 21;
            this.LIB_OCTAVE_VERS_LOCAL_SIZE.Text = "Taille du dossier OctaveVersLocal : ";
            this.LIB_OCTAVE_VERS_LOCAL_SIZE.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LIB_OCTAVE_VERS_LOCAL_SIZE.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.LIB_OCTAVE_VERS_LOCAL_SIZE_MouseDoubleClick);
            this.LIB_OCTAVE_VERS_LOCAL_SIZE.MouseMove += new System.Windows.Forms.MouseEventHandler(this.LIB_ARCHIVE_POF_SIZE_MouseMove);
            // 
            // LIB_LOCAL_VERS_OCTAVE_SIZE
            // 
            this.LIB_LOCAL_VERS_OCTAVE_SIZE.AutoSize = true;
            this.LIB_LOCAL_VERS_OCTAVE_SIZE.Location = new System.Drawing.Point(19, 100);
            this.LIB_LOCAL_VERS_OCTAVE_SIZE.Name = "LIB_LOCAL_VERS_OCTAVE_SIZE";
            this.LIB_LOCAL_VERS_OCTAVE_SIZE.Size = new System.Drawing.Size(177, 13);
            this.LIB_LOCAL_VERS_OCTAVE_SIZE.TabIndex = 20;
            this.LIB_LOCAL_VERS_OCTAVE_SIZE.Text = "Taille du dossier LocalVersOctave : ";
            this.LIB_LOCAL_VERS_OCTAVE_SIZE.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LIB_LOCAL_VERS_OCTAVE_SIZE.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.LIB_LOCAL_VERS_OCTAVE_SIZE_MouseDoubleClick);
            this.LIB_LOCAL_VERS_OCTAVE_SIZE.MouseMove += new System.Windows.Forms.MouseEventHandler(this.LIB_ARCHIVE_POF_SIZE_MouseMove);
            // 
            // LIB_LOCAL_VERS_OCTAVE_HISTORIQUE_SIZE
            // 
            this.LIB_LOCAL_VERS_OCTAVE_HISTORIQUE_SIZE.AutoSize = true;
            this.LIB_LOCAL_VERS_OCTAVE_HISTORIQUE_SIZE.Location = new System.Drawing.Point(19, 113);
            this.LIB_LOCAL_VERS_OCTAVE_HISTORIQUE_SIZE.Name = "LIB_LOCAL_VERS_OCTAVE_HISTORIQUE_SIZE";
            this.LIB_LOCAL_VERS_OCTAVE_HISTORIQUE_SIZE.Size = new System.Drawing.Size(227, 13);
            this.LIB_LOCAL_VERS_OCTAVE_HISTORIQUE_SIZE.TabIndex = 19;
            this.LIB_LOCAL_VERS_OCTAVE_HISTORIQUE_SIZE.Text = "Taille du dossier LocalVersOctave Historique : ";
            this.LIB_LOCAL_VERS_OCTAVE_HISTORIQUE_SIZE.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LIB_LOCAL_VERS_OCTAVE_HISTORIQUE_SIZE.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.LIB_LOCAL_VERS_OCTAVE_HISTORIQUE_SIZE_MouseDoubleClick);
            this.LIB_LOCAL_VERS_OCTAVE_HISTORIQUE_SIZE.MouseMove += new System.Windows.Forms.MouseEventHandler(this.LIB_ARCHIVE_POF_SIZE_MouseMove);
            // 
            // LIB_OCTAVE_VERS_LOCAL_EN_COURSPOF_SIZE
            // 
            this.LIB_OCTAVE_VERS_LOCAL_EN_COURSPOF_SIZE.AutoSize = true;
            this.LIB_OCTAVE_VERS_LOCAL_EN_COURSPOF_SIZE.Location = new System.Drawing.Point(19, 74);
            this.LIB_OCTAVE_VERS_LOCAL_EN_COURSPOF_SIZE.Name = "LIB_OCTAVE_VERS_LOCAL_EN_COURSPOF_SIZE";
            this.LIB_OCTAVE_VERS_LOCAL_EN_COURSPOF_SIZE.Size = new System.Drawing.Size(236, 13);
            this.LIB_OCTAVE_VERS_LOCAL_EN_COURSPOF_SIZE.TabIndex = 18;
            this.LIB_OCTAVE_VERS_LOCAL_EN_COURSPOF_SIZE.Text = "Taille du dossier OctaveVersLocal EnCoursPof : ";
            this.LIB_OCTAVE_VERS_LOCAL_EN_COURSPOF_SIZE.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LIB_OCTAVE_VERS_LOCAL_EN_COURSPOF_SIZE.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.LIB_OCTAVE_VERS_LOCAL_EN_COURSPOF_SIZE_MouseDoubleClick);
            this.LIB_OCTAVE_VERS_LOCAL_EN_COURSPOF_SIZE.MouseMove += new System.Windows.Forms.MouseEventHandler(this.LIB_ARCHIVE_POF_SIZE_MouseMove);
            // 
            // LIB_OCTAVE_VERS_LOCAL_EN_COURS_SIZE
            // 
            this.LIB_OCTAVE_VERS_LOCAL_EN_COURS_SIZE.AutoSize = true;
            this.LIB_OCTAVE_VERS_LOCAL_EN_COURS_SIZE.Location = new System.Drawing.Point(19, 35);
            this.LIB_OCTAVE_VERS_LOCAL_EN_COURS_SIZE.Name = "LIB_OCTAVE_VERS_LOCAL_EN_COURS_SIZE";
            this.LIB_OCTAVE_VERS_LOCAL_EN_COURS_SIZE.Size = new System.Drawing.Size(220, 13);
            this.LIB_OCTAVE_VERS_LOCAL_EN_COURS_SIZE.TabIndex = 17;
            this.LIB_OCTAVE_VERS_LOCAL_EN_COURS_SIZE.Text = "Taille du dossier OctaveVersLocal EnCours : ";
            this.LIB_OCTAVE_VERS_LOCAL_EN_COURS_SIZE.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LIB_OCTAVE_VERS_LOCAL_EN_COURS_SIZE.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.LIB_OCTAVE_VERS_LOCAL_EN_COURS_SIZE_MouseDoubleClick);
            this.LIB_OCTAVE_VERS_LOCAL_EN_COURS_SIZE.MouseMove += new System.Windows.Forms.MouseEventHandler(this.LIB_ARCHIVE_POF_SIZE_MouseMove);
            // 
            // LIB_ARCHIVE_POF_SIZE
            // 
            this.LIB_ARCHIVE_POF_SIZE.AutoSize = true;
            this.LIB_ARCHIVE_POF_SIZE.Location = new System.Drawing.Point(19, 48);
            this.LIB_ARCHIVE_POF_SIZE.Name = "LIB_ARCHIVE_POF_SIZE";
            this.LIB_ARCHIVE_POF_SIZE.Size = new System.Drawing.Size(229, 13);
            this.LIB_ARCHIVE_POF_SIZE.TabIndex = 16;
            this.LIB_ARCHIVE_POF_SIZE.Text = "Taille du dossier OctaveVersLocal ArchivePof :";
            this.LIB_ARCHIVE_POF_SIZE.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LIB_ARCHIVE_POF_SIZE.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.LIB_ARCHIVE_POF_SIZE_MouseDoubleClick);
            this.LIB_ARCHIVE_POF_SIZE.MouseMove += new System.Windows.Forms.MouseEventHandler(this.LIB_ARCHIVE_POF_SIZE_MouseMove);
            // 
            // tabConnectivite
            // 
            this.tabConnectivite.Controls.Add(this.LIB_WEBSERVICE);
            this.tabConnectivite.Controls.Add(this.LIB_LOGGUE_TSE);
            this.tabConnectivite.Controls.Add(this.LIB_CONNECTIVITE_TSE);
            this.tabConnectivite.Controls.Add(this.LIB_LOGGUE_FTP);
            this.tabConnectivite.Controls.Add(this.LIB_CONNECTIVITE_FTP);
            this.tabConnectivite.Controls.Add(this.PIC_ACCESSIBILITE_WSE);
            this.tabConnectivite.Controls.Add(this.PIC_LOGGUE_TSE);
            this.tabConnectivite.Controls.Add(this.PIC_CONNECTIVITE_TSE);
            this.tabConnectivite.Controls.Add(this.PIC_LOGGUE_FTP);
            this.tabConnectivite.Controls.Add(this.PIC_CONNECTIVITE_FTP);
            this.tabConnectivite.Location = new System.Drawing.Point(4, 40);
            this.tabConnectivite.Name = "tabConnectivite";
            this.tabConnectivite.Size = new System.Drawing.Size(452, 114);
            this.tabConnectivite.TabIndex = 3;
            this.tabConnectivite.Text = "Connectivité";
            this.tabConnectivite.UseVisualStyleBackColor = true;
            // 
            // LIB_WEBSERVICE
            // 
            this.LIB_WEBSERVICE.Location = new System.Drawing.Point(244, 7);
            this.LIB_WEBSERVICE.Name = "LIB_WEBSERVICE";
            this.LIB_WEBSERVICE.Size = new System.Drawing.Size(150, 24);
            this.LIB_WEBSERVICE.TabIndex = 15;
            this.LIB_WEBSERVICE.Text = "Accessibilité Web Service";
            this.LIB_WEBSERVICE.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LIB_LOGGUE_TSE
            // 
            this.LIB_LOGGUE_TSE.Location = new System.Drawing.Point(50, 66);
            this.LIB_LOGGUE_TSE.Name = "LIB_LOGGUE_TSE";
            this.LIB_LOGGUE_TSE.Size = new System.Drawing.Size(150, 24);
            this.LIB_LOGGUE_TSE.TabIndex = 14;
            this.LIB_LOGGUE_TSE.Text = "Loggué TSE";
            this.LIB_LOGGUE_TSE.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LIB_CONNECTIVITE_TSE
            // 
            this.LIB_CONNECTIVITE_TSE.AutoSize = true;
            this.LIB_CONNECTIVITE_TSE.Location = new System.Drawing.Point(244, 43);
            this.LIB_CONNECTIVITE_TSE.Name = "LIB_CONNECTIVITE_TSE";
            this.LIB_CONNECTIVITE_TSE.Size = new System.Drawing.Size(90, 13);
            this.LIB_CONNECTIVITE_TSE.TabIndex = 13;
            this.LIB_CONNECTIVITE_TSE.Text = "Connectivité TSE";
            this.LIB_CONNECTIVITE_TSE.Visible = false;
            // 
            // LIB_LOGGUE_FTP
            // 
            this.LIB_LOGGUE_FTP.Location = new System.Drawing.Point(49, 37);
            this.LIB_LOGGUE_FTP.Name = "LIB_LOGGUE_FTP";
            this.LIB_LOGGUE_FTP.Size = new System.Drawing.Size(150, 24);
            this.LIB_LOGGUE_FTP.TabIndex = 12;
            this.LIB_LOGGUE_FTP.Text = "Loggué en FTP";
            this.LIB_LOGGUE_FTP.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LIB_CONNECTIVITE_FTP
            // 
            this.LIB_CONNECTIVITE_FTP.Location = new System.Drawing.Point(49, 7);
            this.LIB_CONNECTIVITE_FTP.Name = "LIB_CONNECTIVITE_FTP";
            this.LIB_CONNECTIVITE_FTP.Size = new System.Drawing.Size(150, 24);
            this.LIB_CONNECTIVITE_FTP.TabIndex = 11;
            this.LIB_CONNECTIVITE_FTP.Text = "Connectivité FTP";
            this.LIB_CONNECTIVITE_FTP.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PIC_ACCESSIBILITE_WSE
            // 
            this.PIC_ACCESSIBILITE_WSE.Image = global::ZalroVan.Properties.Resources.unavailable;
            this.PIC_ACCESSIBILITE_WSE.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PIC_ACCESSIBILITE_WSE.Location = new System.Drawing.Point(214, 7);
            this.PIC_ACCESSIBILITE_WSE.Name = "PIC_ACCESSIBILITE_WSE";
            this.PIC_ACCESSIBILITE_WSE.Size = new System.Drawing.Size(24, 24);
            this.PIC_ACCESSIBILITE_WSE.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PIC_ACCESSIBILITE_WSE.TabIndex = 7;
            this.PIC_ACCESSIBILITE_WSE.TabStop = false;
            this.PIC_ACCESSIBILITE_WSE.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PIC_ACCESSIBILITE_WSE.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.PIC_ACCESSIBILITE_WSE_MouseDoubleClick);
            // 
            // PIC_LOGGUE_TSE
            // 
            this.PIC_LOGGUE_TSE.Image = global::ZalroVan.Properties.Resources.unavailable;
            this.PIC_LOGGUE_TSE.Location = new System.Drawing.Point(20, 66);
            this.PIC_LOGGUE_TSE.Name = "PIC_LOGGUE_TSE";
            this.PIC_LOGGUE_TSE.Size = new System.Drawing.Size(24, 24);
            this.PIC_LOGGUE_TSE.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PIC_LOGGUE_TSE.TabIndex = 6;
            this.PIC_LOGGUE_TSE.TabStop = false;
            // 
            // PIC_CONNECTIVITE_TSE
            // 
            this.PIC_CONNECTIVITE_TSE.Image = global::ZalroVan.Properties.Resources.play;
            this.PIC_CONNECTIVITE_TSE.Location = new System.Drawing.Point(214, 37);
            this.PIC_CONNECTIVITE_TSE.Name = "PIC_CONNECTIVITE_TSE";
            this.PIC_CONNECTIVITE_TSE.Size = new System.Drawing.Size(24, 24);
            this.PIC_CONNECTIVITE_TSE.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PIC_CONNECTIVITE_TSE.TabIndex = 5;
            this.PIC_CONNECTIVITE_TSE.TabStop = false;
            this.PIC_CONNECTIVITE_TSE.Visible = false;
            // 
            // PIC_LOGGUE_FTP
            // 
            this.PIC_LOGGUE_FTP.Image = global::ZalroVan.Properties.Resources.unavailable;
            this.PIC_LOGGUE_FTP.Location = new System.Drawing.Point(19, 37);
            this.PIC_LOGGUE_FTP.Name = "PIC_LOGGUE_FTP";
            this.PIC_LOGGUE_FTP.Size = new System.Drawing.Size(24, 24);
            this.PIC_LOGGUE_FTP.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PIC_LOGGUE_FTP.TabIndex = 4;
            this.PIC_LOGGUE_FTP.TabStop = false;
            // 
            // PIC_CONNECTIVITE_FTP
            // 
            this.PIC_CONNECTIVITE_FTP.Image = global::ZalroVan.Properties.Resources.unavailable;
            this.PIC_CONNECTIVITE_FTP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PIC_CONNECTIVITE_FTP.Location = new System.Drawing.Point(19, 7);
            this.PIC_CONNECTIVITE_FTP.Name = "PIC_CONNECTIVITE_FTP";
            this.PIC_CONNECTIVITE_FTP.Size = new System.Drawing.Size(24, 24);
            this.PIC_CONNECTIVITE_FTP.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PIC_CONNECTIVITE_FTP.TabIndex = 3;
            this.PIC_CONNECTIVITE_FTP.TabStop = false;
            this.PIC_CONNECTIVITE_FTP.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PIC_CONNECTIVITE_FTP.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.PIC_CONNECTIVITE_FTP_MouseDoubleClick);
            // 
            // tabParamTSE
            // 
            this.tabParamTSE.Controls.Add(this.CHK_ALWAYS_ON_TOP);
            this.tabParamTSE.Controls.Add(this.CHK_PASSIVETRANSERT);
            this.tabParamTSE.Controls.Add(this.CHK_SMARTSIZING);
            this.tabParamTSE.Controls.Add(this.CHKL_PLEIN_ECRAN);
            this.tabParamTSE.Controls.Add(this.LIB_COULEUR_TSE);
            this.tabParamTSE.Controls.Add(this.TRB_COULEUR);
            this.tabParamTSE.Controls.Add(this.LIB_COULEUR);
            this.tabParamTSE.Controls.Add(this.LIB_RESOLUTION_TSE);
            this.tabParamTSE.Controls.Add(this.LIB_RESOLUTION);
            this.tabParamTSE.Controls.Add(this.TRB_RESOLUTION);
            this.tabParamTSE.Location = new System.Drawing.Point(4, 40);
            this.tabParamTSE.Name = "tabParamTSE";
            this.tabParamTSE.Size = new System.Drawing.Size(452, 114);
            this.tabParamTSE.TabIndex = 4;
            this.tabParamTSE.Text = "Paramétres TSE";
            this.tabParamTSE.UseVisualStyleBackColor = true;
            // 
            // CHK_ALWAYS_ON_TOP
            // 
            this.CHK_ALWAYS_ON_TOP.AutoSize = true;
            this.CHK_ALWAYS_ON_TOP.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CHK_ALWAYS_ON_TOP.Location = new System.Drawing.Point(206, 88);
            this.CHK_ALWAYS_ON_TOP.Name = "CHK_ALWAYS_ON_TOP";
            this.CHK_ALWAYS_ON_TOP.Size = new System.Drawing.Size(159, 17);
            this.CHK_ALWAYS_ON_TOP.TabIndex = 9;
            this.CHK_ALWAYS_ON_TOP.Text = "Résident toujours au dessus";
            this.CHK_ALWAYS_ON_TOP.UseVisualStyleBackColor = true;
            this.CHK_ALWAYS_ON_TOP.Visible = false;
            this.CHK_ALWAYS_ON_TOP.CheckedChanged += new System.EventHandler(this.CHK_ALWAYS_ON_TOP_CheckedChanged);
            // 
            // CHK_PASSIVETRANSERT
            // 
            this.CHK_PASSIVETRANSERT.AutoSize = true;
            this.CHK_PASSIVETRANSERT.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CHK_PASSIVETRANSERT.Checked = true;
            this.CHK_PASSIVETRANSERT.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CHK_PASSIVETRANSERT.Location = new System.Drawing.Point(19, 88);
            this.CHK_PASSIVETRANSERT.Name = "CHK_PASSIVETRANSERT";
            this.CHK_PASSIVETRANSERT.Size = new System.Drawing.Size(162, 17);
            this.CHK_PASSIVETRANSERT.TabIndex = 8;
            this.CHK_PASSIVETRANSERT.Text = "Connection FTP mode passif";
            this.CHK_PASSIVETRANSERT.UseVisualStyleBackColor = true;
            this.CHK_PASSIVETRANSERT.Visible = false;
            this.CHK_PASSIVETRANSERT.CheckedChanged += new System.EventHandler(this.CHK_PASSIVETRANSERT_CheckedChanged);
            // 
            // CHK_SMARTSIZING
            // 
            this.CHK_SMARTSIZING.AutoSize = true;
            this.CHK_SMARTSIZING.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CHK_SMARTSIZING.Location = new System.Drawing.Point(122, 65);
            this.CHK_SMARTSIZING.Name = "CHK_SMARTSIZING";
            this.CHK_SMARTSIZING.Size = new System.Drawing.Size(101, 17);
            this.CHK_SMARTSIZING.TabIndex = 7;
            this.CHK_SMARTSIZING.Text = "Ajuster à l\'écran";
            this.CHK_SMARTSIZING.UseVisualStyleBackColor = true;
            this.CHK_SMARTSIZING.Visible = false;
            this.CHK_SMARTSIZING.Click += new System.EventHandler(this.CHK_SMARTSIZING_Click);
            // 
            // CHKL_PLEIN_ECRAN
            // 
            this.CHKL_PLEIN_ECRAN.AutoSize = true;
            this.CHKL_PLEIN_ECRAN.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CHKL_PLEIN_ECRAN.Checked = true;
            this.CHKL_PLEIN_ECRAN.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CHKL_PLEIN_ECRAN.Location = new System.Drawing.Point(17, 65);
            this.CHKL_PLEIN_ECRAN.Name = "CHKL_PLEIN_ECRAN";
            this.CHKL_PLEIN_ECRAN.Size = new System.Drawing.Size(79, 17);
            this.CHKL_PLEIN_ECRAN.TabIndex = 6;
            this.CHKL_PLEIN_ECRAN.Text = "Plein écran";
            this.CHKL_PLEIN_ECRAN.UseVisualStyleBackColor = true;
            this.CHKL_PLEIN_ECRAN.Visible = false;
            this.CHKL_PLEIN_ECRAN.CheckedChanged += new System.EventHandler(this.CHKL_PLEIN_ECRAN_CheckedChanged);
            // 
            // LIB_COULEUR_TSE
            // 
            this.LIB_COULEUR_TSE.AutoSize = true;
            this.LIB_COULEUR_TSE.Location = new System.Drawing.Point(294, 37);
            this.LIB_COULEUR_TSE.Name = "LIB_COULEUR_TSE";
            this.LIB_COULEUR_TSE.Size = new System.Drawing.Size(38, 13);
            this.LIB_COULEUR_TSE.TabIndex = 5;
            this.LIB_COULEUR_TSE.Text = "16 bits";
            this.LIB_COULEUR_TSE.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LIB_COULEUR_TSE.Visible = false;
            // 
            // TRB_COULEUR
            // 
            this.TRB_COULEUR.AutoSize = false;
            this.TRB_COULEUR.LargeChange = 1;
            this.TRB_COULEUR.Location = new System.Drawing.Point(86, 33);
            this.TRB_COULEUR.Maximum = 3;
            this.TRB_COULEUR.Minimum = 1;
            this.TRB_COULEUR.Name = "TRB_COULEUR";
            this.TRB_COULEUR.Size = new System.Drawing.Size(202, 22);
            this.TRB_COULEUR.TabIndex = 4;
            this.TRB_COULEUR.Value = 2;
            this.TRB_COULEUR.Visible = false;
            this.TRB_COULEUR.Scroll += new System.EventHandler(this.TRB_COULEUR_Scroll);
            // 
            // LIB_COULEUR
            // 
            this.LIB_COULEUR.AutoSize = true;
            this.LIB_COULEUR.Location = new System.Drawing.Point(18, 37);
            this.LIB_COULEUR.Name = "LIB_COULEUR";
            this.LIB_COULEUR.Size = new System.Drawing.Size(48, 13);
            this.LIB_COULEUR.TabIndex = 3;
            this.LIB_COULEUR.Text = "Couleurs";
            this.LIB_COULEUR.Visible = false;
            // 
            // LIB_RESOLUTION_TSE
            // 
            this.LIB_RESOLUTION_TSE.AutoSize = true;
            this.LIB_RESOLUTION_TSE.Location = new System.Drawing.Point(294, 10);
            this.LIB_RESOLUTION_TSE.Name = "LIB_RESOLUTION_TSE";
            this.LIB_RESOLUTION_TSE.Size = new System.Drawing.Size(60, 13);
            this.LIB_RESOLUTION_TSE.TabIndex = 2;
            this.LIB_RESOLUTION_TSE.Text = "Plein écran";
            this.LIB_RESOLUTION_TSE.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LIB_RESOLUTION_TSE.Visible = false;
            // 
            // LIB_RESOLUTION
            // 
            this.LIB_RESOLUTION.AutoSize = true;
            this.LIB_RESOLUTION.Location = new System.Drawing.Point(18, 10);
            this.LIB_RESOLUTION.Name = "LIB_RESOLUTION";
            this.LIB_RESOLUTION.Size = new System.Drawing.Size(57, 13);
            this.LIB_RESOLUTION.TabIndex = 1;
            this.LIB_RESOLUTION.Text = "Résolution";
            this.LIB_RESOLUTION.Visible = false;
            // 
            // TRB_RESOLUTION
            // 
            this.TRB_RESOLUTION.AutoSize = false;
            this.TRB_RESOLUTION.LargeChange = 1;
            this.TRB_RESOLUTION.Location = new System.Drawing.Point(86, 5);
            this.TRB_RESOLUTION.Maximum = 4;
            this.TRB_RESOLUTION.Minimum = 1;
            this.TRB_RESOLUTION.Name = "TRB_RESOLUTION";
            this.TRB_RESOLUTION.Size = new System.Drawing.Size(202, 22);
            this.TRB_RESOLUTION.TabIndex = 0;
            this.TRB_RESOLUTION.Value = 4;
            this.TRB_RESOLUTION.Visible = false;
            this.TRB_RESOLUTION.Scroll += new System.EventHandler(this.TRB_RESOLUTION_Scroll);
            // 
            // tabInformation
            // 
            this.tabInformation.Controls.Add(this.btTestConnexionContinu);
            this.tabInformation.Controls.Add(this.btTestConnexion);
            this.tabInformation.Controls.Add(this.BT_SUPPR_OCTAVE_ASSISTANCE);
            this.tabInformation.Controls.Add(this.LIB_ASSISTANCE_OCTAVE);
            this.tabInformation.Controls.Add(this.BT_ASSISTANCE_OCTAVE);
            this.tabInformation.Controls.Add(this.LIB_VERSION_RESIDENT);
            this.tabInformation.Location = new System.Drawing.Point(4, 40);
            this.tabInformation.Name = "tabInformation";
            this.tabInformation.Size = new System.Drawing.Size(452, 114);
            this.tabInformation.TabIndex = 2;
            this.tabInformation.Text = "Information";
            this.tabInformation.UseVisualStyleBackColor = true;
            // 
            // btTestConnexionContinu
            // 
            this.btTestConnexionContinu.Location = new System.Drawing.Point(372, 88);
            this.btTestConnexionContinu.Name = "btTestConnexionContinu";
            this.btTestConnexionContinu.Size = new System.Drawing.Size(74, 23);
            this.btTestConnexionContinu.TabIndex = 5;
            this.btTestConnexionContinu.Text = "Test continu";
            this.btTestConnexionContinu.UseVisualStyleBackColor = true;
            this.btTestConnexionContinu.Click += new System.EventHandler(this.btTestConnexionContinu_Click);
            // 
            // btTestConnexion
            // 
            this.btTestConnexion.Location = new System.Drawing.Point(315, 30);
            this.btTestConnexion.Name = "btTestConnexion";
            this.btTestConnexion.Size = new System.Drawing.Size(131, 23);
            this.btTestConnexion.TabIndex = 4;
            this.btTestConnexion.Text = "Tester ma connexion";
            this.btTestConnexion.UseVisualStyleBackColor = true;
            this.btTestConnexion.Click += new System.EventHandler(this.btTestConnexion_Click);
            // 
            // BT_SUPPR_OCTAVE_ASSISTANCE
            // 
            this.BT_SUPPR_OCTAVE_ASSISTANCE.Location = new System.Drawing.Point(157, 30);
            this.BT_SUPPR_OCTAVE_ASSISTANCE.Name = "BT_SUPPR_OCTAVE_ASSISTANCE";
            this.BT_SUPPR_OCTAVE_ASSISTANCE.Size = new System.Drawing.Size(152, 23);
            this.BT_SUPPR_OCTAVE_ASSISTANCE.TabIndex = 3;
            this.BT_SUPPR_OCTAVE_ASSISTANCE.Text = "Supprimer OctaveAssistance";
            this.BT_SUPPR_OCTAVE_ASSISTANCE.UseVisualStyleBackColor = true;
            this.BT_SUPPR_OCTAVE_ASSISTANCE.Visible = false;
            this.BT_SUPPR_OCTAVE_ASSISTANCE.Click += new System.EventHandler(this.BT_SUPPR_OCTAVE_ASSISTANCE_Click);
            // 
            // LIB_ASSISTANCE_OCTAVE
            // 
            this.LIB_ASSISTANCE_OCTAVE.AutoSize = true;
            this.LIB_ASSISTANCE_OCTAVE.ForeColor = System.Drawing.Color.DarkRed;
            this.LIB_ASSISTANCE_OCTAVE.Location = new System.Drawing.Point(13, 56);
            this.LIB_ASSISTANCE_OCTAVE.Name = "LIB_ASSISTANCE_OCTAVE";
            this.LIB_ASSISTANCE_OCTAVE.Size = new System.Drawing.Size(145, 13);
            this.LIB_ASSISTANCE_OCTAVE.TabIndex = 2;
            this.LIB_ASSISTANCE_OCTAVE.Text = "LIB_ASSISTANCE_OCTAVE";
            this.LIB_ASSISTANCE_OCTAVE.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // BT_ASSISTANCE_OCTAVE
            // 
            this.BT_ASSISTANCE_OCTAVE.Location = new System.Drawing.Point(16, 30);
            this.BT_ASSISTANCE_OCTAVE.Name = "BT_ASSISTANCE_OCTAVE";
            this.BT_ASSISTANCE_OCTAVE.Size = new System.Drawing.Size(135, 23);
            this.BT_ASSISTANCE_OCTAVE.TabIndex = 1;
            this.BT_ASSISTANCE_OCTAVE.Text = "Ouvrir OctaveAssistance";
            this.BT_ASSISTANCE_OCTAVE.UseVisualStyleBackColor = true;
            this.BT_ASSISTANCE_OCTAVE.Click += new System.EventHandler(this.BT_ASSISTANCE_OCTAVE_Click);
            // 
            // LIB_VERSION_RESIDENT
            // 
            this.LIB_VERSION_RESIDENT.AutoSize = true;
            this.LIB_VERSION_RESIDENT.Location = new System.Drawing.Point(13, 14);
            this.LIB_VERSION_RESIDENT.Name = "LIB_VERSION_RESIDENT";
            this.LIB_VERSION_RESIDENT.Size = new System.Drawing.Size(138, 13);
            this.LIB_VERSION_RESIDENT.TabIndex = 0;
            this.LIB_VERSION_RESIDENT.Text = "LIB_VERSION_RESIDENT";
            // 
            // tabMaintenance
            // 
            this.tabMaintenance.Controls.Add(this.PNL_CACHE_MAINTENANCE);
            this.tabMaintenance.Controls.Add(this.BT_VOIR_FICHIER_CONFIG);
            this.tabMaintenance.Controls.Add(this.ZE_FICHIER_CONFIG);
            this.tabMaintenance.Controls.Add(this.CHK_MESSAGE_ERREUR);
            this.tabMaintenance.Controls.Add(this.CHK_ACTIVE_TRACE);
            this.tabMaintenance.Controls.Add(this.pbAfficheCacheMaintenance);
            this.tabMaintenance.Location = new System.Drawing.Point(4, 40);
            this.tabMaintenance.Name = "tabMaintenance";
            this.tabMaintenance.Size = new System.Drawing.Size(452, 114);
            this.tabMaintenance.TabIndex = 5;
            this.tabMaintenance.Text = "Maintenance";
            this.tabMaintenance.UseVisualStyleBackColor = true;
            // 
            // PNL_CACHE_MAINTENANCE
            // 
            this.PNL_CACHE_MAINTENANCE.BackColor = System.Drawing.Color.Transparent;
            this.PNL_CACHE_MAINTENANCE.Controls.Add(this.btMajResidentManuel);
            this.PNL_CACHE_MAINTENANCE.Controls.Add(this.ZE_PASSWORD_MAINTENANCE);
            this.PNL_CACHE_MAINTENANCE.Location = new System.Drawing.Point(0, 0);
            this.PNL_CACHE_MAINTENANCE.Name = "PNL_CACHE_MAINTENANCE";
            this.PNL_CACHE_MAINTENANCE.Size = new System.Drawing.Size(445, 111);
            this.PNL_CACHE_MAINTENANCE.TabIndex = 3;
            // 
            // btMajResidentManuel
            // 
            this.btMajResidentManuel.Location = new System.Drawing.Point(289, 5);
            this.btMajResidentManuel.Name = "btMajResidentManuel";
            this.btMajResidentManuel.Size = new System.Drawing.Size(153, 23);
            this.btMajResidentManuel.TabIndex = 2;
            this.btMajResidentManuel.Text = "Chercher une mise à jour";
            this.btMajResidentManuel.UseVisualStyleBackColor = true;
            this.btMajResidentManuel.Click += new System.EventHandler(this.btMajResidentManuel_Click);
            // 
            // ZE_PASSWORD_MAINTENANCE
            // 
            this.ZE_PASSWORD_MAINTENANCE.Location = new System.Drawing.Point(13, 10);
            this.ZE_PASSWORD_MAINTENANCE.Name = "ZE_PASSWORD_MAINTENANCE";
            this.ZE_PASSWORD_MAINTENANCE.PasswordChar = '*';
            this.ZE_PASSWORD_MAINTENANCE.Size = new System.Drawing.Size(100, 20);
            this.ZE_PASSWORD_MAINTENANCE.TabIndex = 0;
            this.ZE_PASSWORD_MAINTENANCE.Visible = false;
            this.ZE_PASSWORD_MAINTENANCE.TextChanged += new System.EventHandler(this.ZE_PASSWORD_MAINTENANCE_TextChanged);
            // 
            // BT_VOIR_FICHIER_CONFIG
            // 
            this.BT_VOIR_FICHIER_CONFIG.Location = new System.Drawing.Point(11, 7);
            this.BT_VOIR_FICHIER_CONFIG.Name = "BT_VOIR_FICHIER_CONFIG";
            this.BT_VOIR_FICHIER_CONFIG.Size = new System.Drawing.Size(95, 35);
            this.BT_VOIR_FICHIER_CONFIG.TabIndex = 2;
            this.BT_VOIR_FICHIER_CONFIG.Text = "Voir le fichier de configuration";
            this.BT_VOIR_FICHIER_CONFIG.UseVisualStyleBackColor = true;
            this.BT_VOIR_FICHIER_CONFIG.Click += new System.EventHandler(this.BT_VOIR_FICHIER_CONFIG_Click);
            // 
            // ZE_FICHIER_CONFIG
            // 
            this.ZE_FICHIER_CONFIG.Location = new System.Drawing.Point(11, 48);
            this.ZE_FICHIER_CONFIG.Multiline = true;
            this.ZE_FICHIER_CONFIG.Name = "ZE_FICHIER_CONFIG";
            this.ZE_FICHIER_CONFIG.Size = new System.Drawing.Size(419, 63);
            this.ZE_FICHIER_CONFIG.TabIndex = 1;
            // 
            // CHK_MESSAGE_ERREUR
            // 
            this.CHK_MESSAGE_ERREUR.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CHK_MESSAGE_ERREUR.Location = new System.Drawing.Point(277, 9);
            this.CHK_MESSAGE_ERREUR.Name = "CHK_MESSAGE_ERREUR";
            this.CHK_MESSAGE_ERREUR.Size = new System.Drawing.Size(117, 15);
            this.CHK_MESSAGE_ERREUR.TabIndex = 0;
            this.CHK_MESSAGE_ERREUR.Text = "Afficher les erreurs";
            this.CHK_MESSAGE_ERREUR.UseVisualStyleBackColor = true;
            this.CHK_MESSAGE_ERREUR.CheckedChanged += new System.EventHandler(this.CHK_MESSAGE_ERREUR_CheckedChanged);
            // 
            // CHK_ACTIVE_TRACE
            // 
            this.CHK_ACTIVE_TRACE.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CHK_ACTIVE_TRACE.Location = new System.Drawing.Point(277, 27);
            this.CHK_ACTIVE_TRACE.Name = "CHK_ACTIVE_TRACE";
            this.CHK_ACTIVE_TRACE.Size = new System.Drawing.Size(117, 15);
            this.CHK_ACTIVE_TRACE.TabIndex = 6;
            this.CHK_ACTIVE_TRACE.Text = "Activer la trace";
            this.CHK_ACTIVE_TRACE.UseVisualStyleBackColor = true;
            this.CHK_ACTIVE_TRACE.CheckedChanged += new System.EventHandler(this.CHK_ACTIVE_TRACE_CheckedChanged);
            // 
            // pbAfficheCacheMaintenance
            // 
            this.pbAfficheCacheMaintenance.Image = global::ZalroVan.Properties.Resources.up;
            this.pbAfficheCacheMaintenance.Location = new System.Drawing.Point(409, 7);
            this.pbAfficheCacheMaintenance.Name = "pbAfficheCacheMaintenance";
            this.pbAfficheCacheMaintenance.Size = new System.Drawing.Size(21, 17);
            this.pbAfficheCacheMaintenance.TabIndex = 7;
            this.pbAfficheCacheMaintenance.TabStop = false;
            this.pbAfficheCacheMaintenance.Click += new System.EventHandler(this.pbAfficheCacheMaintenance_Click);
            // 
            // tabComplements
            // 
            this.tabComplements.Controls.Add(this.btBIRubanExcel);
            this.tabComplements.Controls.Add(this.btSuiviTempsOctave);
            this.tabComplements.Location = new System.Drawing.Point(4, 40);
            this.tabComplements.Name = "tabComplements";
            this.tabComplements.Padding = new System.Windows.Forms.Padding(3);
            this.tabComplements.Size = new System.Drawing.Size(452, 114);
            this.tabComplements.TabIndex = 8;
            this.tabComplements.Text = "Compléments";
            this.tabComplements.UseVisualStyleBackColor = true;
            // 
            // btBIRubanExcel
            // 
            this.btBIRubanExcel.Location = new System.Drawing.Point(7, 7);
            this.btBIRubanExcel.Name = "btBIRubanExcel";
            this.btBIRubanExcel.Size = new System.Drawing.Size(221, 23);
            this.btBIRubanExcel.TabIndex = 1;
            this.btBIRubanExcel.Text = "Octave BI - install le ruban Excel";
            this.btBIRubanExcel.UseVisualStyleBackColor = true;
            this.btBIRubanExcel.Visible = false;
            this.btBIRubanExcel.Click += new System.EventHandler(this.btBIRubanExcel_Click);
            // 
            // btSuiviTempsOctave
            // 
            this.btSuiviTempsOctave.Location = new System.Drawing.Point(7, 85);
            this.btSuiviTempsOctave.Name = "btSuiviTempsOctave";
            this.btSuiviTempsOctave.Size = new System.Drawing.Size(221, 23);
            this.btSuiviTempsOctave.TabIndex = 0;
            this.btSuiviTempsOctave.Text = "Suivi de Temps Octave - Addin Outlook";
            this.btSuiviTempsOctave.UseVisualStyleBackColor = true;
            this.btSuiviTempsOctave.Visible = false;
            this.btSuiviTempsOctave.Click += new System.EventHandler(this.btSuiviTempsOctave_Click);
            // 
            // LIB_PARAMETRAGE
            // 
            this.LIB_PARAMETRAGE.BackColor = System.Drawing.Color.Transparent;
            this.LIB_PARAMETRAGE.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LIB_PARAMETRAGE.ForeColor = System.Drawing.SystemColors.Window;
            this.LIB_PARAMETRAGE.Location = new System.Drawing.Point(298, 44);
            this.LIB_PARAMETRAGE.Name = "LIB_PARAMETRAGE";
            this.LIB_PARAMETRAGE.Size = new System.Drawing.Size(97, 41);
            this.LIB_PARAMETRAGE.TabIndex = 45;
            this.LIB_PARAMETRAGE.Text = "Paramétrage";
            this.LIB_PARAMETRAGE.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.LIB_PARAMETRAGE.Click += new System.EventHandler(this.LIB_PARAMETRAGE_Click);
            // 
            // ZE_SQLPRINCIPAL
            // 
            this.ZE_SQLPRINCIPAL.Location = new System.Drawing.Point(587, 544);
            this.ZE_SQLPRINCIPAL.Name = "ZE_SQLPRINCIPAL";
            this.ZE_SQLPRINCIPAL.Size = new System.Drawing.Size(100, 20);
            this.ZE_SQLPRINCIPAL.TabIndex = 47;
            this.ZE_SQLPRINCIPAL.Visible = false;
            // 
            // timerIdle
            // 
            this.timerIdle.Interval = 5000;
            this.timerIdle.Tick += new System.EventHandler(this.timerIdle_Tick);
            // 
            // btReduireMinion
            // 
            this.btReduireMinion.BackColor = System.Drawing.Color.Transparent;
            this.btReduireMinion.FlatAppearance.BorderSize = 0;
            this.btReduireMinion.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btReduireMinion.ForeColor = System.Drawing.Color.Transparent;
            this.btReduireMinion.Image = global::ZalroVan.Properties.Resources.down;
            this.btReduireMinion.Location = new System.Drawing.Point(475, 5);
            this.btReduireMinion.Margin = new System.Windows.Forms.Padding(0);
            this.btReduireMinion.Name = "btReduireMinion";
            this.btReduireMinion.Size = new System.Drawing.Size(20, 20);
            this.btReduireMinion.TabIndex = 68;
            this.btReduireMinion.UseVisualStyleBackColor = false;
            this.btReduireMinion.Click += new System.EventHandler(this.btReduireMinion_Click);
            // 
            // FormMinion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BackgroundImage = global::ZalroVan.Properties.Resources.fond_resident;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(1000, 619);
            this.ControlBox = false;
            this.Controls.Add(this.btReduireMinion);
            this.Controls.Add(this.ZE_SQLPRINCIPAL);
            this.Controls.Add(this.LIB_PARAMETRAGE);
            this.Controls.Add(this.PNL_PARAMETRAGE);
            this.Controls.Add(this.CHK_SAVE_PASSWORD);
            this.Controls.Add(this.LBL_PASSWORD_SAAS);
            this.Controls.Add(this.LBL_CONNEXION);
            this.Controls.Add(this.ZE_PASSWORD_SAAS);
            this.Controls.Add(this.ZE_LOGIN_SAAS);
            this.Controls.Add(this.LBL_ECHANGE);
            this.Controls.Add(this.LBL_LOGIN_SAAS);
            this.Controls.Add(this.PNL_TRANSFERT);
            this.Controls.Add(this.panelMultiCompte);
            this.Controls.Add(this.PNL_CONNEXION);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = global::ZalroVan.Properties.Resources.Octave7;
            this.KeyPreview = true;
            this.Name = "FormMinion";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Octave Résident";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMinion_FormClosing);
            this.Load += new System.EventHandler(this.FormMinion_Load);
            this.Shown += new System.EventHandler(this.FormMinion_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormMinion_KeyDown);
            this.PNL_CONNEXION.ResumeLayout(false);
            this.PNL_CONNEXION.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PIC_PARAM_AVANCE)).EndInit();
            this.panelMultiCompte.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgMultiCompte)).EndInit();
            this.PNL_TRANSFERT.ResumeLayout(false);
            this.PNL_TRANSFERT.PerformLayout();
            this.PNL_PARAMETRAGE.ResumeLayout(false);
            this.PNL_PARAMETRAGE.PerformLayout();
            this.tabParametrage.ResumeLayout(false);
            this.tabImprimantes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PIC_DETAIL_IMPRIMANTE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PIC_UP_IMPRIMANTE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PIC_DOWN_IMPRIMANTE)).EndInit();
            this.tabTelecopie.ResumeLayout(false);
            this.tabDossiers.ResumeLayout(false);
            this.tabDossiers.PerformLayout();
            this.tabConnectivite.ResumeLayout(false);
            this.tabConnectivite.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PIC_ACCESSIBILITE_WSE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PIC_LOGGUE_TSE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PIC_CONNECTIVITE_TSE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PIC_LOGGUE_FTP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PIC_CONNECTIVITE_FTP)).EndInit();
            this.tabParamTSE.ResumeLayout(false);
            this.tabParamTSE.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TRB_COULEUR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TRB_RESOLUTION)).EndInit();
            this.tabInformation.ResumeLayout(false);
            this.tabInformation.PerformLayout();
            this.tabMaintenance.ResumeLayout(false);
            this.tabMaintenance.PerformLayout();
            this.PNL_CACHE_MAINTENANCE.ResumeLayout(false);
            this.PNL_CACHE_MAINTENANCE.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbAfficheCacheMaintenance)).EndInit();
            this.tabComplements.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
