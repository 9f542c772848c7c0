#!/usr/bin/python3
# -*- coding: utf-8 -*-
"""
Stand-in du SaaS Octave (plateforme 04) pour le résident ZalroVan.

Il tient lieu des hôtes que le résident appelle en HTTP(S) :
  - wse.vendor.example : services web SOAP (document/literal)
      /Resident04/TSManager.asmx                (WSE.Resident.Resident04.TSManager)
      /Suivi04/Suivi.asmx                       (WSE.Resident.Suivi04.Suivi)
      /ConnexionSaaS04/WSEConnexionSaas.asmx    (WSE.Resident.ConnexionSaaS04.WSEConnexionSaas)
    et la page de test de connexion  /?Test=N
  - ws.andrexen.com : click-to-dial (SOAP rpc/encoded)
      /0001/services/user/service_auth.php      (auth : jeton pour des identifiants non vides)
      /0001/services/user/service_dial.php      (dial : numéro à composer, écrit au journal)
  - downloads.example, clickonce.example : fichiers servis depuis
      stubs/telechargements/<hôte>/<chemin>     (404 si absent)

Chaque réponse est calculée à partir de la requête et du fichier de comptes (comptes.json, relu à
chaque requête). Ce que le résident envoie (imprimantes, adresse MAC, fin et kill de session,
journal d'erreurs, statistiques, maintenance...) est écrit dans le journal (--log), un objet JSON
par ligne : date, service, operation, parametres, reponse, https (requête reçue chiffrée ou non).

Le contrôle de licence (ConnexionSaas.AutoriseConnexion) refuse toujours, quoi que contienne le fichier
de comptes : "IP" ou "BASE_INTROUVABLE" quand le champ "refus" du compte le dit, sinon (champ "NOOK",
absent ou de toute autre valeur) "NOOK;accès;utilisateurs connectés..." ; "ERROR" pour un login
inconnu ; jamais "OK". Un champ absent du compte n'y fait pas échouer l'appel, ni DonneServeurTseV2.
La clé personnelle temporelle est une clé signée (HMAC) dérivée de la chaîne cryptée reçue ; les
autres opérations n'acceptent que les clés émises ainsi.

Lancement : /usr/bin/python3 stubs/saas/serveur.py --port-http 80 --port-https 443
            --cert CERT --key KEY --log LOGFILE [--comptes comptes.json] [--adresse 127.0.0.1]
Bibliothèque standard seulement.
"""

import argparse
import datetime
import hashlib
import hmac
import html
import json
import os
import ssl
import sys
import threading
import urllib.parse
import xml.etree.ElementTree as ET
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

DOSSIER = os.path.dirname(os.path.abspath(__file__))
NS_SOAP = "http://schemas.xmlsoap.org/soap/envelope/"
NS_SOAPENC = "http://schemas.xmlsoap.org/soap/encoding/"
NS_XSI = "http://www.w3.org/2001/XMLSchema-instance"
NS_XSD = "http://www.w3.org/2001/XMLSchema"

PARAMS = None
VERROU_JOURNAL = threading.Lock()


class FauteSoap(Exception):
    """Erreur renvoyée au client sous forme de soap:Fault."""

    def __init__(self, message, code="soap:Client"):
        Exception.__init__(self, message)
        self.code = code


# ---------------------------------------------------------------------------
# Données et journal
# ---------------------------------------------------------------------------

def donnees():
    with open(PARAMS.comptes, encoding="utf-8") as f:
        return json.load(f)


def compte(login):
    """Le compte dont le login est donné (sans tenir compte de la casse), ou None."""
    login = (login or "").strip().lower()
    for c in donnees().get("comptes", []):
        if str(c.get("login", "")).lower() == login:
            return c
    return None


def comptes_societe(nom):
    """Comptes d'une société : "demo.octave", ".OCTAVE" ou "OCTAVE" désignent la société OCTAVE
    (deuxième partie du login, comme ConfigurationResident.NomSociete)."""
    nom = (nom or "").strip().lower()
    trouves = []
    for c in donnees()["comptes"]:
        parties = c["login"].lower().split(".")
        if c["login"].lower() == nom or (len(parties) > 1 and parties[1] == nom.lstrip(".")):
            trouves.append(c)
    return trouves


