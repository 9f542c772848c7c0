/*
 * Dispatches instructions that arrive as semicolon-separated text over the Remote Desktop virtual
 * channel to local actions: OPOS printing, cash drawer and customer display through an external
 * helper process, payment terminal display, file transfers, phone calls, sounds and maintenance
 * records. RecoitEvenement turns the first field into an event key and passes the raw argument
 * string to a handler, which splits it again for its own fields. OPOS operations go through
 * PrintToOpos, which runs the helper and returns its result as text, with failures reported as
 * text starting with ERREUR. A ping-pong watchdog thread compares wwDateDernierPong, refreshed by
 * incoming pings and pongs, against a configured delay to detect and log short session cuts.
 * Display geometry and the last text shown are cached in static fields, so the display is
 * rewritten only when its content changes.
 */
using System;
using System.IO;
using System.Windows.Forms;
using AxMSTSCLib;
using MSTSCLib;
using System.Diagnostics;
using System.Threading;
using System.Management;
using System.Runtime.InteropServices; //Utilisé pour exposer un COM via méthode Interop.
using Microsoft.Win32; //nécessaire pour écrire dans la base de registre
using System.Configuration;// nécessaire pour app.config
using System.Media;

namespace ZalroVan
{
    public static class EvenementCanalNomme
    {
        #region Attributs
        
        //Variables globales
        public static DateTime wwDateDernierPong;
        /// <summary>
        /// Copy of wwDateDernierPong taken when a gap is first detected. It becomes the start time
        /// of the logged disconnection once pongs resume.
        /// </summary>
        public static DateTime wwDateDernierPongAvantDeconnexion;

        /// <summary>
        /// Last text sent successfully to the customer display, in its padded and joined form.
        /// OposAffiche compares against it to skip identical rewrites, and OposEfface empties it.
        /// </summary>
        private static string mcsDernierePhraseAfficheur;
        public static string csDernierePhraseAfficheur
        {
            // Never returns null: an unset backing field is replaced by an empty string, so the
            // comparison in OposAffiche always has a string to match.
            get
            {
                if (mcsDernierePhraseAfficheur == null)
                {
                    mcsDernierePhraseAfficheur = string.Empty;
                }
                return mcsDernierePhraseAfficheur;
            }
            set
            {
                mcsDernierePhraseAfficheur = value;
            }
        }
        public const int PTR_RECEIPT = 2; // définie dans le service controller de Windows.
        public const int DISP_DT_NORMAL = 0; //définie dans le service controller de Windows.


        #endregion

        #region Impression local

        /// <summary>
        /// Runs the helper executable with the action, the device name and an optional payload as
        /// its command line, and returns the text that the background call yields. Spaces in the
        /// payload become &amp;nbsp; so that it stays one token. For example, action ImprimeTicket,
        /// device PRN1 and payload 'Mon ticket' give 'ImprimeTicket PRN1 Mon&amp;nbsp;ticket'. Any
        /// exception becomes text starting with ERREUR, and the OPOS callers check for that prefix.
        /// </summary>
        public static string PrintToOpos(string vAction, string vNomPeripherique, string vOposString)
        {
            string Result = string.Empty;
            try
            {
                Result = Processus.MakeBackgroundCallWithOutput(Commun.csCheminOctavePrintToOpos, vAction + " " + vNomPeripherique + (string.IsNullOrEmpty(vOposString) ? "" : " " + vOposString.Replace(" ", "&nbsp;")), false);
            }
            catch (Exception ex)
            {
                Result = "ERREUR " + ex.Message;
            }
            return Result;
        }

        #endregion

        #region Evenements reçus

