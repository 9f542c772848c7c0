using System;
using System.ComponentModel;
using System.Windows.Forms;
using ZalroVan.FTP;
using TControls;
using static ZalroVan.ConfigurationResident;
using System.Runtime.InteropServices;
using System.Threading;
using System.Net;
using Microsoft.SqlServer.Server;
using System.Text;
using System.Collections.Generic;
using System.Timers;
namespace ZalroVan
{
	public partial class FormMinion : System.Windows.Forms.Form
	{
		#region Variables
		private const int WM_CLOSE = 16;

		// utile pour la fenetre transparente
		public System.Drawing.Point curseur;
		private static frmTse oFrmTse = null;
		#endregion
		#region Composants
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolTip TOOLTIP;
		private System.Windows.Forms.Panel PNL_CONNEXION;
		private System.Windows.Forms.CheckBox CHK_SAVE_PASSWORD;
		private System.Windows.Forms.Label LBL_SERVEUR_SAAS;
		private System.Windows.Forms.TextBox ZE_DOMAINE_SAAS;
		private System.Windows.Forms.Label LBL_DOMAINE_SAAS;
		private System.Windows.Forms.TextBox ZE_SERVEUR_SAAS;
		private System.Windows.Forms.Label LBL_PASSWORD_SAAS;
		private System.Windows.Forms.TextBox ZE_PASSWORD_SAAS;
		private System.Windows.Forms.TextBox ZE_LOGIN_SAAS;
		private System.Windows.Forms.Label LBL_LOGIN_SAAS;
		private System.Windows.Forms.Panel PNL_TRANSFERT;
		private System.Windows.Forms.Label LIB_VITESSE_RECEIVE;
		private System.Windows.Forms.Label LIB_DELIVRESPAROCTAVE;
		private System.Windows.Forms.Label LIB_TRANSMETTREAOCTAVE;
		private System.Windows.Forms.Label LIB_VITESSE_SEND;
		private System.Windows.Forms.ListBox LST_FICHIER_OCTAVE_VERS_LOCAL;
		private System.Windows.Forms.ProgressBar PRG_RECEIVE;
		private System.Windows.Forms.ProgressBar PRG_SEND;
		private System.Windows.Forms.ListBox LST_FICHIER_LOCAL_VERS_OCTAVE;
		private System.Windows.Forms.Label LBL_CONNEXION;
		private System.Windows.Forms.Label LBL_ECHANGE;
		private System.Windows.Forms.Label LIB_ERREUR;
		private System.Windows.Forms.PictureBox PIC_PARAM_AVANCE;
		private System.Windows.Forms.Label LBL_SERVEUR_SECOURS;
		private System.Windows.Forms.TextBox ZE_SERVEUR_SECOURS;
		private System.Windows.Forms.Label lbl_AfficheParamAvance;
		private System.Windows.Forms.Panel PNL_PARAMETRAGE;
		private System.Windows.Forms.Label LIB_PARAMETRAGE;
		private System.Windows.Forms.Label LIB_PARAMRESSOURCESLOCAL;
		private System.Windows.Forms.CheckBox CHK_KILL_SESSION;
		private System.Windows.Forms.Label LBL_CHK_REINIT_SESSION;
		private System.Windows.Forms.CheckBox CHK_FORCE_TSE;
		private System.Windows.Forms.TextBox ZE_SQLPRINCIPAL;
		private System.Windows.Forms.Timer timerIdle;
		private System.Windows.Forms.Button btOPOSPRINT;
		private System.Windows.Forms.TabControl tabParametrage;
		private System.Windows.Forms.TabPage tabImprimantes;
		private System.Windows.Forms.PictureBox PIC_DETAIL_IMPRIMANTE;
		private System.Windows.Forms.Label LIB_SELECTIONIMPRIMANTE;
		private System.Windows.Forms.PictureBox PIC_UP_IMPRIMANTE;
		private System.Windows.Forms.PictureBox PIC_DOWN_IMPRIMANTE;
		private System.Windows.Forms.CheckedListBox LST_IMPRIMANTE;
		private System.Windows.Forms.TabPage tabTelecopie;
		private System.Windows.Forms.Label LIB_SELECTIONFAX;
		private System.Windows.Forms.CheckedListBox LST_FAX;
		private System.Windows.Forms.TabPage tabDossiers;
		private System.Windows.Forms.Label LIB_OCTAVE_VERS_LOCAL_EN_COURSTOF_SIZE2;
		private System.Windows.Forms.Label LIB_ARCHIVE_TOF_SIZE2;
		private System.Windows.Forms.Label LIB_OCTAVE_VERS_LOCAL_EN_COURSTOF_SIZE;
		private System.Windows.Forms.Label LIB_ARCHIVE_TOF_SIZE;
		private System.Windows.Forms.Label LIB_SUPP_ALL_DIR;
		private System.Windows.Forms.Label LIB_LOCAL_VERS_OCTAVE_HISTORIQUE_SIZE2;
		private System.Windows.Forms.Label LIB_LOCAL_VERS_OCTAVE_SIZE2;
		private System.Windows.Forms.Label LIB_OCTAVE_VERS_LOCAL_SIZE2;
		private System.Windows.Forms.Label LIB_OCTAVE_VERS_LOCAL_EN_COURSPOF_SIZE2;
		private System.Windows.Forms.Label LIB_OCTAVE_VERS_LOCAL_EN_COURS_SIZE2;
		private System.Windows.Forms.Label LIB_ARCHIVE_POF_SIZE2;
		private System.Windows.Forms.Label LIB_OCTAVE_VERS_LOCAL_SIZE;
		private System.Windows.Forms.Label LIB_LOCAL_VERS_OCTAVE_SIZE;
		private System.Windows.Forms.Label LIB_LOCAL_VERS_OCTAVE_HISTORIQUE_SIZE;
		private System.Windows.Forms.Label LIB_OCTAVE_VERS_LOCAL_EN_COURSPOF_SIZE;
		private System.Windows.Forms.Label LIB_OCTAVE_VERS_LOCAL_EN_COURS_SIZE;
		private System.Windows.Forms.Label LIB_ARCHIVE_POF_SIZE;
		private System.Windows.Forms.TabPage tabConnectivite;
		private System.Windows.Forms.Label LIB_WEBSERVICE;
		private System.Windows.Forms.Label LIB_LOGGUE_TSE;
		private System.Windows.Forms.Label LIB_CONNECTIVITE_TSE;
		private System.Windows.Forms.Label LIB_LOGGUE_FTP;
		private System.Windows.Forms.Label LIB_CONNECTIVITE_FTP;
		private System.Windows.Forms.PictureBox PIC_ACCESSIBILITE_WSE;
		private System.Windows.Forms.PictureBox PIC_LOGGUE_TSE;
		private System.Windows.Forms.PictureBox PIC_CONNECTIVITE_TSE;
		private System.Windows.Forms.PictureBox PIC_LOGGUE_FTP;
		private System.Windows.Forms.PictureBox PIC_CONNECTIVITE_FTP;
		private System.Windows.Forms.TabPage tabParamTSE;
		private System.Windows.Forms.CheckBox CHK_ALWAYS_ON_TOP;
		private System.Windows.Forms.CheckBox CHK_PASSIVETRANSERT;
		private System.Windows.Forms.CheckBox CHK_SMARTSIZING;
		private System.Windows.Forms.CheckBox CHKL_PLEIN_ECRAN;
		private System.Windows.Forms.Label LIB_COULEUR_TSE;
		private System.Windows.Forms.TrackBar TRB_COULEUR;
		private System.Windows.Forms.Label LIB_COULEUR;
		private System.Windows.Forms.Label LIB_RESOLUTION_TSE;
		private System.Windows.Forms.Label LIB_RESOLUTION;
		private System.Windows.Forms.TrackBar TRB_RESOLUTION;
		private System.Windows.Forms.TabPage tabInformation;
		private System.Windows.Forms.Button BT_SUPPR_OCTAVE_ASSISTANCE;
		private System.Windows.Forms.Label LIB_ASSISTANCE_OCTAVE;
		private System.Windows.Forms.Button BT_ASSISTANCE_OCTAVE;
		private System.Windows.Forms.Label LIB_VERSION_RESIDENT;
		private System.Windows.Forms.TabPage tabMaintenance;
		private System.Windows.Forms.Panel PNL_CACHE_MAINTENANCE;
		private System.Windows.Forms.TextBox ZE_PASSWORD_MAINTENANCE;
		private System.Windows.Forms.Button BT_VOIR_FICHIER_CONFIG;
		private System.Windows.Forms.TextBox ZE_FICHIER_CONFIG;
		private System.Windows.Forms.CheckBox CHK_MESSAGE_ERREUR;
		private System.Windows.Forms.CheckBox CHK_ACTIVE_TRACE;
		private System.Windows.Forms.PictureBox pbAfficheCacheMaintenance;
		private TControls.ImageButton BT_FIN;
		private TControls.ImageButton BT_CONNECT;
		private System.Windows.Forms.Button btMajResidentManuel;
		private System.Windows.Forms.Button btMultiComptes;
		private System.Windows.Forms.Panel panelMultiCompte;
		private System.Windows.Forms.Button btMultiCompteAnnuler;
		private System.Windows.Forms.Button btMultiCompteSelectionner;
		private System.Windows.Forms.DataGridView dgMultiCompte;
		private System.Windows.Forms.DataGridViewTextBoxColumn Login;
		private System.Windows.Forms.Button btMultiCompteSupprimer;
		private System.Windows.Forms.Button BT_PLEIN_ECRAN;
		private System.Windows.Forms.Button btTestConnexion;
		private System.Windows.Forms.Button btTestConnexionContinu;
		private System.Windows.Forms.Button btReduireMinion;
		private System.Windows.Forms.TabPage tabComplements;
		private System.Windows.Forms.Button btBIRubanExcel;
		private System.Windows.Forms.Button btSuiviTempsOctave;
		private System.Windows.Forms.TextBox tb_Trace;
		private TControls.ImageButton BT_OUVRE_REPERTOIRE_OCTAVE;
		private System.Windows.Forms.Label LIB_ENVOYEVERSOCTAVE;
		#endregion
		#region Interface de l'instance unique
		static private FormMinion singleton;
		private System.Collections.ArrayList oImprimanceCoche;
       
