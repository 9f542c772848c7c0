using System;
using System.Windows.Forms;

namespace ZalroVan
{
    /// <summary>
    /// Fenêtre "Chargement d'Octave" affichée par Commun.AfficheChargementOctave pendant le lancement
    /// de la session, et masquée par Commun.MasqueChargementOctave.
    /// </summary>
    public class frmLancementOctave : Form
    {
        private PictureBox PIC_CHARGEMENT;
        private Label LIB_CHARGEMENT;

        /// <summary>
        /// Constructeur standard
        /// </summary>
        public frmLancementOctave()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Kept above other windows and off the taskbar; with ControlBox off there is no close
        /// button in its title bar.
        /// </summary>
        private void InitializeComponent()
        {
            this.PIC_CHARGEMENT = new System.Windows.Forms.PictureBox();
            this.LIB_CHARGEMENT = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.PIC_CHARGEMENT)).BeginInit();
            this.SuspendLayout();
            // 
            // PIC_CHARGEMENT
            // 
            this.PIC_CHARGEMENT.Image = global::ZalroVan.Properties.Resources.loading;
            this.PIC_CHARGEMENT.Location = new System.Drawing.Point(12, 12);
            this.PIC_CHARGEMENT.Name = "PIC_CHARGEMENT";
            this.PIC_CHARGEMENT.Size = new System.Drawing.Size(48, 48);
            this.PIC_CHARGEMENT.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.PIC_CHARGEMENT.TabStop = false;
            // 
            // LIB_CHARGEMENT
            // 
            this.LIB_CHARGEMENT.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LIB_CHARGEMENT.Location = new System.Drawing.Point(70, 12);
            this.LIB_CHARGEMENT.Name = "LIB_CHARGEMENT";
            this.LIB_CHARGEMENT.Size = new System.Drawing.Size(220, 48);
            this.LIB_CHARGEMENT.Text = "Chargement d'Octave en cours..." + Environment.NewLine + "Veuillez patienter";
            this.LIB_CHARGEMENT.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // frmLancementOctave
            // 
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(300, 72);
            this.Controls.Add(this.PIC_CHARGEMENT);
            this.Controls.Add(this.LIB_CHARGEMENT);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.ControlBox = false;
            this.Name = "frmLancementOctave";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Octave";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.PIC_CHARGEMENT)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
