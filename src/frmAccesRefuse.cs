/*
 * Shows a borderless access-denied notice, sets its body text on Load, and closes when the Quit
 * label is clicked.
 */
using System;
using System.Windows.Forms;

namespace ZalroVan
{
    public partial class frmAccesRefuse : Form
    {
        public frmAccesRefuse()
        {
            InitializeComponent();
        }

        private void frmAccesRefuse_Load(object sender, EventArgs e)
        {
            // Replaces the designer's label2 text before display.
            label2.Text = "Vous n'avez pas l'autorisation de vous connecter depuis cet endroit." + Environment.NewLine + "Un mail vient d'être envoyé aux interlocuteurs privilégiés afin de les avertir.";
        }

        private void lbl_Quitter_MouseClick(object sender, MouseEventArgs e)
        {
            this.Close();
        }
    }
}
