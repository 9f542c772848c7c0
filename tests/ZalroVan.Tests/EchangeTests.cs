/*
 * Integration tests that drive the resident's background work by calling its private handlers
 * through reflection (Outils.Prive, Outils.Champ), then checking what lands on disk: the FTP root,
 * the local exchange folders and log files. Log checks record a log's length first and then read
 * only what follows it. Most tests start with Connecte, which validates the FTP connection and
 * starts the transfer threads. All tests share the one Outils.Minion form and the static Commun
 * and FTP state, so every file name comes from Outils.NomUnique to keep tests from colliding.
 * Waits poll with Outils.Attend or pump the message loop with Outils.Pompe, whose last argument
 * bounds the wait.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using ZalroVan.FTP;
using ZalroVan.Notification;
using ZalroVan.WSE.Resident.Resident04;
using static ZalroVan.ConfigurationResident;

namespace ZalroVan.Tests
{
    /// <summary>
    /// Travaux de fond après la connexion (derrière le contrôle d'accès) : transferts FTP, notification,
    /// impression, test continu, panneau d'échange, mises à jour et suivi du poste, contre les stand-ins
    /// démarrés par stubs/start.sh (serveur FTP, PrintPDF, explorer, SaaS).
    /// </summary>
    public class EchangeTests
    {
        /// <summary>
        /// Connexion FTP établie comme BT_CONNECT_Click, puis les threads lancés comme il les lance.
        /// </summary>
        private static FormMinion Connecte()
        {
            var minion = Outils.Minion;
            Outils.SurUI(() =>
            {
                // The client is set only when the status is not already valid, so repeated calls
                // from many tests reuse the live connection instead of reconnecting.
                if (FTP.FTP.FtpStatus != Status.ConnectionValid) FTP.FTP.Client = ConfigResident.NomSociete;
                Commun.wwFTPHote = FTP.FTP.AccessibiliteFtp(true);
            });
            // The test stops here if the server could not be reached, before any thread is started
            // against a dead connection.
            Assert.Equal(Status.ConnectionValid, FTP.FTP.FtpStatus);
            // Calls the timer's handler directly with null sender and arguments, so the threads
            // start at once instead of after the timer's interval.
            Outils.Prive(minion, "TimerVerifThreads_Elapsed", null, null);
            return minion;
        }

        [Fact]
        public void LocalVersOctave_EnvoieLeFichierAuFtpEtLeRangeDansHistorique()
        {
            string nom = Outils.NomUnique("envoi", ".txt");
            // Written before connecting so that the first upload pass already finds the file.
            File.WriteAllText(Path.Combine(Commun.csDossierLocalVersOctave, nom), "envoi");

            Connecte();

            Assert.True(Outils.Attend(() => File.Exists(Path.Combine(Outils.RacineFtp, "LocalVersOctave", nom))), "absent du serveur FTP");
            // The archived copy is matched on the name without its extension plus a wildcard,
            // because the archive may add a suffix to the name; exactly one match is required.
            Assert.True(Outils.Attend(() => Directory.GetFiles(Commun.csDossierLocalVersOctaveHistorique, Path.GetFileNameWithoutExtension(nom) + "*").Length == 1), "absent de Historique");
            // Checked only after the archive wait has passed, so by this point the source file
            // must be gone.
            Assert.False(File.Exists(Path.Combine(Commun.csDossierLocalVersOctave, nom)));
        }

        [Fact]
        public void UploadFichiers_AfficheLaListeDansTbTrace_MemeApresUnFichierEnCoursVerrouille()
        {
            var minion = Connecte();
            // The TextBox text is read on the UI thread because the control belongs to that
            // thread.
            Func<string> trace = () => Outils.SurUI(() => Outils.Champ<TextBox>(minion, "tb_Trace").Text);
            // Le suivi liste le dossier toutes les secondes, l'envoi le vide toutes les deux : un fichier
            // envoyé avant un passage du suivi n'est jamais listé, un autre est alors déposé.
            string Depose(string etat)
            {
                // Up to five files are tried, each waited on for up to 10, until one shows in the
                // trace followed by the wanted state; null means none did.
                for (int essai = 0; essai < 5; essai++)
                {
                    string depot = Outils.NomUnique("liste", ".txt");
                    File.WriteAllText(Path.Combine(Commun.csDossierLocalVersOctave, depot), "liste");
                    if (Outils.Attend(() => trace().Contains(depot + etat), 10)) return depot;
                }
                return null;
            }
            // Needs a file that was both listed and reported as finished.
            string nom = Depose(" (Terminé)");

            Assert.True(nom != null, trace());

            // le fichier de l'envoi en cours reste ouvert par son rédacteur le temps d'un passage du suivi
            string enCours = Path.Combine(Commun.csCheminOctave, "UploadEnCours.txt");
            File.WriteAllText(enCours, nom);
            // FileShare.None keeps the in-progress file locked for 2.5 s, longer than one tracking
            // pass, so a pass has to run into the locked file.
            using (new FileStream(enCours, FileMode.Open, FileAccess.ReadWrite, FileShare.None)) System.Threading.Thread.Sleep(2500);
            File.Delete(enCours);

            // le suivi continue : il liste le nouveau fichier, envoyé ou encore en attente du serveur FTP
            Assert.True(Depose(" (") != null, trace());
            // The earlier finished entry must still be in the trace after the locked pass.
            Assert.Contains(nom + " (Terminé)", trace());
        }

        [Fact]
        public void OctaveVersLocal_RecoitLeFichierDuServeurAvecSaNotification()
        {
            Connecte();
            string nom = Outils.NomUnique("recu", ".txt");
            string local = Path.Combine(Commun.csDossierOctaveVersLocal, nom);
            List<string> textes;

            // Every dialog text shown while the block runs is collected into textes.
            Outils.AvecDialogues(() =>
            {
                // un tour du timer (5 s) : les fichiers déjà arrivés sont connus et notifiés
                Outils.Pompe(() => false, 6);
                File.WriteAllText(Path.Combine(Outils.RacineFtp, "OctaveVersLocal", nom), "recu");
                Outils.Pompe(() => File.Exists(local), 40);
                // la notification suit au plus au tour suivant du timer
                Outils.Pompe(() => false, 8);
            }, out textes);

            Assert.Equal("recu", File.ReadAllText(local));
            // A successful download also removes the file from the server.
            Assert.False(File.Exists(Path.Combine(Outils.RacineFtp, "OctaveVersLocal", nom)));
            Assert.Contains("Un nouveau fichier a été récupéré.", textes);
            Assert.Contains("Ouvrir le fichier", textes);
        }

        [Theory]
        [InlineData(1, "xdg-open\tfichier\t")]
        [InlineData(2, "explorer\tdossier\t")]
        public void NotificationLien_OuvreLaReceptionEtRendLaFenetrePrincipale(int nombre, string ouverture)
        {
            var minion = Outils.Minion;
            var fichiers = new List<FileInfo>();
            for (int i = 0; i < nombre; i++)
            {
                string chemin = Path.Combine(Path.GetTempPath(), Outils.NomUnique("lien", ".txt"));
                File.WriteAllText(chemin, "lien");
                fichiers.Add(new FileInfo(chemin));
            }
            // One file opens that file itself; two or more open the reception folder instead.
            string cible = nombre > 1 ? Commun.csDossierOctaveVersLocal : fichiers[0].FullName;
            // The log length before the action is kept so that Substring(avant) reads only entries
            // written by this test.
            int avant = Outils.Journal("ouvertures.log").Length;
            var affichage = new AffichageNotification(fichiers);
            var notification = Outils.Champ<frmNotification>(affichage, "wwFrmNotification");
            // la notification s'affiche sur son propre fil, comme FormMinion la lance ; son lien est cliqué dès l'affichage
            notification.Shown += (s, e) => typeof(frmNotification).GetMethod("llLink_Click", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(notification, new object[] { null, EventArgs.Empty });
            var fil = new System.Threading.Thread(affichage.Start);
            // The notification is a WinForms form on its own thread, which needs a single-threaded
            // apartment.
            fil.SetApartmentState(System.Threading.ApartmentState.STA);
            fil.Start();

            // la boîte modale désactive les autres fenêtres jusqu'à sa fermeture
            Assert.True(fil.Join(5000), "notification toujours affichée");
            Assert.True(Outils.SurUI(() => minion.Enabled), "fenêtre principale laissée désactivée");
            // An entry has three tab-separated fields: the command, whether a file or a folder is
            // opened, and the target path.
            Assert.True(Outils.Attend(() => Outils.Journal("ouvertures.log").Substring(avant).Contains(ouverture + cible), 10));
        }

        [Fact]
        public void Impression_LancePrintPDF()
        {
            int avant = Outils.Journal("PrintPDF.log").Length;

            Connecte();

            Assert.True(Outils.Attend(() => Outils.Journal("PrintPDF.log").Length > avant), "PrintPDF n'a pas été lancé");
        }

        [Fact]
        public void TestConnexionContinu_EnvoieSesStatistiquesQuandIlEstDemande()
        {
            var minion = Outils.Minion;
            int avant = Outils.Journal("saas.log").Length;
            try
            {
                // The flag is static and shared with other tests, hence the reset in finally even
                // when the assertion fails.
                Commun.wwIsActiveTraceContinue = true;
                Outils.Prive(minion, "LanceTestConnexionContinu");

                // Allows up to 60 for the continuous test's first statistics line to reach the
                // log.
                Assert.True(Outils.Attend(() => Outils.Journal("saas.log").Substring(avant).Contains("CONT_https://wse.vendor.example"), 60), "statistique continue absente");
            }
            finally
            {
                Commun.wwIsActiveTraceContinue = false;
            }
        }

        [Fact]
        public void DepotSurTbTrace_CopieLeFichierDansLocalVersOctave()
        {
            var minion = Outils.Minion;
            string source = Path.Combine(Path.GetTempPath(), Outils.NomUnique("depot", ".txt"));
            File.WriteAllText(source, "depot");
            string nom = Path.GetFileName(source);
            // A FileDrop DataObject carries the file path exactly as dragging from the shell
            // would.
            var donnees = new DataObject(DataFormats.FileDrop, new[] { source });

            Outils.Prive(minion, "tb_Trace_DragDrop", null, new DragEventArgs(donnees, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));

            // le fichier est ensuite envoyé par LocalVersOctave s'il tourne
            Assert.True(File.Exists(Path.Combine(Commun.csDossierLocalVersOctave, nom)) || Directory.GetFiles(Commun.csDossierLocalVersOctaveHistorique, Path.GetFileNameWithoutExtension(nom) + "*").Length == 1);
            // The drop copies the file and leaves the original where it was.
            Assert.True(File.Exists(source));
        }

        [Fact]
        public void OuvrirRepertoireOctave_OuvreLeDossierDansLExplorateur()
        {
            int avant = Outils.Journal("ouvertures.log").Length;

            Outils.Prive(Outils.Minion, "BT_OUVRE_REPERTOIRE_OCTAVE_Click", null, EventArgs.Empty);

            Assert.True(Outils.Attend(() => Outils.Journal("ouvertures.log").Substring(avant).Contains("explorer\tdossier\t" + Commun.csCheminOctave), 10));
        }

        [Fact]
        public void CheckNotifyFromWse_AfficheLesNotificationsDuCompte()
        {
            var titres = Outils.SurUI(() =>
            {
                // Run on the UI thread because it opens notification forms there.
                UpdateApp.CheckNotifyFromWse();
                // Each open notification becomes "link|label", which the assertions below match by
                // prefix and suffix.
                return Application.OpenForms.OfType<frmNotification>().Select(f => f.LinkText + "|" + f.LabelText).ToList();
            });

            Assert.Contains(titres, t => t.StartsWith("Maintenance programmée|Les serveurs Octave seront en maintenance"));
            // The second notification's label ends with its timestamp in parentheses.
            Assert.Contains(titres, t => t.StartsWith("Nouveau module|") && t.EndsWith("(24/02/2025 08:00)"));
        }

        [Fact]
        public void NotificationSurvolDeLaCroix_SuspendSaDisparition()
        {
            var minuteries = Outils.SurUI(() =>
            {
                // A TimeOut is set here, so the hover is what has to stop the countdown.
                var notification = new frmNotification { TimeOut = 10, LinkText = "Survol", LabelText = "croix" };
                notification.Show();
                // Hovering the close cross has to stop all three timers: appear, display and
                // disappear.
                Outils.Prive(notification, "plCroix_MouseEnter", null, EventArgs.Empty);
                var actives = new[] { "Timer1", "Timer2", "Timer3" }.Select(t => Outils.Champ<Timer>(notification, t).Enabled).ToList();
                // Closed before returning so that no form is left open for later tests.
                notification.Close();
                return actives;
            });

            Assert.Equal(new[] { false, false, false }, minuteries);
        }

        [Fact]
        public void Notification_SansDelaiDonne_ResteAfficheeSurSonFondBorde()
        {
            var etat = Outils.SurUI(() =>
            {
                // No TimeOut is given, so the form runs on its default delay.
                var notification = new frmNotification { LinkText = "Délai", LabelText = "par défaut" };
                notification.Show();
                // fin de l'apparition, en une seconde environ
                Outils.Pompe(() => !Outils.Champ<Timer>(notification, "Timer1").Enabled, 5);
                using (var point = new Bitmap(1, 1))
                {
                    // bord gauche du fond, sous le bandeau du haut
                    using (var graphique = Graphics.FromImage(point))
                    {
                        // Copies one screen pixel at client point (0, 50), the left edge just
                        // under the top banner.
                        graphique.CopyFromScreen(notification.PointToScreen(new Point(0, 50)), Point.Empty, new Size(1, 1));
                    }
                    // puis deux secondes du délai par défaut
                    Outils.Pompe(() => false, 2);
                    // If the default delay were under two seconds, the form would already be
                    // disposed here.
                    bool affichee = !notification.IsDisposed;
                    if (affichee) notification.Close();
                    return new { Affichee = affichee, Bord = point.GetPixel(0, 0).ToArgb() };
                }
            });

            Assert.True(etat.Affichee);
            // ARGB values are compared so that the alpha channel is included in the match.
            Assert.Equal(Color.FromArgb(0, 0, 128).ToArgb(), etat.Bord);
        }

        [Fact]
        public void Update_VersionObligatoirePlusRecente_TelechargeEtLanceLeSetup()
        {
            string setup = Path.Combine(Path.GetTempPath(), "ZalroVanSetup.exe");
            // An old setup file is removed so that its existence afterwards proves a fresh
            // download.
            if (File.Exists(setup)) File.Delete(setup);
            // The setup's own log shows whether it was launched, apart from whether it was
            // downloaded.
            int avant = Outils.Journal("ZalroVanSetup.log").Length;

            UpdateApp.Update(false);

            Assert.True(File.Exists(setup), "setup non téléchargé");
            Assert.True(Outils.Attend(() => Outils.Journal("ZalroVanSetup.log").Length > avant, 10), "setup non lancé");
        }

        [Fact]
        public void TraceInformationsPosteUtilisateur_EnvoieLePosteAuJournalDUtilisation()
        {
            int avant = Outils.Journal("saas.log").Length;

            // Called with no event arguments; it returns only after the log call, so the journal
            // is read right away.
            Outils.Prive(Outils.Minion, "TraceInformationsPosteUtilisateur");

            string journal = Outils.Journal("saas.log").Substring(avant);
            Assert.Contains("\"LogJournalUtilisation\"", journal);
            Assert.Contains("INFORMATIONS_POSTE", journal);
            // The entry has to name this machine, read from Environment.MachineName.
            Assert.Contains("Poste : " + Environment.MachineName, journal);
        }

        // ----- Règles -----

        [Fact]
        public void FichiersRecus_TriesSelonLeurType()
        {
            Connecte();
            // Each received name maps to the folder it must end up in: .pof, .TOF in upper case,
            // and a name that contains EXPEDITOR.
            var attendus = new Dictionary<string, string>
            {
                { Outils.NomUnique("ticket", ".pof"), Commun.csDossierOctaveVersLocalEnCoursPof },
                { Outils.NomUnique("gros", ".TOF"), Commun.csDossierOctaveVersLocalEnCoursTof },
                { Outils.NomUnique("EXPEDITOR", ".txt"), Commun.csDossierExpeditor },
            };

            foreach (var fichier in attendus.Keys) File.WriteAllText(Path.Combine(Outils.RacineFtp, "OctaveVersLocal", fichier), "tri");

            Assert.True(Outils.Attend(() => attendus.All(a => File.Exists(Path.Combine(a.Value, a.Key)))), "fichiers mal triés");
            // Sorted files must not be left behind in the general reception folder as well.
            Assert.DoesNotContain(attendus.Keys, f => File.Exists(Path.Combine(Commun.csDossierOctaveVersLocal, f)));
        }

        [Fact]
        public void OngletConnectiviteEtRetestFtp_LesTransfertsContinuent()
        {
            var minion = Connecte();
            // The connectivity tab is selected first, so both gestures act on the tab the user
            // would be on.
            Outils.SurUI(() => Outils.Champ<TabControl>(minion, "tabParametrage").SelectedTab = Outils.Champ<TabPage>(minion, "tabConnectivite"));

            foreach (string geste in new[] { "tabParametrage_Click", "PIC_CONNECTIVITE_FTP_MouseDoubleClick" })
            {
                // The double-click handler gets null arguments; the tab click gets
                // EventArgs.Empty.
                Outils.Prive(minion, geste, null, geste.EndsWith("DoubleClick") ? null : EventArgs.Empty);
                // un tour des boucles de transfert (2 s) : celles qui s'arrêtent l'ont fait
                System.Threading.Thread.Sleep(3000);
                string envoye = Outils.NomUnique("envoi_" + geste, ".txt"), recu = Outils.NomUnique("recu_" + geste, ".txt");
                File.WriteAllText(Path.Combine(Commun.csDossierLocalVersOctave, envoye), "envoi");
                File.WriteAllText(Path.Combine(Outils.RacineFtp, "OctaveVersLocal", recu), "recu");

                Assert.True(Outils.Attend(() => File.Exists(Path.Combine(Outils.RacineFtp, "LocalVersOctave", envoye))), "fichier non envoyé après " + geste);
                Assert.True(Outils.Attend(() => File.Exists(Path.Combine(Commun.csDossierOctaveVersLocal, recu))), "fichier non reçu après " + geste);
            }
            // Neither gesture may leave the FTP status invalid.
            Assert.Equal(Status.ConnectionValid, FTP.FTP.FtpStatus);
        }

        [Fact]
        public void FichierRecuDejaPresent_PrendUnNomUnique()
        {
            Connecte();
            // Tried with and without an extension, because the suffix goes before the extension
            // when there is one.
            foreach (string extension in new[] { ".txt", string.Empty })
            {
                string nom = Outils.NomUnique("doublon", extension);
                File.WriteAllText(Path.Combine(Commun.csDossierOctaveVersLocal, nom), "ancien");

                File.WriteAllText(Path.Combine(Outils.RacineFtp, "OctaveVersLocal", nom), "nouveau");

                // The new file gets "_1" after its base name: "a.txt" becomes "a_1.txt", and "a"
                // becomes "a_1".
                string renomme = Path.Combine(Commun.csDossierOctaveVersLocal, Path.GetFileNameWithoutExtension(nom) + "_1" + extension);
                Assert.True(Outils.Attend(() => File.Exists(renomme)), "fichier reçu absent : " + nom);
                Assert.Equal("nouveau", File.ReadAllText(renomme));
                Assert.Equal("ancien", File.ReadAllText(Path.Combine(Commun.csDossierOctaveVersLocal, nom)));
                // Both files are deleted so that the next case starts with no existing copy and
                // the name again gets "_1".
                File.Delete(renomme);
                File.Delete(Path.Combine(Commun.csDossierOctaveVersLocal, nom));
            }
        }

        [Theory]
        [InlineData("10.0.0.0", false, true, "ZalroVanSetup.exe", true)]
        [InlineData("4.1.0.0", true, false, "ZalroVanSetup.exe", true)]
        [InlineData("4.1.0.0", false, false, "ZalroVanSetup.exe", false)]
        [InlineData("4.1.0.0", true, true, "", false)]
        [InlineData("4.0.0.0", true, true, "ZalroVanSetup.exe", false)]
        [InlineData("3.99.0.0", true, true, "ZalroVanSetup.exe", false)]
        public void Update_AInstaller_SiPlusRecenteEtForceeOuObligatoire(string branche, bool forcer, bool obligatoire, string fichier, bool attendu)
        {
            var version = new VersionResident(new VersionResident04 { Branche = branche, Obligatoire = obligatoire, InfoDeploiement = fichier, TypeDeploiement = "Standalone" });

            // EstAInstaller is private and static, so it is reached through reflection with the
            // version and the forcer flag.
            Assert.Equal(attendu, (bool)Outils.Prive(typeof(UpdateApp), "EstAInstaller", version, forcer));
        }
    }
}