def journal(service, operation, parametres, reponse, https=None):
    ligne = json.dumps({
        "date": datetime.datetime.now().isoformat(timespec="seconds"),
        "service": service,
        "operation": operation,
        "parametres": parametres,
        "reponse": reponse,
        "https": https,
    }, ensure_ascii=False, default=str)
    with VERROU_JOURNAL:
        with open(PARAMS.log, "a", encoding="utf-8") as f:
            f.write(ligne + "\n")


def lignes_journal(operation):
    """Entrées déjà écrites au journal pour une opération."""
    resultat = []
    if not os.path.exists(PARAMS.log):
        return resultat
    with VERROU_JOURNAL:
        with open(PARAMS.log, encoding="utf-8") as f:
            for ligne in f:
                try:
                    entree = json.loads(ligne)
                except ValueError:
                    continue
                if entree.get("operation") == operation:
                    resultat.append(entree)
    return resultat


# ---------------------------------------------------------------------------
# Clés et jetons signés
# ---------------------------------------------------------------------------

def signe(valeur):
    secret = donnees()["secretCle"].encode("utf-8")
    return hmac.new(secret, valeur.encode("utf-8"), hashlib.sha256).hexdigest()[:24]


def emet_cle(source):
    """Clé signée dérivée d'une chaîne non vide ; vide pour une chaîne vide."""
    if not source:
        return ""
    empreinte = hashlib.sha256(source.encode("utf-8")).hexdigest()[:16]
    return empreinte + "-" + signe(empreinte)


def cle_valide(cle):
    if not cle or "-" not in cle:
        return False
    empreinte, signature = cle.split("-", 1)
    return hmac.compare_digest(signe(empreinte), signature)


# ---------------------------------------------------------------------------
# Valeurs typées pour la réponse SOAP
# ---------------------------------------------------------------------------

class Complexe:
    """Objet d'un type complexe ; avec type_xsi, il porte xsi:type (retour object / object[])."""

    def __init__(self, champs, type_xsi=None):
        self.champs = champs
        self.type_xsi = type_xsi


class Objets:
    """Tableau object[] d'objets complexes."""

    def __init__(self, elements):
        self.elements = elements


class Chaines:
    """Tableau string[]."""

    def __init__(self, elements):
        self.elements = elements


class Donnees:
    """DataSet d'une table : colonnes [(nom, type xs)] et lignes (listes de valeurs)."""

    def __init__(self, colonnes, lignes):
        self.colonnes = colonnes
        self.lignes = lignes


def texte(valeur):
    if isinstance(valeur, bool):
        return "true" if valeur else "false"
    if isinstance(valeur, datetime.datetime):
        if valeur.tzinfo is None:
            valeur = valeur.astimezone()
        return valeur.isoformat()
    return html.escape(str(valeur), quote=False)


def xml_valeur(nom, valeur):
    if valeur is None:
        return ""
    if isinstance(valeur, Complexe):
        attribut = ' xsi:type="%s"' % valeur.type_xsi if valeur.type_xsi else ""
        interieur = "".join(xml_valeur(n, v) for n, v in valeur.champs)
        return "<%s%s>%s</%s>" % (nom, attribut, interieur, nom)
    if isinstance(valeur, Objets):
        interieur = "".join(xml_valeur("anyType", e) for e in valeur.elements)
        return "<%s>%s</%s>" % (nom, interieur, nom)
    if isinstance(valeur, Chaines):
        interieur = "".join(xml_valeur("string", e) for e in valeur.elements)
        return "<%s>%s</%s>" % (nom, interieur, nom)
    if isinstance(valeur, Donnees):
        return "<%s>%s</%s>" % (nom, xml_dataset(valeur), nom)
    return "<%s>%s</%s>" % (nom, texte(valeur), nom)