        /// <summary>
        /// Opérations à effectuer à la reception des déclenchements d'événements
        /// </summary>
        /// <param name="csArguments">Arguments envoyés par le resident</param>
        public static void RecoitEvenement(string csArguments, AxMsRdpClient2NotSafeForScripting msRdpClient = null)
        {
            Trace.WriteTrace("Reception evenement : " + csArguments);

            //Ex; Argument : AfficheSurTPE;COM2;1500

            //Séparation Argument
            string[] csListeArguments = csArguments.Split(new string[] { ";" }, 2, StringSplitOptions.RemoveEmptyEntries);
            if (csListeArguments == null) { return; }

            // Splitting into at most two parts keeps everything after the first semicolon
            // together, so 'AfficheSurTPE;COM2;1500' yields the key 'AfficheSurTPE' and the
            // remainder 'COM2;1500'. Prefix matching folds keys such as 'Opos_Imprimante' into
            // 'opos'. Any other key is kept as sent and lowercased by the switch. Empty input, or
            // input made only of semicolons, leaves no entries and maps to the empty key.
            string csEvenement = csListeArguments.Length == 0 || string.IsNullOrEmpty(csListeArguments[0]) ? string.Empty : csListeArguments[0].StartsWith("Opos", StringComparison.InvariantCultureIgnoreCase) ? "opos" : csListeArguments[0].StartsWith("AfficheSurTPE", StringComparison.InvariantCultureIgnoreCase) ? "affichesurtpe" : csListeArguments[0].StartsWith("OuvreUrl", StringComparison.InvariantCultureIgnoreCase) ? "ouvreurl" : csListeArguments[0];

            //Switch sur le type d'instruction envoyé
            switch (csEvenement.ToLowerInvariant())
            {
                // The empty key acts as a ping: it only refreshes the timestamp watched by
                // PingPong and does not start the watchdog.
                case "": //Une chaine vide sert de Ping
                    wwDateDernierPong = DateTime.Now;
                    break;

                //Déclenche une impression OPOS
                case "opos":
                    // Handlers receive the raw argument string rather than the split array, and
                    // split it again themselves.
                    RecoitEvenement_Opos(csArguments, msRdpClient);
                    break;

                //"OuvreFichierLie"
                case "ouvrefichierlie":
                    RecoitEvenement_OuvreFichierLie(csArguments);
                    break;

                //"CopieFichier;CheminFichier"
                case "copiefichier":
                    RecoitEvenement_CopieFichier(csArguments);
                    break;

                //"RecupereEtSupprimeFichier"
                case "recupereetsupprimefichier":
                    // The whole remainder after the first semicolon is taken as the path of the
                    // file to move.
                    if (csListeArguments.Length >= 2 && csListeArguments[1] != null)
                    {
                        RecupereEtSupprimeFichier(csListeArguments[1]);
                    }
                    break;

                //Affiche sur le TPE le montant en utilisant le langage défini par SERVEUR et SOCIETE
                case "affichesurtpe":
                    RecoitEvenement_AfficheSurTPE(csArguments, msRdpClient);
                    break;

                //"OuvreUrl;Url"
                case "ouvreurl":
                    if (csListeArguments.Length >= 2 && csListeArguments[1] != null)
                    {
                        // The whole remainder, semicolons included, is passed on as the URL.
                        Processus.MakeCallUrl(csListeArguments[1], null);
                    }
                    break;

                //"EnregistreMaintenance"
                case "enregistremaintenance":
                    string Resultat;
                    int NbAlerte;
                    // Expects the second field to be an integer that int.Parse can read. The
                    // current local time is sent as text, together with the resident identifier
                    // and the SQL setting from configuration.
                    Commun.WseEchangeResident.EnregistreMaintenance(Commun.KeyPersonnelleTemporelle, ConfigurationResident.ConfigResident.Identifiant, ConfigurationResident.ConfigResident.Identifiant, ConfigurationResident.ConfigResident.Sql, int.Parse(csListeArguments[1]), DateTime.Now.ToString(), out Resultat, out NbAlerte);
                    break;

                //"JoueSon"
                case "joueson":
                    if (csListeArguments.Length >= 2 && csListeArguments[1] != null)
                    {
                        // The key is passed as received; JoueSonEvent decides which sound it maps
                        // to.
                        JoueSonEvent(csListeArguments[1]);
                    }
                    break;

                case "printsurdemande":
                    MessageBox.Show("Fonction non implémentée" + Environment.NewLine + "L'équipe Octave a été informée");
                    JournalErreurResident.AjoutJournalErreur(ConfigurationResident.ConfigResident.Identifiant, "FONCTION NON IMPLEMENTEE", DateTime.Now, DateTime.Now, "RecoitEvenement(" + csArguments + ")");
                    break;

                // startpingpong starts the watchdog and stoppingpong aborts it. pong refreshes the
                // timestamp and restarts the watchdog if it is not running.
                case "startpingpong":
                    RecoitEvenement_PingPong(true);
                    break;

                case "stoppingpong":
                    RecoitEvenement_PingPong(false);
                    break;
                case "pong":
                    RecoitEvenement_PingPong(null);
                    break;

                case "composernumero":
                    RecoitEvenement_ComposerNumero(csArguments);
                    break;

                default:
                    // Unrecognised keys are only traced, with the normalised key and the full
                    // argument line.
                    Trace.WriteTrace(string.Format("RecoitEvenement : Impossible d'interpréter le paramètre {0} :{1}Ligne de paramètre : {2}", csEvenement, Environment.NewLine, csArguments));
                    break;
            }
        }

