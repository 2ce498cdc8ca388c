/*
 * Sends and cancels certificates end to end from Main. Each test clicks Invia or Annulla, waits
 * with AttendiEsito, and then checks the recorded message boxes, the outcome columns read back
 * through DBAccess, and the SMS lines that the modem side appends to LOG/SmsInviati.txt under
 * cartella. Servizio changes the service's behaviour and Cifratura the cipher mode before the
 * click. ModemTests.Python runs inps.py to provision keys, which the cipher tests use to make the
 * first request fail and a second one succeed.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DataType;
using Xunit;

namespace SendMedClient.Tests
{
    /// <summary>
    /// Invia and Annulla from Main to the INPS stand-in and back: the process list, the PIN, the
    /// SMS through the stand-in modem, and the reply read by Main's reply worker.
    /// </summary>
    public class InvioTests : Programma
    {
        /// <summary>
        /// Every SMS sent so far, one per line, read afresh on each call.
        /// </summary>
        private string[] SmsInviati()
        {
            return File.ReadAllLines(Path.Combine(cartella, "LOG", "SmsInviati.txt"));
        }

        [Fact]
        public void InviaInvalidi_ProcessoChiusoPinSmsCifrati_Accettato()
        {
            // A modem manager (WINDEXE) holds the port: the process list closes it.
            string wind = Path.Combine(cartella, "SendMedWind");
            // Copying the sleep binary under this name gives a running process with that name,
            // which the send must find and close.
            File.Copy("/bin/sleep", wind);
            Process manager = Process.Start(wind, "120");
            Clic("Invalidi");
            CompilaInvalidi();

            Clic("cmdInviaCert");
            AttendiEsito();

            // Processi holds the names of the processes the program listed for closing: only this
            // one.
            Assert.Equal(new[] { "SendMedWind" }, dialoghi.Processi);
            // The process was started to sleep 120 seconds, so an exit within 5 seconds can only
            // come from the program closing it.
            Assert.True(manager.WaitForExit(5000));
            DataRow riga = DBAccess.LoadDati(CfMedico).Rows[0];
            string numero = riga["numeroCertificato"].ToString();
            // The number starts with the current year and IN for Invalidi; the Malattia tests
            // expect MA.
            Assert.StartsWith(DateTime.Today.Year + "IN", numero);
            Assert.Equal("SUBMIT OK " + numero, riga["esitoInvio"]);
            Assert.NotEqual("", riga["dataOraInvio"].ToString());
            // Message 0 is the waiting notice and message 1 the outcome, which also contains the
            // number.
            Assert.Contains("Attendere il messaggio di esito", dialoghi.Messaggi[0]);
            Assert.Contains("Il certificato è stato accettato.", dialoghi.Messaggi[1]);
            Assert.Contains(numero, dialoghi.Messaggi[1]);
            // A header and the data in parts of at most 90 characters, the patient's data encrypted.
            string[] sms = SmsInviati();
            Assert.Contains(")Z9W9(00", sms[0]);
            Assert.True(sms.Length > 2);
            // No SMS line contains the patient's surname or tax code in clear.
            Assert.DoesNotContain(sms, s => s.Contains("ROSSI") || s.Contains("RSSMRA80A01H501U"));
            // After an accepted send, Main goes back to the main menu.
            Assert.True(Campo<Panel>(main, "panelMenuMain").Visible);
        }

        [Theory]
        [InlineData("87654321", "", "80380000001234567890", "AUTENTICAZIONEERRATA", "Si è verificato un errore durante l'autenticazione.")]
        [InlineData("12345678", "versioniclient = 11", "80380000001234567890", "CLIENTNONVALIDO", "Il client che si usa non è più valido.")]
        [InlineData("12345678", "", "8038000000123456789", "FASEACCETTAZIONE", "durante la fase di accettazione del centro servizi")]
        public void InviaInvalidi_Rifiutato_MessaggioDelCodiceEdEsito(string pin, string servizio, string tessera, string codice, string messaggio)
        {
            // Each case changes a single thing: a wrong PIN, a client-version setting of the
            // service, or a card number with 19 digits instead of 20. Each one expects its own KO
            // code.
            dialoghi.Pin = pin;
            Servizio(servizio);
            Clic("Invalidi");
            CompilaInvalidi();
            Testo(main.UcNuovoCertificatoInvalidi, "txtCodTesseraSanitaria", tessera);

            Clic("cmdInviaCert");
            AttendiEsito();

            // Only the waiting notice and the error are shown; no retry takes place.
            Assert.Equal(2, dialoghi.Messaggi.Count);
            Assert.Contains(messaggio, dialoghi.Messaggi[1]);
            Assert.Contains("Errore: KO " + codice, dialoghi.Messaggi[1]);
            DataRow riga = DBAccess.LoadDati(CfMedico).Rows[0];
            Assert.StartsWith("KO " + codice, riga["esitoInvio"].ToString());
            // A rejection stores the KO outcome but leaves the number empty.
            Assert.Equal("", riga["numeroCertificato"].ToString());
        }

        [Fact]
        public void InviaMalattia_ServizioNonDisponibile_MessaggioAlMedico()
        {
            Servizio("disponibile = no");
            Clic("Malattia");
            CompilaMalattia();

            Clic("cmdInviaCert");
            AttendiEsito();

            Assert.Equal(2, dialoghi.Messaggi.Count);
            Assert.Contains("Il servizio non è disponibile riprovare in seguito.", dialoghi.Messaggi[1]);
            Assert.Contains("NON DISPONIBILE", dialoghi.Messaggi[1]);
        }

        [Fact]
        public void InviaInvalidi_CifraturaErrata_RigeneratoERinviato_Accettato()
        {
            // Cipher mode 2 with an "SMS Auth Token.cer" of a key the service no longer holds...
            Cifratura("2");
            string vecchio = Path.Combine(cartella, "vecchio");
            // Provisioning into a separate folder produces a certificate whose key the service no
            // longer holds after the second provisioning into cartella.
            ModemTests.Python("inps.py", "--provision", vecchio, "--stato", vecchio).WaitForExit();
            File.Copy(Path.Combine(vecchio, "SMS Auth Token.cer"), Path.Combine(cartella, "SMS Auth Token.cer"), true);
            // ...renewed while the reply is awaited.
            dialoghi.Prima("Attendere il messaggio di esito", () => ModemTests.Python("inps.py", "--provision", cartella, "--stato", cartella).WaitForExit());
            Clic("Invalidi");
            CompilaInvalidi();

            Clic("cmdInviaCert");
            AttendiEsito();

            Assert.Equal(2, dialoghi.Messaggi.Count);
            Assert.Contains("Il certificato è stato accettato.", dialoghi.Messaggi[1]);
            DataRow riga = DBAccess.LoadDati(CfMedico).Rows[0];
            Assert.Equal("SUBMIT OK " + riga["numeroCertificato"], riga["esitoInvio"]);
            // Two requests, each with the two headers of mode 2.
            Assert.Equal(4, SmsInviati().Count(s => s.Contains(")Z9W9(0") && s.Contains("00001102")));
        }

        [Fact]
        public void InviaMalattia_CifraturaErrata_RigeneratoDallaRigaERinviato_Accettato()
        {
            Cifratura("2");
            string vecchio = Path.Combine(cartella, "vecchio");
            ModemTests.Python("inps.py", "--provision", vecchio, "--stato", vecchio).WaitForExit();
            File.Copy(Path.Combine(vecchio, "SMS Auth Token.cer"), Path.Combine(cartella, "SMS Auth Token.cer"), true);
            dialoghi.Prima("Attendere il messaggio di esito", () => ModemTests.Python("inps.py", "--provision", cartella, "--stato", cartella).WaitForExit());
            Clic("Malattia");
            CompilaMalattia();

            Clic("cmdInviaCert");
            AttendiEsito();

            Assert.Contains("Il certificato è stato accettato.", dialoghi.Messaggi[1]);
            DataRow riga = DBAccess.LoadDatiMalattia(CfMedico).Rows[0];
            Assert.StartsWith(DateTime.Today.Year + "MA", riga["numeroCertificato"].ToString());
            // The same count as for Invalidi: two requests, each with the two headers of mode 2.
            Assert.Equal(4, SmsInviati().Count(s => s.Contains(")I7Y4(") && s.Contains("00001102")));
        }

        [Fact]
        public void InviaInvalidi_VersioneClient_CertificatoAzzerato_RinviatoDallaListaConIlCertificatoRsa_Accettato()
        {
            // With cifratura1 turned off, the first attempt ends with a request to resend, and
            // both the outcome and the send time are left empty.
            Servizio("cifratura1 = no");
            Clic("Invalidi");
            CompilaInvalidi();
            Clic("cmdInviaCert");
            AttendiEsito();

            Assert.Contains("Provare a reinviare il certificato", dialoghi.Messaggi[1]);
            DataRow riga = DBAccess.LoadDati(CfMedico).Rows[0];
            Assert.Equal("", riga["esitoInvio"].ToString() + riga["dataOraInvio"]);

            // Reopened from the list and sent again, now in cipher mode 2.
            Lista<ListaCertificatiInvalidi>("tSMListaInvalidi", lista => Riapri(lista, 0));
            Clic("cmdInviaCert");
            AttendiEsito();

            // Messages 2 and 3 belong to the second send: its waiting notice and its acceptance.
            Assert.Contains("Il certificato è stato accettato.", dialoghi.Messaggi[3]);
            riga = DBAccess.LoadDati(CfMedico).Rows[0];
            Assert.Equal("SUBMIT OK " + riga["numeroCertificato"], riga["esitoInvio"]);
            Assert.Equal(2, SmsInviati().Count(s => s.Contains("00001102")));
        }

        [Fact]
        public void AnnullaMalattia_InviatoRiapertoDallaLista_AnnullOk_BarratoNellaLista()
        {
            Clic("Malattia");
            CompilaMalattia();
            Clic("cmdInviaCert");
            AttendiEsito();
            Assert.Contains("Il certificato è stato accettato.", dialoghi.Messaggi[1]);
            string numero = DBAccess.LoadDatiMalattia(CfMedico).Rows[0]["numeroCertificato"].ToString();
            Assert.StartsWith(DateTime.Today.Year + "MA", numero);

            Lista<ListaCertificatiMalattia>("tSMListaMalattia", lista => Riapri(lista, 0));
            // On the sent certificate reopened from the list, the cancellation button is both
            // visible and enabled.
            Button annulla = Campo<Button>(main.UcNuovoCertificatoMalattia, "bAnnulla");
            Assert.True(annulla.Visible && annulla.Enabled);
            annulla.PerformClick();
            AttendiEsito();

            // Skip(2) drops the send's own two messages. What remains is the confirmation, the
            // request notice with the number, and the final outcome.
            Assert.Equal(new[] { "Si sta procedendo con l'Annullamento del Certificato, Continuare? ",
                                 "E' stata inoltrata la richiesta di Annullamento per il certificato " + numero + Environment.NewLine + "A breve riceverà un messaggio di esito ",
                                 "Il certificato è stato Annullato!" }, dialoghi.Messaggi.Skip(2));
            // The request: header with TipoServizio ANNULL (1), then the number, the patient and the date.
            Assert.Contains(SmsInviati(), s => s.Contains(")I7Y4(00") && s.Contains("000011011"));
            Assert.True(Boolean.Parse(DBAccess.LoadDatiMalattia(CfMedico).Rows[0]["Annullato"].ToString()));
            // Once the certificate is annulled, the form disables the cancellation button.
            Assert.False(annulla.Enabled);

            bool barrato = false;
            Lista<ListaCertificatiMalattia>("tSMListaMalattia", lista =>
            {
                // The number cell of an annulled certificate uses a strikeout font. No row is
                // reopened here, so the list window is closed explicitly.
                barrato = Campo<DataGridView>(lista, "dgvCertificati")["NumeroCertificato", 0].Style.Font.Strikeout;
                lista.Close();
            });
            Assert.True(barrato);
        }
    }
}