def xml_dataset(d):
    """Schéma et diffgram d'un DataSet, comme les écrit un service .NET."""
    colonnes = "".join('<xs:element name="%s" type="xs:%s" minOccurs="0" />' % (n, t) for n, t in d.colonnes)
    schema = (
        '<xs:schema id="NewDataSet" xmlns="" xmlns:xs="http://www.w3.org/2001/XMLSchema" '
        'xmlns:msdata="urn:schemas-microsoft-com:xml-msdata">'
        '<xs:element name="NewDataSet" msdata:IsDataSet="true" msdata:UseCurrentLocale="true">'
        '<xs:complexType><xs:choice minOccurs="0" maxOccurs="unbounded">'
        '<xs:element name="Table"><xs:complexType><xs:sequence>%s</xs:sequence></xs:complexType></xs:element>'
        '</xs:choice></xs:complexType></xs:element></xs:schema>' % colonnes)
    lignes = ""
    for i, ligne in enumerate(d.lignes):
        cellules = "".join(xml_valeur(n, v) for (n, _), v in zip(d.colonnes, ligne))
        lignes += '<Table diffgr:id="Table%d" msdata:rowOrder="%d">%s</Table>' % (i + 1, i, cellules)
    diffgram = (
        '<diffgr:diffgram xmlns:msdata="urn:schemas-microsoft-com:xml-msdata" '
        'xmlns:diffgr="urn:schemas-microsoft-com:xml-diffgram-v1">'
        '<NewDataSet xmlns="">%s</NewDataSet></diffgr:diffgram>' % lignes)
    return schema + diffgram


def enveloppe(corps, attributs_body=""):
    return ('<?xml version="1.0" encoding="utf-8"?>'
            '<soap:Envelope xmlns:soap="%s" xmlns:xsi="%s" xmlns:xsd="%s" xmlns:soapenc="%s">'
            '<soap:Body%s>%s</soap:Body></soap:Envelope>'
            % (NS_SOAP, NS_XSI, NS_XSD, NS_SOAPENC, attributs_body, corps))


# ---------------------------------------------------------------------------
# Lecture des paramètres reçus
# ---------------------------------------------------------------------------

def date_xml(valeur):
    try:
        return datetime.datetime.fromisoformat(valeur.replace("Z", "+00:00"))
    except (ValueError, AttributeError):
        return None


def entier(valeur):
    try:
        return int(valeur)
    except (TypeError, ValueError):
        return 0


# ---------------------------------------------------------------------------
# TSManager (Resident04)
# ---------------------------------------------------------------------------

def exige_cle(p, nom="vKeyPersonnelleTemporelle"):
    return cle_valide(p.get(nom, ""))


def op_GetKeyPersonnelleTemporelle(p):
    return [("GetKeyPersonnelleTemporelleResult", emet_cle(p.get("vUserNameLoginCrypte1", "")))]


def op_DonneServeurTseV2(p):
    if not exige_cle(p):
        return [("DonneServeurTseV2Result", Complexe([("csErreur", "CLE_INVALIDE")]))]
    c = compte(p.get("csLogin"))
    if c is None:
        return [("DonneServeurTseV2Result", Complexe([("csErreur", "UTILISATEUR_INTROUVABLE")]))]
    return [("DonneServeurTseV2Result", Complexe([
        ("csTsePrincipal", c.get("tsePrincipal", "")),
        ("csTseSecondaire", c.get("tseSecondaire", "")),
        ("csSqlPrincipal", c.get("sqlPrincipal", "")),
        ("csSqlSecondaire", c.get("sqlSecondaire", "")),
        ("nNbAccesBase", entier(c.get("nbAccesBase"))),
        ("nNbAccesSupplementaire", entier(c.get("nbAccesSupplementaire"))),
        ("nNbAccesGroupeSaas", entier(c.get("nbAccesGroupeSaas"))),
        ("nNbAccesGroupeSaasConnecte", len(c.get("utilisateursConnectes") or [])),
        ("csNomGroupeSaas", c.get("groupeSaas", "")),
        ("csErreur", ""),
        ("isActiveTraceContinue", bool(c.get("traceContinue"))),
        ("isAfficheErreurPingPong", bool(c.get("afficheErreurPingPong"))),
        ("delaiErreurPingPong", entier(c.get("delaiErreurPingPong"))),
    ]))]