        /// <summary>
        /// Execute l'evenement OPOS détecté
        /// </summary>
        /// <param name="csArguments">Arguments ex : Opos_Imprimante; Print;Mon ticket</param>
        /// <param name="msRdpClient"></param>
        private static void RecoitEvenement_Opos(string csArguments, AxMsRdpClient2NotSafeForScripting msRdpClient = null)
        {
            string[] csListeArguments = csArguments.Split(new string[] { ";" }, 2, StringSplitOptions.RemoveEmptyEntries);
            if (csListeArguments == null) { return; }

            Trace.WriteTrace("Evenement OPOS");
            // From 'Opos_Imprimante;Print;Mon ticket', the key splits on underscores into 'Opos'
            // and the device name 'Imprimante'. The remainder 'Print;Mon ticket' splits once more
            // into the lowercased command 'print' and the payload 'Mon ticket'.
            string[] csPeripherique = csListeArguments[0].Split(new string[] { "_" }, StringSplitOptions.RemoveEmptyEntries);
            string[] csListeCommandeAvecParametre = csListeArguments[1].Split(new string[] { ";" }, 2, StringSplitOptions.RemoveEmptyEntries);

            //Imprimante OPOS QUELCONQUE
            string csDeviceName = csPeripherique[1];
            string csEvenement = csListeCommandeAvecParametre[0].ToLowerInvariant();
            // The payload stays empty when the command has no second field, and PrintToOpos then
            // leaves it off the command line.
            string csOposString = string.Empty;
            // S'il y a un paramettre on le recupère
            if (csListeCommandeAvecParametre.Length == 2 && csListeCommandeAvecParametre[1] != null)
            { csOposString = csListeCommandeAvecParametre[1]; }


            //Switch sur les evenements OPOS
            switch (csEvenement)
            {
                // Ticket and cheque printing run only when the ImpressionOPOS configuration flag
                // is set. The drawer, display and clear commands are not gated by that flag.
                case "print":
                    if (IsOposPossible()) OposImpressionTicket(csDeviceName, csOposString);
                    break;
                case "printcheque":
                    if (IsOposPossible()) OposImpressionCheque(csDeviceName, csOposString);
                    break;
                case "ouvretiroir":
                    OposOuvreTiroir(csDeviceName, csOposString);
                    break;
                case "affiche":
                    OposAffiche(csDeviceName, csOposString);
                    break;
                case "efface":
                    OposEfface(csDeviceName);
                    break;
                case "isenable":
                    // isenable refreshes the status shown by the main form. When a client is
                    // given, it also answers on the TSCS channel with 1 if OPOS printing is
                    // enabled and 0 otherwise.
                    FormMinion.UpdateOposStatus();

                    if (msRdpClient != null)
                    {
                        if (IsOposPossible())
                            msRdpClient.SendOnVirtualChannel("TSCS", "1");
                        else
                            msRdpClient.SendOnVirtualChannel("TSCS", "0");
                    }
                    break;
                default:
                    break;
            }
        }

