using System;
using System.Windows.Forms;

namespace ZalroVan
{
    /// <summary>
    /// Affiché quand le nombre d'accès du compte ne permet pas la connexion.
    /// </summary>
    public partial class frmBesoinLicence : Form
    {
        private string _message = string.Empty;
        private string _mailEnvoyeInterlocuteurPrivilegie = string.Empty;
        private string _listePersonneConnectee = string.Empty;

        public frmBesoinLicence()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Raison du refus (nombre d'accès du compte).
        /// </summary>
        public string Message
        {
            get { return _message; }
            set { _message = value; AfficheMessage(); }
        }

        /// <summary>
        /// Interlocuteurs privilégiés prévenus par mail.
        /// </summary>
        public string MailEnvoyeInterlocuteurPrivilegie
        {
            get { return _mailEnvoyeInterlocuteurPrivilegie; }
            set { _mailEnvoyeInterlocuteurPrivilegie = value; AfficheMessage(); }
        }

        /// <summary>
        /// Utilisateurs connectés sur les accès du compte, un par ligne.
        /// </summary>
        public string ListePersonneConnectee
        {
            get { return _listePersonneConnectee; }
            set { _listePersonneConnectee = value; AfficheMessage(); }
        }

        private void AfficheMessage()
        {
            label2.Text = _message + _listePersonneConnectee + Environment.NewLine + _mailEnvoyeInterlocuteurPrivilegie;
        }

        private void lbl_Quitter_MouseClick(object sender, MouseEventArgs e)
        {
            this.Close();
        }
    }
}
