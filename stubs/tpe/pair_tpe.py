#!/usr/bin/python3
# Stand-in du terminal de paiement (TPE) branché sur un port série du poste, tel que le pilote
# src/TPE.cs (protocole Caisse-TPE "Concert").
#
# stubs/start.sh crée avec socat une paire de pseudo-terminaux : /dev/ttyTPE, le port que le
# résident ouvre (l'application distante le nomme : "AfficheSurTPE;/dev/ttyTPE;1500"), et
# $ZALROVAN_STUBS_LOGS/ttyTPE.pair, l'autre bout, que ce pair ouvre (--port).
# (Mono n'ouvre un pseudo-terminal comme port série qu'avec stubs/tpe/lignes_modem.c préchargé.)
#
# Echange, dans les deux sens : ENQ, acquitté par ACK ; STX message ETX LRC (ou exclusif des octets
# après STX, ETX compris), acquitté par ACK, ou NAK pour un renvoi (trois essais) ; puis EOT.
# Message de la caisse : n° de caisse (2), montant en centimes (8), réponse demandée (1), mode (1),
# type (1), devise (3), zone privée (10).
# Une fois le message reçu, le pair attend --delai secondes (le client présente sa carte) puis
# répond de la même façon par : n° de caisse (2), statut (1 : "0" accepté, "7" refusé), montant (8),
# mode (1), devise (3), zone privée (10) recopiés du message ; refusé si le montant n'est pas un
# nombre positif sur 8 chiffres ou si le message est trop court.
# Journal --log ($ZALROVAN_STUBS_LOGS/tpe.log) : "horodatage<TAB>SENS<TAB>message", SENS parmi
# OUVERT, RECU, ENVOYE, ERREUR.

import argparse
import os
import select
import time
import tty

STX, ETX, EOT, ENQ, ACK, NAK = 0x02, 0x03, 0x04, 0x05, 0x06, 0x15
DOSSIER = os.environ.get('ZALROVAN_STUBS_LOGS', '/tmp/zalrovan-stubs')
DELAI_OCTET = 5.0

journal = None


class DelaiDepasse(Exception):
    pass


def note(sens, texte):
    horodatage = time.strftime('%Y-%m-%d %H:%M:%S') + '.%03d' % (int(time.time() * 1000) % 1000)
    journal.write('%s\t%s\t%s\n' % (horodatage, sens, texte))
    journal.flush()


def lit_octet(port, delai=None):
    if not select.select([port], [], [], delai)[0]:
        raise DelaiDepasse()
    donnee = os.read(port, 1)
    if not donnee:
        raise DelaiDepasse()
    return donnee[0]


def ecrit(port, octets):
    os.write(port, bytes(octets))


def lrc(octets):
    resultat = 0
    for octet in octets:
        resultat ^= octet
    return resultat


def recoit_trame(port):
    # STX message ETX LRC, trois essais ; renvoie le message intact ou None.
    for _ in range(3):
        while lit_octet(port, DELAI_OCTET) != STX:
            pass
        message = bytearray()
        octet = lit_octet(port, DELAI_OCTET)
        while octet != ETX:
            message.append(octet)
            octet = lit_octet(port, DELAI_OCTET)
        if lit_octet(port, DELAI_OCTET) == lrc(message + bytes([ETX])):
            ecrit(port, [ACK])
            return message.decode('ascii', 'replace')
        note('ERREUR', 'LRC faux, NAK : %s' % message.decode('ascii', 'replace'))
        ecrit(port, [NAK])
    return None


def envoie_message(port, message):
    ecrit(port, [ENQ])
    if lit_octet(port, DELAI_OCTET) != ACK:
        note('ERREUR', 'pas de ACK après ENQ')
        return
    donnees = message.encode('ascii') + bytes([ETX])
    for _ in range(3):
        ecrit(port, bytes([STX]) + donnees + bytes([lrc(donnees)]))
        if lit_octet(port, DELAI_OCTET) == ACK:
            note('ENVOYE', message)
            break
    else:
        note('ERREUR', 'réponse refusée par la caisse : %s' % message)
    ecrit(port, [EOT])


def reponse(message):
    caisse, montant, mode, devise, prive = message[0:2], message[2:10], message[11:12], message[13:16], message[16:26]
    accepte = len(message) >= 16 and montant.isdigit() and int(montant) > 0
    return caisse.ljust(2, '0') + ('0' if accepte else '7') + montant.rjust(8, '0')[:8] + mode.ljust(1, '0') + devise.ljust(3, '0') + prive.ljust(10)


def main():
    global journal
    parametres = argparse.ArgumentParser(description='Pair TPE (protocole Concert) sur pseudo-terminal')
    parametres.add_argument('--port', default=os.path.join(DOSSIER, 'ttyTPE.pair'))
    parametres.add_argument('--log', default=os.path.join(DOSSIER, 'tpe.log'))
    parametres.add_argument('--delai', type=float, default=1.0)
    arguments = parametres.parse_args()

    journal = open(arguments.log, 'a', encoding='utf-8')
    port = os.open(arguments.port, os.O_RDWR | os.O_NOCTTY)
    tty.setraw(port)
    note('OUVERT', arguments.port)

    while True:
        try:
            if lit_octet(port) != ENQ:
                continue
            ecrit(port, [ACK])
            message = recoit_trame(port)
            if lit_octet(port, DELAI_OCTET) != EOT:
                note('ERREUR', 'EOT attendu')
            if message is None:
                continue
            note('RECU', message)
            time.sleep(arguments.delai)
            envoie_message(port, reponse(message))
        except DelaiDepasse:
            note('ERREUR', 'la caisse ne répond plus')


if __name__ == '__main__':
    main()
