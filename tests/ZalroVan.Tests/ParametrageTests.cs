using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using ZalroVan.FTP;
using static ZalroVan.ConfigurationResident;

namespace ZalroVan.Tests
{
    /// <summary>
    /// Panneau de paramétrage de la fenêtre principale : chaque job depuis la fenêtre, puis les règles.
    /// </summary>
    public class ParametrageTests
    {
        /// <summary>
        /// Reads a private field or property of the main window on the UI thread. When called from
        /// code already on that thread, Control.Invoke runs the delegate inline, so it also works
        /// inside an Outils.SurUI block.
        /// </summary>
        private static T Controle<T>(string nom)
        {
            return Outils.SurUI(() => Outils.Champ<T>(Outils.Minion, nom));
        }

        /// <summary>
        /// Returns the item texts of a CheckedListBox in display order: only the checked items when
        /// cochees is true, otherwise every item. The cast requires the items to be strings.
        /// </summary>
        private static List<string> Imprimantes(string nom, bool cochees)
        {
            return Outils.SurUI(() =>
            {
                var liste = Outils.Champ<CheckedListBox>(Outils.Minion, nom);
                return (cochees ? liste.CheckedItems.Cast<string>() : liste.Items.Cast<string>()).ToList();
            });
        }

        /// <summary>
        /// Needs at least two CUPS queues, because index 1 is used below. Imprimantes is cleared
        /// first so that the list shows the installed printers in their system order, without saved
        /// printers moved to the top.
        /// </summary>
        [Fact]
        public void ImprimantesEtTelecopieur_FilesCupsListeesEtChoixEnregistres()
        {
            var minion = Outils.Minion;
            var installees = PrinterSettings.InstalledPrinters.Cast<string>().ToList();
            Assert.True(installees.Count >= 2, "files CUPS du stand-in absentes");
            string imprimantes = ConfigResident.Imprimantes, fax = ConfigResident.Fax;
            try
            {
                ConfigResident.Imprimantes = string.Empty;
                Outils.Prive(minion, "AfficheListeImprimante");
                Outils.Prive(minion, "AfficheListeTelecopieur");
                Assert.Equal(installees, Imprimantes("LST_IMPRIMANTE", false));

                // The checked state is set directly and then the MouseUp handler is called,
                // because that handler is what writes the checked printers to the configuration.
                Outils.SurUI(() => Controle<CheckedListBox>("LST_IMPRIMANTE").SetItemChecked(1, true));
                Outils.Prive(minion, "LST_IMPRIMANTE_MouseUp", null, null);
                Assert.Equal(installees[1], ConfigResident.Imprimantes);

                // un seul télécopieur : le second coché décoche le premier
                Outils.SurUI(() => { var lst = Controle<CheckedListBox>("LST_FAX"); lst.SetItemChecked(0, true); lst.SetItemChecked(1, true); });
                Outils.Prive(minion, "LST_FAX_MouseUp", null, null);
                Assert.Equal(new[] { installees[1] }, Imprimantes("LST_FAX", true));
                Assert.Equal(installees[1], ConfigResident.Fax);
            }
            finally
            {
                ConfigResident.Imprimantes = imprimantes;
                ConfigResident.Fax = fax;
            }
        }

        /// <summary>
        /// With "B|A" saved, the saved printers come back checked in that order, and B becomes the
        /// first item of the whole list. Moving the selected item up or down rewrites Imprimantes
        /// in the new order.
        /// </summary>
        [Fact]
        public void OrdreDesImprimantes_GardeParHautBasEtRelu()
        {
            var minion = Outils.Minion;
            var installees = PrinterSettings.InstalledPrinters.Cast<string>().ToList();
            string imprimantes = ConfigResident.Imprimantes;
            try
            {
                ConfigResident.Imprimantes = installees[1] + "|" + installees[0];
                Outils.Prive(minion, "AfficheListeImprimante");
                Assert.Equal(new[] { installees[1], installees[0] }, Imprimantes("LST_IMPRIMANTE", true));
                Assert.Equal(installees[1], Imprimantes("LST_IMPRIMANTE", false)[0]);

                // Index 1 is installees[0] here, so moving it up gives "A|B".
                Outils.SurUI(() => Controle<CheckedListBox>("LST_IMPRIMANTE").SelectedIndex = 1);
                Outils.Prive(minion, "PIC_UP_IMPRIMANTE_Click", null, null);
                Assert.Equal(installees[0] + "|" + installees[1], ConfigResident.Imprimantes);

                // Redisplaying confirms that the swapped order is read back from the
                // configuration, not just shown in the list.
                Outils.Prive(minion, "AfficheListeImprimante");
                Assert.Equal(new[] { installees[0], installees[1] }, Imprimantes("LST_IMPRIMANTE", true));

                // After the redisplay, index 0 is installees[0]; moving it down restores "B|A".
                Outils.SurUI(() => Controle<CheckedListBox>("LST_IMPRIMANTE").SelectedIndex = 0);
                Outils.Prive(minion, "PIC_DOWN_IMPRIMANTE_Click", null, null);
                Assert.Equal(installees[1] + "|" + installees[0], ConfigResident.Imprimantes);
            }
            finally
            {
                ConfigResident.Imprimantes = imprimantes;
            }
        }

