/*
 * Places a click-to-dial call in two web-service steps: authenticate with the configured company,
 * extension and password, then dial the number using the string that authentication returned.
 */
using static ZalroVan.ConfigurationResident;
using ZalroVan.Click2DialAuthentification;
using ZalroVan.Click2DialPhone;

namespace ZalroVan.Telephonie
{
    class OctaveAndrexen
    {
        /// <summary>
        /// Returns true whenever both service calls complete; a service failure surfaces as an
        /// exception rather than false.
        /// </summary>
        public static bool Call(string numero)
        {
            using (andrexenwebservicesuserauthService andrexenserviceauth = new andrexenwebservicesuserauthService())
            {
                // Authentification du user
                string resultat = andrexenserviceauth.auth(ConfigResident.Click2Dial_NomSociete, ConfigResident.Click2Dial_NumeroPoste, ConfigResident.Click2Dial_MotDePasse);

                using (andrexenwebservicesuserdialService andrexenservicedial = new andrexenwebservicesuserdialService())
                {
                    // Composition du numero
                    andrexenservicedial.dial(resultat, numero);
                }

                return true;
            }
        }
    }
}
