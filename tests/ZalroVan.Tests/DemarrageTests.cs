/*
 * Checks startup: the main form's title, login and web-service tooltip as loaded from the
 * parameters file, the folder tree that Commun.ControleDossier rebuilds, and how FTP.FTP
 * classifies a host and falls back to the default server. Tests that change shared configuration
 * restore it in finally.
 */
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;
using ZalroVan.FTP;
using ZalroVan.WSE.Resident.Resident04;
using static ZalroVan.ConfigurationResident;

namespace ZalroVan.Tests
{
    /// <summary>
    /// Démarrage du résident : fenêtre, dossiers et règle d'état du FTP.
    /// </summary>
    public class DemarrageTests
    {
        [Fact]
        public void FenetrePrincipale_ConstruiteDepuisLeFichierDeParametres()
        {
            // LoginSaas is read straight from the add elements of the XML parameters file, so it
            // can be compared with what the form loaded.
            string login = XDocument.Load(Commun.csCheminFichierAppConfig).Descendants("add")
                .First(a => (string)a.Attribute("key") == "LoginSaas").Attribute("value").Value;

            var minion = Outils.Minion;

            Assert.Equal("Octave Résident", minion.Text);
            Assert.Equal(login, Outils.SurUI(() => Outils.Champ<TextBox>(minion, "ZE_LOGIN_SAAS").Text));
            var infobulle = Outils.SurUI(() => Outils.Champ<ToolTip>(minion, "TOOLTIP").GetToolTip(Outils.Champ<PictureBox>(minion, "PIC_ACCESSIBILITE_WSE")));
            Assert.Equal("L'ensemble des web services sont disponibles.", infobulle);
        }

        [Fact]
        public void ControleDossier_RecreeLArborescenceSousOctave()
        {
            // One subfolder is deleted so that ControleDossier must recreate it.
            if (Directory.Exists(Commun.csDossierOctaveVersLocalEnCoursTof)) Directory.Delete(Commun.csDossierOctaveVersLocalEnCoursTof, true);

            Commun.ControleDossier();

            // The root folder lies at the root of the drive holding the temp path; for example,
            // C:\ for a temp folder under C:\.
            Assert.Equal(Path.Combine(Path.GetPathRoot(Path.GetTempPath()), "Octave"), Commun.csCheminOctave);
            foreach (var dossier in new[] { Commun.csDossierLocalVersOctaveHistorique, Commun.csDossierOctaveVersLocalEnCoursTof, Commun.csDossierOctaveVersLocalArchivePof, Commun.csDossierOctaveVersLocalSurDemandeErreur, Commun.csDossierExpeditor })
            {
                Assert.True(Directory.Exists(dossier), dossier);
            }
        }

        [Fact]
        public void TesteIdentification_230ConnexionValide_220HoteValide_530Refusee_SansAccueilInjoignable()
        {
            // The platform number is padded to two digits, so platform 4 gives "hosting04".
            string hote = string.Format("ftpresident.hosting{0:00}.example", (int)ConfigResident.Plateforme);

            // The three cases follow the reply codes in the test name: 230 means valid
            // credentials, 220 with empty credentials means only the host is valid, and 530 means
            // refused.
            Assert.Equal(Status.ConnectionValid, FTP.FTP.TesteIdentification(hote, ConfigResident.Identifiant, ConfigResident.MotDePasse).status);
            Assert.Equal(Status.HostValid, FTP.FTP.TesteIdentification(hote, string.Empty, string.Empty).status);
            Assert.Equal(Status.CredentialInvalid, FTP.FTP.TesteIdentification(hote, ConfigResident.Identifiant, "MotDePasseFaux").status);
            // serveur qui accepte la connexion sans rien envoyer : le stand-in HTTP du SaaS attend sa requête
            var sansAccueil = Task.Run(() => FTP.FTP.TesteIdentification("wse.vendor.example:80", string.Empty, string.Empty));
            // The call runs on a task with a 30-second limit, so a host that never sends a
            // greeting fails the assertion instead of hanging; such a host must be reported as
            // HostInvalid.
            Assert.True(sansAccueil.Wait(30000), "TesteIdentification attend l'accueil sans fin");
            Assert.Equal(Status.HostInvalid, sansAccueil.Result.status);
        }

        [Fact]
        public void AccessibiliteFtp_SansServeurDuCompte_EssaieLeServeurParDefaut()
        {
            string parDefaut = string.Format("ftpresident.hosting{0:00}.example", (int)ConfigResident.Plateforme);
            // The exchange service's private TSManager looks up the account's own server; its Url
            // is pointed at an unreachable host to force the fallback.
            var service = Outils.Champ<TSManager>(Commun.WseEchangeResident, "mEchangeResident04");
            string url = service.Url, identifiant = ConfigResident.Identifiant, motDePasse = ConfigResident.MotDePasse;
            try
            {
                // service de recherche du serveur de l'utilisateur injoignable
                service.Url = url.Replace("wse.vendor.example", "wse-absent.vendor.example");
                // Assigning Client refreshes FtpStatus and FtpHost, and the assertions after it
                // rely on that; with the lookup down, the default host must be used.
                Outils.SurUI(() => FTP.FTP.Client = ConfigResident.NomSociete);
                Assert.Equal(Status.ConnectionValid, FTP.FTP.FtpStatus);
                Assert.Equal(parDefaut, FTP.FTP.FtpHost);
                service.Url = url;

                // serveur propre à la société hors service (comptes.json), puis identifiants changés
                ConfigResident.Identifiant = "accueil.horizon";
                // This account's own server is out of service, so it too must connect through the
                // default host. A wrong password then gives CredentialInvalid while the host stays
                // the default.
                ConfigResident.MotDePasse = "Horizon.2025";
                Outils.SurUI(() => FTP.FTP.Client = ConfigResident.NomSociete);
                Assert.Equal(Status.ConnectionValid, FTP.FTP.FtpStatus);
                ConfigResident.MotDePasse = "Horizon.Ancien";
                FTP.FTP.AccessibiliteFtp(true);
                Assert.Equal(Status.CredentialInvalid, FTP.FTP.FtpStatus);
                Assert.Equal(parDefaut, FTP.FTP.FtpHost);
            }
            finally
            {
                service.Url = url;
                ConfigResident.Identifiant = identifiant;
                ConfigResident.MotDePasse = motDePasse;
                // Assigning Client again recomputes the FTP state from the restored settings.
                Outils.SurUI(() => FTP.FTP.Client = ConfigResident.NomSociete);
            }
        }
    }
}