def op_DonneTimeoutPourAgent(p):
    c = compte(p.get("csLogin"))
    minutes = c["timeoutAgentMinutes"] if (c is not None and exige_cle(p)) else 0
    return [("DonneTimeoutPourAgentResult", minutes)]


def op_DonneFtpPourUtilisateur(p):
    hotes = []
    if exige_cle(p):
        for c in comptes_societe(p.get("vLogin")):
            for h in c["ftp"]:
                if h not in hotes:
                    hotes.append(h)
    return [("DonneFtpPourUtilisateurResult", "|".join(hotes))]


def refus_ecriture(p, login_nom="csLogin"):
    """Message d'erreur d'une opération d'enregistrement, vide quand elle est acceptée."""
    if not exige_cle(p):
        return "Clé personnelle temporelle invalide"
    if compte(p.get(login_nom)) is None:
        return "Utilisateur introuvable : " + (p.get(login_nom) or "")
    return ""


def op_enregistrement(nom_resultat, login_nom="csLogin"):
    def op(p):
        return [(nom_resultat, refus_ecriture(p, login_nom))]
    return op


def op_EnregistreMaintenance(p):
    erreur = refus_ecriture(p)
    if erreur:
        return [("EnregistreMaintenanceResult", -1), ("csRet", erreur), ("nNumLigneErreur", 0)]
    fiche = entier(p.get("nIDFiche"))
    return [("EnregistreMaintenanceResult", fiche),
            ("csRet", "Maintenance enregistrée pour la fiche %d sur %s" % (fiche, p.get("csServeurSql", ""))),
            ("nNumLigneErreur", 0)]


def op_kill(p):
    c = compte(p.get("vUserName"))
    tue = exige_cle(p) and c is not None and \
        (p.get("vServeurName") or "").lower() in (c["tsePrincipal"].lower(), c["tseSecondaire"].lower())
    return tue


def op_KillSessionTSE(p):
    return [("KillSessionTSEResult", op_kill(p))]


def op_KillSessionTSEAvecAdresseMac(p):
    return [("KillSessionTSEAvecAdresseMacResult", op_kill(p) and bool(p.get("csMacAdress")))]


def op_DonneHeureServeur(p):
    return [("DonneHeureServeurResult", datetime.datetime.now().astimezone())]


def op_DonneHeureServeurToString(p):
    return [("DonneHeureServeurToStringResult", datetime.datetime.now().strftime("%d/%m/%Y %H:%M:%S"))]


def op_DonneInterlocuteurPrivilegie(p):
    c = compte(p.get("csLogin"))
    lignes = []
    if c is not None and exige_cle(p):
        lignes = [[i["nom"], i["mail"], i["telephone"]] for i in c["interlocuteursPrivilegies"]]
    return [("DonneInterlocuteurPrivilegieResult",
             Donnees([("Nom", "string"), ("Mail", "string"), ("Telephone", "string")], lignes))]


def op_IsOctaveRemoteApp(p):
    c = compte(p.get("vLogin"))
    return [("IsOctaveRemoteAppResult", bool(c is not None and exige_cle(p, "vKeyPersonnelleTemporelle") and c["remoteApp"]))]


def version_tuple(v):
    try:
        return tuple(int(x) for x in (v or "0").split("."))
    except ValueError:
        return (0,)


def notification(n):
    return Complexe([
        ("Titre", n["titre"]),
        ("Message", n["message"]),
        ("DateCreationMessage", date_xml(n["dateCreation"])),
        ("DateEvenement", date_xml(n["dateEvenement"])),
    ], "NotificationResident04")


