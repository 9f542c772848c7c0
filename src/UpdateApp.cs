using System;
using System.IO;
using System.Net;
using System.Reflection;
using static ZalroVan.ConfigurationResident;

namespace ZalroVan
{
    /// <summary>
    /// Version du résident, notifications et mises à jour venant du service web EchangeResident.
    /// </summary>
    static class UpdateApp
    {
        /// <summary>
        /// Version du résident en cours d'exécution (celle de l'assembly).
        /// </summary>
        public static Version Version
        {
            get
            {
                return Assembly.GetExecutingAssembly().GetName().Version;
            }
        }

        /// <summary>
        /// Mode de déploiement du résident en cours : ClickOnce quand il a été lancé par son manifeste.
        /// </summary>
        private static string Methode
        {
            get
            {
                return (AppDomain.CurrentDomain.ActivationContext != null ? Deploy.ClickOnce : Deploy.Standalone).ToString();
            }
        }

        /// <summary>
        /// Affiche les notifications que le service web a pour l'utilisateur.
        /// </summary>
        public static void CheckNotifyFromWse()
        {
            try
            {
                INotificationResident[] lNotifications = Commun.WseEchangeResident.GetNotification(Commun.KeyPersonnelleTemporelle, ConfigResident.Identifiant, Version.ToString(), Methode, Environment.Version.ToString());
                if (lNotifications != null)
                {
                    foreach (INotificationResident lNotification in lNotifications)
                    {
                        Trace.WriteTrace("Notification : " + lNotification.Titre);
                        frmNotification lFrmNotification = new frmNotification();
                        lFrmNotification.TimeOut = 10;
                        lFrmNotification.LinkText = lNotification.Titre;
                        lFrmNotification.LabelText = string.Format("{0}{1}({2:dd/MM/yyyy HH:mm})", lNotification.Message, Environment.NewLine, lNotification.DateEvenement);
                        lFrmNotification.Show();
                    }
                }
            }
            catch (Exception ex)
            {
                JournalErreurResident.AjoutJournalErreur(ConfigResident.Identifiant, "UpdateApp.CheckNotifyFromWse", DateTime.Now, DateTime.Now, ex.ToString());
            }
        }

        /// <summary>
        /// Une version est à installer si elle a un fichier à déployer, un numéro (Branche) plus récent que
        /// la version en cours, et si la mise à jour est forcée ou obligatoire.
        /// </summary>
        private static bool EstAInstaller(IVersionResident vVersion, bool forcer)
        {
            return vVersion != null && !string.IsNullOrEmpty(vVersion.InfoDeploiement) && new Version(vVersion.Branche) > Version && (forcer || vVersion.Obligatoire);
        }

        /// <summary>
        /// Installe la version disponible (numéro dans Branche) si elle est plus récente que celle en cours,
        /// et que la mise à jour est forcée ou obligatoire. InfoDeploiement est l'adresse du fichier à déployer
        /// (vide : rien à déployer), absolue ou relative à UrlClickOnce (ClickOnce : ouverte) ou à
        /// UrlDownloadGenerique (Standalone : téléchargée puis lancée).
        /// </summary>
        /// <param name="forcer">Installe même une version non obligatoire.</param>
        public static void Update(bool forcer)
        {
            try
            {
                IVersionResident lVersion = Commun.WseEchangeResident.GetVersion(Commun.KeyPersonnelleTemporelle, ConfigResident.Identifiant, Version.ToString(), Methode, Environment.Version.ToString());
                if (!EstAInstaller(lVersion, forcer))
                {
                    return;
                }

                Trace.WriteTrace(string.Format("Mise à jour {0} ({1}) du {2:dd/MM/yyyy} : {3}", lVersion.Branche, lVersion.TypeDeploiement, lVersion.DateMiseAjour, lVersion.InfoDeploiement));
                Deploy lDeploy;
                Enum.TryParse(lVersion.TypeDeploiement, true, out lDeploy);
                switch (lDeploy)
                {
                    case Deploy.ClickOnce:
                        Processus.MakeCallUrl(new Uri(new Uri(string.Format(FormMinion.UrlClickOnce, string.Empty)), lVersion.InfoDeploiement).ToString());
                        break;
                    case Deploy.Standalone:
                        Uri lAdresse = new Uri(new Uri(string.Format(FormMinion.UrlDownloadGenerique, string.Empty)), lVersion.InfoDeploiement);
                        string csFichier = Path.Combine(Path.GetTempPath(), Path.GetFileName(lAdresse.LocalPath));
                        if (Processus.MakeDownload(lAdresse.ToString(), csFichier) == HttpStatusCode.OK)
                        {
                            Processus.MakeCall(csFichier);
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                JournalErreurResident.AjoutJournalErreur(ConfigResident.Identifiant, "UpdateApp.Update", DateTime.Now, DateTime.Now, ex.ToString());
            }
        }
    }
}
