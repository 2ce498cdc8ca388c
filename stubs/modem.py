#!/usr/bin/env python3
"""Stands for: the GSM modem (a USB stick with its SIM) that the client drives with AT commands on
a serial port through UtilityLib.JSMComunication.

It runs on a pseudo-terminal and prints the slave's path (e.g. /dev/pts/3) on its first line of
output. It answers AT, AT+CMGF, AT+CSCS, AT+CSQ, AT+COPS?, AT+CPMS, AT+CMGL (text mode), AT+CMGD,
AT+CFUN and AT+CMGS in PDU and in text mode; it decodes each submitted PDU (GSM 7-bit), hands SMS
sent to the INPS number to the INPS stand-in (stubs/inps.py) and stores its replies, unread, in
the SIM store "SM"; the phone store "ME" is kept apart. The credit request of the operator ("PRE
CRE SIN" to 40916 on TIM, "SALDO" to 4155 on WIND) is answered, some seconds later as the operator
does, with a stored SMS "Credito residuo: <amount> euro"; every other SMS sent costs the credit one
SMS.

Mono's SerialPort.ReadExisting() blocks while nothing is pending, so while the line is idle the
modem writes "\r\n" every 50 ms (never inside a reply: each reply goes out in one piece).
It stops when its parent process ends.
    python3 stubs/modem.py --inps +39NUMBER [--stato DIR] [--ini FILE] [--operatore TIM|WIND] [--credito 10]
"""
import argparse
import datetime
import fcntl
import os
import pty
import select
import struct
import sys
import termios
import time
import tty

import inps

GSM = ("@£$¥èéùìòÇ\nØø\rÅåΔ_ΦΓΛΩΠΨΣΘΞ\x1bÆæßÉ !\"#¤%&'()*+,-./0123456789:;<=>?"
       "¡ABCDEFGHIJKLMNOPQRSTUVWXYZÄÖÑÜ§¿abcdefghijklmnopqrstuvwxyzäöñüà")
GSM_ESTESO = {0x0A: "\f", 0x14: "^", 0x28: "{", 0x29: "}", 0x2F: "\\", 0x3C: "[", 0x3D: "~",
              0x3E: "]", 0x40: "|", 0x65: "€"}
RICHIESTA_CREDITO = {"TIM": ("40916", "PRE CRE SIN"), "WIND": ("4155", "SALDO")}
COSTO_SMS = 15                     # euro cents
RITARDO_CREDITO = 3                # seconds before the operator's credit reply arrives


