/*
 * Read-only view of a notification: its title, message, creation date and event date.
 */
namespace ZalroVan
{
    using System;

    public interface INotificationResident
    {
        string Message { get; }
        System.DateTime DateCreationMessage { get; }
        System.DateTime DateEvenement { get; }
        string Titre { get; }
    }
}
