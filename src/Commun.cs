using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Management;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using static ZalroVan.ConfigurationResident;
using ZalroVan.FTP;
using ZalroVan.WebServices;

namespace ZalroVan
{
    /// <summary>
    /// Classe de regroupement de fonctions communes.
    /// </summary>
    public static class Commun
    {

        /// <summary>
        /// Service web pour les échanges résidents.
        /// </summary>
        private static EchangeResident _WseEchangeResident = null;
        /// <summary>
        /// Service web de suivi.
        /// </summary>
        private static Suivi _WseSuivi = null;
        /// <summary>
        /// Service web pour la connexion SAAS.
        /// </summary>
        private static ConnexionSaas _WseConnexionSaas = null;
        /// <summary>
        /// Lecteur du poste.
        /// </summary>
        private static string _csLecteur = string.Empty;

        /// <summary>
        /// Signifie que le résident est en train d'envoyer son journal d'erreur
        /// </summary>
        public static bool wwIsEnvoiJournalErreurEnCours = false;
        /// <summary>
        /// Signifie que la trace contunue est en cours
        /// </summary>
        public static bool wwIsActiveTraceContinue = false;
        /// <summary>
        /// Signifie que la fenêtre Ping Pong va s'afficher en cas d'erreur ou de problème de connexion avec Octave
        /// </summary>
        public static bool wwIsAfficheErreurPingPong = false;
        //17012013 Délai maximum pour lequel, ZalroVan affiche un message d'erreur
        public static int wwDelaiErreurPingPong = 10;
        /// <summary>
        /// Signifie que le domaine n'est plus celui définit dans le fichier config
        /// </summary>
        public static string DomaineDuFichierConfig = string.Empty;
        /// <summary>
        /// Sauvegarde la clé personnelle temporelle
        /// </summary>
        private static string _KeyPersonnelleTemporelle = string.Empty;

        public static string wwTraceConnexion = string.Empty;

        private static string _CheminOctavePrintToOpos = string.Empty;
        private static string _CheminOctavePrintPDF = string.Empty;

        #region Propriétés

        //19102012
        /// <summary>
        /// Renvoie la clé personnelle temporelle
        /// </summary>
        public static string KeyPersonnelleTemporelle
        {
            get
            {
                // The key is cached once it is non-empty. A failed or empty call is swallowed and
                // tried again on the next read.
                if (string.IsNullOrEmpty(_KeyPersonnelleTemporelle))
                {
                    try
                    {
                        _KeyPersonnelleTemporelle = WseEchangeResident.GetKeyPersonnelleTemporelle(new CryptageTexte("<CLE_CRYPTAGE>").Encrypt(ConfigResident.Identifiant + "|" + ConfigResident.MotDePasse));
                    }
                    catch
                    { }
                }
                return _KeyPersonnelleTemporelle;
            }
            set
            {
                _KeyPersonnelleTemporelle = value;
            }
        }

