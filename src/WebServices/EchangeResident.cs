/*
 * Puts one class in front of a resident web service proxy and the monitoring service, whatever the
 * platform. The proxy is created in the constructor only when the configured platform is SAAS04,
 * and each forwarding method repeats that check. On other platforms a method returns a neutral
 * value instead: an empty string, false, 0, a 1900-01-01 date, an empty DataSet or null. Two
 * connection tests, one by HTTP and one by ping, time a series of requests and derive average,
 * loss and spread figures. They send those figures to the monitoring service and then return true.
 * Dispose releases the proxy if it exists.
 */
namespace ZalroVan.WebServices
{
    using System;
    using System.Net;
    using System.Net.Cache;
    using System.Data;
    using System.Diagnostics;
    using System.Text;
    using System.Net.NetworkInformation;

    public class EchangeResident : IDisposable
    {
        private ZalroVan.WSE.Resident.Resident04.TSManager mEchangeResident04 = null;
        /// <summary>
        /// Request counts per test length. The "COURT" and "CONTINU" keys use the short counts (50
        /// pings, 10 HTTP requests), and any other key, null included, uses the long counts (500
        /// pings, 30 HTTP requests).
        /// </summary>
        private int wwNbEssaiCourtPing = 50;
        private int wwNbEssaiCourtHTTP = 10;
        private int wwNbEssaiLongPing = 500;
        private int wwNbEssaiLongHTTP = 30;
        /// <summary>
        /// Leaves mEchangeResident04 null on other platforms. The forwarding methods test the
        /// platform again rather than the field, so they reach the proxy only under the same
        /// condition that created it.
        /// </summary>
        public EchangeResident()
        {
            if ((ConfigurationResident.ConfigResident.Plateforme == Plateforme.SAAS04))
                mEchangeResident04 = new ZalroVan.WSE.Resident.Resident04.TSManager();
        }
        /// <summary>
        /// Test la connexion par HTTP
        /// </summary>
        public bool TestConnexionParHTTP(string vClient, string vLogin, string vKeyLongueurTest)
        {
            string lHostToTest = "";
            long lHTTPMoyen = 0;
            decimal lPourCentPerte = 0.0m;
            decimal lPourCentDiffMinMax = 0.0m;
            // Delegates with throwaway locals, so only the success flag reaches the caller;
            // vKeyLongueurTest still picks the request count.
            return TestConnexionParHTTP(vClient, vLogin, ref lHostToTest, ref lHTTPMoyen, ref lPourCentPerte, ref lPourCentDiffMinMax, vKeyLongueurTest);
        }
        public bool TestConnexionParHTTP(string vClient, string vLogin)
        {
            string lHostToTest = "";
            long lHTTPMoyen = 0;
            decimal lPourCentPerte = 0.0m;
            decimal lPourCentDiffMinMax = 0.0m;
            // Same as above, with the short "COURT" count of 10 requests.
            return TestConnexionParHTTP(vClient, vLogin, ref lHostToTest, ref lHTTPMoyen, ref lPourCentPerte, ref lPourCentDiffMinMax, "COURT");
        }
        /// <summary>
        /// Times HTTPS requests to a fixed host and fills the ref outputs. It reports the figures
        /// to the monitoring service and returns true when at least one request succeeded. It
        /// returns false when every request failed, or when any exception other than a per-request
        /// WebException is thrown, since the outer catch swallows it. rHTTPMoyen is added to rather
        /// than overwritten, so it must come in as 0 for the average to be right.
        /// </summary>
        public bool TestConnexionParHTTP(string vClient, string vLogin, ref string rHostToTest, ref long rHTTPMoyen, ref decimal rPourCentPerte, ref decimal rPourCentDiffMinMax, string vKeyLongueurTest)
        {
            try
            {
                int lNbEssais = 0;
                switch (vKeyLongueurTest)
                {
                    case "COURT":
                        lNbEssais = wwNbEssaiCourtHTTP;
                        break;
                    case "CONTINU":
                        lNbEssais = wwNbEssaiCourtHTTP;
                        break;
                    default:
                        lNbEssais = wwNbEssaiLongHTTP;
                        break;
                }
                // Debug.Print is conditional on the DEBUG symbol, so this line does nothing in
                // release builds.
                System.Diagnostics.Debug.Print("Nombre essais HTTP : " + lNbEssais.ToString());
                string HostToTest = "https://wse.vendor.example";
                // Assigned before any request, so the caller sees the host even when the test
                // fails.
                rHostToTest = HostToTest;
                Stopwatch lStopWatch = new Stopwatch();

                int lNbHTTPFaits = 0;
                int lNbHTTPAyantReussi = 0;
                // Starts far above any plausible time, so the first successful request always
                // becomes the minimum.
                long lHTTPMin = 1000000000;
                long lHTTPMax = 0;

                while (lNbHTTPFaits < lNbEssais)
                {
                    lNbHTTPFaits++;
                    // Reset then Start times each request on its own. The measured span runs from
                    // building the request to receiving the response.
                    lStopWatch.Reset();
                    lStopWatch.Start();
                    // en dur : Impossible de donner l'exemple à partir d'un serveur
                    //On met dans l'appel un numéro pour être sûr que cela ne soit pas en cache chez le fournisseur ou chez des tiers
                    HttpWebRequest lHttpRq = (HttpWebRequest)System.Net.WebRequest.Create(HostToTest + "/?Test=" + lNbHTTPFaits.ToString());
                    // Forbids answers from any cache, so each request goes out to the network; the
                    // changing query number does the same for intermediate caches.
                    lHttpRq.CachePolicy = new RequestCachePolicy(RequestCacheLevel.NoCacheNoStore);
                    try
                    {
                        // Only the response itself is awaited; the body stream is fetched and
                        // disposed without being read. A WebException (error status, timeout, no
                        // connection) skips the timing, so a failed request counts only toward the
                        // loss.
                        using (HttpWebResponse lHttpRs = (HttpWebResponse)lHttpRq.GetResponse())
                        {
                            lHttpRs.GetResponseStream();
                        }
                    }
                    catch (WebException)
                    {
                        // requête perdue : comptée dans le pourcentage de perte
                        continue;
                    }
                    lStopWatch.Stop();
                    if (lStopWatch.ElapsedMilliseconds < lHTTPMin)
                    {
                        lHTTPMin = lStopWatch.ElapsedMilliseconds;
                    }
                    if (lStopWatch.ElapsedMilliseconds > lHTTPMax)
                    {
                        lHTTPMax = lStopWatch.ElapsedMilliseconds;
                    }
                    // Sums successful times only; the sum is divided by the success count after
                    // the loop.
                    rHTTPMoyen = rHTTPMoyen + lStopWatch.ElapsedMilliseconds;
                    lNbHTTPAyantReussi++;
                }
                // With no successes nothing is reported and control falls through to return false.
                // Example: 10 requests, 8 succeed in 400 ms total, min 40, max 60. The average is
                // 400/8 = 50 ms, the loss (10-8)*100/10 = 20 and the spread 60/40*100 = 150. The
                // loss uses integer arithmetic, so 1 failure out of 30 gives 100/30 = 3.
                if (lNbHTTPAyantReussi > 0)
                {
                    // Passage en moyenne
                    rHTTPMoyen = rHTTPMoyen / lNbHTTPAyantReussi;
                    // calcul
                    rPourCentPerte = ((lNbEssais - lNbHTTPAyantReussi) * 100 / lNbEssais);
                    // Calcul le % de différence entre lePing qui à pris le plus de temps par rapport à celui qui en a pris le moins
                    rPourCentDiffMinMax = lHTTPMin > 0 ? decimal.Round((decimal)lHTTPMax / lHTTPMin * 100, 0) : 0;
                    // The "CONT_" prefix marks continuous-mode figures in the stored statistics,
                    // while rHostToTest keeps the plain host.
                    if (vKeyLongueurTest == "CONTINU")
                    {
                        HostToTest = "CONT_" + HostToTest;
                    }
                    // HTTP figures go in the second average slot, with the ping slot set to 0, and
                    // every value is truncated to int. A monitoring proxy is created and disposed
                    // for each report.
                    if ((ConfigurationResident.ConfigResident.Plateforme == Plateforme.SAAS04))
                    using (ZalroVan.WSE.Resident.Suivi04.Suivi lSuivi04 = new ZalroVan.WSE.Resident.Suivi04.Suivi())
                        lSuivi04.PutStatistiqueConnexion(vClient,vLogin, HostToTest, "HTTP", lNbEssais, 0, (int)rHTTPMoyen, (int)rPourCentPerte, (int)rPourCentDiffMinMax);

                    return true;
                }
            }
            catch
            {

            }
            // Reached when no request succeeded or when an exception escaped the loop.
            return false;
        }
        /// <summary>
        /// Test la connexion par PING
        /// </summary>
        public bool TestConnexionParPing(string vClient, string vLogin, string vKeyLongueurTest)
        {
            string lHostToTest = "";
            long lPingMoyen = 0;
            decimal lPourCentPerte = 0.0m;
            decimal lPourCentDiffMinMax = 0.0m;
            // Delegates with throwaway locals; only the success flag is returned.
            return TestConnexionParPing(vClient, vLogin, ref lHostToTest, ref lPingMoyen, ref lPourCentPerte, ref lPourCentDiffMinMax, vKeyLongueurTest);
        }
        public bool TestConnexionParPing(string vClient, string vLogin)
        {
            string lHostToTest = "";
            long lPingMoyen = 0;
            decimal lPourCentPerte = 0.0m;
            decimal lPourCentDiffMinMax = 0.0m;
            // Same as above, with the short "COURT" count of 50 pings.
            return TestConnexionParPing(vClient, vLogin, ref lHostToTest, ref lPingMoyen, ref lPourCentPerte, ref lPourCentDiffMinMax, "COURT");
        }
        /// <summary>
        /// Resolves a fixed host name and pings its first address up to the chosen number of times.
        /// If any ping succeeds, it fills the ref outputs, reports them as the HTTP test does and
        /// returns true. A DNS failure, an empty address list or any other exception is caught and
        /// yields false. rPingMoyen is added to its incoming value, so it should start at 0.
        /// </summary>
        public bool TestConnexionParPing(string vClient, string vLogin, ref string rHostToTest, ref long rPingMoyen, ref decimal rPourCentPerte, ref decimal rPourCentDiffMinMax, string vKeyLongueurTest)
        {
            try
            {
                int lNbEssais = 0;
                switch (vKeyLongueurTest)
                {
                    case "COURT":
                        lNbEssais = wwNbEssaiCourtPing;
                        break;
                    case "CONTINU":
                        lNbEssais = wwNbEssaiCourtPing;
                        break;
                    default:
                        lNbEssais = wwNbEssaiLongPing;
                        break;
                }
                System.Diagnostics.Debug.Print("Nombre essais PING : " + lNbEssais.ToString());
                string HostToTest = string.Empty;
                if ((ConfigurationResident.ConfigResident.Plateforme == Plateforme.SAAS04))
                    HostToTest = "auth01-04.saas04.example";
                // Assigned before name resolution, so the caller learns the host even when the
                // test fails.
                rHostToTest = HostToTest;

                using Ping lPing = new Ping();
                PingOptions lOptions = new PingOptions();

                // Use the default Ttl value which is 128,
                // but change the fragmentation behavior.
                lOptions.DontFragment = true;

                // Define Data hors TEST car non nécessaire
                string lData = new string('a', 1000);
                // Sends 1000 ASCII bytes of payload per ping. With DontFragment set, the packet
                // must cross each link whole.
                byte[] lBuffer = Encoding.ASCII.GetBytes(lData);

                // Each ping waits at most one second for a reply.
                int lTimeout = 1000;

                // Resolved once before the loop, and only AddressList[0] is ever pinged.
                IPHostEntry lIpHoteEntry = Dns.GetHostEntry(HostToTest);

                int lNbPingFaits = 0;
                int lNbPingAyantReussi = 0;
                // Starts high so the first successful reply becomes the minimum.
                long lPingMin = 1000000000;
                long lPingMax = 0;

                while (lNbPingFaits < lNbEssais)
                {
                    lNbPingFaits++;
                    PingReply lReply = lPing.Send(lIpHoteEntry.AddressList[0], lTimeout, lBuffer, lOptions);
                    // Only successful replies feed the minimum, maximum and sum; timeouts and
                    // other statuses count as losses.
                    if (lReply.Status == IPStatus.Success)
                    {
                        if (lReply.RoundtripTime < lPingMin)
                        {
                            lPingMin = lReply.RoundtripTime;
                        }
                        if (lReply.RoundtripTime > lPingMax)
                        {
                            lPingMax = lReply.RoundtripTime;
                        }
                        rPingMoyen = rPingMoyen + lReply.RoundtripTime;
                        lNbPingAyantReussi++;
                    }
                    else
                    {
                        // Si le premier ping ne marche pas (coupure) on arrête pas le test pinp, mais on impose que le premier ping doit passer, sinon on arrete le test ping
                        if (lNbPingFaits == 15 && lNbPingAyantReussi == 0)
                        {
                            // Setting the counter to the target ends the loop. If the first 15
                            // pings all fail, the test stops, lNbPingAyantReussi stays 0 and the
                            // method returns false. Once any ping has succeeded, this check can no
                            // longer fire, so every requested ping is sent.
                            lNbPingFaits = lNbEssais;
                        }
                    }

                }
                // Example: 50 pings, 45 replies totalling 900 ms, min 12, max 30. The average is
                // 20 ms, the loss round((50-45)*100/50) = 10 and the spread round(30/12*100) =
                // 250. The loss here is computed in decimal and rounded. If the fastest reply took
                // 0 ms, the spread is reported as 0 so nothing divides by zero.
                if (lNbPingAyantReussi > 0)
                {
                    // Passage en moyenne
                    rPingMoyen = rPingMoyen / lNbPingAyantReussi;
                    // calcul le pourcentage de perte
                    rPourCentPerte = lNbEssais > 0 ? decimal.Round(((decimal)lNbEssais - lNbPingAyantReussi) * 100 / lNbEssais, 0) : 0;
                    // Calcul le % de différence entre lePing qui à pris le plus de temps par rapport à celui qui en a pris le moins
                    rPourCentDiffMinMax = lPingMin > 0 ? decimal.Round((decimal)lPingMax / lPingMin * 100, 0) : 0;
                    if (vKeyLongueurTest == "CONTINU")
                    {
                        HostToTest = "CONT_" + HostToTest;
                    }
                    // Ping figures go in the first average slot, with the HTTP slot set to 0.
                    if ((ConfigurationResident.ConfigResident.Plateforme == Plateforme.SAAS04))
                        using (var lSuivi04 = new ZalroVan.WSE.Resident.Suivi04.Suivi())
                            lSuivi04.PutStatistiqueConnexion(vClient,vLogin, HostToTest, "PING", lNbEssais, (int)rPingMoyen, 0, (int)rPourCentPerte, (int)rPourCentDiffMinMax);
                    return true;
                }
            }
            catch
            {

            }
            return false;
        }
        /// <summary>
        /// Donne les statistiques agrégées par période de toutes les soumissions testconnexion
        /// </summary>
        public DataSet GetConnexionMoyenne(string vClient, string vKeyTypeTest)
        {
            // Stays empty when the platform differs or the service call throws, since the
            // exception is swallowed.
            DataSet lDataT = new DataSet();
            try
            {
                // Requests aggregates for the given test type over the month before the current
                // local time.
                if ((ConfigurationResident.ConfigResident.Plateforme == Plateforme.SAAS04))
                    using (ZalroVan.WSE.Resident.Suivi04.Suivi lSuivi = new ZalroVan.WSE.Resident.Suivi04.Suivi())
                lDataT = lSuivi.GetStatistiqueMoyenneConnexion(vKeyTypeTest, DateTime.Now.AddMonths(-1));
            }
            catch
            {

            }
            return lDataT;
        }
        /// <summary>
        /// Donne les statistiques agrégées par période par client de toutes les soumissions testconnexion
        /// </summary>
        public DataSet GetConnexionMoyenneClient(string vClient, string vKeyTypeTest)
        {
            DataSet lDataT = new DataSet();
            try
            {
                // Same period and test type as above, restricted to the figures of vClient.
                if ((ConfigurationResident.ConfigResident.Plateforme == Plateforme.SAAS04))
                    using (ZalroVan.WSE.Resident.Suivi04.Suivi lSuivi = new ZalroVan.WSE.Resident.Suivi04.Suivi())
                lDataT = lSuivi.GetStatistiqueMoyenneConnexionParClient(vClient, vKeyTypeTest, DateTime.Now.AddMonths(-1));
            }
            catch
            {

            }
            return lDataT;
        }
        /// <summary>
        /// Méthode qui met un résident en mode maintenance
        /// </summary>
        public int EnregistreMaintenance(string vKeyPersonnelleTemporelle, string csLogin, string csWindowsUser, string csServeurSql, int nIDFiche, string csHeureDebut, out string csRet, out int nNumLigneErreur)
        {
            // On other platforms the out parameters still have to be assigned, so they are set to
            // an empty string and 0, and the result is 0.
            if ((ConfigurationResident.ConfigResident.Plateforme == Plateforme.SAAS04))
                return mEchangeResident04.EnregistreMaintenance(vKeyPersonnelleTemporelle, csLogin, csWindowsUser, csServeurSql, nIDFiche,csHeureDebut, out csRet, out nNumLigneErreur);
            else
            {
                csRet = "";
                nNumLigneErreur = 0;
                return 0;
            }
        }
        /// <summary>
        /// Méthode qui enregistre une erreur provenant du résident.
        /// </summary>
        public string EnregistreErreurV3(string vKeyPersonnelleTemporelle, string vServeurSql, string csLogin, string csContexte, string csCommentaire, string csDescription, string csVersion)
        {
            // Returns an empty string on other platforms, the fallback shared by the
            // string-returning methods here except DonneFtpPourUtilisateur.
            if ((ConfigurationResident.ConfigResident.Plateforme == Plateforme.SAAS04))
                return mEchangeResident04.EnregistreErreurV3(vKeyPersonnelleTemporelle, vServeurSql, csLogin, csContexte, csCommentaire, csDescription, csVersion);
            else
                return string.Empty;
        }
        /// <summary>
        /// Permet de rajouter sur la base de données l'imprimante redirigée par le résident
        /// </summary>
        public string AjouteImprimante(string vKeyPersonnelleTemporelle, string vServeurSql, string csLogin, string csDeviceName, int nPrinterType, int nLeftMArgin, int nTopMargin, int nRightMargin, int nBottomMargin, int nOrdre)
        {
            if ((ConfigurationResident.ConfigResident.Plateforme == Plateforme.SAAS04))
                return mEchangeResident04.AjouteImprimante(vKeyPersonnelleTemporelle, vServeurSql, csLogin, csDeviceName, nPrinterType, nLeftMArgin, nTopMargin, nRightMargin, nBottomMargin, nOrdre);
            else
                return string.Empty;
        }
        /// <summary>
        /// Permet d'enregistrer l'adresse mac sur le serveur sql
        /// </summary>
        public string EnregistreMacAdresseV2(string vKeyPersonnelleTemporelle, string vServeurSql, string csLogin, string csMacAdresse, string csMachineName)
        {
            if ((ConfigurationResident.ConfigResident.Plateforme == Plateforme.SAAS04))
                return mEchangeResident04.EnregistreMacAdresseV2(vKeyPersonnelleTemporelle, vServeurSql, csLogin, csMacAdresse, csMachineName);
            else
                return string.Empty;
        }
        public DateTime DonneHeureServeur()
        {
            // On other platforms this returns the fixed date 1900-01-01 rather than the local
            // clock.
            if ((ConfigurationResident.ConfigResident.Plateforme == Plateforme.SAAS04))
                return mEchangeResident04.DonneHeureServeur();
            else
                return new DateTime(1900, 1, 1);
        }
        /// <summary>
        /// Donne les informations de l'interlocuteur pour le résident
        /// </summary>
        public DataSet DonneInterlocuteurPrivilegie(string vKeyPersonnelleTemporelle, string csLogin, string csDataBaseName, string csServeurName)
        {
            // Returns a new empty DataSet on other platforms, never null.
            if ((ConfigurationResident.ConfigResident.Plateforme == Plateforme.SAAS04))
                return mEchangeResident04.DonneInterlocuteurPrivilegie(vKeyPersonnelleTemporelle, csLogin, csDataBaseName, csServeurName);
            else
                return new DataSet();
        }
        /// <summary>
        /// Mirrors the proxy type of the same name field for field. A field added on the service
        /// side appears here only once it is declared in this struct and copied in
        /// DonneServeurTseV2.
        /// </summary>
        public struct ParametreAcces2
        {
            public string csTsePrincipal;
            public string csTseSecondaire;
            public string csSqlPrincipal;
            public string csSqlSecondaire;
            public int nNbAccesBase;
            public int nNbAccesSupplementaire;
            public int nNbAccesGroupeSaas;
            public int nNbAccesGroupeSaasConnecte;
            public string csNomGroupeSaas;
            public string csErreur;
            public bool isActiveTraceContinue;
            public bool isAfficheErreurPingPong;
            public int delaiErreurPingPong;
        }
        /// <summary>
        /// Donne serveur tse disponible avec le moins connection
        /// </summary>
        /// <param name="csLogin">Le login de l'interlocuteur ayant un interlocuteur connu en base de données</param>
        public EchangeResident.ParametreAcces2 DonneServeurTseV2(string vKeyPersonnelleTemporelle, string csLogin)
        {
            // On other platforms the default struct is returned: strings null, counts 0, flags
            // false.
            EchangeResident.ParametreAcces2 Retour = new EchangeResident.ParametreAcces2();
            if ((ConfigurationResident.ConfigResident.Plateforme == Plateforme.SAAS04))
            {
                // Every field is copied explicitly, because the two structs are distinct types
                // that cannot be assigned to each other.
                ZalroVan.WSE.Resident.Resident04.ParametreAcces2 lParametreAcces = mEchangeResident04.DonneServeurTseV2(vKeyPersonnelleTemporelle, csLogin);
                Retour.csTsePrincipal = lParametreAcces.csTsePrincipal;
                Retour.csTseSecondaire = lParametreAcces.csTseSecondaire;
                Retour.csSqlPrincipal = lParametreAcces.csSqlPrincipal;
                Retour.csSqlSecondaire = lParametreAcces.csSqlSecondaire;
                Retour.nNbAccesBase = lParametreAcces.nNbAccesBase;
                Retour.nNbAccesSupplementaire = lParametreAcces.nNbAccesSupplementaire;
                Retour.nNbAccesGroupeSaas = lParametreAcces.nNbAccesGroupeSaas;
                Retour.nNbAccesGroupeSaasConnecte = lParametreAcces.nNbAccesGroupeSaasConnecte;
                Retour.csNomGroupeSaas = lParametreAcces.csNomGroupeSaas;
                Retour.csErreur = lParametreAcces.csErreur;
                Retour.isActiveTraceContinue = lParametreAcces.isActiveTraceContinue;
                Retour.isAfficheErreurPingPong = lParametreAcces.isAfficheErreurPingPong;
                Retour.delaiErreurPingPong = lParametreAcces.delaiErreurPingPong;
            }

            return Retour;
        }
        /// <summary>
        /// Donne le timeout de la session pour un agent spécifique
        /// </summary>
        public int DonneTimeoutPourAgent(string vKeyPersonnelleTemporelle, string csLogin, string csServeurName)
        {
            // Returns 0 on other platforms without contacting any service.
            if ((ConfigurationResident.ConfigResident.Plateforme == Plateforme.SAAS04))
                return mEchangeResident04.DonneTimeoutPourAgent(vKeyPersonnelleTemporelle, csLogin, csServeurName);
            else
                return 0;

        }
        /// <summary>
        /// Méthode qui donne la date de fin de session 
        /// </summary>
        public string EnregistreDateFinSession(string vKeyPersonnelleTemporelle, string vServeurSql, string csLogin)
        {
            if ((ConfigurationResident.ConfigResident.Plateforme == Plateforme.SAAS04))
                return mEchangeResident04.EnregistreDateFinSession(vKeyPersonnelleTemporelle, vServeurSql, csLogin);
            else
                return string.Empty;
        }
        /// <summary>
        /// Méthode qui met tue la session passée en paramètre
        /// </summary>
        public bool KillSessionTSE(string vKeyPersonnelleTemporelle, string vUserName, string vServeurName)
        {
            // Returns false on other platforms without contacting any service.
            return ((ConfigurationResident.ConfigResident.Plateforme == Plateforme.SAAS04))
                ? mEchangeResident04.KillSessionTSE(vKeyPersonnelleTemporelle, vUserName, vServeurName)
                : false;
        }
        /// <summary>
        /// Méthode qui met tue la session passée en paramètre avec une adresse mac spécifique
        /// </summary>
        public bool KillSessionTSEAvecAdresseMac(string vKeyPersonnelleTemporelle, string vServeurSql, string vUserName, string vServeurName, string csMacAdress)
        {
            // Returns false on other platforms, with no call made.
            return ((ConfigurationResident.ConfigResident.Plateforme == Plateforme.SAAS04))
                ? mEchangeResident04.KillSessionTSEAvecAdresseMac(vKeyPersonnelleTemporelle, vServeurSql, vUserName, vServeurName, csMacAdress)
                : false;
        }
        /// <summary>
        /// Permet de supprimer une imprimante
        /// </summary>
        public string SupprimeImprimante(string vKeyPersonnelleTemporelle, string vServeurSql, string csLogin)
        {
            if ((ConfigurationResident.ConfigResident.Plateforme == Plateforme.SAAS04))
                return mEchangeResident04.SupprimeImprimante(vKeyPersonnelleTemporelle, vServeurSql, csLogin);
            else
                return string.Empty;
        }

