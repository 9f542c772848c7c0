/*
 * Finds a reachable FTP host for the current client and keeps the result in shared static state.
 * AccessibiliteFtp builds a candidate list from the exchange service reply plus a per-platform
 * default host, then calls Identification on each one. Identification runs TesteIdentification and
 * records host, status, message and credentials under the verrou lock. TesteIdentification either
 * reads the server banner over a raw TCP connection, with no login, or sends an authenticated PWD
 * request, and maps the leading numeric reply code to a Status. Setting Client resets that state,
 * raises StatusChange and starts a new search, while Clear only resets host, status and message.
 */
using static ZalroVan.ConfigurationResident;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;

namespace ZalroVan.FTP
{
    /// <summary>
    /// All members are static, so every caller in the process shares one current host, status and
    /// credential set.
    /// </summary>
    class FTP
    {
        /// <summary>
        /// Applied as the service point connection limit for the authenticated test request.
        /// </summary>
        public const int ConnectionLimit = 10;
        /// <summary>
        /// Milliseconds: the banner read timeout on the anonymous path and the request timeout on
        /// the authenticated path, so one silent server can hold a probe for up to 10 s.
        /// </summary>
        public const int Timeout         = 10000;

        /// <summary>
        /// Backing field for Client, written under verrou.
        /// </summary>
        private static string _client;

        /// <summary>
        /// Guards host, status, message and credentials during searches and resets. Monitor locks
        /// are reentrant, so Identification can take it while AccessibiliteFtp already holds it.
        /// </summary>
        private static object verrou = new object();

        /// <summary>
        /// Raised after a completed search, a Client change or Clear.
        /// </summary>
        public static event FtpEventHandler StatusChange;
        /// <summary>
        /// Handlers receive the static FtpStatus and FtpMessage as they stand when this runs.
        /// </summary>
        protected static void OnStatusChange()
        {
            if (StatusChange != null)
            {
                StatusChange(FtpStatus, FtpMessage);
            }
        }
        /// <summary>
        /// Outcome of one probe: the raw reply code, the Status derived from it, and the reply text
        /// after the code.
        /// </summary>
        public struct FtpResult
        {

            public FtpStatusCode code;
            public Status        status;
            public string        message;
        }
        /// <summary>
        /// FtpHost is set only for ConnectionValid, CredentialInvalid and HostValid, so an empty
        /// FtpHost after a search means no candidate answered.
        /// </summary>
        public static Status FtpStatus { get; private set; }
        public static string FtpHost   { get; private set; }
        public static string FtpLogin  { get; private set; }
        /// <summary>
        /// Set only together with FtpLogin, through SetNetworkCredential.
        /// </summary>
        public static string FtpPassword { get; private set; }
        public static string FtpMessage  { get; private set; }