        //06122012 Ajout propriétés
        public static bool wwRemoteApp
        {
            get
            {
                // L'utilisateur a-t-il accès au remoteapp ? Un échec du service vaut non.
                try
                {
                    return WseEchangeResident.IsOctaveRemoteApp(KeyPersonnelleTemporelle, ConfigResident.Identifiant);
                }
                catch
                {
                    return false;
                }
            }
        }
        /// <summary>
        /// Renvoie l'adresse MAC du poste d'exécution.
        /// </summary>
        public static string MacAdresse
        {
            get
            {

                string vMacAddresse = string.Empty;
                
                try
                {

                    // WMI query over adapter configurations. Only adapters with IP enabled are
                    // considered.
                    using (ManagementClass vMC = new ManagementClass("Win32_NetworkAdapterConfiguration"))
                    {
                        using (ManagementObjectCollection vMOC = vMC.GetInstances())
                        {

                            foreach (ManagementObject vCurMOC in vMOC)
                            {
                                if ((bool)vCurMOC["IPEnabled"])
                                {
                                    // There is no break, so when several adapters qualify, the
                                    // last one enumerated wins. If none qualifies, the result
                                    // stays empty.
                                    vMacAddresse = vCurMOC["MacAddress"].ToString();
                                }
                            }

                        }
                    }

                }
                catch
                {
                    // If WMI fails, the machine name is used instead, cut to its first 20
                    // characters.
                    if (Environment.MachineName.Length >= 20)
                    {
                        vMacAddresse = Environment.MachineName.Substring(0, 20);
                    }
                    else
                    {
                        vMacAddresse = Environment.MachineName;
                    }
                }

                return vMacAddresse;

            }
        }
        /// <summary>
        /// Compteur des allé-retours FTP
        /// </summary>
        public static int wwCompteurFtp { get; set; }
        /// <summary>
        /// Chemin du FTP de réception des TOF/TTX.
        /// </summary>
        public static string wwFTPHote { get; set; }
        /// <summary>
        /// Service web pour les échanges résidents.
        /// </summary>
        public static EchangeResident WseEchangeResident
        {
            get
            {

                if (_WseEchangeResident == null)
                {
                    _WseEchangeResident = new EchangeResident();
                }
                return _WseEchangeResident;

            }
        }
        /// <summary>
        /// Service web de suivi.
        /// </summary>
        public static Suivi WseSuivi
        {
            get
            {

                if (_WseSuivi == null)
                {
                    _WseSuivi = new Suivi();
                }
                return _WseSuivi;

            }
        }
        /// <summary>
        /// Service web pour la connexion SAAS.
        /// </summary>
        public static ConnexionSaas WseConnexionSaas
        {
            get
            {

                if (_WseConnexionSaas == null)
                {
                    _WseConnexionSaas = new ConnexionSaas();
                }
                return _WseConnexionSaas;

            }
        }
        /// <summary>
        /// Lecteur du poste.
        /// </summary>
        private static string csLecteur
        {
            get
            {

                // The drive is worked out once and cached for the life of the process.
                if (String.IsNullOrEmpty(_csLecteur))
                {

                    string vCheminX = Environment.GetFolderPath(Environment.SpecialFolder.System);

                    //partage réseau, xp embarqué
                    if (vCheminX.ToUpper().Contains(@"\\"))
                    {

                        // For a system folder on a network share, the root is rebuilt as
                        // \\server\share from the first two path segments, e.g.
                        // \\srv\share\Windows\system32 gives \\srv\share.
                        string[] vTab = vCheminX.Split(new string[] { @"\" }, StringSplitOptions.RemoveEmptyEntries);

                        if (vTab.Length >= 2)
                        {
                            _csLecteur = string.Format(@"\\{0}\{1}", vTab[0], vTab[1]);
                        }

                    }
                    //normal
                    else
                    {
                        // Otherwise only the drive is kept, e.g. C:\Windows\system32 gives "C:".
                        // Sans lettre de lecteur (Mono), le lecteur est la racine du système de fichiers.
                        _csLecteur = vCheminX.Contains(":") ? vCheminX.Substring(0, vCheminX.IndexOf(":")) + ":" : string.Empty;
                    }
                    
                }

                return _csLecteur;

            }
        }
        /// <summary>
        /// Chemin du dossier d'installation d'Octave.
        /// </summary>
        public static string csCheminOctave
        {
            get
            {
                return Path.Combine(csLecteur + Path.DirectorySeparatorChar, "Octave");
            }
        }

        //05032012
        /// <summary>
        /// Chemin du lanceur OctaveAssistance.exe d'Octave.
        /// </summary>
        public static string csCheminOctaveAssistance
        {
            get
            {

                return Path.Combine(csCheminOctave, "OctaveAssistance.exe");

            }
        }

        //23072012
        /// <summary>
        /// Chemin du lanceur PrintToOpos.exe d'Octave.
        /// </summary>
        public static string csCheminOctavePrintToOpos
        {
            get
            {

                if (string.IsNullOrEmpty(_CheminOctavePrintToOpos))
                {

                    //dossier prédéfini
                    string csFile = string.Empty;
                    // First candidate is Octave\PrintToOpos\PrintToOpos.exe on the system drive.
                    if (File.Exists(csFile = Path.Combine(Path.Combine(csCheminOctave, "PrintToOpos"), "PrintToOpos.exe")))
                    {
                        _CheminOctavePrintToOpos = csFile;
                    }
                    //ancienne méthode, résident dans le dossier d'installation sous windows programFiles
                    if (File.Exists(csFile = Path.Combine(Path.Combine(Path.GetDirectoryName(typeof(Commun).Assembly.Location), "PrintToOpos"), "PrintToOpos.exe")))
                    {
                        _CheminOctavePrintToOpos = csFile;
                    }

                }

                return _CheminOctavePrintToOpos;

            }
        }

        //10012013
        /// <summary>
        /// Chemin du lanceur PrintPDF.exe d'Octave.
        /// </summary>
        public static string csCheminOctavePrintPDF
        {
            get
            {

                if (string.IsNullOrEmpty(_CheminOctavePrintPDF))
                {

                    //dossier prédéfini
                    string csFile = string.Empty;
                    // Same lookup as PrintToOpos: the Octave folder first, then the assembly
                    // folder, which overrides it when both exist.
                    if (File.Exists(csFile = Path.Combine(Path.Combine(csCheminOctave, "PrintPDF"), "PrintPDF.exe")))
                    {
                        _CheminOctavePrintPDF = csFile;
                    }
                    //ancienne méthode, résident dans le dossier d'installation sous windows programFiles
                    if (File.Exists(csFile = Path.Combine(Path.Combine(Path.GetDirectoryName(typeof(Commun).Assembly.Location), "PrintPDF"), "PrintPDF.exe")))
                    {
                        _CheminOctavePrintPDF = csFile;
                    }

                }

                return _CheminOctavePrintPDF;

            }
        }

        /// <summary>
        /// Chemin du fichier de paramètres.
        /// </summary>
        public static string csCheminFichierAppConfig
        {
            get
            {
                return Path.Combine(csCheminOctave, "ZalroVan.config");
            }
        }
        /// <summary>
        /// Chemin des fichiers de logs.
        /// </summary>
        public static string csCheminOctaveLogs
        {
            get
            {
                return Path.Combine(csCheminOctave, "Logs") + Path.DirectorySeparatorChar;
            }
        }
        /// <summary>
        /// Chemin du fichier d'erreurs.
        /// </summary>
        public static string csCheminFichierErreur
        {
            get
            {
                // The yyyyMM suffix starts a new error file each month. The path is rebuilt on
                // every read, so a write just after midnight on the last day of a month goes to
                // the new month's file.
                return Path.Combine(csCheminOctave, "Logs", string.Format("ZalroVanErreur_{0:yyyy}{0:MM}.txt", DateTime.Today));
            }
        }
        /// <summary>
        /// Chemin du dossier d'expédition.
        /// </summary>
        public static string csDossierExpeditor
        {
            get
            {
                return Path.Combine(csCheminOctave, "Expeditor");
            }
        }
        /// <summary>
        /// Chemin du dossier de réception.
        /// </summary>
        public static string csDossierOctaveVersLocal
        {
            get
            {
                return Path.Combine(csCheminOctave, "OctaveVersLocal");
            }
        }
        /// <summary>
        /// Chemin du dossier "EnCours" de réception.
        /// </summary>
        public static string csDossierOctaveVersLocalEnCours
        {
            get
            {
                return Path.Combine(csCheminOctave, "OctaveVersLocal", "EnCours");
            }
        }
        //05032012 Réception des pof sur demande
        /// <summary>
        /// Chemin du dossier de réception spécifique au fichiers pof sur demande depuis le saas.
        /// </summary>
        public static string csDossierOctaveVersLocalSurDemande
        {
            get
            {
                return Path.Combine(csCheminOctave, "OctaveVersLocalSurDemande");
            }
        }
        /// <summary>
        /// Chemin du dossier "EnCours" de réception des pof sur demande depuis le saas.
        /// </summary>
        public static string csDossierOctaveVersLocalSurDemandeEnCours
        {
            get
            {
                return Path.Combine(csCheminOctave, "OctaveVersLocalSurDemande", "EnCours");
            }
        }
        /// <summary>
        /// Chemin du dossier "Erreur" de réception des pof sur demande depuis le saas.
        /// </summary>
        public static string csDossierOctaveVersLocalSurDemandeErreur
        {
            get
            {
                return Path.Combine(csCheminOctave, "OctaveVersLocalSurDemande", "Erreur");
            }
        }
        /// <summary>
        /// Chemin du dossier "EnCoursPof" de réception.
        /// </summary>
        public static string csDossierOctaveVersLocalEnCoursPof
        {
            get
            {
                return Path.Combine(csCheminOctave, "OctaveVersLocal", "EnCoursPof");
            }
        }
        /// <summary>
        /// Chemin du dossier "EnCoursTof" de réception.
        /// </summary>
        public static string csDossierOctaveVersLocalEnCoursTof
        {
            get
            {
                return Path.Combine(csCheminOctave, "OctaveVersLocal", "EnCoursTof");
            }
        }
        //08082012 : Archive réception
        /// <summary>
        /// Chemin du dossier "ArchivePof" de réception.
        /// </summary>
        public static string csDossierOctaveVersLocalArchivePof
        {
            get
            {
                return Path.Combine(csCheminOctave, "OctaveVersLocal", "ArchivePof");
            }
        }
        /// <summary>
        /// Chemin du dossier "ArchiveTof" de réception.
        /// </summary>
        public static string csDossierOctaveVersLocalArchiveTof
        {
            get
            {
                return Path.Combine(csCheminOctave, "OctaveVersLocal", "ArchiveTof");
            }
        }

        /// <summary>
        /// Chemin du dossier d'envoi.
        /// </summary>
        public static string csDossierLocalVersOctave
        {

            get
            {
                return Path.Combine(csCheminOctave, "LocalVersOctave");
            }

        }

        /// <summary>
        /// Chemin du dossier d'envoi des fichiers transférés.
        /// </summary>
        public static string csDossierLocalVersOctaveHistorique
        {

            get
            {
                return Path.Combine(csCheminOctave, "LocalVersOctave", "Historique");
            }

        }

        #endregion

        #region Méthodes

        /// <summary>
        /// Méthode de copie de répertoires.
        /// </summary>
        /// <param name="vSrcPath">Chemin du dossier source.</param>
        /// <param name="vDstPath">Chemin du dossier de destination.</param>
        public static void CopyDirectory(string vSrcPath, string vDstPath)
        {

            // Ensures a trailing separator so that the file names below can be appended by plain
            // concatenation. An empty vDstPath throws here.
            if (vDstPath[vDstPath.Length - 1] != Path.DirectorySeparatorChar)
            {
                vDstPath += Path.DirectorySeparatorChar.ToString();
            }
            if (!Directory.Exists(vDstPath))
            {
                Directory.CreateDirectory(vDstPath);
            }

            String[] vFileList = Directory.GetFileSystemEntries(vSrcPath);
            foreach (string vFile in vFileList)
            {

                // Subfolders are copied recursively. Existing destination files are overwritten.
                if (Directory.Exists(vFile))
                {
                    CopyDirectory(vFile, vDstPath + Path.GetFileName(vFile));
                }
                else
                {
                    File.Copy(vFile, vDstPath + Path.GetFileName(vFile), true);
                }

            }

        }

        /// <summary>
        /// Méthode de création d'un fichier de raccourci vers le programme.
        /// </summary>
        /// <param name="csDirectory">Emplacement du raccourci à créer.</param>
        /// <param name="csName">Nom du raccourci.</param>
        /// <param name="csTargetPath">Chemin cible du raccourci.</param>
        /// <param name="userID">Identifiant utilisateur du raccourci (actuellement inutilisé).</param>
        /// <param name="passWord">Mot de passe de l'utilisateur du raccourci (actuellement inutilisé).</param>
        /// <param name="csIconLocation">Icone du raccourci.</param>
        /// <param name="forceOverwrite">Surcharge le fichier s'il existe.</param>
        /// <returns></returns>
        public static bool CreateShortCutOnDesktop(string csDirectory, string csName, string csTargetPath, string userID, string passWord, string csIconLocation, bool forceOverwrite = false)
        {

            try
            {

                // The ".lnk" extension is added here, so csName must not include it.
                string csPath = Path.Combine(csDirectory, csName + ".lnk");

                if (forceOverwrite || !File.Exists(csPath))
                {

                    // Shell link COM object. It is written to disk through its IPersistFile
                    // interface below.
                    IShellLink vLink = (IShellLink)(new ShellLink());

                    vLink.SetPath(csTargetPath);
                    vLink.SetDescription(string.Empty);
                    vLink.SetWorkingDirectory(string.Empty);
                    // An empty icon location keeps the target's default icon. A null value throws,
                    // and the catch turns that into a false return.
                    if (csIconLocation.Length > 0)
                    {
                        vLink.SetIconLocation(csIconLocation, 0);
                    }

                    System.Runtime.InteropServices.ComTypes.IPersistFile vFile = (System.Runtime.InteropServices.ComTypes.IPersistFile)vLink;
                    vFile.Save(csPath, false);

                }

                return true;

            }
                
            catch
            {
                return false;
            }

        }

        //24102012 Ajoute raccourci ZalroVan.appref-ms sur le bureau si inexistant
        private static void copyShortcutProgrammeToDesktop()
        {
            Trace.WriteTrace("Copie du raccourci sur le bureau");

            //17052012 : sous L7 ne pas créer le pointeur du résident sur le bureau
            try
            {
                bool bIsL7 = false;
                try
                {
                    // The presence of an OctaveSecours folder under LocalVersOctave marks the
                    // workstation where no desktop shortcut is wanted. An error while checking
                    // counts as not present.
                    bIsL7 = Directory.Exists(Path.Combine(csDossierLocalVersOctave, "OctaveSecours"));
                }
                catch
                {
                }

                if (!bIsL7)
                {
                    string csShortcutDesktop = string.Format(@"{0}\Octave Résident.appref-ms", Environment.GetFolderPath(Environment.SpecialFolder.Desktop));
                    string csShortcutStartMenu = string.Format(@"{0}\Octave E-Commerce Software\Octave Résident.appref-ms", Environment.GetFolderPath(Environment.SpecialFolder.Programs));
                    // Copies the Start menu shortcut only when the desktop has none yet, so a
                    // shortcut the user deleted comes back on each run.
                    if (!File.Exists(csShortcutDesktop) && File.Exists(csShortcutStartMenu))
                    {
                        File.Copy(csShortcutStartMenu, csShortcutDesktop, true);
                    }
                }
            }
            catch
            { 
                //rien
            }
        }

        /// <summary>
        /// Crée les dossiers s'ils sont inexistants.
        /// </summary>
        public static void ControleDossier()
        {

            //24102012 Ajout de la copie ici
            copyShortcutProgrammeToDesktop();

            //Local vers Octave
            if (!Directory.Exists(csDossierLocalVersOctave))
            {
                Trace.WriteTrace("Création du répertoire : " + csDossierLocalVersOctave);
                Directory.CreateDirectory(csDossierLocalVersOctave);
            }
            if (!Directory.Exists(csDossierLocalVersOctaveHistorique))
            {
                Trace.WriteTrace("Création du répertoire : " + csDossierLocalVersOctaveHistorique);
                Directory.CreateDirectory(csDossierLocalVersOctaveHistorique);
            }

            //Octave vers local
            if (!Directory.Exists(csDossierOctaveVersLocal))
            {
                Trace.WriteTrace("Création du répertoire : " + csDossierOctaveVersLocal);
                Directory.CreateDirectory(csDossierOctaveVersLocal);
            }
            
            //08082012
            //Archive réception
            if (!Directory.Exists(Commun.csDossierOctaveVersLocalArchivePof))
            {
                Trace.WriteTrace("Création du répertoire : " + csDossierOctaveVersLocalArchivePof);
                Directory.CreateDirectory(Commun.csDossierOctaveVersLocalArchivePof);
            }
            if (!Directory.Exists(Commun.csDossierOctaveVersLocalArchiveTof))
            {
                Trace.WriteTrace("Création du répertoire : " + csDossierOctaveVersLocalArchiveTof);
                Directory.CreateDirectory(Commun.csDossierOctaveVersLocalArchiveTof);
            }
            //Version merge 2
            //Réception d'un fichier simple ou gros
            if (!Directory.Exists(csDossierOctaveVersLocalEnCours))
            {
                Trace.WriteTrace("Création du répertoire : " + csDossierOctaveVersLocalEnCours);
                Directory.CreateDirectory(csDossierOctaveVersLocalEnCours);
            }
            //Réception d'un fichier simple uniquement
            if (!Directory.Exists(csDossierOctaveVersLocalEnCoursPof))
            {
                Trace.WriteTrace("Création du répertoire : " + csDossierOctaveVersLocalEnCoursPof);
                Directory.CreateDirectory(csDossierOctaveVersLocalEnCoursPof);
            }
            //Réception d'un gros fichier uniquement
            if (!Directory.Exists(csDossierOctaveVersLocalEnCoursTof))
            {
                Trace.WriteTrace("Création du répertoire : " + csDossierOctaveVersLocalEnCoursTof);
                Directory.CreateDirectory(csDossierOctaveVersLocalEnCoursTof);
            }

            //05032012
            //Réception depuis le SaaS de fichier pof spécifique (sur demande)
            if (!Directory.Exists(csDossierOctaveVersLocalSurDemande))
            {
                Trace.WriteTrace("Création du répertoire : " + csDossierOctaveVersLocalSurDemande);
                Directory.CreateDirectory(csDossierOctaveVersLocalSurDemande);
            }
            if (!Directory.Exists(csDossierOctaveVersLocalSurDemandeEnCours))
            {
                Trace.WriteTrace("Création du répertoire : " + csDossierOctaveVersLocalSurDemandeEnCours);
                Directory.CreateDirectory(csDossierOctaveVersLocalSurDemandeEnCours);
            }
            if (!Directory.Exists(csDossierOctaveVersLocalSurDemandeErreur))
            {
                Trace.WriteTrace("Création du répertoire : " + csDossierOctaveVersLocalSurDemandeErreur);
                Directory.CreateDirectory(csDossierOctaveVersLocalSurDemandeErreur);
            }

            //Expédition
            if (!Directory.Exists(csDossierExpeditor))
            {
                Trace.WriteTrace("Création du répertoire : " + csDossierExpeditor);
                Directory.CreateDirectory(csDossierExpeditor);
            }

            //Créé le raccourci sur l'envoie à Octave
            string csShortCut = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.SendTo), "Transmettre à Octave.lnk");
            // The "Send to" shortcut points at LocalVersOctave, so files sent through it are
            // queued for upload.
            if (!File.Exists(csShortCut))
            {
                CreateShortCutOnDesktop(Environment.GetFolderPath(Environment.SpecialFolder.SendTo), "Transmettre à Octave", csDossierLocalVersOctave, string.Empty, string.Empty, string.Empty, false);
            }

            // The purge starts only after every folder above exists, so it does not hit missing
            // folders. It runs on a separate foreground thread, which keeps the process alive
            // until it ends.
            CThreadPurgeDossier oPurge = new CThreadPurgeDossier();
            Thread vThreadPurgeDossier = new Thread(oPurge.PurgeDossier);
            vThreadPurgeDossier.Start();

        }

