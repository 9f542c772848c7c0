using System;
using System.Runtime.InteropServices;

namespace ZalroVan
{
    /// <summary>
    /// Appels natifs de user32 : une seconde instance demande à la première de s'afficher.
    /// </summary>
    internal static class NativeMethods
    {
        /// <summary>
        /// Message privé (plage WM_APP) diffusé à toutes les fenêtres pour afficher le résident.
        /// </summary>
        public const int WM_SHOWME = 0x8000 + 0x0A1;

        [DllImport("user32")]
        public static extern bool PostMessage(IntPtr hwnd, int msg, IntPtr wparam, IntPtr lparam);
    }
}
