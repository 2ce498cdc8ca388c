/*
 * Drives Main's certificate screens through the fixture inherited from Programma. Each test clicks
 * buttons by name, types into controls found by name, and then checks the visible controls and the
 * rows that DBAccess reads back. The dialog recorder `dialoghi` keeps every message box text in
 * order, so several tests compare the whole sequence of messages. Answers set with Rispondi and
 * handlers set with Quando take the doctor's place when a dialog opens. The list tests run a
 * callback on the open list window through Lista and reopen rows with Riapri, then inspect the
 * form that main shows.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataType;
using Xunit;

namespace SendMedClient.Tests
{
    /// <summary>
    /// The certificate screens as the doctor uses them from Main: Nuovo, VerificaDati, Salva,
    /// Cancella campi, Home, Esci; and the doctor's password, from Info Medico to the login.
    /// </summary>
    public class CertificatiTests : Programma
    {
        /// <summary>
        /// The Quando handler must be registered before cmdInfoMedico is clicked, because it acts
        /// when the InserimentoDati dialog opens and saves it from inside.
        /// </summary>
        [Fact]
        public void InfoMedico_PasswordSalvataConHash_LoginErrataRifiutata_GiustaEntra()
        {
            // The login starts the reply worker, which is already running here: it is stopped.
            FermaRicevitore();
            dialoghi.Quando<InserimentoDati>(dati =>
            {
                // The password box is found as the first TextBox that masks its characters, not by
                // its name.
                dati.Controls.OfType<TextBox>().First(t => t.UseSystemPasswordChar).Text = "segreta1";
                dati.Controls.OfType<Button>().First(b => b.Text == "Salva").PerformClick();
            });
            Clic("cmdInfoMedico");
            // Not the password encrypted with the key that any copy of the program holds.
            Assert.NotEqual(new UtilityLib.Encryption().RijndaelEncrypt("segreta1"), DBAccess.GetPPMedico(CfMedico).Rows[0]["PP"]);

            // The wrong password comes first, so the test can check that the error label is set
            // and the box stays editable for another try.
            Testo(main.UcLogin, "txtIdPassword", "segreta2");
            Campo<Button>(main.UcLogin, "btnStart").PerformClick();
            Assert.Equal("Password errata!", Campo<Label>(main.UcLogin, "lblError").Text);
            Assert.True(Campo<TextBox>(main.UcLogin, "txtIdPassword").Enabled);
            Testo(main.UcLogin, "txtIdPassword", "segreta1");
            Campo<Button>(main.UcLogin, "btnStart").PerformClick();

            // A disabled password box is what a completed login leaves. The only recorded message
            // is the save confirmation from Info Medico, so neither login attempt opened a dialog.
            Assert.False(Campo<TextBox>(main.UcLogin, "txtIdPassword").Enabled);
            Assert.Equal(new[] { "I dati inseriti sono stati salvati correttamente!" }, dialoghi.Messaggi);
        }

        [Fact]
        public void NuovoInvalidi_ModuloConIDatiDelMedicoEICodici()
        {
            Clic("Invalidi");

            UCNuovoCertificatoInvalidi uc = main.UcNuovoCertificatoInvalidi;
            // The typed property and ActiveCertificato must be the same instance, which shows that
            // the menu click made this form the active one.
            Assert.Same(uc, main.ActiveCertificato);
            // These doctor fields are filled from the doctor record that the fixture stored; the
            // form does not type them in.
            Assert.Equal(CfMedico, Campo<TextBox>(uc, "txtCfMedico").Text);
            Assert.Equal("BIANCHI", Campo<TextBox>(uc, "txtCognomeMedico").Text);
            Assert.Equal("4567", Campo<TextBox>(uc, "txtIscrizioneOrdineMedico").Text);
            // More than two items only shows that the ASL list was read from its lookup table; no
            // particular entry is checked.
            Assert.True(Campo<ComboBox>(uc, "cmbAslAppartenenza").Items.Count > 2);
            Assert.True(Abilitato("cmdSalvaCert") && Abilitato("cmdInviaCert"));

            // A code chosen in the first slot is written beside it and opens the second slot.
            ComboBox codice1 = Campo<ComboBox>(uc, "cmbCodice1");
            // The second code slot starts disabled and is opened only by a choice in the first
            // slot.
            Assert.False(Campo<ComboBox>(uc, "cmbCodice2").Enabled);
            codice1.SelectedIndex = 2;
            // The combo items are DataRowView rows of the bound table, so the expected code is
            // read from the row's Codice column rather than from the display text.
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
            // The ASL code 120201 starts with the region code 120; DBAccessTests gets the same ASL
            // from SelectCodiciASL("120").
            Assert.Equal("120", Campo<TextBox>(uc, "tBRegione").Text);
            Assert.Equal("120201", Campo<TextBox>(uc, "tBAslAppartenenza").Text);

            // Ramo → patologia → codice nosologico.
            ComboBox patologia = Campo<ComboBox>(uc, "cBPatologia");
            Assert.False(patologia.Enabled);
            // Choosing a ramo is what fills and enables the patologia combo. Row 2 is the same
            // ramo that DBAccessTests and the Malattia list test use.
            Campo<ComboBox>(uc, "cBRamo").SelectedIndex = 2;
            Assert.True(patologia.Enabled && patologia.Items.Count > 1);
            patologia.SelectedIndex = 1;
            // The expected code is computed by SelectCodiceCompleto from the selected patologia
            // value, so no code is written into the test.
            Assert.Equal(DBAccess.SelectCodiceCompleto(patologia.SelectedValue.ToString()).Rows[0][0], Campo<TextBox>(uc, "txtCodice1").Text);

            // Comune → CAP, for the patient and the delegate.
            Testo(uc, "tBComuneResidenza", "Forlì");
            // The comune is typed with its accented letter. Two CAP items is the count that
            // SelectCAPSpecifico gives for FORLI'' in DBAccessTests.
            Assert.Equal(2, Campo<ComboBox>(uc, "cBCAP").Items.Count);
            Assert.False(Campo<GroupBox>(uc, "gBDelegato").Enabled);
            // The delegate group stays disabled until cBDelegato is ticked, so its comune box can
            // be typed into only after this.
            Spunta(uc, "cBDelegato");
            Assert.True(Campo<GroupBox>(uc, "gBDelegato").Enabled);
            Testo(uc, "tBComuneDelegato", "ROMA");
            // For the delegate the CAP appears directly as the combo's text, whereas for the
            // patient the test only counts the items.
            Assert.Equal("00184", Campo<ComboBox>(uc, "cBCAPDelegato").Text);
        }

        [Fact]
        public void VerificaDatiInvalidi_DataDiNascitaMancanteOCfNonCorrispondente_MessaggioENienteSalvato()
        {
            Clic("Invalidi");
            CompilaInvalidi();
            UCNuovoCertificatoInvalidi uc = main.UcNuovoCertificatoInvalidi;
            // Emptying the birth date makes the first save fail. On this Invalidi form the message
            // recorded is the codice fiscale one, while the Malattia form reports the missing
            // date.
            Testo(uc, "txtDataNascita", "");
            Clic("cmdSalvaCert");
            // The codice fiscale is rebuilt from the data: MARCO is not MARIO.
            Testo(uc, "txtDataNascita", "01/01/1980");
            // With the date restored, only the name differs from the data behind txtCF, so the
            // second failure comes from the rebuilt code alone.
            Testo(uc, "txtNome", "MARCO");
            Clic("cmdSalvaCert");

            Assert.Equal(new[] { "Codice Fiscale del paziente non è corretto! Verificare i dati inseriti!",
                                 "Codice Fiscale del paziente non è corretto! Verificare i dati inseriti!" }, dialoghi.Messaggi);
            // No rows for the doctor shows that neither failed save wrote anything.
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
            // In a codice fiscale a woman's day digits are the day plus 40. Changing the sex alone
            // is therefore enough to break the match with txtCF.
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
            // The second save finds the certificate and asks whether to overwrite it. The
            // recorder's unset answer lets it through, since "updated" follows the question.
            Clic("cmdSalvaCert");
            Testo(main.UcNuovoCertificatoInvalidi, "txtLuogo", "MILANO");
            Clic("cmdSalvaCert");
            // Once sent, it is no longer overwritten.
            DBAccessTests.Sqlite("UPDATE TABCERTIFICATI SET dataOraInvio = '05/03/2026 10:00:00'");
            Testo(main.UcNuovoCertificatoInvalidi, "txtLuogo", "TORINO");
            // The third save is refused before any overwrite question: the messages go straight
            // from "updated" to the refusal.
            Clic("cmdSalvaCert");

            Assert.Equal(new[] { "I dati sono stati salvati.", "Il certificato esiste. " + Environment.NewLine + "Sovrascrivere i dati?", "I dati sono stati aggiornati.",
                                 "Il certificato non può essere modificato " + Environment.NewLine + "in quanto è stato già stato inviato!" }, dialoghi.Messaggi);
            DataTable righe = DBAccess.LoadDati(CfMedico);
            // One row after three saves, because an overwrite updates the row in place instead of
            // inserting a new one.
            Assert.Equal(1, righe.Rows.Count);
            // Index 17 of a loaded Invalidi certificate holds the luogo. MILANO is still there, so
            // the refused save changed nothing.
            Assert.Equal("MILANO", DBAccess.LoadCertificato(CfMedico, main.IdCert, TipoCertificato.Invalidi)[17]);
        }

        [Fact]
        public void SalvaMalattia_NuovoInserito_SalvatoAggiornatoDopoLaDomanda()
        {
            Clic("Malattia");
            CompilaMalattia();
            // A description up to 250 characters, kept whole when the certificate is overwritten.
            string descrizione = "INFLUENZA CON FEBBRE ALTA, TOSSE, CEFALEA E DOLORI ARTICOLARI DIFFUSI";
            Testo(main.UcNuovoCertificatoMalattia, "tBDescrizionePatologia", descrizione);
            Clic("cmdSalvaCert");
            Testo(main.UcNuovoCertificatoMalattia, "txtLuogo", "MILANO");
            // Cancel keeps what is stored; OK overwrites it.
            dialoghi.Rispondi("Sovrascrivere", DialogResult.Cancel);
            Clic("cmdSalvaCert");
            // Index 12 of a loaded Malattia certificate is the luogo; it still holds the first
            // save's value after Cancel.
            Assert.Equal("ROMA", DBAccess.LoadCertificato(CfMedico, main.IdCert, TipoCertificato.Malattia)[12]);
            dialoghi.Rispondi("Sovrascrivere", DialogResult.OK);
            Clic("cmdSalvaCert");

            Assert.Equal(new[] { "I dati sono stati salvati.", "Il certificato esiste. " + Environment.NewLine + "Sovrascrivere i dati?",
                                 "Il certificato esiste. " + Environment.NewLine + "Sovrascrivere i dati?", "I dati sono stati aggiornati." }, dialoghi.Messaggi);
            Assert.Equal(1, DBAccess.LoadDatiMalattia(CfMedico).Rows.Count);
            Assert.Equal("MILANO", DBAccess.LoadCertificato(CfMedico, main.IdCert, TipoCertificato.Malattia)[12]);
            // Index 11 holds the description, which is compared whole against what was typed.
            Assert.Equal(descrizione, DBAccess.LoadCertificato(CfMedico, main.IdCert, TipoCertificato.Malattia)[11]);
        }

        [Fact]
        public void CancellaCampi_SvuotaIlModuloTranneIlMedico_NuovoCertificato()
        {
            Clic("Invalidi");
            CompilaInvalidi();
            Clic("cmdSalvaCert");

            // cmdAnnullaCert is the Cancella campi button, used here after a save so that the form
            // refers to a stored certificate.
            Clic("cmdAnnullaCert");

            UCNuovoCertificatoInvalidi uc = main.UcNuovoCertificatoInvalidi;
            // Concatenating the three texts checks that all of them are empty with a single
            // assertion.
            Assert.Equal("", Campo<TextBox>(uc, "txtCognome").Text + Campo<TextBox>(uc, "txtCF").Text + Campo<TextBox>(uc, "txtLuogo").Text);
            Assert.Equal("", Campo<TextBox>(uc, "txtCodice1").Text);
            Assert.False(Campo<CheckBox>(uc, "cboxC1").Checked);
            Assert.Equal("BIANCHI", Campo<TextBox>(uc, "txtCognomeMedico").Text);
            Assert.Equal(CfMedico, Campo<TextBox>(uc, "txtCfMedico").Text);
            // IdCert is emptied, so the form no longer refers to the certificate that was just
            // saved.
            Assert.Equal("", main.IdCert);
            // Unlike a reopened sent certificate, the cleared form can be saved and sent again.
            Assert.True(Abilitato("cmdSalvaCert") && Abilitato("cmdInviaCert"));
        }

        [Fact]
        public void Home_TornaAlMenu_Esci_ChiudeIlProgramma()
        {
            Clic("Malattia");

            Clic("cmdHome");
            Assert.True(Campo<Panel>(main, "panelMenuMain").Visible);
            Assert.False(Campo<Panel>(main, "panelMenuNuovoCertificato").Visible);
            // Home removes the open form from PContainer and brings back the main menu panel.
            Assert.Equal(0, Campo<Panel>(main, "PContainer").Controls.Count);

            Clic("cmdExit");
            // Esci disposes main, so nothing after this may touch the form.
            Assert.True(main.IsDisposed);
        }

        [Fact]
        public void ListaInvalidi_CertificatiDelMedico_Filtro_CancellaUnNonInviato_RiapreUnInviato()
        {
            // Three certificates are inserted: one that is later marked as sent, one unsent for
            // the same doctor, and one for another doctor. A count of 2 below shows that the list
            // holds only CfMedico's certificates.
            string inviato = DBAccess.InsertDati(false, null, "ROSSI", "MARIO", "M", "RSSMRA80A01H501U", "01/01/1980", "ROMA", "RM", "80380000001234567890", "201",
                "DIABETE", "BUONA", "DIABETE TIPO 2", "INSULINA", "250.00;;;;;", "C1;", "FR1;", "ROMA", "13/12/2026", "BIANCHI", "LUCA", "4567", CfMedico, "", "MI");
            DBAccess.UpdateEsito(inviato, "2026IN00001", "SUBMIT OK 2026IN00001", TipoCertificato.Invalidi);
            // This UPDATE runs before the other two inserts. Although it has no WHERE clause, only
            // the first certificate gets a send time.
            DBAccessTests.Sqlite("UPDATE TABCERTIFICATI SET dataOraInvio = '13/12/2026 10:00:00'");
            DBAccess.InsertDati(false, null, "VERDI", "ANNA", "F", "VRDNNA85M41H501D", "01/08/1985", "ROMA", "RM", "80380000009876543210", "201",
                "", "", "", "", "250.00;;;;;", "C1;", "FR1;", "ROMA", "14/12/2026", "BIANCHI", "LUCA", "4567", CfMedico, "", "MI");
            DBAccess.InsertDati(false, null, "NERI", "PAOLO", "M", "NREPLA70A01H501X", "01/01/1970", "ROMA", "RM", "80380000001111111111", "201",
                "", "", "", "", "250.00;;;;;", "C1;", "FR1;", "ROMA", "14/12/2026", "GIALLI", "ENZO", "1234", "GLLNZE60A01H501X", "", "RM");

            int tutti = 0, filtrati = 0, rimasti = 0;
            Lista<ListaCertificatiInvalidi>("tSMListaInvalidi", lista =>
            {
                DataGridView righe = Campo<DataGridView>(lista, "dgvCertificati");
                // The grid counts are captured inside the callback and asserted after Lista
                // returns.
                tutti = righe.Rows.Count;
                Testo(lista, "txtCognome", "VERDI");
                Campo<Button>(lista, "btnCerca").PerformClick();
                filtrati = righe.Rows.Count;
                // The doctor clicks the delete icon of the row.
                typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(righe, new object[] { new DataGridViewCellEventArgs(0, 0) });
                // After the filtered row is deleted, the grid holds one row: the sent certificate,
                // which Riapri then opens from row 0.
                rimasti = righe.Rows.Count;
                Riapri(lista, 0);
            });

            Assert.Equal(2, tutti);
            Assert.Equal(1, filtrati);
            Assert.Equal(1, rimasti);
            Assert.Equal(new[] { "Si sta cancellando un certificato." + Environment.NewLine + "Procedere con l'operazione?",
                                 "Il certificato è stato cancellato con successo." }, dialoghi.Messaggi);
            UCNuovoCertificatoInvalidi uc = main.UcNuovoCertificatoInvalidi;
            Assert.Same(uc, main.ActiveCertificato);
            Assert.Equal("2026IN00001", Campo<TextBox>(uc, "txtNumCertificato").Text);
            Assert.Equal("ROSSI", Campo<TextBox>(uc, "txtCognome").Text);
            // The stored "FR1;" string ticks cboxFR1, so the semicolon-separated codes are read
            // back into checkboxes.
            Assert.True(Campo<CheckBox>(uc, "cboxFR1").Checked);
            // A sent certificate opens read-only: save and send are disabled and only printing is
            // offered.
            Assert.False(Abilitato("cmdSalvaCert") || Abilitato("cmdInviaCert"));
            Assert.True(Abilitato("btnPrint"));
        }

        [Fact]
        public void ListaMalattia_Filtro_RiapreUnInviatoPoiUnNonInviato_PulsantiDiConseguenza()
        {
            VisualCert cert = new VisualCert();
            cert.Cognome = "VERDI"; cert.Nome = "ANNA"; cert.Sesso = "F"; cert.CF = "VRDNNA85M41H501D"; cert.DataNascita = "01/08/1985";
            cert.CfMedico = CfMedico; cert.CognomeMedico = "BIANCHI"; cert.NomeMedico = "LUCA"; cert.Data = "14/12/2026";
            cert.DataAmmalatoStart = "14/12/2026"; cert.DataAmmalatoEnd = "18/12/2026"; cert.Trattamento = "Iniz"; cert.TipoVisita = "Amb";
            // Ramo row 2 and patologia row 1 are the same choices the NuovoMalattia test makes on
            // the form, looked up here directly through DBAccess.
            cert.CodiceNosologico = DBAccess.SelectCodiceCompleto(DBAccess.SelectPatologia(DBAccess.SelectRamo().Rows[2][0].ToString(), "").Rows[1][0].ToString()).Rows[0][0].ToString();
            cert.ComuneResidenza = "ROMA"; cert.CAP = "00185";
            // InsertDatiMalattia returns the new id, which UpdateCertMalattia receives along with
            // true. The first insert into the empty table gets id "1", which is the id UpdateEsito
            // numbers next.
            DBAccess.UpdateCertMalattia(cert, true, DBAccess.InsertDatiMalattia(cert));
            DBAccess.UpdateEsito("1", "2026MA00001", "SUBMIT OK 2026MA00001", TipoCertificato.Malattia);
            cert.Cognome = "ROSSI"; cert.Nome = "MARIO"; cert.CF = "RSSMRA80A01H501U"; cert.DataNascita = "01/01/1980";
            // The same object is inserted again with other patient data and no outcome, which
            // gives a second certificate that is unsent.
            DBAccess.InsertDatiMalattia(cert);

            int tutti = 0, filtrati = 0;
            Lista<ListaCertificatiMalattia>("tSMListaMalattia", lista =>
            {
                DataGridView righe = Campo<DataGridView>(lista, "dgvCertificati");
                tutti = righe.Rows.Count;
                Testo(lista, "txtCognome", "VERDI");
                Testo(lista, "txtNome", "ANNA");
                // The filter uses surname, name and birth date together and must leave exactly one
                // row.
                Testo(lista, "mDataNascita", "01/08/1985");
                Campo<Button>(lista, "btnCerca").PerformClick();
                filtrati = righe.Rows.Count;
                Riapri(lista, 0);
            });
            Assert.Equal(2, tutti);
            Assert.Equal(1, filtrati);
            Assert.Equal("2026MA00001", Campo<TextBox>(main.UcNuovoCertificatoMalattia, "txtNumCertificato").Text);
            Assert.False(Abilitato("cmdSalvaCert") || Abilitato("cmdInviaCert"));
            Assert.True(Abilitato("btnPrint"));

            // The unsent one, reopened next, can be saved and sent.
            Lista<ListaCertificatiMalattia>("tSMListaMalattia", lista => Riapri(lista, 1));
            // The surname confirms that row 1 of the newly opened list is the unsent certificate.
            Assert.Equal("ROSSI", Campo<TextBox>(main.UcNuovoCertificatoMalattia, "txtCognome").Text);
            Assert.True(Abilitato("cmdSalvaCert") && Abilitato("cmdInviaCert"));
            // Printing is offered only for a sent certificate.
            Assert.False(Abilitato("btnPrint"));
        }
    }
}
