using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;
using ZalroVan.FTP;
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
            if (Directory.Exists(Commun.csDossierOctaveVersLocalEnCoursTof)) Directory.Delete(Commun.csDossierOctaveVersLocalEnCoursTof, true);

            Commun.ControleDossier();

            Assert.Equal(Path.Combine(Path.GetPathRoot(Path.GetTempPath()), "Octave"), Commun.csCheminOctave);
            foreach (var dossier in new[] { Commun.csDossierLocalVersOctaveHistorique, Commun.csDossierOctaveVersLocalEnCoursTof, Commun.csDossierOctaveVersLocalArchivePof, Commun.csDossierOctaveVersLocalSurDemandeErreur, Commun.csDossierExpeditor })
            {
                Assert.True(Directory.Exists(dossier), dossier);
            }
        }

        [Fact]
        public void TesteIdentification_230ConnexionValide_220HoteValide()
        {
            string hote = string.Format("ftpresident.hosting{0:00}.example", (int)ConfigResident.Plateforme);

            Assert.Equal(Status.ConnectionValid, FTP.FTP.TesteIdentification(hote, ConfigResident.Identifiant, ConfigResident.MotDePasse).status);
            Assert.Equal(Status.HostValid, FTP.FTP.TesteIdentification(hote, string.Empty, string.Empty).status);
        }
    }
}
