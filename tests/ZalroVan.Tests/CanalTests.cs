/*
 * Drives the resident's remote session and its named-channel requests end to end, against the
 * helper programs under stubs/ that write what they receive to log files. OuvreSession or
 * ConnectTse opens a session on the TSE pair. Envoie then appends a request line for the pair to
 * send and pumps the UI thread until a condition holds, a condition read back from those logs.
 * Each assertion first takes a baseline (line count or occurrence count) so that only entries
 * written by the current test are counted. Static state shared with the resident (ConfigResident,
 * Commun, EvenementCanalNomme, FormMinion.oFrmTse) is saved before a test and put back in its
 * finally block, and each session is closed there.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using ZalroVan.FTP;
using static ZalroVan.ConfigurationResident;

namespace ZalroVan.Tests
{
    /// <summary>
    /// Session à distance (ConnectTse, frmTse) et demandes de l'application distante sur le canal nommé
    /// (EvenementCanalNomme), derrière le contrôle d'accès, contre les stand-ins de stubs/ : pair TSE,
    /// PrintToOpos, Octave3CX, TPE, SaaS (andrexen) et serveur FTP.
    /// </summary>
    public class CanalTests
    {
        #region Outils

        /// <summary>Lignes du journal du stand-in SaaS (saas.log de stubs/start.sh), un appel par ligne.</summary>
        private static List<string> JournalSaas()
        {
            // Empty entries are dropped, so a trailing newline does not count as a call; tests
            // compare Count before and after an action and Skip the earlier lines.
            return Outils.Journal("saas.log").Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).ToList();
        }

        /// <summary>
        /// Plain substring matching on a log line: the operation must appear as the exact
        /// "operation": "X" pair, and every extra fragment must appear somewhere on the line. With
        /// no fragments, All is true and only the operation is checked.
        /// </summary>
        private static bool Appel(string ligne, string operation, params string[] parametres)
        {
            return ligne.Contains("\"operation\": \"" + operation + "\"") && parametres.All(p => ligne.Contains(p));
        }

        /// <summary>
        /// Session ouverte sur le pair TSE (stubs/tse) par frmTse.Connect, comme ConnectTse l'ouvre.
        /// </summary>
        private static frmTse OuvreSession()
        {
            // The pair writes a CONNEXION line per accepted session, so a count higher than the
            // one taken just before proves this Connect reached it, not an earlier test's.
            Func<int> connexions = () => Outils.Journal("tse.log").Split('\n').Count(l => l.Contains("\tCONNEXION\t"));
            int avant = connexions();
            // Connect and the wait both run on the UI thread through SurUI, which hands the
            // created form back to the caller.
            return Outils.SurUI(() =>
            {
                var tse = new frmTse();
                Assert.True(tse.Connect("OCTAVE", "auth01.saas04.example", "demo.octave", "Demo.Octave.2025", true, false, 3, 3, false));
                // Pompe keeps the UI loop running until the pair logs the new connection, and
                // fails the test if its time limit runs out first.
                Assert.True(Outils.Pompe(() => connexions() > avant));
                return tse;
            });
        }

        private static void FermeSession(frmTse tse)
        {
            Outils.SurUI(() =>
            {
                // A test may already have closed the session (a #FERME request or tse.Close()
                // disposes it), so the form is only disconnected and disposed if it still exists.
                if (!tse.IsDisposed)
                {
                    tse.Deconnect();
                    tse.Dispose();
                }
            });
        }

        /// <summary>
        /// L'application distante envoie une ligne sur le canal (pair TSE), puis le fil d'interface
        /// tourne jusqu'à la condition ; donne les textes des boîtes fermées entre-temps.
        /// </summary>
        private static bool Envoie(string ligne, Func<bool> condition, out List<string> textes, int secondes = 20)
        {
            // Set inside the lambda because AvecDialogues only takes an action; the result is read
            // once the dialogs have been collected.
            bool ok = false;
            Outils.AvecDialogues(() =>
            {
                // The pair sends whatever is appended to this file; the trailing newline makes
                // each request exactly one line, which is why multi-line text is sent as literal
                // \r\n escapes.
                File.AppendAllText(Path.Combine(Outils.Logs, "tse_a_envoyer.txt"), ligne + "\n");
                ok = Outils.Pompe(condition, secondes);
            }, out textes);
            return ok;
        }

        /// <summary>Lignes reçues par le pair TSE (réponses du résident sur le canal).</summary>
        private static List<string> RecuParLePair()
        {
            // The offset 6 is the length of "\tRECU\t" (tab, four letters, tab), so each entry is
            // the text the pair received with the log prefix removed.
            return Outils.Journal("tse.log").Split('\n').Where(l => l.Contains("\tRECU\t")).Select(l => l.Substring(l.IndexOf("\tRECU\t") + 6)).ToList();
        }

        /// <summary>Connexion FTP établie comme BT_CONNECT_Click la fait.</summary>
        private static void ConnecteFtp()
        {
            Outils.SurUI(() =>
            {
                // The client name is only set when no valid connection exists yet, so a connection
                // left by an earlier test is reused.
                if (FTP.FTP.FtpStatus != Status.ConnectionValid) FTP.FTP.Client = ConfigResident.NomSociete;
                Commun.wwFTPHote = FTP.FTP.AccessibiliteFtp(true);
            });
            // Every FTP test needs a working connection, so a failed connection stops the test
            // here rather than at a later file check.
            Assert.Equal(Status.ConnectionValid, FTP.FTP.FtpStatus);
        }

        #endregion

        #region Session à distance

        /// <summary>
        /// ConnectTse comme BT_CONNECT_Click l'appelle, avec les serveurs donnés, 800x600 en 8 bits et
        /// seules les imprimantes données cochées, « Réinitialiser ma session » cochée sauf demande ; donne
        /// la session ouverte (FormMinion.oFrmTse), les textes des boîtes et de quoi remettre la fenêtre
        /// principale comme avant.
        /// </summary>
        private static frmTse ConnectTse(string serveur, string secours, string[] imprimantes, out List<string> textes, out Action remetEnEtat, bool reinitialise = true)
        {
            var minion = Outils.Minion;
            Action remise = null;
            // Marks a connect click as happening now; OublieConnectTse puts MinValue back so later
            // tests do not see this click.
            Commun.wwDateTimeClicBoutonConnect = DateTime.Now;
            Outils.AvecDialogues(() =>
            {
                var principal = Outils.Champ<TextBox>(minion, "ZE_SERVEUR_SAAS");
                var secondaire = Outils.Champ<TextBox>(minion, "ZE_SERVEUR_SECOURS");
                var resolution = Outils.Champ<TrackBar>(minion, "TRB_RESOLUTION");
                var couleur = Outils.Champ<TrackBar>(minion, "TRB_COULEUR");
                var pleinEcran = Outils.Champ<CheckBox>(minion, "CHKL_PLEIN_ECRAN");
                var garde = Outils.Champ<CheckBox>(minion, "CHK_KILL_SESSION");
                var liste = Outils.Champ<CheckedListBox>(minion, "LST_IMPRIMANTE");
                // The checked indices are read before anything changes, so the restore can
                // re-check them later.
                var cochees = liste.CheckedIndices.Cast<int>().ToList();
                var avant = new { Principal = principal.Text, Secondaire = secondaire.Text, Resolution = resolution.Value, Couleur = couleur.Value, PleinEcran = pleinEcran.Checked, Garde = garde.Checked };
                // Built as a local closure and copied to remetEnEtat only after AvecDialogues
                // returns, because C# does not allow an out parameter to be assigned inside a
                // lambda.
                remise = () =>
                {
                    // Added printers sit at the end of the list, so removing them first leaves the
                    // saved indices valid for re-checking on the next line.
                    foreach (string imprimante in imprimantes) liste.Items.Remove(imprimante);
                    foreach (int i in cochees) liste.SetItemChecked(i, true);
                    principal.Text = avant.Principal;
                    secondaire.Text = avant.Secondaire;
                    resolution.Value = avant.Resolution;
                    couleur.Value = avant.Couleur;
                    pleinEcran.Checked = avant.PleinEcran;
                    garde.Checked = avant.Garde;
                    minion.WindowState = FormWindowState.Normal;
                };

                principal.Text = serveur;
                secondaire.Text = secours;
                // These track bar positions are the ones the first test expects to give an 800x600
                // desktop at 8 bits per pixel.
                resolution.Value = 2;
                couleur.Value = 1;
                pleinEcran.Checked = false;
                // cochée, la fin de la session laisse la fenêtre principale ouverte
                garde.Checked = reinitialise;
                foreach (int i in cochees) liste.SetItemChecked(i, false);
                // Items.Add returns the new item's index, which is checked at once, so only the
                // printers given to this call end up checked.
                foreach (string imprimante in imprimantes) liste.SetItemChecked(liste.Items.Add(imprimante), true);

                // Calls the private ConnectTse through reflection, inside AvecDialogues so that
                // any message box it opens is closed and its text collected.
                Outils.Prive(minion, "ConnectTse");
            }, out textes);
            remetEnEtat = remise;
            // The session is read from FormMinion's private static oFrmTse field, where ConnectTse
            // leaves the form it opened.
            return (frmTse)typeof(FormMinion).GetField("oFrmTse", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        }

        /// <summary>Ferme la session et remet la fenêtre principale et les paramètres comme avant ConnectTse.</summary>
        private static void OublieConnectTse(frmTse tse, Action remetEnEtat, string multiComptes)
        {
            // The session is closed before the window is restored, and the static field is cleared
            // afterwards so that no later test finds a stale form.
            if (tse != null) FermeSession(tse);
            if (remetEnEtat != null) Outils.SurUI(remetEnEtat);
            typeof(FormMinion).GetField("oFrmTse", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            // Puts back the MultiComptes value saved by the test before ConnectTse ran.
            ConfigResident.MultiComptes = multiComptes;
            Commun.wwDateTimeClicBoutonConnect = DateTime.MinValue;
        }

        [Fact]
        public void ConnectTse_MacEtImprimantesDansLOrdre_SessionEnResolutionEtCouleurs_FermetureEnregistreLaFinEtTue()
        {
            string multiComptes = ConfigResident.MultiComptes;
            // Unique names make sure that lines logged for printers by earlier runs cannot match
            // the checks below.
            var imprimantes = new[] { Outils.NomUnique("Imprimante A", string.Empty), Outils.NomUnique("Imprimante B", string.Empty) };
            // Baseline count: only the SaaS calls logged after this point are examined.
            int debut = JournalSaas().Count;
            frmTse tse = null;
            Action remetEnEtat = null;
            try
            {
                tse = ConnectTse("auth01.saas04.example", "auth02.saas04.example", imprimantes, out List<string> textes, out remetEnEtat);

                Assert.True(tse.IsConnected, string.Join("\n", textes));
                Assert.Equal("auth01.saas04.example", tse.msRdpClient.Server);
                Assert.Equal(new[] { 800, 600, 8 }, new[] { tse.msRdpClient.DesktopWidth, tse.msRdpClient.DesktopHeight, tse.msRdpClient.ColorDepth });
                Assert.False(tse.msRdpClient.AdvancedSettings2.RedirectPrinters);
                var appels = JournalSaas().Skip(debut).ToList();
                int mac = appels.FindIndex(l => Appel(l, "EnregistreMacAdresseV2", "\"csMacAdresse\": \"" + Commun.MacAdresse + "\""));
                int suppression = appels.FindIndex(l => Appel(l, "SupprimeImprimante", "\"csLogin\": \"demo.octave\""));
                int ajoutA = appels.FindIndex(l => Appel(l, "AjouteImprimante", "\"csDeviceName\": \"" + imprimantes[0] + "\"", "\"nOrdre\": \"1\""));
                int ajoutB = appels.FindIndex(l => Appel(l, "AjouteImprimante", "\"csDeviceName\": \"" + imprimantes[1] + "\"", "\"nOrdre\": \"2\""));
                // FindIndex gives -1 for a missing call, which breaks the mac >= 0 test or the
                // strictly increasing chain. The order required is MAC registration, then deletion
                // of the login's printers, then the additions with nOrdre 1 and then 2.
                Assert.True(mac >= 0 && mac < suppression && suppression < ajoutA && ajoutA < ajoutB, string.Join("\n", appels));

                // A new baseline, so the checks after closing look only at the calls the close
                // produced.
                debut = JournalSaas().Count;
                Outils.SurUI(() => tse.Close());

                Assert.True(tse.IsDisposed);
                // With « Réinitialiser ma session » checked, closing the session must leave the
                // main window open.
                Assert.False(Outils.Minion.IsDisposed);
                appels = JournalSaas().Skip(debut).ToList();
                Assert.Contains(appels, l => Appel(l, "KillSessionTSE", "\"vServeurName\": \"" + ConfigResident.Tse1 + "\""));
                Assert.Contains(appels, l => Appel(l, "EnregistreDateFinSession", "\"csLogin\": \"demo.octave\""));
            }
            finally
            {
                OublieConnectTse(tse, remetEnEtat, multiComptes);
            }
        }

        [Fact]
        public void ConnectTse_ServeurPrincipalRefuse_OuvreLaSessionSurLeSecours()
        {
            string multiComptes = ConfigResident.MultiComptes;
            frmTse tse = null;
            Action remetEnEtat = null;
            try
            {
                // serveur principal refusé par le contrôle, secours sur le pair TSE
                tse = ConnectTse(string.Empty, "auth02.saas04.example", new string[0], out List<string> textes, out remetEnEtat);

                Assert.Equal("auth02.saas04.example", tse.msRdpClient.Server);
                Assert.True(tse.IsConnected);
            }
            finally
            {
                OublieConnectTse(tse, remetEnEtat, multiComptes);
            }
        }

        [Fact]
        public void ConnectTse_SessionPrecedente_EstFermeeSansFermerLeResident()
        {
            string multiComptes = ConfigResident.MultiComptes;
            var minion = Outils.Minion;
            var sessions = new List<frmTse>();
            Action remetEnEtat = null;
            try
            {
                // « Réinitialiser ma session » cochée : la session précédente, connectée
                sessions.Add(ConnectTse("auth01.saas04.example", "auth02.saas04.example", new string[0], out _, out remetEnEtat));
                Assert.True(sessions[0].IsConnected);
                // A second connect while the first session is connected must dispose the earlier
                // session.
                sessions.Add(ConnectTse("auth01.saas04.example", "auth02.saas04.example", new string[0], out _, out _));
                Assert.True(sessions[0].IsDisposed);
                Assert.True(sessions[1].IsConnected);

                // non cochée : la session précédente, en échec sur les deux serveurs
                sessions.Add(ConnectTse(string.Empty, string.Empty, new string[0], out _, out _, false));
                Assert.False(sessions[2].IsConnected);
                sessions.Add(ConnectTse("auth01.saas04.example", "auth02.saas04.example", new string[0], out _, out _, false));
                // Replacing the failed session disposes it without closing the resident, even with
                // the box unchecked.
                Assert.True(sessions[2].IsDisposed);
                Assert.False(minion.IsDisposed);
                Assert.True(sessions[3].IsConnected);
            }
            finally
            {
                // The box is checked again before the sessions are closed, so their end leaves the
                // main window open for the next tests.
                Outils.SurUI(() => Outils.Champ<CheckBox>(minion, "CHK_KILL_SESSION").Checked = true);
                sessions.ForEach(FermeSession);
                // The sessions were already closed just above, so null is passed and only the
                // window, the static field and the settings are reset.
                OublieConnectTse(null, remetEnEtat, multiComptes);
            }
        }

        [Fact]
        public void Coupure_DonneSaRaisonPuisReconnecte()
        {
            var tse = OuvreSession();
            // Puts back the MinValue connect-click time, as OublieConnectTse also does.
            Commun.wwDateTimeClicBoutonConnect = DateTime.MinValue;
            const string raison = "Déconnection d'Octave : #2308 - Socket fermé.";
            // Occurrences are counted as split parts minus one. Two reasons in the file split into
            // 3 parts, giving 2; a missing file gives 0.
            Func<int> signalees = () => File.Exists(Commun.csCheminFichierErreur) ? File.ReadAllText(Commun.csCheminFichierErreur).Split(new[] { raison }, StringSplitOptions.None).Length - 1 : 0;
            int avant = signalees();
            try
            {
                // Passes only once a new occurrence of the reason has been written and the session
                // is connected again.
                Assert.True(Envoie("#COUPE", () => signalees() > avant && tse.IsConnected, out _));
            }
            finally
            {
                FermeSession(tse);
            }
        }

        [Fact]
        public void FinParLeServeur_TueLaSessionAvecLAdresseMacEtFermeSansReconnecter()
        {
            var tse = OuvreSession();
            int debut = JournalSaas().Count;
            try
            {
                // The end request must dispose the session; the condition waits for that rather
                // than for a reconnection.
                Assert.True(Envoie("#FERME", () => tse.IsDisposed, out _));

                // The kill has to carry this workstation's MAC address.
                Assert.Contains(JournalSaas().Skip(debut), l => Appel(l, "KillSessionTSEAvecAdresseMac", "\"csMacAdress\": \"" + Commun.MacAdresse + "\""));
                Assert.False(tse.IsConnected);
            }
            finally
            {
                FermeSession(tse);
            }
        }

        #endregion

        #region Demandes de l'application distante

        /// <summary>Nombre de fois que le bloc figure dans la sortie du stand-in PrintToOpos.</summary>
        private static int SortiesOpos(string bloc)
        {
            // Counted as split parts minus one, so a block written once gives 2 parts and
            // therefore 1.
            return Outils.Journal("PrintToOpos.sortie").Split(new[] { bloc }, StringSplitOptions.None).Length - 1;
        }

        [Theory]
        [InlineData("Opos_OCTAVETICKET;Print;Ticket {0}", "ImprimeTicket OCTAVETICKET\nTicket {0}\n")]
        [InlineData("Opos_OCTAVETICKET;Print;Ticket {0};Total 12,50", "ImprimeTicket OCTAVETICKET\nTicket {0};Total 12,50\n")]
        [InlineData("Opos_OCTAVETICKET;PrintCheque;Vingt euros {0}", "ImprimeCheque OCTAVETICKET\nVingt euros {0}\n")]
        [InlineData("Opos_OCTAVETIROIR;OuvreTiroir;{0}", "OuvreTiroir OCTAVETIROIR\n{0}\n")]
        [InlineData("Opos_OCTAVEAFFICHEUR;Affiche;Total {0}\\r\\n12,50 EUR", "Affiche OCTAVEAFFICHEUR\n|Total {0}        |\n|12,50 EUR           |\n")]
        [InlineData("Opos_OCTAVEAFFICHEUR;Efface", "Efface OCTAVEAFFICHEUR\n")]
        public void Opos_ArriveALaSortieDePrintToOpos(string ligne, string bloc)
        {
            // A random six-digit mark makes the expected block distinct from blocks written by
            // earlier runs, so counting occurrences before and after is reliable.
            string marque = new Random().Next(100000, 999999).ToString();
            bloc = string.Format(bloc, marque);
            bool opos = ConfigResident.ImpressionOPOS;
            // OPOS printing is turned on for the request and the saved value goes back in finally.
            ConfigResident.ImpressionOPOS = true;
            // The last display phrase is reset so that the display state left by another test does
            // not carry into this one.
            EvenementCanalNomme.csDernierePhraseAfficheur = string.Empty;
            int avant = SortiesOpos(bloc);
            var tse = OuvreSession();
            try
            {
                // On failure the message shows the PrintToOpos call log, which records each call
                // and its reply.
                Assert.True(Envoie(string.Format(ligne, marque), () => SortiesOpos(bloc) > avant, out List<string> textes), Outils.Journal("PrintToOpos.log"));
                // No dialog may have been opened: an OPOS error would have shown up as a message
                // box.
                Assert.Empty(textes);
            }
            finally
            {
                FermeSession(tse);
                ConfigResident.ImpressionOPOS = opos;
            }
        }

        [Theory]
        [InlineData("Bonjour", "Bonjour", "")]
        [InlineData("Une ligne bien trop longue\r\nDeux\r\nTrois", "Une ligne bien trop ", "Deux")]
        public void OposAffiche_CadreChaqueLigneSurLaLargeurEtLaHauteurDeLAfficheur(string texte, string ligne1, string ligne2)
        {
            int hauteur = EvenementCanalNomme.Hauteur, taille = EvenementCanalNomme.Taille;
            try
            {
                // These statics are shared with every other test, so they are saved above and put
                // back in finally.
                EvenementCanalNomme.Hauteur = 2;
                EvenementCanalNomme.Taille = 40;
                EvenementCanalNomme.csDernierePhraseAfficheur = string.Empty;

                // Calls the private static OposAffiche with the device name and the text through
                // reflection.
                Outils.Prive(typeof(EvenementCanalNomme), "OposAffiche", "OCTAVEAFFICHEUR", texte);

                // With these settings each line is expected padded to 20 characters and the lines
                // joined by -&|&-. For "Bonjour" this gives "Bonjour" plus 13 spaces, the
                // separator, then 20 spaces.
                Assert.Equal(ligne1.PadRight(20) + "-&|&-" + ligne2.PadRight(20), EvenementCanalNomme.csDernierePhraseAfficheur);
            }
            finally
            {
                EvenementCanalNomme.Hauteur = hauteur;
                EvenementCanalNomme.Taille = taille;
            }
        }

        [Fact]
        public void CopieFichier_RapatrieDuFtpDansOctaveVersLocal()
        {
            ConnecteFtp();
            string nom = Outils.NomUnique("copie", ".txt");
            // The folder may not exist yet on the FTP root, so it is created before the file is
            // placed in it.
            Directory.CreateDirectory(Path.Combine(Outils.RacineFtp, "OctaveVersLocalSurDemande"));
            File.WriteAllText(Path.Combine(Outils.RacineFtp, "OctaveVersLocalSurDemande", nom), "copie");
            var tse = OuvreSession();
            try
            {
                Assert.True(Envoie("CopieFichier;" + nom, () => File.Exists(Path.Combine(Commun.csDossierOctaveVersLocal, nom)), out _));
                // The file is moved, not copied: it must be gone from the FTP folder once it has
                // arrived locally.
                Assert.False(File.Exists(Path.Combine(Outils.RacineFtp, "OctaveVersLocalSurDemande", nom)));
            }
            finally
            {
                FermeSession(tse);
            }
        }

        [Fact]
        public void FichierLie_RapatrieDansFichierLie_RenvoyeAOctaveUneFoisModifie()
        {
            ConnecteFtp();
            string nom = Outils.NomUnique("FICHIER_LIE_devis", ".txt");
            string dossier = Path.Combine(Commun.csDossierOctaveVersLocal, "FichierLie");
            // Files left over from earlier runs would match the search pattern in lie(), so the
            // folder is emptied first.
            if (Directory.Exists(dossier)) Directory.Delete(dossier, true);
            Directory.CreateDirectory(Path.Combine(Outils.RacineFtp, "OctaveVersLocalSurDemande"));
            File.WriteAllText(Path.Combine(Outils.RacineFtp, "OctaveVersLocalSurDemande", nom), "devis");
            var tse = OuvreSession();
            try
            {
                // Looks for the file name without its extension followed by "_", so the suffix the
                // resident adds can be checked on the next assertion.
                Func<string> lie = () => Directory.Exists(dossier) ? Directory.GetFiles(dossier, Path.GetFileNameWithoutExtension(nom) + "_*.txt").FirstOrDefault() : null;
                Assert.True(Envoie("CopieFichier;" + nom, () => lie() != null, out _));
                // The linked copy's name ends with exactly 14 digits before .txt.
                Assert.Matches("_[0-9]{14}\\.txt$", lie());

                // l'utilisateur enregistre le fichier lié ouvert : il repart vers Octave sous son nom d'origine
                File.AppendAllText(lie(), " signé");
                // Either folder counts, because the file may already have been sent on to the FTP
                // folder by the time it is looked for.
                Assert.True(Outils.SurUI(() => Outils.Pompe(() => File.Exists(Path.Combine(Commun.csDossierLocalVersOctave, nom)) || File.Exists(Path.Combine(Outils.RacineFtp, "LocalVersOctave", nom)))));
            }
            finally
            {
                FermeSession(tse);
            }
        }

        [Fact]
        public void RecupereEtSupprimeFichier_DeplaceLeFichierDansLocalVersOctave()
        {
            // A unique file in the temp folder gives a full path the request can point at.
            string source = Path.Combine(Path.GetTempPath(), Outils.NomUnique("recupere", ".txt"));
            File.WriteAllText(source, "recupere");
            string nom = Path.GetFileName(source);
            var tse = OuvreSession();
            try
            {
                // The wait ends when the source is gone, and the next assertion then looks for it
                // in either outgoing folder.
                Assert.True(Envoie("RecupereEtSupprimeFichier;" + source, () => !File.Exists(source), out _));
                Assert.True(File.Exists(Path.Combine(Commun.csDossierLocalVersOctave, nom)) || File.Exists(Path.Combine(Outils.RacineFtp, "LocalVersOctave", nom)));
            }
            finally
            {
                FermeSession(tse);
            }
        }

        [Fact]
        public void EnregistreMaintenance_EnregistreLaFicheAuSaas()
        {
            var tse = OuvreSession();
            int debut = JournalSaas().Count;
            try
            {
                // The fiche number and the configured login both have to appear in the logged
                // call.
                Assert.True(Envoie("EnregistreMaintenance;4217", () => JournalSaas().Skip(debut).Any(l => Appel(l, "EnregistreMaintenance", "\"nIDFiche\": \"4217\"", "\"csLogin\": \"" + ConfigResident.Identifiant + "\"")), out _));
            }
            finally
            {
                FermeSession(tse);
            }
        }

        [Fact]
        public void JoueSon_JoueLAlerteSansErreur()
        {
            bool opos = ConfigResident.ImpressionOPOS;
            var tse = OuvreSession();
            // erreurs affichées hors coupures de session (d'autres sessions peuvent en écrire en même temps)
            Func<int> erreurs = () =>
            {
                string texte = File.Exists(Commun.csCheminFichierErreur) ? File.ReadAllText(Commun.csCheminFichierErreur) : string.Empty;
                // The +1 both splits add cancels out. For example, 3 error details and 1
                // disconnection give 4 minus 2 = 2, the number of errors not due to a
                // disconnection.
                return texte.Split(new[] { "Détails de l'erreur :" }, StringSplitOptions.None).Length - texte.Split(new[] { "Déconnection d'Octave" }, StringSplitOptions.None).Length;
            };
            int avant = erreurs();
            int recus = RecuParLePair().Count;
            try
            {
                Assert.NotNull(Properties.Resources.Alerte);
                // la réponse à IsEnable, envoyée après, marque la fin du traitement de JoueSon
                File.AppendAllText(Path.Combine(Outils.Logs, "tse_a_envoyer.txt"), "JoueSon;Alerte\n");
                Assert.True(Envoie("Opos_OCTAVETICKET;IsEnable", () => RecuParLePair().Count > recus, out List<string> textes));

                Assert.Empty(textes);
                // An unchanged count shows that playing the sound added no error to the file.
                Assert.Equal(avant, erreurs());
            }
            finally
            {
                FermeSession(tse);
                ConfigResident.ImpressionOPOS = opos;
            }
        }

        [Fact]
        public void PingPong_SansPong_AfficheLaFenetreApresLeDelai_PongRetour_JournaliseLaMicroCoupure()
        {
            Assert.NotNull(Outils.Minion);
            var tse = OuvreSession();
            string journal = Path.Combine(Commun.csCheminOctaveLogs, "JournalErreur.txt");
            // une micro-coupure est écrite au journal d'erreurs, qui part ensuite au SaaS
            Func<int> microCoupures = () => (File.Exists(journal) ? File.ReadAllText(journal).Split(new[] { "DECONNEXION_MicroCoupureTSE" }, StringSplitOptions.None).Length - 1 : 0)
                                            + JournalSaas().Count(l => Appel(l, "PutJournalErreurResident", "DECONNEXION_MicroCoupureTSE"));
            int avant = microCoupures();
            int delai = Commun.wwDelaiErreurPingPong;
            DateTime? affichee = null;
            Commun.wwIsAfficheErreurPingPong = true;
            // A 3-second delay keeps the test short; the saved delay goes back in finally.
            Commun.wwDelaiErreurPingPong = 3;
            Outils.SurUI(() =>
            {
                // The form is created on the UI thread, and its Shown handler records the moment
                // it first appears.
                Commun.wwFormPingPong = new FormPingPong();
                Commun.wwFormPingPong.Shown += (s, e) => affichee = DateTime.Now;
            });
            try
            {
                DateTime depart = DateTime.Now;
                // Waits up to 15 seconds, long enough for the 3-second delay to pass.
                Assert.True(Envoie("StartPingPong", () => affichee != null, out _, 15));
                // The window must not appear before the delay has fully elapsed.
                Assert.True(affichee.Value >= depart.AddSeconds(3));

                Assert.True(Envoie("Pong", () => microCoupures() > avant, out _));
                // Once the reply comes back, the window must be hidden again.
                Assert.False(Commun.wwFormPingPong.Visible);
            }
            finally
            {
                // Ping-pong is stopped on the UI thread before the session closes, so it does not
                // keep running into later tests.
                Outils.SurUI(() => EvenementCanalNomme.RecoitEvenement("StopPingPong"));
                FermeSession(tse);
                Commun.wwFormPingPong = null;
                Commun.wwIsAfficheErreurPingPong = false;
                Commun.wwDelaiErreurPingPong = delai;
            }
        }

        [Fact]
        public void OuvreUrl_OuvreLAdresseDansLeNavigateur()
        {
            // A new Guid makes the address unique, so a line logged for an earlier opening cannot
            // match.
            string url = "https://octave.example/fiche?id=" + Guid.NewGuid().ToString("N");
            var tse = OuvreSession();
            try
            {
                Assert.True(Envoie("OuvreUrl;" + url, () => Outils.Journal("ouvertures.log").Contains("\turl\t" + url), out _), Outils.Journal("ouvertures.log"));
            }
            finally
            {
                FermeSession(tse);
            }
        }

        [Fact]
        public void AfficheSurTPE_MontantAuTPE_SaReponseRepartSurLeCanal()
        {
            // Random amounts from 100 to 99999 (the upper bound excluded) keep each run's exchange
            // distinct in the logs.
            string montant = new Random().Next(100, 99999).ToString();
            var tse = OuvreSession();
            try
            {
                // réponse du TPE : caisse 01, accepté (0), montant, mode carte, euro, zone privée
                string reponse = "010" + montant.PadLeft(8, '0') + "1978";
                // Prefix match: the line the pair receives only has to start with the expected
                // reply. On failure the message shows the TPE log.
                Assert.True(Envoie("AfficheSurTPE;/dev/ttyTPE;" + montant, () => RecuParLePair().Any(l => l.StartsWith(reponse)), out List<string> textes), Outils.Journal("tpe.log"));

                // Also checks the exact frame the TPE program logged as received for this amount.
                Assert.Contains("\tRECU\t01" + montant.PadLeft(8, '0') + "110978", Outils.Journal("tpe.log"));
                Assert.Empty(textes);
            }
            finally
            {
                FermeSession(tse);
            }
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void ComposerNumero_3CX_LanceOctave3CX(bool telechargementServi)
        {
            string prestataire = ConfigResident.Telephonie_Prestataire;
            ConfigResident.Telephonie_Prestataire = "3cx";
            var tse = OuvreSession();
            // "01" followed by 8 digits gives a 10-digit number with no separators, which
            // Octave3CX.exe logs unchanged.
            string numero = "01" + new Random().Next(10000000, 99999999);
            // Octave3CX.exe vieux de plus de 15 jours : l'appel passe par son retéléchargement (sans bit
            // d'exécution). Mono prend pour date de création la plus ancienne des dates du fichier.
            File.SetLastWriteTime(ZalroVan.Telephonie.Octave3CX.CheminOctave3CXExe, DateTime.Now.AddDays(-30));
            // Téléchargement en échec (fichier absent du serveur) : l'Octave3CX.exe installé sert à l'appel.
            string servi = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "..", "stubs", "telechargements", "downloads.example", "support", "downloads", "Octave3CX.exe");
            // Renaming the served file makes the download fail; finally renames it back so later
            // tests find it.
            if (!telechargementServi) File.Move(servi, servi + ".absent");
            try
            {
                // Passes once Octave3CX.exe has logged APPEL with this number, whether it was
                // downloaded again or the installed copy was used.
                Assert.True(Envoie("ComposerNumero;" + numero, () => Outils.Journal("Octave3CX.log").Contains("\tAPPEL\t" + numero), out List<string> textes), Outils.Journal("Octave3CX.log"));
                Assert.Empty(textes);
            }
            finally
            {
                if (!telechargementServi) File.Move(servi + ".absent", servi);
                FermeSession(tse);
                ConfigResident.Telephonie_Prestataire = prestataire;
            }
        }

        [Fact]
        public void ComposerNumero_Andrexen_AppelleLeServiceDial()
        {
            string prestataire = ConfigResident.Telephonie_Prestataire;
            ConfigResident.Telephonie_Prestataire = "andrexen";
            var tse = OuvreSession();
            string numero = "01" + new Random().Next(10000000, 99999999);
            int debut = JournalSaas().Count;
            try
            {
                Assert.True(Envoie("ComposerNumero;" + numero, () => JournalSaas().Skip(debut).Any(l => Appel(l, "dial", "\"number\": \"" + numero + "\"")), out List<string> textes));
                Assert.Empty(textes);
                // identifiants et jeton ne passent que chiffrés
                var appels = JournalSaas().Skip(debut).ToList();
                // The authentication call and the dial call must both have been made over HTTPS.
                Assert.Contains(appels, l => Appel(l, "auth", "\"https\": true"));
                Assert.Contains(appels, l => Appel(l, "dial", "\"number\": \"" + numero + "\"", "\"https\": true"));
            }
            finally
            {
                FermeSession(tse);
                ConfigResident.Telephonie_Prestataire = prestataire;
            }
        }

        [Fact]
        public void ComposerNumero_PrestataireInconnu_PrevientLUtilisateur()
        {
            string prestataire = ConfigResident.Telephonie_Prestataire;
            ConfigResident.Telephonie_Prestataire = "inconnu";
            var tse = OuvreSession();
            try
            {
                // The condition is never true, so this waits the full 3 seconds only to collect
                // the dialogs; its result is ignored.
                Envoie("ComposerNumero;0102030405", () => false, out List<string> textes, 3);

                // The unknown provider must be reported to the user in a message box that names
                // the number.
                Assert.Contains(textes, t => t.Contains("Une erreur s'est produit lors de l'appel du numéro 0102030405"));
            }
            finally
            {
                FermeSession(tse);
                ConfigResident.Telephonie_Prestataire = prestataire;
            }
        }

        #endregion
    }
}