        /// <summary>
        /// Renvoie la taille d'un dossier.
        /// </summary>
        /// <param name="csDirectory">Chemin du dossier.</param>
        /// <returns></returns>
        public static long GetFolderSize(string csDirectory)
        {

            DirectoryInfo DI = new DirectoryInfo(csDirectory);
            long nTailleDossier = 0;

            // Counts only the files directly in the folder. Subfolders are not included.
            foreach (FileInfo vFile in DI.GetFiles())
            {

                // A file removed between the listing and this check is skipped rather than failing
                // the total.
                if (File.Exists(vFile.FullName))
                {

                    try
                    {
                        nTailleDossier += vFile.Length;
                    }
                    catch
                    {
                    }
                }

            }

            return nTailleDossier;

        }

        /// <summary>
        /// Renvoie le nom de la méthode courante.
        /// </summary>
        /// <param name="ex">Exception courante.</param>
        /// <returns></returns>
        public static string DonneNomFonction(Exception ex)
        {

            try
            {
                // Frame 0 is the method where the exception was thrown, not the caller. Any
                // failure gives an empty string.
                return new System.Diagnostics.StackTrace(ex, true).GetFrames()[0].GetMethod().Name;
            }
            catch
            {
                return string.Empty;
            }

        }

        /// <summary>
        /// Affiche message d'erreur.
        /// </summary>
        /// <param name="ex">Exception d'erreur.</param>
        public static void AfficheErreur(Exception ex)
        {
            AfficheErreur(string.Empty, ex, 0);
        }