        private static void RecoitEvenement_OuvreFichierLie(string csArguments)
        {
            string[] listearg = csArguments.Split(new string[] { ";" }, 2, StringSplitOptions.RemoveEmptyEntries);
            if (listearg == null) { return; }

            MessageBox.Show("Fonction non implémentée" + Environment.NewLine + "L'équipe Octave a été informée");
            JournalErreurResident.AjoutJournalErreur(ConfigurationResident.ConfigResident.Identifiant, "FONCTION NON IMPLEMENTEE", DateTime.Now, DateTime.Now, "RecoitEvenement(" + csArguments + ")");
        }

        private static void RecoitEvenement_CopieFichier(string csArguments)
        {
            string[] listearg = csArguments.Split(new string[] { ";" }, 2, StringSplitOptions.RemoveEmptyEntries);
            if (listearg == null) { return; }

            // Three forms are handled. A remainder starting with FICHIER_LIE, in any case, opens
            // the linked file. 'source;destination' copies to the given destination and uses only
            // the first two parts. A bare source copies into the default local folder.
            if (listearg.Length > 1 && listearg[1] != null)
            {
                if (listearg[1].ToUpper().StartsWith("FICHIER_LIE"))
                {
                    FTP.OctaveVersLocalSurDemande.OuvreFichierLie(Commun.wwFTPHote, listearg[1]);
                }
                else
                    if (listearg[1].Contains(";"))
                {
                    FTP.OctaveVersLocalSurDemande.CopieFichier(Commun.wwFTPHote, listearg[1].Split(new char[] { ';' })[0], listearg[1].Split(new char[] { ';' })[1]);
                }
                else
                {
                    FTP.OctaveVersLocalSurDemande.CopieFichier(Commun.wwFTPHote, listearg[1], Commun.csDossierOctaveVersLocal);
                }
            }
        }

        private static void RecoitEvenement_AfficheSurTPE(string csArguments, AxMsRdpClient2NotSafeForScripting msRdpClient = null)
        {
            string[] csListeArguments = csArguments.Split(new string[] { ";" }, 2, StringSplitOptions.RemoveEmptyEntries);
            if (csListeArguments == null) { return; }
            Trace.WriteTrace("Evenement AfficheSurTPE");
            // 'AfficheSurTPE;COM2;1500' gives the remainder 'COM2;1500', which is split here
            // without a limit into the port 'COM2' and the amount '1500'.
            string[] csListeAffichageAvecParametre = csListeArguments[1].Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries);
            AfficheSurTPE(csListeAffichageAvecParametre[0], csListeAffichageAvecParametre[1], msRdpClient);
        }

        private static void RecoitEvenement_ComposerNumero(string csArguments)
        {
            string[] csListeArguments = csArguments.Split(new string[] { ";" }, 2, StringSplitOptions.RemoveEmptyEntries);
            if (csListeArguments == null) { return; }
            // Index 1 holds the number as sent, which is everything after the first semicolon.
            Trace.WriteTrace("Evenement ComposerNumero " + csListeArguments[1]);
            bool Success = false;
            try
            {
                // The provider name from configuration, lowercased, selects the dialler, and each
                // dialler returns whether the call succeeded.
                switch (ConfigurationResident.ConfigResident.Telephonie_Prestataire.ToLowerInvariant())
                {
                    case "3cx":
                        Success = Telephonie.Octave3CX.Call(csListeArguments[1]);
                        break;

                    case "andrexen":
                        Success = Telephonie.OctaveAndrexen.Call(csListeArguments[1]);
                        break;

                    default:
                        // An unknown provider throws here. The catch below only traces it, so the
                        // user sees it the same way as a failed call.
                        throw new NotImplementedException(string.Format("Impossible de composer le numero \"{1}\" car le prestataire de téléphonie \"{0}\" n'est pas implémenté.", ConfigurationResident.ConfigResident.Telephonie_Prestataire.ToLowerInvariant(), csListeArguments[1]));
                }
            }
            catch (Exception Ex)
            {
                Trace.WriteTrace("Erreur ComposerNumero via [" + ConfigurationResident.ConfigResident.Telephonie_Prestataire.ToLowerInvariant() + "] : " + Ex.Message);
            }
            // Success stays false after any exception, so every failure, whether thrown or
            // reported by the provider, shows a message box with the number.
            if (!Success)
            {
                MessageBox.Show("Une erreur s'est produit lors de l'appel du numéro " + csListeArguments[1]);
            }
        }

