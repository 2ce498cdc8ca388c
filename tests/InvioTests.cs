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
        private string[] SmsInviati()
        {
            return File.ReadAllLines(Path.Combine(cartella, "LOG", "SmsInviati.txt"));
        }

        [Fact]
        public void InviaInvalidi_ProcessoChiusoPinSmsCifrati_Accettato()
        {
            // A modem manager (WINDEXE) holds the port: the process list closes it.
            string wind = Path.Combine(cartella, "SendMedWind");
            File.Copy("/bin/sleep", wind);
            Process manager = Process.Start(wind, "120");
            Clic("Invalidi");
            CompilaInvalidi();

            Clic("cmdInviaCert");
            AttendiEsito();

            Assert.Equal(new[] { "SendMedWind" }, dialoghi.Processi);
            Assert.True(manager.WaitForExit(5000));
            DataRow riga = DBAccess.LoadDati(CfMedico).Rows[0];
            string numero = riga["numeroCertificato"].ToString();
            Assert.StartsWith(DateTime.Today.Year + "IN", numero);
            Assert.Equal("SUBMIT OK " + numero, riga["esitoInvio"]);
            Assert.NotEqual("", riga["dataOraInvio"].ToString());
            Assert.Contains("Attendere il messaggio di esito", dialoghi.Messaggi[0]);
            Assert.Contains("Il certificato è stato accettato.", dialoghi.Messaggi[1]);
            Assert.Contains(numero, dialoghi.Messaggi[1]);
            // A header and the data in parts of at most 90 characters, the patient's data encrypted.
            string[] sms = SmsInviati();
            Assert.Contains(")Z9W9(00", sms[0]);
            Assert.True(sms.Length > 2);
            Assert.DoesNotContain(sms, s => s.Contains("ROSSI") || s.Contains("RSSMRA80A01H501U"));
            Assert.True(Campo<Panel>(main, "panelMenuMain").Visible);
        }
    }
}
