/*
 * Read-only view of a published version: branch, update date, deployment info, deployment type and
 * whether it is mandatory.
 */
namespace ZalroVan
{
    using System;

    public interface IVersionResident
    {
        string Branche { get; }
        System.DateTime DateMiseAjour { get; }
        string InfoDeploiement { get; }
        bool Obligatoire { get; }
        string TypeDeploiement { get; }
    }
}