def op_GetNotification(p):
    c = compte(p.get("login"))
    elements = []
    if c is not None and cle_valide(p.get("keyPersonnelleTemporelle")):
        elements = [notification(n) for n in donnees().get("notificationsTous", []) + c["notifications"]]
    return [("GetNotificationResult", Objets(elements))]


def op_GetVersion(p):
    """La version déployée ; InfoDeploiement (adresse du fichier) n'est remplie, et Obligatoire
    n'est vrai, que si la version actuelle du résident est plus ancienne."""
    if compte(p.get("login")) is None or not cle_valide(p.get("keyPersonnelleTemporelle")):
        return [("GetVersionResult", None)]
    v = donnees()["version"]
    a_deployer = version_tuple(p.get("versionActuelle")) < version_tuple(v["numero"])
    return [("GetVersionResult", Complexe([
        ("Branche", v["numero"]),
        ("DateMiseAjour", date_xml(v["dateMiseAjour"])),
        ("InfoDeploiement", v["fichier"] if a_deployer else ""),
        ("Obligatoire", bool(a_deployer and v["obligatoire"])),
        ("TypeDeploiement", v["typeDeploiement"]),
    ], "VersionResident04"))]


# ---------------------------------------------------------------------------
# Suivi (Suivi04)
# ---------------------------------------------------------------------------

def op_Ping(p):
    return [("PingResult", "PONG")]


def op_void(p):
    return []


def statistiques(type_test, depuis, client=None):
    """Moyennes par jour des statistiques de connexion reçues (PutStatistiqueConnexion)."""
    periodes = {}
    for e in lignes_journal("PutStatistiqueConnexion"):
        s = e["parametres"]
        jour = e["date"][:10]
        if s.get("vTypeTest", "").upper() != (type_test or "").upper():
            continue
        if client is not None and s.get("vClient", "").upper() != client.upper():
            continue
        if depuis is not None and jour < depuis.date().isoformat():
            continue
        periodes.setdefault(jour, []).append(s)
    lignes = []
    for jour in sorted(periodes):
        liste = periodes[jour]
        moyenne = lambda champ: round(sum(entier(s.get(champ)) for s in liste) / len(liste))
        lignes.append([jour, len(liste), moyenne("nPingMoyen"), moyenne("nHttpMoyen"), moyenne("nPourCentPerte")])
    return Donnees([("Periode", "string"), ("NbTests", "int"), ("PingMoyen", "int"),
                    ("HttpMoyen", "int"), ("PourCentPerte", "int")], lignes)


def op_GetStatistiqueMoyenneConnexion(p):
    return [("GetStatistiqueMoyenneConnexionResult",
             statistiques(p.get("vKeyTypeTest"), date_xml(p.get("dtDateDebut"))))]


def op_GetStatistiqueMoyenneConnexionParClient(p):
    return [("GetStatistiqueMoyenneConnexionParClientResult",
             statistiques(p.get("vKeyTypeTest"), date_xml(p.get("dtDateDebut")), p.get("vClient", "")))]


def op_IsComplementOctaveBIClient(p):
    return [("IsComplementOctaveBIClientResult",
             any(c["complementOctaveBI"] for c in comptes_societe(p.get("vClient"))))]


# ---------------------------------------------------------------------------
# ConnexionSaas (ConnexionSaaS04) : contrôle de licence, refuse toujours
# ---------------------------------------------------------------------------

def op_AutoriseConnexion(p):
    c = compte(p.get("vWindowsUser"))
    if c is None:
        reponse = "ERROR"
    elif c.get("refus") in ("IP", "BASE_INTROUVABLE"):
        reponse = c["refus"]
    else:
        acces = entier(c.get("nbAccesBase")) + entier(c.get("nbAccesSupplementaire"))
        reponse = ";".join(["NOOK", str(acces)] + [str(u) for u in c.get("utilisateursConnectes") or []])
    return [("AutoriseConnexionResult", reponse)]


