#!/usr/bin/env python3
"""Stands for: the INPS SMS service, the server at the number NUM_JSM_SERVER to which the client
sends its certificates by SMS and which answers by SMS.

It reassembles each request from its header SMS (one in cipher mode "1", two in mode "2") and its
data SMS (SMSEncapsulation.CreaPrimoSms, IncapsulaSmsSuccessivi, SplitDati), decrypts the
credentials "idMedico|pin", checks the PIN against the PINs it has issued (stubs/inps.ini), checks
the data fields of the request, assigns a protocol number and gives back the reply SMS text:
    <cf medico> <id certificato> <KEY>SUBMIT OK <protocollo>
    <cf medico> <id certificato> <KEY>ANNULL OK <protocollo>
    <cf medico> <id certificato> <KEY>KO <CODICE> <testo>
The stand-in modem (stubs/modem.py) hands it every SMS sent to its number and stores its replies.

It also issues the key material the client needs, in the program's folder when missing: the AES key
file `kpsms_` and the certificate `SMS Auth Token.cer` (RSA 1024 bit). It keeps the private key,
the AES key and the protocols it issued in its state folder.
    python3 stubs/inps.py --provision PROGRAM_DIR [--stato DIR]
"""
import argparse
import base64
import configparser
import datetime
import json
import os
import re
import shutil

from cryptography import x509
from cryptography.hazmat.primitives import hashes, padding as sympadding, serialization
from cryptography.hazmat.primitives.asymmetric import padding, rsa
from cryptography.hazmat.primitives.ciphers import Cipher, algorithms, modes
from cryptography.x509.oid import NameOID

QUI = os.path.dirname(os.path.abspath(__file__))
STATO = os.path.join(QUI, "state")
INI = os.path.join(QUI, "inps.ini")
CHIAVE_INVALIDI = ")Z9W9("
CHIAVE_MALATTIA = ")I7Y4("
IV = b"@1B2c3D4e5F6g7H8"           # the IV of UtilityLib.Encryption
CERTIFICATO = "SMS Auth Token.cer"
SUBMIT, ANNULL = "0", "1"          # TipoServizio digits in the Malattia header


class Ko(Exception):
    def __init__(self, codice, testo):
        Exception.__init__(self, "KO %s %s" % (codice, testo))


def provision(programma, stato=STATO):
    """Writes kpsms_ and the certificate in the program's folder when missing (or, for the
    certificate, when it does not match the private key the service keeps)."""
    os.makedirs(stato, exist_ok=True)
    aes, aes_prog = os.path.join(stato, "kpsms_"), os.path.join(programma, "kpsms_")
    if not os.path.exists(aes):
        if os.path.exists(aes_prog):
            shutil.copyfile(aes_prog, aes)  # a key the program already has stays valid
        else:
            with open(aes, "wb") as f:
                f.write(os.urandom(32))
    if not os.path.exists(aes_prog):
        shutil.copyfile(aes, aes_prog)
    pem = os.path.join(stato, "inps_key.pem")
    if not os.path.exists(pem):
        chiave = rsa.generate_private_key(public_exponent=65537, key_size=1024)
        with open(pem, "wb") as f:
            f.write(chiave.private_bytes(serialization.Encoding.PEM, serialization.PrivateFormat.PKCS8,
                                         serialization.NoEncryption()))
    with open(pem, "rb") as f:
        chiave = serialization.load_pem_private_key(f.read(), None)
    cer = os.path.join(programma, CERTIFICATO)
    if os.path.exists(cer):
        with open(cer, "rb") as f:
            if x509.load_der_x509_certificate(f.read()).public_key().public_numbers() == \
                    chiave.public_key().public_numbers():
                return
    nome = x509.Name([x509.NameAttribute(NameOID.COMMON_NAME, "SMS Auth Token")])
    oggi = datetime.datetime.now(datetime.timezone.utc)
    cert = (x509.CertificateBuilder().subject_name(nome).issuer_name(nome)
            .public_key(chiave.public_key()).serial_number(x509.random_serial_number())
            .not_valid_before(oggi - datetime.timedelta(days=1))
            .not_valid_after(oggi + datetime.timedelta(days=3650))
            .sign(chiave, hashes.SHA256()))
    with open(cer, "wb") as f:
        f.write(cert.public_bytes(serialization.Encoding.DER))


def data_valida(testo):
    try:
        return datetime.datetime.strptime(testo, "%d/%m/%Y")
    except ValueError:
        return None