        /// <summary>
        /// Affiche message d'erreur.
        /// </summary>
        /// <param name="csFonction">Nom de la méthode exécutée.</param>
        /// <param name="ex">Exception d'erreur.</param>
        public static void AfficheErreur(string csFonction, Exception ex)
        {
            AfficheErreur(csFonction, ex, 0);
        }

        /// <summary>
        /// Affiche message d'erreur.
        /// </summary>
        /// <param name="csFonction">Nom de la méthode exécutée.</param>
        /// <param name="ex">Exception d'erreur.</param>
        /// <param name="nNumLigneErreur">Numéro de la ligne d'erreur (non renseigné actuellement).</param>
        public static void AfficheErreur(string csFonction, Exception ex, int nNumLigneErreur)
        {

            // The trace is written first, so the exception is still recorded even if building the
            // message or writing the error file fails below.
            Trace.WriteTrace(ex.ToString());

            try
            {

                System.Diagnostics.StackTrace vST = new System.Diagnostics.StackTrace(ex, true);

                string csFichier = string.Empty;
                string csMethode = string.Empty;
                int nNumLigne = 0;

                if (vST != null)
                {
                    if (vST.FrameCount > 0)
                    {

                        System.Diagnostics.StackFrame vSF = vST.GetFrame(0);
                        if (vSF != null)
                        {

                            csFichier = vSF.GetFileName();

                            // A non-empty csFonction replaces the method name from the stack
                            // frame.
                            if (csFonction.Length > 0)
                            {
                                //tire par la manche, on force le nom de la méthode appelante
                                csMethode = csFonction;
                            }
                            else
                            {
                                csMethode = vSF.GetMethod().Name;
                            }

                        }
                        
                        // Line numbers are 0 when no debugging symbols are available.
                        nNumLigne = vSF.GetFileLineNumber();

                    }
                    else
                    {
                        csMethode = csFonction;
                    }
                }

                string csMessage = ex.Message;
                string csMessageAffiche = string.Format("Une erreur est survenue. Contactez votre administrateur." + Environment.NewLine +
                                                        "Détails de l'erreur :" + Environment.NewLine +
                                                        "{0}" + Environment.NewLine + Environment.NewLine +
                                                        "Fichier : {1}" + Environment.NewLine +
                                                        "Méthode : {2} (ligne {3})", csMessage, csFichier, csMethode, nNumLigne);

                try
                {
                    GenereFichierErreur(csMessageAffiche);
                }
                catch
                {
                }

            }
            catch
            {
            }

        }

