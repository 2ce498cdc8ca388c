using System;
using System.Data;
using System.Windows.Forms;
using DataType;
using Xunit;

namespace SendMedClient.Tests
{
    /// <summary>
    /// The certificate screens as the doctor uses them from Main: Nuovo, VerificaDati, Salva,
    /// Cancella campi, Home, Esci.
    /// </summary>
    public class CertificatiTests : Programma
    {
        [Fact]
        public void NuovoInvalidi_ModuloConIDatiDelMedicoEICodici()
        {
            Clic("Invalidi");

            UCNuovoCertificatoInvalidi uc = main.UcNuovoCertificatoInvalidi;
            Assert.Same(uc, main.ActiveCertificato);
            Assert.Equal(CfMedico, Campo<TextBox>(uc, "txtCfMedico").Text);
            Assert.Equal("BIANCHI", Campo<TextBox>(uc, "txtCognomeMedico").Text);
            Assert.Equal("4567", Campo<TextBox>(uc, "txtIscrizioneOrdineMedico").Text);
            Assert.True(Campo<ComboBox>(uc, "cmbAslAppartenenza").Items.Count > 2);
            Assert.True(Abilitato("cmdSalvaCert") && Abilitato("cmdInviaCert"));

            // A code chosen in the first slot is written beside it and opens the second slot.
            ComboBox codice1 = Campo<ComboBox>(uc, "cmbCodice1");
            Assert.False(Campo<ComboBox>(uc, "cmbCodice2").Enabled);
            codice1.SelectedIndex = 2;
            Assert.Equal(((DataRowView)codice1.SelectedItem)["Codice"].ToString(), Campo<TextBox>(uc, "txtCodice1").Text);
            Assert.True(Campo<ComboBox>(uc, "cmbCodice2").Enabled);
        }

        [Fact]
        public void NuovoMalattia_ModuloConIDatiDelMedicoERamoPatologiaCodiceECap()
        {
            Clic("Malattia");

            UCNuovoCertificatoMalattia uc = main.UcNuovoCertificatoMalattia;
            Assert.Same(uc, main.ActiveCertificato);
            Assert.Equal(CfMedico, Campo<TextBox>(uc, "txtCfMedico").Text);
            Assert.Equal("LUCA", Campo<TextBox>(uc, "txtNomeMedico").Text);
            Assert.Equal("120", Campo<TextBox>(uc, "tBRegione").Text);
            Assert.Equal("201", Campo<TextBox>(uc, "tBAslAppartenenza").Text);

            // Ramo → patologia → codice nosologico.
            ComboBox patologia = Campo<ComboBox>(uc, "cBPatologia");
            Assert.False(patologia.Enabled);
            Campo<ComboBox>(uc, "cBRamo").SelectedIndex = 2;
            Assert.True(patologia.Enabled && patologia.Items.Count > 1);
            patologia.SelectedIndex = 1;
            Assert.Equal(DBAccess.SelectCodiceCompleto(patologia.SelectedValue.ToString()).Rows[0][0], Campo<TextBox>(uc, "txtCodice1").Text);

            // Comune → CAP, for the patient and the delegate.
            Testo(uc, "tBComuneResidenza", "Forlì");
            Assert.Equal(2, Campo<ComboBox>(uc, "cBCAP").Items.Count);
            Assert.False(Campo<GroupBox>(uc, "gBDelegato").Enabled);
            Spunta(uc, "cBDelegato");
            Assert.True(Campo<GroupBox>(uc, "gBDelegato").Enabled);
            Testo(uc, "tBComuneDelegato", "ROMA");
            Assert.Equal("00184", Campo<ComboBox>(uc, "cBCAPDelegato").Text);
        }

