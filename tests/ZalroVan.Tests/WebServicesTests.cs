using System;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;
using ZalroVan.WebServices;

namespace ZalroVan.Tests
{
    /// <summary>
    /// Services web SOAP du résident, appelés comme le programme les appelle, contre le stand-in SaaS
    /// (stubs/saas/serveur.py et son fichier de comptes stubs/saas/comptes.json, démarrés par stubs/start.sh).
    /// </summary>
    public class WebServicesTests
    {
        // Compte du fichier de paramètres d'exemple (stubs/saas/ZalroVan.config) et du stand-in
        private const string Compte = "demo.octave";

        [Fact]
        public void DonneServeurTseV2_DonneLesServeursDuCompte()
        {
            var parametres = Commun.WseEchangeResident.DonneServeurTseV2(Commun.KeyPersonnelleTemporelle, Compte);

            Assert.Equal("auth01.saas04.example", parametres.csTsePrincipal);
            Assert.Equal("auth02.saas04.example", parametres.csTseSecondaire);
            Assert.Equal("sql01.saas04.example", parametres.csSqlPrincipal);
            Assert.Equal(3, parametres.nNbAccesGroupeSaasConnecte);
        }

        [Fact]
        public void AutoriseConnexion_RefuseAvecLesAccesEtLesUtilisateursConnectes()
        {
            using (var connexionSaas = new ConnexionSaas())
            {
                string[] refus = connexionSaas.AutoriseConnexion(Compte).Split(';');

                Assert.Equal(new[] { "NOOK", "3", "marie.octave", "paul.octave", "luc.octave" }, refus);
                Assert.Equal(new[] { "Claire Martin", "Hugo Bernard" }, connexionSaas.ListeInterlocuteursPrivilegies(Compte));
            }
        }

        [Fact]
        public void AutoriseConnexion_LoginInconnu_DonneErreur()
        {
            using (var connexionSaas = new ConnexionSaas())
            {
                Assert.Equal("ERROR", connexionSaas.AutoriseConnexion("inconnu.octave"));
            }
        }

        [Fact]
        public void DonneFtpPourUtilisateur_DonneLesHotesFtpDeLaSociete()
        {
            string hotes = Commun.WseEchangeResident.DonneFtpPourUtilisateur(Commun.KeyPersonnelleTemporelle, ".OCTAVE");

            Assert.Equal("ftpresident.hosting04.example", hotes);
        }

        [Theory]
        [InlineData("")]
        // Des chiffres d'un numéro de ligne ne sont pas un code FTP : l'erreur est journalisée et envoyée
        [InlineData(" ligne 1550")]
        public void JournalErreur_EstEnvoyeAuSuiviQuiRepondPong(string suite)
        {
            Assert.Equal("PONG", Commun.WseSuivi.Ping());
            // Un identifiant sans chiffres : un code FTP, "(550)", "(530)" ou "(227)", en ferait une erreur connue, seulement comptée
            string commentaire = "Journal WebServicesTests " + new string(Guid.NewGuid().ToString("N").Select(c => char.IsDigit(c) ? (char)('g' + c - '0') : c).ToArray()) + suite;
            Directory.CreateDirectory(Commun.csCheminOctaveLogs);
            Type journal = typeof(Commun).Assembly.GetType("ZalroVan.JournalErreurResident");

            journal.GetMethod("AjoutJournalErreur").Invoke(null, new object[] { Compte, "TEST_WS", DateTime.Now, DateTime.Now, commentaire });

            bool recu = false;
            for (int i = 0; i < 30 && !recu; i++)
            {
                Thread.Sleep(500);
                recu = Outils.Journal("saas.log").Split('\n').Any(l => l.Contains("\"PutJournalErreurResident\"") && l.Contains(commentaire));
                // Un envoi déjà en cours (autre test) laisse l'entrée sur le disque : on retente
                if (!recu) journal.GetMethod("TenteEnvoiJournalErreur").Invoke(null, null);
            }
            Assert.True(recu, "Entrée absente du journal du stand-in : " + commentaire);
        }

        [Fact]
        public void NotificationsEtVersion_SontRelues()
        {
            string version = typeof(Commun).Assembly.GetName().Version.ToString();

            INotificationResident[] notifications = Commun.WseEchangeResident.GetNotification(Commun.KeyPersonnelleTemporelle, Compte, version, "Standalone", "4.8");
            IVersionResident versionResident = Commun.WseEchangeResident.GetVersion(Commun.KeyPersonnelleTemporelle, Compte, version, "Standalone", "4.8");

            Assert.Contains(notifications, n => n.Titre == "Nouveau module" && n.DateEvenement == new DateTime(2025, 2, 24, 8, 0, 0));
            Assert.Equal("4.1.0.0", versionResident.Branche);
            Assert.True(versionResident.Obligatoire);
            Assert.Equal("Standalone", versionResident.TypeDeploiement);
            Assert.Equal("https://downloads.example/support/downloads/ZalroVanSetup.exe", versionResident.InfoDeploiement);
        }

        [Fact]
        public void MotsDePasse_SontCryptesDansLeFichierEtRelus()
        {
            // Les mots de passe actuels sont réécrits tels quels : le fichier partagé par les autres tests garde leur valeur
            var configuration = new ConfigurationResident();
            string motDePasse = configuration.MotDePasse;
            string motDePasseTelephonie = configuration.Click2Dial_MotDePasse;
            configuration.EnregistreMotDePasse = true;

            configuration.MotDePasse = motDePasse;
            configuration.Click2Dial_MotDePasse = motDePasseTelephonie;

            string fichier = File.ReadAllText(Commun.csCheminFichierAppConfig);
            Assert.Contains("key=\"PasswordSaas\" value=\"#OCT#", fichier);
            // login de téléphonie (.octave) : son mot de passe est écrit, crypté lui aussi
            Assert.Contains("key=\"Click2Dial_MotDePasse\" value=\"#OCT#", fichier);
            Assert.Equal(motDePasse, new ConfigurationResident().MotDePasse);
            Assert.Equal(motDePasseTelephonie, new ConfigurationResident().Click2Dial_MotDePasse);
        }
    }
}
