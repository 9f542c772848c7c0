#!/usr/bin/python3
# Stand-in du serveur TSE (Bureau à distance) et de l'application distante qui parle au résident
# par le canal virtuel "TSCS" : le pair du contrôle AxMsRdpClient2NotSafeForScripting de
# stubs/MSTSCLib.
#
# Ecoute sur 127.0.0.1, port --port (3389 par défaut), accepte plusieurs connexions.
# Format du canal (UTF-8) : une ligne terminée par \n par message ; dans une ligne, \n, \r et \\
# valent un saut de ligne, un retour chariot et une barre oblique inverse (décodés par le contrôle).
# - chaque ligne reçue d'un client est écrite dans le journal --log ;
# - chaque ligne donnée sur l'entrée standard, ou ajoutée au fichier --entree (suivi comme
#   "tail -f", à partir de sa fin au démarrage), est envoyée telle quelle à tous les clients
#   connectés ; sans client, elle attend la prochaine connexion.
#   Deux lignes de commande ne sont pas envoyées : "#FERME" ferme proprement les connexions (le
#   contrôle lève OnDisconnected(3)), "#COUPE" les coupe par un RST (OnDisconnected(2308)).
# Journal : une ligne par fait, "AAAA-MM-JJ HH:MM:SS.mmm<TAB>SENS<TAB>texte", SENS parmi ECOUTE,
# CONNEXION, RECU, ENVOYE, EN_ATTENTE, FERMETURE, COUPURE, FIN.
#
# Exemple : echo 'OPOS_OCTAVETICKET;Print;Bonjour' >> /tmp/zalrovan-stubs/tse_a_envoyer.txt

import argparse
import os
import socket
import struct
import sys
import threading
import time

DOSSIER = os.environ.get('ZALROVAN_STUBS_LOGS', '/tmp/zalrovan-stubs')

verrou = threading.Lock()
clients = []
en_attente = []
journal = None


def note(sens, texte):
    horodatage = time.strftime('%Y-%m-%d %H:%M:%S') + '.%03d' % (int(time.time() * 1000) % 1000)
    with verrou:
        journal.write('%s\t%s\t%s\n' % (horodatage, sens, texte))
        journal.flush()


def envoie(ligne):
    with verrou:
        cibles = list(clients)
    if ligne in ('#FERME', '#COUPE'):
        for client in cibles:
            try:
                if ligne == '#COUPE':
                    # SO_LINGER à 0 : la fermeture envoie un RST au lieu d'une fin de flux ; SHUT_RD
                    # réveille le fil de lecture, dont la sortie libère la socket.
                    client.setsockopt(socket.SOL_SOCKET, socket.SO_LINGER, struct.pack('ii', 1, 0))
                    client.shutdown(socket.SHUT_RD)
                else:
                    client.shutdown(socket.SHUT_RDWR)
                client.close()
            except OSError:
                pass
        note('COUPURE' if ligne == '#COUPE' else 'FERMETURE', '%d connexion(s)' % len(cibles))
        return
    if not cibles:
        with verrou:
            en_attente.append(ligne)
        note('EN_ATTENTE', ligne)
        return
    for client in cibles:
        try:
            client.sendall((ligne + '\n').encode('utf-8'))
            note('ENVOYE', ligne)
        except OSError as erreur:
            note('FIN', 'envoi impossible : %s' % erreur)


def lit_client(client, adresse):
    try:
        with client.makefile('rb') as flux:
            for brut in flux:
                note('RECU', brut.decode('utf-8', 'replace').rstrip('\r\n'))
    except (OSError, ValueError):
        pass
    with verrou:
        if client in clients:
            clients.remove(client)
    note('FIN', '%s:%d' % adresse)


def accepte(serveur):
    while True:
        client, adresse = serveur.accept()
        note('CONNEXION', '%s:%d' % adresse)
        with verrou:
            clients.append(client)
            attente = list(en_attente)
            del en_attente[:]
        threading.Thread(target=lit_client, args=(client, adresse), daemon=True).start()
        for ligne in attente:
            envoie(ligne)


def suit_fichier(chemin):
    # Lignes ajoutées au fichier après le démarrage ; une ligne incomplète attend sa fin.
    open(chemin, 'a').close()
    position = os.path.getsize(chemin)
    reste = b''
    while True:
        try:
            taille = os.path.getsize(chemin)
            if taille < position:
                position, reste = 0, b''
            with open(chemin, 'rb') as fichier:
                fichier.seek(position)
                donnees = fichier.read()
        except OSError:
            # Fichier supprimé : il reprend au début quand il réapparaît.
            position, reste, donnees = 0, b'', b''
        if donnees:
            position += len(donnees)
            lignes = (reste + donnees).split(b'\n')
            reste = lignes.pop()
            for ligne in lignes:
                envoie(ligne.decode('utf-8', 'replace').rstrip('\r'))
        time.sleep(0.1)


def lit_entree_standard():
    for ligne in sys.stdin:
        envoie(ligne.rstrip('\r\n'))


def main():
    global journal
    parametres = argparse.ArgumentParser(description='Pair TSE du canal virtuel du résident')
    parametres.add_argument('--port', type=int, default=3389)
    parametres.add_argument('--log', default=os.path.join(DOSSIER, 'tse.log'))
    parametres.add_argument('--entree', default=os.path.join(DOSSIER, 'tse_a_envoyer.txt'))
    arguments = parametres.parse_args()

    journal = open(arguments.log, 'a', encoding='utf-8')
    serveur = socket.socket(socket.AF_INET, socket.SOCK_STREAM)
    serveur.setsockopt(socket.SOL_SOCKET, socket.SO_REUSEADDR, 1)
    serveur.bind(('127.0.0.1', arguments.port))
    serveur.listen(5)
    note('ECOUTE', '127.0.0.1:%d' % arguments.port)

    threading.Thread(target=suit_fichier, args=(arguments.entree,), daemon=True).start()
    threading.Thread(target=lit_entree_standard, daemon=True).start()
    accepte(serveur)


if __name__ == '__main__':
    main()