def op_ListeInterlocuteursPrivilegies(p):
    c = compte(p.get("vWindowsUser"))
    noms = [i["nom"] for i in c["interlocuteursPrivilegies"]] if c is not None else []
    return [("ListeInterlocuteursPrivilegiesResult", Chaines(noms))]


# ---------------------------------------------------------------------------
# Click-to-dial andrexen (rpc/encoded)
# ---------------------------------------------------------------------------

def op_auth(p):
    company, login, password = p.get("company", ""), p.get("login", ""), p.get("password", "")
    jeton = emet_cle(company + "|" + login + "|" + password) if (company and login and password) else ""
    return [("return", jeton)]


def op_dial(p):
    if not cle_valide(p.get("token", "")):
        raise FauteSoap("Jeton d'authentification invalide")
    if not (p.get("number") or "").strip():
        raise FauteSoap("Numéro à composer vide")
    return []


SERVICES = {
    "/resident04/tsmanager.asmx": ("TSManager", "http://wse.vendor.example/Resident04/", False, {
        "GetKeyPersonnelleTemporelle": op_GetKeyPersonnelleTemporelle,
        "DonneServeurTseV2": op_DonneServeurTseV2,
        "DonneTimeoutPourAgent": op_DonneTimeoutPourAgent,
        "DonneFtpPourUtilisateur": op_DonneFtpPourUtilisateur,
        "EnregistreMaintenance": op_EnregistreMaintenance,
        "EnregistreErreurV3": op_enregistrement("EnregistreErreurV3Result"),
        "AjouteImprimante": op_enregistrement("AjouteImprimanteResult"),
        "SupprimeImprimante": op_enregistrement("SupprimeImprimanteResult"),
        "EnregistreMacAdresseV2": op_enregistrement("EnregistreMacAdresseV2Result"),
        "EnregistreDateFinSession": op_enregistrement("EnregistreDateFinSessionResult"),
        "LogJournalUtilisation": op_enregistrement("LogJournalUtilisationResult"),
        "KillSessionTSE": op_KillSessionTSE,
        "KillSessionTSEAvecAdresseMac": op_KillSessionTSEAvecAdresseMac,
        "DonneHeureServeur": op_DonneHeureServeur,
        "DonneHeureServeurToString": op_DonneHeureServeurToString,
        "DonneInterlocuteurPrivilegie": op_DonneInterlocuteurPrivilegie,
        "IsOctaveRemoteApp": op_IsOctaveRemoteApp,
        "GetNotification": op_GetNotification,
        "GetVersion": op_GetVersion,
    }),
    "/suivi04/suivi.asmx": ("Suivi", "http://wse.vendor.example/Suivi04/", False, {
        "Ping": op_Ping,
        "PutJournalErreurResident": op_void,
        "PutStatistiqueConnexion": op_void,
        "GetStatistiqueMoyenneConnexion": op_GetStatistiqueMoyenneConnexion,
        "GetStatistiqueMoyenneConnexionParClient": op_GetStatistiqueMoyenneConnexionParClient,
        "IsComplementOctaveBIClient": op_IsComplementOctaveBIClient,
    }),
    "/connexionsaas04/wseconnexionsaas.asmx": ("WSEConnexionSaas", "http://wse.vendor.example/ConnexionSaaS04/", False, {
        "AutoriseConnexion": op_AutoriseConnexion,
        "ListeInterlocuteursPrivilegies": op_ListeInterlocuteursPrivilegies,
    }),
    "/0001/services/user/service_auth.php": ("andrexen.auth", "urn:andrexen.webservices.user.auth", True, {
        "auth": op_auth,
    }),
    "/0001/services/user/service_dial.php": ("andrexen.dial", "urn:andrexen.webservices.user.dial", True, {
        "dial": op_dial,
    }),
}

HOTES_FICHIERS = ("downloads.example", "clickonce.example")


# ---------------------------------------------------------------------------
# HTTP
# ---------------------------------------------------------------------------

def nom_local(balise):
    return balise.rsplit("}", 1)[-1]


