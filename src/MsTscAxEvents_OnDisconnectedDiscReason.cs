/*
 * Turns the integer disconnect reason reported by the RDP control's OnDisconnected event into a
 * French label for display. A static table of known codes is built once, the first time the class
 * is used. The lookup method returns the matching label, or a fixed fallback for any other code,
 * so callers get a non-null string in every case and need no checks before showing it.
 */
using System.Collections.Generic;

namespace ZalroVan
{
    /// <summary>
    /// Libellés des codes de déconnexion du contrôle RDP (IMsTscAxEvents::OnDisconnected, discReason),
    /// tels que documentés par Microsoft.
    /// </summary>
    public static class MsTscAxEvents_OnDisconnectedDiscReason
    {
        /// <summary>
        /// Keys are the exact discReason values. Several codes share one label (262, 518 and 774
        /// all give the insufficient-memory text), so a label cannot be mapped back to a single
        /// code. The collection initializer calls Add for each entry, so a duplicated key would
        /// throw when the type is initialized and make every later use of the class fail.
        /// </summary>
        private static readonly Dictionary<int, string> mDescriptions = new Dictionary<int, string>
        {
            { 0, "Aucune information disponible." },
            { 1, "Déconnexion locale." },
            { 2, "Déconnexion à distance par l'utilisateur." },
            { 3, "Déconnexion à distance par le serveur." },
            { 260, "Échec de la résolution du nom DNS." },
            { 262, "Mémoire insuffisante." },
            { 264, "Délai de connexion dépassé." },
            { 516, "Échec de la connexion du socket." },
            { 518, "Mémoire insuffisante." },
            { 520, "Hôte introuvable." },
            { 772, "Échec de l'envoi sur le socket." },
            { 774, "Mémoire insuffisante." },
            { 776, "L'adresse IP indiquée n'est pas valide." },
            { 1028, "Échec de la réception sur le socket." },
            { 1030, "Données de sécurité non valides." },
            { 1032, "Erreur interne." },
            { 1286, "La méthode de chiffrement indiquée n'est pas valide." },
            { 1288, "Échec de la recherche DNS." },
            { 1540, "Échec de l'appel gethostbyname." },
            { 1542, "Données de sécurité du serveur non valides." },
            { 1544, "Erreur interne du minuteur." },
            { 1796, "Délai dépassé." },
            { 1798, "Impossible de décompresser le certificat du serveur." },
            { 2052, "Adresse IP non valide." },
            { 2055, "Échec de l'ouverture de session." },
            { 2056, "Échec de la négociation de licence." },
            { 2308, "Socket fermé." },
            { 2310, "Erreur de sécurité interne." },
            { 2312, "Délai de licence dépassé." },
            { 2566, "Erreur de sécurité interne." },
            { 2567, "L'utilisateur indiqué n'a pas de compte." },
            { 2822, "Erreur de chiffrement." },
            { 2823, "Le compte est désactivé." },
            { 3078, "Erreur de déchiffrement." },
            { 3079, "Le compte est restreint." },
            { 3080, "Erreur de décompression." },
            { 3335, "Le compte est verrouillé." },
            { 3591, "Le compte a expiré." },
            { 3847, "Le mot de passe a expiré." },
            { 4615, "Le mot de passe doit être changé avant la première ouverture de session." },
            { 5639, "La stratégie ne permet pas de déléguer les informations d'identification au serveur." },
            { 5895, "La délégation des informations d'identification exige une authentification mutuelle." },
            { 6151, "Aucune autorité n'a pu être contactée pour l'authentification." },
            { 6919, "Le certificat reçu a expiré." },
            { 7175, "Code PIN de la carte à puce incorrect." },
            { 8455, "La stratégie du serveur n'accepte pas les informations d'identification enregistrées." },
            { 8711, "La carte à puce est bloquée." }
        };

        /// <summary>
        /// Donne le libellé d'un code de déconnexion, ou un libellé par défaut pour un code inconnu.
        /// </summary>
        /// <param name="discReason">Code de déconnexion reçu par OnDisconnected</param>
        public static string GetDescriptionDiscReasonOrDefaultDescription(int discReason)
        {
            string csDescription;
            // TryGetValue does a single lookup and returns false rather than throwing on a missing
            // key. For example, 264 returns "Délai de connexion dépassé." while 5 is absent and
            // falls through to the fallback.
            if (mDescriptions.TryGetValue(discReason, out csDescription))
            {
                return csDescription;
            }

            // Reached for any code missing from the table, including negative or very large
            // values, so a new code from the control still gets a readable message instead of an
            // exception.
            return "Raison de déconnexion inconnue.";
        }
    }
}
