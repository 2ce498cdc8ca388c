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
    }
}
