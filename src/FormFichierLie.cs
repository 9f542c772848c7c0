using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace ZalroVan
{
    /// <summary>
    /// Surveille le dossier des fichiers liés (OctaveVersLocal\FichierLie) dès qu'il existe : un fichier
    /// lié ouvert puis enregistré par l'utilisateur est redéposé dans LocalVersOctave, sous le nom
    /// qu'il avait sur le serveur, pour être renvoyé à Octave. La fenêtre n'est jamais affichée : elle
    /// reçoit les notifications du dossier sur son fil, une à la fois.
    /// </summary>
    public class FormFichierLie : Form
    {
        private FileSystemWatcher mSurveillance;
        private string mLogin;

        /// <summary>
        /// Surveillance des fichiers liés d'un utilisateur
        /// </summary>
        /// <param name="csDossier">Dossier des fichiers liés</param>
        /// <param name="csLogin">Identifiant de l'utilisateur</param>
        public FormFichierLie(string csDossier, string csLogin)
        {
            mLogin = csLogin;
            this.Text = "Fichiers liés - " + csLogin;
            this.ShowInTaskbar = false;
            this.CreateHandle();

            mSurveillance = new FileSystemWatcher(csDossier);
            mSurveillance.NotifyFilter = NotifyFilters.LastWrite;
            mSurveillance.Changed += (sender, e) => BeginInvoke(new OuvreFichierLieDelegate(RenvoieFichierLie), e.FullPath);
            mSurveillance.EnableRaisingEvents = true;
        }

        /// <summary>
        /// Dépose le fichier lié modifié dans LocalVersOctave, sans l'horodatage ajouté à sa réception
        /// (OctaveVersLocalSurDemande.OuvreFichierLie).
        /// </summary>
        /// <param name="csFichier">Fichier lié modifié</param>
        private void RenvoieFichierLie(string csFichier)
        {
            try
            {
                string csNom = Regex.Replace(Path.GetFileNameWithoutExtension(csFichier), "_[0-9]{14}$", string.Empty) + Path.GetExtension(csFichier);
                Trace.WriteTrace("Fichier lié modifié par " + mLogin + " : " + csFichier + " renvoyé sous le nom " + csNom);
                File.Copy(csFichier, Path.Combine(Commun.csDossierLocalVersOctave, csNom), true);
            }
            catch (Exception Ex)
            {
                // Fichier encore ouvert en écriture : la notification suivante le renverra.
                Trace.WriteTrace("Renvoi du fichier lié " + csFichier + " impossible : " + Ex.Message);
            }
        }
    }
}
