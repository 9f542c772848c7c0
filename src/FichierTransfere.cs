using System;

namespace ZalroVan
{

    /// <summary>
    /// Classe de gestion des fichiers transférés.
    /// </summary>
    public class FichierTransfere : System.IComparable
    {

        #region Variables locales

        /// <summary>
        /// Nom du fichier à transférer.
        /// </summary>
        private string wwNomFichier;
        /// <summary>
        /// Date de début du transfert.
        /// </summary>
        private DateTime wwDateDebutTransfert;
        /// <summary>
        /// Date de fin du transfert.
        /// </summary>
        private DateTime wwDateFinTransfert;
        /// <summary>
        /// Etat du transfert.
        /// </summary>
        private string wwEtat;
        /// <summary>
        /// Ordre d'affichage de l'élément dans la liste.
        /// </summary>
        private int wwOrdre;

        #endregion

        #region Constructeurs

        /// <summary>
        /// Constructeur prenant en paramètre le nom du fichier, la date de début de transfert et l'état du fichier.
        /// </summary>
        /// <param name="vNomFichier">Nom du fichier.</param>
        /// <param name="vDateDebutTransfert">Date de début de transfert.</param>
        /// <param name="vEtat">Etat du transfert.</param>
        public FichierTransfere(string vNomFichier, DateTime vDateDebutTransfert, string vEtat)
        {
            // The name is assigned to the field directly, but the date and state go through their
            // property setters, so the Etat rules below apply from construction.
            wwNomFichier = vNomFichier;
            DateDebutTransfert = vDateDebutTransfert;
            // wwEtat est encore null ici : "EnAttente", "EnCours" et "Terminé" sont pris ; toute
            // autre valeur laisse Etat null et Ordre à 0.
            Etat = vEtat;
        }

        #endregion

        #region Surcharge des propriétés

        /// <summary>
        /// Renvoie ou défini le nom du fichier.
        /// </summary>
        public string NomFichier
        {
            get
            {
                return wwNomFichier;
            }
            set
            {
                wwNomFichier = value;
            }
        }

        /// <summary>
        /// Renvoie ou défini la date de début du transfert (initialisée dès que le fichier est en cours de transfert).
        /// </summary>
        public DateTime DateDebutTransfert
        {
            get
            {
                return wwDateDebutTransfert;
            }
            set
            {
                wwDateDebutTransfert = value;
            }
        }

        /// <summary>
        /// Renvoie ou défini la date de fin du transfert (initialisée dès que le fichier a été transféré, ou en cas d'erreur).
        /// </summary>
        public DateTime DateFinTransfert
        {
            get
            {
                return wwDateFinTransfert;
            }
            set
            {
                wwDateFinTransfert = value;
            }
        }

        /// <summary>
        /// Renvoie ou défini l'état du transfert.
        /// 
        /// EnCours : Le fichier est en cours de transfert ;
        /// EnAttente : Le fichier est en attente de transfert ;
        /// Terminé : Le fichier a été transféré.
        /// </summary>
        public string Etat
        {
            get
            {
                return wwEtat;
            }
            set
            {
                // Passage à "EnCours" depuis "EnAttente" ou sans état (construction). Ordre repasse
                // à 0 et l'heure de début est celle du passage, à la place de la date du constructeur.
                if (value == "EnCours")
                {
                    if (wwEtat == "EnAttente" || wwEtat == null)
                    {
                        wwEtat = value;
                        wwOrdre = 0;
                        wwDateDebutTransfert = DateTime.Now;
                    }
                }
                else if ((value == "EnAttente") && ((wwEtat != "EnCours") && (wwEtat != "Terminé")))
                {
                    wwEtat = value;
                    wwOrdre = 1;
                }
                else if (value == "Terminé")
                {
                    wwEtat = value;
                    wwOrdre = 2;
                }
            }
        }

        /// <summary>
        /// Renvoie ou défini l'ordre d'affichage de l'élément dans la liste.
        /// 
        /// 0 : Fichier en cours de transfert ;
        /// 1 : Fichier en attente de transfert ;
        /// 2 : Fichier transféré.
        /// </summary>
        public int Ordre
        {
            get
            {
                return wwOrdre;
            }
            set
            {
                wwOrdre = value;
            }
        }

        #endregion

        #region Implémentation IComparable

        /// <summary>
        /// Méthode permettant le classement des fichiers dans la liste.
        /// 
        /// Ordre croissant du classement : 
        /// 1/ Ordre d'affichage ;
        /// 2/ Date de début de transfert ;
        /// 3/ Nom du fichier.
        /// </summary>
        /// <param name="obj">FichierTransfere.</param>
        /// <returns>Résultat de la comparaison (-1, 0 ou 1).</returns>
        public int CompareTo(object obj)
        {

            // The cast throws InvalidCastException for any other type, and a null obj gives
            // NullReferenceException on the next line.
            FichierTransfere vFichierTransfere = (FichierTransfere)obj;
            
            int nRetour = this.Ordre.CompareTo(vFichierTransfere.Ordre);

            if (nRetour == 0)
            {
                // Multiplying by -1 sorts start dates in descending order, so among files with the
                // same Ordre the most recently started comes first.
                nRetour = this.DateDebutTransfert.CompareTo(vFichierTransfere.DateDebutTransfert) * -1;
            }
            if (nRetour == 0)
            {
                // This is the last tie-break. It uses the culture-sensitive string comparison and
                // throws if this NomFichier is null.
                nRetour = this.NomFichier.CompareTo(vFichierTransfere.NomFichier);
            }

            return nRetour;

        }

        #endregion

    }

} // ZalroVan
