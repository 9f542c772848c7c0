namespace ZalroVan.WSE.Resident.Suivi04 {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3190.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="SuiviSoap", Namespace="http://wse.vendor.example/Suivi04/")]
    public partial class Suivi : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public Suivi() {
            this.Url = "https://wse.vendor.example/Suivi04/Suivi.asmx";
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
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://wse.vendor.example/Suivi04/PutJournalErreurResident", RequestNamespace="http://wse.vendor.example/Suivi04/", ResponseNamespace="http://wse.vendor.example/Suivi04/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void PutJournalErreurResident(string vWindowsUser, string vKeyErreur, System.DateTime vDateDebut, System.DateTime vDateFin, string vCommentaire) {
            this.Invoke("PutJournalErreurResident", new object[] {
                        vWindowsUser,
                        vKeyErreur,
                        vDateDebut,
                        vDateFin,
                        vCommentaire});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://wse.vendor.example/Suivi04/Ping", RequestNamespace="http://wse.vendor.example/Suivi04/", ResponseNamespace="http://wse.vendor.example/Suivi04/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string Ping() {
            object[] results = this.Invoke("Ping", new object[0]);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://wse.vendor.example/Suivi04/PutStatistiqueConnexion", RequestNamespace="http://wse.vendor.example/Suivi04/", ResponseNamespace="http://wse.vendor.example/Suivi04/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void PutStatistiqueConnexion(string vClient, string vLogin, string vHote, string vTypeTest, int nNbEssais, int nPingMoyen, int nHttpMoyen, int nPourCentPerte, int nPourCentDiffMinMax) {
            this.Invoke("PutStatistiqueConnexion", new object[] {
                        vClient,
                        vLogin,
                        vHote,
                        vTypeTest,
                        nNbEssais,
                        nPingMoyen,
                        nHttpMoyen,
                        nPourCentPerte,
                        nPourCentDiffMinMax});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://wse.vendor.example/Suivi04/GetStatistiqueMoyenneConnexion", RequestNamespace="http://wse.vendor.example/Suivi04/", ResponseNamespace="http://wse.vendor.example/Suivi04/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetStatistiqueMoyenneConnexion(string vKeyTypeTest, System.DateTime dtDateDebut) {
            object[] results = this.Invoke("GetStatistiqueMoyenneConnexion", new object[] {
                        vKeyTypeTest,
                        dtDateDebut});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://wse.vendor.example/Suivi04/GetStatistiqueMoyenneConnexionParClient", RequestNamespace="http://wse.vendor.example/Suivi04/", ResponseNamespace="http://wse.vendor.example/Suivi04/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetStatistiqueMoyenneConnexionParClient(string vClient, string vKeyTypeTest, System.DateTime dtDateDebut) {
            object[] results = this.Invoke("GetStatistiqueMoyenneConnexionParClient", new object[] {
                        vClient,
                        vKeyTypeTest,
                        dtDateDebut});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://wse.vendor.example/Suivi04/IsComplementOctaveBIClient", RequestNamespace="http://wse.vendor.example/Suivi04/", ResponseNamespace="http://wse.vendor.example/Suivi04/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool IsComplementOctaveBIClient(string vClient) {
            object[] results = this.Invoke("IsComplementOctaveBIClient", new object[] {
                        vClient});
            return ((bool)(results[0]));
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
}