def decodifica_pdu(esadecimale):
    """SMS-SUBMIT PDU (GSM 03.40) -> (destination, text). Raises ValueError on a malformed PDU."""
    b = bytes.fromhex(esadecimale)
    i = 1 + b[0]                               # SMSC
    primo = b[i]
    i += 2                                     # first octet, message reference
    cifre, tipo = b[i], b[i + 1]
    i += 2
    numero = "".join("%X%X" % (x & 0xF, x >> 4) for x in b[i:i + (cifre + 1) // 2])[:cifre]
    i += (cifre + 1) // 2
    if b[i + 1] & 0x0C:
        raise ValueError("solo GSM 7 bit")
    i += 2 + (1 if (primo >> 3) & 3 == 2 else 7 if (primo >> 3) & 3 else 0)   # PID, DCS, VP
    settetti, dati = b[i], b[i + 1:]
    if len(dati) != (settetti * 7 + 7) // 8:
        raise ValueError("lunghezza errata")
    valore = int.from_bytes(dati, "little")
    testo, esc = "", False
    for k in range(settetti):
        s = (valore >> (7 * k)) & 0x7F
        if esc:
            testo, esc = testo + GSM_ESTESO.get(s, "?"), False
        elif s == 0x1B:
            esc = True
        else:
            testo += GSM[s]
    return ("+" if tipo == 0x91 else "") + numero, testo


class Modem:
    def __init__(self, servizio, numero_inps, operatore, credito):
        self.servizio, self.numero_inps = servizio, numero_inps
        self.operatore, self.credito = operatore, round(credito * 100)
        self.memorie = {"ME": {}, "SM": {}}
        self.cmgf, self.memoria, self.invio, self.mr = 0, "SM", None, 0
        self.in_arrivo = []

    def memorizza(self, mittente, testo):
        sm = self.memorie["SM"]
        indice = max(sm, default=0) + 1
        ora = datetime.datetime.now().astimezone()
        quarti = int(ora.utcoffset().total_seconds() // 900)
        sm[indice] = ["REC UNREAD", mittente, ora.strftime("%y/%m/%d,%H:%M:%S") + "%+03d" % quarti, testo]
        log("memorizzato SM", indice, repr(testo))

    def consegna(self):
        """Stores the SMS whose time to arrive has come."""
        for sms in [sms for sms in self.in_arrivo if sms[0] <= time.time()]:
            self.in_arrivo.remove(sms)
            self.memorizza(sms[1], sms[2])

    def comando(self, riga):
        """One AT command line -> the reply, written in one piece."""
        c = riga.upper()
        if c in ("AT", "AT+CFUN=1,1") or c.startswith("AT+CSCS="):
            if c.startswith("AT+CFUN"):
                self.cmgf, self.memoria = 0, "SM"
            return "\r\nOK\r\n"
        if c in ("AT+CMGF=0", "AT+CMGF=1"):
            self.cmgf = int(c[-1])
            return "\r\nOK\r\n"
        if c == "AT+CSQ":
            return "\r\n+CSQ: 18,99\r\n\r\nOK\r\n"
        if c == "AT+COPS?":
            return '\r\n+COPS: 0,0,"%s"\r\n\r\nOK\r\n' % self.operatore
        if c.startswith("AT+CPMS="):
            memoria = c[8:].split(",")[0].strip('"')
            if memoria not in self.memorie:
                return "\r\n+CMS ERROR: 302\r\n"
            self.memoria = memoria
            n = len(self.memorie[memoria])
            return "\r\n+CPMS: %d,30,%d,30,%d,30\r\n\r\nOK\r\n" % (n, n, n)
        if c.startswith("AT+CMGL=") and self.cmgf == 1:
            stato = c[8:].strip('"')
            elenco = ""
            for indice, sms in sorted(self.memorie[self.memoria].items()):
                if stato in ("ALL", sms[0]):
                    elenco += '\r\n+CMGL: %d,"%s","%s",,"%s"\r\n%s' % (indice, sms[0], sms[1], sms[2], sms[3])
                    if sms[0] == "REC UNREAD":
                        sms[0] = "REC READ"
            return elenco + "\r\n\r\nOK\r\n"
        if c.startswith("AT+CMGD="):
            indice = c[8:].split(",")[0]
            if not indice.isdigit() or self.memorie[self.memoria].pop(int(indice), None) is None:
                return "\r\n+CMS ERROR: 321\r\n"
            return "\r\nOK\r\n"
        if c.startswith("AT+CMGS="):
            parametro = riga[8:].strip()
            if self.cmgf == 0 and not parametro.isdigit():
                return "\r\n+CMS ERROR: 304\r\n"
            self.invio = (self.cmgf, parametro.strip('"'))
            return "\r\n> "
        return "\r\nERROR\r\n"

    def messaggio(self, corpo):
        """The body after "> " up to Ctrl-Z: a hex PDU or, in text mode, the text."""
        modo, parametro = self.invio
        self.invio = None
        if modo == 0:
            try:
                numero, testo = decodifica_pdu(corpo.strip())
                if int(parametro) != len(corpo.strip()) // 2 - 1 - int(corpo[:2], 16):
                    raise ValueError("AT+CMGS con lunghezza errata")
            except ValueError as e:
                log("PDU rifiutato:", e)
                return "\r\n+CMS ERROR: 304\r\n"
        else:
            numero, testo = parametro, corpo
        log("SMS a", numero, repr(testo))
        if RICHIESTA_CREDITO.get(self.operatore) == (numero, testo.strip().upper()):
            self.in_arrivo.append((time.time() + RITARDO_CREDITO, numero,
                                   "Credito residuo: %d,%02d euro" % divmod(self.credito, 100)))
        elif self.credito < COSTO_SMS:
            return "\r\n+CMS ERROR: 500\r\n"
        else:
            self.credito -= COSTO_SMS
            if numero.lstrip("+") == self.numero_inps.lstrip("+"):
                try:
                    for risposta in self.servizio.ricevi(testo):
                        self.memorizza(self.numero_inps, risposta)
                except Exception as e:  # a request the service cannot read gets no reply
                    log("INPS:", repr(e))
        self.mr = (self.mr + 1) % 256
        return "\r\n+CMGS: %d\r\n\r\nOK\r\n" % self.mr


def log(*parti):
    print(time.strftime("%H:%M:%S"), *parti, file=sys.stderr, flush=True)


def scrivi(fd, dati):
    while dati:
        try:
            dati = dati[os.write(fd, dati):]
        except BlockingIOError:
            select.select([], [fd], [], 1)


def main():
    ap = argparse.ArgumentParser(description="Stand-in GSM modem on a pseudo-terminal.")
    ap.add_argument("--inps", required=True, help="number of the INPS service (NUM_JSM_SERVER)")
    ap.add_argument("--stato", default=inps.STATO, help="state folder of the INPS stand-in")
    ap.add_argument("--ini", default=inps.INI, help="settings of the INPS stand-in (PINs)")
    ap.add_argument("--operatore", default="TIM", choices=sorted(RICHIESTA_CREDITO))
    ap.add_argument("--credito", type=float, default=10.0, help="credit in euro")
    a = ap.parse_args()
    modem = Modem(inps.ServizioInps(a.stato, a.ini), a.inps, a.operatore, a.credito)

    master, slave = pty.openpty()
    tty.setraw(slave)
    fcntl.fcntl(master, fcntl.F_SETFL, fcntl.fcntl(master, fcntl.F_GETFL) | os.O_NONBLOCK)
    print(os.ttyname(slave), flush=True)
    genitore = os.getppid()
    buffer = b""
    while os.getppid() == genitore:
        modem.consegna()
        pronti, _, _ = select.select([master], [], [], 0.05)
        if not pronti:
            # Idle: "\r\n" only when the program has read everything, so nothing piles up.
            in_attesa = struct.unpack("i", fcntl.ioctl(slave, termios.FIONREAD, b"\0\0\0\0"))[0]
            if in_attesa == 0:
                try:
                    os.write(master, b"\r\n")
                except BlockingIOError:
                    pass
            continue
        try:
            buffer += os.read(master, 4096)
        except (BlockingIOError, OSError):
            continue
        while True:
            if modem.invio is not None:
                fine = min((k for k in (buffer.find(b"\x1a"), buffer.find(b"\x1b")) if k >= 0), default=-1)
                if fine < 0:
                    break
                corpo, segno, buffer = buffer[:fine], buffer[fine:fine + 1], buffer[fine + 1:]
                if segno == b"\x1b":  # ESC cancels the message
                    modem.invio = None
                    scrivi(master, b"\r\nOK\r\n")
                else:
                    scrivi(master, modem.messaggio(corpo.decode("latin-1").lstrip("\r\n")).encode("latin-1", "replace"))
                continue
            if b"\r" not in buffer:
                break
            riga, buffer = buffer.split(b"\r", 1)
            riga = riga.replace(b"\n", b"").decode("latin-1").strip()
            if riga:
                log("<", riga)
                scrivi(master, modem.comando(riga).encode("latin-1", "replace"))


if __name__ == "__main__":
    main()
