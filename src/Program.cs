/*
 * Lets only one instance run: a named mutex decides whether this process runs the main form from
 * FormMinion.Get() or instead broadcasts a message asking the running copy to show itself.
 * Exceptions from the message loop are logged to the event log and shown to the user before the
 * form is closed.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using System.Resources;
using System.Diagnostics;

namespace ZalroVan
{
    public static class Program
    {

        [DllImport("user32", EntryPoint = "SendMessage")]
        public static extern int SendMessage(int hwnd, int msg, int wparam, int lparam); 

        /// <summary>
        /// Kept in a static field so the mutex stays referenced, and owned, for the life of the
        /// process.
        /// </summary>
        static Mutex instanceMutex;

        /// <summary>
        /// WaitOne with a zero timeout returns true at once when this process holds the mutex and
        /// false when another does. An exception, such as an abandoned mutex left by a crashed
        /// instance, triggers one retry with a fresh mutex, and a second failure reports the
        /// application as already running.
        /// </summary>
        static bool MutexWaitOne
        {
            get
            {
                var mutex = new Mutex(true, "{{5FC6AF7E-EE12-49f4-AC9D-8AB36EA313AD}}");
                instanceMutex = mutex;
                try
                {
                    return mutex.WaitOne(TimeSpan.Zero, true);
                }
                catch { }

                mutex = new Mutex(true, "{{5FC6AF7E-EE12-49f4-AC9D-8AB36EA313AD}}");
                instanceMutex = mutex;
                try
                {
                    return mutex.WaitOne(TimeSpan.Zero, true);
                }
                catch { }
                
                // en cas d'erreur, on prefere declare qu'a demare pour simplifier le choix de l'utilisateur
                return false;
            }
        }

        public static bool bShowMessageErreur { get; set; }

        /// <summary>
        /// Point d'entrée principal de l'application.
        /// </summary>
        [STAThread] 
        static void Main()
        {
            
            if (MutexWaitOne) 
            {
                // Disables the check that throws when controls are used from a non-UI thread.
                Control.CheckForIllegalCrossThreadCalls = false;
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false); 
                try
                {
                    Trace.WriteTrace("Démarrage de l'application");

                    Application.Run(FormMinion.Get());

                    Trace.WriteTrace("Fermeture de l'application");
                }
                catch (AccessViolationException) { }
                catch (Exception e)
                {
                    try
                    {
                        // Writing needs a usable event source, so any failure is ignored and the
                        // message box is still reached.
                        EventLog.WriteEntry("Octave résident", e.ToString(), EventLogEntryType.Error);
                    }
                    catch { }

                    MessageBox.Show(@"Octave a cessé de fonctionner" + Environment.NewLine + "Le programme va se fermer", "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                  
                    if(FormMinion.Get()!=null) FormMinion.Get().Close();
                }
            }
            else
            {
                // 0xffff is HWND_BROADCAST, so every top-level window receives WM_SHOWME and the
                // running instance can bring itself forward.
                NativeMethods.PostMessage((IntPtr)0xffff,
                    NativeMethods.WM_SHOWME,
                    IntPtr.Zero,
                    IntPtr.Zero);
            }
        }

    }
}
