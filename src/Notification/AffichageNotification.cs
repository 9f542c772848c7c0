/*
 * Shows a modal notification for a list of retrieved files, with wording and link text that depend
 * on whether one or several files arrived. Start fills and shows the form once, and the two
 * handlers respond to its link click and to its timeout. Any exception during display is written
 * to the error journal instead of propagating.
 */
using System;
using System.Collections.Generic;
using System.IO;


namespace ZalroVan.Notification
{
    class AffichageNotification
    {
        private List<FileInfo> wwListeFileInfo   = null;
        private frmNotification wwFrmNotification = null;

        public AffichageNotification(List<FileInfo> vListeFileInfo)
        {
            wwListeFileInfo    = vListeFileInfo;
            wwFrmNotification = new frmNotification();
        }

        public void Start()
        {
            try
            {
                // An empty list shows nothing at all.
                if (wwListeFileInfo.Count > 0)
                {
                    wwFrmNotification.TimeOut = 10;

                    if (wwListeFileInfo.Count > 1)
                    {
                        wwFrmNotification.LabelText = wwListeFileInfo.Count + " nouveaux fichiers ont été récupérés.";
                        wwFrmNotification.LinkText = "Ouvrir le dossier";
                    }
                    else
                    {
                        wwFrmNotification.LabelText = "Un nouveau fichier a été récupéré.";
                        wwFrmNotification.LinkText = "Ouvrir le fichier";
                    }
                    wwFrmNotification.LinkClicked += wwFrmNotification_LinkClicked;
                    wwFrmNotification.TimedOut    += wwFrmNotification_TimedOut;
                    wwFrmNotification.BringToFront();
                    // ShowDialog blocks until either handler closes or hides the form, and only
                    // then is the form disposed.
                    wwFrmNotification.ShowDialog();
                    wwFrmNotification.Dispose();
                }
            }
            catch (Exception ex)
            {
                JournalErreurResident.AjoutJournalErreur(ConfigurationResident.ConfigResident.Identifiant, "AffichageNotification (Start)" , DateTime.Now, DateTime.Now, ex.ToString());
            }
        }

        private void wwFrmNotification_LinkClicked(object sender, EventArgs e)
        {
            // Closing first ends the modal loop before the folder or file is opened.
            wwFrmNotification.Close();
            // This uses the same count test as Start, so the target matches the text shown, and
            // index 0 exists because the form only appears with at least one file.
            if (wwListeFileInfo.Count > 1)
                Processus.MakeCall("explorer", Commun.csDossierOctaveVersLocal);
            else
                Processus.MakeCall(wwListeFileInfo[0].FullName, null);
        }

        private void wwFrmNotification_TimedOut(object sender, EventArgs e)
        {
            wwFrmNotification.Hide();
        }
    }
}
