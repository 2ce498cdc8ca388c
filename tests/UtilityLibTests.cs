/*
 * Tests the utility library's certificate XML building and reply parsing, its Rijndael and RSA
 * encryption, and its file logger, each class calling the library directly with fixed inputs.
 * Logger keeps its file path and size limit in static properties, so every logger test sets both
 * before logging and reads the resulting file back. The encryption tests write key files to
 * temporary paths or to a temporary working folder, which the RSA test restores afterwards.
 */
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Xml;
using DataType;
using UtilityLib;
using Xunit;

// Logger, LoggerMT and DBAccess keep static state: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SendMedClient.Tests
{
    /// <summary>
    /// Builds certificate XML for two certificate types, then checks chosen fields through XPath;
    /// also checks how the reply from the service is turned into one line.
    /// </summary>
    public class XmlParserTests
    {
        [Fact]
        public void CreateXmlCertificato_InvalidiCivili_WritesPatientFlagsAndCodes()
        {
            // Fields are given as they might arrive from a form; the name and the ICD9 code carry
            // surrounding spaces so that trimming can be checked.
            CertificatoInvalidiCivili cert = new CertificatoInvalidiCivili();
            cert.CodiceUnivoco = "123";
            cert.NomePaziente = " MARIO "; cert.CognomePaziente = "ROSSI"; cert.CfPaziente = "RSSMRA80A01H501U";
            cert.SessoPaziente = "M"; cert.DataNascitaPaziente = "1/1/1980"; cert.LuogoNascitaPaziente = "ROMA";
            cert.TesseraSanitariaPaziente = "H501";
            cert.CognomeMedico = "BIANCHI"; cert.NomeMedico = "LUCA"; cert.CfMedico = "BNCLCU70A01F205X";
            cert.NumeroIscrizioneOrdineMedico = "4567"; cert.ProvinciaAlbo = "MI";
            cert.AslAppartenenzaPaziente = "201"; cert.Anamnesi = "a"; cert.Obiettivita = "o"; cert.Diagnosi = "d";
            // CodiciBool is a semicolon-separated list; with C1 and C4 the document is expected to
            // mark IsNonDeambulante and IsIntrasportabilita true while IsNeoplastica stays false.
            cert.Terapia = "t"; cert.DataCertificato = "5/3/2026"; cert.LuogoCertificato = "ROMA"; cert.CodiciBool = "C1;C4";
            cert.ListaCodici.Add(new CodiceICD9 { Codice = " 250.0 " });
            cert.ListaTipoDomanda.Add("INV");

            XmlDocument doc = new XmlDocument();
            // Loading the output into an XmlDocument makes a malformed string fail here, before
            // any assertion; the // paths find elements at any depth.
            doc.LoadXml(new XmlParser().CreateXmlCertificato(cert));

            Assert.Equal("InvCiv2010", doc.DocumentElement.Name);
            // Expected without the spaces given above, so the builder must trim the name.
            Assert.Equal("MARIO", doc.SelectSingleNode("//Anagrafica/Nome").InnerText);
            Assert.Equal("1980-01-01", doc.SelectSingleNode("//Anagrafica/DataNascita").InnerText);
            Assert.Equal("true", doc.SelectSingleNode("//IsNonDeambulante").InnerText);
            Assert.Equal("true", doc.SelectSingleNode("//IsIntrasportabilita").InnerText);
            Assert.Equal("false", doc.SelectSingleNode("//IsNeoplastica").InnerText);
            Assert.Equal("250.0", doc.SelectSingleNode("//ICD9/Item/Codice").InnerText);
            Assert.Equal("6", doc.SelectSingleNode("//Provenienza/CodiceOperatore").InnerText);
        }

        [Fact]
        public void CreateXmlCertificato_Malattia_WritesDoctorWorkerAndCertificate()
        {
            CertificatoMalati cert = new CertificatoMalati();
            cert.CfMedico = "BNCLCU70A01F205X"; cert.CognomeMedico = "BIANCHI"; cert.NomeMedico = "LUCA";
            cert.Regione = "120"; cert.AslAppartenzaMedico = "201";
            cert.CfPaziente = "RSSMRA80A01H501U"; cert.CognomePaziente = "ROSSI"; cert.NomePaziente = "MARIO";
            cert.SessoPaziente = "M"; cert.DataNascitaPaziente = "01/01/1980"; cert.LuogoNascitaPaziente = "H501";
            cert.ProvinciaNascitaPaziente = "RM"; cert.ViaResidenza = "VIA ROMA 1"; cert.Cap = "00100";
            cert.ComuneResidenza = "H501"; cert.ProvResidenza = "RM";
            cert.Data = "14/12/2026"; cert.DataAmmalatoStart = "14/12/2026"; cert.DataAmmalatoEnd = "18/12/2026";
            // Visit type and treatment are given as words and are expected in the XML as the
            // single letters A and I.
            cert.TipoVisita = "Ambulatoriale"; cert.Trattamento = "Inizio"; cert.CodiceNosologico = " 487.1 ";
            cert.DescrPatologia = "INFLUENZA";

            XmlDocument doc = new XmlDocument();
            doc.LoadXml(new XmlParser().CreateXmlCertificato(cert));

            // LocalName leaves out any namespace prefix the root element may carry.
            Assert.Equal("invioCertificato", doc.DocumentElement.LocalName);
            Assert.Equal("BNCLCU70A01F205X", doc.SelectSingleNode("//medico/codiceFiscale").InnerText);
            Assert.Equal("ROSSI", doc.SelectSingleNode("//lavoratore/cognome").InnerText);
            Assert.Equal("2026-12-18", doc.SelectSingleNode("//certificato/dataFine").InnerText);
            Assert.Equal("A", doc.SelectSingleNode("//certificato/visita").InnerText);
            Assert.Equal("I", doc.SelectSingleNode("//certificato/tipoCertificato").InnerText);
            Assert.Equal("487.1", doc.SelectSingleNode("//certificato/codiceDiagnosi").InnerText);
        }

        [Fact]
        public void ParseXmlCertificatoOutput_GivesNumberAndEsito()
        {
            XmlParser parser = new XmlParser();
            // With no Errore elements the result is the number, the separator and "OK ". With two
            // errors it is "987;KO E1 E2 ", each error followed by a space.
            Assert.Equal("987;OK ", parser.ParseXmlCertificatoOutput("<Esito><NumeroUnivoco>987</NumeroUnivoco></Esito>", ";"));
            Assert.Equal("987;KO E1 E2 ", parser.ParseXmlCertificatoOutput(
                "<Esito><NumeroUnivoco>987</NumeroUnivoco><Errore>E1</Errore><Errore>E2</Errore></Esito>", ";"));
            // An empty NumeroUnivoco drops both the number and the separator, leaving only the KO
            // part.
            Assert.Equal("KO E1 ", parser.ParseXmlCertificatoOutput("<Esito><NumeroUnivoco/><Errore>E1</Errore></Esito>", ";"));
        }
    }

    public class EncryptionTests
    {
        [Fact]
        public void Rijndael_RoundTripsWithKeyFile_AndDependsOnTheKey()
        {
            // Two separate temporary key files, so each Encryption instance reads its own key.
            string keyA = Path.GetTempFileName(), keyB = Path.GetTempFileName();
            File.WriteAllBytes(keyA, new byte[32]);
            // The second key differs from the first in a single byte, so the last assertion shows
            // that the ciphertext depends on the key file's contents.
            byte[] other = new byte[32]; other[0] = 1;
            File.WriteAllBytes(keyB, other);

            string cipher = new Encryption(keyA).RijndaelEncrypt("RSSMRA80A01H501U|12345");

            // Encrypting must change the text, and decrypting with the same key file must restore
            // it exactly.
            Assert.NotEqual("RSSMRA80A01H501U|12345", cipher);
            Assert.Equal("RSSMRA80A01H501U|12345", new Encryption(keyA).RijndaelDecrypt(cipher));
            // Spaces stand for '+' in Base64 that went through an SMS.
            Assert.Equal("RSSMRA80A01H501U|12345", new Encryption(keyA).RijndaelDecrypt(cipher.Replace("+", " ")));
            // The same plaintext under the other key must give a different ciphertext.
            Assert.NotEqual(cipher, new Encryption(keyB).RijndaelEncrypt("RSSMRA80A01H501U|12345"));
        }

        [Fact]
        public void Rsa_NewKeys_DecryptWhatTheyEncrypt()
        {
            // The key files are written in the working folder.
            string cwd = Environment.CurrentDirectory;
            Environment.CurrentDirectory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "smrsa" + Guid.NewGuid().ToString("N"))).FullName;
            try
            {
                Encryption enc = new Encryption();
                // AssignNewKeyRSA is private, so reflection calls it to create a key pair before
                // encrypting.
                typeof(Encryption).GetMethod("AssignNewKeyRSA", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(enc, null);

                Assert.Equal("RSSMRA80A01H501U", enc.RSADecrypt(enc.RSAEncrypt("RSSMRA80A01H501U")));
            }
            finally
            {
                // Restored in finally so that a failed assertion does not leave later tests
                // running in the temporary folder.
                Environment.CurrentDirectory = cwd;
            }
        }
    }

    public class LoggerTests
    {
        [Fact]
        public void Log_WritesEntryToFile()
        {
            string path = Path.Combine(Path.GetTempPath(), "smlog" + Guid.NewGuid().ToString("N") + ".txt");
            // PathFile and LogSize are static and shared, so each test sets its own unique file
            // before logging.
            Logger.PathFile = path;
            // 52428800 bytes is 50 × 1024 × 1024, so a few short entries never reach the limit and
            // no new file is started.
            Logger.LogSize = 52428800;

            Logger.Log(new LogEntry(DateTime.Now, "Main.Test", "voce di prova"));

            // Each entry is written as its source, a colon and a space, then the message.
            Assert.Contains("Main.Test: voce di prova", File.ReadAllText(path));
        }

        [Fact]
        public void ReadLog_GivesTheEntriesLineByLine()
        {
            string path = Path.Combine(Path.GetTempPath(), "smlog" + Guid.NewGuid().ToString("N") + ".txt");
            Logger.PathFile = path;
            Logger.LogSize = 52428800;

            Logger.Log(new LogEntry(DateTime.Now, "Main.Test", "prima voce"));
            Logger.Log(new LogEntry(DateTime.Now, "Main.Test", "seconda voce"));

            // ReadLog must return the file's whole text unchanged, with both entries in the order
            // they were written.
            Assert.Equal(File.ReadAllText(path), Logger.ReadLog());
        }

        [Fact]
        public void Log_PastLogSize_GoesOnInAFileDatedInTheSameFolder()
        {
            // A folder name with a dot, a file name without one.
            string cartella = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "sm.log" + Guid.NewGuid().ToString("N"))).FullName;
            Logger.PathFile = Path.Combine(cartella, "log");
            // A 10-byte limit is smaller than one entry, so the second Log finds the file already
            // too large and switches PathFile to a new file.
            Logger.LogSize = 10;

            Logger.Log(new LogEntry(DateTime.Now, "Main.Test", "prima voce"));
            Logger.Log(new LogEntry(DateTime.Now, "Main.Test", "seconda voce"));

            // The new path must keep the dotted folder whole and add an underscore suffix after
            // the file name "log"; the second entry must land in that file.
            Assert.StartsWith(Path.Combine(cartella, "log_"), Logger.PathFile);
            Assert.Contains("Main.Test: seconda voce", File.ReadAllText(Logger.PathFile));
        }
    }
}