        private static void RecoitEvenement_PingPong(bool? start)
        {
            // Every call counts as a sign of life, even a stop request, so the watchdog does not
            // flag a gap straight afterwards.
            wwDateDernierPong = DateTime.Now;
            //Si paramètre null -> C'est un pong
            if (start == null || start == true)
            {
                try
                {
                    // A new thread is created only when none exists or the previous one has ended,
                    // so repeated pongs do not start several watchdogs. The thread is kept on the
                    // main form so that a stop request can reach it.
                    if (FormMinion.Get().ThreadPingPong == null || !FormMinion.Get().ThreadPingPong.IsAlive)
                    {
                        FormMinion.Get().ThreadPingPong = new Thread(PingPong);
                        if (!FormMinion.Get().ThreadPingPong.IsAlive)
                        {
                            FormMinion.Get().ThreadPingPong.Start();
                        }
                    }
                }
                catch { }
            }
            else
                if (start != null && start == false)
            {
                try
                {
                    // Aborting is the only way the watchdog loop ends. Errors here, such as a
                    // thread that was never created, are swallowed.
                    FormMinion.Get().ThreadPingPong.Abort();
                }
                catch { }
            }

        }
        #endregion

        #region Evénements TSE Rapatriés
        
        /// <summary>
        /// Surveille la réception des pongs de l'application TSE via le canal nommé.
        /// </summary>
        private static void PingPong()
        {
            // Placeholder thread so that the abort below always has an object. It is replaced by a
            // started thread when a gap is detected.
            Thread ThreadDemandeConfirmation = new Thread(Commun.AffichePingPong);
            bool IsConfirmationEnCours = false;

            while (true)
            {
                // Checks every two seconds. With wwDelaiErreurPingPong at 10 and a last pong at
                // time t, the gap is flagged at the first check after t + 10 s, so within about 12
                // s.
                Thread.Sleep(2000);

                if (DateTime.Now.AddSeconds(-Commun.wwDelaiErreurPingPong) > wwDateDernierPong)
                {
                    // The flag makes the confirmation window start once per gap rather than on
                    // every check.
                    if (!IsConfirmationEnCours)
                    {
                        wwDateDernierPongAvantDeconnexion = wwDateDernierPong;
                        ThreadDemandeConfirmation = new Thread(Commun.AffichePingPong);
                        ThreadDemandeConfirmation.Start();
                        IsConfirmationEnCours = true;
                    }
                }
                else
                {
                    // Pongs have resumed after a gap. The cut is logged from the last pong before
                    // it until now, then the confirmation window is closed and its thread aborted,
                    // each step ignoring its own errors.
                    if (IsConfirmationEnCours == true)
                    {
                        ZalroVan.JournalErreurResident.AjoutJournalErreur(ZalroVan.ConfigurationResident.ConfigResident.Identifiant, "DECONNEXION_MicroCoupureTSE", wwDateDernierPongAvantDeconnexion, DateTime.Now, string.Empty);

                        try { Commun.wwFormPingPong.Close(); }
                        catch { }

                        try { ThreadDemandeConfirmation.Abort(); }
                        catch { }

                        IsConfirmationEnCours = false;
                    }
                }
            }
        }

        /// <summary>
        /// Envoi un évenement via le canal nommé vers de RdpClient
        /// </summary>
        /// <param name="csArguments">Instruction à envoyer sur le canal nommé</param>
        public static void EnvoiEvenement(string csArguments, AxMsRdpClient2NotSafeForScripting msRdpClient)
        {
            // The RDP client is needed to reach the channel. Without it, the user is told to check
            // that the channel is open and nothing is sent.
            if (msRdpClient != null)
            {
                EnvoiInformationCanalNomme(csArguments, msRdpClient);
            }
            else
            {
                MessageBox.Show("Vérifier que le canal est ouvert");
            }
        }
        #endregion

        #region Son
        /// <summary>
        /// Joue un son
        /// </summary>
        /// <param name="vKey">Clé du son à jouer</param>
        private static void JoueSonEvent(string vKey)
        {
            using (System.Media.SoundPlayer p = new System.Media.SoundPlayer())
            {
                // Only the key Alerte is mapped to an embedded sound resource.
                if (vKey == "Alerte")
                {
                    p.Stream = Properties.Resources.Alerte;
                }

                p.Play();
            }
        }
        #endregion

