/*
 * Exercises the main window's connection panel by calling its private handlers by name through
 * Outils.Prive and then checking control state, dialog texts and stored configuration. Every test
 * drives the one shared Outils.Minion form, so each test saves what it changes and puts it back
 * afterwards: typed login fields, stored credentials, the multi-account list, the static session
 * field and the stop flag. OuvreSessionTse connects a frmTse and writes it into FormMinion's
 * private static oFrmTse, so the form treats it as its current session. OublieSessionTse clears
 * that field again. Outils.AvecDialogues gathers the texts of dialogs raised during an action into
 * a list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static ZalroVan.ConfigurationResident;

namespace ZalroVan.Tests
{
    /// <summary>
    /// Panel de connexion de la fenêtre principale : connexion et refus de licence, onglets, quitter,
    /// paramètres avancés, multi-comptes, timeout de l'agent, écran de debug, connexion automatique.
    /// </summary>
    public class ConnexionTests
    {
        /// <summary>
        /// Reads the form's private field of that name as a T through Outils.Champ, which keeps the
        /// assertions short.
        /// </summary>
        private static T Champ<T>(FormMinion minion, string nom)
        {
            return Outils.Champ<T>(minion, nom);
        }

        /// <summary>
        /// Session TSE ouverte sur le stand-in (stubs/tse), posée comme celle de ConnectTse.
        /// </summary>
        private static frmTse OuvreSessionTse()
        {
            return Outils.SurUI(() =>
            {
                var tse = new frmTse();
                // The assertion makes a failed connection stop the test here, before any handler
                // runs against a session that does not exist.
                Assert.True(tse.Connect("OCTAVE", "auth01.saas04.example", "demo.octave", "Demo.Octave.2025", true, false, 3, 3, false));
                // The field is static, so the target passed to SetValue is null; handlers such as
                // BT_FIN_Click and BT_PLEIN_ECRAN_Click then act on this session.
                typeof(FormMinion).GetField("oFrmTse", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, tse);
                return tse;
            });
        }

        private static void OublieSessionTse()
        {
            // Clears the static session so the next test does not inherit a session that is
            // disconnected or disposed.
            typeof(FormMinion).GetField("oFrmTse", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        }

        /// <summary>
        /// Entering a password and pressing Enter starts a connection; a refusal because all
        /// accesses are taken must show a message and close the form.
        /// </summary>
        [Fact]
        public void EntreeDansLeMotDePasse_AccesRefuse_AfficheBesoinLicencePuisQuitte()
        {
            // The connection attempt can overwrite the stored credentials, so they are saved here
            // and written back in finally.
            string identifiant = ConfigResident.Identifiant, motDePasse = ConfigResident.MotDePasse;
            var minion = Outils.Minion;
            try
            {
                Outils.AvecDialogues(() =>
                {
                    Champ<TextBox>(minion, "ZE_LOGIN_SAAS").Text = "demo.octave";
                    Champ<TextBox>(minion, "ZE_PASSWORD_SAAS").Text = "Demo.Octave.2025";
                    // '\r' is the Enter key, which the password field's KeyPress handler uses as
                    // the signal to connect.
                    Outils.Prive(minion, "ZE_PASSWORD_SAAS_KeyPress", minion, new KeyPressEventArgs('\r'));
                }, out List<string> textes);

                // The message must hold the access count, the three logins in use joined by
                // Environment.NewLine, and the sentence naming who was mailed.
                Assert.Contains(textes, t => t.Contains("les 3 accès sont utilisés")
                                             && t.Contains("marie.octave" + Environment.NewLine + "paul.octave" + Environment.NewLine + "luc.octave")
                                             && t.Contains("Un mail a été envoyé à Claire Martin, Hugo Bernard pour les informer."));
                // The refusal disposes the main form.
                Assert.True(minion.IsDisposed);
            }
            finally
            {
                // Closing sets the stop flag; resetting it keeps later tests from seeing the
                // resident as stopping.
                Commun.wwArretDuResidentEnCours = false;
                ConfigResident.Identifiant = identifiant;
                ConfigResident.MotDePasse = motDePasse;
            }
        }

        /// <summary>
        /// Each tab click shows its panel and hides the others; the active tab label gets a
        /// background image and the others lose theirs.
        /// </summary>
        [Fact]
        public void Onglets_AffichentLeurPanel_QuitterFermeLaSessionEtLeResident()
        {
            var minion = Outils.Minion;
            var tse = OuvreSessionTse();
            try
            {
                Outils.SurUI(() =>
                {
                    Outils.Prive(minion, "LIB_PARAMETRAGE_Click", minion, EventArgs.Empty);
                    Assert.True(Champ<Panel>(minion, "PNL_PARAMETRAGE").Visible);
                    Assert.False(Champ<Panel>(minion, "PNL_CONNEXION").Visible);
                    Assert.NotNull(Champ<Label>(minion, "LIB_PARAMETRAGE").BackgroundImage);
                    Assert.Null(Champ<Label>(minion, "LBL_CONNEXION").BackgroundImage);

                    Outils.Prive(minion, "LBL_ECHANGE_Click", minion, EventArgs.Empty);
                    Assert.True(Champ<Panel>(minion, "PNL_TRANSFERT").Visible);
                    Assert.False(Champ<Panel>(minion, "PNL_PARAMETRAGE").Visible);

                    Outils.Prive(minion, "LBL_CONNEXION_Click", minion, EventArgs.Empty);
                    Assert.True(Champ<Panel>(minion, "PNL_CONNEXION").Visible);
                    Assert.NotNull(Champ<Label>(minion, "LBL_CONNEXION").BackgroundImage);

                    // Quitting must disconnect the session and dispose the form, both checked
                    // inside the same UI call.
                    Outils.Prive(minion, "BT_FIN_Click", minion, EventArgs.Empty);
                    Assert.False(tse.IsConnected);
                    Assert.True(minion.IsDisposed);
                });
            }
            finally
            {
                Commun.wwArretDuResidentEnCours = false;
                // The session is disposed through Outils.SurUI before the static field is cleared,
                // so the field never points at a live object that nobody disposes.
                Outils.SurUI(() => tse.Dispose());
                OublieSessionTse();
            }
        }

        /// <summary>
        /// Unfolding the advanced settings shows six controls, grows the form, and leaves the
        /// server fields locked until forcing the session type is checked.
        /// </summary>
        [Fact]
        public void ParametresAvances_AffichentServeursDomaineEtOptions_ForcerTseLibereLesServeurs()
        {
            var minion = Outils.Minion;
            Outils.SurUI(() =>
            {
                Outils.Prive(minion, "LBL_CONNEXION_Click", minion, EventArgs.Empty);
                // The height is recorded first so the test can prove that unfolding enlarges the
                // form.
                int hauteur = minion.Height;

                Outils.Prive(minion, "lbl_AfficheParamAvance_Click", minion, EventArgs.Empty);
                foreach (string nom in new[] { "ZE_SERVEUR_SAAS", "ZE_SERVEUR_SECOURS", "ZE_DOMAINE_SAAS", "CHK_FORCE_TSE", "LBL_CHK_REINIT_SESSION", "CHK_KILL_SESSION" })
                {
                    Assert.True(Champ<Control>(minion, nom).Visible, nom);
                }
                // The arrow picture's Tag holds the fold state: "Up" while unfolded, "Down" while
                // folded.
                Assert.Equal("Up", Champ<PictureBox>(minion, "PIC_PARAM_AVANCE").Tag);
                Assert.True(minion.Height > hauteur);
                Assert.False(Champ<TextBox>(minion, "ZE_SERVEUR_SAAS").Enabled);

                var forcer = Champ<CheckBox>(minion, "CHK_FORCE_TSE");
                // Checking CHK_FORCE_TSE enables both server fields; unchecking it afterwards
                // returns the control to its earlier state for the next test.
                forcer.Checked = true;
                Assert.True(Champ<TextBox>(minion, "ZE_SERVEUR_SAAS").Enabled);
                Assert.True(Champ<TextBox>(minion, "ZE_SERVEUR_SECOURS").Enabled);
                forcer.Checked = false;

                // Clicking the arrow picture folds the section back, so the fields are hidden
                // again and the Tag goes back to "Down".
                Outils.Prive(minion, "PIC_PARAM_AVANCE_Click", minion, EventArgs.Empty);
                Assert.False(Champ<TextBox>(minion, "ZE_SERVEUR_SAAS").Visible);
                Assert.Equal("Down", Champ<PictureBox>(minion, "PIC_PARAM_AVANCE").Tag);
            });
        }

        /// <summary>
        /// With a connected session, the full-screen button is visible, and clicking it puts the
        /// remote client in full screen and hides the session window.
        /// </summary>
        [Fact]
        public void PleinEcran_SessionConnectee_PasseEnPleinEcran()
        {
            var minion = Outils.Minion;
            var tse = OuvreSessionTse();
            try
            {
                Outils.SurUI(() =>
                {
                    Outils.Prive(minion, "LBL_CONNEXION_Click", minion, EventArgs.Empty);
                    Assert.True(Champ<Button>(minion, "BT_PLEIN_ECRAN").Visible);

                    Outils.Prive(minion, "BT_PLEIN_ECRAN_Click", minion, EventArgs.Empty);
                    Assert.True(tse.msRdpClient.FullScreen);
                    Assert.False(tse.Visible);
                });
            }
            finally
            {
                // The session is disconnected before it is disposed, and the static field is
                // cleared last.
                Outils.SurUI(() => { tse.Deconnect(); tse.Dispose(); });
                OublieSessionTse();
            }
        }

        /// <summary>
        /// Two accounts are added and then listed, picked from the grid with Enter, and deleted.
        /// The list must end up free of both test accounts.
        /// </summary>
        [Fact]
        public void MultiComptes_ListeSelectionSuppression()
        {
            var minion = Outils.Minion;
            Outils.SurUI(() =>
            {
                var login = Champ<TextBox>(minion, "ZE_LOGIN_SAAS");
                var motDePasse = Champ<TextBox>(minion, "ZE_PASSWORD_SAAS");
                var serveur = Champ<TextBox>(minion, "ZE_SERVEUR_SAAS");
                var memorise = Champ<CheckBox>(minion, "CHK_SAVE_PASSWORD");
                var grille = Champ<DataGridView>(minion, "dgMultiCompte");
                // Snapshot of the login, password, server and remember-password box, restored at
                // the end because selecting an account overwrites them.
                var avant = new { Login = login.Text, MotDePasse = motDePasse.Text, Serveur = serveur.Text, Memorise = memorise.Checked };
                Outils.Prive(minion, "LBL_CONNEXION_Click", minion, EventArgs.Empty);

                // The first password contains '|' and the second is empty. Both must go through
                // storage intact.
                Outils.Prive(minion, "AjouterMultiCompte", "un.multicompte", "Mdp|1", "tse1.example", "tse2.example");
                Outils.Prive(minion, "AjouterMultiCompte", "deux.multicompte", string.Empty, "tse3.example", "tse4.example");
                Assert.True(Champ<Button>(minion, "btMultiComptes").Visible);

                Outils.Prive(minion, "btMultiComptes_Click", minion, EventArgs.Empty);
                Assert.True(Champ<Panel>(minion, "panelMultiCompte").Visible);
                var logins = grille.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value.ToString()).ToList();
                // The newest account is listed first, so "deux" comes before "un"; only the first
                // two rows are compared because older accounts may follow.
                Assert.Equal(new[] { "deux.multicompte", "un.multicompte" }, logins.Take(2));

                // Row 1 holds "un.multicompte". Pressing Enter on it fills the login, password and
                // server fields, and closes the panel.
                grille.CurrentCell = grille.Rows[1].Cells[0];
                Outils.Prive(minion, "dgMultiCompte_KeyDown", grille, new KeyEventArgs(Keys.Enter));
                Assert.False(Champ<Panel>(minion, "panelMultiCompte").Visible);
                Assert.Equal("un.multicompte", login.Text);
                // "Mdp|1" comes back whole even though the stored record is '|'-separated; the
                // password is the record's last part, as the record format checked in
                // MultiComptes_EcritChiffreDansLeFichier_EtRelu shows.
                Assert.Equal("Mdp|1", motDePasse.Text);
                Assert.Equal("tse1.example", serveur.Text);

                memorise.Checked = avant.Memorise;
                Outils.Prive(minion, "btMultiComptes_Click", minion, EventArgs.Empty);
                // The first row is deleted twice. After the first deletion the second test account
                // moves up to row 0, so both are removed.
                for (int i = 0; i < 2; i++)
                {
                    grille.CurrentCell = grille.Rows[0].Cells[0];
                    Outils.Prive(minion, "btMultiCompteSupprimer_Click", minion, EventArgs.Empty);
                }
                // An unknown login makes RecupererInfosCompte return an empty string, which proves
                // both deletions reached storage.
                Assert.Equal(string.Empty, Outils.Prive(minion, "RecupererInfosCompte", "un.multicompte"));
                Assert.Equal(string.Empty, Outils.Prive(minion, "RecupererInfosCompte", "deux.multicompte"));

                Outils.Prive(minion, "btMultiCompteAnnuler_Click", minion, EventArgs.Empty);
                Assert.True(Champ<Panel>(minion, "PNL_CONNEXION").Visible);
                // Whether the accounts button is shown must match whether any accounts remain.
                Assert.Equal(((List<string>)Outils.Prive(minion, "ListerMultiCompte")).Count > 0, Champ<Button>(minion, "btMultiComptes").Visible);

                login.Text = avant.Login;
                motDePasse.Text = avant.MotDePasse;
                serveur.Text = avant.Serveur;
            });
        }

        /// <summary>
        /// When the idle timeout passes, the timer tick must close and dispose the session, tell
        /// the user, and stop the timer.
        /// </summary>
        [Fact]
        public void TimeoutAgent_SansSaisie_FermeLaSessionEtPrevient()
        {
            var minion = Outils.Minion;
            var tse = OuvreSessionTse();
            try
            {
                // TimeoutAgent is a private long property; setting it to 1 makes the next tick
                // treat the session as idle.
                typeof(FormMinion).GetProperty("TimeoutAgent", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(minion, 1L);

                Outils.AvecDialogues(() => Outils.Prive(minion, "timerIdle_Tick", minion, EventArgs.Empty), out List<string> textes);

                Assert.Contains(textes, t => t.Contains("Votre session Octave a été fermée") && t.Contains("d'inactivité"));
                Assert.False(tse.IsConnected);
                Assert.True(tse.IsDisposed);
                // The timer is read through Outils.SurUI, like the other control reads.
                Assert.False(Outils.SurUI(() => Champ<System.Windows.Forms.Timer>(minion, "timerIdle").Enabled));
            }
            finally
            {
                // Puts the property back to 0 for the tests that follow.
                typeof(FormMinion).GetProperty("TimeoutAgent", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(minion, 0L);
                OublieSessionTse();
            }
        }

        /// <summary>
        /// Ctrl+Shift+D opens the debug screen; the dialog texts must include its title and the
        /// printer section.
        /// </summary>
        [Fact]
        public void CtrlMajD_OuvreLEcranDeDebug()
        {
            var minion = Outils.Minion;

            Outils.AvecDialogues(() => Outils.Prive(minion, "FormMinion_KeyDown", minion, new KeyEventArgs(Keys.Control | Keys.Shift | Keys.D)), out List<string> textes);

            Assert.Contains("Configuration de Octave Résident", textes);
            Assert.Contains("OPOS Imprimante", textes);
        }

        [Fact]
        public void ConnexionAutomatique_FichierRecent_RemplitConnecteEtSupprime()
        {
            var minion = Outils.Minion;
            // The auto-connect file sits in the Personal folder. It holds "login|password"
            // encrypted with CryptageTexte.
            string fichier = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "autoconnect.octv");
            File.WriteAllText(fichier, new CryptageTexte().Encrypt("sanspoint|secret"));
            var login = Outils.SurUI(() => Champ<TextBox>(minion, "ZE_LOGIN_SAAS"));
            var motDePasse = Outils.SurUI(() => Champ<TextBox>(minion, "ZE_PASSWORD_SAAS"));
            var avant = Outils.SurUI(() => new[] { login.Text, motDePasse.Text });
            try
            {
                Outils.AvecDialogues(() =>
                {
                    // Shown reads the file, fills both fields and tries to connect; "sanspoint"
                    // has no dot, so the login is rejected.
                    Outils.Prive(minion, "FormMinion_Shown", minion, EventArgs.Empty);
                    Assert.Equal("sanspoint", login.Text);
                    Assert.Equal("secret", motDePasse.Text);
                }, out List<string> textes);

                Assert.Contains("Login incorrect !", textes);
                // The file is deleted after use, even when the login is rejected, so it cannot
                // trigger a second automatic attempt.
                Assert.False(File.Exists(fichier));
            }
            finally
            {
                Outils.SurUI(() => { login.Text = avant[0]; motDePasse.Text = avant[1]; });
            }
        }

        /// <summary>
        /// Each login is rejected before any connection: one has no dot and one is too short. The
        /// button keeps its launch caption and the stored identifier stays unchanged.
        /// </summary>
        [Fact]
        public void Login_SansPointOuTropCourt_EstRefuseSansAppel()
        {
            var minion = Outils.Minion;
            var login = Outils.SurUI(() => Champ<TextBox>(minion, "ZE_LOGIN_SAAS"));
            string avant = Outils.SurUI(() => login.Text);
            try
            {
                foreach (string incorrect in new[] { "sanspoint", "a.bc" })
                {
                    Outils.AvecDialogues(() =>
                    {
                        login.Text = incorrect;
                        // The sender is the login box itself, and Enter triggers the same check as
                        // the button.
                        Outils.Prive(minion, "ZE_LOGIN_SAAS_KeyPress", login, new KeyPressEventArgs('\r'));
                    }, out List<string> textes);

                    Assert.Contains("Login incorrect !", textes);
                    Assert.Equal("Lancer Octave", Outils.SurUI(() => Champ<Control>(minion, "BT_CONNECT").Text));
                    Assert.NotEqual(incorrect, ConfigResident.Identifiant);
                }
            }
            finally
            {
                Outils.SurUI(() => login.Text = avant);
            }
        }

        /// <summary>
        /// A new account is kept out of the plain-text parameters file, can be read back by a fresh
        /// configuration object, and is found whatever the case of the login.
        /// </summary>
        [Fact]
        public void MultiComptes_EcritChiffreDansLeFichier_EtRelu()
        {
            var minion = Outils.Minion;
            string avant = ConfigResident.MultiComptes;
            try
            {
                // Called outside Outils.SurUI, unlike the grid-based test, because it touches no
                // control.
                Outils.Prive(minion, "AjouterMultiCompte", "relu.multicompte", "Secret|2", "srv1.example", "srv2.example");

                // The login must not appear in clear text in the app configuration file, which
                // shows the record is encrypted.
                Assert.DoesNotContain("relu.multicompte", File.ReadAllText(Commun.csCheminFichierAppConfig));
                var relue = new ConfigurationResident();
                // A new ConfigurationResident reloads from storage. Its first line is the newest
                // record, in the form login|main server|backup server|password.
                Assert.Equal("relu.multicompte|srv1.example|srv2.example|Secret|2", relue.MultiComptes.Split('\n')[0]);
                // "RELU.multicompte" still finds the record, so the lookup ignores case.
                Assert.Equal("relu.multicompte|srv1.example|srv2.example|Secret|2", Outils.Prive(minion, "RecupererInfosCompte", "RELU.multicompte"));
            }
            finally
            {
                ConfigResident.MultiComptes = avant;
                // The button's visibility is reset to match the restored list.
                Outils.SurUI(() => Champ<Button>(minion, "btMultiComptes").Visible = avant.Length > 0);
            }
        }

        /// <summary>
        /// Unfolding and then folding the advanced settings must bring every position and size
        /// back; while unfolded, the settings must sit below the buttons and inside the panel.
        /// </summary>
        [Fact]
        public void ParametresAvances_DeuxClics_RetrouventLaDispositionInitiale()
        {
            var minion = Outils.Minion;
            // Index 1 is ZE_SERVEUR_SAAS and index 6 is CHK_FORCE_TSE; the last assertions rely on
            // these positions.
            var noms = new[] { "LBL_SERVEUR_SAAS", "ZE_SERVEUR_SAAS", "LBL_SERVEUR_SECOURS", "ZE_SERVEUR_SECOURS", "LBL_DOMAINE_SAAS", "ZE_DOMAINE_SAAS", "CHK_FORCE_TSE", "LBL_CHK_REINIT_SESSION", "CHK_KILL_SESSION", "PNL_CONNEXION" };
            Outils.SurUI(() =>
            {
                // les cases AutoSize se redimensionnent à l'affichage : seules les positions comptent
                Func<List<Point>> disposition = () => noms.Select(n => Champ<Control>(minion, n).Location)
                    .Concat(new[] { minion.Location, new Point(minion.Width, minion.Height), new Point(0, Champ<Panel>(minion, "PNL_CONNEXION").Height) }).ToList();
                // Each snapshot holds the control locations, then the form location, the form size
                // stored as a Point, and last the panel height stored in Y.
                var initiale = disposition();

                // The arrow picture and the label both toggle the same state, so one click on each
                // must cancel out.
                Outils.Prive(minion, "PIC_PARAM_AVANCE_Click", minion, EventArgs.Empty);
                var depliee = disposition();
                Outils.Prive(minion, "lbl_AfficheParamAvance_Click", minion, EventArgs.Empty);

                Assert.Equal(initiale, disposition());
                Assert.Equal("Down", Champ<PictureBox>(minion, "PIC_PARAM_AVANCE").Tag);
                // dépliés, les paramètres passent sous les boutons, sans chevaucher le login
                Assert.True(depliee[1].Y > Champ<Control>(minion, "BT_CONNECT").Bottom);
                // The last element's Y is the unfolded panel height, so the check box's bottom
                // must fall inside the panel.
                Assert.True(depliee[6].Y + Champ<Control>(minion, "CHK_FORCE_TSE").Height < depliee[depliee.Count - 1].Y);
            });
        }
    }
}
