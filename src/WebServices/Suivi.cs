/*
 * Forwards error-journal entries and a ping to the monitoring service proxy, which is created only
 * when the configured platform is SAAS04. Each member repeats that check and otherwise does
 * nothing or returns an empty string, and Dispose releases the proxy when it exists.
 */
namespace ZalroVan.WebServices
{
    using System;

    public class Suivi : IDisposable
    {
        private ZalroVan.WSE.Resident.Suivi04.Suivi mSuivi04 = null;
        public Suivi()
        {
            if ((ConfigurationResident.ConfigResident.Plateforme == Plateforme.SAAS04))
                mSuivi04 = new ZalroVan.WSE.Resident.Suivi04.Suivi();
        }
        /// <summary>
        /// There is no try/catch here, so a failing service call throws to the caller, unlike Ping
        /// below.
        /// </summary>
        public void PutJournalErreurResident(string vWindowsUser, string vKeyErreur, DateTime vDateDebut, DateTime vDateFin, string vCommentaire)
        {
            if ((ConfigurationResident.ConfigResident.Plateforme == Plateforme.SAAS04))
                mSuivi04.PutJournalErreurResident(vWindowsUser, vKeyErreur, vDateDebut, vDateFin, vCommentaire);
        }

        public string Ping()
        {
            string lRetour = string.Empty;
            try
            {
                // An exception is swallowed and leaves an empty string, as does any other
                // platform, so callers cannot tell these cases from an empty reply.
                if ((ConfigurationResident.ConfigResident.Plateforme == Plateforme.SAAS04))
                    lRetour = mSuivi04.Ping();
            }
            catch { }
            return lRetour;
        }
        public string Url
        {
            get
            {
                if ((ConfigurationResident.ConfigResident.Plateforme == Plateforme.SAAS04))
                    return mSuivi04.Url;
                else
                    return string.Empty;
            }
        }

        public void Dispose()
        {
            // Skipped on other platforms, where the proxy was never created.
            if (mSuivi04 != null)
                mSuivi04.Dispose();
        }
    }
}