        #region Gestion FTPS
        private static void RecupereEtSupprimeFichier(string csFichier)
        {
            try
            {
                // Moves rather than copies, so the source file is removed; the name is kept and
                // the target is the local-to-remote folder. If the target already holds a file of
                // that name, File.Move throws and the catch shows the error.
                File.Move(csFichier, Path.Combine(Commun.csDossierLocalVersOctave, Path.GetFileName(csFichier)));
            }
            catch (Exception Ex)
            {
                Commun.AfficheErreur(Ex);
            }
        }
        #endregion

        #region Informations Génériques
        private static void EnvoiInformationCanalNomme(string csInstruction, AxMsRdpClient2NotSafeForScripting msRdpClient)
        {
            // All outgoing instructions, and the isenable replies, use the virtual channel named
            // TSCS.
            msRdpClient.SendOnVirtualChannel("TSCS", csInstruction);
        }

        #endregion

        #region Imprimantes OPOS
        private static void OposImpressionTicket(string csDeviceName, string csOposString)
        {
            try
            {
                Trace.WriteTrace("OPOS : Impression Ticket");

                string Resultat = PrintToOpos("ImprimeTicket", csDeviceName, csOposString);
                // Errors that PrintToOpos reports as text are rethrown, so a single catch handles
                // them together with thrown exceptions.
                if (!string.IsNullOrEmpty(Resultat) && Resultat.StartsWith("ERREUR"))
                {
                    Trace.WriteTrace("Erreur OPOS : " + Resultat);
                    throw new Exception(Resultat);
                }
            }
            catch (Exception Ex)
            {
                // 0x80040154 is the COM class-not-registered code. It adds a message asking the
                // user to install the OPOS components, shown before the generic error display and
                // the journal entry.
                if (Ex.Message.Contains("0x80040154"))
                {
                    Trace.WriteTrace("Erreur OPOS : " + Ex.Message);
                    ErreurOposClasseNonEnregistrée();
                }
                // The error is shown under the label ConnectTse() and recorded in the resident
                // error journal with the full exception text.
                Commun.AfficheErreur("ConnectTse()", Ex);

                JournalErreurResident.AjoutJournalErreur(ConfigurationResident.ConfigResident.Identifiant, "ERREUR", DateTime.Now, DateTime.Now, Ex.ToString());
            }
        }

        private static void OposImpressionCheque(string csDeviceName, string csOposString)
        {
            try
            {
                Trace.WriteTrace("OPOS : Impression Cheque");

                // Same flow as ticket printing, using the ImprimeCheque action.
                string Resultat = PrintToOpos("ImprimeCheque", csDeviceName, csOposString);
                if (!string.IsNullOrEmpty(Resultat) && Resultat.StartsWith("ERREUR"))
                {
                    Trace.WriteTrace("Erreur OPOS : " + Resultat);
                    throw new Exception(Resultat);
                }
            }
            catch (Exception Ex)
            {
                if (Ex.Message.Contains("0x80040154"))
                {
                    Trace.WriteTrace("Erreur OPOS : " + Ex.Message);
                    ErreurOposClasseNonEnregistrée();
                }
                Commun.AfficheErreur("ConnectTse()", Ex);

                JournalErreurResident.AjoutJournalErreur(ConfigurationResident.ConfigResident.Identifiant, "ERREUR", DateTime.Now, DateTime.Now, Ex.ToString());
            }
        }

        private static void OposOuvreTiroir(string csDeviceName, string csOposString)
        {
            try
            {
                // Same error flow as printing, without the trace line before the call.
                string Resultat = PrintToOpos("OuvreTiroir", csDeviceName, csOposString);
                if (!string.IsNullOrEmpty(Resultat) && Resultat.StartsWith("ERREUR"))
                {
                    Trace.WriteTrace("Erreur OPOS : " + Resultat);
                    throw new Exception(Resultat);
                }
            }
            catch (Exception Ex)
            {
                if (Ex.Message.Contains("0x80040154"))
                {
                    ErreurOposClasseNonEnregistrée();
                }

                Commun.AfficheErreur("ConnectTse()", Ex);

                JournalErreurResident.AjoutJournalErreur(ConfigurationResident.ConfigResident.Identifiant, "ERREUR", DateTime.Now, DateTime.Now, Ex.ToString());
            }
        }

