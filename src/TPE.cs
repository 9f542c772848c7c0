using System;
using System.IO.Ports;
using System.Text;
using System.Threading;
using AxMSTSCLib;

namespace ZalroVan
{
    /// <summary>
    /// Terminal de paiement (TPE) relié à un port série, piloté par le protocole Caisse-TPE "Concert" :
    /// chaque message est annoncé par ENQ (acquitté par ACK), envoyé en STX message ETX LRC
    /// (acquitté par ACK, ou NAK pour le renvoyer) et clos par EOT.
    /// Le TPE affiche le montant reçu puis renvoie sa réponse de la même façon ; cette réponse repart
    /// vers l'application distante par le canal nommé.
    /// </summary>
    public class TPE
    {
        private const byte STX = 0x02;
        private const byte ETX = 0x03;
        private const byte EOT = 0x04;
        private const byte ENQ = 0x05;
        private const byte ACK = 0x06;
        private const byte NAK = 0x15;

        /// <summary>
        /// Attente maximale de la réponse du TPE (le client présente sa carte), en millisecondes.
        /// </summary>
        private const int DelaiReponse = 180000;

        private SerialPort mPort;
        private AxMsRdpClient2NotSafeForScripting mClient;

        /// <summary>
        /// TPE sur le port série indiqué (ex : COM2).
        /// </summary>
        /// <param name="port">Nom du port série du TPE</param>
        /// <param name="client">Bureau distant qui reçoit la réponse du TPE sur le canal nommé</param>
        public TPE(string port, AxMsRdpClient2NotSafeForScripting client)
        {
            // Liaison série : 9600 bauds, 8 bits de données, sans parité, 1 bit de stop.
            mPort = new SerialPort(port, 9600, Parity.None, 8, StopBits.One);
            mPort.ReadTimeout = 2000;
            mClient = client;
        }

        /// <summary>
        /// Affiche le montant sur le TPE ; sa réponse est attendue sur un autre fil puis renvoyée sur le canal nommé.
        /// </summary>
        /// <param name="montant">Montant en centimes (ex : 1500 pour 15,00 €)</param>
        public void EnvoiMessage(string montant)
        {
            if (!mPort.IsOpen)
            {
                mPort.Open();
            }

            // N° de caisse, montant sur 8 chiffres, réponse demandée, mode carte, débit, devise euro (978), zone privée.
            string csMessage = "01" + montant.Trim().PadLeft(8, '0') + "1" + "1" + "0" + "978" + new string(' ', 10);
            Trace.WriteTrace("TPE : envoi du message " + csMessage);
            EnvoiTrame(csMessage);

            new Thread(AttenteReponse) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Envoie un message au TPE : ENQ/ACK, trame (renvoyée trois fois au plus sur NAK), EOT.
        /// </summary>
        private void EnvoiTrame(string csMessage)
        {
            mPort.Write(new byte[] { ENQ }, 0, 1);
            if (mPort.ReadByte() != ACK)
            {
                throw new Exception("Le TPE ne répond pas sur " + mPort.PortName);
            }

            byte[] trame = new byte[csMessage.Length + 3];
            trame[0] = STX;
            Encoding.ASCII.GetBytes(csMessage, 0, csMessage.Length, trame, 1);
            trame[trame.Length - 2] = ETX;
            trame[trame.Length - 1] = Lrc(trame, 1, trame.Length - 2);

            int nReponse = NAK;
            for (int i = 0; i < 3 && nReponse != ACK; i++)
            {
                mPort.Write(trame, 0, trame.Length);
                nReponse = mPort.ReadByte();
            }
            mPort.Write(new byte[] { EOT }, 0, 1);

            if (nReponse != ACK)
            {
                throw new Exception("Le TPE refuse le message " + csMessage);
            }
        }

        /// <summary>
        /// Attend la réponse du TPE et l'envoie sur le canal nommé.
        /// </summary>
        private void AttenteReponse()
        {
            try
            {
                // Le TPE annonce sa réponse par ENQ une fois la transaction terminée.
                DateTime dFin = DateTime.Now.AddMilliseconds(DelaiReponse);
                int nOctet = -1;
                while (nOctet != ENQ)
                {
                    try
                    {
                        nOctet = mPort.ReadByte();
                    }
                    catch (TimeoutException)
                    {
                        if (DateTime.Now > dFin) { throw; }
                    }
                }
                mPort.Write(new byte[] { ACK }, 0, 1);

                string csReponse = null;
                while (csReponse == null)
                {
                    // STX message ETX LRC, acquitté par ACK s'il est intact, sinon NAK : le TPE le renvoie.
                    while (mPort.ReadByte() != STX) { }
                    StringBuilder sbMessage = new StringBuilder();
                    byte nLrc = 0;
                    for (nOctet = mPort.ReadByte(); nOctet != ETX; nOctet = mPort.ReadByte())
                    {
                        sbMessage.Append((char)nOctet);
                        nLrc ^= (byte)nOctet;
                    }
                    nLrc ^= ETX;

                    bool bIntact = mPort.ReadByte() == nLrc;
                    mPort.Write(new byte[] { bIntact ? ACK : NAK }, 0, 1);
                    if (bIntact) { csReponse = sbMessage.ToString(); }
                }

                // Fin de l'échange (EOT)
                mPort.ReadByte();

                Trace.WriteTrace("TPE : réponse " + csReponse);
                mClient.SendOnVirtualChannel("TSCS", csReponse);
            }
            catch (Exception Ex)
            {
                Trace.WriteTrace("Erreur TPE : " + Ex.Message);
                JournalErreurResident.AjoutJournalErreur(ConfigurationResident.ConfigResident.Identifiant, "ERREUR", DateTime.Now, DateTime.Now, Ex.ToString());
            }
        }

        /// <summary>
        /// LRC du protocole : ou exclusif des octets qui suivent STX, ETX compris.
        /// </summary>
        private static byte Lrc(byte[] trame, int debut, int fin)
        {
            byte nLrc = 0;
            for (int i = debut; i <= fin; i++)
            {
                nLrc ^= trame[i];
            }
            return nLrc;
        }
    }
}
