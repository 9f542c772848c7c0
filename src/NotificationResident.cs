namespace ZalroVan
{
    using System;
    using System.Collections.Generic;
    using ZalroVan.WSE.Resident.Resident04;

    /// <summary>
    /// Notification destinée au résident, telle que le service web EchangeResident la renvoie.
    /// </summary>
    public class NotificationResident : INotificationResident
    {
        private NotificationResident(NotificationResident04 vNotification)
        {
            Message = vNotification.Message;
            DateCreationMessage = vNotification.DateCreationMessage;
            DateEvenement = vNotification.DateEvenement;
            Titre = vNotification.Titre;
        }

        public string Message { get; private set; }
        public DateTime DateCreationMessage { get; private set; }
        public DateTime DateEvenement { get; private set; }
        public string Titre { get; private set; }

        /// <summary>
        /// Transforme le retour du service web (tableau d'objets) en notifications ; les éléments d'un autre type sont ignorés.
        /// </summary>
        public static INotificationResident[] Get(object[] vRetourWse)
        {
            List<INotificationResident> lNotifications = new List<INotificationResident>();
            if (vRetourWse != null)
            {
                foreach (object lObjet in vRetourWse)
                {
                    NotificationResident04 lNotification = lObjet as NotificationResident04;
                    if (lNotification != null)
                        lNotifications.Add(new NotificationResident(lNotification));
                }
            }
            return lNotifications.ToArray();
        }
    }
}