        private const string tailleFormat = "{0} {1}";
        private bool bMessage = false;

		static public FormMinion Get()
		{
			if ( singleton == null )
			{
				singleton = new FormMinion ();
			}
			return singleton;
		}

		#endregion

		#region Timeout de l'agent

        [DllImport("user32.dll")]
        static extern bool GetLastInputInfo(ref LASTINPUTINFO plii);
		
		private long TimeoutAgent { get; set; }
		
		#endregion
		#region Questions par rapport a TSE
		
		// 
		// Rustine : parser le titre de la fenetre TSE
		//
		[DllImport("user32.dll", SetLastError = true)]
	    static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        [DllImport("user32.dll" , SetLastError = true)]
        static extern IntPtr FindWindowEx(IntPtr hwndParent, IntPtr hwndChildAfter, string lpszClass, string lpszWindow);

        [DllImport("user32.dll")]
		static extern IntPtr GetDesktopWindow();

        [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        static extern int GetWindowText(IntPtr hWnd, StringBuilder lpString, int nMaxCount);

        [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        static extern int GetWindowTextLength(IntPtr hWnd);

        [DllImport("user32.dll", SetLastError = true)]
        static extern IntPtr SendMessage(System.Runtime.InteropServices.HandleRef hWnd, uint Msg, IntPtr wParam, IntPtr lParam);

		public bool bConnectTse { get; set; }
		
		#endregion
		#region Gestion des bouton cochés
		
		#endregion
		#region Connexion internet
		
		#endregion
		#region Url de téléchargement
		public static string UrlDownloadGenerique
		{
			get { return "https://downloads.example/support/downloads/{0}"; }
		}

		public static string UrlAssistance
		{
			get { return string.Format(UrlDownloadGenerique, "OctaveAssistance.exe"); }
		}

		public static string UrlPrintPDF
		{
			get { return string.Format(UrlDownloadGenerique, "PrintPDF.exe"); }
		}

		public static string UrlPrintToOpos
		{
			get { return string.Format(UrlDownloadGenerique, "PrintToOpos.exe"); }
		}

		public static string UrlClickOnce
		{
			get { return "https://clickonce.example/{0}"; }
		}

		public static string UrlBiRubanExcel
		{
			get { return string.Format(UrlClickOnce, "OctaveBIRubanExcel/setup.exe"); }
		}

		public static string UrlGestionTemps
		{
			get { return string.Format(UrlClickOnce, "OctaveGestionTemps/setup.exe"); }
		}
		#endregion
		#region Ecran principal
		private string wwMultiCompteSelected = string.Empty;

		/// <summary>
		/// Constructeur
		/// </summary>
		private FormMinion()
		{
            try
            {
                InitializeComponent ();
                FTP.FTP.StatusChange        += AnalyseConnectivite;

                // pour éviter d'avoir n'importe quoi dans le champ à l'affichage
                LIB_ASSISTANCE_OCTAVE.Text     = string.Empty;

                // Controle l'existance des répertoires et créée si besoin
                Commun.ControleDossier();

                // Affiche les taille des répertoires
                AnalyseTailleDossier();

                // Affiche le fond du panel de connection
                SetTextLibErreur(string.Empty);

                // Pour afficher le parametrage minimal de l'ecran, à l'échelle de la police comme les contrôles (dessinés en 6 x 13)
                Size = new System.Drawing.Size((int)Math.Round(500 * CurrentAutoScaleDimensions.Width / 6F), (int)Math.Round(309 * CurrentAutoScaleDimensions.Height / 13F));

                // Ajuste les libellé de l'écran
                LBL_LOGIN_SAAS.Parent    = LBL_SERVEUR_SAAS.Parent;
                LBL_LOGIN_SAAS.Bounds    = LBL_SERVEUR_SAAS.Bounds;
                ZE_LOGIN_SAAS.Parent     = ZE_SERVEUR_SAAS.Parent;
                ZE_LOGIN_SAAS.Bounds     = ZE_SERVEUR_SAAS.Bounds;
                LBL_PASSWORD_SAAS.Parent = LBL_SERVEUR_SECOURS.Parent;
                LBL_PASSWORD_SAAS.Bounds = LBL_SERVEUR_SECOURS.Bounds;
                ZE_PASSWORD_SAAS.Parent  = ZE_SERVEUR_SECOURS.Parent;
                ZE_PASSWORD_SAAS.Bounds  = ZE_SERVEUR_SECOURS.Bounds;
                CHK_SAVE_PASSWORD.Parent = LBL_DOMAINE_SAAS.Parent;
                CHK_SAVE_PASSWORD.Bounds = LBL_DOMAINE_SAAS.Bounds;

                PNL_TRANSFERT.Bounds       = PNL_CONNEXION.Bounds;
                PNL_PARAMETRAGE.Bounds     = PNL_CONNEXION.Bounds;

                // Affiche les liste des imprimantes et fax
                AfficheListeImprimante();
                AfficheListeTelecopieur();
                AccessibiliteWSE();
                FTP.FTP.AccessibiliteFtp(false);
                // Pour bouger la fenetre
                MouseMove += new System.Windows.Forms.MouseEventHandler(TranspWin_MouseMove);
                MouseDown += new System.Windows.Forms.MouseEventHandler(TranspWin_MouseDown);
                MouseUp   += new System.Windows.Forms.MouseEventHandler(TranspWin_MouseUp);
                Left       = System.Windows.Forms.Screen.GetWorkingArea(this).Right - Width ;
                Top        = System.Windows.Forms.Screen.GetWorkingArea(this).Bottom - Height;

                // on récupère les infos de connexion 
                ZE_DOMAINE_SAAS.Text       = ConfigResident.Domaine ;
				Commun.DomaineDuFichierConfig = ZE_DOMAINE_SAAS.Text.ToUpper();
                ZE_SERVEUR_SAAS.Text       = ConfigResident.Tse1 ;
                ZE_SERVEUR_SECOURS.Text    = ConfigResident.Tse2 ;
                ZE_PASSWORD_SAAS.Text      = ConfigResident.EnregistreMotDePasse ? ConfigResident.MotDePasse : string.Empty;
                
                // Ne pas supprimer ce bloc !
                ZE_SQLPRINCIPAL.Text       = ConfigResident.Sql ;
                if ( ZE_PASSWORD_SAAS.Text.Length > 0 )
                {
                    CHK_SAVE_PASSWORD.Checked = true;
                }
                            
                ZE_LOGIN_SAAS.Text                           = ConfigResident.Identifiant ;
				CHKL_PLEIN_ECRAN.Checked                     = ConfigResident.PleinEcran;
				CHK_SMARTSIZING.Checked                      = ConfigResident.SmartSizing;
				CHK_ALWAYS_ON_TOP.Checked                    = ConfigResident.AlwaysOnTop;
				CHK_PASSIVETRANSERT.Checked                  = ConfigResident.PassiveTransfer;
				TRB_COULEUR.Value                            = ConfigResident.Couleurs;
				CorrigeLegendeCouleur();
				TRB_RESOLUTION.Value                         = ConfigResident.Resolution;
				CorrigeLegendeResolution();
				
				// voir si le reident est toujours à jour
				try
				{
                    var fileInfo = new System.IO.FileInfo(Commun.csCheminOctavePrintPDF);
                    if ( fileInfo.CreationTime < DateTime.Now.AddDays ( -15 ) )
					{
                        string printPDF = Commun.csCheminOctavePrintPDF;
                        string filePath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.IO.Path.GetFileName(printPDF));
                        using ( var client = new System.Net.WebClient() )
                        {
                            Uri uri = new Uri ( UrlPrintPDF );
                            client.DownloadFile ( uri, filePath );
                            using ( System.Net.HttpWebResponse response = client.GetType ().GetField ( "m_WebResponse", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic )?.GetValue ( client ) as System.Net.HttpWebResponse )
                            {
                                Trace.WriteTrace ( response != null && response.StatusCode == HttpStatusCode.OK ? "Téléchargement PrintPDF.exe : OK => " + (int)response.StatusCode + " - " + response.StatusDescription : response != null && response.StatusCode != HttpStatusCode.OK ? "Téléchargement PrintPDF.exe : KO => " + (int)response.StatusCode + " - " + response.StatusDescription : "Téléchargement PrintPDF.exe : KO => sans réponse http" );
                            }
                        }
                        System.IO.File.Delete(printPDF);
                        System.IO.File.Move(filePath, printPDF);
                        Trace.WriteTrace("Remplacement PrintPDF.exe : OK");
                    }
                }
                catch (Exception ex)
                {
                    Trace.WriteTrace("Téléchargement PrintPDF.exe : KO => " + ex.Message);
                }

                // voir si le OctavePrintToOpos est toujours à jour
                try
                {
                    var fileInfo = new System.IO.FileInfo(Commun.csCheminOctavePrintToOpos);
                    if (fileInfo.CreationTime < DateTime.Now.AddDays(-15))
                    {
                        string OctavePrintToOpos = Commun.csCheminOctavePrintToOpos;
                        string filePath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.IO.Path.GetFileName(OctavePrintToOpos));
                        using (var client = new System.Net.WebClient())
                        {
                            Uri uri = new Uri(UrlPrintToOpos);
                            client.DownloadFile(uri, filePath);
                            using (System.Net.HttpWebResponse response = client.GetType().GetField("m_WebResponse", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)?.GetValue(client) as System.Net.HttpWebResponse)
                            {
                                Trace.WriteTrace(response != null && response.StatusCode == HttpStatusCode.OK ? "Téléchargement PrintToOpos.exe : OK => " + (int)response.StatusCode + " - " + response.StatusDescription : response != null && response.StatusCode != HttpStatusCode.OK ? "Téléchargement PrintToOpos.exe : KO => " + (int)response.StatusCode + " - " + response.StatusDescription : "Téléchargement PrintToOpos.exe : KO => sans réponse http");
                            }
                        }
                        System.IO.File.Delete(OctavePrintToOpos);
                        System.IO.File.Move(filePath, OctavePrintToOpos);
                        Trace.WriteTrace("Remplacement PrintToOpos.exe : OK");
                    }
                }
                catch (Exception ex)
                {
                    Trace.WriteTrace("Téléchargement PrintToOpos.exe : KO => " + ex.Message);
                }

                UpdateOposStatus();

                // Detection des possibilités de l'imprimante chèque
                try
                {
                    Trace.WriteTrace("Teste l'utilisation possible de l'imprimante cheque");
                    string wwReponse = EvenementCanalNomme.PrintToOpos("TestCheque", "OCTAVETICKET", string.Empty);
                    if (!string.IsNullOrEmpty(wwReponse) && wwReponse.StartsWith("ERREUR"))
                    {
                        throw new Exception(wwReponse);
                    }
                    ConfigResident.ChequeOPOS = true;
                }
                catch (Exception ex)
                {
                    Trace.WriteTrace("Pas d'impression cheque : " + ex.Message);
                    ConfigResident.ChequeOPOS = false;
                }

                // MultiCompte Detection
                if (ListerMultiCompte().Count > 0)
                {
                    this.btMultiComptes.Visible = true;
                }
                else
                {
                    this.btMultiComptes.Visible = false;
                }
            }
            catch (Exception ex)
            {
                Commun.AfficheErreur(ex);
                ZalroVan.JournalErreurResident.AjoutJournalErreur(ConfigResident.Identifiant
                    , "ERREUR"
                    , System.DateTime.Now
                    , System.DateTime.Now
                    , ex.ToString());
            }
		}

