namespace ZalroVan.WSE.Resident.Resident04 {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3190.0")]
#pragma warning disable 1591
    public delegate void AjouteSelectionCompletedEventHandler(object sender, AjouteSelectionCompletedEventArgs e);
#pragma warning restore 1591
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3190.0")]
#pragma warning disable 1591
    public delegate void AjouteTraceUtilisationOctaveBICompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
#pragma warning restore 1591
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3190.0")]
#pragma warning disable 1591
    public delegate void AutoriseAccesSsasCompletedEventHandler(object sender, AutoriseAccesSsasCompletedEventArgs e);
#pragma warning restore 1591
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3190.0")]
#pragma warning disable 1591
    public delegate void CompteElementsListeDiffusionTopageCompletedEventHandler(object sender, CompteElementsListeDiffusionTopageCompletedEventArgs e);
#pragma warning restore 1591
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3190.0")]
#pragma warning disable 1591
    public delegate void CompteElementsSelecteurCompletedEventHandler(object sender, CompteElementsSelecteurCompletedEventArgs e);
#pragma warning restore 1591
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3190.0")]
#pragma warning disable 1591
    public delegate void DemanderTraitementMarquageCompletedEventHandler(object sender, DemanderTraitementMarquageCompletedEventArgs e);
#pragma warning restore 1591
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3190.0")]
#pragma warning disable 1591
    public delegate void AjouteImprimanteCompletedEventHandler(object sender, AjouteImprimanteCompletedEventArgs e);
#pragma warning restore 1591
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3190.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="TSManagerSoap", Namespace="http://wse.vendor.example/Resident04/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NotificationResident04))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VersionResident04))]
    public partial class TSManager : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public TSManager() {
            this.Url = "https://wse.vendor.example/Resident04/TSManager.asmx";
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://wse.vendor.example/Resident04/EnregistreMaintenance", RequestNamespace="http://wse.vendor.example/Resident04/", ResponseNamespace="http://wse.vendor.example/Resident04/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int EnregistreMaintenance(string vKeyPersonnelleTemporelle, string csLogin, string csWindowsUser, string csServeurSql, int nIDFiche, string csHeureDebut, out string csRet, out int nNumLigneErreur) {
            object[] results = this.Invoke("EnregistreMaintenance", new object[] {
                        vKeyPersonnelleTemporelle,
                        csLogin,
                        csWindowsUser,
                        csServeurSql,
                        nIDFiche,
                        csHeureDebut});
            csRet = ((string)(results[1]));
            nNumLigneErreur = ((int)(results[2]));
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://wse.vendor.example/Resident04/EnregistreErreurV3", RequestNamespace="http://wse.vendor.example/Resident04/", ResponseNamespace="http://wse.vendor.example/Resident04/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string EnregistreErreurV3(string vKeyPersonnelleTemporelle, string vServeurSql, string csLogin, string csContexte, string csCommentaire, string csDescription, string csVersion) {
            object[] results = this.Invoke("EnregistreErreurV3", new object[] {
                        vKeyPersonnelleTemporelle,
                        vServeurSql,
                        csLogin,
                        csContexte,
                        csCommentaire,
                        csDescription,
                        csVersion});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://wse.vendor.example/Resident04/AjouteImprimante", RequestNamespace="http://wse.vendor.example/Resident04/", ResponseNamespace="http://wse.vendor.example/Resident04/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string AjouteImprimante(string vKeyPersonnelleTemporelle, string vServeurSql, string csLogin, string csDeviceName, int nPrinterType, int nLeftMArgin, int nTopMargin, int nRightMargin, int nBottomMargin, int nOrdre) {
            object[] results = this.Invoke("AjouteImprimante", new object[] {
                        vKeyPersonnelleTemporelle,
                        vServeurSql,
                        csLogin,
                        csDeviceName,
                        nPrinterType,
                        nLeftMArgin,
                        nTopMargin,
                        nRightMargin,
                        nBottomMargin,
                        nOrdre});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://wse.vendor.example/Resident04/EnregistreMacAdresseV2", RequestNamespace="http://wse.vendor.example/Resident04/", ResponseNamespace="http://wse.vendor.example/Resident04/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string EnregistreMacAdresseV2(string vKeyPersonnelleTemporelle, string vServeurSql, string csLogin, string csMacAdresse, string csMachineName) {
            object[] results = this.Invoke("EnregistreMacAdresseV2", new object[] {
                        vKeyPersonnelleTemporelle,
                        vServeurSql,
                        csLogin,
                        csMacAdresse,
                        csMachineName});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://wse.vendor.example/Resident04/DonneHeureServeur", RequestNamespace="http://wse.vendor.example/Resident04/", ResponseNamespace="http://wse.vendor.example/Resident04/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.DateTime DonneHeureServeur() {
            object[] results = this.Invoke("DonneHeureServeur", new object[0]);
            return ((System.DateTime)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://wse.vendor.example/Resident04/DonneInterlocuteurPrivilegie", RequestNamespace="http://wse.vendor.example/Resident04/", ResponseNamespace="http://wse.vendor.example/Resident04/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet DonneInterlocuteurPrivilegie(string vKeyPersonnelleTemporelle, string csLogin, string csDataBaseName, string csServeurName) {
            object[] results = this.Invoke("DonneInterlocuteurPrivilegie", new object[] {
                        vKeyPersonnelleTemporelle,
                        csLogin,
                        csDataBaseName,
                        csServeurName});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://wse.vendor.example/Resident04/DonneServeurTseV2", RequestNamespace="http://wse.vendor.example/Resident04/", ResponseNamespace="http://wse.vendor.example/Resident04/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ParametreAcces2 DonneServeurTseV2(string vKeyPersonnelleTemporelle, string csLogin) {
            object[] results = this.Invoke("DonneServeurTseV2", new object[] {
                        vKeyPersonnelleTemporelle,
                        csLogin});
            return ((ParametreAcces2)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://wse.vendor.example/Resident04/DonneTimeoutPourAgent", RequestNamespace="http://wse.vendor.example/Resident04/", ResponseNamespace="http://wse.vendor.example/Resident04/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DonneTimeoutPourAgent(string vKeyPersonnelleTemporelle, string csLogin, string csServeurName) {
            object[] results = this.Invoke("DonneTimeoutPourAgent", new object[] {
                        vKeyPersonnelleTemporelle,
                        csLogin,
                        csServeurName});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://wse.vendor.example/Resident04/EnregistreDateFinSession", RequestNamespace="http://wse.vendor.example/Resident04/", ResponseNamespace="http://wse.vendor.example/Resident04/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string EnregistreDateFinSession(string vKeyPersonnelleTemporelle, string vServeurSql, string csLogin) {
            object[] results = this.Invoke("EnregistreDateFinSession", new object[] {
                        vKeyPersonnelleTemporelle,
                        vServeurSql,
                        csLogin});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://wse.vendor.example/Resident04/KillSessionTSE", RequestNamespace="http://wse.vendor.example/Resident04/", ResponseNamespace="http://wse.vendor.example/Resident04/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool KillSessionTSE(string vKeyPersonnelleTemporelle, string vUserName, string vServeurName) {
            object[] results = this.Invoke("KillSessionTSE", new object[] {
                        vKeyPersonnelleTemporelle,
                        vUserName,
                        vServeurName});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://wse.vendor.example/Resident04/KillSessionTSEAvecAdresseMac", RequestNamespace="http://wse.vendor.example/Resident04/", ResponseNamespace="http://wse.vendor.example/Resident04/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool KillSessionTSEAvecAdresseMac(string vKeyPersonnelleTemporelle, string vServeurSql, string vUserName, string vServeurName, string csMacAdress) {
            object[] results = this.Invoke("KillSessionTSEAvecAdresseMac", new object[] {
                        vKeyPersonnelleTemporelle,
                        vServeurSql,
                        vUserName,
                        vServeurName,
                        csMacAdress});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://wse.vendor.example/Resident04/SupprimeImprimante", RequestNamespace="http://wse.vendor.example/Resident04/", ResponseNamespace="http://wse.vendor.example/Resident04/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string SupprimeImprimante(string vKeyPersonnelleTemporelle, string vServeurSql, string csLogin) {
            object[] results = this.Invoke("SupprimeImprimante", new object[] {
                        vKeyPersonnelleTemporelle,
                        vServeurSql,
                        csLogin});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://wse.vendor.example/Resident04/LogJournalUtilisation", RequestNamespace="http://wse.vendor.example/Resident04/", ResponseNamespace="http://wse.vendor.example/Resident04/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string LogJournalUtilisation(string vKeyPersonnelleTemporelle, string vServeurSql, string csLogin, string csCommentaire, System.DateTime dtDateDebut, System.DateTime dtDateFin, string csUtilisation) {
            object[] results = this.Invoke("LogJournalUtilisation", new object[] {
                        vKeyPersonnelleTemporelle,
                        vServeurSql,
                        csLogin,
                        csCommentaire,
                        dtDateDebut,
                        dtDateFin,
                        csUtilisation});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://wse.vendor.example/Resident04/GetKeyPersonnelleTemporelle", RequestNamespace="http://wse.vendor.example/Resident04/", ResponseNamespace="http://wse.vendor.example/Resident04/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetKeyPersonnelleTemporelle(string vUserNameLoginCrypte1) {
            object[] results = this.Invoke("GetKeyPersonnelleTemporelle", new object[] {
                        vUserNameLoginCrypte1});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://wse.vendor.example/Resident04/DonneHeureServeurToString", RequestNamespace="http://wse.vendor.example/Resident04/", ResponseNamespace="http://wse.vendor.example/Resident04/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string DonneHeureServeurToString() {
            object[] results = this.Invoke("DonneHeureServeurToString", new object[0]);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://wse.vendor.example/Resident04/IsOctaveRemoteApp", RequestNamespace="http://wse.vendor.example/Resident04/", ResponseNamespace="http://wse.vendor.example/Resident04/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool IsOctaveRemoteApp(string vKeyPersonnelleTemporelle, string vLogin) {
            object[] results = this.Invoke("IsOctaveRemoteApp", new object[] {
                        vKeyPersonnelleTemporelle,
                        vLogin});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://wse.vendor.example/Resident04/DonneFtpPourUtilisateur", RequestNamespace="http://wse.vendor.example/Resident04/", ResponseNamespace="http://wse.vendor.example/Resident04/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string DonneFtpPourUtilisateur(string vKeyPersonnelleTemporelle, string vLogin) {
            object[] results = this.Invoke("DonneFtpPourUtilisateur", new object[] {
                        vKeyPersonnelleTemporelle,
                        vLogin});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://wse.vendor.example/Resident04/GetNotification", RequestNamespace="http://wse.vendor.example/Resident04/", ResponseNamespace="http://wse.vendor.example/Resident04/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public object[] GetNotification(string keyPersonnelleTemporelle, string login, string versionActuelle, string methode, string versionFramework) {
            object[] results = this.Invoke("GetNotification", new object[] {
                        keyPersonnelleTemporelle,
                        login,
                        versionActuelle,
                        methode,
                        versionFramework});
            return ((object[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://wse.vendor.example/Resident04/GetVersion", RequestNamespace="http://wse.vendor.example/Resident04/", ResponseNamespace="http://wse.vendor.example/Resident04/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public object GetVersion(string keyPersonnelleTemporelle, string login, string versionActuelle, string methode, string versionFramework) {
            object[] results = this.Invoke("GetVersion", new object[] {
                        keyPersonnelleTemporelle,
                        login,
                        versionActuelle,
                        methode,
                        versionFramework});
            return ((object)(results[0]));
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://wse.vendor.example/Resident04/")]
    public partial class ParametreAcces2 {
        
        private string csTsePrincipalField;
        
        private string csTseSecondaireField;
        
        private string csSqlPrincipalField;
        
        private string csSqlSecondaireField;
        
        private int nNbAccesBaseField;
        
        private int nNbAccesSupplementaireField;
        
        private int nNbAccesGroupeSaasField;
        
        private int nNbAccesGroupeSaasConnecteField;
        
        private string csNomGroupeSaasField;
        
        private string csErreurField;
        
        private bool isActiveTraceContinueField;
        
        private bool isAfficheErreurPingPongField;
        
        private int delaiErreurPingPongField;
        
        /// <remarks/>
        public string csTsePrincipal {
            get {
                return this.csTsePrincipalField;
            }
            set {
                this.csTsePrincipalField = value;
            }
        }
        
        /// <remarks/>
        public string csTseSecondaire {
            get {
                return this.csTseSecondaireField;
            }
            set {
                this.csTseSecondaireField = value;
            }
        }
        
        /// <remarks/>
        public string csSqlPrincipal {
            get {
                return this.csSqlPrincipalField;
            }
            set {
                this.csSqlPrincipalField = value;
            }
        }
        
        /// <remarks/>
        public string csSqlSecondaire {
            get {
                return this.csSqlSecondaireField;
            }
            set {
                this.csSqlSecondaireField = value;
            }
        }
        
        /// <remarks/>
        public int nNbAccesBase {
            get {
                return this.nNbAccesBaseField;
            }
            set {
                this.nNbAccesBaseField = value;
            }
        }
        
        /// <remarks/>
        public int nNbAccesSupplementaire {
            get {
                return this.nNbAccesSupplementaireField;
            }
            set {
                this.nNbAccesSupplementaireField = value;
            }
        }
        
        /// <remarks/>
        public int nNbAccesGroupeSaas {
            get {
                return this.nNbAccesGroupeSaasField;
            }
            set {
                this.nNbAccesGroupeSaasField = value;
            }
        }
        
        /// <remarks/>
        public int nNbAccesGroupeSaasConnecte {
            get {
                return this.nNbAccesGroupeSaasConnecteField;
            }
            set {
                this.nNbAccesGroupeSaasConnecteField = value;
            }
        }
        
        /// <remarks/>
        public string csNomGroupeSaas {
            get {
                return this.csNomGroupeSaasField;
            }
            set {
                this.csNomGroupeSaasField = value;
            }
        }
        
        /// <remarks/>
        public string csErreur {
            get {
                return this.csErreurField;
            }
            set {
                this.csErreurField = value;
            }
        }
        
        /// <remarks/>
        public bool isActiveTraceContinue {
            get {
                return this.isActiveTraceContinueField;
            }
            set {
                this.isActiveTraceContinueField = value;
            }
        }
        
        /// <remarks/>
        public bool isAfficheErreurPingPong {
            get {
                return this.isAfficheErreurPingPongField;
            }
            set {
                this.isAfficheErreurPingPongField = value;
            }
        }
        
        /// <remarks/>
        public int delaiErreurPingPong {
            get {
                return this.delaiErreurPingPongField;
            }
            set {
                this.delaiErreurPingPongField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://wse.vendor.example/Resident04/")]
    public partial class NotificationResident04 {
        
        private string titreField;
        
        private string messageField;
        
        private System.DateTime dateCreationMessageField;
        
        private System.DateTime dateEvenementField;
        
        /// <remarks/>
        public string Titre {
            get {
                return this.titreField;
            }
            set {
                this.titreField = value;
            }
        }
        
        /// <remarks/>
        public string Message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime DateCreationMessage {
            get {
                return this.dateCreationMessageField;
            }
            set {
                this.dateCreationMessageField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime DateEvenement {
            get {
                return this.dateEvenementField;
            }
            set {
                this.dateEvenementField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://wse.vendor.example/Resident04/")]
    public partial class VersionResident04 {
        
        private string brancheField;
        
        private System.DateTime dateMiseAjourField;
        
        private string infoDeploiementField;
        
        private bool obligatoireField;
        
        private string typeDeploiementField;
        
        /// <remarks/>
        public string Branche {
            get {
                return this.brancheField;
            }
            set {
                this.brancheField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime DateMiseAjour {
            get {
                return this.dateMiseAjourField;
            }
            set {
                this.dateMiseAjourField = value;
            }
        }
        
        /// <remarks/>
        public string InfoDeploiement {
            get {
                return this.infoDeploiementField;
            }
            set {
                this.infoDeploiementField = value;
            }
        }
        
        /// <remarks/>
        public bool Obligatoire {
            get {
                return this.obligatoireField;
            }
            set {
                this.obligatoireField = value;
            }
        }
        
        /// <remarks/>
        public string TypeDeploiement {
            get {
                return this.typeDeploiementField;
            }
            set {
                this.typeDeploiementField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3190.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class AjouteSelectionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal AjouteSelectionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3190.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class AutoriseAccesSsasCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal AutoriseAccesSsasCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3190.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CompteElementsListeDiffusionTopageCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal CompteElementsListeDiffusionTopageCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3190.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CompteElementsSelecteurCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal CompteElementsSelecteurCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3190.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class DemanderTraitementMarquageCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal DemanderTraitementMarquageCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3190.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class AjouteImprimanteCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal AjouteImprimanteCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }
}
