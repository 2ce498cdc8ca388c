/*
 * Drives the program's JSMComunication and SMSEncapsulation code against modem.py and inps.py,
 * which are run with python3, with a fresh temporary state folder per test instance. The
 * constructor provisions the inps.py state, starts modem.py, takes the port name from its first
 * output line, moves the working folder and opens the shared port. Dispose undoes these steps in
 * reverse. The tests cover a certificate sent with the right and with a wrong PIN, port probing, a
 * PDU with accented text and the credit query.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using DataType;
using UtilityLib;
using Xunit;

namespace SendMedClient.Tests
{
    /// <summary>
    /// Runs the program's modem code against the stand-in modem and INPS service of stubs/, each
    /// test with its own state folder, keys and PIN 12345678. The shared port is opened on the
    /// modem's pseudo-terminal (the test host gets stubs/ptyshim.c preloaded, see the csproj).
    /// </summary>
    public class ModemTests : IDisposable
    {
        private const string NumeroInps = "+393399999999";
        /// <summary>
        /// A GUID in "N" format makes the folder name unique, so tests never share modem or INPS
        /// state.
        /// </summary>
        private readonly string _cartella = Path.Combine(Path.GetTempPath(), "smmodem" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// The current directory is process-wide and the constructor changes it, so it is saved
        /// here for Dispose to restore.
        /// </summary>
        private readonly string _cwd = Environment.CurrentDirectory;
        private readonly Process _modem;

        public ModemTests()
        {
            Directory.CreateDirectory(_cartella);
            File.WriteAllText(Path.Combine(_cartella, "inps.ini"), "[pin]\n* = 12345678\n");
            // WaitForExit makes provisioning finish before modem.py is started on the same state
            // folder.
            Python("inps.py", "--provision", _cartella, "--stato", _cartella).WaitForExit();
            _modem = Python("modem.py", "--inps", NumeroInps, "--stato", _cartella,
                            "--ini", Path.Combine(_cartella, "inps.ini"));

            // Encryption reads kpsms_ from the working folder.
            Environment.CurrentDirectory = _cartella;
            // ReadLine blocks until modem.py prints its first stdout line, which is used as the
            // port name. Only stderr is read asynchronously, so this synchronous read is allowed.
            JSMComunication.InitPort(_modem.StandardOutput.ReadLine());
            JSMComunication.OpenPort();
        }

        /// <summary>Runs a stand-in of stubs/ with python3.</summary>
        internal static Process Python(string script, params string[] argomenti)
        {
            string radice = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up from the test binaries' folder until one holds stubs. TrimEnd('/') is
            // needed because GetDirectoryName("/x/bin/") returns "/x/bin", while
            // GetDirectoryName("/x/bin") returns "/x".
            while (!Directory.Exists(Path.Combine(radice, "stubs")))
                radice = Path.GetDirectoryName(radice.TrimEnd('/'));
            // Each argument is wrapped in double quotes, so paths with spaces reach the script as
            // single arguments.
            ProcessStartInfo psi = new ProcessStartInfo("python3", "\"" + Path.Combine(radice, "stubs", script) + "\" \"" + string.Join("\" \"", argomenti) + "\"");
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            psi.RedirectStandardError = true;
            Process p = Process.Start(psi);
            // Reading stderr asynchronously keeps that pipe drained and raises ErrorDataReceived,
            // which the PDU test listens to.
            p.BeginErrorReadLine();
            return p;
        }

        public void Dispose()
        {
            // The port is closed before modem.py is killed, and the folder is deleted last, after
            // the working directory has moved off it.
            JSMComunication.SerialPort.Close();
            _modem.Kill();
            Environment.CurrentDirectory = _cwd;
            Directory.Delete(_cartella, true);
        }

        // Sends an Invalidi certificate (id 12, doctor BNCLCU70A01F205X) with the given PIN and reads
        // the reply back as Main.ReceiveSms does.
        private static SMSResponse InviaCertificato(string pin)
        {
            SMSEncapsulation smsEnc = new SMSEncapsulation();
            Encryption enc = new Encryption();
            // The '#'-joined layout is what SplitDati takes as dati. RijndaelEncrypt reads kpsms_
            // from the working folder, so this only works after the constructor has changed
            // directory.
            string dati = string.Join("#", enc.RijndaelEncrypt("ROSSI"), enc.RijndaelEncrypt("MARIO"), "M",
                enc.RijndaelEncrypt("RSSMRA80A01H501U"), enc.RijndaelEncrypt("01/01/1980"), enc.RijndaelEncrypt("H501"), "RM",
                enc.RijndaelEncrypt("80380000001234567890"), "201", "anamnesi", "obiettivita", "diagnosi", "250;;;;;", "",
                "C1;", "terapia", "FR1;", "ROMA", "05/03/2026", "BIANCHI", "LUCA", "4567", "MI");

            // SplitDati can yield several SMS, and each must be accepted by the modem before the
            // reply is read.
            foreach (object sms in smsEnc.SplitDati(smsEnc.InpsKeyInvalidi, pin, dati, "BNCLCU70A01F205X", "12", TipoServizio.SUBMIT))
                Assert.True(JSMComunication.SendSmsWithPdu(NumeroInps, sms.ToString()));

            Dictionary<string, string[]> ricevuti;
            Assert.True(JSMComunication.GetAllSmsNoRead(out ricevuti));
            // The reply text is the sixth comma-separated field, between its first pair of double
            // quotes. TrimEnd removes any trailing run of 'O' and 'K' characters, so "ABCOK"
            // becomes "ABC".
            return smsEnc.ParseResponse(smsEnc.InpsKeyInvalidi,
                ricevuti["SM"][0].Split(',')[5].Split('"')[1].TrimEnd("OK".ToCharArray()));
        }

        [Fact]
        public void CertificatoInviatoPerSms_RispostaConProtocollo()
        {
            SMSResponse risposta = InviaCertificato("12345678");

            Assert.Equal("BNCLCU70A01F205X", risposta.CodiceFiscale);
            Assert.Equal("12", risposta.IdCertificato);
            Assert.Equal(TipoServizio.SUBMIT, risposta.Servizio);
            Assert.NotEmpty(risposta.ProtocolloCertificato);
            Assert.Equal("SUBMIT OK " + risposta.ProtocolloCertificato, risposta.Esito);
        }

        [Fact]
        public void PinErrato_RispostaKoSenzaProtocollo()
        {
            SMSResponse risposta = InviaCertificato("00000000");

            // ToString("G") gives the enum member's name, which is the form the KO reply carries.
            Assert.StartsWith("KO " + ErrorCode.AUTENTICAZIONEERRATA.ToString("G"), risposta.Esito);
            Assert.Equal("", risposta.ProtocolloCertificato);
            Assert.Equal("12", risposta.IdCertificato);
        }

        [Fact]
        public void TestCom_PortaCheNonSiApre_NonHaIlModem()
        {
            // A listed port that is gone (a stick taken out) is probed like any other.
            Assert.False(JSMComunication.TestCom(Path.Combine(_cartella, "ttyUSB9")));
            Assert.True(JSMComunication.TestCom(JSMComunication.SerialPort.PortName));
        }

        [Fact]
        public void SmsInPdu_ConAccenti_IlModemLoLeggeComeScritto()
        {
            // The modem logs each SMS it decodes on its standard error.
            ManualResetEvent letto = new ManualResetEvent(false);
            // The handler is attached before sending, so the log line cannot be missed. EndsWith
            // compares the exact accented text that modem.py decoded.
            _modem.ErrorDataReceived += (s, e) =>
            {
                if (e.Data != null && e.Data.EndsWith("SMS a +393331234567 'Più tardi, è già lì'"))
                    letto.Set();
            };

            Assert.True(JSMComunication.SendSmsWithPdu("+393331234567", "Più tardi, è già lì"));
            Assert.True(letto.WaitOne(5000));
        }

        [Fact]
        public void GetCredito_AsksTheOperatorBySms_AndReadsTheReply()
        {
            Assert.True(JSMComunication.VerifyCoverage());
            // VerifyCoverage runs first. The expected credit uses a decimal comma and a trailing
            // space, exactly as GetCredito returns it.
            Assert.Equal("10,00 ", JSMComunication.GetCredito());
        }
    }
}