        [Fact]
        public void Dossiers_TailleEnKoPuisDoubleClicVideApresConfirmation()
        {
            var minion = Outils.Minion;
            string fichier = Path.Combine(Commun.csDossierOctaveVersLocalArchivePof, "test_taille.pof");
            // 3000 bytes is 2.93 KB, which the size label rounds up to "3 Ko".
            File.WriteAllBytes(fichier, new byte[3000]);

            Outils.Prive(minion, "AnalyseTailleDossier");
            Assert.Equal("3 Ko", Controle<Label>("LIB_ARCHIVE_POF_SIZE2").Text);

            // The double-click asks for confirmation in a modal box. Outils closes that box with
            // its default button, which accepts the emptying, and records the box's texts so the
            // test can check the folder path shown.
            Outils.AvecDialogues(() => Outils.Prive(minion, "LIB_ARCHIVE_POF_SIZE_MouseDoubleClick", null, null), out List<string> textes);

            Assert.Contains(textes, t => t.Contains(Commun.csDossierOctaveVersLocalArchivePof));
            Assert.False(File.Exists(fichier));
            Assert.Equal("0 Ko", Controle<Label>("LIB_ARCHIVE_POF_SIZE2").Text);
        }

        [Fact]
        public void TailleDesDossiers_ArrondieAuKoSuperieur()
        {
            var minion = Outils.Minion;
            string dossier = Commun.csDossierOctaveVersLocalEnCoursTof;
            // The folder is emptied so that its size is exactly the single test file, which is
            // rewritten with each size below.
            foreach (string f in Directory.GetFiles(dossier)) File.Delete(f);
            // The expected values are the size in KB rounded up: 0 gives 0, 1 and 1024 give 1,
            // 1025 gives 2.
            var attendus = new Dictionary<int, string> { { 0, "0 Ko" }, { 1, "1 Ko" }, { 1024, "1 Ko" }, { 1025, "2 Ko" } };
            try
            {
                foreach (var attendu in attendus)
                {
                    File.WriteAllBytes(Path.Combine(dossier, "test_taille.tof"), new byte[attendu.Key]);
                    Outils.Prive(minion, "AnalyseTailleDossier");
                    Assert.Equal(attendu.Value, Controle<Label>("LIB_OCTAVE_VERS_LOCAL_EN_COURSTOF_SIZE2").Text);
                }
            }
            finally
            {
                File.Delete(Path.Combine(dossier, "test_taille.tof"));
            }
        }

        [Fact]
        public void Connectivite_DoubleClicRetesteLeFtpEtLesImagesSuivent()
        {
            var minion = Outils.Minion;
            // client connecté comme après BT_CONNECT_Click, puis un test anonyme (constructeur d'une nouvelle fenêtre)
            Outils.SurUI(() => FTP.FTP.Client = ConfigResident.NomSociete);
            // Setting the client on the UI thread and then running a test without login leaves the
            // status at HostValid. This is the starting point from which the double-click has to
            // reach ConnectionValid.
            FTP.FTP.AccessibiliteFtp(false);
            Assert.Equal(Status.HostValid, FTP.FTP.FtpStatus);

            Outils.Prive(minion, "PIC_CONNECTIVITE_FTP_MouseDoubleClick", null, null);
            // Reads a PictureBox's tooltip on the UI thread; the outcome of the FTP test is only
            // visible through these tooltips.
            Func<string, string> infobulle = nom => Outils.SurUI(() => Controle<ToolTip>("TOOLTIP").GetToolTip(Controle<PictureBox>(nom)));

            // le test tourne en tâche de fond ; son résultat revient par AnalyseConnectivite
            Outils.Attend(() => infobulle("PIC_LOGGUE_FTP").StartsWith("Identifié"));

            // The result of Attend is ignored, so a timeout shows up as the failing assertions
            // that follow rather than as a separate failure.
            Assert.StartsWith("Le serveur FTP est joignable.", infobulle("PIC_CONNECTIVITE_FTP"));
            Assert.StartsWith("Identifié", infobulle("PIC_LOGGUE_FTP"));
            Assert.Equal(Status.ConnectionValid, FTP.FTP.FtpStatus);
        }