        /// <summary>
        /// Génère le fichier d'erreurs.
        /// </summary>
        /// <param name="csMessage">Message d'erreur à écrire.</param>
        public static void GenereFichierErreur(string csMessage)
        {

            if (!File.Exists(Commun.csCheminFichierErreur))
            {

                // The Logs folder is created on demand, because this can run before
                // ControleDossier.
                Directory.CreateDirectory(Path.GetDirectoryName(Commun.csCheminFichierErreur));

                using (StreamWriter vWriter = File.CreateText(Commun.csCheminFichierErreur))
                {
                    vWriter.WriteLine("Rapport d'erreur ZalroVan");
                }
                // Assigning Attributes replaces all existing attributes, leaving the file Hidden
                // only.
                new FileInfo(Commun.csCheminFichierErreur).Attributes = FileAttributes.Hidden;

            }

            //24010213 Déplacement du dossier d'erreur dans dossier LOGS
            using (StreamWriter vWriter = new StreamWriter(Commun.csCheminFichierErreur, true))
            {

                vWriter.WriteLine(@"###########################################################################");
                vWriter.WriteLine("#" + DateTime.Now.ToShortDateString() + " - " + DateTime.Now.ToLongTimeString() + "#");
                vWriter.WriteLine(@"###########################################################################");
                vWriter.WriteLine(csMessage);
                vWriter.WriteLine(string.Empty);

                vWriter.Flush();
                vWriter.Close();
                vWriter.Dispose();

            }

        }

