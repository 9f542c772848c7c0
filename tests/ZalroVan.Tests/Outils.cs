using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace ZalroVan.Tests
{
    /// <summary>
    /// Fil d'interface unique des tests : les fenêtres y sont créées, et toute boîte modale qui s'y
    /// ouvre (MessageBox, ShowDialog) est fermée par son bouton par défaut après en avoir relevé les textes.
    /// </summary>
    public static class Outils
    {
        private static readonly object verrou = new object();
        private static Control pompe;
        private static readonly List<string> textes = new List<string>();

        private static void Demarre()
        {
            lock (verrou)
            {
                if (pompe != null) return;
                var pret = new ManualResetEvent(false);
                var fil = new Thread(() =>
                {
                    Control.CheckForIllegalCrossThreadCalls = false;
                    var controle = new Control();
                    var handle = controle.Handle;
                    var fermeur = new System.Windows.Forms.Timer { Interval = 150 };
                    fermeur.Tick += FermeDialogues;
                    fermeur.Start();
                    pompe = controle;
                    pret.Set();
                    Application.Run();
                });
                fil.SetApartmentState(ApartmentState.STA);
                fil.IsBackground = true;
                fil.Start();
                pret.WaitOne();
            }
        }

        private static void FermeDialogues(object sender, EventArgs e)
        {
            var ouvertes = new List<Form>();
            foreach (Form f in Application.OpenForms) ouvertes.Add(f);
            foreach (Form f in ouvertes)
            {
                if (!f.Modal) continue;
                lock (textes)
                {
                    textes.Add(f.Text);
                    var message = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (message != null) textes.Add(Convert.ToString(message.GetValue(f)));
                    AjouteTextes(f);
                }
                if (f.AcceptButton != null) f.AcceptButton.PerformClick(); else f.Close();
            }
        }

        private static void AjouteTextes(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                if (!string.IsNullOrEmpty(c.Text)) textes.Add(c.Text);
                AjouteTextes(c);
            }
        }

        /// <summary>Exécute sur le fil d'interface et renvoie le résultat.</summary>
        public static T SurUI<T>(Func<T> fonction)
        {
            Demarre();
            T resultat = default(T);
            Exception erreur = null;
            pompe.Invoke((MethodInvoker)(() =>
            {
                try { resultat = fonction(); }
                catch (Exception ex) { erreur = ex; }
            }));
            if (erreur != null) throw new TargetInvocationException(erreur);
            return resultat;
        }

        public static void SurUI(Action action)
        {
            SurUI<object>(() => { action(); return null; });
        }

        /// <summary>Exécute sur le fil d'interface et donne les textes des boîtes modales fermées entre-temps.</summary>
        public static void AvecDialogues(Action action, out List<string> textesDialogues)
        {
            lock (textes) textes.Clear();
            SurUI(action);
            lock (textes) textesDialogues = new List<string>(textes);
        }

        /// <summary>La fenêtre principale, construite et affichée comme le fait le programme (reconstruite si elle a été fermée).</summary>
        public static FormMinion Minion
        {
            get
            {
                return SurUI(() =>
                {
                    var champ = typeof(FormMinion).GetField("singleton", BindingFlags.NonPublic | BindingFlags.Static);
                    var existante = (FormMinion)champ.GetValue(null);
                    if (existante != null && existante.IsDisposed)
                    {
                        champ.SetValue(null, null);
                        Commun.wwArretDuResidentEnCours = false;
                    }
                    var minion = FormMinion.Get();
                    if (!minion.Visible) minion.Show();
                    return minion;
                });
            }
        }

        /// <summary>Appelle sur le fil d'interface une méthode privée (d'instance, ou statique si cible est un Type).</summary>
        public static object Prive(object cible, string nom, params object[] arguments)
        {
            var type = cible as Type ?? cible.GetType();
            var methode = type.GetMethod(nom, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static);
            return SurUI(() => methode.Invoke(cible is Type ? null : cible, arguments));
        }

        /// <summary>Dossier des journaux des stand-ins (ZALROVAN_STUBS_LOGS, sinon /tmp/zalrovan-stubs).</summary>
        public static string Logs
        {
            get { return Environment.GetEnvironmentVariable("ZALROVAN_STUBS_LOGS") ?? "/tmp/zalrovan-stubs"; }
        }

        /// <summary>Racine du serveur FTP du stand-in (celle de stubs/start.sh).</summary>
        public static string RacineFtp
        {
            get { return Path.Combine(Logs, "ftp"); }
        }

        /// <summary>Contenu d'un journal des stand-ins (vide s'il n'existe pas encore).</summary>
        public static string Journal(string nom)
        {
            string chemin = Path.Combine(Logs, nom);
            return File.Exists(chemin) ? File.ReadAllText(chemin) : string.Empty;
        }

        /// <summary>Nom de fichier propre à un test.</summary>
        public static string NomUnique(string prefixe, string extension)
        {
            return prefixe + "_" + Guid.NewGuid().ToString("N").Substring(0, 12) + extension;
        }

        /// <summary>Attend la condition, remplie par un autre fil (tâches de fond, stand-ins).</summary>
        public static bool Attend(Func<bool> condition, int secondes = 30)
        {
            for (var fin = DateTime.Now.AddSeconds(secondes); DateTime.Now < fin; Thread.Sleep(200))
            {
                if (condition()) return true;
            }
            return condition();
        }

        /// <summary>
        /// Attend la condition en laissant tourner le fil d'interface (messages du canal, boîtes
        /// fermées par Outils) ; à appeler sur ce fil.
        /// </summary>
        public static bool Pompe(Func<bool> condition, int secondes = 20)
        {
            for (var fin = DateTime.Now.AddSeconds(secondes); DateTime.Now < fin; Thread.Sleep(50))
            {
                Application.DoEvents();
                if (condition()) return true;
            }
            return condition();
        }

        /// <summary>Lit un champ ou une propriété privée.</summary>
        public static T Champ<T>(object cible, string nom)
        {
            var type = cible.GetType();
            const BindingFlags tous = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static;
            var champ = type.GetField(nom, tous);
            if (champ != null) return (T)champ.GetValue(cible);
            return (T)type.GetProperty(nom, tous).GetValue(cible);
        }
    }
}