        [Fact]
        public void ParametresTse_EnregistresEtLegendes()
        {
            var minion = Outils.Minion;
            int resolution = ConfigResident.Resolution;
            bool pleinEcran = ConfigResident.PleinEcran, smartSizing = ConfigResident.SmartSizing;
            try
            {
                // The checkboxes are set to the opposite of their saved values so that an
                // unchanged setting cannot pass the assertions by chance.
                Outils.SurUI(() => { Controle<TrackBar>("TRB_RESOLUTION").Value = 2; Controle<CheckBox>("CHKL_PLEIN_ECRAN").Checked = !pleinEcran; Controle<CheckBox>("CHK_SMARTSIZING").Checked = !smartSizing; });
                Outils.Prive(minion, "TRB_RESOLUTION_Scroll", null, null);
                Outils.Prive(minion, "CHK_SMARTSIZING_Click", null, null);

                // Resolution 2 maps to the caption "800 x 600".
                Assert.Equal(2, ConfigResident.Resolution);
                Assert.Equal("800 x 600", Controle<Label>("LIB_RESOLUTION_TSE").Text);
                Assert.Equal(!pleinEcran, ConfigResident.PleinEcran);
                Assert.Equal(!smartSizing, ConfigResident.SmartSizing);
            }
            finally
            {
                ConfigResident.Resolution = resolution;
                ConfigResident.PleinEcran = pleinEcran;
                ConfigResident.SmartSizing = smartSizing;
                // Restores both the configuration and the controls, because the window is shared
                // by all tests.
                Outils.SurUI(() => { Controle<TrackBar>("TRB_RESOLUTION").Value = resolution; Controle<CheckBox>("CHKL_PLEIN_ECRAN").Checked = pleinEcran; Controle<CheckBox>("CHK_SMARTSIZING").Checked = smartSizing; });
            }
        }

        [Fact]
        public void Legendes_CeQueFrmTseConnectFaitDeChaqueValeur()
        {
            var minion = Outils.Minion;
            var resolutions = new[] { "640 x 480", "800 x 600", "1024 x 768", "Plein écran" };
            var couleurs = new[] { "8 bits", "16 bits", "24 bits" };
            // The whole sweep runs in one UI-thread call; the nested Controle and Prive calls run
            // inline there. The expected mapping is: resolution 1 to 4 gives 640x480, 800x600,
            // 1024x768 and full screen; colours 1 to 3 give 8, 16 and 24 bits.
            var lus = Outils.SurUI(() =>
            {
                var textes = new List<string>();
                for (int i = 1; i <= 4; i++)
                {
                    Controle<TrackBar>("TRB_RESOLUTION").Value = i;
                    Outils.Prive(minion, "CorrigeLegendeResolution");
                    textes.Add(Controle<Label>("LIB_RESOLUTION_TSE").Text);
                }
                for (int i = 1; i <= 3; i++)
                {
                    Controle<TrackBar>("TRB_COULEUR").Value = i;
                    Outils.Prive(minion, "CorrigeLegendeCouleur");
                    textes.Add(Controle<Label>("LIB_COULEUR_TSE").Text);
                }
                // The trackbars are put back to the configured values so that other tests see the
                // saved settings.
                Controle<TrackBar>("TRB_RESOLUTION").Value = ConfigResident.Resolution;
                Controle<TrackBar>("TRB_COULEUR").Value = ConfigResident.Couleurs;
                return textes;
            });

            Assert.Equal(resolutions.Concat(couleurs), lus);
        }

        [Fact]
        public void TesterMaConnexion_ResultatDuPingEtDuHttpDuServeur()
        {
            var minion = Outils.Minion;

            // Each result comes from the text of the modal box closed by Outils. The loop stops
            // after one run if that box reports both ping and HTTP success, and otherwise makes
            // one more attempt.
            Func<string, bool> reussi = t => t.Contains("Test par ping : réussi") && t.Contains("Test par HTTP : réussi");
            List<string> textes = null;
            // la pile réseau du bac à sable perd parfois une série de pings (15 s sans réponse) : un second essai
            for (int essai = 0; essai < 2 && (textes == null || !textes.Any(reussi)); essai++)
                Outils.AvecDialogues(() => Outils.Prive(minion, "btTestConnexion_Click", null, null), out textes);

            Assert.Contains(textes, t => reussi(t));
        }