        /// <summary>
        /// Probes one host and does not throw for connection problems: each failure ends as a reply
        /// text whose code is parsed below, with 0 meaning the host could not be reached. An empty
        /// login selects the anonymous banner check, and any other login selects an authenticated
        /// request.
        /// </summary>
        public static FtpResult TesteIdentification(string vHote, string vIdentifiant, string vMotDePasse)
        {
            // vHote is a bare host name, so the URI takes the default FTP port 21 for the TCP
            // probe.
            Uri uri = new Uri(string.Format("ftp://{0}", vHote));

            FtpWebResponse ftpwr = null;
            Exception exceptionFtp = null;

            string reponse = string.Empty;
            int statusCode = 0;

            if (string.IsNullOrEmpty(vIdentifiant))
            {
                // serveur FTP public, pas d'authentification
                try
                {
                    // test de disponibilité du serveur (test en 2s de la connexion)
                    using (TcpClient tcpClient = new TcpClient())
                    {
                        // Connects asynchronously so the wait can be bounded at 2 s instead of the
                        // socket's own connect timeout.
                        IAsyncResult iar = tcpClient.BeginConnect(uri.Host, uri.Port, null, null);
                        using (iar.AsyncWaitHandle)
                        {
                            if (!iar.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(2), false))
                            {
                                exceptionFtp = new TimeoutException();
                                // Prefixing the text with 0 makes the parse below yield code 0,
                                // which maps to HostInvalid; the throw skips the banner read.
                                reponse = string.Format("{0:0} Le serveur {1} n'a pas répondu dans le délai imparti.", 0, uri.Host, exceptionFtp.Message);
                                throw exceptionFtp;
                            }
                        }
                        using (NetworkStream stream = tcpClient.GetStream())
                        {
                            // Bounds the wait for the first line the server sends after
                            // connecting.
                            stream.ReadTimeout = Timeout;
                            using (StreamReader streamReader = new StreamReader(stream))
                            {
                                if (string.IsNullOrEmpty(reponse))
                                {
                                    // Only the first banner line is kept, e.g. "220 ready" gives
                                    // code 220 and HostValid.
                                    reponse = streamReader.ReadLine();
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Keeps the timeout text when it is already set; any other failure, such as a
                    // refused connection, DNS error or read timeout, is reported with code 0.
                    if (string.IsNullOrEmpty(reponse))
                    {
                        reponse = string.Format("{0:0} {1}", 0, ex.Message);
                    }
                }
            }
            else
            {
                // serveur FTP privé, authentification
                try
                {
                    // Any FTP request forces a login, so PWD serves as a light credential check.
                    FtpWebRequest ftpwrq = (FtpWebRequest)WebRequest.Create(uri);
                    ftpwrq.Credentials = new NetworkCredential(vIdentifiant, vMotDePasse);
                    ftpwrq.Method = WebRequestMethods.Ftp.PrintWorkingDirectory;
                    ftpwrq.UsePassive = ConfigResident.PassiveTransfer;
                    // The group name includes Commun.wwCompteurFtp, so requests made with
                    // different counter values do not share pooled connections.
                    ftpwrq.ConnectionGroupName = string.Format("Resident.{0}.{1}{2:0}", "FTP", WebRequestMethods.Ftp.PrintWorkingDirectory, Commun.wwCompteurFtp);
                    ftpwrq.ServicePoint.ConnectionLimit = ConnectionLimit; //10
                    ftpwrq.KeepAlive = true;
                    ftpwrq.Timeout = Timeout; //10000
                    ftpwr = (FtpWebResponse)ftpwrq.GetResponse();
                }
                catch (WebException ex)
                {
                    // A protocol error still carries the server's reply, e.g. 530 for a refused
                    // login, so it is read like a normal response; ex.Response may be null when no
                    // reply arrived.
                    ftpwr = (FtpWebResponse)ex.Response;
                    exceptionFtp = ex;
                }
                catch (Exception ex)
                {
                    // With no response, reponse stays empty and the exception message is used
                    // below with code 0.
                    exceptionFtp = ex;
                }
                // A using block on a null reference is allowed and disposes nothing.
                using (ftpwr)
                {
                    // The welcome message is preferred over the status description, and the chosen
                    // text must start with the numeric code.
                    if (ftpwr != null)
                        reponse = !string.IsNullOrEmpty(ftpwr.WelcomeMessage) ? ftpwr.WelcomeMessage : (!string.IsNullOrEmpty(ftpwr.StatusDescription) ? ftpwr.StatusDescription : string.Empty);
                }
            }

            // Defaults returned when the reply cannot be parsed.
            FtpStatusCode code    = FtpStatusCode.Undefined;
            Status        status  = Status.Undefined;
            string        message = string.Empty;

            // A null reply, for example when the stream closes before any line is read, throws on
            // Split and leaves everything Undefined.
            try
            {
                // décomposition de la réponse
                string[] items = reponse.Split(new char[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
                // An empty reply becomes code 0 with the exception text, which maps to
                // HostInvalid.
                if (items.Length == 0)
                {
                    items = new string[] { "0", exceptionFtp != null ? exceptionFtp.Message : string.Empty };
                }
                // A non-numeric first word throws here, leaving code, status and message at their
                // defaults.
                statusCode = int.Parse(items[0]);
                // The mapping that follows gives ConnectionValid for 230 and HostInvalid for 0.
                // Any other code below 300 (e.g. 220) gives HostValid, 5xx (e.g. 530) gives
                // CredentialInvalid, and 3xx, 4xx or higher give Undefined.
                code       = (FtpStatusCode)statusCode;
                // analyse du code numérique du status (comportement actuel avec Serv-U mais pas selon la RFC959)
                status  =
                    statusCode == (int)FtpStatusCode.LoggedInProceed ?
                    Status.ConnectionValid :
                    (statusCode == 0 ?
                    Status.HostInvalid :
                    (statusCode / 100 < 3 ?
                    Status.HostValid :
                    (statusCode / 100 == 5 ? Status.CredentialInvalid : Status.Undefined)));
                // A reply with no text after the code, e.g. "220", throws here after code and
                // status are already set, so only message stays empty.
                message = items[1];
            }
            catch
            {
            }

            return new FtpResult() { code = code, status = status, message = message };
        }

        /// <summary>
        /// Returns a name that exists in none of the non-empty folders given, inserting _1, _2 and
        /// so on before the extension. Trace: if "rapport.txt" exists, it has no "_0." so it
        /// becomes "rapport_1.txt"; if that exists too, it contains "_1." and becomes
        /// "rapport_2.txt". With no folders the name comes back unchanged, and any exception yields
        /// an empty string.
        /// </summary>
        public static string DonneNomFichierUnique (string vNomFichier, params string[] vDossiers)
        {
            try
            {
                int vCompteur = 1;
                string vResultat = vNomFichier;
                // Null or empty folder entries are skipped; the loop continues while any remaining
                // folder holds a file with the candidate name.
                while (!string.IsNullOrEmpty(new List<string>(vDossiers).Find(dossier => { return !string.IsNullOrEmpty(dossier) && File.Exists(Path.Combine(dossier, vResultat)); })))
                {
                    // The counter holds the next suffix, so the previous one is searched for to
                    // tell whether a suffix is already present.
                    if (vResultat.Contains("_" + (vCompteur-1).ToString() + "."))
                    {
                        vResultat = vResultat.Replace(vResultat, vResultat.Replace("_" + (vCompteur - 1) , "_" + vCompteur));
                    }
                    else
                    {
                        // Overwrites the parameter with the candidate's base name; only that part
                        // is replaced, so the extension is kept.
                        vNomFichier = DonneNomFichierSansExtension(vResultat);
                        vResultat = vResultat.Replace(vNomFichier, vNomFichier + "_" + vCompteur.ToString());
                    }
                    vCompteur = vCompteur + 1;
                }

                return vResultat;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }
        /// <summary>
        /// Returns the part after the last backslash, or the whole string when there is none.
        /// Forward slashes are not separators, and null input returns an empty string through the
        /// catch.
        /// </summary>
        public static string DonneNomFichierAvecExtension(string csPath)
        {
            try
            {
                if (csPath.Contains("\\"))
                {
                    return csPath.Substring(csPath.LastIndexOf("\\") + 1);
                }
                else
                {
                    return csPath;
                }
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }
        /// <summary>
        /// Strips the directory and the final extension, e.g. "C:\d\a.tar.gz" gives "a.tar". A dot
        /// at index 0, as in ".ini", is not taken as an extension separator.
        /// </summary>
        public static string DonneNomFichierSansExtension(string csPath)
        {
            try
            {
                // With no backslash LastIndexOf returns -1, so the substring starts at 0 and keeps
                // the whole string.
                string vRetour = csPath.Substring(csPath.LastIndexOf("\\") + 1);
                if (vRetour.LastIndexOf(".") > 0)
                {
                    vRetour = vRetour.Substring(0, vRetour.LastIndexOf("."));
                }
                return vRetour;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Changing the client discards the current host and credentials and notifies listeners of
        /// the cleared state. It then searches again on the caller's thread, with authentication
        /// only when the new name is non-empty.
        /// </summary>
        public static string Client
        {
            get{return _client;}
            set
            {
                lock (verrou)
                {
                    _client = value;
                    FtpHost = string.Empty;
                    FtpStatus = Status.Undefined;
                    FtpMessage = string.Empty;
                    SetNetworkCredential(string.Empty, string.Empty);
                }
                // Listeners first see the cleared state; the search below normally raises the
                // event again with its result.
                OnStatusChange();
                AccessibiliteFtp(!string.IsNullOrEmpty(_client));
            }
        }
        /// <summary>
        /// Null whenever the login or the password is empty, so callers can test it for
        /// authenticated access.
        /// </summary>
        public static NetworkCredential NetworkCredential { get; private set; }
        public static void SetNetworkCredential(string ftpLogin, string ftpPassword)
        {
            FtpLogin       = ftpLogin;
            FtpPassword    = ftpPassword;
            NetworkCredential = string.IsNullOrEmpty(FtpLogin) || string.IsNullOrEmpty(FtpPassword) ? null : new NetworkCredential(FtpLogin, FtpPassword);
        }

        /// <summary>
        /// Returns the current host and searches again only when there is none, when an anonymous
        /// check is requested, or when the configured login or password differs from the stored
        /// pair. It returns an empty string when no candidate answered or the search failed, since
        /// exceptions inside the search are swallowed.
        /// </summary>
        public static string AccessibiliteFtp(bool withAuthentication = true)
        {
            string ftpName = Client;

            // si on n'a pas de serveur FTP valide ou si l'utilisateur a changé on lance une recherche.
            if (string.IsNullOrEmpty(FtpHost) || 
                !withAuthentication ||
                FtpLogin != ConfigResident.Identifiant || FtpPassword != ConfigResident.MotDePasse)
            {
                // The check above runs outside the lock, so a concurrent caller that passed it
                // waits here and then runs its own scan.
                lock (verrou)
                {
                    // on détrousse l'ancien serveur FTP valide
                    if (!string.IsNullOrEmpty(FtpHost))
                    {
                        FtpHost = string.Empty;
                        FtpStatus = Status.Undefined;
                        FtpMessage = string.Empty;
                        SetNetworkCredential(string.Empty, string.Empty);
                    }
                    // A la recherche d'un nouveau qu'on privilégie...
                    try
                    {
                        // d'abord celui de DonneFtpPourUtilisateur (qui gère une redondance personnalisée par module par utilisateur voire par matériel)
                        string auxFtpHost = string.Empty;
                        Dictionary<string, string> dictionaryFtpHosts=new Dictionary<string,string>(4);

                        string[] auxFtpHosts = null;
                        try
                        {
                            // The service reply is a '|'-separated host list, queried with the
                            // client name prefixed by a dot.
                            auxFtpHosts = Commun.WseEchangeResident.DonneFtpPourUtilisateur(Commun.KeyPersonnelleTemporelle, "." + ftpName).Split(new char[] { '|' });
                        }
                        catch (Exception ex)
                        {
                            // sans réponse du service, le serveur par défaut est tout de même essayé
                            JournalErreurResident.AjoutJournalErreur(ConfigResident.Identifiant, "FTP DonneFtpPourUtilisateur", DateTime.Now, DateTime.Now, ex.ToString());
                        }
                        // Hosts are trimmed and lower-cased before the duplicate test, so "FTP1 "
                        // and "ftp1" count once, and empty entries from "a||b" are dropped.
                        for (int i = 0; auxFtpHosts != null && i < auxFtpHosts.Length; i++)
                        {
                            auxFtpHost = auxFtpHosts[i].Trim().ToLower();
                            if (!string.IsNullOrEmpty(auxFtpHost) && !dictionaryFtpHosts.ContainsKey(auxFtpHost))
                            {
                                // la valeur est pour les traces de l'ordre
                                dictionaryFtpHosts.Add(auxFtpHost, i == 0 ? "Principal" : "Secondaire");
                            }
                        }

                        // second serveur celui du serveur face au client
                        auxFtpHost = string.Format("ftpresident.hosting{0:00}.example", (int)ConfigResident.Plateforme);
                        // The default host is added only when the service list lacks it; otherwise
                        // it keeps its earlier label. The platform number is formatted with two
                        // digits, e.g. 3 gives 03.
                        if (!string.IsNullOrEmpty(auxFtpHost) && !dictionaryFtpHosts.ContainsKey(auxFtpHost))
                        {
                            dictionaryFtpHosts.Add(auxFtpHost, "Defaut");
                        }

                        // enfin on balaye les serveurs dans l'ordre jusqu'au premier hôte retenu
                        foreach (KeyValuePair<string, string> ftpHostDico in dictionaryFtpHosts)
                        {
                            // Anonymous mode sends empty credentials, which makes
                            // TesteIdentification use the banner check.
                            string message = Identification(ftpHostDico.Key, withAuthentication ? ConfigResident.Identifiant : string.Empty, withAuthentication ? ConfigResident.MotDePasse : string.Empty);
                            // Failures are logged only for authenticated scans, and each log line
                            // resolves the host's IPv4 address.
                            if (!(FtpStatus == Status.ConnectionValid) && withAuthentication)
                            {
                                JournalErreurResident.AjoutJournalErreur(ConfigResident.Identifiant, "FTP" + ftpHostDico.Value + " " + FtpStatus.ToString(), DateTime.Now, DateTime.Now, ftpHostDico.Key + " - " + IP(ftpHostDico.Key) + " - " + message);
                                Commun.wwTraceConnexion = Commun.wwTraceConnexion + Environment.NewLine + DateTime.Now.ToString("dd/MM/yyyy - HH:mm:ss.fff") + " : FTP" + ftpHostDico.Value + " " + FtpStatus.ToString() + " " + ftpHostDico.Key + " - " + IP(ftpHostDico.Key) + " - " + message;
                            }

                            // FtpHost is set for ConnectionValid, CredentialInvalid and HostValid,
                            // so a host that refuses the login also ends the scan; only
                            // HostInvalid or Undefined moves on to the next candidate.
                            if (!string.IsNullOrEmpty(FtpHost))
                            {
                                break;
                            }
                        }
                        // Skipped when an exception aborts the scan, so no event is raised in that
                        // case.
                        OnStatusChange();
                    }
                    catch (Exception)
                    {
                    }
                }
            }

            return FtpHost;
        }

        /// <summary>
        /// Applies one probe's result to the shared state under the lock. Credentials are stored
        /// only on ConnectionValid, while HostInvalid and Undefined change the status but leave
        /// FtpHost as it was. FtpMessage is written after the lock is released.
        /// </summary>
        private static string Identification(string ftpHost, string ftpLogin, string ftpPassword)
        {
            FtpResult result = TesteIdentification(ftpHost, ftpLogin, ftpPassword);
            lock (verrou)
            {
                switch (result.status)
                {
                    case Status.ConnectionValid:
                        FtpHost = ftpHost;
                        FtpStatus = result.status;
                        SetNetworkCredential(ftpLogin, ftpPassword);
                        break;
                    case Status.CredentialInvalid:
                        FtpHost = ftpHost;
                        FtpStatus = result.status;
                        break;
                    case Status.HostValid:
                        FtpHost = ftpHost;
                        FtpStatus = result.status;
                        break;
                    case Status.HostInvalid:
                        FtpStatus = result.status;
                        break;
                    case Status.Undefined:
                        FtpStatus = result.status;
                        break;
                    default:
                        // Reached only by a Status value not listed above; AccessibiliteFtp's
                        // catch then ends the scan.
                        throw new NotImplementedException(string.Format("Impossible de traiter la valeur de FtpStatus : {0}.", result.status.ToString()));
                }
            }

            FtpMessage = result.message;
            return result.message;
        }

        /// <summary>
        /// Unlike the Client setter, this keeps the stored login, password and NetworkCredential.
        /// </summary>
        public static void Clear()
        {
            lock (verrou)
            {
                FtpHost = string.Empty;
                FtpStatus = Status.Undefined;
                FtpMessage = string.Empty;
            }
            OnStatusChange();
        }

        /// <summary>
        /// Returns the first IPv4 address, for logging. A DNS failure, or a host with only IPv6
        /// addresses (Find then returns null), falls back to the placeholder.
        /// </summary>
        private static string IP(string hostName)
        {
            try
            {
                return new List<System.Net.IPAddress>(System.Net.Dns.GetHostEntry(hostName).AddressList).Find(a => { return a.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork; }).ToString();
            }
            catch
            {
                return "?.?.?.?";
            }
        }
    }
}
