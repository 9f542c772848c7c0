/*
 * Routes connection authorization and the privileged-contact list to the SaaS connection web
 * service proxy, which exists only when the configured platform is SAAS04. Every member repeats
 * that platform check and falls back to an empty value otherwise, and Dispose releases the proxy
 * only when it was created.
 */
namespace ZalroVan.WebServices
{
    using System;

    public class ConnexionSaas : IDisposable
    {
        private ZalroVan.WSE.Resident.ConnexionSaaS04.WSEConnexionSaas mConnexionSaas04;
        public ConnexionSaas()
        {
            if ((ConfigurationResident.ConfigResident.Plateforme == Plateforme.SAAS04))
                mConnexionSaas04 = new ZalroVan.WSE.Resident.ConnexionSaaS04.WSEConnexionSaas();
        }
        /// <summary>
        /// Returns an empty string both on other platforms and when the service call throws,
        /// because the exception is swallowed here.
        /// </summary>
        public string AutoriseConnexion(string vWindowsUser)
        {
            try
            {
                if ((ConfigurationResident.ConfigResident.Plateforme == Plateforme.SAAS04))
                    return mConnexionSaas04.AutoriseConnexion(vWindowsUser);
            }
            catch
            {

            }
            return string.Empty;
        }
        /// <summary>
        /// Yields an empty array, never null, when the call fails or on other platforms.
        /// </summary>
        public string[] ListeInterlocuteursPrivilegies(string vWindowsUser)
        {
            try
            {
                if ((ConfigurationResident.ConfigResident.Plateforme == Plateforme.SAAS04))
                    return mConnexionSaas04.ListeInterlocuteursPrivilegies(vWindowsUser);
            }
            catch
            {

            }
            return new string[] { };
        }
        public string Url
        {
            get
            {
                if ((ConfigurationResident.ConfigResident.Plateforme == Plateforme.SAAS04))
                    return mConnexionSaas04.Url;
                else
                    return string.Empty;
            }
        }

        public void Dispose()
        {
            if (mConnexionSaas04 != null)
                mConnexionSaas04.Dispose();

        }
    }
}
