namespace ZalroVan
{
    partial class frmAccesRefuse
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lbl_Titre;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lbl_Quitter;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbl_Titre = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lbl_Quitter = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lbl_Titre
            // 
            this.lbl_Titre.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Titre.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Titre.ForeColor = System.Drawing.Color.Black;
            this.lbl_Titre.Location = new System.Drawing.Point(20, 69);
            this.lbl_Titre.Name = "lbl_Titre";
            this.lbl_Titre.Size = new System.Drawing.Size(323, 23);
            this.lbl_Titre.TabIndex = 9;
            this.lbl_Titre.Text = "Accès refusé";
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(20, 90);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(450, 370);
            this.label2.TabIndex = 10;
            this.label2.Text = "label2";
            // 
            // lbl_Quitter
            // 
            this.lbl_Quitter.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Quitter.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Quitter.ForeColor = System.Drawing.Color.White;
            this.lbl_Quitter.Image = global::ZalroVan.Properties.Resources.bouton;
            this.lbl_Quitter.Location = new System.Drawing.Point(337, 460);
            this.lbl_Quitter.Name = "lbl_Quitter";
            this.lbl_Quitter.Size = new System.Drawing.Size(144, 35);
            this.lbl_Quitter.TabIndex = 7;
            this.lbl_Quitter.Text = "Quitter";
            this.lbl_Quitter.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_Quitter.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lbl_Quitter_MouseClick);
            // 
            // frmAccesRefuse
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::ZalroVan.Properties.Resources.message_erreur;
            this.ClientSize = new System.Drawing.Size(502, 501);
            this.Controls.Add(this.lbl_Quitter);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lbl_Titre);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = global::ZalroVan.Properties.Resources.Octave7;
            this.ControlBox = false;
            this.Name = "frmAccesRefuse";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmAccesRefuse";
            this.Load += new System.EventHandler(this.frmAccesRefuse_Load);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
