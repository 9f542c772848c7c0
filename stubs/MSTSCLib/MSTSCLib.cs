// Stand-in de la bibliothèque d'interopérabilité MSTSCLib (contrôle ActiveX Bureau à distance,
// mstscax.dll) : seulement les interfaces que le résident nomme (frmTse.cs). Les réglages ne sont
// que conservés ; seul RDPPort sert à la connexion du contrôle (voir AxMSTSCLib).

namespace MSTSCLib
{
    /// <summary>
    /// Réglages avancés de la connexion (AdvancedSettings2 du contrôle).
    /// </summary>
    public interface IMsRdpClientAdvancedSettings
    {
        /// <summary>
        /// Port TCP du serveur (3389 par défaut).
        /// </summary>
        int RDPPort { get; set; }
        bool SmartSizing { get; set; }
        bool DisplayConnectionBar { get; set; }
        bool PinConnectionBar { get; set; }
        bool RedirectDrives { get; set; }
        bool RedirectPrinters { get; set; }
        bool RedirectPorts { get; set; }
        bool RedirectSmartCards { get; set; }
        bool ConnectToServerConsole { get; set; }
    }

    /// <summary>
    /// Réglages avancés, version 2 (AdvancedSettings3 du contrôle) : même objet, plus la reconnexion
    /// automatique.
    /// </summary>
    public interface IMsRdpClientAdvancedSettings2 : IMsRdpClientAdvancedSettings
    {
        bool EnableAutoReconnect { get; set; }
    }

    /// <summary>
    /// Interface non scriptable de l'OCX (GetOcx()) : mot de passe en clair et CredSSP.
    /// </summary>
    public interface IMsRdpClientNonScriptable3
    {
        /// <summary>
        /// Mot de passe de la session, en écriture seule comme dans le vrai contrôle.
        /// </summary>
        string ClearTextPassword { set; }
        bool EnableCredSspSupport { get; set; }
    }
}