        public static void UpdateOposStatus()
        {
            try
            {
                string wwReponse = EvenementCanalNomme.PrintToOpos("Test", "OCTAVETICKET", string.Empty);
                if (!string.IsNullOrEmpty(wwReponse) && wwReponse.StartsWith("ERREUR"))
                {
                    throw new Exception(wwReponse);
                }
                ConfigResident.ImpressionOPOS = true;
            }
            catch(Exception ex)
            {
                Trace.WriteTrace("Impression OPOS Impossible : " + ex.Message);
                ConfigResident.ImpressionOPOS = false;
            }
        }
        

		#endregion
		#region Gestion des threads
		private Thread ThreadTestConnexionContinu { get; set; }
		private Thread ThreadLocalVersOctave { get; set; }
		private Thread ThreadOctaveVersLocal { get; set; }
		private Thread ThreadImpression { get; set; }
		private Thread ThreadNotification { get; set; }
		private Thread ThreadUploadFichiers { get; set; }
		public Thread ThreadPingPong { get; set; }
		private System.Timers.Timer TimerVerifThreads { get; set; }
		private DateTime DateDernierPingPonctuel { get; set; }
		#endregion

		#region Delegates
		public void SetTextLibErreur(string csTexte )
		{
			if (this.InvokeRequired) 
			{ 
				SetTextLibErreurCallBack svc = new SetTextLibErreurCallBack(SetTextLibErreur); 
				this.Invoke(svc, new object[]{ csTexte });
			} 
			else 
			{
				LIB_ERREUR.Text = csTexte ;
			}	
		}
		#endregion
		
