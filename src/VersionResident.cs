namespace ZalroVan
{
    using System;
    using ZalroVan.WSE.Resident.Resident04;

    /// <summary>
    /// Version du résident disponible au déploiement, telle que le service web EchangeResident la renvoie.
    /// </summary>
    public class VersionResident : IVersionResident
    {
        /// <summary>
        /// Un retour vide (null) ou d'un autre type donne une version sans déploiement (InfoDeploiement vide, non obligatoire).
        /// </summary>
        public VersionResident(object vRetourWse)
        {
            Branche = string.Empty;
            InfoDeploiement = string.Empty;
            TypeDeploiement = string.Empty;
            VersionResident04 lVersion = vRetourWse as VersionResident04;
            if (lVersion != null)
            {
                Branche = lVersion.Branche ?? string.Empty;
                DateMiseAjour = lVersion.DateMiseAjour;
                InfoDeploiement = lVersion.InfoDeploiement ?? string.Empty;
                Obligatoire = lVersion.Obligatoire;
                TypeDeploiement = lVersion.TypeDeploiement ?? string.Empty;
            }
        }

        public string Branche { get; private set; }
        public DateTime DateMiseAjour { get; private set; }
        public string InfoDeploiement { get; private set; }
        public bool Obligatoire { get; private set; }
        public string TypeDeploiement { get; private set; }
    }
}