class Gestionnaire(BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"
    server_version = "SaasOctaveStandIn/1.0"

    def log_message(self, format, *args):
        sys.stderr.write("%s %s\n" % (self.address_string(), format % args))

    def hote(self):
        return (self.headers.get("Host") or "").split(":")[0].lower()

    def repond(self, code, contenu, type_contenu="text/html; charset=utf-8"):
        if isinstance(contenu, str):
            contenu = contenu.encode("utf-8")
        self.send_response(code)
        self.send_header("Content-Type", type_contenu)
        self.send_header("Content-Length", str(len(contenu)))
        self.send_header("Cache-Control", "no-cache, no-store")
        self.end_headers()
        if self.command != "HEAD":
            self.wfile.write(contenu)

    def corps(self):
        if "chunked" in (self.headers.get("Transfer-Encoding") or "").lower():
            morceaux = b""
            while True:
                taille = int(self.rfile.readline().strip().split(b";")[0], 16)
                if taille == 0:
                    self.rfile.readline()
                    return morceaux
                morceaux += self.rfile.read(taille)
                self.rfile.readline()
        return self.rfile.read(int(self.headers.get("Content-Length") or 0))

    def do_HEAD(self):
        self.do_GET()

    def do_GET(self):
        url = urllib.parse.urlsplit(self.path)
        chemin = urllib.parse.unquote(url.path)
        hote = self.hote()
        if hote in HOTES_FICHIERS:
            return self.sert_fichier(hote, chemin)
        service = SERVICES.get(chemin.lower())
        if service is not None:
            nom, ns, _, operations = service
            liste = "".join("<li>%s</li>" % html.escape(o) for o in sorted(operations))
            return self.repond(200, "<html><body><h1>%s</h1><p>%s</p><ul>%s</ul></body></html>"
                               % (html.escape(nom), html.escape(ns), liste))
        if chemin == "/" and hote not in ("ws.andrexen.com",):
            test = urllib.parse.parse_qs(url.query).get("Test", [""])[0]
            return self.repond(200, "Test de connexion %s : OK" % html.escape(test), "text/plain; charset=utf-8")
        self.repond(404, "Introuvable : %s%s" % (html.escape(hote), html.escape(chemin)))

    def sert_fichier(self, hote, chemin):
        racine = os.path.realpath(os.path.join(PARAMS.telechargements, hote))
        fichier = os.path.realpath(os.path.join(racine, chemin.lstrip("/")))
        if not fichier.startswith(racine + os.sep) or not os.path.isfile(fichier):
            return self.repond(404, "Fichier introuvable : %s%s" % (html.escape(hote), html.escape(chemin)))
        with open(fichier, "rb") as f:
            self.repond(200, f.read(), "application/octet-stream")

    def do_POST(self):
        chemin = urllib.parse.unquote(urllib.parse.urlsplit(self.path).path).lower()
        service = SERVICES.get(chemin)
        donnees_recues = self.corps()
        if service is None:
            return self.repond(404, "Service introuvable : %s" % html.escape(chemin))
        nom_service, ns, rpc, operations = service
        operation, parametres = "?", {}
        try:
            try:
                racine = ET.fromstring(donnees_recues)
                body = next(e for e in racine if nom_local(e.tag) == "Body")
                appel = next(iter(body))
            except (ET.ParseError, StopIteration):
                raise FauteSoap("Requête SOAP illisible")
            operation = nom_local(appel.tag)
            parametres = {nom_local(e.tag): (e.text or "") for e in appel}
            if operation not in operations:
                raise FauteSoap("Opération inconnue : %s" % operation)
            resultats = operations[operation](parametres)
        except FauteSoap as faute:
            journal(nom_service, operation, parametres, {"faute": str(faute)}, isinstance(self.connection, ssl.SSLSocket))
            corps = ("<soap:Fault><faultcode>%s</faultcode><faultstring>%s</faultstring><detail /></soap:Fault>"
                     % (faute.code, html.escape(str(faute), quote=False)))
            return self.repond(500, enveloppe(corps), "text/xml; charset=utf-8")
        journal(nom_service, operation, parametres, {n: resume(v) for n, v in resultats}, isinstance(self.connection, ssl.SSLSocket))
        if rpc:
            valeurs = "".join('<%s xsi:type="xsd:string">%s</%s>' % (n, texte(v), n) for n, v in resultats)
            corps = '<ns1:%sResponse xmlns:ns1="%s">%s</ns1:%sResponse>' % (operation, ns, valeurs, operation)
            contenu = enveloppe(corps, ' soap:encodingStyle="%s"' % NS_SOAPENC)
        else:
            valeurs = "".join(xml_valeur(n, v) for n, v in resultats)
            contenu = enveloppe('<%sResponse xmlns="%s">%s</%sResponse>' % (operation, ns, valeurs, operation))
        self.repond(200, contenu, "text/xml; charset=utf-8")


def resume(valeur):
    """Forme lisible d'une valeur de réponse pour le journal."""
    if isinstance(valeur, Complexe):
        return {n: resume(v) for n, v in valeur.champs}
    if isinstance(valeur, (Objets, Chaines)):
        return [resume(e) for e in valeur.elements]
    if isinstance(valeur, Donnees):
        return [dict(zip([n for n, _ in valeur.colonnes], l)) for l in valeur.lignes]
    if isinstance(valeur, datetime.datetime):
        return valeur.isoformat()
    return valeur


class ServeurTls(ThreadingHTTPServer):
    """Serveur HTTPS : la négociation TLS se fait dans le fil de chaque connexion."""
    daemon_threads = True

    def __init__(self, adresse, gestionnaire, contexte):
        ThreadingHTTPServer.__init__(self, adresse, gestionnaire)
        self.contexte = contexte

    def finish_request(self, request, client_address):
        try:
            request = self.contexte.wrap_socket(request, server_side=True)
        except (ssl.SSLError, OSError) as erreur:
            sys.stderr.write("TLS refusé pour %s : %s\n" % (client_address[0], erreur))
            return
        ThreadingHTTPServer.finish_request(self, request, client_address)


class ServeurHttp(ThreadingHTTPServer):
    daemon_threads = True


def main():
    global PARAMS
    analyseur = argparse.ArgumentParser(description="Stand-in du SaaS Octave 04 (services web, téléchargements)")
    analyseur.add_argument("--port-http", type=int, default=80)
    analyseur.add_argument("--port-https", type=int, default=443)
    analyseur.add_argument("--cert", help="certificat TLS (PEM) ; sans lui, pas de HTTPS")
    analyseur.add_argument("--key", help="clé privée du certificat (PEM)")
    analyseur.add_argument("--log", default=os.path.join(DOSSIER, "saas.log"))
    analyseur.add_argument("--comptes", default=os.path.join(DOSSIER, "comptes.json"))
    analyseur.add_argument("--telechargements", default=os.path.join(os.path.dirname(DOSSIER), "telechargements"))
    analyseur.add_argument("--adresse", default="127.0.0.1")
    PARAMS = analyseur.parse_args()
    PARAMS.log = os.path.abspath(PARAMS.log)
    donnees()  # un fichier de comptes illisible arrête le démarrage

    serveurs = [ServeurHttp((PARAMS.adresse, PARAMS.port_http), Gestionnaire)]
    if PARAMS.cert:
        contexte = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
        contexte.load_cert_chain(PARAMS.cert, PARAMS.key)
        serveurs.append(ServeurTls((PARAMS.adresse, PARAMS.port_https), Gestionnaire, contexte))
    journal("serveur", "Demarrage", {"http": PARAMS.port_http, "https": PARAMS.port_https if PARAMS.cert else None,
                                     "comptes": PARAMS.comptes}, {})
    for s in serveurs[1:]:
        threading.Thread(target=s.serve_forever, daemon=True).start()
    try:
        serveurs[0].serve_forever()
    except KeyboardInterrupt:
        pass


if __name__ == "__main__":
    main()