        [Fact]
        public void VerificaDatiInvalidi_DataDiNascitaMancanteOCfNonCorrispondente_MessaggioENienteSalvato()
        {
            Clic("Invalidi");
            CompilaInvalidi();
            UCNuovoCertificatoInvalidi uc = main.UcNuovoCertificatoInvalidi;
            Testo(uc, "txtDataNascita", "");
            Clic("cmdSalvaCert");
            // The codice fiscale is rebuilt from the data: MARCO is not MARIO.
            Testo(uc, "txtDataNascita", "01/01/1980");
            Testo(uc, "txtNome", "MARCO");
            Clic("cmdSalvaCert");

            Assert.Equal(new[] { "Codice Fiscale del paziente non è corretto! Verificare i dati inseriti!",
                                 "Codice Fiscale del paziente non è corretto! Verificare i dati inseriti!" }, dialoghi.Messaggi);
            Assert.Equal(0, DBAccess.LoadDati(CfMedico).Rows.Count);
        }

        [Fact]
        public void VerificaDatiMalattia_DataDiNascitaMancanteOCfNonCorrispondente_MessaggioENienteSalvato()
        {
            Clic("Malattia");
            CompilaMalattia();
            UCNuovoCertificatoMalattia uc = main.UcNuovoCertificatoMalattia;
            Testo(uc, "txtDataNascita", "");
            Clic("cmdSalvaCert");
            Testo(uc, "txtDataNascita", "01/08/1985");
            Campo<RadioButton>(uc, "optM").Checked = true;
            Clic("cmdSalvaCert");

            Assert.Equal(new[] { "Inserire il campo Data di Nascita del Paziente!",
                                 "Codice Fiscale del paziente non è corretto! Verificare i dati inseriti!" }, dialoghi.Messaggi);
            Assert.Equal(0, DBAccess.LoadDatiMalattia(CfMedico).Rows.Count);
        }

        [Fact]
        public void SalvaInvalidi_NuovoInserito_SalvatoAggiornatoDopoLaDomanda_InviatoRifiutato()
        {
            Clic("Invalidi");
            CompilaInvalidi();
            Clic("cmdSalvaCert");
            Testo(main.UcNuovoCertificatoInvalidi, "txtLuogo", "MILANO");
            Clic("cmdSalvaCert");
            // Once sent, it is no longer overwritten.
            DBAccessTests.Sqlite("UPDATE TABCERTIFICATI SET dataOraInvio = '05/03/2026 10:00:00'");
            Testo(main.UcNuovoCertificatoInvalidi, "txtLuogo", "TORINO");
            Clic("cmdSalvaCert");

            Assert.Equal(new[] { "I dati sono stati salvati.", "Il certificato esiste. " + Environment.NewLine + "Sovrascrivere i dati?", "I dati sono stati aggiornati.",
                                 "Il certificato non può essere modificato " + Environment.NewLine + "in quanto è stato già stato inviato!" }, dialoghi.Messaggi);
            DataTable righe = DBAccess.LoadDati(CfMedico);
            Assert.Equal(1, righe.Rows.Count);
            Assert.Equal("MILANO", DBAccess.LoadCertificato(CfMedico, main.IdCert, TipoCertificato.Ordinario)[17]);
        }

        [Fact]
        public void SalvaMalattia_NuovoInserito_SalvatoAggiornatoDopoLaDomanda()
        {
            Clic("Malattia");
            CompilaMalattia();
            Clic("cmdSalvaCert");
            Testo(main.UcNuovoCertificatoMalattia, "txtLuogo", "MILANO");
            // Cancel keeps what is stored; OK overwrites it.
            dialoghi.Rispondi("Sovrascrivere", DialogResult.Cancel);
            Clic("cmdSalvaCert");
            Assert.Equal("ROMA", DBAccess.LoadCertificato(CfMedico, main.IdCert, TipoCertificato.Malattia)[12]);
            dialoghi.Rispondi("Sovrascrivere", DialogResult.OK);
            Clic("cmdSalvaCert");

            Assert.Equal(new[] { "I dati sono stati salvati.", "Il certificato esiste. " + Environment.NewLine + "Sovrascrivere i dati?",
                                 "Il certificato esiste. " + Environment.NewLine + "Sovrascrivere i dati?", "I dati sono stati aggiornati." }, dialoghi.Messaggi);
            Assert.Equal(1, DBAccess.LoadDatiMalattia(CfMedico).Rows.Count);
            Assert.Equal("MILANO", DBAccess.LoadCertificato(CfMedico, main.IdCert, TipoCertificato.Malattia)[12]);
        }
    }
}
