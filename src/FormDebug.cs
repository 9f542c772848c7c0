/*
 * Gives a debug window with two tabs: one fires test commands at sound, printer, display, drawer
 * and payment-terminal handlers, the other lists resident configuration values. Each test button
 * builds a semicolon-separated command string and hands it to EvenementCanalNomme.RecoitEvenement.
 * The Trace and Erreurs buttons load a log file into the read-only text box through ShowTraceFrom.
 * The OctaveAssistance button starts an asynchronous download whose completion handler runs the
 * downloaded file. The configuration grid is filled once, in the constructor.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace ZalroVan
{
    /// <summary>
    /// Formulaire de debug de la résidente
    /// </summary>
    public class FormDebug : Form
    {
        #region Membres privés

        private IContainer components;
        /// <summary>
        /// Read-only two-column grid (Key, Value) on the configuration tab, filled by reflection in
        /// the constructor.
        /// </summary>
        private DataGridView dataGridView1;
        private DataGridViewTextBoxColumn Key;
        private DataGridViewTextBoxColumn Value;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private Button btJoueSon;
        private Button btOposPrint;
        private Button btOposAfficheurON;
        private Button btOposAfficheurOFF;
        private Button btOposTiroir;
        private TextBox tbTrace;
        private Button btAfficherTrace;
        private Button btAfficherErreurs;
        private Button btOctaveAssistance;
        private Button btAfficheSurTpe;
        private Label lblPortTPE;
        private TextBox txtPortTPE;
        private Button btOposCheque;

        #endregion

        #region CTOR

        public FormDebug()
        {
            // Must come first: dataGridView1 and its columns only exist once InitializeComponent
            // has run.
            InitializeComponent();

            // Onglet configuration : les paramètres du résident, sans les mots de passe
            foreach (var propriete in typeof(ConfigurationResident).GetProperties())
            {
                // Only string-typed properties are filtered: any name ending in MotDePasse, plus
                // MultiComptes, is left out of the grid, and every other public property gets a
                // row.
                if ((propriete.PropertyType == typeof(string)) && (propriete.Name.EndsWith("MotDePasse") || propriete.Name == "MultiComptes"))
                {
                    continue;
                }
                // Values are read from the shared ConfigResident instance; Convert.ToString turns
                // a null value into an empty cell rather than throwing.
                dataGridView1.Rows.Add(propriete.Name, Convert.ToString(propriete.GetValue(ConfigurationResident.ConfigResident)));
            }
        }

        #endregion

        #region Gestionnaires d'évènements

        private void btJoueSon_Click(object sender, EventArgs e)
        {
            try
            {
                // Semicolon-separated message, the same shape as the other buttons' messages; any
                // exception is swallowed without feedback.
                EvenementCanalNomme.RecoitEvenement("JoueSon;Alerte");
            }
            catch
            {
                return;
            }
        }
        private void btOctaveAssistance_Click(object sender, EventArgs e)
        {
            try
            {
                // A false return means the download never started; otherwise
                // wc_DownloadFileCompleted is passed as the handler for when it finishes.
                if (!Processus.MakeDownloadAsync(FormMinion.UrlAssistance, Commun.csCheminOctaveAssistance, wc_DownloadFileCompleted))
                {
                    MessageBox.Show("Le téléchargement de OctaveAssistance n'a pas pu démarrer.", "Erreur de téléchargement", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch
            {
                return;
            }
        }
        private void wc_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            try
            {
                // Success is judged only by the file being present on disk; the error and cancel
                // fields of the event args are not read.
                if (File.Exists(Commun.csCheminOctaveAssistance))
                {
                    Processus.MakeCall(Commun.csCheminOctaveAssistance);
                }
                else
                {
                    File.Delete(Commun.csCheminOctaveAssistance);
                    MessageBox.Show("Une erreur est survenue, OctaveAssitance est introuvable. Contacter le service technique.", "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (FileNotFoundException)
            {
                // A missing file gets its own message; any other exception raised in the try block
                // shows its raw message.
                MessageBox.Show($"Le fichier téléchargé est introuvable : {Commun.csCheminOctaveAssistance} n\'existe pas", "Erreur de téléchargement", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Erreur de téléchargement", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void btOposPrint_Click(object sender, EventArgs e)
        {
            try
            {
                // Sends a fixed receipt layout built from literal text and printer escape
                // sequences; the ticket number, date and amounts are literal X characters, so
                // nothing here depends on real sales data.
                EvenementCanalNomme.RecoitEvenement(
                    "OPOS_OCTAVETICKET;Print;" +
                        "\x1B|cA\x1B|2C\x1B|uC\x1B|bCABCDEFG HIJKL" +
                        "\x1B|N\x1B|cA\x1B|1C00 rue des MNOPQR\x1B|N\x1B|cA\x1B|1C12345 STUVW" +
                        "\x1B|N\x1B|cA\x1B|1CTel: 01.23.45.67.89\x1B|N\x1B|cA\x1B|1CFax:09.87.65.43.21" +
                        "\x1B|N\x1B|cA\x1B|1C\x1B|N\x1B|cA\x1B|1C\x1B|N\x1B|N\x1B|1C\x1B|uC                                        \x1B|5uF\x1B|N\x1B|N\x1B|1C" +
                        "\x1B|bCTicket N°XXXXXX         XX/XX/XXXX XX:XX\x1B|5uF\x1B|N\x1B|N\x1B|1C" +
                        "\x1B|uCArticle                           Prix T\x1B|3uF\x1B|N\x1B|N\x1B|1C" +
                        "\x1B|uCMagnificat                        X.XX 1\x1B|5uF\x1B|N\x1B|N\x1B|1C" +
                        "                      Total HT    X.XX  \x1B|N\x1B|N\x1B|1C" +
                        "                  1 - TVA 2.1%    X.XX  \x1B|N\x1B|N\x1B|1C" +
                        "\x1B|bC                     Total TTC    X.XX  \x1B|3uF\x1B|N\x1B|N\x1B|1C" +
                        "                       Espèces    XX.XX  \x1B|N\x1B|fP");
            }
            catch
            {
                return;
            }
        }
        private void btOposAfficheurON_Click(object sender, EventArgs e)
        {
            // The \r\n puts the total on a second display line. There is no try/catch here, so an
            // exception from RecoitEvenement propagates out of the Click handler.
            EvenementCanalNomme.RecoitEvenement(
                "OPOS_OCTAVEAFFICHEUR;Affiche;Test de l'afficheur\r\nTotal :       0.00 €");
        }
        private void btOposAfficheurOFF_Click(object sender, EventArgs e)
        {
            EvenementCanalNomme.RecoitEvenement("OPOS_OCTAVEAFFICHEUR;Efface");
        }
        private void btOposTiroir_Click(object sender, EventArgs e)
        {
            EvenementCanalNomme.RecoitEvenement("OPOS_OCTAVETIROIR;OuvreTiroir");
        }

        private void btAfficherTrace_Click(object sender, EventArgs e)
        {
            ShowTraceFrom(Trace.wwTraceLogFileName);
        }

        private void btAfficherErreurs_Click(object sender, EventArgs e)
        {
            ShowTraceFrom(Commun.csCheminFichierErreur);
        }

        /// <summary>
        /// Clears the box first, so a failed read leaves it empty rather than showing the previous
        /// file; the whole file is read at once, and any error, such as a missing path, becomes a
        /// message box.
        /// </summary>
        private void ShowTraceFrom(string filePath)
        {
            try
            {
                tbTrace.Clear();
                using (StreamReader sr = new StreamReader(filePath))
                {
                    tbTrace.Text = sr.ReadToEnd();
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btAfficheSurTpe_Click(object sender, EventArgs e)
        {
            // The port check is minimal: non-empty and starting with COM, case-sensitive. The
            // default COM4 passes and sends AfficheSurTPE;COM4;10.90, while com4 or 4 are
            // rejected.
            if (String.IsNullOrEmpty(txtPortTPE.Text))
            {
                MessageBox.Show("Veuillez renseigner le port série du TPE");
                return;
            }
            if (!txtPortTPE.Text.StartsWith("COM"))
            {
                MessageBox.Show("Port série invalide");
                return;
            }

            EvenementCanalNomme.RecoitEvenement($"AfficheSurTPE;{txtPortTPE.Text};10.90");
        }

        private void btOposCheque_Click(object sender, EventArgs e)
        {
            try
            {
                // Eleven blank lines come first, then one line stamped with DateTime.Now in the
                // current culture's format; exceptions are swallowed as in the receipt test.
                EvenementCanalNomme.RecoitEvenement(
                    "OPOS_OCTAVETICKET;PrintCheque;"
                    + "\x1B|1C"
                    + " \n"
                    + " \n"
                    + " \n"
                    + " \n"
                    + " \n"
                    + " \n"
                    + " \n"
                    + " \n"
                    + " \n"
                    + " \n"
                    + " \n"
                    + "\x1B|2C\x1B|3C"
                    + "Octave.Biz - SAMPLETOWN ** " + (DateTime.Now.ToString()) + " **     124.97 Eur      \n"
                );
            }
            catch
            {
                return;
            }
        }
        #endregion

        #region Méthodes privées
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is only disposed on explicit disposal, not from a finalizer; the base
            // Form then releases its child controls.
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
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.Key = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Value = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.btOposCheque = new System.Windows.Forms.Button();
            this.lblPortTPE = new System.Windows.Forms.Label();
            this.txtPortTPE = new System.Windows.Forms.TextBox();
            this.btAfficheSurTpe = new System.Windows.Forms.Button();
            this.btOctaveAssistance = new System.Windows.Forms.Button();
            this.btAfficherErreurs = new System.Windows.Forms.Button();
            this.btAfficherTrace = new System.Windows.Forms.Button();
            this.tbTrace = new System.Windows.Forms.TextBox();
            this.btOposTiroir = new System.Windows.Forms.Button();
            this.btOposAfficheurON = new System.Windows.Forms.Button();
            this.btOposAfficheurOFF = new System.Windows.Forms.Button();
            this.btOposPrint = new System.Windows.Forms.Button();
            this.btJoueSon = new System.Windows.Forms.Button();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Key,
            this.Value});
            this.dataGridView1.Location = new System.Drawing.Point(6, 6);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(740, 512);
            this.dataGridView1.TabIndex = 0;
            // 
            // Key
            // 
            this.Key.HeaderText = "Key";
            this.Key.Name = "Key";
            this.Key.ReadOnly = true;
            // 
            // Value
            // 
            this.Value.HeaderText = "Value";
            this.Value.Name = "Value";
            this.Value.ReadOnly = true;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(12, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(760, 550);
            this.tabControl1.TabIndex = 1;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.btOposCheque);
            this.tabPage1.Controls.Add(this.lblPortTPE);
            this.tabPage1.Controls.Add(this.txtPortTPE);
            this.tabPage1.Controls.Add(this.btAfficheSurTpe);
            this.tabPage1.Controls.Add(this.btOctaveAssistance);
            this.tabPage1.Controls.Add(this.btAfficherErreurs);
            this.tabPage1.Controls.Add(this.btAfficherTrace);
            this.tabPage1.Controls.Add(this.tbTrace);
            this.tabPage1.Controls.Add(this.btOposTiroir);
            this.tabPage1.Controls.Add(this.btOposAfficheurON);
            this.tabPage1.Controls.Add(this.btOposAfficheurOFF);
            this.tabPage1.Controls.Add(this.btOposPrint);
            this.tabPage1.Controls.Add(this.btJoueSon);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(752, 524);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "debug";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // btOposCheque
            // 
            this.btOposCheque.Location = new System.Drawing.Point(305, 6);
            this.btOposCheque.Name = "btOposCheque";
            this.btOposCheque.Size = new System.Drawing.Size(143, 32);
            this.btOposCheque.TabIndex = 11;
            this.btOposCheque.Text = "OPOS Chèque";
            this.btOposCheque.UseVisualStyleBackColor = true;
            this.btOposCheque.Click += new System.EventHandler(this.btOposCheque_Click);
            // 
            // lblPortTPE
            // 
            this.lblPortTPE.AutoSize = true;
            this.lblPortTPE.Location = new System.Drawing.Point(155, 19);
            this.lblPortTPE.Name = "lblPortTPE";
            this.lblPortTPE.Size = new System.Drawing.Size(83, 13);
            this.lblPortTPE.TabIndex = 10;
            this.lblPortTPE.Text = "Port Série TPE :";
            // 
            // txtPortTPE
            // 
            this.txtPortTPE.Location = new System.Drawing.Point(236, 16);
            this.txtPortTPE.Name = "txtPortTPE";
            this.txtPortTPE.Size = new System.Drawing.Size(62, 20);
            this.txtPortTPE.TabIndex = 9;
            this.txtPortTPE.Text = "COM4";
            // 
            // btAfficheSurTpe
            // 
            this.btAfficheSurTpe.Location = new System.Drawing.Point(155, 44);
            this.btAfficheSurTpe.Name = "btAfficheSurTpe";
            this.btAfficheSurTpe.Size = new System.Drawing.Size(143, 32);
            this.btAfficheSurTpe.TabIndex = 8;
            this.btAfficheSurTpe.Text = "Affiche sur TPE";
            this.btAfficheSurTpe.UseVisualStyleBackColor = true;
            this.btAfficheSurTpe.Click += new System.EventHandler(this.btAfficheSurTpe_Click);
            // 
            // btOctaveAssistance
            // 
            this.btOctaveAssistance.Location = new System.Drawing.Point(6, 44);
            this.btOctaveAssistance.Name = "btOctaveAssistance";
            this.btOctaveAssistance.Size = new System.Drawing.Size(143, 32);
            this.btOctaveAssistance.TabIndex = 7;
            this.btOctaveAssistance.Text = "OctaveAssistance";
            this.btOctaveAssistance.UseVisualStyleBackColor = true;
            this.btOctaveAssistance.Click += new System.EventHandler(this.btOctaveAssistance_Click);
            // 
            // btAfficherErreurs
            // 
            this.btAfficherErreurs.Location = new System.Drawing.Point(530, 495);
            this.btAfficherErreurs.Name = "btAfficherErreurs";
            this.btAfficherErreurs.Size = new System.Drawing.Size(93, 23);
            this.btAfficherErreurs.TabIndex = 6;
            this.btAfficherErreurs.Text = "Erreurs";
            this.btAfficherErreurs.UseVisualStyleBackColor = true;
            this.btAfficherErreurs.Click += new System.EventHandler(this.btAfficherErreurs_Click);
            // 
            // btAfficherTrace
            // 
            this.btAfficherTrace.Location = new System.Drawing.Point(431, 495);
            this.btAfficherTrace.Name = "btAfficherTrace";
            this.btAfficherTrace.Size = new System.Drawing.Size(93, 23);
            this.btAfficherTrace.TabIndex = 6;
            this.btAfficherTrace.Text = "Trace";
            this.btAfficherTrace.UseVisualStyleBackColor = true;
            this.btAfficherTrace.Click += new System.EventHandler(this.btAfficherTrace_Click);
            // 
            // tbTrace
            // 
            this.tbTrace.Location = new System.Drawing.Point(6, 82);
            this.tbTrace.Multiline = true;
            this.tbTrace.Name = "tbTrace";
            this.tbTrace.ReadOnly = true;
            this.tbTrace.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.tbTrace.Size = new System.Drawing.Size(740, 436);
            this.tbTrace.TabIndex = 5;
            // 
            // btOposTiroir
            // 
            this.btOposTiroir.Location = new System.Drawing.Point(454, 44);
            this.btOposTiroir.Name = "btOposTiroir";
            this.btOposTiroir.Size = new System.Drawing.Size(143, 32);
            this.btOposTiroir.TabIndex = 4;
            this.btOposTiroir.Text = "OPOS Tiroir";
            this.btOposTiroir.UseVisualStyleBackColor = true;
            this.btOposTiroir.Click += new System.EventHandler(this.btOposTiroir_Click);
            // 
            // btOposAfficheurON
            // 
            this.btOposAfficheurON.Location = new System.Drawing.Point(603, 6);
            this.btOposAfficheurON.Name = "btOposAfficheurON";
            this.btOposAfficheurON.Size = new System.Drawing.Size(143, 32);
            this.btOposAfficheurON.TabIndex = 3;
            this.btOposAfficheurON.Text = "OPOS Afficheur (affiche)";
            this.btOposAfficheurON.UseVisualStyleBackColor = true;
            this.btOposAfficheurON.Click += new System.EventHandler(this.btOposAfficheurON_Click);
            // 
            // btOposAfficheurOFF
            // 
            this.btOposAfficheurOFF.Location = new System.Drawing.Point(603, 44);
            this.btOposAfficheurOFF.Name = "btOposAfficheurOFF";
            this.btOposAfficheurOFF.Size = new System.Drawing.Size(143, 32);
            this.btOposAfficheurOFF.TabIndex = 2;
            this.btOposAfficheurOFF.Text = "OPOS Afficheur (masque)";
            this.btOposAfficheurOFF.UseVisualStyleBackColor = true;
            this.btOposAfficheurOFF.Click += new System.EventHandler(this.btOposAfficheurOFF_Click);
            // 
            // btOposPrint
            // 
            this.btOposPrint.Location = new System.Drawing.Point(454, 6);
            this.btOposPrint.Name = "btOposPrint";
            this.btOposPrint.Size = new System.Drawing.Size(143, 32);
            this.btOposPrint.TabIndex = 1;
            this.btOposPrint.Text = "OPOS Imprimante";
            this.btOposPrint.UseVisualStyleBackColor = true;
            this.btOposPrint.Click += new System.EventHandler(this.btOposPrint_Click);
            // 
            // btJoueSon
            // 
            this.btJoueSon.Location = new System.Drawing.Point(6, 6);
            this.btJoueSon.Name = "btJoueSon";
            this.btJoueSon.Size = new System.Drawing.Size(143, 32);
            this.btJoueSon.TabIndex = 0;
            this.btJoueSon.Text = "JoueSon";
            this.btJoueSon.UseVisualStyleBackColor = true;
            this.btJoueSon.Click += new System.EventHandler(this.btJoueSon_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.dataGridView1);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(752, 524);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "configuration";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // FormDebug
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 564);
            this.ControlBox = false;
            this.Controls.Add(this.tabControl1);
            this.Icon = global::ZalroVan.Properties.Resources.Octave7;
            this.Name = "FormDebug";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Configuration de Octave Résident";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
    }
}
