/*
 * Fetches a single named file from the server's OctaveVersLocalSurDemande directory on request,
 * then opens it or moves it to a folder the caller gives. TelechargeFichierSurDemande downloads
 * into the on-demand in-progress folder and deletes the remote copy. It logs errors instead of
 * throwing, so OuvreFichierLie and CopieFichier go on to their move even after a failed download,
 * and that move's error is then logged as well. OuvreFichierLie acts only on names starting with
 * FICHIER_LIE_: it moves them into a FichierLie subfolder with a timestamp suffix and launches
 * them.
 */
using System;
using System.IO;
using static ZalroVan.ConfigurationResident;

namespace ZalroVan.FTP
{
    class OctaveVersLocalSurDemande
    {
        public OctaveVersLocalSurDemande()
        {
        }

        /// <summary>
        /// The remote copy is deleted only after DownloadFile returns; if the download throws, the
        /// delete is skipped and the error is logged.
        /// </summary>
        private static void TelechargeFichierSurDemande(string vHote, string vNomFichier)
        {
            try
            {
                Uri uri = new Uri(string.Format("ftp://{0}/OctaveVersLocalSurDemande/{1}", vHote, vNomFichier));

                FtpFactory.DownloadFile(Flux.OctaveVersLocalSurDemande, uri, vNomFichier);
                // The delete result is ignored, so a remote copy that could not be deleted stays
                // on the server.
                FtpFactory.DeleteFile(Flux.OctaveVersLocalSurDemande, uri);
            }
            catch (Exception Err)
            {
                JournalErreurResident.AjoutJournalErreur(ConfigResident.Identifiant, "OctaveVersLocalSurDemande.TelechargeFichierSurDemande", DateTime.Now, DateTime.Now, Commun.wwFTPHote + " " + Err.ToString());
            }
        }

        public static void OuvreFichierLie(string vHote, string vNomFichier)
        {
            try
            {
                // Téléchargement du fichier sur demande
                TelechargeFichierSurDemande(vHote, vNomFichier);

                // Ouverture du fichier lié
                if (vNomFichier.StartsWith("FICHIER_LIE_"))
                {
                    // The source path uses the requested name, the same name CopieFichier moves
                    // from.
                    string sDossierFichier = Path.Combine(Commun.csDossierOctaveVersLocalSurDemandeEnCours, vNomFichier);
                    // On ajoute la date et l'heure en cours au nom du fichier pour éviter un conflit avec un fichier du même nom
                    DateTime date = DateTime.Now;
                    System.IO.FileInfo octaveFile = new System.IO.FileInfo(sDossierFichier);
                    string extension = octaveFile.Extension;
                    string nomSansExtension = Path.GetFileNameWithoutExtension(octaveFile.Name);
                    // Example: "FICHIER_LIE_devis.pdf" becomes "FICHIER_LIE_devis_" followed by 14
                    // digits running from year to second, then ".pdf"; two requests in the same
                    // second would give the same name.
                    string sdate = date.ToString("yyyyMMddHHmmss");
                    String linkedFilePath = Path.Combine(Commun.csDossierOctaveVersLocal, "FichierLie");
                    String linkedFile = Path.Combine(linkedFilePath, nomSansExtension + "_" + sdate + extension);
                    if (!Directory.Exists(linkedFilePath))
                    { //S'il n'existe pas... on le crée
                        try
                        {
                            Trace.WriteTrace("Déplacement du fichier après réception de " + sDossierFichier + " vers " + linkedFile);
                            Directory.CreateDirectory(linkedFilePath);
                            File.Move(sDossierFichier, linkedFile);
                            // The form is constructed only when the FichierLie folder had to be
                            // created. An error in this branch is logged and the file is still
                            // launched below.
                            FormFichierLie formFichierLie = new FormFichierLie(linkedFilePath, ConfigResident.Identifiant);
                        }
                        catch (Exception Err)
                        {
                            JournalErreurResident.AjoutJournalErreur(ConfigResident.Identifiant, "OctaveVersLocalSurDemande.OuvreFichierLie", DateTime.Now, DateTime.Now, Commun.wwFTPHote + " " + Err.ToString());
                        }
                    }
                    else
                        File.Move(sDossierFichier, linkedFile);

                    //... Puis on ouvre le fichier lié
                    Processus.MakeCall(linkedFile, null);
                }
            }
            catch (Exception Err)
            {
                JournalErreurResident.AjoutJournalErreur(ConfigResident.Identifiant, "OctaveVersLocalSurDemande.OuvreFichierLie", DateTime.Now, DateTime.Now, Commun.wwFTPHote + " " + Err.ToString());
            }
        }

        /// <summary>
        /// Downloads the file and then moves it into vRepertoireDestination under a name made
        /// unique there; every failure is logged, and the caller gets no result.
        /// </summary>
        public static void CopieFichier(string vHote, string vNomFichier, string vRepertoireDestination)
        {
            try
            {
                // Téléchargement du fichier sur demande
                TelechargeFichierSurDemande(vHote, vNomFichier);

                // Copie du fichier dans répertoire de destination
                File.Move(
                          Path.Combine(Commun.csDossierOctaveVersLocalSurDemandeEnCours, vNomFichier),
                          Path.Combine(vRepertoireDestination, FTP.DonneNomFichierUnique(vNomFichier, new string[] { vRepertoireDestination }))
                         );
            }
            catch (Exception Err)
            {
                JournalErreurResident.AjoutJournalErreur(ConfigResident.Identifiant, "OctaveVersLocalSurDemande.CopieFichier", DateTime.Now, DateTime.Now, Commun.wwFTPHote + " " + Err.ToString());
            }
        }


    }
}