		#region Evenements graphiques sur l'affichage
		private void FormMinion_Load(object sender, EventArgs e)
		{
            try
            {
                Thread treadInitialiseConnexionInternet = new Thread(InitialiseConnexionInternet);
                treadInitialiseConnexionInternet.Start();
            }
            catch { }

            try {
				// on affiche la version pour verification
				try {
                    LIB_VERSION_RESIDENT.Text = "Version de OctaveRésident : " +  UpdateApp.Version.ToString();
				}
				catch (Exception) {
                    LIB_VERSION_RESIDENT.Text = "Version de OctaveRésident : inconnue";
				}
				
				// on affiche la fenetre
				Show();
				BringToFront();
				Application.DoEvents();
				
				// on active localisation dans le champ idoine
				if ( ZE_LOGIN_SAAS.Text.Length > 0 )
				{
					ZE_PASSWORD_SAAS.Focus ();
				}
				else
				{
					ZE_LOGIN_SAAS.Focus ();
				}
			}
			catch (Exception ex)
			{
				// on met en trace
				Commun.AfficheErreur(ex);
			}
			finally
			{
				// on met à jour le fichier d'erreur
				Commun.GenereFichierErreur("FIN CHARGEMENT");
			}
		}
		private void FormMinion_Shown(object sender, EventArgs e)
		{
			string autoConnectFilePath = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "autoconnect.octv");
            if (System.IO.File.Exists(autoConnectFilePath))
            {
                try
                {
                    //Passé un délai trop important on annule le processus (15 minutes)
                    if(new System.IO.FileInfo(autoConnectFilePath).LastWriteTime > DateTime.Now.AddMinutes(-15))
                    {
                        string cryptData;
                        using (var sr = new System.IO.StreamReader(autoConnectFilePath))
                        {
                            cryptData = sr.ReadToEnd().Trim();
                        }
                        CryptageTexte csCryptage = new ZalroVan.CryptageTexte();
                        var autoData = csCryptage.Decrypt(cryptData).Split(new string[] { "|" }, StringSplitOptions.None);
                        ZE_LOGIN_SAAS.Text = autoData[0];
                        ZE_PASSWORD_SAAS.Text = autoData[1];
                        this.BT_CONNECT_Click(null, null);
                    }
                }
                catch { }
                try
                {
                    System.IO.File.Delete(autoConnectFilePath);
                }
                catch { }
            }
        }

