#!/usr/bin/python3
# -*- coding: utf-8 -*-
"""
Serveur FTP du résident : pyftpdlib de Debian (python3-pyftpdlib), un vrai serveur FTP, pas un
stand-in. Ce lanceur lui donne un compte par compte du SaaS (stubs/saas/comptes.json : login et
motDePasse), puisque le résident s'identifie au FTP avec son login et son mot de passe SaaS, quel
que soit le dernier login enregistré dans ses paramètres. Tous les comptes partagent la racine
donnée, en lecture et écriture.

Lancement : /usr/bin/python3 stubs/ftp/serveur_ftp.py --comptes comptes.json --racine DOSSIER
            [--adresse 127.0.0.1] [--port 21]
"""

import argparse
import json
import logging

from pyftpdlib.authorizers import DummyAuthorizer
from pyftpdlib.handlers import FTPHandler
from pyftpdlib.servers import FTPServer


def main():
    analyseur = argparse.ArgumentParser(description="Serveur FTP du résident, un compte par compte du SaaS")
    analyseur.add_argument("--comptes", required=True)
    analyseur.add_argument("--racine", required=True)
    analyseur.add_argument("--adresse", default="127.0.0.1")
    analyseur.add_argument("--port", type=int, default=21)
    params = analyseur.parse_args()

    autorisations = DummyAuthorizer()
    with open(params.comptes, encoding="utf-8") as f:
        for compte in json.load(f).get("comptes", []):
            login, mot_de_passe = compte.get("login"), compte.get("motDePasse")
            if login and mot_de_passe and not autorisations.has_user(login):
                autorisations.add_user(login, mot_de_passe, params.racine, perm="elradfmwMT")

    logging.basicConfig(level=logging.INFO)
    FTPHandler.authorizer = autorisations
    FTPServer((params.adresse, params.port), FTPHandler).serve_forever()


if __name__ == "__main__":
    main()