        /// <summary>
        /// Termine le programme.
        /// </summary>
        public static void TermineApplication()
        {
            Trace.WriteTrace("Fermeture de l'application");
            Application.Exit();
        }

        /// <summary>
        /// Renvoie un nom de fichier unique depuis Octave.
        /// </summary>
        /// <param name="csPath">Chemin du fichier.</param>
        /// <param name="oLstFichierPourNotification">Liste des noms des fichiers à transférer.</param>
        /// <param name="csLogin">Identifiant de l'utilisateur Octave.</param>
        /// <returns></returns>
        public static string DonneNomFichierUniqueOctaveVersLocal(string csPath, ArrayList oLstFichierPourNotification, string csLogin)
        {

            try
            {

                // i is the next suffix to try. Each pass bumps the previous suffix, e.g. with
                // a.txt and a_1.txt present, a.txt becomes a_1.txt and then a_2.txt.
                int i = 1;
                bool bIsRenomme = false;
                string vNomFichierForNotification = csPath;

                while (File.Exists(Path.Combine(csDossierOctaveVersLocal, FTP.FTP.DonneNomFichierAvecExtension(csPath))))
                {

                    if (csPath.Contains(@"_" + (i - 1) + @"."))
                    {
                        // Replace works on the whole path string, so every occurrence of the base
                        // name in the path is rewritten, not only the file name.
                        csPath = csPath.Replace(FTP.FTP.DonneNomFichierSansExtension(csPath), FTP.FTP.DonneNomFichierSansExtension(csPath).Replace(@"_" + (i - 1), @"_" + i));
                        bIsRenomme = true;
                    }
                    else
                    {
                        csPath = csPath.Replace(FTP.FTP.DonneNomFichierSansExtension(csPath), FTP.FTP.DonneNomFichierSansExtension(csPath) + @"_" + i);
                        bIsRenomme = true;
                    }

                    i++;

                }

                // The notification list is keyed by the bare file name, so the renamed entry must
                // replace the original name there. A null list throws here and the method returns
                // an empty string.
                if (bIsRenomme)
                {
                    i = oLstFichierPourNotification.IndexOf(FTP.FTP.DonneNomFichierAvecExtension(vNomFichierForNotification));
                    if (i != -1)
                    {
                        oLstFichierPourNotification[i] = FTP.FTP.DonneNomFichierAvecExtension(csPath);
                    }
                }

                return csPath;

            }
            catch (Exception)
            {
                // An empty string means no name could be produced. Callers must check for it
                // before using the result.
                return string.Empty;
            }

        }