        private void FormMinion_FormClosing(object sender, FormClosingEventArgs e)
		{
			try
			{
				// Notifie les composant de l'arret
				Commun.wwArretDuResidentEnCours = true;
				// On arrete les timers
				try 
				{
					TimerVerifThreads.Stop();
				}
				catch {}
				
				// on arrete propremetn les threads

				if (ThreadPingPong != null)
				{
					try
					{
						ThreadPingPong.Abort();
					}
					catch
					{}
				}
				
				if ( ThreadUploadFichiers != null )
				{
					try
					{
						ThreadUploadFichiers.Abort();
					}
					catch
					{}
				}
				
				if ( ThreadTestConnexionContinu != null )
				{
					try
					{
						ThreadTestConnexionContinu.Abort();
					}
					catch
					{}
				}
				
				if ( ThreadLocalVersOctave != null )
				{
					try
					{
						ThreadLocalVersOctave.Abort();
					}
					catch
					{}
				}
				
				if ( ThreadOctaveVersLocal != null )
				{
					try
					{
						ThreadOctaveVersLocal.Abort();
					}
					catch
					{}
				}
				
				if ( ThreadImpression != null )
				{
					try
					{
						ThreadImpression.Abort();
					}
					catch
					{}
				}
				
				if ( ThreadNotification != null )
				{
					try
					{
						ThreadNotification.Abort();
					}
					catch
					{}
				}
				
				//
				// Liberation des composants
				//
				foreach (System.ComponentModel.Component composant in components.Components)
				{
					if ( composant is NotifyIcon )
					{
						( ( NotifyIcon ) composant ).Visible = false ;
						composant.Dispose () ;
						components.Remove ( composant ) ;
					}
				}
			}
			catch (Exception ex)
			{
                // on trace l'erreur dans les journaux
                JournalErreurResident.AjoutJournalErreur(ConfigResident.Identifiant
					, "ERREUR"
					, System.DateTime.Now
					, System.DateTime.Now
					, ex.ToString()
					);
				
				Commun.AfficheErreur(ex);
			}
		}
		
