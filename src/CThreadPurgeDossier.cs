using System;
using System.IO;
using System.Diagnostics;

namespace ZalroVan
{

    /// <summary>
    /// Classe de gestion de threads pour le nettoyage des dossiers.
    /// </summary>
    public class CThreadPurgeDossier
    {

        #region Constructeurs

        /// <summary>
        /// Constructeur par défaut.
        /// </summary>
        public CThreadPurgeDossier()
        {
        }

        #endregion

        #region Méthodes

        /// <summary>
        /// Méthode de suppression des fichiers de plus de 7 jours des dossiers de travail.
        /// 
        /// Dossiers de travail : 
        /// - OctaveVersLocal\ArchivePof ;
        /// - OctaveVersLocal\ArchiveTof ;
        /// - LocalVersOctave ;
        /// - LocalVersOctave\Historique ;
        /// - OctaveVersLocal ;
        /// - OctaveVersLocal\EnCours ;
        /// - OctaveVersLocal\EnCoursPof ;
        /// - OctaveVersLocal\EnCoursTof ;
        /// </summary>
        public void PurgeDossier()
        {

            // Purges run one after another. A failure in one folder is logged inside it and does
            // not stop the others.
            PurgeDossier(Commun.csDossierOctaveVersLocalArchivePof);
            PurgeDossier(Commun.csDossierOctaveVersLocalArchiveTof);

            PurgeDossier(Commun.csDossierLocalVersOctave);
            PurgeDossier(Commun.csDossierLocalVersOctaveHistorique);

            PurgeDossier(Commun.csDossierOctaveVersLocal);
            PurgeDossier(Commun.csDossierOctaveVersLocalEnCours);
            PurgeDossier(Commun.csDossierOctaveVersLocalEnCoursPof);
            PurgeDossier(Commun.csDossierOctaveVersLocalEnCoursTof);

        }

        /// <summary>
        /// Méthode de suppression des fichiers de plus de 7 jours d'un dossier.
        /// </summary>
        /// <param name="csDossier">Chemin du dossier à nettoyer.</param>
        private void PurgeDossier(string csDossier)
        {

            Trace.WriteTrace("Purge du dossier : " + csDossier);

            try
            {

                // The cutoff is midnight seven days ago, so a file is removed only if it was
                // created before that day began.
                DateTime vDateLimite = DateTime.Today.AddDays(-7);

                // Only files directly in the folder are examined. Subfolders and their contents
                // are left as they are.
                foreach (String vFile in Directory.GetFiles(csDossier))
                {

                    FileInfo vInfo = new FileInfo(vFile);
                    // Age is measured by creation time, not last write. A file copied in keeps its
                    // copy time as its creation time.
                    if (vInfo.CreationTime < vDateLimite)
                    {

                        try
                        {
                            File.Delete(vInfo.FullName);
                        }
                        catch (Exception ex)
                        {
                            // A failed delete is logged for that file and the loop moves on to the
                            // next one.
                            Commun.AfficheErreur("PurgeDossier(" + csDossier + ")", new Exception("Suppression du fichier " + vFile + " impossible.", ex));
                        }

                    }

                }

            }
            catch (Exception ex)
            {
                // A missing or unreadable folder ends the purge of that folder only, with the
                // error logged.
                Commun.AfficheErreur("PurgeDossier(" + csDossier + ")", ex);
            }

        }

        #endregion

    }

} // ZalroVan