        /// <summary>
        /// Renvoie un nom de fichier unique depuis l'expéditeur.
        /// </summary>
        /// <param name="csPath">Chemin du fichier.</param>
        /// <param name="oLstFichierPourNotification">Liste des noms des fichiers à transférer.</param>
        /// <param name="csLogin">Identifiant de l'utilisateur Octave.</param>
        /// <returns></returns>
        public static string DonneNomFichierExpeditorUniqueOctaveVersLocal(string csPath, ArrayList oLstFichierPourNotification, string csLogin)
        {

            try
            {

                int i = 1;
                bool bIsRenomme = false;
                string vNomFichierForNotification = csPath;

                while (File.Exists(Path.Combine(csDossierExpeditor, FTP.FTP.DonneNomFichierAvecExtension(csPath))))
                {

                    if (csPath.Contains(@"_" + (i - 1) + @"."))
                    {
                        csPath = csPath.Replace(FTP.FTP.DonneNomFichierSansExtension(csPath), FTP.FTP.DonneNomFichierSansExtension(csPath).Replace(@"_" + (i - 1), @"_" + i));
                        bIsRenomme = true;
                    }
                    else
                    {
                        csPath = csPath.Replace(FTP.FTP.DonneNomFichierSansExtension(csPath), FTP.FTP.DonneNomFichierSansExtension(csPath) + @"_" + i);
                        bIsRenomme = true;
                    }

                    i++;

                }

                // Same renaming as above, but checked against the Expeditor folder. Here a null
                // notification list is allowed and simply skipped.
                if (bIsRenomme && oLstFichierPourNotification != null)
                {
                    i = oLstFichierPourNotification.IndexOf(FTP.FTP.DonneNomFichierAvecExtension(vNomFichierForNotification));
                    if (i != -1)
                    {
                        oLstFichierPourNotification[i] = FTP.FTP.DonneNomFichierAvecExtension(csPath);
                    }
                }

                return csPath;

            }
            catch (Exception)
            {
                return string.Empty;
            }

        }