        private static void OposAffiche(string csDeviceName, string csOposString)
        {
            try
            {
                string mAffichage = string.Empty;

                // Lines are split on CRLF, and each is cut or padded with spaces to Largeur
                // characters, then joined with -&|&-. Fewer lines than Hauteur are topped up with
                // blank lines, and extra lines are cut off at Hauteur. With 2 lines of 5 columns,
                // 'Bonjour\r\nOK' becomes 'Bonjo-&|&-OK   '.
                var csListeAffichage = csOposString.Split(new string[] { "\r\n" }, StringSplitOptions.None);

                if (csListeAffichage.Length < Hauteur)
                {
                    for (int i = 0; i < csListeAffichage.Length; i++)
                    {
                        if (csListeAffichage[i].Length > Largeur) { csListeAffichage[i] = csListeAffichage[i].Substring(0, Largeur); }

                        csListeAffichage[i] = csListeAffichage[i] + new String(' ', Largeur - csListeAffichage[i].Length);

                        if (mAffichage != string.Empty) { mAffichage += "-&|&-"; }
                        mAffichage += csListeAffichage[i];
                    }

                    // Blank lines fill the rest of the screen so the helper receives one entry per
                    // display line.
                    for (int i = csListeAffichage.Length; i < Hauteur; i++)
                    {
                        if (mAffichage != string.Empty) { mAffichage += "-&|&-"; }
                        mAffichage += new String(' ', Largeur);
                    }
                }

                else if (csListeAffichage.Length == Hauteur)
                {
                    for (int i = 0; i < csListeAffichage.Length; i++)
                    {
                        if (csListeAffichage[i].Length > Largeur) { csListeAffichage[i] = csListeAffichage[i].Substring(0, Largeur); }

                        csListeAffichage[i] = csListeAffichage[i] + new String(' ', Largeur - csListeAffichage[i].Length);

                        if (mAffichage != string.Empty) { mAffichage += "-&|&-"; }
                        mAffichage += csListeAffichage[i];
                    }
                }

                else if (csListeAffichage.Length > Hauteur)
                {
                    // Lines beyond Hauteur are dropped.
                    for (int i = 0; i < Hauteur; i++)
                    {
                        if (csListeAffichage[i].Length > Largeur) { csListeAffichage[i] = csListeAffichage[i].Substring(0, Largeur); }

                        csListeAffichage[i] = csListeAffichage[i] + new String(' ', Largeur - csListeAffichage[i].Length);

                        if (mAffichage != string.Empty) { mAffichage += "-&|&-"; }
                        mAffichage += csListeAffichage[i];
                    }
                }

                // Identical content is not sent again. The cache is updated only after the helper
                // reports no error, so a failed send is tried again on the next request.
                if (csDernierePhraseAfficheur != mAffichage)
                {
                    string Resultat = PrintToOpos("Affiche", csDeviceName, mAffichage);
                    if (!string.IsNullOrEmpty(Resultat) && Resultat.StartsWith("ERREUR"))
                    {
                        Trace.WriteTrace("Erreur OPOS : " + Resultat);
                        throw new Exception(Resultat);
                    }

                    csDernierePhraseAfficheur = mAffichage;
                }
            }
            catch (Exception Ex)
            {
                if (Ex.Message.Contains("0x80040154"))
                {
                    ErreurOposClasseNonEnregistrée();
                }

                Commun.AfficheErreur("ConnectTse()", Ex);

                JournalErreurResident.AjoutJournalErreur(ConfigurationResident.ConfigResident.Identifiant, "ERREUR", DateTime.Now, DateTime.Now, Ex.ToString());
            }
        }

        private static void Affiche(string mAffichage, string csDeviceName)
        {
        }

