using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace ZalroVan
{
    /// <summary>
    /// Formulaire Minion.
    /// </summary>
    public partial class FormMinion : Form
    {

        #region Structure

        /// <summary>
        /// Sequential layout keeps cbSize before dwTime in memory, in the order the native side
        /// reads them.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        internal struct LASTINPUTINFO
        {

            public uint cbSize;
            public uint dwTime;

        }

        #endregion

        /// <summary>
        /// Enumérateur des onglets.
        /// </summary>
        public enum Onglet : int
        {

            /// <summary>
            /// Explicit int values fix each tab's number, so reordering the members does not
            /// renumber them.
            /// </summary>
            Connexion = 0,
            Parametrage = 1,
            Echange = 2

        }

        /// <summary>
        /// Enumérateur des types de matériel.
        /// </summary>
        private enum TypeMateriel : int
        {

            Imprimante = 0,
            Fax = 1

        }

        /// <summary>
        /// Delegate d'écriture dans label ERREUR en multithreading.
        /// </summary>
        /// <param name="csTexte">Message erreur à afficher.</param>
        public delegate void SetTextLibErreurCallBack(string csTexte);

        /// <summary>
        /// Une seconde instance du résident diffuse WM_SHOWME : la fenêtre se réaffiche.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == NativeMethods.WM_SHOWME)
            {
                if (WindowState == FormWindowState.Minimized)
                {
                    WindowState = FormWindowState.Normal;
                }
                Show();
                BringToFront();
                Activate();
            }
            base.WndProc(ref m);
        }

        #region Constructeur

        /// <summary>
        /// Constructeur statique.
        /// </summary>
        static FormMinion()
        {
        }

        #endregion

    }

} // ZalroVan
