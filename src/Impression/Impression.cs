/*
 * Runs the print helper at Commun.csCheminOctavePrintPDF in the background about once per second,
 * with no end condition, waiting for each run to finish before the next pause. A run still alive
 * after 600 one-second waits is killed and logged. A thread abort ends the loop without logging,
 * and any other exception ends it with a log entry unless shutdown is in progress.
 */
using System;
using System.Diagnostics;
using System.Threading;

namespace ZalroVan.Impression
{
    class Impression
    {
        private const int TimeToNext = 1000;
        private const int WaitForExit = 1000;
        private const int MaxCheckBeforeExit = 600;
        public Impression()
        {
        }

        public void Start()
        {
            try
            {
                while (true)
                {
                    Thread.Sleep(TimeToNext);
                    using (Process proc = Processus.MakeBackgroundCall(Commun.csCheminOctavePrintPDF, null, false))
                    {
                        int i = 0;
                        while (!proc.HasExited && i < MaxCheckBeforeExit)
                        {
                            proc.WaitForExit(WaitForExit);
                            i++;
                        }
                        // 600 checks of 1000 ms each give the 10 minutes written in the message;
                        // changing either constant does not change that figure.
                        if (i >= MaxCheckBeforeExit)
                        {
                            proc.Kill();
                            JournalErreurResident.AjoutJournalErreur(ConfigurationResident.ConfigResident.Identifiant, "Impression.WaitForExit", DateTime.Now, DateTime.Now, string.Format("Dépassement du délais réservé à l'execution de l'impression de {0}min.", 10));
                        }
                    }
                }
            }
            catch (ThreadAbortException)
            {
                /*Ne pas logger*/
            }
            catch (Exception Err)
            {
                if (!Commun.wwArretDuResidentEnCours)
                {
                    JournalErreurResident.AjoutJournalErreur(ConfigurationResident.ConfigResident.Identifiant, "Impression.Start", DateTime.Now, DateTime.Now, "Erreur durant le traitement de la boucle d'impression." + Environment.NewLine + Err.ToString());
                }
            }
        }
    }
}
