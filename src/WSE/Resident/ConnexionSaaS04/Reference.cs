namespace ZalroVan.WSE.Resident.ConnexionSaaS04 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3190.0")]
#pragma warning disable 1591
    public delegate void OuvreConnexionCompletedEventHandler(object sender, OuvreConnexionCompletedEventArgs e);
#pragma warning restore 1591
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3190.0")]
#pragma warning disable 1591
    public delegate void AutoriseConnexionCompletedEventHandler(object sender, AutoriseConnexionCompletedEventArgs e);
#pragma warning restore 1591
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3190.0")]
#pragma warning disable 1591
    public delegate void ListeInterlocuteursPrivilegiesCompletedEventHandler(object sender, ListeInterlocuteursPrivilegiesCompletedEventArgs e);
#pragma warning restore 1591
}
