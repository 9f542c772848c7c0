/*
 * Tracks the state of local files awaiting FTP upload and publishes a text summary through
 * TraceChanged. Start polls about once a second while FTP.FtpStatus is ConnectionValid. On each
 * pass it marks files in the outgoing folder as EnAttente, uses a one-line marker file to mark the
 * file being sent as EnCours, and marks files that have left the folder as Terminé.
 * AddFileToUpload updates or appends entries in the in-memory list, which is then sorted, trimmed
 * and formatted. The list and the last in-progress name are instance fields, so each instance
 * keeps its own history.
 */
using static ZalroVan.ConfigurationResident;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace ZalroVan.FTP
{
    public class UploadFichiers
    {
        public event TraceEventHandler TraceChanged;
        public delegate void TraceEventHandler(object sender, TraceEventArgs args);

        private List<FichierTransfere> _wwListFileToUpload = new List<FichierTransfere>();
        /// <summary>
        /// Marker file in Commun.csCheminOctave whose first line names the file being uploaded;
        /// when it is absent, no upload is running.
        /// </summary>
        private string wwFichierUploadEnCours = "UploadEnCours.txt";
        /// <summary>
        /// Last name read from the marker, used to detect a new upload and to mark the previous one
        /// Terminé once the marker disappears.
        /// </summary>
        private string wwDernierFichierEnCours = string.Empty;

        protected virtual void OnTraceChanged(string trace)
        {
            if (TraceChanged != null)
            {
                TraceChanged(this, new TraceEventArgs(trace));
            }
        }

        private List<FichierTransfere> wwListFileToUpload
        {
            get
            {
                return _wwListFileToUpload;
            }
        }

        /// <summary>
        /// Blocks the calling thread until FtpStatus leaves ConnectionValid. It returns at once if
        /// the status is not valid when called, and a pass already started finishes before the
        /// status is checked again.
        /// </summary>
        public void Start()
        {
            while (FTP.FtpStatus == Status.ConnectionValid) //on ne fait pas le start si la connexion FTP n'est pas valide
            {
                try
                {
                    Thread.Sleep(1000);
                    Trace.WriteTrace("Déclenchement timer UploadFichiers");
                    Trace.WriteTrace("wwDernierFichierEnCours : " + wwDernierFichierEnCours);
                
                    List<string> listeFichier = new List<string>();

                    //liste les fichiers à transférer
                    DirectoryInfo directoryInfo = new DirectoryInfo(Commun.csDossierLocalVersOctave);
                    // Every file still in the folder is set back to EnAttente on each pass, before
                    // the marker is read.
                    foreach (FileInfo fichier in directoryInfo.GetFiles())
                    {
                        listeFichier.Add(fichier.Name);
                        AddFileToUpload(fichier.Name, "EnAttente");
                        Trace.WriteTrace("Fichier en attente : " + fichier.Name);
                    }

                    //EnCours (on le lit dans le fichier)
                    //Le fichier peut avoir été supprimé par Octave si l'écran noir n'a pas fonctionné.
                    if (File.Exists(Path.Combine(Commun.csCheminOctave, wwFichierUploadEnCours)))
                    {
                        string fichierEnCours; //le dernier fichier est dans le fichier texte wwFichierUpLoadEnCours
                        using (StreamReader sr = new StreamReader(Path.Combine(Commun.csCheminOctave, wwFichierUploadEnCours)))
                            fichierEnCours = sr.ReadLine();

                        // The marker is applied only when it names a different file from the
                        // previous pass.
                        if (!string.IsNullOrEmpty(fichierEnCours))
                            if (wwDernierFichierEnCours != fichierEnCours)
                            {
                                AddFileToUpload(fichierEnCours, "EnCours");
                                wwDernierFichierEnCours = fichierEnCours;
                                Trace.WriteTrace("Fichier en cours d'upload : " + fichierEnCours);
                            }
                    }
                    else if (wwDernierFichierEnCours != string.Empty)
                    {
                        AddFileToUpload(wwDernierFichierEnCours, "Terminé");
                        Trace.WriteTrace("Fichier terminé : " + wwDernierFichierEnCours);
                        wwDernierFichierEnCours = string.Empty;
                    }

                    //Terminé (on vérifie la terminaison du fichier s'il y en avait un en cours)
                    foreach (FichierTransfere item in wwListFileToUpload)
                    {
                        // Any tracked file no longer in the outgoing folder is treated as
                        // finished.
                        if (!listeFichier.Contains(item.NomFichier))
                        {
                            AddFileToUpload(item.NomFichier, "Terminé");
                        }
                    }

                    //On garde au max 10 fichiers en supprimant les anciens.
                    wwListFileToUpload.Sort();
                    // Keeps the entries before the first Terminé plus at most 10 from there, in
                    // the order FichierTransfere's comparison gives. E.g. with 3 pending entries
                    // then 15 finished ones (18 in all), indices 17 down to 13 are removed,
                    // leaving 13. With no Terminé entry the start stays 0 and the list is cut to
                    // 10.
                    int indexDebutTermine = 0;
                    for (int i = 0; i < wwListFileToUpload.Count; i++)
                    {
                        if (wwListFileToUpload[i].Etat == "Terminé")
                        {
                            indexDebutTermine = i;
                            break;
                        }
                    }
                    for (int i = wwListFileToUpload.Count - 1; i >= indexDebutTermine + 10; i--)
                    {
                        wwListFileToUpload.RemoveAt(i);
                    }

                    //Affiche le résultat sur la fenêtre du résident
                    string vTraceUpLoad = string.Empty;
                    foreach (FichierTransfere item in wwListFileToUpload)
                    {
                        if (vTraceUpLoad != string.Empty)
                            vTraceUpLoad += Environment.NewLine;

                        vTraceUpLoad += item.NomFichier + " (" + item.Etat + ")";
                    }
                    // The summary has one "name (state)" line per entry and is raised even when
                    // empty.
                    OnTraceChanged(vTraceUpLoad);
                }
                catch (Exception ex)
                {
                    // erreur d'un passage (fichier en cours verrouillé...) : le suivant reprend
                    if (!Commun.wwArretDuResidentEnCours)
                        JournalErreurResident.AjoutJournalErreur(ConfigResident.Identifiant, "UploadFichiers.Start", DateTime.Now, DateTime.Now, FTP.FtpHost + " " +  ex.ToString());
                }
            }
        }

        /// <summary>
        /// Matches names exactly and case-sensitively; a new name is appended with the current
        /// time.
        /// </summary>
        private void AddFileToUpload(string vFileName, string vStatus)
        {
            bool vTrouve = false;
            foreach (FichierTransfere item in wwListFileToUpload)
            {
                if (item.NomFichier == vFileName)
                {
                    item.Etat = vStatus;
                    vTrouve = true;
                    break;
                }
            }

            if (!vTrouve)
            {
                wwListFileToUpload.Add(new FichierTransfere(vFileName, DateTime.Now, vStatus));
            }
        }
    }
}
