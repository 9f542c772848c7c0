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
}