		private static void InitialiseConnexionInternet()
		{
			// simplement pour initaliser la connexion internet
			IsConnexionInternetOk();
		}
		#endregion
		#region Evenements graphics sur la connexion
		/// <summary>
		/// Quand on change l'état de la check, on doit aussi changer la zone de texte.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void CHK_SAVE_PASSWORD_CheckedChanged(object sender, EventArgs e)
		{
            if (!CHK_SAVE_PASSWORD.Checked)
            {
                ZE_PASSWORD_SAAS.Text = string.Empty;
                if (RecupererInfosCompte(ZE_LOGIN_SAAS.Text) != string.Empty)
                {
                    AjouterMultiCompte(ZE_LOGIN_SAAS.Text, string.Empty, ZE_SERVEUR_SAAS.Text, ZE_SERVEUR_SECOURS.Text);
                }
            }
			ConfigResident.EnregistreMotDePasse = CHK_SAVE_PASSWORD.Checked;
		}
		#endregion
		#region Evenements graphics sur l'echange

		#endregion
		#region Evenements graphiques sur le Menu
		
		#region Message erreur
		
		private void CHK_MESSAGE_ERREUR_CheckedChanged(object sender, EventArgs e)
		{
			Program.bShowMessageErreur = CHK_MESSAGE_ERREUR.Checked;
		}
		