class ServizioInps:
    def __init__(self, stato=STATO, ini=INI):
        self.stato, self.ini = stato, ini
        self.richieste = {}
        self.archivio = os.path.join(stato, "protocolli.json")

    def decifra(self, testo):
        """RijndaelDecrypt of UtilityLib.Encryption: AES-CBC, PKCS7, Base64 (a space stands
        for '+'). None when the text does not decrypt with the key."""
        try:
            with open(os.path.join(self.stato, "kpsms_"), "rb") as f:
                chiave = f.read()
            dec = Cipher(algorithms.AES(chiave), modes.CBC(IV)).decryptor()
            pieno = dec.update(base64.b64decode(testo.replace(" ", "+"), validate=True)) + dec.finalize()
            tolto = sympadding.PKCS7(128).unpadder()
            return (tolto.update(pieno) + tolto.finalize()).decode("utf-8")
        except (ValueError, UnicodeDecodeError):
            return None

    def ricevi(self, testo):
        """Takes one SMS sent to the service. Returns the reply texts: none until the request
        it belongs to is complete, then one."""
        for chiave in (CHIAVE_MALATTIA, CHIAVE_INVALIDI):
            if testo.startswith(chiave):
                break
        else:
            return []
        corpo = testo[len(chiave):]
        m = re.match(r"(\d\d)(\d\d)(\d{5})(\d\d)(\d)", corpo)
        if m:  # header: idSms numSms idCert versione cifratura [servizio] credenziali
            id_sms, num, id_cert, versione, cifratura = m.groups()
            servizio, resto = SUBMIT, corpo[m.end():]
            if chiave == CHIAVE_MALATTIA:
                servizio, resto = resto[:1], resto[1:]
            if id_sms == "00":
                self.richieste[(chiave, id_cert)] = dict(num=int(num), cifratura=cifratura, versione=versione,
                                                         servizio=servizio, cred={}, dati={})
            richiesta = self.richieste.get((chiave, id_cert))
            if richiesta is None:
                return []
            richiesta["cred"][id_sms] = resto
        else:  # data: KEY D E(idMedico) D idCert D idSms D numSms D D chunk
            delim = corpo[:1]
            campi = corpo[1:].split(delim, 5)
            if not delim or len(campi) != 6 or campi[4] != "":
                return []
            id_cert = campi[1]
            richiesta = self.richieste.get((chiave, id_cert))
            if richiesta is None:
                return []
            richiesta["dati"][int(campi[2])] = (campi[0], campi[5], delim)
        primo = 1 if richiesta["cifratura"] == "1" else 2
        attesi = set(range(primo, primo + richiesta["num"]))
        if set(richiesta["dati"]) != attesi or len(richiesta["cred"]) != primo:
            return []
        del self.richieste[(chiave, id_cert)]
        return [self.elabora(chiave, id_cert, richiesta)]

    def elabora(self, chiave, id_cert, richiesta):
        ini = configparser.ConfigParser()
        ini.optionxform = str
        ini.read(self.ini)
        parti = [richiesta["dati"][i] for i in sorted(richiesta["dati"])]
        e_medico, delim = parti[0][0], parti[0][2]
        campi = "".join(p[1] for p in parti).split(delim)
        id_cert = id_cert.lstrip("0") or "0"  # the client's key, as Main.IdCert holds it
        medico = None
        try:
            if ini.get("servizio", "disponibile", fallback="si").strip() == "no":
                raise Ko("SERVIZIO", "NON DISPONIBILE")
            versioni = ini.get("servizio", "versioniclient", fallback="").split()
            if versioni and richiesta["versione"] not in versioni:
                raise Ko("CLIENTNONVALIDO", "versione del client non accettata")
            if richiesta["cifratura"] == "1" and ini.get("servizio", "cifratura1", fallback="si").strip() == "no":
                raise Ko("VERSIONECLIENT", "cifratura 1 non accettata")
            credenziali = self.credenziali(richiesta)
            if credenziali is None or "|" not in credenziali:
                raise Ko("CIFRATURAERRATA", "credenziali non decifrabili")
            medico, pin = credenziali.split("|", 1)
            pins = ini["pin"] if ini.has_section("pin") else {}
            if pin != pins.get(medico.upper(), pins.get("*")):
                raise Ko("AUTENTICAZIONEERRATA", "PIN non valido")
            if chiave == CHIAVE_INVALIDI:
                esito = self.invalidi(campi, medico, id_cert)
            elif richiesta["servizio"] == SUBMIT:
                esito = self.malattia(campi, medico, id_cert)
            elif richiesta["servizio"] == ANNULL:
                esito = self.annulla(campi, medico, id_cert)
            else:
                raise Ko("FASEACCETTAZIONE", "servizio non gestito")
        except Ko as ko:
            esito = str(ko)
        medico = medico or self.decifra(e_medico) or e_medico
        return "%s %s %s%s" % (re.sub(r'[\s,"]', "", medico), id_cert, chiave, esito)

    def credenziali(self, richiesta):
        testo = "".join(richiesta["cred"][k] for k in sorted(richiesta["cred"]))
        if richiesta["cifratura"] == "1":
            return self.decifra(testo)
        try:
            with open(os.path.join(self.stato, "inps_key.pem"), "rb") as f:
                chiave = serialization.load_pem_private_key(f.read(), None)
            return chiave.decrypt(base64.b64decode(testo, validate=True), padding.PKCS1v15()).decode("utf-8")
        except (ValueError, UnicodeDecodeError):
            return None

    def controlla(self, campi, n, cifrati, nomi):
        """Checks a submit: n fields (n + 1 with the certificate number first), the encrypted
        ones decrypt, sex, the patient's codice fiscale and its birthplace code, and the dates.
        Returns the fields in clear."""
        if len(campi) == n + 1:
            campi = campi[1:]
        if len(campi) != n:
            raise Ko("FASEACCETTAZIONE", "numero di campi errato")
        chiari = list(campi)
        for i in cifrati:
            chiari[i] = self.decifra(campi[i])
            if chiari[i] is None:
                raise Ko("FASEACCETTAZIONE", "campo %d non decifrabile" % (i + 1))
        if not chiari[0].strip() or not chiari[1].strip():
            raise Ko("FASEACCETTAZIONE", "cognome o nome mancante")
        if chiari[2] not in ("M", "F"):
            raise Ko("FASEACCETTAZIONE", "sesso non valido")
        if not re.match(r"^[A-Za-z0-9]{16}$", chiari[3]):
            raise Ko("FASEACCETTAZIONE", "codice fiscale non valido")
        if chiari[5] != chiari[3][11:15]:
            raise Ko("FASEACCETTAZIONE", "luogo di nascita diverso dal codice fiscale")
        for i, nome in nomi.items():
            if not data_valida(chiari[i]):
                raise Ko("FASEACCETTAZIONE", "data %s non valida" % nome)
        return chiari

    def invalidi(self, campi, medico, id_cert):
        chiari = self.controlla(campi, 23, (0, 1, 3, 4, 5, 7), {4: "di nascita", 18: "del certificato"})
        if not re.match(r"^\d{20}$", chiari[7]):
            raise Ko("FASEACCETTAZIONE", "tessera sanitaria non valida")
        return "SUBMIT OK " + self.registra("IN", medico, id_cert, chiari[3])

    def malattia(self, campi, medico, id_cert):
        chiari = self.controlla(campi, 31, (0, 1, 3, 4, 5, 7, 9, 10, 12, 13, 16, 24, 25, 26, 28, 29),
                                {4: "di nascita", 12: "di inizio", 13: "di fine", 18: "del certificato"})
        if data_valida(chiari[13]) < data_valida(chiari[12]):
            raise Ko("FASEACCETTAZIONE", "prognosi prima dell'inizio")
        return "SUBMIT OK " + self.registra("MA", medico, id_cert, chiari[3])

    def annulla(self, campi, medico, id_cert):
        """[numero certificato] E(cf paziente) data cf medico: the number must be one the
        service issued to this doctor for this patient, not yet annulled."""
        if len(campi) not in (3, 4):
            raise Ko("FASEACCETTAZIONE", "numero di campi errato")
        numero = campi[0] if len(campi) == 4 else None
        paziente = self.decifra(campi[-3])
        if paziente is None or not data_valida(campi[-2]):
            raise Ko("FASEACCETTAZIONE", "dati di annullamento non validi")
        archivio = self.leggi()
        if numero is None:  # no number on the form: the certificate this doctor sent with this id
            numero = next((p for p, c in archivio["certificati"].items()
                           if c["medico"] == medico and c["id"] == id_cert and c["tipo"] == "MA"), "")
        cert = archivio["certificati"].get(numero)
        if not cert or cert["tipo"] != "MA" or cert["medico"] != medico or cert["paziente"] != paziente.upper():
            raise Ko("FASEACCETTAZIONE", "certificato inesistente")
        if cert["annullato"]:
            raise Ko("FASEACCETTAZIONE", "certificato gia annullato")
        cert["annullato"] = True
        self.scrivi(archivio)
        return "ANNULL OK " + numero

    def registra(self, tipo, medico, id_cert, paziente):
        archivio = self.leggi()
        archivio["ultimo"] += 1
        numero = "%d%s%05d" % (datetime.date.today().year, tipo, archivio["ultimo"])
        archivio["certificati"][numero] = dict(tipo=tipo, medico=medico, id=id_cert,
                                               paziente=paziente.upper(), annullato=False)
        self.scrivi(archivio)
        return numero

    def leggi(self):
        if not os.path.exists(self.archivio):
            return dict(ultimo=0, certificati={})
        with open(self.archivio) as f:
            return json.load(f)

    def scrivi(self, archivio):
        with open(self.archivio, "w") as f:
            json.dump(archivio, f, indent=1)


if __name__ == "__main__":
    ap = argparse.ArgumentParser(description="Issues kpsms_ and the certificate of the INPS stand-in.")
    ap.add_argument("--provision", required=True, metavar="PROGRAM_DIR")
    ap.add_argument("--stato", default=STATO)
    a = ap.parse_args()
    provision(a.provision, a.stato)
