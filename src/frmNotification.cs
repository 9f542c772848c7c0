/*
 * Shows a borderless, topmost notification window in the bottom-right corner of the primary
 * screen's working area. It fades in, waits, fades out, then closes. Three WinForms timers hand
 * off in a chain: Timer1 raises opacity, Timer2 counts the shared field temps down, and Timer3
 * lowers opacity before raising TimedOut and closing. Hovering over the close box or the text
 * panel stops every timer and shows the form fully opaque. Leaving restarts the countdown from the
 * full duration. The two Paint handlers draw gradients and borders with colors picked from the
 * colors array by TableColor values.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ZalroVan
{
    /// <summary>
    /// Notification de l'application client.
    /// </summary>
    public class frmNotification : System.Windows.Forms.Form
    {
        /// <summary>
        /// Design de la couleur
        /// </summary>
        public enum TableColor
        {
            /// <summary>
            /// Each member's value is an index into the colors array. The values cover 0 to 43
            /// exactly once, matching the array's 44 entries. The paint handlers use only indexes
            /// 1, 2, 20, 21 and 25.
            /// </summary>
            GripperDark = 23,
            GripperLight = 24,
            LinkColorHover = 17,
            LinkColorNormal = 16,
            MenuBarItemGradientEnd = 35,
            MenuBarItemGradientStart = 34,
            NormalTaskBoxBorder = 14,
            NormalTaskBoxFill = 13,
            NormalTaskButtonColor = 15,
            NormalTaskHeaderEnd = 10,
            NormalTaskHeaderStart = 9,
            NormalTaskHeaderTextHover = 12,
            NormalTaskHeaderTextNormal = 11,
            PopupMenuBackground = 32,
            PopupMenuBorder = 33,
            PopupMenuItemChecked = 41,
            PopupMenuItemCheckedHover = 42,
            PopupMenuItemCommonGradientEnd = 39,
            PopupMenuItemCommonGradientStart = 38,
            PopupMenuItemSelected = 40,
            PopupMenuItemUncommonGradientEnd = 37,
            PopupMenuItemUncommonGradientStart = 36,
            RebarGradientEnd = 19,
            RebarGradientStart = 18,
            Separator = 43,
            SystemTaskBoxBorder = 7,
            SystemTaskBoxFill = 6,
            SystemTaskButtonColor = 8,
            SystemTaskHeaderEnd = 3,
            SystemTaskHeaderStart = 2,
            SystemTaskHeaderTextHover = 5,
            SystemTaskHeaderTextNormal = 4,
            TaskPaneEnd = 1,
            TaskPaneStart = 0,
            ToolbarBottom = 22,
            ToolbarButtonBorder = 25,
            ToolbarButtonHoverGradientEnd = 31,
            ToolbarButtonHoverGradientStart = 30,
            ToolbarButtonPressedGradientEnd = 29,
            ToolbarButtonPressedGradientStart = 28,
            ToolbarButtonToggledGradientEnd = 27,
            ToolbarButtonToggledGradientStart = 26,
            ToolbarGradientEnd = 21,
            ToolbarGradientStart = 20
        }

        //Gère la couleur du design
        System.Drawing.Color[] colors =  {
            System.Drawing.Color.FromArgb(140, 170, 230),
            System.Drawing.Color.FromArgb(100, 135, 220),
            System.Drawing.Color.FromArgb(  1,  72, 178),
            System.Drawing.Color.FromArgb( 42,  94, 210),
            System.Drawing.Color.FromArgb(255, 255, 255),
            System.Drawing.Color.FromArgb( 66, 142, 255),
            System.Drawing.Color.FromArgb(239, 243, 255),
            System.Drawing.Color.FromArgb(255, 255, 255),
            System.Drawing.Color.FromArgb(172, 205, 255),
            System.Drawing.Color.FromArgb(255, 255, 255),
            System.Drawing.Color.FromArgb(197, 210, 240),
            System.Drawing.Color.FromArgb( 33,  93, 198),
            System.Drawing.Color.FromArgb( 66, 142, 255),
            System.Drawing.Color.FromArgb(215 ,222, 248),
            System.Drawing.Color.FromArgb(255, 255, 255),
            System.Drawing.Color.FromArgb(170, 180, 210),
            System.Drawing.Color.FromArgb( 33,  93, 198),
            System.Drawing.Color.FromArgb( 66, 142, 255),
            System.Drawing.Color.FromArgb(158, 190, 245),
            System.Drawing.Color.FromArgb(195, 218, 249),
            System.Drawing.Color.FromArgb(221, 236, 254),
            System.Drawing.Color.FromArgb(129, 169, 226),
            System.Drawing.Color.FromArgb( 59,  97, 156),
            System.Drawing.Color.FromArgb( 39,  65, 118),
            System.Drawing.Color.FromArgb(255, 255, 255),
            System.Drawing.Color.FromArgb(  0,   0, 128),
            System.Drawing.Color.FromArgb(255, 213, 140),
            System.Drawing.Color.FromArgb(255, 173,  85),
            System.Drawing.Color.FromArgb(254, 145,  78),
            System.Drawing.Color.FromArgb(255, 211, 142),
            System.Drawing.Color.FromArgb(255, 244, 204),
            System.Drawing.Color.FromArgb(255, 208, 145),
            System.Drawing.Color.FromArgb(246, 246, 246),
            System.Drawing.Color.FromArgb(  0,  45, 150),
            System.Drawing.Color.FromArgb(227, 239, 255),
            System.Drawing.Color.FromArgb(147, 181, 231),
            System.Drawing.Color.FromArgb(203, 221, 246),
            System.Drawing.Color.FromArgb(121, 161, 220),
            System.Drawing.Color.FromArgb(227, 239, 255),
            System.Drawing.Color.FromArgb(135, 173, 228),
            System.Drawing.Color.FromArgb(255, 238, 194),
            System.Drawing.Color.FromArgb(255, 192, 111),
            System.Drawing.Color.FromArgb(254, 128,  62),
            System.Drawing.Color.FromArgb(106, 140, 203)
        };

        /// <summary>
        /// Raised by plCroix_Click just before the form closes, so handlers still see the open
        /// form.
        /// </summary>
        [System.ComponentModel.Description("Se produit quand l'utilisateur clique sur le bouton Fermer (X).")]
        [System.ComponentModel.Category("Action")]
        public event EventHandler CloseClicked;

        /// <summary>
        /// Raised on a click of llLink; the form stays open and its timers keep running.
        /// </summary>
        [System.ComponentModel.Description("Se produit quand l'utilisateur clique sur le lien.")]
        [System.ComponentModel.Category("Action")]
        public event EventHandler LinkClicked;

        /// <summary>
        /// Raised only at the end of the Timer3 fade-out, right before Close; closing with the X
        /// button does not raise it.
        /// </summary>
        [System.ComponentModel.Description("Se produit lorsque le délai est atteint.")]
        [System.ComponentModel.Category("Action")]
        public event EventHandler TimedOut;

        //compte à rebours de l'affichage, en ticks du timer
        private int temps { get; set; }

        //recupération du temps d'affichage en S
        [System.ComponentModel.Category("Behavior")]
        [System.ComponentModel.Description("Temps d'affichage de la notification en seconde.")]
        [System.ComponentModel.DefaultValue(10)]
        public int TimeOut { get; set; } = 10;

        /// <summary>
        /// Reads and writes llLink.Text directly, so it is usable only after the constructor has
        /// run InitializeComponent.
        /// </summary>
        [System.ComponentModel.Category("Link")]
        public string LinkText
        {
            get { return llLink.Text; }
            set { llLink.Text = value; }
        }
        /// <summary>
        /// lbText is AutoSize, so longer text enlarges the label inside panel2; nothing here
        /// resizes the form to fit it.
        /// </summary>
        public string LabelText
        {
            get { return lbText.Text; }
            set { lbText.Text = value; }
        }

        /// <summary>
        /// Owns imageList1 and the three timers, which are disposed through it in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.LinkLabel llLink;
        private System.Windows.Forms.ImageList imageList1;
        /// <summary>
        /// 16x16 close box whose background image is swapped while the mouse is over it.
        /// </summary>
        private System.Windows.Forms.Panel plCroix;
        private System.Windows.Forms.Panel plHaut;
        /// <summary>
        /// Drag handle inside the top strip plHaut; moving the mouse over it while captured moves
        /// the form.
        /// </summary>
        private System.Windows.Forms.PictureBox pctGrip;
        private System.Windows.Forms.Label lbText;
        /// <summary>
        /// Fade-in timer: raises opacity, then starts Timer2.
        /// </summary>
        private System.Windows.Forms.Timer Timer1;
        /// <summary>
        /// Countdown timer: decrements temps, then starts Timer3.
        /// </summary>
        private System.Windows.Forms.Timer Timer2;
        /// <summary>
        /// Fade-out timer: lowers opacity, then raises TimedOut and closes the form.
        /// </summary>
        private System.Windows.Forms.Timer Timer3;
        /// <summary>
        /// Hover area holding the label and link; entering it pauses the notification.
        /// </summary>
        private System.Windows.Forms.Panel panel2;
        /// <summary>
        /// Background panel painted with a gradient and a one-pixel border.
        /// </summary>
        private System.Windows.Forms.Panel panel1;

        //image de la croix hors survol
        private System.Drawing.Image imageCroix;

        /// <summary>
        /// Constructeur de la class frmNotification
        /// </summary>
        public frmNotification()
        {
            InitializeComponent();
            // Keeps the designer image so plCroix_MouseLeave can restore it after MouseEnter swaps
            // in imageList1.Images[0]. This must run after InitializeComponent, which creates
            // plCroix.
            imageCroix = plCroix.BackgroundImage;
        }

        /// <summary>
        /// Sets the form's look, positions it, and starts the fade-in chain once the window loads.
        /// </summary>
        private void frmNotification_Load(object sender, System.EventArgs e)
        {
            temps = TimeOut;

            //supprime la bordure du Form
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;

            //permet de dessiner une case autour de l'appli
            this.panel1.Enabled = true;
            // The native border is off; panel1_Paint draws the visible edge instead.
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.None;

            //détermine la taille minimum de la notification
            this.MinimumSize = new Size(259, 61);

            // In the designer the form is neither moved nor animated.
            if (!this.DesignMode)
            {
                //determine le coté d'ou s'affiche la notification
                this.Left = System.Windows.Forms.SystemInformation.WorkingArea.Right - this.Width - 3;
                // Keeps a 3-pixel margin from the bottom-right corner. For example, with a working
                // area right edge of 1920 and a width of 270, Left = 1920 - 270 - 3 = 1647.
                this.Top = System.Windows.Forms.SystemInformation.WorkingArea.Bottom - this.Height - 3;

                //appele la fonction timer1 qui fait apparaitre et disparaitre la notification
                this.Timer1.Start();
            }
        }

        /// <summary>
        /// Design de la notification du coté client
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panel1_Paint(System.Object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // A new pen and brush are created on every paint and disposed at the end of the
            // handler.
            System.Drawing.Pen lign = new System.Drawing.Pen(colors[(int)TableColor.ToolbarButtonBorder], 1);

            Rectangle dessin = new Rectangle(0, 0, panel1.Width, panel1.Height);
            // Vertical gradient from ToolbarGradientStart (index 20) at the top to
            // ToolbarGradientEnd (index 21) at the bottom.
            System.Drawing.Drawing2D.LinearGradientBrush Lgrad = new System.Drawing.Drawing2D.LinearGradientBrush(dessin, colors[(int)TableColor.ToolbarGradientStart], colors[(int)TableColor.ToolbarGradientEnd], System.Drawing.Drawing2D.LinearGradientMode.Vertical);
            e.Graphics.FillRectangle(Lgrad, dessin);
            e.Graphics.DrawLine(lign, 0, 0, 0, panel1.Height);
            e.Graphics.DrawLine(lign, 0, 0, panel1.Width, 0);
            // The bottom and right lines use Height - 1 and Width - 1 so they fall on the last
            // visible pixel row and column instead of outside the panel.
            e.Graphics.DrawLine(lign, 0, panel1.Height - 1, panel1.Width - 1, panel1.Height - 1);
            e.Graphics.DrawLine(lign, panel1.Width - 1, 0, panel1.Width - 1, panel1.Height);
            Lgrad.Dispose();
            lign.Dispose();
        }


        /*
         * 
         * Gere le design du haut de la notification
         * 
         * 
         */
        private void plHaut_Paint(System.Object sender, System.Windows.Forms.PaintEventArgs e)
        {
            System.Drawing.Pen lign = new System.Drawing.Pen(colors[(int)TableColor.ToolbarButtonBorder], 1);

            Rectangle dessin = new Rectangle(0, 0, plHaut.Width, plHaut.Height);
            // Fills the 7-pixel top strip from TaskPaneEnd (index 1) down to SystemTaskHeaderStart
            // (index 2), then draws the same border as panel1.
            System.Drawing.Drawing2D.LinearGradientBrush Lgrad = new System.Drawing.Drawing2D.LinearGradientBrush(dessin, colors[(int)TableColor.TaskPaneEnd], colors[(int)TableColor.SystemTaskHeaderStart], System.Drawing.Drawing2D.LinearGradientMode.Vertical);

            e.Graphics.FillRectangle(Lgrad, dessin);
            e.Graphics.DrawLine(lign, 0, 0, 0, plHaut.Height);
            e.Graphics.DrawLine(lign, 0, 0, plHaut.Width, 0);
            e.Graphics.DrawLine(lign, 0, plHaut.Height - 1, plHaut.Width - 1, plHaut.Height - 1);
            e.Graphics.DrawLine(lign, plHaut.Width - 1, 0, plHaut.Width - 1, plHaut.Height);

            Lgrad.Dispose();
            lign.Dispose();
        }

        /// <summary>
        /// Moves the form only while pctGrip holds mouse capture, that is, while the button stays
        /// pressed after a press on the grip. The target point is converted to screen coordinates
        /// before it becomes the form's Location. Any exception is swallowed.
        /// </summary>
        private void pctGrip_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                if (pctGrip.Capture)
                    Location = pctGrip.PointToScreen(new Point(e.X - pctGrip.Left, e.Y));
            }
            catch { }
        }

        /// <summary>
        /// Notifies CloseClicked subscribers first, then closes; TimedOut is not raised on this
        /// path.
        /// </summary>
        private void plCroix_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (CloseClicked != null)
                    CloseClicked(this, EventArgs.Empty);
                this.Close();
            }
            catch { }
        }

        /// <summary>
        /// change la couleur de la croix
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void plCroix_MouseEnter(object sender, System.EventArgs e)
        {
            // Stopping all three timers freezes the notification at any stage, even mid-fade.
            // Opacity is then forced to fully visible.
            try
            {
                plCroix.BackgroundImage = imageList1.Images[0];
                plCroix.Refresh();
                Timer1.Stop();
                Timer2.Stop();
                Timer3.Stop();
                Opacity = 1.0;
            }
            catch { }
        }

        /// <summary>
        /// relance le compte à rebours
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void plCroix_MouseLeave(object sender, System.EventArgs e)
        {
            // Always restarts the full duration rather than resuming the old count. Opacity
            // returns to 0.9, the level the fade-in ends at. Any fade-out is stopped and the
            // countdown starts again.
            try
            {
                plCroix.BackgroundImage = imageCroix;
                Opacity = 0.9;
                temps = TimeOut * 10;
                Timer3.Stop();
                Timer2.Start();
            }
            catch { }
        }

        /// <summary>
        /// Same pause as hovering the close box, without the image swap.
        /// </summary>
        private void panel2_MouseEnter(object sender, System.EventArgs e)
        {
            try
            {
                Timer1.Stop();
                Timer2.Stop();
                Timer3.Stop();
                Opacity = 1.0;
            }
            catch { }
        }

        /// <summary>
        /// Restarts the full countdown at 0.9 opacity. Timer3 needs no stop here because MouseEnter
        /// already stopped it.
        /// </summary>
        private void panel2_MouseLeave(object sender, System.EventArgs e)
        {
            try
            {
                Opacity = 0.9;
                temps = TimeOut * 10;
                Timer2.Start();
            }
            catch { }
        }

        /// <summary>
        /// Affiche la notification
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Timer1_Tick(System.Object sender, System.EventArgs e)
        {
            try
            {
                // Opacity starts at 0 from InitializeComponent, so about nine 0.1 steps reach the
                // 0.9 threshold.
                Opacity += 0.1;
                if (Opacity >= 0.9)
                {
                    Timer1.Stop();
                    // With the default 100 ms WinForms timer interval, TimeOut * 10 ticks equals
                    // TimeOut seconds. For example, TimeOut = 10 gives temps = 100 ticks.
                    temps = TimeOut * 10;
                    Timer2.Start();
                }
            }
            catch { }
        }

        /// <summary>
        /// Lance le compte à rebours du timer
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Timer2_Tick(System.Object sender, System.EventArgs e)
        {
            temps -= 1;
            // A TimeOut of zero or less makes temps start at or below 0, so the first tick already
            // starts the fade-out.
            if (temps <= 0)
            {
                Timer2.Stop();
                Timer3.Start();
            }
        }

        /// <summary>
        /// (compte à rebour termin ) la notification disparait
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Timer3_Tick(System.Object sender, System.EventArgs e)
        {
            try
            {
                // Lowers opacity in 0.1 steps, taking about nine ticks from 0.9 to 0. Then it
                // stops itself, raises TimedOut and closes.
                Opacity -= 0.1;
                if (Opacity <= 0)
                {
                    Timer3.Stop();
                    if (TimedOut != null)
                        TimedOut(this, EventArgs.Empty);
                    this.Close();
                }
            }
            catch { }
        }

        /// <summary>
        /// Uses the control's Click event and only forwards it to LinkClicked subscribers; it
        /// neither closes the form nor touches the timers.
        /// </summary>
        private void llLink_Click(object sender, System.EventArgs e)
        {
            if (LinkClicked != null)
                LinkClicked(this, EventArgs.Empty);
        }

        /// <summary>
        /// Libère les ressources système avant qu'elles ne soient récupérées par le garbage collector.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the imageList and the timers live in components; child controls are disposed by
            // base.Dispose.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls. The form starts at Opacity 0, TopMost and hidden from the taskbar,
        /// with timer intervals left at their default. Controls added earlier sit in front, so
        /// panel1, added last, stays behind the icon, the close box, the top strip and panel2.
        /// panel1 starts at y = 6, overlapping the 7-pixel top strip by one pixel.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmNotification));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.llLink = new System.Windows.Forms.LinkLabel();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.plCroix = new System.Windows.Forms.Panel();
            this.plHaut = new System.Windows.Forms.Panel();
            this.pctGrip = new System.Windows.Forms.PictureBox();
            this.lbText = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.Timer1 = new System.Windows.Forms.Timer(this.components);
            this.Timer2 = new System.Windows.Forms.Timer(this.components);
            this.Timer3 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.plHaut.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctGrip)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(8, 8);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(48, 48);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 5;
            this.pictureBox1.TabStop = false;
            // 
            // llLink
            // 
            this.llLink.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.llLink.AutoSize = true;
            this.llLink.Location = new System.Drawing.Point(8, 8);
            this.llLink.Name = "llLink";
            this.llLink.Size = new System.Drawing.Size(55, 13);
            this.llLink.TabIndex = 1;
            this.llLink.TabStop = true;
            this.llLink.Text = "linkLabel1";
            this.llLink.Click += new System.EventHandler(this.llLink_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "");
            this.imageList1.Images.SetKeyName(1, "");
            this.imageList1.Images.SetKeyName(2, "");
            // 
            // plCroix
            // 
            this.plCroix.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("plCroix.BackgroundImage")));
            this.plCroix.Location = new System.Drawing.Point(247, 8);
            this.plCroix.Name = "plCroix";
            this.plCroix.Size = new System.Drawing.Size(16, 16);
            this.plCroix.TabIndex = 3;
            this.plCroix.MouseLeave += new System.EventHandler(this.plCroix_MouseLeave);
            this.plCroix.Click += new System.EventHandler(this.plCroix_Click);
            this.plCroix.MouseEnter += new System.EventHandler(this.plCroix_MouseEnter);
            // 
            // plHaut
            // 
            this.plHaut.Controls.Add(this.pctGrip);
            this.plHaut.Dock = System.Windows.Forms.DockStyle.Top;
            this.plHaut.Location = new System.Drawing.Point(0, 0);
            this.plHaut.Name = "plHaut";
            this.plHaut.Size = new System.Drawing.Size(270, 7);
            this.plHaut.TabIndex = 4;
            this.plHaut.Paint += new System.Windows.Forms.PaintEventHandler(this.plHaut_Paint);
            // 
            // pctGrip
            // 
            this.pctGrip.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pctGrip.BackColor = System.Drawing.Color.Transparent;
            this.pctGrip.Cursor = System.Windows.Forms.Cursors.SizeAll;
            this.pctGrip.Image = ((System.Drawing.Image)(resources.GetObject("pctGrip.Image")));
            this.pctGrip.Location = new System.Drawing.Point(105, 2);
            this.pctGrip.Name = "pctGrip";
            this.pctGrip.Size = new System.Drawing.Size(60, 3);
            this.pctGrip.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pctGrip.TabIndex = 0;
            this.pctGrip.TabStop = false;
            this.pctGrip.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pctGrip_MouseMove);
            // 
            // lbText
            // 
            this.lbText.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbText.AutoSize = true;
            this.lbText.Location = new System.Drawing.Point(8, 65);
            this.lbText.Name = "lbText";
            this.lbText.Size = new System.Drawing.Size(35, 13);
            this.lbText.TabIndex = 0;
            this.lbText.Text = "label1";
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Location = new System.Drawing.Point(0, 6);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(304, 81);
            this.panel1.TabIndex = 2;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Controls.Add(this.llLink);
            this.panel2.Controls.Add(this.lbText);
            this.panel2.Location = new System.Drawing.Point(56, 8);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(185, 85);
            this.panel2.TabIndex = 6;
            this.panel2.MouseLeave += new System.EventHandler(this.panel2_MouseLeave);
            this.panel2.MouseEnter += new System.EventHandler(this.panel2_MouseEnter);
            // 
            // Timer1
            // 
            this.Timer1.Tick += new System.EventHandler(this.Timer1_Tick);
            // 
            // Timer2
            // 
            this.Timer2.Tick += new System.EventHandler(this.Timer2_Tick);
            // 
            // Timer3
            // 
            this.Timer3.Tick += new System.EventHandler(this.Timer3_Tick);
            // 
            // frmNotification
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(270, 95);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.plCroix);
            this.Controls.Add(this.plHaut);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MinimumSize = new System.Drawing.Size(259, 61);
            this.Name = "frmNotification";
            this.Opacity = 0;
            this.ShowInTaskbar = false;
            this.Text = "frmNotification";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.frmNotification_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.plHaut.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pctGrip)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