        /// <summary>
        /// Guette la configuration de l'afficheur
        /// </summary>
        public static int Hauteur
        {
            // Number of display lines, asked once from the helper using a fixed display device
            // name and then cached. An unreadable answer leaves 0, so the helper is asked again on
            // the next read.
            get
            {
                if (mHauteur == 0)
                {
                    int.TryParse(PrintToOpos("GetAfficheurLignes", "OCTAVEAFFICHEUR", string.Empty), out mHauteur);
                }

                return mHauteur;
            }
            set
            {
                mHauteur = value;
            }
        }

        /// <summary>
        /// Guette la configuration de l'afficheur
        /// </summary>
        public static int Taille
        {
            get
            {
                // Total character count, computed once as columns times lines, so 20 columns and 2
                // lines give 40. A zero result, from an unreadable answer or a zero height, is
                // recomputed on the next read.
                if (mTaille == 0)
                {
                    int nLargeur;

                    int.TryParse(PrintToOpos("GetAfficheurColonnes", "OCTAVEAFFICHEUR", string.Empty), out nLargeur);

                    mTaille = nLargeur * Hauteur;
                }

                return mTaille;
            }
            set
            {
                mTaille = value;
            }
        }

        private static int Largeur
        {
            get
            {
                // Derived back from Taille and Hauteur, so 40 / 2 gives 20 columns. With a zero
                // height the last value is kept, which is 0 at first.
                if (Hauteur != 0)
                {
                    mLargeur = Taille / Hauteur;
                }

                return mLargeur;
            }
        }


        private static int mHauteur = 0;
        private static int mTaille = 0;
        private static int mLargeur = 0;


        private static void OposEfface(string csDeviceName)
        {
            try
            {
                string Resultat = PrintToOpos("Efface", csDeviceName, string.Empty);
                if (!string.IsNullOrEmpty(Resultat) && Resultat.StartsWith("ERREUR"))
                {
                    Trace.WriteTrace("Erreur OPOS : " + Resultat);
                    throw new Exception(Resultat);
                }

                // Clearing the cache makes the next display request send its text even if it
                // matches what was shown before.
                csDernierePhraseAfficheur = string.Empty;
            }
            catch (Exception Ex)
            {
                // Only the class-not-registered case is shown to the user; other failures here are
                // neither displayed nor logged.
                if (Ex.Message.Contains("0x80040154"))
                {
                    ErreurOposClasseNonEnregistrée();
                }
            }
        }
        #endregion

        #region Getion TPE
        private static void AfficheSurTPE(string csSerialPortName, string mMontant, AxMsRdpClient2NotSafeForScripting msRdpClient)
        {
            try
            {
                Console.Out.WriteLine("AfficheSurTPE(\"{0}\", {1})", csSerialPortName, mMontant);

                // The terminal object is created on the first call and then reused. Later calls
                // therefore keep the serial port and client of that first call, whatever port they
                // name.
                if (mTPE == null)
                {
                    mTPE = new TPE(csSerialPortName, msRdpClient);
                }

                // The amount is passed on as the text received from the channel.
                mTPE.EnvoiMessage(mMontant);
            }
            catch (Exception Ex)
            {
                Commun.AfficheErreur("Communication TPE", Ex);

                JournalErreurResident.AjoutJournalErreur(ConfigurationResident.ConfigResident.Identifiant, "ERREUR", DateTime.Now, DateTime.Now, Ex.ToString());
            }
        }


        private static TPE mTPE = null;

        /// <summary>
        /// Affiche une erreur lorsque les paramètres de l'imprimante sont incorrects.
        /// </summary>
        private static void ErreurOposClasseNonEnregistrée()
        {
            MessageBox.Show("Un problème empèche d'utiliser votre matériel" + Environment.NewLine + "Vérifier que vous avez installé les composants Opos." + Environment.NewLine + "Contactez votre revendeur si le problème persiste", "Impression ticket impossible", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private static bool IsOposPossible()
        {
            // Read from configuration on each call, so a change to ImpressionOPOS applies from the
            // next print request.
            return ConfigurationResident.ConfigResident.ImpressionOPOS;
        }

        private static bool IsOposChequePossible()
        {
            return ConfigurationResident.ConfigResident.ChequeOPOS;
        }

        #endregion
    }
}