        public string LogJournalUtilisation(string vKeyPersonnelleTemporelle, string vServeurSql, string csLogin, string csCommentaire, DateTime dtDateDebut, DateTime dtDateFin, string csUtilisation)
        {
            if ((ConfigurationResident.ConfigResident.Plateforme == Plateforme.SAAS04))
                return mEchangeResident04.LogJournalUtilisation(vKeyPersonnelleTemporelle, vServeurSql, csLogin, csCommentaire, dtDateDebut, dtDateFin, csUtilisation);
            else
                return string.Empty;
        }
        public string GetKeyPersonnelleTemporelle(string vUserNameLoginCrypte1)
        {
            if ((ConfigurationResident.ConfigResident.Plateforme == Plateforme.SAAS04))
                return mEchangeResident04.GetKeyPersonnelleTemporelle(vUserNameLoginCrypte1);
            else
                return string.Empty;
        }
        /// <summary>
        /// The fallback date is formatted with the current culture, so its text depends on regional
        /// settings. On SAAS04 the string comes from the service as is.
        /// </summary>
        public string DonneHeureServeurToString()
        {
            if ((ConfigurationResident.ConfigResident.Plateforme == Plateforme.SAAS04))
                return mEchangeResident04.DonneHeureServeurToString();
            else
                return (new DateTime(1900, 1, 1)).ToString();
        }
        /// <summary>
        /// Vérifie si l'utilisateur a accès au remoteapp.
        /// </summary>
        public bool IsOctaveRemoteApp(string vKeyPersonnelleTemporelle, string vLogin)
        {
            return ((ConfigurationResident.ConfigResident.Plateforme == Plateforme.SAAS04))
                ? mEchangeResident04.IsOctaveRemoteApp(vKeyPersonnelleTemporelle, vLogin)
                : false;
        }
        /// <summary>
        /// Donne l'ftp pour le json pour la maj
        /// </summary>
        public string DonneFtpPourUtilisateur(string vKeyPersonnelleTemporelle, string vLogin)
        {
            // Other platforms get a fixed host name instead of the empty string used elsewhere in
            // this class.
            if ((ConfigurationResident.ConfigResident.Plateforme == Plateforme.SAAS04))
                return mEchangeResident04.DonneFtpPourUtilisateur(vKeyPersonnelleTemporelle, vLogin);
            else
                return "ftpresident.saas.example";
        }
        /// <summary>
        /// The proxy returns untyped objects, which NotificationResident.Get converts. Other
        /// platforms get null rather than an empty array, so callers must check for null.
        /// </summary>
        public INotificationResident[] GetNotification(string keyPersonnelleTemporelle, string login, string versionActuelle, string methode, string versionFramework)
        {
            if ((ConfigurationResident.ConfigResident.Plateforme == Plateforme.SAAS04))
            {
                object[] retour = mEchangeResident04.GetNotification(keyPersonnelleTemporelle, login, versionActuelle, methode, versionFramework);
                return NotificationResident.Get(retour);
            }
            else
                return null;
        }

        public IVersionResident GetVersion(string keyPersonnelleTemporelle, string login, string versionActuelle, string methode, string versionFramework)
        {
            if ((ConfigurationResident.ConfigResident.Plateforme == Plateforme.SAAS04))
            {
                // Wraps the proxy result in VersionResident; the else branch returns null, so
                // callers must check for it.
                return new VersionResident(mEchangeResident04.GetVersion(keyPersonnelleTemporelle, login, versionActuelle, methode, versionFramework));
            }
            else
                return null;
        }
        public string Url
        {
            get
            {
                // Empty on other platforms, where no proxy exists.
                if ((ConfigurationResident.ConfigResident.Plateforme == Plateforme.SAAS04))
                    return mEchangeResident04.Url;
                else
                    return string.Empty;

            }
        }


        public void Dispose()
        {
            // The null check covers other platforms, where the proxy was never created.
            if (mEchangeResident04 != null)
                mEchangeResident04.Dispose();
        } 
    }
}
