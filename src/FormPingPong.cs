using System;
using System.Threading;
using System.Windows.Forms;

namespace ZalroVan
{
    /// <summary>
    /// Fenêtre affichée (Commun.AffichePingPong) tant que l'application distante ne répond plus au
    /// ping-pong du canal nommé ; EvenementCanalNomme.PingPong la ferme dès que les pongs reviennent.
    /// </summary>
    public class FormPingPong : Form
    {
        private Label LIB_MESSAGE;

        /// <summary>
        /// Constructeur standard
        /// </summary>
        public FormPingPong()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Ferme la fenêtre. Elle est affichée sur son propre fil (ShowDialog) et fermée depuis le fil
        /// du ping-pong ou celui de frmTse : la fermeture passe alors par le fil qui l'affiche.
        /// </summary>
        public new void Close()
        {
            if (InvokeRequired)
            {
                if (Visible)
                {
                    // Attend la fin de ShowDialog : le fil d'affichage peut être interrompu juste après.
                    Invoke(new MethodInvoker(base.Close));
                    while (Modal)
                    {
                        Thread.Sleep(10);
                    }
                }
            }
            else
            {
                base.Close();
            }
        }

        private void FormPingPong_Shown(object sender, EventArgs e)
        {
            LIB_MESSAGE.Text = string.Format("Octave ne répond plus depuis plus de {0} secondes.{1}Vérifiez votre connexion internet.{1}Cette fenêtre se fermera dès que la communication sera rétablie.", Commun.wwDelaiErreurPingPong, Environment.NewLine);
        }

        private void InitializeComponent()
        {
            this.LIB_MESSAGE = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // LIB_MESSAGE
            // 
            this.LIB_MESSAGE.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LIB_MESSAGE.Name = "LIB_MESSAGE";
            this.LIB_MESSAGE.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FormPingPong
            // 
            this.ClientSize = new System.Drawing.Size(420, 110);
            this.Controls.Add(this.LIB_MESSAGE);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ZalroVan.Properties.Resources.Octave7;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormPingPong";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Connexion à Octave interrompue";
            this.TopMost = true;
            this.Shown += new System.EventHandler(this.FormPingPong_Shown);
            this.ResumeLayout(false);
        }
    }
}