		#endregion
		#region Trace
		private void CHK_ACTIVE_TRACE_CheckedChanged(object sender, EventArgs e)
		{
			ConfigResident.ActiveTraceLog = CHK_ACTIVE_TRACE.Checked;
		}
		#endregion
		#region Basculement echange/connexion

		
		private void LBL_ECHANGE_Click(object sender, EventArgs e)
		{
		    // quand on clique sur le titre echange
			try
			{
				ActiveOnglet(Onglet.Echange);
			}
			catch (Exception ex)
			{
                // on trace l'erreur dans les journaux
                JournalErreurResident.AjoutJournalErreur(ConfigResident.Identifiant
					, "ERREUR"
					, System.DateTime.Now
					, System.DateTime.Now
					, ex.ToString()
					);
				
				Commun.AfficheErreur(ex);
			}
		}
		
		private void LBL_CONNEXION_Click(object sender, EventArgs e)
		{
		    // retour a la page connexion
			try
			{
				ActiveOnglet(Onglet.Connexion);
			}
			catch (Exception ex)
			{
                // on trace l'erreur dans les journaux
                JournalErreurResident.AjoutJournalErreur(ConfigResident.Identifiant
					, "ERREUR"
					, System.DateTime.Now
					, System.DateTime.Now
					, ex.ToString()
					);
				
				Commun.AfficheErreur(ex);
			}
		}
		#endregion
		#region On peu bouger la fenetre
		/// <summary>
		/// On bouge la fenetre
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public void TranspWin_MouseMove (object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (curseur != System.Drawing.Point.Empty) 
			{
				Location = new System.Drawing.Point (Location.X + (e.X - curseur.X), Location.Y + (e.Y - curseur.Y));
			}
		}

		/// <summary>
		/// Gere la position de la souris au click
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public void TranspWin_MouseDown (object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (curseur == System.Drawing.Point.Empty) 
			{
				curseur = new System.Drawing.Point (e.X, e.Y);				
			}
		}
		
		/// <summary>
		/// Reset la position de la souris au relatcher
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public void TranspWin_MouseUp (object sender, System.Windows.Forms.MouseEventArgs e)
		{
			curseur = System.Drawing.Point.Empty;
		}
		#endregion
		#endregion
		
		public IContainer Components { get { return components; } }
	}
}
