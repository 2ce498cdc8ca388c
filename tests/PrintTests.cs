/*
 * Prints a numbered certificate of each kind from a fresh database holding one doctor. The test
 * opens that doctor's list form, selects its row and clicks btnReload, and Main's own handler then
 * loads the certificate into its control. PrintAttestato writes the PDF into the current
 * directory. The PDF is read into memory with iTextSharp and deleted, and its form fields are
 * compared with the stored data.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DataType;
using iTextSharp.text.pdf;
using UtilityLib;
using Xunit;

namespace SendMedClient.Tests
{
    // Stampa (btnPrint → PrintAttestato) of a numbered certificate of each kind, reopened from its
    // list into Main's certificate control; the PDF's form fields are read back.
    public class PrintTests : IDisposable
    {
        /// <summary>
        /// The same code is used for the doctor row, main.IdMedico and lista.IdMedico, and it is
        /// stored with each certificate, so the list finds exactly one row.
        /// </summary>
        private const string CfMedico = "BNCLCU70A01F205X";
        private readonly Main main;

        public PrintTests()
        {
            // A fresh dbMed.mdb, it-IT culture and DBAccess.InitDB, as for DBAccessTests.
            new DBAccessTests();
            // PrintAttestato reads the template from, and writes the PDF to, the current directory.
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            // The doctor is inserted before GetPPMedico reads its credentials back, and before any
            // certificate refers to it.
            DBAccess.InsertMedico("LUCA", "BIANCHI", CfMedico, "4567", "MI", "pp1", "MILANO", "01/01/1970", "MI", "M", "030", "030321");

            main = new Main();
            // What the login (UCLogin.Start) and Main_Load set up before a list is opened.
            main.IdMedico = CfMedico;
            main.CredenzialiMedico = DBAccess.GetPPMedico(CfMedico);
            // The combos are filled before a certificate is loaded into the controls.
            main.UcNuovoCertificatoInvalidi.InitCombo();
            main.UcNuovoCertificatoMalattia.InitCombo();
        }

        public void Dispose()
        {
            main.Dispose();
        }

        [Fact]
        public void Invalidi_RiapertoDallaLista_StampaIlNumeroEIDati()
        {
            string id = DBAccess.InsertDati(false, null, "ROSSI", "MARIO", "M", "RSSMRA80A01H501U", "01/01/1980", "ROMA", "RM", "80380", "120201",
                "anamnesi", "obiettivita", "diagnosi", "terapia", "250.00;;;;;", "C1;", "FR1;FR4;", "ROMA", "13/12/2025",
                "BIANCHI", "LUCA", "4567", CfMedico, "ulteriore", "MI");
            // UpdateEsito stores protocol "123456" with an OK outcome on the row whose id
            // InsertDati returned. The printed numero_certificato is expected to carry that
            // number.
            DBAccess.UpdateEsito(id, "123456", "OK", TipoCertificato.Invalidi);

            ListaCertificatiInvalidi lista = new ListaCertificatiInvalidi(new LoggerMT());
            lista.IdMedico = CfMedico;
            // The handler is private to Main, so it is bound by name. A name that differs from
            // Main's method makes Delegate.CreateDelegate throw ArgumentException.
            lista.reloadCertificatoEvent += Gestore("certificati_reloadCertificatoInvalidiEvent");
            AcroFields campi = RiapriEStampa(lista, main.UcNuovoCertificatoInvalidi);

            Assert.Equal("123456", campi.GetField("numero_certificato"));
            Assert.Equal("ROSSI", campi.GetField("cognome"));
            Assert.Equal("RSSMRA80A01H501U", campi.GetField("codice_fiscale"));
            Assert.Equal("INVALIDITA',HANDICAP", campi.GetField("tipo_certificato"));
            Assert.Equal("13/12/2025", campi.GetField("data"));
        }

        [Fact]
        public void Malattia_RiapertoDallaLista_StampaIlNumeroEIDati()
        {
            VisualCert cert = new VisualCert();
            cert.Cognome = "VERDI"; cert.Nome = "ANNA"; cert.Sesso = "F"; cert.CF = "VRDNNA85M41H501Z"; cert.DataNascita = "01/08/1985";
            cert.CfMedico = CfMedico; cert.CognomeMedico = "BIANCHI"; cert.NomeMedico = "LUCA"; cert.ASLAppartenzaMedico = "030321";
            cert.Data = "14/12/2025"; cert.DataAmmalatoStart = "14/12/2025"; cert.DataAmmalatoEnd = "18/12/2025";
            cert.Trattamento = "Cont"; cert.TipoVisita = "Amb"; cert.CodiceNosologico = "487.1"; cert.DescrPatologia = "INFLUENZA";
            cert.ViaResidenza = "VIA APPIA"; cert.NumResidenza = "12"; cert.ComuneResidenza = "ROMA"; cert.CAP = "00185";
            // The id returned by InsertDatiMalattia lets UpdateEsito give this row protocol
            // "654321".
            string id = DBAccess.InsertDatiMalattia(cert);
            DBAccess.UpdateEsito(id, "654321", "OK", TipoCertificato.Malattia);

            ListaCertificatiMalattia lista = new ListaCertificatiMalattia(new LoggerMT());
            lista.IdMedico = CfMedico;
            lista.reloadCertificatoEvent += Gestore("certificati_reloadCertificatoMalattiaEvent");
            AcroFields campi = RiapriEStampa(lista, main.UcNuovoCertificatoMalattia);

            Assert.Equal("654321", campi.GetField("F[0].P1[0].atte_protocollo[0]"));
            Assert.Equal("VERDI", campi.GetField("F[0].P1[0].atte_lavo_cogno[0]"));
            Assert.Equal("VRDNNA85M41H501Z", campi.GetField("F[0].P1[0].cert_lavo_cf[0]"));
            // The PDF joins house number and street as number, comma and street: "12" and "VIA
            // APPIA" become "12, VIA APPIA".
            Assert.Equal("12, VIA APPIA", campi.GetField("F[0].P1[0].atte_lavo_indreside[0]"));
            Assert.Equal("00185", campi.GetField("F[0].P1[0].atte_lavo_capreside[0]"));
            Assert.Equal("18/12/2025", campi.GetField("F[0].P1[0].atte_prog_al[0]"));
            Assert.Equal("487.1", campi.GetField("F[0].P1[0].cert_prog_codnos[0]"));
            // The expected ASL is the last three characters of ASLAppartenzaMedico: "030321" gives
            // "321".
            Assert.Equal("321", campi.GetField("F[0].P1[0].atte_medi_asl[0]"));
            // Trattamento "Cont" must tick only the continuation box, so the start box must not
            // hold "1".
            Assert.Equal("1", campi.GetField("F[0].P1[0].atte_prog_ctrl_cont[0]"));
            Assert.NotEqual("1", campi.GetField("F[0].P1[0].atte_prog_ctrl_inizio[0]"));
        }

        // Main's own handler of the list's reloadCertificatoEvent (ReloadCert, then ShowCertificato).
        private ReloadCertificato Gestore(string nome)
        {
            // Binds Main's private instance method to the main of this test, so the list raises
            // the same handler Main would attach.
            return (ReloadCertificato)Delegate.CreateDelegate(typeof(ReloadCertificato), main, nome);
        }

        // The list shows the doctor's certificates; its one row is selected and "Vedi Certificato"
        // pressed. The attestation is then printed as btnPrint does and its fields read back.
        private static AcroFields RiapriEStampa(Form lista, UCGenericCertificato certificato)
        {
            // Show creates the handles and fills dgvCertificati. Controls.Find searches nested
            // controls because its second argument is true.
            lista.Show();
            ((DataGridView)lista.Controls.Find("dgvCertificati", true)[0]).Rows[0].Selected = true;
            ((Button)lista.Controls.Find("btnReload", true)[0]).PerformClick();

            string path;
            Assert.True(certificato.PrintAttestato(out path, "StampaAttestato"));
            // The bytes are read into memory first, so the file can be deleted at once while the
            // AcroFields stay readable.
            PdfReader pdf = new PdfReader(File.ReadAllBytes(path));
            File.Delete(path);
            return pdf.AcroFields;
        }
    }
}