        [Fact]
        public void Assistance_SupprimeeParSonBouton_TelechargeeEtLanceeALOuverture()
        {
            var minion = Outils.Minion;
            // Only the log growth after this point counts, which tells whether the program was
            // started by this run.
            int avant = Outils.Journal("OctaveAssistance.log").Length;

            Outils.Prive(minion, "BT_SUPPR_OCTAVE_ASSISTANCE_Click", null, null);
            Assert.False(File.Exists(Commun.csCheminOctaveAssistance));
            Outils.AvecDialogues(() => Outils.Prive(minion, "BT_ASSISTANCE_OCTAVE_Click", null, null), out List<string> textes);

            // No modal box is expected: the download and the launch report only through
            // LIB_ASSISTANCE_OCTAVE.
            Assert.Empty(textes);
            Assert.True(File.Exists(Commun.csCheminOctaveAssistance), "OctaveAssistance non téléchargé");
            Assert.Equal("OctaveAssistance téléchargé et lancé", Controle<Label>("LIB_ASSISTANCE_OCTAVE").Text);
            // The launched program writes to its log on its own, so the test polls for up to 10
            // seconds.
            Assert.True(Outils.Attend(() => Outils.Journal("OctaveAssistance.log").Length > avant, 10), "OctaveAssistance non lancé");
        }

        [Fact]
        public void Maintenance_DeverrouilleeParLeMotDePasseSaasPuisRecouverte()
        {
            var minion = Outils.Minion;
            Outils.SurUI(() =>
            {
                // The maintenance page has to be the visible sub-tab before the password box
                // reacts as tested.
                Outils.Prive(minion, "ActiveOnglet", FormMinion.Onglet.Parametrage);
                Controle<TabControl>("tabParametrage").SelectedTab = Controle<TabPage>("tabMaintenance");
            });
            try
            {
                // Setting Text with the configured SaaS password is enough to hide the cover
                // panel; no button is clicked.
                Outils.SurUI(() => Controle<TextBox>("ZE_PASSWORD_MAINTENANCE").Text = ConfigResident.MotDePasse);
                Assert.False(Controle<Panel>("PNL_CACHE_MAINTENANCE").Visible);

                Outils.Prive(minion, "BT_VOIR_FICHIER_CONFIG_Click", null, null);
                Assert.Contains("LoginSaas", Controle<TextBox>("ZE_FICHIER_CONFIG").Text);

                // Covering the page again must also clear the configuration text that was shown.
                Outils.Prive(minion, "pbAfficheCacheMaintenance_Click", null, null);
                Assert.True(Controle<Panel>("PNL_CACHE_MAINTENANCE").Visible);
                Assert.Equal(string.Empty, Controle<TextBox>("ZE_FICHIER_CONFIG").Text);
            }
            finally
            {
                // Switching back to the connection tab leaves the window as other tests expect it.
                Outils.Prive(minion, "ActiveOnglet", FormMinion.Onglet.Connexion);
            }
        }

        [Fact]
        public void Maintenance_MauvaisMotDePasseRefuse()
        {
            var minion = Outils.Minion;
            Outils.SurUI(() =>
            {
                Outils.Prive(minion, "ActiveOnglet", FormMinion.Onglet.Parametrage);
                Controle<TabControl>("tabParametrage").SelectedTab = Controle<TabPage>("tabMaintenance");
            });
            try
            {
                // The page is expected to start covered, and a password with an extra character
                // must leave it covered.
                Assert.True(Controle<Panel>("PNL_CACHE_MAINTENANCE").Visible);
                Outils.SurUI(() => Controle<TextBox>("ZE_PASSWORD_MAINTENANCE").Text = ConfigResident.MotDePasse + "x");
                Assert.True(Controle<Panel>("PNL_CACHE_MAINTENANCE").Visible);
            }
            finally
            {
                // Clearing the password box afterwards keeps the next maintenance test from
                // finding the page unlocked.
                Outils.SurUI(() => Controle<TextBox>("ZE_PASSWORD_MAINTENANCE").Text = string.Empty);
                Outils.Prive(minion, "ActiveOnglet", FormMinion.Onglet.Connexion);
            }
        }

        [Fact]
        public void Complements_OuvrentLesInstallationsClickOnce()
        {
            var minion = Outils.Minion;
            // Only entries written after this offset are checked, so earlier openings in the
            // shared log cannot satisfy the test.
            int avant = Outils.Journal("ouvertures.log").Length;

            Outils.Prive(minion, "btBIRubanExcel_Click", null, null);
            Outils.Prive(minion, "btSuiviTempsOctave_Click", null, null);

            // le navigateur (xdg-open du stand-in) tourne à part : on attend ce qu'il a noté
            Func<string> ouvertures = () => Outils.Journal("ouvertures.log").Substring(avant);
            Outils.Attend(() => ouvertures().Contains(FormMinion.UrlBiRubanExcel) && ouvertures().Contains(FormMinion.UrlGestionTemps), 10);

            // Each opening is logged as "url", a tab, and the URL.
            Assert.Contains("url\t" + FormMinion.UrlBiRubanExcel, ouvertures());
            Assert.Contains("url\t" + FormMinion.UrlGestionTemps, ouvertures());
        }
    }
}