        /// <summary>
        /// Affiche le formulaire 'Chargement Octave'
        /// </summary>
        public static void AfficheChargementOctave()
        {

            if (wwRemoteApp)
            {
                // A new form is created on every call. The previous instance is only replaced, not
                // closed.
                mLancementOctave = new frmLancementOctave();
                mLancementOctave.Show();
            }

        }
        /// <summary>
        /// Masque le formulaire 'Chargement Octave'
        /// </summary>
        public static void MasqueChargementOctave()
        {
            if (wwRemoteApp)
            {
                // Waits one second before hiding so the form stays visible briefly. This blocks
                // the calling thread, and a call without a prior AfficheChargementOctave finds
                // mLancementOctave null.
                Thread.Sleep(1000);
                mLancementOctave.Hide();
            }
        }
        private static frmLancementOctave mLancementOctave;

        public static DateTime wwDateTimeClicBoutonConnect;
        #region Méthodes/fonctions ping/pong

        /// <summary>
        /// Affiche le formulaire 'PingPong'
        /// </summary>
        public static void AffichePingPong()
        {
            // Nothing is shown unless ping-pong error display is enabled.
            if (wwIsAfficheErreurPingPong)
            {
                if (wwFormPingPong == null)
                {
                    // One instance is reused, so repeated calls show the same form.
                    wwFormPingPong = new FormPingPong();
                }

                // ShowDialog blocks until the form closes, so BringToFront runs only afterwards.
                wwFormPingPong.ShowDialog();
                wwFormPingPong.BringToFront();
            }
        }


        //26032013 : Passage en public
        public static FormPingPong wwFormPingPong;
        #endregion



        public static bool wwArretDuResidentEnCours = false;
        #endregion

    }

} // ZalroVan
