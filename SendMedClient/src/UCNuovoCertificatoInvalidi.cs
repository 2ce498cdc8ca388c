/*
 * Fills, checks, stores, sends, reloads and prints a disability certificate, and most of its state
 * lives in the host object Main rather than in this control. Main.IdCert picks between inserting
 * and updating, Main.IdMedico and Main.DatiStr are set while saving and sending, and
 * Main.CredenzialiMedico provides the doctor block. Five ICD-9 combos form a chain in which a real
 * choice in one slot enables the next slot. GetCodiciICD9 turns the five slots into a
 * ';'-separated list with a fixed slot for each code, and ReloadCert splits that list back by
 * position. ShowCertificato, ClearCert and ReloadCert read the first row of Main.CredenzialiMedico
 * or a stored list by index, so login data must be loaded before they run.
 */
#region

using System;
using System.Collections;
using System.Configuration;
using System.Data;
using System.IO;
using System.Windows.Forms;
using DataType;
using iTextSharp.text;
using iTextSharp.text.pdf;
using UtilityLib;

#endregion

namespace SendMedClient
{
    /// <summary>
    /// Editor for a disability certificate. It validates the input, saves it through DBAccess,
    /// builds the delimited payload with some fields encrypted, sends it, reloads stored
    /// certificates and fills the PDF attestation.
    /// </summary>
    public class UCNuovoCertificatoInvalidi : UCGenericCertificato
    {
        /// <summary>
        /// Static field: every instance logs through the logger passed to the most recent
        /// constructor.
        /// </summary>
        private static LoggerMT _logger = null;
        /// <summary>
        /// When ticked, cBEstero_CheckedChanged writes "EE" into the birth province and locks that
        /// box. InitCombo and ClearCert untick it, which empties the province box and unlocks it
        /// again.
        /// </summary>
        private System.Windows.Forms.CheckBox cBEstero;
        /// <summary>
        /// The host form, stored once by the constructor. Through it this control reads and writes
        /// IdCert, IdMedico and DatiStr, reads CredenzialiMedico and UcLogin, and switches the
        /// host's menus and toolbar buttons.
        /// </summary>
        private readonly Main Main;
        private bool _isDataDocumentoValid;
        internal System.Windows.Forms.Panel panelNuovoCertificato;
        /// <summary>
        /// Read-only and hidden unless a number exists. Its TextChanged handler sets the save, send
        /// and print buttons, so any code that writes a number here, such as ReloadCert, also
        /// changes the toolbar.
        /// </summary>
        internal System.Windows.Forms.TextBox txtNumCertificato;
        /// <summary>
        /// Label1, PictureBox1 and PictureBox2 frame txtNumCertificato. VisibleNumeroCertificato,
        /// HideNumeroCertificato and ClearCert show or hide these four controls as one group.
        /// </summary>
        internal System.Windows.Forms.Label Label1;
        /// <summary>
        /// Read-only province of the doctor's register entry, at most 2 characters when typed. It
        /// is filled from Main.CredenzialiMedico or from index 24 of a stored certificate, and it
        /// is the last field of the sent payload.
        /// </summary>
        internal System.Windows.Forms.TextBox txtProvAlbo;
        internal System.Windows.Forms.Label label35;
        internal System.Windows.Forms.PictureBox pictureBox50;
        internal System.Windows.Forms.PictureBox pictureBox51;
        /// <summary>
        /// Upper-cased free text filtered by KeyPressedEvent. It is stored at index 23 of the
        /// certificate list and sent right after the ICD-9 code list.
        /// </summary>
        internal System.Windows.Forms.TextBox txtUlteriorePatologia;
        internal System.Windows.Forms.Label label34;
        internal System.Windows.Forms.PictureBox pictureBox49;
        /// <summary>
        /// cboxC5 is the last of the five certification boxes. Each ticked box adds its tag, for
        /// example "C5;", to the prognosi list that is stored and sent.
        /// </summary>
        internal System.Windows.Forms.CheckBox cboxC5;
        /// <summary>
        /// Certificate date, masked as 00/00/0000 and validated as a DateTime. Each mask validation
        /// writes IsDataDocumentoValid through txtData_TypeValidationCompleted, and VerificaDati
        /// also rejects a date later than today.
        /// </summary>
        internal System.Windows.Forms.MaskedTextBox txtData;
        /// <summary>
        /// Birth date. VerificaDati parses it exactly as dd/MM/yyyy to recompute the codice
        /// fiscale, and InviaCert sends it encrypted.
        /// </summary>
        internal System.Windows.Forms.MaskedTextBox txtDataNascita;
        /// <summary>
        /// Bound by InitCombo to DBAccess.SelectAsl, with Codice as the value. VerificaDati treats
        /// index 0 like -1 and rejects both.
        /// </summary>
        internal System.Windows.Forms.ComboBox cmbAslAppartenenza;
        /// <summary>
        /// cmbCodice1 to cmbCodice5 are the five ICD-9 slots, bound by InitCombo to separate query
        /// results. A slot above 1 becomes usable only after the slot before it holds a row above
        /// index 0.
        /// </summary>
        internal System.Windows.Forms.ComboBox cmbCodice5;
        internal System.Windows.Forms.ComboBox cmbCodice4;
        internal System.Windows.Forms.ComboBox cmbCodice3;
        internal System.Windows.Forms.ComboBox cmbCodice2;
        internal System.Windows.Forms.ComboBox cmbCodice1;
        internal System.Windows.Forms.Label Label32;
        internal System.Windows.Forms.Label Label33;
        internal System.Windows.Forms.TextBox txtCodice5;
        internal System.Windows.Forms.PictureBox PictureBox48;
        internal System.Windows.Forms.Label Label30;
        internal System.Windows.Forms.Label Label31;
        internal System.Windows.Forms.TextBox txtCodice4;
        internal System.Windows.Forms.PictureBox PictureBox46;
        internal System.Windows.Forms.Label Label29;
        internal System.Windows.Forms.Label Label28;
        internal System.Windows.Forms.Label Label27;
        internal System.Windows.Forms.Label Label26;
        internal System.Windows.Forms.Label Label25;
        internal System.Windows.Forms.Label Label24;
        internal System.Windows.Forms.Label lblCodiciIC9;
        internal System.Windows.Forms.TextBox txtCodice3;
        internal System.Windows.Forms.PictureBox PictureBox44;
        internal System.Windows.Forms.TextBox txtCodice2;
        internal System.Windows.Forms.PictureBox PictureBox42;
        /// <summary>
        /// txtCodice1 to txtCodice5 are read-only mirrors of the Codice column of the row chosen in
        /// the matching combo. They are written only by the SelectedIndexChanged handlers and by
        /// the resets in InitCombo and ClearCert.
        /// </summary>
        internal System.Windows.Forms.TextBox txtCodice1;
        internal System.Windows.Forms.PictureBox PictureBox39;
        internal System.Windows.Forms.TextBox txtTerapia;
        internal System.Windows.Forms.Label Label23;
        internal System.Windows.Forms.PictureBox PictureBox38;
        internal System.Windows.Forms.TextBox txtObiettivita;
        internal System.Windows.Forms.Label Label22;
        internal System.Windows.Forms.TextBox txtAnamnesi;
        internal System.Windows.Forms.Label Label21;
        internal System.Windows.Forms.PictureBox PictureBox36;
        internal System.Windows.Forms.PictureBox PictureBox35;
        internal System.Windows.Forms.PictureBox PictureBox34;
        internal System.Windows.Forms.PictureBox PictureBox33;
        internal System.Windows.Forms.PictureBox PictureBox32;
        /// <summary>
        /// Doctor's codice fiscale, read-only. ShowCertificato takes it from Main.UcLogin,
        /// ClearCert from Main.IdMedico and ReloadCert from index 22. SalvaCert and InviaCert copy
        /// it into Main.IdMedico.
        /// </summary>
        internal System.Windows.Forms.TextBox txtCfMedico;
        internal System.Windows.Forms.PictureBox PictureBox30;
        internal System.Windows.Forms.Label Label20;
        internal System.Windows.Forms.PictureBox PictureBox31;
        /// <summary>
        /// Health card code, up to 23 characters, with no format check in VerificaDati. InviaCert
        /// sends it encrypted.
        /// </summary>
        internal System.Windows.Forms.TextBox txtCodTesseraSanitaria;
        internal System.Windows.Forms.PictureBox PictureBox25;
        internal System.Windows.Forms.TextBox txtNomeMedico;
        internal System.Windows.Forms.PictureBox PictureBox11;
        /// <summary>
        /// Doctor's register number, read-only. It is required by VerificaDati, stored at index 21
        /// and printed into the PDF field "albo".
        /// </summary>
        internal System.Windows.Forms.TextBox txtIscrizioneOrdineMedico;
        internal System.Windows.Forms.TextBox txtCognomeMedico;
        /// <summary>
        /// Place of issue, required by VerificaDati. It is stored at index 17 and sent just before
        /// the certificate date.
        /// </summary>
        internal System.Windows.Forms.TextBox txtLuogo;
        internal System.Windows.Forms.TextBox txtDiagnosi;
        /// <summary>
        /// Two-letter birth province. It is sent in plain text between the encrypted codice-fiscale
        /// slice and the encrypted health card code.
        /// </summary>
        internal System.Windows.Forms.TextBox txtPvNascita;
        internal System.Windows.Forms.TextBox txtLuogoNascita;
        /// <summary>
        /// Patient's codice fiscale, upper-cased, at most 16 characters. VerificaDati checks its
        /// format and compares it with a code recomputed from the personal data. InviaCert reads a
        /// slice from position 11, so it needs at least 15 characters.
        /// </summary>
        internal System.Windows.Forms.TextBox txtCF;
        internal System.Windows.Forms.PictureBox PictureBox24;
        internal System.Windows.Forms.RadioButton optF;
        /// <summary>
        /// optM starts checked, so sex defaults to M. SalvaCert and InviaCert write "F" only when
        /// optF is checked, and ReloadCert ticks one button and unticks the other.
        /// </summary>
        internal System.Windows.Forms.RadioButton optM;
        internal System.Windows.Forms.TextBox txtNome;
        internal System.Windows.Forms.TextBox txtCognome;
        internal System.Windows.Forms.PictureBox PictureBox23;
        internal System.Windows.Forms.Label Label19;
        internal System.Windows.Forms.PictureBox PictureBox22;
        internal System.Windows.Forms.Label Label18;
        internal System.Windows.Forms.PictureBox PictureBox12;
        internal System.Windows.Forms.PictureBox PictureBox13;
        internal System.Windows.Forms.Label Label17;
        internal System.Windows.Forms.Label Label16;
        internal System.Windows.Forms.PictureBox PictureBox10;
        internal System.Windows.Forms.Label Label10;
        internal System.Windows.Forms.PictureBox PictureBox9;
        internal System.Windows.Forms.Label Label9;
        internal System.Windows.Forms.CheckBox cboxFR5;
        internal System.Windows.Forms.CheckBox cboxFR4;
        internal System.Windows.Forms.CheckBox cboxFR3;
        internal System.Windows.Forms.CheckBox cboxFR2;
        /// <summary>
        /// cboxFR1 to cboxFR5 are the purposes of the request. Their tags, for example "FR1;", make
        /// up the patologie list, and their captions fill the PDF field tipo_certificato.
        /// VerificaDati requires at least one of them.
        /// </summary>
        internal System.Windows.Forms.CheckBox cboxFR1;
        internal System.Windows.Forms.Label Label8;
        internal System.Windows.Forms.CheckBox cboxC4;
        internal System.Windows.Forms.CheckBox cboxC3;
        internal System.Windows.Forms.CheckBox cboxC2;
        internal System.Windows.Forms.Label Label7;
        /// <summary>
        /// First of the certification boxes C1 to C5. Each one's tag is written to prognosi, and
        /// ReloadCert ticks a box when its tag appears in the stored list.
        /// </summary>
        internal System.Windows.Forms.CheckBox cboxC1;
        internal System.Windows.Forms.PictureBox PictureBox8;
        internal System.Windows.Forms.Label Label6;
        internal System.Windows.Forms.Label Label5;
        internal System.Windows.Forms.Label Label4;
        internal System.Windows.Forms.Label Label15;
        internal System.Windows.Forms.PictureBox PictureBox19;
        internal System.Windows.Forms.Label Label14;
        internal System.Windows.Forms.PictureBox PictureBox18;
        internal System.Windows.Forms.Label Label13;
        internal System.Windows.Forms.PictureBox PictureBox17;
        internal System.Windows.Forms.Label Label12;
        internal System.Windows.Forms.PictureBox PictureBox6;
        internal System.Windows.Forms.Label Label3;
        internal System.Windows.Forms.PictureBox PictureBox5;
        internal System.Windows.Forms.PictureBox PictureBox15;
        internal System.Windows.Forms.Label Label11;
        internal System.Windows.Forms.PictureBox PictureBox16;
        internal System.Windows.Forms.PictureBox PictureBox3;
        internal System.Windows.Forms.Label Label2;
        internal System.Windows.Forms.PictureBox PictureBox14;
        internal System.Windows.Forms.PictureBox PictureBox2;
        internal System.Windows.Forms.PictureBox PictureBox4;
        internal System.Windows.Forms.PictureBox PictureBox21;
        internal System.Windows.Forms.PictureBox PictureBox27;
        internal System.Windows.Forms.PictureBox PictureBox20;
        internal System.Windows.Forms.PictureBox PictureBox26;
        internal System.Windows.Forms.PictureBox PictureBox7;
        internal System.Windows.Forms.PictureBox PictureBox28;
        internal System.Windows.Forms.PictureBox PictureBox29;
        internal System.Windows.Forms.PictureBox PictureBox37;
        internal System.Windows.Forms.PictureBox PictureBox40;
        internal System.Windows.Forms.PictureBox PictureBox41;
        internal System.Windows.Forms.PictureBox PictureBox43;
        internal System.Windows.Forms.PictureBox PictureBox45;
        internal System.Windows.Forms.PictureBox PictureBox47;
        internal System.Windows.Forms.PictureBox PictureBox1;
        /// <summary>
        /// Designer container for components. Dispose releases it only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent runs before this.Main is assigned. txtNumCertificato_TextChanged
        /// calls into Main, so designer code that set that box's text would run while Main is still
        /// null.
        /// </summary>
        public UCNuovoCertificatoInvalidi(Main Main, LoggerMT logger)
        {
            InitializeComponent();
            // Main is readonly and set only here; every later call into the host goes through this
            // reference.
            this.Main = Main;
            _logger = logger;
        }

        /// <summary>
        /// Updated by txtData's TypeValidationCompleted; false until the date has been validated at
        /// least once.
        /// </summary>
        public bool IsDataDocumentoValid
        {
            get { return _isDataDocumentoValid; }
            set { _isDataDocumentoValid = value; }
        }

        /// <summary>
        /// Standard designer disposal. Managed components are released only when disposing is true,
        /// and the base class then disposes the control tree.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It creates every control and places it at fixed pixel positions on
        /// panelNuovoCertificato, and AutoScroll lets content reaching about y=1800 scroll inside
        /// the 630-pixel control. It also wires the handlers that carry behavior: the five code
        /// combos, txtData validation, txtNumCertificato TextChanged, cBEstero and KeyPressedEvent
        /// on the multiline clinical boxes. BeginInit/EndInit and Suspend/ResumeLayout bracket the
        /// setup so layout runs once at the end.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(UCNuovoCertificatoInvalidi));
            this.panelNuovoCertificato = new System.Windows.Forms.Panel();
            this.txtNumCertificato = new System.Windows.Forms.TextBox();
            this.Label1 = new System.Windows.Forms.Label();
            this.txtProvAlbo = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.pictureBox50 = new System.Windows.Forms.PictureBox();
            this.pictureBox51 = new System.Windows.Forms.PictureBox();
            this.txtUlteriorePatologia = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.pictureBox49 = new System.Windows.Forms.PictureBox();
            this.cboxC5 = new System.Windows.Forms.CheckBox();
            this.txtData = new System.Windows.Forms.MaskedTextBox();
            this.txtDataNascita = new System.Windows.Forms.MaskedTextBox();
            this.cmbAslAppartenenza = new System.Windows.Forms.ComboBox();
            this.cmbCodice5 = new System.Windows.Forms.ComboBox();
            this.cmbCodice4 = new System.Windows.Forms.ComboBox();
            this.cmbCodice3 = new System.Windows.Forms.ComboBox();
            this.cmbCodice2 = new System.Windows.Forms.ComboBox();
            this.cmbCodice1 = new System.Windows.Forms.ComboBox();
            this.Label32 = new System.Windows.Forms.Label();
            this.Label33 = new System.Windows.Forms.Label();
            this.txtCodice5 = new System.Windows.Forms.TextBox();
            this.PictureBox48 = new System.Windows.Forms.PictureBox();
            this.Label30 = new System.Windows.Forms.Label();
            this.Label31 = new System.Windows.Forms.Label();
            this.txtCodice4 = new System.Windows.Forms.TextBox();
            this.PictureBox46 = new System.Windows.Forms.PictureBox();
            this.Label29 = new System.Windows.Forms.Label();
            this.Label28 = new System.Windows.Forms.Label();
            this.Label27 = new System.Windows.Forms.Label();
            this.Label26 = new System.Windows.Forms.Label();
            this.Label25 = new System.Windows.Forms.Label();
            this.Label24 = new System.Windows.Forms.Label();
            this.lblCodiciIC9 = new System.Windows.Forms.Label();
            this.txtCodice3 = new System.Windows.Forms.TextBox();
            this.PictureBox44 = new System.Windows.Forms.PictureBox();
            this.txtCodice2 = new System.Windows.Forms.TextBox();
            this.PictureBox42 = new System.Windows.Forms.PictureBox();
            this.txtCodice1 = new System.Windows.Forms.TextBox();
            this.PictureBox39 = new System.Windows.Forms.PictureBox();
            this.txtTerapia = new System.Windows.Forms.TextBox();
            this.Label23 = new System.Windows.Forms.Label();
            this.PictureBox38 = new System.Windows.Forms.PictureBox();
            this.txtObiettivita = new System.Windows.Forms.TextBox();
            this.Label22 = new System.Windows.Forms.Label();
            this.txtAnamnesi = new System.Windows.Forms.TextBox();
            this.Label21 = new System.Windows.Forms.Label();
            this.PictureBox36 = new System.Windows.Forms.PictureBox();
            this.PictureBox35 = new System.Windows.Forms.PictureBox();
            this.PictureBox34 = new System.Windows.Forms.PictureBox();
            this.PictureBox33 = new System.Windows.Forms.PictureBox();
            this.PictureBox32 = new System.Windows.Forms.PictureBox();
            this.txtCfMedico = new System.Windows.Forms.TextBox();
            this.PictureBox30 = new System.Windows.Forms.PictureBox();
            this.Label20 = new System.Windows.Forms.Label();
            this.PictureBox31 = new System.Windows.Forms.PictureBox();
            this.txtCodTesseraSanitaria = new System.Windows.Forms.TextBox();
            this.PictureBox25 = new System.Windows.Forms.PictureBox();
            this.txtNomeMedico = new System.Windows.Forms.TextBox();
            this.PictureBox11 = new System.Windows.Forms.PictureBox();
            this.txtIscrizioneOrdineMedico = new System.Windows.Forms.TextBox();
            this.txtCognomeMedico = new System.Windows.Forms.TextBox();
            this.txtLuogo = new System.Windows.Forms.TextBox();
            this.txtDiagnosi = new System.Windows.Forms.TextBox();
            this.txtPvNascita = new System.Windows.Forms.TextBox();
            this.txtLuogoNascita = new System.Windows.Forms.TextBox();
            this.txtCF = new System.Windows.Forms.TextBox();
            this.PictureBox24 = new System.Windows.Forms.PictureBox();
            this.optF = new System.Windows.Forms.RadioButton();
            this.optM = new System.Windows.Forms.RadioButton();
            this.txtNome = new System.Windows.Forms.TextBox();
            this.txtCognome = new System.Windows.Forms.TextBox();
            this.PictureBox23 = new System.Windows.Forms.PictureBox();
            this.Label19 = new System.Windows.Forms.Label();
            this.PictureBox22 = new System.Windows.Forms.PictureBox();
            this.Label18 = new System.Windows.Forms.Label();
            this.PictureBox12 = new System.Windows.Forms.PictureBox();
            this.PictureBox13 = new System.Windows.Forms.PictureBox();
            this.Label17 = new System.Windows.Forms.Label();
            this.Label16 = new System.Windows.Forms.Label();
            this.PictureBox10 = new System.Windows.Forms.PictureBox();
            this.Label10 = new System.Windows.Forms.Label();
            this.PictureBox9 = new System.Windows.Forms.PictureBox();
            this.Label9 = new System.Windows.Forms.Label();
            this.cboxFR5 = new System.Windows.Forms.CheckBox();
            this.cboxFR4 = new System.Windows.Forms.CheckBox();
            this.cboxFR3 = new System.Windows.Forms.CheckBox();
            this.cboxFR2 = new System.Windows.Forms.CheckBox();
            this.cboxFR1 = new System.Windows.Forms.CheckBox();
            this.Label8 = new System.Windows.Forms.Label();
            this.cboxC4 = new System.Windows.Forms.CheckBox();
            this.cboxC3 = new System.Windows.Forms.CheckBox();
            this.cboxC2 = new System.Windows.Forms.CheckBox();
            this.Label7 = new System.Windows.Forms.Label();
            this.cboxC1 = new System.Windows.Forms.CheckBox();
            this.PictureBox8 = new System.Windows.Forms.PictureBox();
            this.Label6 = new System.Windows.Forms.Label();
            this.Label5 = new System.Windows.Forms.Label();
            this.Label4 = new System.Windows.Forms.Label();
            this.Label15 = new System.Windows.Forms.Label();
            this.PictureBox19 = new System.Windows.Forms.PictureBox();
            this.Label14 = new System.Windows.Forms.Label();
            this.PictureBox18 = new System.Windows.Forms.PictureBox();
            this.Label13 = new System.Windows.Forms.Label();
            this.PictureBox17 = new System.Windows.Forms.PictureBox();
            this.Label12 = new System.Windows.Forms.Label();
            this.PictureBox6 = new System.Windows.Forms.PictureBox();
            this.Label3 = new System.Windows.Forms.Label();
            this.PictureBox5 = new System.Windows.Forms.PictureBox();
            this.PictureBox15 = new System.Windows.Forms.PictureBox();
            this.Label11 = new System.Windows.Forms.Label();
            this.PictureBox16 = new System.Windows.Forms.PictureBox();
            this.PictureBox3 = new System.Windows.Forms.PictureBox();
            this.Label2 = new System.Windows.Forms.Label();
            this.PictureBox14 = new System.Windows.Forms.PictureBox();
            this.PictureBox2 = new System.Windows.Forms.PictureBox();
            this.PictureBox4 = new System.Windows.Forms.PictureBox();
            this.PictureBox21 = new System.Windows.Forms.PictureBox();
            this.PictureBox27 = new System.Windows.Forms.PictureBox();
            this.PictureBox20 = new System.Windows.Forms.PictureBox();
            this.PictureBox26 = new System.Windows.Forms.PictureBox();
            this.PictureBox7 = new System.Windows.Forms.PictureBox();
            this.PictureBox28 = new System.Windows.Forms.PictureBox();
            this.PictureBox29 = new System.Windows.Forms.PictureBox();
            this.PictureBox37 = new System.Windows.Forms.PictureBox();
            this.PictureBox40 = new System.Windows.Forms.PictureBox();
            this.PictureBox41 = new System.Windows.Forms.PictureBox();
            this.PictureBox43 = new System.Windows.Forms.PictureBox();
            this.PictureBox45 = new System.Windows.Forms.PictureBox();
            this.PictureBox47 = new System.Windows.Forms.PictureBox();
            this.PictureBox1 = new System.Windows.Forms.PictureBox();
            this.cBEstero = new System.Windows.Forms.CheckBox();
            this.panelNuovoCertificato.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox50)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox51)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox49)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox48)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox46)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox44)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox42)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox39)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox38)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox36)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox35)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox34)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox37)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox40)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox41)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox43)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox45)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox47)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // panelNuovoCertificato
            // 
            this.panelNuovoCertificato.AutoScroll = true;
            this.panelNuovoCertificato.BackColor = System.Drawing.Color.White;
            this.panelNuovoCertificato.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelNuovoCertificato.Controls.Add(this.cBEstero);
            this.panelNuovoCertificato.Controls.Add(this.txtNumCertificato);
            this.panelNuovoCertificato.Controls.Add(this.Label1);
            this.panelNuovoCertificato.Controls.Add(this.txtProvAlbo);
            this.panelNuovoCertificato.Controls.Add(this.label35);
            this.panelNuovoCertificato.Controls.Add(this.pictureBox50);
            this.panelNuovoCertificato.Controls.Add(this.pictureBox51);
            this.panelNuovoCertificato.Controls.Add(this.txtUlteriorePatologia);
            this.panelNuovoCertificato.Controls.Add(this.label34);
            this.panelNuovoCertificato.Controls.Add(this.pictureBox49);
            this.panelNuovoCertificato.Controls.Add(this.cboxC5);
            this.panelNuovoCertificato.Controls.Add(this.txtData);
            this.panelNuovoCertificato.Controls.Add(this.txtDataNascita);
            this.panelNuovoCertificato.Controls.Add(this.cmbAslAppartenenza);
            this.panelNuovoCertificato.Controls.Add(this.cmbCodice5);
            this.panelNuovoCertificato.Controls.Add(this.cmbCodice4);
            this.panelNuovoCertificato.Controls.Add(this.cmbCodice3);
            this.panelNuovoCertificato.Controls.Add(this.cmbCodice2);
            this.panelNuovoCertificato.Controls.Add(this.cmbCodice1);
            this.panelNuovoCertificato.Controls.Add(this.Label32);
            this.panelNuovoCertificato.Controls.Add(this.Label33);
            this.panelNuovoCertificato.Controls.Add(this.txtCodice5);
            this.panelNuovoCertificato.Controls.Add(this.PictureBox48);
            this.panelNuovoCertificato.Controls.Add(this.Label30);
            this.panelNuovoCertificato.Controls.Add(this.Label31);
            this.panelNuovoCertificato.Controls.Add(this.txtCodice4);
            this.panelNuovoCertificato.Controls.Add(this.PictureBox46);
            this.panelNuovoCertificato.Controls.Add(this.Label29);
            this.panelNuovoCertificato.Controls.Add(this.Label28);
            this.panelNuovoCertificato.Controls.Add(this.Label27);
            this.panelNuovoCertificato.Controls.Add(this.Label26);
            this.panelNuovoCertificato.Controls.Add(this.Label25);
            this.panelNuovoCertificato.Controls.Add(this.Label24);
            this.panelNuovoCertificato.Controls.Add(this.lblCodiciIC9);
            this.panelNuovoCertificato.Controls.Add(this.txtCodice3);
            this.panelNuovoCertificato.Controls.Add(this.PictureBox44);
            this.panelNuovoCertificato.Controls.Add(this.txtCodice2);
            this.panelNuovoCertificato.Controls.Add(this.PictureBox42);
            this.panelNuovoCertificato.Controls.Add(this.txtCodice1);
            this.panelNuovoCertificato.Controls.Add(this.PictureBox39);
            this.panelNuovoCertificato.Controls.Add(this.txtTerapia);
            this.panelNuovoCertificato.Controls.Add(this.Label23);
            this.panelNuovoCertificato.Controls.Add(this.PictureBox38);
            this.panelNuovoCertificato.Controls.Add(this.txtObiettivita);
            this.panelNuovoCertificato.Controls.Add(this.Label22);
            this.panelNuovoCertificato.Controls.Add(this.txtAnamnesi);
            this.panelNuovoCertificato.Controls.Add(this.Label21);
            this.panelNuovoCertificato.Controls.Add(this.PictureBox36);
            this.panelNuovoCertificato.Controls.Add(this.PictureBox35);
            this.panelNuovoCertificato.Controls.Add(this.PictureBox34);
            this.panelNuovoCertificato.Controls.Add(this.PictureBox33);
            this.panelNuovoCertificato.Controls.Add(this.PictureBox32);
            this.panelNuovoCertificato.Controls.Add(this.txtCfMedico);
            this.panelNuovoCertificato.Controls.Add(this.PictureBox30);
            this.panelNuovoCertificato.Controls.Add(this.Label20);
            this.panelNuovoCertificato.Controls.Add(this.PictureBox31);
            this.panelNuovoCertificato.Controls.Add(this.txtCodTesseraSanitaria);
            this.panelNuovoCertificato.Controls.Add(this.PictureBox25);
            this.panelNuovoCertificato.Controls.Add(this.txtNomeMedico);
            this.panelNuovoCertificato.Controls.Add(this.PictureBox11);
            this.panelNuovoCertificato.Controls.Add(this.txtIscrizioneOrdineMedico);
            this.panelNuovoCertificato.Controls.Add(this.txtCognomeMedico);
            this.panelNuovoCertificato.Controls.Add(this.txtLuogo);
            this.panelNuovoCertificato.Controls.Add(this.txtDiagnosi);
            this.panelNuovoCertificato.Controls.Add(this.txtPvNascita);
            this.panelNuovoCertificato.Controls.Add(this.txtLuogoNascita);
            this.panelNuovoCertificato.Controls.Add(this.txtCF);
            this.panelNuovoCertificato.Controls.Add(this.PictureBox24);
            this.panelNuovoCertificato.Controls.Add(this.optF);
            this.panelNuovoCertificato.Controls.Add(this.optM);
            this.panelNuovoCertificato.Controls.Add(this.txtNome);
            this.panelNuovoCertificato.Controls.Add(this.txtCognome);
            this.panelNuovoCertificato.Controls.Add(this.PictureBox23);
            this.panelNuovoCertificato.Controls.Add(this.Label19);
            this.panelNuovoCertificato.Controls.Add(this.PictureBox22);
            this.panelNuovoCertificato.Controls.Add(this.Label18);
            this.panelNuovoCertificato.Controls.Add(this.PictureBox12);
            this.panelNuovoCertificato.Controls.Add(this.PictureBox13);
            this.panelNuovoCertificato.Controls.Add(this.Label17);
            this.panelNuovoCertificato.Controls.Add(this.Label16);
            this.panelNuovoCertificato.Controls.Add(this.PictureBox10);
            this.panelNuovoCertificato.Controls.Add(this.Label10);
            this.panelNuovoCertificato.Controls.Add(this.PictureBox9);
            this.panelNuovoCertificato.Controls.Add(this.Label9);
            this.panelNuovoCertificato.Controls.Add(this.cboxFR5);
            this.panelNuovoCertificato.Controls.Add(this.cboxFR4);
            this.panelNuovoCertificato.Controls.Add(this.cboxFR3);
            this.panelNuovoCertificato.Controls.Add(this.cboxFR2);
            this.panelNuovoCertificato.Controls.Add(this.cboxFR1);
            this.panelNuovoCertificato.Controls.Add(this.Label8);
            this.panelNuovoCertificato.Controls.Add(this.cboxC4);
            this.panelNuovoCertificato.Controls.Add(this.cboxC3);
            this.panelNuovoCertificato.Controls.Add(this.cboxC2);
            this.panelNuovoCertificato.Controls.Add(this.Label7);
            this.panelNuovoCertificato.Controls.Add(this.cboxC1);
            this.panelNuovoCertificato.Controls.Add(this.PictureBox8);
            this.panelNuovoCertificato.Controls.Add(this.Label6);
            this.panelNuovoCertificato.Controls.Add(this.Label5);
            this.panelNuovoCertificato.Controls.Add(this.Label4);
            this.panelNuovoCertificato.Controls.Add(this.Label15);
            this.panelNuovoCertificato.Controls.Add(this.PictureBox19);
            this.panelNuovoCertificato.Controls.Add(this.Label14);
            this.panelNuovoCertificato.Controls.Add(this.PictureBox18);
            this.panelNuovoCertificato.Controls.Add(this.Label13);
            this.panelNuovoCertificato.Controls.Add(this.PictureBox17);
            this.panelNuovoCertificato.Controls.Add(this.Label12);
            this.panelNuovoCertificato.Controls.Add(this.PictureBox6);
            this.panelNuovoCertificato.Controls.Add(this.Label3);
            this.panelNuovoCertificato.Controls.Add(this.PictureBox5);
            this.panelNuovoCertificato.Controls.Add(this.PictureBox15);
            this.panelNuovoCertificato.Controls.Add(this.Label11);
            this.panelNuovoCertificato.Controls.Add(this.PictureBox16);
            this.panelNuovoCertificato.Controls.Add(this.PictureBox3);
            this.panelNuovoCertificato.Controls.Add(this.Label2);
            this.panelNuovoCertificato.Controls.Add(this.PictureBox14);
            this.panelNuovoCertificato.Controls.Add(this.PictureBox2);
            this.panelNuovoCertificato.Controls.Add(this.PictureBox4);
            this.panelNuovoCertificato.Controls.Add(this.PictureBox21);
            this.panelNuovoCertificato.Controls.Add(this.PictureBox27);
            this.panelNuovoCertificato.Controls.Add(this.PictureBox20);
            this.panelNuovoCertificato.Controls.Add(this.PictureBox26);
            this.panelNuovoCertificato.Controls.Add(this.PictureBox7);
            this.panelNuovoCertificato.Controls.Add(this.PictureBox28);
            this.panelNuovoCertificato.Controls.Add(this.PictureBox29);
            this.panelNuovoCertificato.Controls.Add(this.PictureBox37);
            this.panelNuovoCertificato.Controls.Add(this.PictureBox40);
            this.panelNuovoCertificato.Controls.Add(this.PictureBox41);
            this.panelNuovoCertificato.Controls.Add(this.PictureBox43);
            this.panelNuovoCertificato.Controls.Add(this.PictureBox45);
            this.panelNuovoCertificato.Controls.Add(this.PictureBox47);
            this.panelNuovoCertificato.Controls.Add(this.PictureBox1);
            this.panelNuovoCertificato.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelNuovoCertificato.Location = new System.Drawing.Point(0, 0);
            this.panelNuovoCertificato.Name = "panelNuovoCertificato";
            this.panelNuovoCertificato.Size = new System.Drawing.Size(750, 630);
            this.panelNuovoCertificato.TabIndex = 19;
            // 
            // txtNumCertificato
            // 
            this.txtNumCertificato.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtNumCertificato.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNumCertificato.Location = new System.Drawing.Point(179, 213);
            this.txtNumCertificato.MaxLength = 40;
            this.txtNumCertificato.Name = "txtNumCertificato";
            this.txtNumCertificato.ReadOnly = true;
            this.txtNumCertificato.Size = new System.Drawing.Size(159, 13);
            this.txtNumCertificato.TabIndex = 0;
            this.txtNumCertificato.Visible = false;
            this.txtNumCertificato.TextChanged += new System.EventHandler(this.txtNumCertificato_TextChanged);
            // 
            // Label1
            // 
            this.Label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(207)))), ((int)(((byte)(239)))));
            this.Label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label1.Location = new System.Drawing.Point(44, 213);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(97, 16);
            this.Label1.TabIndex = 3;
            this.Label1.Text = "NUMERO CERTIFICATO";
            this.Label1.Visible = false;
            // 
            // txtProvAlbo
            // 
            this.txtProvAlbo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtProvAlbo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtProvAlbo.Location = new System.Drawing.Point(628, 1795);
            this.txtProvAlbo.MaxLength = 2;
            this.txtProvAlbo.Name = "txtProvAlbo";
            this.txtProvAlbo.ReadOnly = true;
            this.txtProvAlbo.Size = new System.Drawing.Size(24, 13);
            this.txtProvAlbo.TabIndex = 155;
            // 
            // label35
            // 
            this.label35.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(207)))), ((int)(((byte)(239)))));
            this.label35.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label35.Location = new System.Drawing.Point(572, 1798);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(32, 8);
            this.label35.TabIndex = 157;
            this.label35.Text = "PROV";
            // 
            // pictureBox50
            // 
            this.pictureBox50.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox50.Image")));
            this.pictureBox50.Location = new System.Drawing.Point(524, 1790);
            this.pictureBox50.Name = "pictureBox50";
            this.pictureBox50.Size = new System.Drawing.Size(94, 32);
            this.pictureBox50.TabIndex = 156;
            this.pictureBox50.TabStop = false;
            // 
            // pictureBox51
            // 
            this.pictureBox51.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox51.Image")));
            this.pictureBox51.Location = new System.Drawing.Point(616, 1784);
            this.pictureBox51.Name = "pictureBox51";
            this.pictureBox51.Size = new System.Drawing.Size(48, 32);
            this.pictureBox51.TabIndex = 158;
            this.pictureBox51.TabStop = false;
            // 
            // txtUlteriorePatologia
            // 
            this.txtUlteriorePatologia.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtUlteriorePatologia.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtUlteriorePatologia.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUlteriorePatologia.Location = new System.Drawing.Point(31, 1211);
            this.txtUlteriorePatologia.MaxLength = 1000;
            this.txtUlteriorePatologia.Multiline = true;
            this.txtUlteriorePatologia.Name = "txtUlteriorePatologia";
            this.txtUlteriorePatologia.Size = new System.Drawing.Size(656, 56);
            this.txtUlteriorePatologia.TabIndex = 21;
            this.txtUlteriorePatologia.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPressedEvent);
            // 
            // label34
            // 
            this.label34.BackColor = System.Drawing.Color.White;
            this.label34.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label34.Location = new System.Drawing.Point(30, 1172);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(216, 16);
            this.label34.TabIndex = 154;
            this.label34.Text = "Ulteriore specificazione patologia";
            // 
            // pictureBox49
            // 
            this.pictureBox49.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox49.Image")));
            this.pictureBox49.Location = new System.Drawing.Point(17, 1193);
            this.pictureBox49.Name = "pictureBox49";
            this.pictureBox49.Size = new System.Drawing.Size(696, 96);
            this.pictureBox49.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox49.TabIndex = 153;
            this.pictureBox49.TabStop = false;
            // 
            // cboxC5
            // 
            this.cboxC5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboxC5.Location = new System.Drawing.Point(40, 1466);
            this.cboxC5.Name = "cboxC5";
            this.cboxC5.Size = new System.Drawing.Size(640, 40);
            this.cboxC5.TabIndex = 24;
            this.cboxC5.Text = "Non in grado di compiere gli atti quotidiani della vita senza assistenza continua" +
                               "";
            // 
            // txtData
            // 
            this.txtData.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtData.Location = new System.Drawing.Point(346, 1656);
            this.txtData.Mask = "00/00/0000";
            this.txtData.Name = "txtData";
            this.txtData.Size = new System.Drawing.Size(100, 13);
            this.txtData.TabIndex = 34;
            this.txtData.ValidatingType = typeof (DateTime);
            this.txtData.TypeValidationCompleted +=
                new System.Windows.Forms.TypeValidationEventHandler(this.txtData_TypeValidationCompleted);
            // 
            // txtDataNascita
            // 
            this.txtDataNascita.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtDataNascita.Location = new System.Drawing.Point(148, 348);
            this.txtDataNascita.Mask = "00/00/0000";
            this.txtDataNascita.Name = "txtDataNascita";
            this.txtDataNascita.Size = new System.Drawing.Size(100, 13);
            this.txtDataNascita.TabIndex = 6;
            this.txtDataNascita.ValidatingType = typeof (DateTime);
            // 
            // cmbAslAppartenenza
            // 
            this.cmbAslAppartenenza.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAslAppartenenza.FormattingEnabled = true;
            this.cmbAslAppartenenza.Location = new System.Drawing.Point(514, 388);
            this.cmbAslAppartenenza.Name = "cmbAslAppartenenza";
            this.cmbAslAppartenenza.Size = new System.Drawing.Size(172, 21);
            this.cmbAslAppartenenza.TabIndex = 10;
            // 
            // cmbCodice5
            // 
            this.cmbCodice5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCodice5.FormattingEnabled = true;
            this.cmbCodice5.Location = new System.Drawing.Point(180, 1123);
            this.cmbCodice5.Name = "cmbCodice5";
            this.cmbCodice5.Size = new System.Drawing.Size(502, 21);
            this.cmbCodice5.TabIndex = 20;
            this.cmbCodice5.SelectedIndexChanged += new System.EventHandler(this.cmbCodice5_SelectedIndexChanged);
            // 
            // cmbCodice4
            // 
            this.cmbCodice4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCodice4.FormattingEnabled = true;
            this.cmbCodice4.Location = new System.Drawing.Point(180, 1043);
            this.cmbCodice4.Name = "cmbCodice4";
            this.cmbCodice4.Size = new System.Drawing.Size(502, 21);
            this.cmbCodice4.TabIndex = 18;
            this.cmbCodice4.SelectedIndexChanged += new System.EventHandler(this.cmbCodice4_SelectedIndexChanged);
            // 
            // cmbCodice3
            // 
            this.cmbCodice3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCodice3.FormattingEnabled = true;
            this.cmbCodice3.Location = new System.Drawing.Point(180, 964);
            this.cmbCodice3.Name = "cmbCodice3";
            this.cmbCodice3.Size = new System.Drawing.Size(502, 21);
            this.cmbCodice3.TabIndex = 17;
            this.cmbCodice3.SelectedIndexChanged += new System.EventHandler(this.cmbCodice3_SelectedIndexChanged);
            // 
            // cmbCodice2
            // 
            this.cmbCodice2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCodice2.FormattingEnabled = true;
            this.cmbCodice2.Location = new System.Drawing.Point(180, 891);
            this.cmbCodice2.Name = "cmbCodice2";
            this.cmbCodice2.Size = new System.Drawing.Size(502, 21);
            this.cmbCodice2.TabIndex = 16;
            this.cmbCodice2.SelectedIndexChanged += new System.EventHandler(this.cmbCodice2_SelectedIndexChanged);
            // 
            // cmbCodice1
            // 
            this.cmbCodice1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCodice1.FormattingEnabled = true;
            this.cmbCodice1.Location = new System.Drawing.Point(180, 811);
            this.cmbCodice1.Name = "cmbCodice1";
            this.cmbCodice1.Size = new System.Drawing.Size(502, 21);
            this.cmbCodice1.TabIndex = 14;
            this.cmbCodice1.SelectedIndexChanged += new System.EventHandler(this.cmbCodice1_SelectedIndexChanged);
            // 
            // Label32
            // 
            this.Label32.BackColor = System.Drawing.Color.White;
            this.Label32.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label32.Location = new System.Drawing.Point(380, 1088);
            this.Label32.Name = "Label32";
            this.Label32.Size = new System.Drawing.Size(96, 16);
            this.Label32.TabIndex = 147;
            this.Label32.Text = "Descrizione";
            this.Label32.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Label33
            // 
            this.Label33.BackColor = System.Drawing.Color.White;
            this.Label33.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label33.Location = new System.Drawing.Point(44, 1096);
            this.Label33.Name = "Label33";
            this.Label33.Size = new System.Drawing.Size(96, 16);
            this.Label33.TabIndex = 146;
            this.Label33.Text = "Codice";
            this.Label33.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtCodice5
            // 
            this.txtCodice5.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCodice5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCodice5.Location = new System.Drawing.Point(37, 1123);
            this.txtCodice5.MaxLength = 360;
            this.txtCodice5.Multiline = true;
            this.txtCodice5.Name = "txtCodice5";
            this.txtCodice5.ReadOnly = true;
            this.txtCodice5.Size = new System.Drawing.Size(113, 21);
            this.txtCodice5.TabIndex = 21;
            this.txtCodice5.TabStop = false;
            this.txtCodice5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // PictureBox48
            // 
            this.PictureBox48.Image = ((System.Drawing.Image)(resources.GetObject("PictureBox48.Image")));
            this.PictureBox48.Location = new System.Drawing.Point(156, 1104);
            this.PictureBox48.Name = "PictureBox48";
            this.PictureBox48.Size = new System.Drawing.Size(552, 64);
            this.PictureBox48.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PictureBox48.TabIndex = 143;
            this.PictureBox48.TabStop = false;
            // 
            // Label30
            // 
            this.Label30.BackColor = System.Drawing.Color.White;
            this.Label30.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label30.Location = new System.Drawing.Point(381, 1008);
            this.Label30.Name = "Label30";
            this.Label30.Size = new System.Drawing.Size(96, 16);
            this.Label30.TabIndex = 141;
            this.Label30.Text = "Descrizione";
            this.Label30.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Label31
            // 
            this.Label31.BackColor = System.Drawing.Color.White;
            this.Label31.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label31.Location = new System.Drawing.Point(45, 1016);
            this.Label31.Name = "Label31";
            this.Label31.Size = new System.Drawing.Size(96, 16);
            this.Label31.TabIndex = 140;
            this.Label31.Text = "Codice";
            this.Label31.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtCodice4
            // 
            this.txtCodice4.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCodice4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCodice4.Location = new System.Drawing.Point(37, 1043);
            this.txtCodice4.MaxLength = 360;
            this.txtCodice4.Multiline = true;
            this.txtCodice4.Name = "txtCodice4";
            this.txtCodice4.ReadOnly = true;
            this.txtCodice4.Size = new System.Drawing.Size(113, 21);
            this.txtCodice4.TabIndex = 19;
            this.txtCodice4.TabStop = false;
            this.txtCodice4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // PictureBox46
            // 
            this.PictureBox46.Image = ((System.Drawing.Image)(resources.GetObject("PictureBox46.Image")));
            this.PictureBox46.Location = new System.Drawing.Point(157, 1024);
            this.PictureBox46.Name = "PictureBox46";
            this.PictureBox46.Size = new System.Drawing.Size(552, 64);
            this.PictureBox46.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PictureBox46.TabIndex = 137;
            this.PictureBox46.TabStop = false;
            // 
            // Label29
            // 
            this.Label29.BackColor = System.Drawing.Color.White;
            this.Label29.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label29.Location = new System.Drawing.Point(376, 929);
            this.Label29.Name = "Label29";
            this.Label29.Size = new System.Drawing.Size(96, 16);
            this.Label29.TabIndex = 135;
            this.Label29.Text = "Descrizione";
            this.Label29.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Label28
            // 
            this.Label28.BackColor = System.Drawing.Color.White;
            this.Label28.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label28.Location = new System.Drawing.Point(376, 856);
            this.Label28.Name = "Label28";
            this.Label28.Size = new System.Drawing.Size(96, 16);
            this.Label28.TabIndex = 134;
            this.Label28.Text = "Descrizione";
            this.Label28.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Label27
            // 
            this.Label27.BackColor = System.Drawing.Color.White;
            this.Label27.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label27.Location = new System.Drawing.Point(376, 780);
            this.Label27.Name = "Label27";
            this.Label27.Size = new System.Drawing.Size(96, 16);
            this.Label27.TabIndex = 133;
            this.Label27.Text = "Descrizione";
            this.Label27.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Label26
            // 
            this.Label26.BackColor = System.Drawing.Color.White;
            this.Label26.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label26.Location = new System.Drawing.Point(40, 936);
            this.Label26.Name = "Label26";
            this.Label26.Size = new System.Drawing.Size(96, 16);
            this.Label26.TabIndex = 132;
            this.Label26.Text = "Codice";
            this.Label26.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Label25
            // 
            this.Label25.BackColor = System.Drawing.Color.White;
            this.Label25.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label25.Location = new System.Drawing.Point(40, 861);
            this.Label25.Name = "Label25";
            this.Label25.Size = new System.Drawing.Size(96, 16);
            this.Label25.TabIndex = 131;
            this.Label25.Text = "Codice";
            this.Label25.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Label24
            // 
            this.Label24.BackColor = System.Drawing.Color.White;
            this.Label24.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label24.Location = new System.Drawing.Point(40, 785);
            this.Label24.Name = "Label24";
            this.Label24.Size = new System.Drawing.Size(96, 16);
            this.Label24.TabIndex = 130;
            this.Label24.Text = "Codice";
            this.Label24.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCodiciIC9
            // 
            this.lblCodiciIC9.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lblCodiciIC9.Location = new System.Drawing.Point(40, 757);
            this.lblCodiciIC9.Name = "lblCodiciIC9";
            this.lblCodiciIC9.Size = new System.Drawing.Size(112, 23);
            this.lblCodiciIC9.TabIndex = 129;
            this.lblCodiciIC9.Text = "Codici ICD-9";
            // 
            // txtCodice3
            // 
            this.txtCodice3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCodice3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCodice3.Location = new System.Drawing.Point(37, 962);
            this.txtCodice3.MaxLength = 360;
            this.txtCodice3.Multiline = true;
            this.txtCodice3.Name = "txtCodice3";
            this.txtCodice3.ReadOnly = true;
            this.txtCodice3.Size = new System.Drawing.Size(113, 21);
            this.txtCodice3.TabIndex = 17;
            this.txtCodice3.TabStop = false;
            this.txtCodice3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // PictureBox44
            // 
            this.PictureBox44.Image = ((System.Drawing.Image)(resources.GetObject("PictureBox44.Image")));
            this.PictureBox44.Location = new System.Drawing.Point(157, 945);
            this.PictureBox44.Name = "PictureBox44";
            this.PictureBox44.Size = new System.Drawing.Size(552, 64);
            this.PictureBox44.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PictureBox44.TabIndex = 126;
            this.PictureBox44.TabStop = false;
            // 
            // txtCodice2
            // 
            this.txtCodice2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCodice2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCodice2.Location = new System.Drawing.Point(37, 890);
            this.txtCodice2.MaxLength = 360;
            this.txtCodice2.Multiline = true;
            this.txtCodice2.Name = "txtCodice2";
            this.txtCodice2.ReadOnly = true;
            this.txtCodice2.Size = new System.Drawing.Size(113, 21);
            this.txtCodice2.TabIndex = 16;
            this.txtCodice2.TabStop = false;
            this.txtCodice2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // PictureBox42
            // 
            this.PictureBox42.Image = ((System.Drawing.Image)(resources.GetObject("PictureBox42.Image")));
            this.PictureBox42.Location = new System.Drawing.Point(159, 872);
            this.PictureBox42.Name = "PictureBox42";
            this.PictureBox42.Size = new System.Drawing.Size(552, 64);
            this.PictureBox42.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PictureBox42.TabIndex = 122;
            this.PictureBox42.TabStop = false;
            // 
            // txtCodice1
            // 
            this.txtCodice1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCodice1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCodice1.Location = new System.Drawing.Point(37, 810);
            this.txtCodice1.MaxLength = 360;
            this.txtCodice1.Multiline = true;
            this.txtCodice1.Name = "txtCodice1";
            this.txtCodice1.ReadOnly = true;
            this.txtCodice1.Size = new System.Drawing.Size(113, 21);
            this.txtCodice1.TabIndex = 15;
            this.txtCodice1.TabStop = false;
            this.txtCodice1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // PictureBox39
            // 
            this.PictureBox39.Image = ((System.Drawing.Image)(resources.GetObject("PictureBox39.Image")));
            this.PictureBox39.Location = new System.Drawing.Point(160, 793);
            this.PictureBox39.Name = "PictureBox39";
            this.PictureBox39.Size = new System.Drawing.Size(552, 64);
            this.PictureBox39.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PictureBox39.TabIndex = 118;
            this.PictureBox39.TabStop = false;
            // 
            // txtTerapia
            // 
            this.txtTerapia.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtTerapia.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTerapia.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTerapia.Location = new System.Drawing.Point(34, 1337);
            this.txtTerapia.MaxLength = 1000;
            this.txtTerapia.Multiline = true;
            this.txtTerapia.Name = "txtTerapia";
            this.txtTerapia.Size = new System.Drawing.Size(656, 55);
            this.txtTerapia.TabIndex = 22;
            this.txtTerapia.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPressedEvent);
            // 
            // Label23
            // 
            this.Label23.BackColor = System.Drawing.Color.White;
            this.Label23.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label23.Location = new System.Drawing.Point(33, 1293);
            this.Label23.Name = "Label23";
            this.Label23.Size = new System.Drawing.Size(96, 16);
            this.Label23.TabIndex = 116;
            this.Label23.Text = "Terapia";
            // 
            // PictureBox38
            // 
            this.PictureBox38.Image = ((System.Drawing.Image)(resources.GetObject("PictureBox38.Image")));
            this.PictureBox38.Location = new System.Drawing.Point(20, 1317);
            this.PictureBox38.Name = "PictureBox38";
            this.PictureBox38.Size = new System.Drawing.Size(696, 96);
            this.PictureBox38.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PictureBox38.TabIndex = 115;
            this.PictureBox38.TabStop = false;
            // 
            // txtObiettivita
            // 
            this.txtObiettivita.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtObiettivita.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtObiettivita.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtObiettivita.Location = new System.Drawing.Point(37, 558);
            this.txtObiettivita.MaxLength = 1000;
            this.txtObiettivita.Multiline = true;
            this.txtObiettivita.Name = "txtObiettivita";
            this.txtObiettivita.Size = new System.Drawing.Size(656, 56);
            this.txtObiettivita.TabIndex = 12;
            this.txtObiettivita.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPressedEvent);
            // 
            // Label22
            // 
            this.Label22.BackColor = System.Drawing.Color.White;
            this.Label22.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label22.Location = new System.Drawing.Point(32, 525);
            this.Label22.Name = "Label22";
            this.Label22.Size = new System.Drawing.Size(96, 16);
            this.Label22.TabIndex = 113;
            this.Label22.Text = "Obiettività";
            // 
            // txtAnamnesi
            // 
            this.txtAnamnesi.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtAnamnesi.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAnamnesi.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAnamnesi.Location = new System.Drawing.Point(38, 450);
            this.txtAnamnesi.MaxLength = 1000;
            this.txtAnamnesi.Multiline = true;
            this.txtAnamnesi.Name = "txtAnamnesi";
            this.txtAnamnesi.Size = new System.Drawing.Size(656, 56);
            this.txtAnamnesi.TabIndex = 11;
            this.txtAnamnesi.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPressedEvent);
            // 
            // Label21
            // 
            this.Label21.BackColor = System.Drawing.Color.White;
            this.Label21.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label21.Location = new System.Drawing.Point(32, 419);
            this.Label21.Name = "Label21";
            this.Label21.Size = new System.Drawing.Size(96, 16);
            this.Label21.TabIndex = 110;
            this.Label21.Text = "Anamnesi";
            // 
            // PictureBox36
            // 
            this.PictureBox36.Image = ((System.Drawing.Image)(resources.GetObject("PictureBox36.Image")));
            this.PictureBox36.Location = new System.Drawing.Point(24, 432);
            this.PictureBox36.Name = "PictureBox36";
            this.PictureBox36.Size = new System.Drawing.Size(696, 96);
            this.PictureBox36.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PictureBox36.TabIndex = 109;
            this.PictureBox36.TabStop = false;
            // 
            // PictureBox35
            // 
            this.PictureBox35.Image = ((System.Drawing.Image)(resources.GetObject("PictureBox35.Image")));
            this.PictureBox35.Location = new System.Drawing.Point(14, 148);
            this.PictureBox35.Name = "PictureBox35";
            this.PictureBox35.Size = new System.Drawing.Size(208, 32);
            this.PictureBox35.TabIndex = 107;
            this.PictureBox35.TabStop = false;
            // 
            // PictureBox34
            // 
            this.PictureBox34.Image = ((System.Drawing.Image)(resources.GetObject("PictureBox34.Image")));
            this.PictureBox34.Location = new System.Drawing.Point(520, 48);
            this.PictureBox34.Name = "PictureBox34";
            this.PictureBox34.Size = new System.Drawing.Size(178, 174);
            this.PictureBox34.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.PictureBox34.TabIndex = 106;
            this.PictureBox34.TabStop = false;
            // 
            // PictureBox33
            // 
            this.PictureBox33.Image = ((System.Drawing.Image)(resources.GetObject("PictureBox33.Image")));
            this.PictureBox33.Location = new System.Drawing.Point(504, -8);
            this.PictureBox33.Name = "PictureBox33";
            this.PictureBox33.Size = new System.Drawing.Size(208, 50);
            this.PictureBox33.TabIndex = 105;
            this.PictureBox33.TabStop = false;
            // 
            // PictureBox32
            // 
            this.PictureBox32.Image = ((System.Drawing.Image)(resources.GetObject("PictureBox32.Image")));
            this.PictureBox32.Location = new System.Drawing.Point(16, 0);
            this.PictureBox32.Name = "PictureBox32";
            this.PictureBox32.Size = new System.Drawing.Size(206, 120);
            this.PictureBox32.TabIndex = 104;
            this.PictureBox32.TabStop = false;
            // 
            // txtCfMedico
            // 
            this.txtCfMedico.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCfMedico.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCfMedico.Location = new System.Drawing.Point(183, 1761);
            this.txtCfMedico.MaxLength = 16;
            this.txtCfMedico.Name = "txtCfMedico";
            this.txtCfMedico.ReadOnly = true;
            this.txtCfMedico.Size = new System.Drawing.Size(166, 13);
            this.txtCfMedico.TabIndex = 37;
            // 
            // PictureBox30
            // 
            this.PictureBox30.Image = ((System.Drawing.Image)(resources.GetObject("PictureBox30.Image")));
            this.PictureBox30.Location = new System.Drawing.Point(165, 1750);
            this.PictureBox30.Name = "PictureBox30";
            this.PictureBox30.Size = new System.Drawing.Size(203, 34);
            this.PictureBox30.TabIndex = 103;
            this.PictureBox30.TabStop = false;
            // 
            // Label20
            // 
            this.Label20.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(207)))), ((int)(((byte)(239)))));
            this.Label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label20.Location = new System.Drawing.Point(59, 1762);
            this.Label20.Name = "Label20";
            this.Label20.Size = new System.Drawing.Size(72, 16);
            this.Label20.TabIndex = 102;
            this.Label20.Text = "CODICE FISCALE";
            // 
            // PictureBox31
            // 
            this.PictureBox31.Image = ((System.Drawing.Image)(resources.GetObject("PictureBox31.Image")));
            this.PictureBox31.Location = new System.Drawing.Point(3, 1754);
            this.PictureBox31.Name = "PictureBox31";
            this.PictureBox31.Size = new System.Drawing.Size(160, 32);
            this.PictureBox31.TabIndex = 101;
            this.PictureBox31.TabStop = false;
            // 
            // txtCodTesseraSanitaria
            // 
            this.txtCodTesseraSanitaria.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCodTesseraSanitaria.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCodTesseraSanitaria.Location = new System.Drawing.Point(173, 391);
            this.txtCodTesseraSanitaria.MaxLength = 23;
            this.txtCodTesseraSanitaria.Name = "txtCodTesseraSanitaria";
            this.txtCodTesseraSanitaria.Size = new System.Drawing.Size(134, 13);
            this.txtCodTesseraSanitaria.TabIndex = 9;
            // 
            // PictureBox25
            // 
            this.PictureBox25.Image = ((System.Drawing.Image)(resources.GetObject("PictureBox25.Image")));
            this.PictureBox25.Location = new System.Drawing.Point(501, 381);
            this.PictureBox25.Name = "PictureBox25";
            this.PictureBox25.Size = new System.Drawing.Size(203, 34);
            this.PictureBox25.TabIndex = 93;
            this.PictureBox25.TabStop = false;
            // 
            // txtNomeMedico
            // 
            this.txtNomeMedico.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtNomeMedico.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNomeMedico.Location = new System.Drawing.Point(495, 1721);
            this.txtNomeMedico.MaxLength = 30;
            this.txtNomeMedico.Name = "txtNomeMedico";
            this.txtNomeMedico.ReadOnly = true;
            this.txtNomeMedico.Size = new System.Drawing.Size(166, 13);
            this.txtNomeMedico.TabIndex = 35;
            // 
            // PictureBox11
            // 
            this.PictureBox11.Image = ((System.Drawing.Image)(resources.GetObject("PictureBox11.Image")));
            this.PictureBox11.Location = new System.Drawing.Point(478, 1710);
            this.PictureBox11.Name = "PictureBox11";
            this.PictureBox11.Size = new System.Drawing.Size(200, 36);
            this.PictureBox11.TabIndex = 91;
            this.PictureBox11.TabStop = false;
            // 
            // txtIscrizioneOrdineMedico
            // 
            this.txtIscrizioneOrdineMedico.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtIscrizioneOrdineMedico.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtIscrizioneOrdineMedico.Location = new System.Drawing.Point(313, 1795);
            this.txtIscrizioneOrdineMedico.MaxLength = 15;
            this.txtIscrizioneOrdineMedico.Name = "txtIscrizioneOrdineMedico";
            this.txtIscrizioneOrdineMedico.ReadOnly = true;
            this.txtIscrizioneOrdineMedico.Size = new System.Drawing.Size(166, 13);
            this.txtIscrizioneOrdineMedico.TabIndex = 38;
            // 
            // txtCognomeMedico
            // 
            this.txtCognomeMedico.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCognomeMedico.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCognomeMedico.Location = new System.Drawing.Point(139, 1721);
            this.txtCognomeMedico.MaxLength = 30;
            this.txtCognomeMedico.Name = "txtCognomeMedico";
            this.txtCognomeMedico.ReadOnly = true;
            this.txtCognomeMedico.Size = new System.Drawing.Size(166, 13);
            this.txtCognomeMedico.TabIndex = 34;
            // 
            // txtLuogo
            // 
            this.txtLuogo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtLuogo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtLuogo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLuogo.Location = new System.Drawing.Point(67, 1657);
            this.txtLuogo.MaxLength = 35;
            this.txtLuogo.Name = "txtLuogo";
            this.txtLuogo.Size = new System.Drawing.Size(176, 13);
            this.txtLuogo.TabIndex = 33;
            // 
            // txtDiagnosi
            // 
            this.txtDiagnosi.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtDiagnosi.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDiagnosi.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDiagnosi.Location = new System.Drawing.Point(37, 665);
            this.txtDiagnosi.MaxLength = 1000;
            this.txtDiagnosi.Multiline = true;
            this.txtDiagnosi.Name = "txtDiagnosi";
            this.txtDiagnosi.Size = new System.Drawing.Size(656, 56);
            this.txtDiagnosi.TabIndex = 13;
            this.txtDiagnosi.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPressedEvent);
            // 
            // txtPvNascita
            // 
            this.txtPvNascita.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtPvNascita.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtPvNascita.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPvNascita.Location = new System.Drawing.Point(662, 348);
            this.txtPvNascita.MaxLength = 2;
            this.txtPvNascita.Name = "txtPvNascita";
            this.txtPvNascita.Size = new System.Drawing.Size(24, 13);
            this.txtPvNascita.TabIndex = 8;
            // 
            // txtLuogoNascita
            // 
            this.txtLuogoNascita.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtLuogoNascita.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtLuogoNascita.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLuogoNascita.Location = new System.Drawing.Point(397, 349);
            this.txtLuogoNascita.MaxLength = 30;
            this.txtLuogoNascita.Name = "txtLuogoNascita";
            this.txtLuogoNascita.Size = new System.Drawing.Size(136, 13);
            this.txtLuogoNascita.TabIndex = 7;
            // 
            // txtCF
            // 
            this.txtCF.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCF.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCF.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCF.Location = new System.Drawing.Point(459, 306);
            this.txtCF.MaxLength = 16;
            this.txtCF.Name = "txtCF";
            this.txtCF.Size = new System.Drawing.Size(159, 13);
            this.txtCF.TabIndex = 5;
            // 
            // PictureBox24
            // 
            this.PictureBox24.Image = ((System.Drawing.Image)(resources.GetObject("PictureBox24.Image")));
            this.PictureBox24.Location = new System.Drawing.Point(437, 295);
            this.PictureBox24.Name = "PictureBox24";
            this.PictureBox24.Size = new System.Drawing.Size(203, 34);
            this.PictureBox24.TabIndex = 78;
            this.PictureBox24.TabStop = false;
            // 
            // optF
            // 
            this.optF.Location = new System.Drawing.Point(171, 300);
            this.optF.Name = "optF";
            this.optF.Size = new System.Drawing.Size(40, 24);
            this.optF.TabIndex = 4;
            this.optF.Text = "F";
            // 
            // optM
            // 
            this.optM.Checked = true;
            this.optM.Location = new System.Drawing.Point(131, 300);
            this.optM.Name = "optM";
            this.optM.Size = new System.Drawing.Size(40, 24);
            this.optM.TabIndex = 3;
            this.optM.TabStop = true;
            this.optM.Text = "M";
            // 
            // txtNome
            // 
            this.txtNome.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtNome.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtNome.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNome.Location = new System.Drawing.Point(484, 261);
            this.txtNome.MaxLength = 30;
            this.txtNome.Name = "txtNome";
            this.txtNome.Size = new System.Drawing.Size(159, 13);
            this.txtNome.TabIndex = 2;
            // 
            // txtCognome
            // 
            this.txtCognome.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCognome.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCognome.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCognome.Location = new System.Drawing.Point(136, 265);
            this.txtCognome.MaxLength = 30;
            this.txtCognome.Name = "txtCognome";
            this.txtCognome.Size = new System.Drawing.Size(159, 13);
            this.txtCognome.TabIndex = 1;
            // 
            // PictureBox23
            // 
            this.PictureBox23.Image = ((System.Drawing.Image)(resources.GetObject("PictureBox23.Image")));
            this.PictureBox23.Location = new System.Drawing.Point(297, 1784);
            this.PictureBox23.Name = "PictureBox23";
            this.PictureBox23.Size = new System.Drawing.Size(208, 32);
            this.PictureBox23.TabIndex = 73;
            this.PictureBox23.TabStop = false;
            // 
            // Label19
            // 
            this.Label19.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(207)))), ((int)(((byte)(239)))));
            this.Label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label19.Location = new System.Drawing.Point(67, 1797);
            this.Label19.Name = "Label19";
            this.Label19.Size = new System.Drawing.Size(208, 8);
            this.Label19.TabIndex = 72;
            this.Label19.Text = "N° ISCRIZIONE ORDINE PROVINCIALE DEI MEDICI";
            // 
            // PictureBox22
            // 
            this.PictureBox22.Image = ((System.Drawing.Image)(resources.GetObject("PictureBox22.Image")));
            this.PictureBox22.Location = new System.Drawing.Point(3, 1789);
            this.PictureBox22.Name = "PictureBox22";
            this.PictureBox22.Size = new System.Drawing.Size(304, 24);
            this.PictureBox22.TabIndex = 71;
            this.PictureBox22.TabStop = false;
            // 
            // Label18
            // 
            this.Label18.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(207)))), ((int)(((byte)(239)))));
            this.Label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label18.Location = new System.Drawing.Point(419, 1725);
            this.Label18.Name = "Label18";
            this.Label18.Size = new System.Drawing.Size(32, 8);
            this.Label18.TabIndex = 70;
            this.Label18.Text = "NOME";
            // 
            // PictureBox12
            // 
            this.PictureBox12.Image = ((System.Drawing.Image)(resources.GetObject("PictureBox12.Image")));
            this.PictureBox12.Location = new System.Drawing.Point(361, 1716);
            this.PictureBox12.Name = "PictureBox12";
            this.PictureBox12.Size = new System.Drawing.Size(122, 32);
            this.PictureBox12.TabIndex = 68;
            this.PictureBox12.TabStop = false;
            // 
            // PictureBox13
            // 
            this.PictureBox13.Image = ((System.Drawing.Image)(resources.GetObject("PictureBox13.Image")));
            this.PictureBox13.Location = new System.Drawing.Point(120, 1710);
            this.PictureBox13.Name = "PictureBox13";
            this.PictureBox13.Size = new System.Drawing.Size(200, 32);
            this.PictureBox13.TabIndex = 66;
            this.PictureBox13.TabStop = false;
            // 
            // Label17
            // 
            this.Label17.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(207)))), ((int)(((byte)(239)))));
            this.Label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label17.Location = new System.Drawing.Point(43, 1725);
            this.Label17.Name = "Label17";
            this.Label17.Size = new System.Drawing.Size(48, 8);
            this.Label17.TabIndex = 65;
            this.Label17.Text = "COGNOME";
            // 
            // Label16
            // 
            this.Label16.BackColor = System.Drawing.Color.White;
            this.Label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label16.Location = new System.Drawing.Point(8, 1693);
            this.Label16.Name = "Label16";
            this.Label16.Size = new System.Drawing.Size(296, 16);
            this.Label16.TabIndex = 64;
            this.Label16.Text = "Medico Curante";
            // 
            // PictureBox10
            // 
            this.PictureBox10.Image = ((System.Drawing.Image)(resources.GetObject("PictureBox10.Image")));
            this.PictureBox10.Location = new System.Drawing.Point(312, 1644);
            this.PictureBox10.Name = "PictureBox10";
            this.PictureBox10.Size = new System.Drawing.Size(203, 34);
            this.PictureBox10.TabIndex = 63;
            this.PictureBox10.TabStop = false;
            // 
            // Label10
            // 
            this.Label10.BackColor = System.Drawing.Color.White;
            this.Label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label10.Location = new System.Drawing.Point(264, 1653);
            this.Label10.Name = "Label10";
            this.Label10.Size = new System.Drawing.Size(48, 16);
            this.Label10.TabIndex = 62;
            this.Label10.Text = "Data";
            // 
            // PictureBox9
            // 
            this.PictureBox9.Image = ((System.Drawing.Image)(resources.GetObject("PictureBox9.Image")));
            this.PictureBox9.Location = new System.Drawing.Point(56, 1645);
            this.PictureBox9.Name = "PictureBox9";
            this.PictureBox9.Size = new System.Drawing.Size(203, 34);
            this.PictureBox9.TabIndex = 61;
            this.PictureBox9.TabStop = false;
            // 
            // Label9
            // 
            this.Label9.BackColor = System.Drawing.Color.White;
            this.Label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label9.Location = new System.Drawing.Point(16, 1653);
            this.Label9.Name = "Label9";
            this.Label9.Size = new System.Drawing.Size(48, 16);
            this.Label9.TabIndex = 60;
            this.Label9.Text = "Luogo";
            // 
            // cboxFR5
            // 
            this.cboxFR5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboxFR5.Location = new System.Drawing.Point(488, 1621);
            this.cboxFR5.Name = "cboxFR5";
            this.cboxFR5.Size = new System.Drawing.Size(112, 16);
            this.cboxFR5.TabIndex = 32;
            this.cboxFR5.Text = "DISABILITA\'";
            // 
            // cboxFR4
            // 
            this.cboxFR4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboxFR4.Location = new System.Drawing.Point(376, 1621);
            this.cboxFR4.Name = "cboxFR4";
            this.cboxFR4.Size = new System.Drawing.Size(112, 16);
            this.cboxFR4.TabIndex = 31;
            this.cboxFR4.Text = "HANDICAP";
            // 
            // cboxFR3
            // 
            this.cboxFR3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboxFR3.Location = new System.Drawing.Point(264, 1621);
            this.cboxFR3.Name = "cboxFR3";
            this.cboxFR3.Size = new System.Drawing.Size(112, 16);
            this.cboxFR3.TabIndex = 30;
            this.cboxFR3.Text = "SORDITA\'";
            // 
            // cboxFR2
            // 
            this.cboxFR2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboxFR2.Location = new System.Drawing.Point(152, 1621);
            this.cboxFR2.Name = "cboxFR2";
            this.cboxFR2.Size = new System.Drawing.Size(112, 16);
            this.cboxFR2.TabIndex = 29;
            this.cboxFR2.Text = "CECITA\'";
            // 
            // cboxFR1
            // 
            this.cboxFR1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboxFR1.Location = new System.Drawing.Point(40, 1621);
            this.cboxFR1.Name = "cboxFR1";
            this.cboxFR1.Size = new System.Drawing.Size(112, 16);
            this.cboxFR1.TabIndex = 28;
            this.cboxFR1.Text = "INVALIDITA\'";
            // 
            // Label8
            // 
            this.Label8.BackColor = System.Drawing.Color.White;
            this.Label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label8.Location = new System.Drawing.Point(16, 1597);
            this.Label8.Name = "Label8";
            this.Label8.Size = new System.Drawing.Size(296, 16);
            this.Label8.TabIndex = 54;
            this.Label8.Text = "Il presente certificato è rilasciato ai fini della domanda di:";
            // 
            // cboxC4
            // 
            this.cboxC4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboxC4.Location = new System.Drawing.Point(40, 1557);
            this.cboxC4.Name = "cboxC4";
            this.cboxC4.Size = new System.Drawing.Size(640, 40);
            this.cboxC4.TabIndex = 27;
            this.cboxC4.Text =
                "Sussistono in atto controindicazioni mediche che rendono rischioso o pericoloso p" + "er sè o per gli altri lo spostamente del soggetto dal suo domicilio";
            // 
            // cboxC3
            // 
            this.cboxC3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboxC3.Location = new System.Drawing.Point(40, 1525);
            this.cboxC3.Name = "cboxC3";
            this.cboxC3.Size = new System.Drawing.Size(640, 40);
            this.cboxC3.TabIndex = 26;
            this.cboxC3.Text = "Affetta da patologia in situazione di gravità ai sensi del D.M. 2 agosto 2007";
            // 
            // cboxC2
            // 
            this.cboxC2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboxC2.Location = new System.Drawing.Point(40, 1493);
            this.cboxC2.Name = "cboxC2";
            this.cboxC2.Size = new System.Drawing.Size(640, 40);
            this.cboxC2.TabIndex = 25;
            this.cboxC2.Text = "Affetta da malattia neoplastica in atto";
            // 
            // Label7
            // 
            this.Label7.BackColor = System.Drawing.Color.White;
            this.Label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label7.Location = new System.Drawing.Point(32, 1420);
            this.Label7.Name = "Label7";
            this.Label7.Size = new System.Drawing.Size(96, 13);
            this.Label7.TabIndex = 50;
            this.Label7.Text = "Certifico che";
            // 
            // cboxC1
            // 
            this.cboxC1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboxC1.Location = new System.Drawing.Point(40, 1436);
            this.cboxC1.Name = "cboxC1";
            this.cboxC1.Size = new System.Drawing.Size(640, 40);
            this.cboxC1.TabIndex = 23;
            this.cboxC1.Text = "Impossibilitata a deambulare senza l\'aiuto permanente di un accompagnatore";
            // 
            // PictureBox8
            // 
            this.PictureBox8.Image = ((System.Drawing.Image)(resources.GetObject("PictureBox8.Image")));
            this.PictureBox8.Location = new System.Drawing.Point(16, 1420);
            this.PictureBox8.Name = "PictureBox8";
            this.PictureBox8.Size = new System.Drawing.Size(24, 24);
            this.PictureBox8.TabIndex = 48;
            this.PictureBox8.TabStop = false;
            // 
            // Label6
            // 
            this.Label6.BackColor = System.Drawing.Color.White;
            this.Label6.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label6.Location = new System.Drawing.Point(32, 632);
            this.Label6.Name = "Label6";
            this.Label6.Size = new System.Drawing.Size(96, 16);
            this.Label6.TabIndex = 47;
            this.Label6.Text = "Diagnosi";
            // 
            // Label5
            // 
            this.Label5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(207)))), ((int)(((byte)(239)))));
            this.Label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label5.Location = new System.Drawing.Point(389, 394);
            this.Label5.Name = "Label5";
            this.Label5.Size = new System.Drawing.Size(96, 8);
            this.Label5.TabIndex = 45;
            this.Label5.Text = "ASL APPARTENENZA";
            // 
            // Label4
            // 
            this.Label4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(207)))), ((int)(((byte)(239)))));
            this.Label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label4.Location = new System.Drawing.Point(50, 391);
            this.Label4.Name = "Label4";
            this.Label4.Size = new System.Drawing.Size(96, 8);
            this.Label4.TabIndex = 43;
            this.Label4.Text = "TESSERA SANITARIA";
            // 
            // Label15
            // 
            this.Label15.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(207)))), ((int)(((byte)(239)))));
            this.Label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label15.Location = new System.Drawing.Point(606, 350);
            this.Label15.Name = "Label15";
            this.Label15.Size = new System.Drawing.Size(32, 8);
            this.Label15.TabIndex = 41;
            this.Label15.Text = "PROV";
            // 
            // PictureBox19
            // 
            this.PictureBox19.Image = ((System.Drawing.Image)(resources.GetObject("PictureBox19.Image")));
            this.PictureBox19.Location = new System.Drawing.Point(558, 342);
            this.PictureBox19.Name = "PictureBox19";
            this.PictureBox19.Size = new System.Drawing.Size(94, 32);
            this.PictureBox19.TabIndex = 40;
            this.PictureBox19.TabStop = false;
            // 
            // Label14
            // 
            this.Label14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(207)))), ((int)(((byte)(239)))));
            this.Label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label14.Location = new System.Drawing.Point(344, 348);
            this.Label14.Name = "Label14";
            this.Label14.Size = new System.Drawing.Size(16, 8);
            this.Label14.TabIndex = 39;
            this.Label14.Text = "A";
            // 
            // PictureBox18
            // 
            this.PictureBox18.Image = ((System.Drawing.Image)(resources.GetObject("PictureBox18.Image")));
            this.PictureBox18.Location = new System.Drawing.Point(296, 342);
            this.PictureBox18.Name = "PictureBox18";
            this.PictureBox18.Size = new System.Drawing.Size(92, 32);
            this.PictureBox18.TabIndex = 38;
            this.PictureBox18.TabStop = false;
            // 
            // Label13
            // 
            this.Label13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(207)))), ((int)(((byte)(239)))));
            this.Label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label13.Location = new System.Drawing.Point(51, 348);
            this.Label13.Name = "Label13";
            this.Label13.Size = new System.Drawing.Size(48, 8);
            this.Label13.TabIndex = 36;
            this.Label13.Text = "NATO/A IL";
            // 
            // PictureBox17
            // 
            this.PictureBox17.Image = ((System.Drawing.Image)(resources.GetObject("PictureBox17.Image")));
            this.PictureBox17.Location = new System.Drawing.Point(3, 342);
            this.PictureBox17.Name = "PictureBox17";
            this.PictureBox17.Size = new System.Drawing.Size(120, 32);
            this.PictureBox17.TabIndex = 37;
            this.PictureBox17.TabStop = false;
            // 
            // Label12
            // 
            this.Label12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(207)))), ((int)(((byte)(239)))));
            this.Label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label12.Location = new System.Drawing.Point(336, 307);
            this.Label12.Name = "Label12";
            this.Label12.Size = new System.Drawing.Size(72, 16);
            this.Label12.TabIndex = 35;
            this.Label12.Text = "CODICE FISCALE";
            // 
            // PictureBox6
            // 
            this.PictureBox6.Image = ((System.Drawing.Image)(resources.GetObject("PictureBox6.Image")));
            this.PictureBox6.Location = new System.Drawing.Point(280, 300);
            this.PictureBox6.Name = "PictureBox6";
            this.PictureBox6.Size = new System.Drawing.Size(160, 32);
            this.PictureBox6.TabIndex = 34;
            this.PictureBox6.TabStop = false;
            // 
            // Label3
            // 
            this.Label3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(207)))), ((int)(((byte)(239)))));
            this.Label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label3.Location = new System.Drawing.Point(56, 310);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(48, 8);
            this.Label3.TabIndex = 32;
            this.Label3.Text = "SESSO";
            // 
            // PictureBox5
            // 
            this.PictureBox5.Image = ((System.Drawing.Image)(resources.GetObject("PictureBox5.Image")));
            this.PictureBox5.Location = new System.Drawing.Point(3, 300);
            this.PictureBox5.Name = "PictureBox5";
            this.PictureBox5.Size = new System.Drawing.Size(128, 32);
            this.PictureBox5.TabIndex = 33;
            this.PictureBox5.TabStop = false;
            // 
            // PictureBox15
            // 
            this.PictureBox15.Image = ((System.Drawing.Image)(resources.GetObject("PictureBox15.Image")));
            this.PictureBox15.Location = new System.Drawing.Point(465, 251);
            this.PictureBox15.Name = "PictureBox15";
            this.PictureBox15.Size = new System.Drawing.Size(200, 36);
            this.PictureBox15.TabIndex = 30;
            this.PictureBox15.TabStop = false;
            // 
            // Label11
            // 
            this.Label11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(207)))), ((int)(((byte)(239)))));
            this.Label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label11.Location = new System.Drawing.Point(403, 264);
            this.Label11.Name = "Label11";
            this.Label11.Size = new System.Drawing.Size(32, 8);
            this.Label11.TabIndex = 29;
            this.Label11.Text = "NOME";
            // 
            // PictureBox16
            // 
            this.PictureBox16.Image = ((System.Drawing.Image)(resources.GetObject("PictureBox16.Image")));
            this.PictureBox16.Location = new System.Drawing.Point(347, 256);
            this.PictureBox16.Name = "PictureBox16";
            this.PictureBox16.Size = new System.Drawing.Size(123, 32);
            this.PictureBox16.TabIndex = 31;
            this.PictureBox16.TabStop = false;
            // 
            // PictureBox3
            // 
            this.PictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("PictureBox3.Image")));
            this.PictureBox3.Location = new System.Drawing.Point(123, 254);
            this.PictureBox3.Name = "PictureBox3";
            this.PictureBox3.Size = new System.Drawing.Size(200, 32);
            this.PictureBox3.TabIndex = 8;
            this.PictureBox3.TabStop = false;
            // 
            // Label2
            // 
            this.Label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(207)))), ((int)(((byte)(239)))));
            this.Label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label2.Location = new System.Drawing.Point(51, 266);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(48, 8);
            this.Label2.TabIndex = 7;
            this.Label2.Text = "COGNOME";
            // 
            // PictureBox14
            // 
            this.PictureBox14.Image = ((System.Drawing.Image)(resources.GetObject("PictureBox14.Image")));
            this.PictureBox14.Location = new System.Drawing.Point(3, 258);
            this.PictureBox14.Name = "PictureBox14";
            this.PictureBox14.Size = new System.Drawing.Size(125, 32);
            this.PictureBox14.TabIndex = 28;
            this.PictureBox14.TabStop = false;
            // 
            // PictureBox2
            // 
            this.PictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("PictureBox2.Image")));
            this.PictureBox2.Location = new System.Drawing.Point(160, 202);
            this.PictureBox2.Name = "PictureBox2";
            this.PictureBox2.Size = new System.Drawing.Size(203, 34);
            this.PictureBox2.TabIndex = 4;
            this.PictureBox2.TabStop = false;
            this.PictureBox2.Visible = false;
            // 
            // PictureBox4
            // 
            this.PictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("PictureBox4.Image")));
            this.PictureBox4.Location = new System.Drawing.Point(24, 648);
            this.PictureBox4.Name = "PictureBox4";
            this.PictureBox4.Size = new System.Drawing.Size(696, 96);
            this.PictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PictureBox4.TabIndex = 46;
            this.PictureBox4.TabStop = false;
            // 
            // PictureBox21
            // 
            this.PictureBox21.Image = ((System.Drawing.Image)(resources.GetObject("PictureBox21.Image")));
            this.PictureBox21.Location = new System.Drawing.Point(3, 1717);
            this.PictureBox21.Name = "PictureBox21";
            this.PictureBox21.Size = new System.Drawing.Size(122, 32);
            this.PictureBox21.TabIndex = 69;
            this.PictureBox21.TabStop = false;
            // 
            // PictureBox27
            // 
            this.PictureBox27.Image = ((System.Drawing.Image)(resources.GetObject("PictureBox27.Image")));
            this.PictureBox27.Location = new System.Drawing.Point(650, 336);
            this.PictureBox27.Name = "PictureBox27";
            this.PictureBox27.Size = new System.Drawing.Size(48, 32);
            this.PictureBox27.TabIndex = 96;
            this.PictureBox27.TabStop = false;
            // 
            // PictureBox20
            // 
            this.PictureBox20.Image = ((System.Drawing.Image)(resources.GetObject("PictureBox20.Image")));
            this.PictureBox20.Location = new System.Drawing.Point(2, 383);
            this.PictureBox20.Name = "PictureBox20";
            this.PictureBox20.Size = new System.Drawing.Size(160, 32);
            this.PictureBox20.TabIndex = 42;
            this.PictureBox20.TabStop = false;
            // 
            // PictureBox26
            // 
            this.PictureBox26.Image = ((System.Drawing.Image)(resources.GetObject("PictureBox26.Image")));
            this.PictureBox26.Location = new System.Drawing.Point(163, 379);
            this.PictureBox26.Name = "PictureBox26";
            this.PictureBox26.Size = new System.Drawing.Size(163, 37);
            this.PictureBox26.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.PictureBox26.TabIndex = 97;
            this.PictureBox26.TabStop = false;
            // 
            // PictureBox7
            // 
            this.PictureBox7.Image = ((System.Drawing.Image)(resources.GetObject("PictureBox7.Image")));
            this.PictureBox7.Location = new System.Drawing.Point(344, 386);
            this.PictureBox7.Name = "PictureBox7";
            this.PictureBox7.Size = new System.Drawing.Size(160, 32);
            this.PictureBox7.TabIndex = 44;
            this.PictureBox7.TabStop = false;
            // 
            // PictureBox28
            // 
            this.PictureBox28.Image = ((System.Drawing.Image)(resources.GetObject("PictureBox28.Image")));
            this.PictureBox28.Location = new System.Drawing.Point(124, 337);
            this.PictureBox28.Name = "PictureBox28";
            this.PictureBox28.Size = new System.Drawing.Size(163, 37);
            this.PictureBox28.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.PictureBox28.TabIndex = 98;
            this.PictureBox28.TabStop = false;
            // 
            // PictureBox29
            // 
            this.PictureBox29.Image = ((System.Drawing.Image)(resources.GetObject("PictureBox29.Image")));
            this.PictureBox29.Location = new System.Drawing.Point(388, 338);
            this.PictureBox29.Name = "PictureBox29";
            this.PictureBox29.Size = new System.Drawing.Size(163, 37);
            this.PictureBox29.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.PictureBox29.TabIndex = 99;
            this.PictureBox29.TabStop = false;
            // 
            // PictureBox37
            // 
            this.PictureBox37.Image = ((System.Drawing.Image)(resources.GetObject("PictureBox37.Image")));
            this.PictureBox37.Location = new System.Drawing.Point(24, 541);
            this.PictureBox37.Name = "PictureBox37";
            this.PictureBox37.Size = new System.Drawing.Size(696, 96);
            this.PictureBox37.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PictureBox37.TabIndex = 112;
            this.PictureBox37.TabStop = false;
            // 
            // PictureBox40
            // 
            this.PictureBox40.Image = ((System.Drawing.Image)(resources.GetObject("PictureBox40.Image")));
            this.PictureBox40.Location = new System.Drawing.Point(31, 799);
            this.PictureBox40.Name = "PictureBox40";
            this.PictureBox40.Size = new System.Drawing.Size(128, 40);
            this.PictureBox40.TabIndex = 119;
            this.PictureBox40.TabStop = false;
            // 
            // PictureBox41
            // 
            this.PictureBox41.Image = ((System.Drawing.Image)(resources.GetObject("PictureBox41.Image")));
            this.PictureBox41.Location = new System.Drawing.Point(29, 880);
            this.PictureBox41.Name = "PictureBox41";
            this.PictureBox41.Size = new System.Drawing.Size(128, 40);
            this.PictureBox41.TabIndex = 123;
            this.PictureBox41.TabStop = false;
            // 
            // PictureBox43
            // 
            this.PictureBox43.Image = ((System.Drawing.Image)(resources.GetObject("PictureBox43.Image")));
            this.PictureBox43.Location = new System.Drawing.Point(29, 952);
            this.PictureBox43.Name = "PictureBox43";
            this.PictureBox43.Size = new System.Drawing.Size(128, 40);
            this.PictureBox43.TabIndex = 127;
            this.PictureBox43.TabStop = false;
            // 
            // PictureBox45
            // 
            this.PictureBox45.Image = ((System.Drawing.Image)(resources.GetObject("PictureBox45.Image")));
            this.PictureBox45.Location = new System.Drawing.Point(29, 1032);
            this.PictureBox45.Name = "PictureBox45";
            this.PictureBox45.Size = new System.Drawing.Size(128, 40);
            this.PictureBox45.TabIndex = 138;
            this.PictureBox45.TabStop = false;
            // 
            // PictureBox47
            // 
            this.PictureBox47.Image = ((System.Drawing.Image)(resources.GetObject("PictureBox47.Image")));
            this.PictureBox47.Location = new System.Drawing.Point(29, 1112);
            this.PictureBox47.Name = "PictureBox47";
            this.PictureBox47.Size = new System.Drawing.Size(128, 40);
            this.PictureBox47.TabIndex = 144;
            this.PictureBox47.TabStop = false;
            // 
            // PictureBox1
            // 
            this.PictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("PictureBox1.Image")));
            this.PictureBox1.Location = new System.Drawing.Point(3, 206);
            this.PictureBox1.Name = "PictureBox1";
            this.PictureBox1.Size = new System.Drawing.Size(160, 32);
            this.PictureBox1.TabIndex = 2;
            this.PictureBox1.TabStop = false;
            this.PictureBox1.Visible = false;
            // 
            // cBEstero
            // 
            this.cBEstero.AutoSize = true;
            this.cBEstero.Location = new System.Drawing.Point(650, 306);
            this.cBEstero.Name = "cBEstero";
            this.cBEstero.Size = new System.Drawing.Size(56, 17);
            this.cBEstero.TabIndex = 159;
            this.cBEstero.Text = "Estero";
            this.cBEstero.UseVisualStyleBackColor = true;
            this.cBEstero.CheckedChanged += new System.EventHandler(this.cBEstero_CheckedChanged);
            // 
            // UCNuovoCertificatoInvalidi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelNuovoCertificato);
            this.Name = "UCNuovoCertificatoInvalidi";
            this.Size = new System.Drawing.Size(750, 630);
            this.panelNuovoCertificato.ResumeLayout(false);
            this.panelNuovoCertificato.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox50)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox51)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox49)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox48)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox46)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox44)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox42)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox39)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox38)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox36)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox35)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox34)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox33)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox37)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox40)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox41)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox43)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox45)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox47)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Slots 1 to 4 share this pattern: mirror the chosen row's Codice, then either enable the
        /// next slot or reset and disable it. Example: picking row 3 writes that row's code and
        /// enables cmbCodice2; picking row 0 leaves txtCodice1 empty and cmbCodice2 disabled.
        /// </summary>
        private void cmbCodice1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Runs for index 0 too, but the branch below then clears the code again.
            if (cmbCodice1.SelectedIndex >= 0)
            {
                // SelectedItem is a DataRowView because InitCombo binds each combo to a data table
                // result. Binding to another kind of source would make this cast fail.
                DataRowView codiceRow = (DataRowView) cmbCodice1.SelectedItem;
                txtCodice1.Text = codiceRow["Codice"].ToString();
            }
            // Index 0 is treated as "no code". Choosing it, or clearing the selection, resets and
            // disables the next slot. Setting cmbCodice2 to -1 raises its own handler when the
            // index actually changes, so the reset cascades down to slot 5.
            if (cmbCodice1.SelectedIndex <= 0)
            {
                cmbCodice2.SelectedIndex = -1;
                cmbCodice2.Enabled = false;
                txtCodice1.Clear();
            }
            else
            {
                // Only the next slot is enabled here. Later slots stay disabled until that slot in
                // turn gets a choice above index 0.
                cmbCodice2.Enabled = true;
            }
        }

        /// <summary>
        /// Same rule one step down. A real choice mirrors its code and enables cmbCodice3; index 0
        /// or -1 clears txtCodice2 and resets slot 3.
        /// </summary>
        private void cmbCodice2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbCodice2.SelectedIndex >= 0)
            {
                DataRowView codiceRow = (DataRowView) cmbCodice2.SelectedItem;
                txtCodice2.Text = codiceRow["Codice"].ToString();
            }

            if (cmbCodice2.SelectedIndex <= 0)
            {
                // Assigning -1 re-enters cmbCodice3_SelectedIndexChanged when the index actually
                // changes, which carries the reset on to slots 4 and 5.
                cmbCodice3.SelectedIndex = -1;
                cmbCodice3.Enabled = false;
                txtCodice2.Clear();
            }
            else
            {
                cmbCodice3.Enabled = true;
            }
        }

        /// <summary>
        /// Slot 3 follows the same rule and gates cmbCodice4.
        /// </summary>
        private void cmbCodice3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbCodice3.SelectedIndex >= 0)
            {
                DataRowView codiceRow = (DataRowView) cmbCodice3.SelectedItem;
                txtCodice3.Text = codiceRow["Codice"].ToString();
            }

            if (cmbCodice3.SelectedIndex <= 0)
            {
                // The reset moves on to slot 4 through its handler, which in turn resets slot 5.
                cmbCodice4.SelectedIndex = -1;
                cmbCodice4.Enabled = false;
                txtCodice3.Clear();
            }
            else
            {
                cmbCodice4.Enabled = true;
            }
        }

        /// <summary>
        /// Slot 4 gates cmbCodice5, the last slot.
        /// </summary>
        private void cmbCodice4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbCodice4.SelectedIndex >= 0)
            {
                DataRowView codiceRow = (DataRowView) cmbCodice4.SelectedItem;
                txtCodice4.Text = codiceRow["Codice"].ToString();
            }

            if (cmbCodice4.SelectedIndex <= 0)
            {
                // Resetting slot 5 ends the cascade, because cmbCodice5's handler has no next
                // combo to touch.
                cmbCodice5.SelectedIndex = -1;
                cmbCodice5.Enabled = false;
                txtCodice4.Clear();
            }
            else
            {
                cmbCodice5.Enabled = true;
            }
        }

        private void cmbCodice5_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Last slot, so there is no next combo to reset. Index 0 still shows row 0's code
            // here; both code readers ignore index 0.
            if (cmbCodice5.SelectedIndex >= 0)
            {
                DataRowView codiceRow = (DataRowView) cmbCodice5.SelectedItem;
                txtCodice5.Text = codiceRow["Codice"].ToString();
            }
            else
            {
                // With no selection the mirror is emptied. Slot 5 is enabled and disabled only by
                // slot 4's handler.
                txtCodice5.Clear();
            }
        }

        /// <summary>
        /// Attached in the designer to the multiline clinical boxes: anamnesi, obiettività,
        /// diagnosi, terapia and the further pathology text. Single-line fields such as names and
        /// place are not filtered.
        /// </summary>
        private void KeyPressedEvent(object sender, KeyPressEventArgs e)
        {
            // Clinical free text is joined into Main.DatiStr in plain form with a field delimiter,
            // so typing that character would split one field into two. Only the first character of
            // Main.FieldDelimiter is blocked.
            if (e.KeyChar == Main.FieldDelimiter.ToCharArray()[0])
                e.Handled = true;
            // Accented letters are folded to their plain letter, for example "è" and "é" both
            // become "e". The character stays typed; it is only replaced.
            if (e.KeyChar == "ò".ToCharArray()[0])
            {
                e.KeyChar = "o".ToCharArray()[0];
            }
            if (e.KeyChar == "è".ToCharArray()[0])
            {
                e.KeyChar = "e".ToCharArray()[0];
            }
            if (e.KeyChar == "é".ToCharArray()[0])
            {
                e.KeyChar = "e".ToCharArray()[0];
            }
            if (e.KeyChar == "à".ToCharArray()[0])
            {
                e.KeyChar = "a".ToCharArray()[0];
            }
            if (e.KeyChar == "ç".ToCharArray()[0])
            {
                e.KeyChar = "c".ToCharArray()[0];
            }
            if (e.KeyChar == "ì".ToCharArray()[0])
            {
                e.KeyChar = "i".ToCharArray()[0];
            }
            if (e.KeyChar == "ù".ToCharArray()[0])
            {
                e.KeyChar = "u".ToCharArray()[0];
            }
            // "§" is swallowed entirely rather than replaced.
            if (e.KeyChar == "§".ToCharArray()[0])
                e.Handled = true;
        }

        /// <summary>
        /// The button names are passed as strings, so they must match the names
        /// Main.EnableVisualControl looks up. ReloadCert and ClearCert trigger this handler
        /// whenever they change the number text.
        /// </summary>
        private void txtNumCertificato_TextChanged(object sender, EventArgs e)
        {
            // se la stringa NumCertificato è vuota abilito il tasto per l'invio del certificato
            if (!string.IsNullOrEmpty(txtNumCertificato.Text))
            {
                // A non-empty number means the certificate was already sent. Save and send are
                // turned off and printing is allowed.
                Main.EnableVisualControl("cmdInviaCert", false);
                Main.EnableVisualControl("cmdSalvaCert", false);
                Main.EnableVisualControl("btnPrint", true);
            }
            else
            {
                // Empty number: saving and sending stay possible, and printing stays off until a
                // number arrives.
                Main.EnableVisualControl("cmdInviaCert", true);
                Main.EnableVisualControl("cmdSalvaCert", true);
                Main.EnableVisualControl("btnPrint", false);
            }
        }

        private void txtData_TypeValidationCompleted(object sender, TypeValidationEventArgs e)
        {
            // Keeps the last mask validation result, which VerificaDati reads after calling
            // ValidateText.
            IsDataDocumentoValid = e.IsValidInput;
        }

        /// <summary>
        /// Slot 1 stays enabled; the later slots are re-enabled one by one through the cascade in
        /// the SelectedIndexChanged handlers.
        /// </summary>
        public override void DisableICD9ComboBox()
        {
            cmbCodice2.Enabled = false;
            cmbCodice3.Enabled = false;
            cmbCodice4.Enabled = false;
            cmbCodice5.Enabled = false;
        }

        /// <summary>
        /// Binds the five code combos and the ASL combo to fresh query results, then returns the
        /// form to an empty selection. Binding selects row 0, which already makes each code handler
        /// disable the next slot, and the later -1 resets keep slots 2 to 5 disabled. Call it
        /// before ReloadCert or user input, since those select rows by value in these bindings.
        /// </summary>
        public void InitCombo()
        {
            // Layout is suspended around the bindings so the control is laid out once at
            // ResumeLayout instead of after each DataSource assignment.
            SuspendLayout();
            cmbCodice1.SuspendLayout();
            cmbCodice2.SuspendLayout();
            cmbCodice3.SuspendLayout();
            cmbCodice4.SuspendLayout();
            cmbAslAppartenenza.SuspendLayout();

            // Each combo binds to the result of its own call. Binding one table instance to
            // several combos would make them share a single position and move together.
            cmbCodice1.DataSource = DBAccess.SelectCodiciCertificato();
            cmbCodice1.DisplayMember = "Descrizione";
            cmbCodice1.ValueMember = "Codice";

            cmbCodice2.DataSource = DBAccess.SelectCodiciCertificato();
            cmbCodice2.DisplayMember = "Descrizione";
            cmbCodice2.ValueMember = "Codice";

            cmbCodice3.DataSource = DBAccess.SelectCodiciCertificato();
            cmbCodice3.DisplayMember = "Descrizione";
            cmbCodice3.ValueMember = "Codice";

            cmbCodice4.DataSource = DBAccess.SelectCodiciCertificato();
            cmbCodice4.DisplayMember = "Descrizione";
            cmbCodice4.ValueMember = "Codice";

            cmbCodice5.DataSource = DBAccess.SelectCodiciCertificato();
            cmbCodice5.DisplayMember = "Descrizione";
            cmbCodice5.ValueMember = "Codice";

            // Codice is the value read from the selected row by SalvaCert and InviaCert, and
            // matched by value in ReloadCert and ClearCert.
            cmbAslAppartenenza.DataSource = DBAccess.SelectAsl();
            cmbAslAppartenenza.DisplayMember = "Descrizione";
            cmbAslAppartenenza.ValueMember = "Codice";

            cmbCodice1.ResumeLayout();
            cmbCodice2.ResumeLayout();
            cmbCodice3.ResumeLayout();
            cmbCodice4.ResumeLayout();
            cmbAslAppartenenza.ResumeLayout();
            ResumeLayout();

            // Data binding selects the first row, so every combo is reset to no selection
            // afterwards.
            cmbCodice1.SelectedIndex = -1;
            cmbCodice2.SelectedIndex = -1;
            cmbCodice3.SelectedIndex = -1;
            cmbCodice4.SelectedIndex = -1;
            cmbCodice5.SelectedIndex = -1;

            cmbAslAppartenenza.SelectedIndex = -1;

            // Cleared after the index reset because the SelectedIndexChanged handlers may have
            // written codes into these boxes.
            txtCodice1.Text = string.Empty;
            txtCodice2.Text = string.Empty;
            txtCodice3.Text = string.Empty;
            txtCodice4.Text = string.Empty;
            txtCodice5.Text = string.Empty;

            // Unchecking also clears the birth province through cBEstero_CheckedChanged.
            cBEstero.Checked = false;
        }

        /// <summary>
        /// Builds the code list that is stored and sent. Each of the five slots adds its Codice
        /// followed by ";" when its index is above 0, or just ";" otherwise. Example: slot 1 = A,
        /// slot 3 = B and the rest empty give "A;;B;;;". ReloadCert depends on this positional
        /// layout to put each code back in its own slot.
        /// </summary>
        public string GetCodiciICD9()
        {
            string codici = null;
            string delimitatore = null;
            // ';' is the inner separator of this list. InviaCert puts the whole list into one
            // payload field between its FIELDDELIMITER separators.
            delimitatore = ";";
            codici = string.Empty;

            try
            {
                DataRowView codiceRow;
                //prendo il codice della diagnosi per memorizzarlo nel database
                if (cmbCodice1.SelectedIndex > 0)
                {
                    codiceRow = (DataRowView) cmbCodice1.SelectedItem;
                    codici += (codiceRow["Codice"] + delimitatore);
                }
                else
                {
                    // An empty slot still adds its separator, which keeps every later code at its
                    // slot position.
                    codici += delimitatore;
                }

                if (cmbCodice2.SelectedIndex > 0)
                {
                    codiceRow = (DataRowView) cmbCodice2.SelectedItem;
                    codici += (codiceRow["Codice"] + delimitatore);
                }
                else
                {
                    codici += delimitatore;
                }

                if (cmbCodice3.SelectedIndex > 0)
                {
                    codiceRow = (DataRowView) cmbCodice3.SelectedItem;
                    codici += (codiceRow["Codice"] + delimitatore);
                }
                else
                {
                    codici += delimitatore;
                }

                if (cmbCodice4.SelectedIndex > 0)
                {
                    codiceRow = (DataRowView) cmbCodice4.SelectedItem;
                    codici += (codiceRow["Codice"] + delimitatore);
                }
                else
                {
                    codici += delimitatore;
                }

                if (cmbCodice5.SelectedIndex > 0)
                {
                    codiceRow = (DataRowView) cmbCodice5.SelectedItem;
                    codici += (codiceRow["Codice"] + delimitatore);
                }
                else
                {
                    codici += delimitatore;
                }
            }
            catch (SendMedException ex)
            {
                // On an exception, the string built so far is returned, so it may have fewer than
                // five slots.
                _logger.EnqueueLog(new LogEntry(DateTime.Now, "Main.GetCodiciICD9", ex.Message + " " + ex.ErrorCode));
            }
            catch (Exception ex)
            {
                _logger.EnqueueLog(new LogEntry(DateTime.Now, "Main.GetCodiciICD9", ex.Message));
            }
            return codici;
        }

        /// <summary>
        /// Like GetCodiciICD9, it skips slots at index -1 or 0, but it adds nothing for them, so a
        /// code's position in the result does not show which slot it came from.
        /// </summary>
        public string GetDescrizioneCodiciICD9()
        {
            // The text boxes hold the "Codice" column, not the description, and the codes are
            // concatenated with no separator. For example, A and B give "AB".
            string descrizioni = string.Empty;
            if (cmbCodice1.SelectedIndex > 0)
            {
                descrizioni = descrizioni + txtCodice1.Text;
            }

            if (cmbCodice2.SelectedIndex > 0)
            {
                descrizioni = descrizioni + txtCodice2.Text;
            }

            if (cmbCodice3.SelectedIndex > 0)
            {
                descrizioni = descrizioni + txtCodice3.Text;
            }

            if (cmbCodice4.SelectedIndex > 0)
            {
                descrizioni = descrizioni + txtCodice4.Text;
            }

            if (cmbCodice5.SelectedIndex > 0)
            {
                descrizioni = descrizioni + txtCodice5.Text;
            }
            return descrizioni;
        }

        /// <summary>
        /// Visualizza il numero certificato appena inviato
        /// </summary>
        public void VisibleNumeroCertificato()
        {
            PictureBox1.Visible = true;
            Label1.Visible = true;
            PictureBox2.Visible = true;
            txtNumCertificato.Visible = true;
            SetNumeroCertificatoLocation();
        }

        /// <summary>
        /// Imposta la posizione del numero di certificazione
        /// </summary>
        private void SetNumeroCertificatoLocation()
        {
            // Same coordinates as the designer layout; they put the number row back in place each
            // time it is shown.
            PictureBox1.Location = new System.Drawing.Point(3, 206);
            Label1.Location = new System.Drawing.Point(44, 213);
            PictureBox2.Location = new System.Drawing.Point(160, 202);
            txtNumCertificato.Location = new System.Drawing.Point(179, 213);
        }

        /// <summary>
        /// Counterpart of VisibleNumeroCertificato. The number text is kept and only hidden;
        /// ClearCert hides the same four controls and also empties the text.
        /// </summary>
        public override void HideNumeroCertificato()
        {
            PictureBox1.Visible = false;
            Label1.Visible = false;
            PictureBox2.Visible = false;
            txtNumCertificato.Visible = false;
        }

        /// <summary>
        /// Questo metodo verifica se tutti i campi dati inseriti sono validi
        /// </summary>
        /// <returns>true se è tutto valido, false altrimenti</returns>
        public override bool VerificaDati()
        {
            // One validator instance serves both the patient's and the doctor's codes:
            // CheckCodiceFiscale checks the format, and GetCodiceFiscale recomputes the code from
            // personal data.
            var validator = new CodiceFiscale();
            bool resultVerifica = false;
            resultVerifica = true;
            try
            {
                // Forces TypeValidationCompleted to fire now, so IsDataDocumentoValid matches the
                // current text before it is read further down.
                txtData.ValidateText();
                // Every check is gated on resultVerifica, so only the first failing rule shows a
                // message, and the remaining checks just fall through.
                if (string.IsNullOrEmpty(txtCF.Text) && resultVerifica)
                {
                    resultVerifica = false;
                    MessageBox.Show("Inserire il campo Codice Fiscale!", "Attenzione", MessageBoxButtons.OK,
                                    MessageBoxIcon.Exclamation);
                }
                else
                {
                    // Apostrophes are stripped from the names before the expected codice fiscale
                    // is computed, so a surname like "D'ANGELO" is compared as "DANGELO".
                    string nome = txtNome.Text.Replace("'", "");
                    string cognome = txtCognome.Text.Replace("'", "");

                    // Format check first. The recompute below still runs, but once this check has
                    // failed it shows nothing because resultVerifica is already false.
                    if (!validator.CheckCodiceFiscale(txtCF.Text) && resultVerifica)
                    {
                        resultVerifica = false;
                        MessageBox.Show("Codice Fiscale del paziente non è valido!", "Attenzione",
                                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }

                    // Recomputes the codice fiscale from name, surname, sex, birth date and
                    // birthplace and requires an exact match with the typed value, compared in
                    // upper case. The birth date must be in dd/MM/yyyy form: a blank or invalid
                    // one leaves the code unmatched.
                    DateTime nascita;
                    // If the birth date does not parse, || short-circuits and GetCodiceFiscale is
                    // not called with the default date value. The patient's sex comes only from
                    // optM.
                    if ((!DateTime.TryParseExact(txtDataNascita.Text, "dd/MM/yyyy", null, System.Globalization.DateTimeStyles.None, out nascita) ||
                         txtCF.Text.ToUpper() !=
                        validator.GetCodiceFiscale(nome, cognome, optM.Checked,
                                                              nascita,
                                                              txtLuogoNascita.Text)) && resultVerifica)
                    {
                        resultVerifica = false;
                        MessageBox.Show("Codice Fiscale del paziente non è corretto! Verificare i dati inseriti!",
                                        "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }

                // These checks run after the codice fiscale checks, so an empty name or surname
                // with a filled code may first surface as the code mismatch message.
                if ((string.IsNullOrEmpty(txtCognome.Text)) && resultVerifica)
                {
                    resultVerifica = false;
                    MessageBox.Show("Inserire il campo Cognome!", "Attenzione", MessageBoxButtons.OK,
                                    MessageBoxIcon.Exclamation);
                }
                if ((string.IsNullOrEmpty(txtNome.Text)) && resultVerifica)
                {
                    resultVerifica = false;
                    MessageBox.Show("Inserire il campo Nome!", "Attenzione", MessageBoxButtons.OK,
                                    MessageBoxIcon.Exclamation);
                }
                if ((string.IsNullOrEmpty(txtCfMedico.Text)) && resultVerifica)
                {
                    resultVerifica = false;
                    MessageBox.Show("Inserire il campo Codice Fiscale Medico!", "Attenzione", MessageBoxButtons.OK,
                                    MessageBoxIcon.Exclamation);
                }
                else
                {
                    // Only the format of the doctor's code is checked. Unlike the patient's code,
                    // it is not recomputed from the doctor's name.
                    if (!validator.CheckCodiceFiscale(txtCfMedico.Text) && resultVerifica)
                    {
                        resultVerifica = false;
                        MessageBox.Show("Codice Fiscale del medico non è corretto!", "Attenzione",
                                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
                // The doctor fields are read-only and filled by ShowCertificato, ClearCert or
                // ReloadCert, so an empty value here comes from those sources and not from typing.
                if (string.IsNullOrEmpty(txtNomeMedico.Text) && resultVerifica)
                {
                    resultVerifica = false;
                    MessageBox.Show("Inserire il campo Nome Medico!", "Attenzione", MessageBoxButtons.OK,
                                    MessageBoxIcon.Exclamation);
                }
                if ((string.IsNullOrEmpty(txtCognomeMedico.Text)) && resultVerifica)
                {
                    resultVerifica = false;
                    MessageBox.Show("Inserire il campo Cognome Medico!", "Attenzione", MessageBoxButtons.OK,
                                    MessageBoxIcon.Exclamation);
                }
                if (string.IsNullOrEmpty(txtIscrizioneOrdineMedico.Text) && resultVerifica)
                {
                    resultVerifica = false;
                    MessageBox.Show("Inserire il campo Numero Iscrizione Medico!", "Attenzione", MessageBoxButtons.OK,
                                    MessageBoxIcon.Exclamation);
                }
                if (string.IsNullOrEmpty(txtLuogo.Text) && resultVerifica)
                {
                    resultVerifica = false;
                    MessageBox.Show("Inserire il campo Luogo!", "Attenzione", MessageBoxButtons.OK,
                                    MessageBoxIcon.Exclamation);
                }
                if (string.IsNullOrEmpty(txtData.Text) && resultVerifica)
                {
                    resultVerifica = false;
                    MessageBox.Show("Inserire il campo Data!", "Attenzione", MessageBoxButtons.OK,
                                    MessageBoxIcon.Exclamation);
                }
                else
                {
                    if (!IsDataDocumentoValid && resultVerifica)
                    {
                        resultVerifica = false;
                        MessageBox.Show("Il campo Data non è valida!", "Attenzione", MessageBoxButtons.OK,
                                        MessageBoxIcon.Exclamation);
                    }
                    else
                    {
                        // The future-date check applies only while the date box is enabled. Today
                        // is accepted; any later day is rejected.
                        if (txtData.Enabled)
                        {
                            // Parsed with the current culture, the same culture the mask used when
                            // it validated the text as a DateTime.
                            DateTime todayData = DateTime.Parse(txtData.Text);
                            if ((todayData > DateTime.Today) && resultVerifica)
                            {
                                resultVerifica = false;
                                MessageBox.Show(
                                    "Il campo Data non può essere successiva o precedente a quella odierna!", "Attenzione",
                                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }
                        }
                    }
                }

                // Index 0 of the ASL list counts as "no choice", just like -1.
                if (cmbAslAppartenenza.SelectedIndex <= 0 && resultVerifica)
                {
                    resultVerifica = false;
                    MessageBox.Show("Inserire il campo Asl Appartenenza!", "Attenzione", MessageBoxButtons.OK,
                                    MessageBoxIcon.Exclamation);
                }
                //controllo se non sono stati inseriti piu' codici uguali

                bool codiciUguali;
                // Becomes true when two slots hold the same code value.
                codiciUguali = false;
                // Each block compares a slot with every earlier slot, and it runs only when that
                // slot and its predecessor both have a selected value.
                if (cmbCodice1.SelectedValue != null && cmbCodice2.SelectedValue != null)
                {
                    // SelectedValue is the chosen row's Codice. The left side is turned into a
                    // string and compared through Equals(object), so a match also needs the right
                    // side to be a string with the same characters.
                    if (cmbCodice1.SelectedValue.ToString().Equals(cmbCodice2.SelectedValue))
                    {
                        codiciUguali = true;
                    }
                }

                // Example: slots 1 to 3 holding A, B, A. This block compares B with A, then A with
                // A, and sets the flag. Rows at index 0 also have a value and take part in these
                // comparisons.
                if (cmbCodice2.SelectedValue != null && cmbCodice3.SelectedValue != null)
                {
                    if (cmbCodice2.SelectedValue.ToString().Equals(cmbCodice3.SelectedValue))
                    {
                        codiciUguali = true;
                    }
                    if (cmbCodice1.SelectedValue.ToString().Equals(cmbCodice3.SelectedValue))
                    {
                        codiciUguali = true;
                    }
                }

                if (cmbCodice3.SelectedValue != null && cmbCodice4.SelectedValue != null)
                {
                    if (cmbCodice3.SelectedValue.ToString().Equals(cmbCodice4.SelectedValue))
                    {
                        codiciUguali = true;
                    }
                    if (cmbCodice2.SelectedValue.ToString().Equals(cmbCodice4.SelectedValue))
                    {
                        codiciUguali = true;
                    }
                    if (cmbCodice1.SelectedValue.ToString().Equals(cmbCodice4.SelectedValue))
                    {
                        codiciUguali = true;
                    }
                }

                if (cmbCodice4.SelectedValue != null && cmbCodice5.SelectedValue != null)
                {
                    if (cmbCodice4.SelectedValue.ToString().Equals(cmbCodice5.SelectedValue))
                    {
                        codiciUguali = true;
                    }
                    if (cmbCodice3.SelectedValue.ToString().Equals(cmbCodice5.SelectedValue))
                    {
                        codiciUguali = true;
                    }
                    if (cmbCodice2.SelectedValue.ToString().Equals(cmbCodice5.SelectedValue))
                    {
                        codiciUguali = true;
                    }
                    if (cmbCodice1.SelectedValue.ToString().Equals(cmbCodice5.SelectedValue))
                    {
                        codiciUguali = true;
                    }
                }
                if (codiciUguali && resultVerifica)
                {
                    resultVerifica = false;
                    MessageBox.Show("Sono statici inseriti codici ICD9 uguali!", "Attenzione", MessageBoxButtons.OK,
                                    MessageBoxIcon.Exclamation);
                }

                // At least one of C1 to C5 and at least one of FR1 to FR5 must be ticked.
                if (!cboxC1.Checked && !cboxC2.Checked && !cboxC3.Checked && !cboxC4.Checked && !cboxC5.Checked &&
                    resultVerifica)
                {
                    resultVerifica = false;
                    MessageBox.Show("Selezionare almeno una certificazione!", "Attenzione", MessageBoxButtons.OK,
                                    MessageBoxIcon.Exclamation);
                }

                if (!cboxFR1.Checked && !cboxFR2.Checked && !cboxFR3.Checked && !cboxFR4.Checked && !cboxFR5.Checked &&
                    resultVerifica)
                {
                    resultVerifica = false;
                    MessageBox.Show("Selezionare almeno uno dei fini per la richiesta!", "Attenzione",
                                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged, and the data is not accepted.
                _logger.EnqueueLog(new LogEntry(DateTime.Now, "Main.VerificaDati", ex.Message));
                resultVerifica = false;
            }

            return resultVerifica;
        }

        /// <summary>
        /// Stores the form without sending it. It gathers the same derived values InviaCert uses,
        /// validates, then inserts when Main.IdCert is empty. Otherwise it updates after
        /// DBAccess.CertUpdateble allows it and the user confirms. Nothing is written when
        /// VerificaDati fails.
        /// </summary>
        public override void SalvaCert()
        {
            string delimitatore = null;
            delimitatore = "#";
            string patologie = null;
            string prognosi = null;
            string codiciICD9 = null;
            string sesso = null;
            string codiceFiscaleMedCurante = null;
            codiceFiscaleMedCurante = string.Empty;
            string codiceASL = null;
            codiceASL = string.Empty;
            string nomeMedico = null;
            nomeMedico = string.Empty;
            string cognomeMedico = null;
            cognomeMedico = string.Empty;
            string numeroIscrizioneMedico = null;
            numeroIscrizioneMedico = string.Empty;
            prognosi = string.Empty;
            patologie = string.Empty;
            codiciICD9 = string.Empty;
            sesso = string.Empty;
            try
            {
                // Read before validation so the five-slot list is ready for either insert or
                // update.
                codiciICD9 = GetCodiciICD9();
                // Index 0 still yields its code here; VerificaDati rejects index 0 before anything
                // is stored.
                if (cmbAslAppartenenza.SelectedIndex >= 0)
                {
                    DataRowView aslRow;
                    aslRow = (DataRowView) cmbAslAppartenenza.SelectedItem;
                    codiceASL = aslRow["Codice"].ToString();
                }

                if (optF.Checked)
                {
                    sesso = "F";
                }
                else
                {
                    sesso = "M";
                }

                // Ticked boxes become a ";"-terminated list. For example, C1 and C3 give "C1;C3;".
                // ReloadCert splits it back by ";".
                if (cboxC1.Checked)
                {
                    prognosi += "C1;";
                }
                if (cboxC2.Checked)
                {
                    prognosi += "C2;";
                }
                if (cboxC3.Checked)
                {
                    prognosi += "C3;";
                }
                if (cboxC4.Checked)
                {
                    prognosi += "C4;";
                }
                if (cboxC5.Checked)
                {
                    prognosi += "C5;";
                }
                if (cboxFR1.Checked)
                {
                    patologie += "FR1;";
                }
                if (cboxFR2.Checked)
                {
                    patologie += "FR2;";
                }
                if (cboxFR3.Checked)
                {
                    patologie += "FR3;";
                }
                if (cboxFR4.Checked)
                {
                    patologie += "FR4;";
                }
                if (cboxFR5.Checked)
                {
                    patologie += "FR5;";
                }
                // Main.IdMedico is set before validation, so it changes even when validation
                // fails.
                Main.IdMedico = txtCfMedico.Text;
                // When validation fails, its own message has already been shown, and nothing is
                // saved and no further message appears.
                if (VerificaDati())
                {
                    // An empty Main.IdCert means the certificate was never stored, so it is
                    // inserted and the new id is kept. Otherwise, overwriting requires
                    // CertUpdateble and a confirmation from the user.
                    if (Main.IdCert.Equals(string.Empty))
                    {
                        // InsertDati and UpdateCert receive the fields in the same order, with the
                        // code, prognosi and patologie lists in their ';' forms. Changing one call
                        // without the other makes the stored rows disagree.
                        Main.IdCert =
                            DBAccess.InsertDati(false, txtNumCertificato.Text, txtCognome.Text, txtNome.Text, sesso, txtCF.Text,
                                                txtDataNascita.Text, txtLuogoNascita.Text, txtPvNascita.Text,
                                                txtCodTesseraSanitaria.Text, codiceASL, txtAnamnesi.Text,
                                                txtObiettivita.Text, txtDiagnosi.Text, txtTerapia.Text, codiciICD9,
                                                prognosi, patologie, txtLuogo.Text, txtData.Text, txtCognomeMedico.Text,
                                                txtNomeMedico.Text, txtIscrizioneOrdineMedico.Text, txtCfMedico.Text, txtUlteriorePatologia.Text,  txtProvAlbo.Text);

                        // An empty id returned by InsertDati is treated as a failed save.
                        if (!string.IsNullOrEmpty(Main.IdCert))
                        {
                            MessageBox.Show("I dati sono stati salvati.", "Informazione", MessageBoxButtons.OK,
                                            MessageBoxIcon.Information);
                        }
                        else
                        {
                            MessageBox.Show("I dati non sono stati salvati.", "Attenzione", MessageBoxButtons.OK,
                                            MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        // The stored row may be overwritten only when CertUpdateble allows it; a
                        // refusal leads to the "already sent" message below.
                        if (DBAccess.CertUpdateble(Main.IdCert, false, TipoCertificato.Invalidi))
                        {
                            if (
                                MessageBox.Show(
                                    "Il certificato esiste. " + Environment.NewLine + "Sovrascrivere i dati?", "Attenzione",
                                    MessageBoxButtons.OKCancel, MessageBoxIcon.Warning).Equals(DialogResult.OK))
                            {
                                // false is the value InviaCert replaces with true after a
                                // successful send. Choosing Cancel leaves the stored data
                                // untouched.
                                DBAccess.UpdateCert(Main.IdCert, txtNumCertificato.Text, txtCognome.Text, txtNome.Text, sesso,
                                                    txtCF.Text,
                                                    txtDataNascita.Text, txtLuogoNascita.Text, txtPvNascita.Text,
                                                    txtCodTesseraSanitaria.Text, codiceASL, txtAnamnesi.Text,
                                                    txtObiettivita.Text, txtDiagnosi.Text, txtTerapia.Text,
                                                    codiciICD9, prognosi, patologie, txtLuogo.Text,
                                                    txtData.Text, txtCognomeMedico.Text, txtNomeMedico.Text,
                                                    txtIscrizioneOrdineMedico.Text, txtCfMedico.Text, false, txtUlteriorePatologia.Text, txtProvAlbo.Text);

                                MessageBox.Show("I dati sono stati aggiornati.", "Informazione", MessageBoxButtons.OK,
                                                MessageBoxIcon.Information);
                            }
                        }
                        else
                        {
                            MessageBox.Show(
                                "Il certificato non può essere modificato " + Environment.NewLine +
                                "in quanto è stato già stato inviato!", "Informazione", MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
                        }
                    }
                }
            }
            catch (SendMedException ex)
            {
                // Failures in SalvaCert are only logged; the user gets no message from these catch
                // blocks.
                _logger.EnqueueLog(new LogEntry(DateTime.Now, "Main.SalvaCert", ex.Message + " " + ex.ErrorCode));
            }
            catch (Exception ex)
            {
                _logger.EnqueueLog(new LogEntry(DateTime.Now, "Main.SalvaCert", ex.Message));
            }
        }

        /// <summary>
        /// Writes a filled copy of the PDF template to a new file and returns true once the stamper
        /// has closed without error. patternAttestato is a path prefix: "out\att_" becomes
        /// "out\att_" plus the tick count plus ".pdf".
        /// </summary>
        public override bool PrintAttestato(out string path, string patternAttestato)
        {
            string tipoCert = string.Empty;
            
            // Captions, not tags, are printed, so the PDF shows checkbox texts such as HANDICAP
            // rather than FR4.
            if (cboxFR1.Checked)
            {
                tipoCert = tipoCert + cboxFR1.Text + ",";
            }
            if (cboxFR2.Checked)
            {
                tipoCert = tipoCert + cboxFR2.Text + ",";
            }
            if (cboxFR3.Checked)
            {
                tipoCert = tipoCert + cboxFR3.Text + ",";
            }
            if (cboxFR4.Checked)
            {
                tipoCert = tipoCert + cboxFR4.Text + ",";
            }
            if (cboxFR5.Checked)
            {
                tipoCert = tipoCert + cboxFR5.Text + ",";
            }

            // Ticked purposes are joined by commas with the trailing comma removed. For example,
            // INVALIDITA' and HANDICAP give "INVALIDITA',HANDICAP".
            tipoCert = tipoCert.TrimEnd(',');

            Document document = null;
            bool result = false;
            result = false;
            string destFile = null;
            // The tick count makes each call write a new file. path is assigned before the try, so
            // the caller receives the name even when writing fails.
            destFile = patternAttestato + DateTime.Now.Ticks + ".pdf";
            path = destFile;
            // Closed in the finally, whether the stamper wrote the file or not.
            PdfReader reader = null;
            FileStream output = null;
            try
            {
                // TEMPLATEPDF is the template path without extension; ".pdf" is appended. If the
                // setting is missing, "AttestatoTemplate.pdf" in the working directory is used.
                var templatePath = ConfigurationManager.AppSettings["TEMPLATEPDF"];
                if (string.IsNullOrEmpty(templatePath))
                {
                    templatePath = "AttestatoTemplate";
                }
                // A relative template path is resolved against the process's working directory.
                reader = new PdfReader(templatePath + ".pdf");
                output = new FileStream(destFile, FileMode.Create);
                PdfStamper stamper = new PdfStamper(reader, output);
                // SetField returns false instead of throwing when the template has no field of
                // that name, so a renamed template field is left blank with no error.
                AcroFields form = stamper.AcroFields;
                // These names must match the form field names in the PDF template.
                form.SetField("numero_certificato", txtNumCertificato.Text);
                form.SetField("nome", txtNome.Text);
                form.SetField("cognome", txtCognome.Text);
                form.SetField("codice_fiscale", txtCF.Text);
                form.SetField("data_nascita", txtDataNascita.Text);
                form.SetField("citta_nascita", txtLuogoNascita.Text);
                form.SetField("provincia_nascita", txtPvNascita.Text);
                form.SetField("cognome_medico", txtCognomeMedico.Text);
                form.SetField("nome_medico", txtNomeMedico.Text);
                form.SetField("albo", txtIscrizioneOrdineMedico.Text);
                form.SetField("tipo_certificato", tipoCert);
                form.SetField("data", txtData.Text);
                // Leaves the form fields editable in the output file.
                stamper.FormFlattening = false;
                // Closing the stamper is what writes the output file; result turns true only after
                // it succeeds.
                stamper.Close();
                result = true;
            }
            catch (IOException ex)
            {
                _logger.EnqueueLog(new LogEntry(DateTime.Now, "CertInvalidi.PrintAttestato", ex.Message));
                result = false;
                MessageBox.Show("CertInvalidi.PrintAttestato: " + ex.Message);
            }
            catch (SendMedException ex)
            {
                _logger.EnqueueLog(new LogEntry(DateTime.Now, "CertInvalidi.PrintAttestato", ex.Message + " " + ex.ErrorCode));
                // result keeps its initial false here.
                MessageBox.Show("SendMedClient: " + ex.ErrorCode, "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                _logger.EnqueueLog(new LogEntry(DateTime.Now, "CertInvalidi.PrintAttestato", ex.Message));
                result = false;
                MessageBox.Show("CertInvalidi.PrintAttestato: " + ex.Message, "Errore", MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
            }
            finally
            {
                if (document != null)
                {
                    if (document.IsOpen())
                    {
                        document.Close();
                    }
                }
                // Closing these on every path releases the template and the output file handle,
                // including after a failure before stamper.Close.
                if (reader != null)
                    reader.Close();
                if (output != null)
                    output.Close();
            }
            return result;
        }

        /// <summary>
        /// Places this editor in the host container, switches the host menus and prefills the
        /// doctor block. Patient fields are not touched, so whatever was last loaded or typed stays
        /// on screen.
        /// </summary>
        public override void ShowCertificato()
        {
            // The panel is made visible before the control is handed to Main's container.
            panelNuovoCertificato.Visible = true;
            Main.AddControls2PContainer(this);
            Main.SetPanelMenuMainVisibility(false);
            Main.SetpanelMenuNuovoCertificatoVisibility(true);
            // Main.CredenzialiMedico must contain at least one row; its first row provides the
            // doctor's name, registration number and province.
            txtCfMedico.Text = Main.UcLogin.GetIdMedico();
            txtNomeMedico.Text = Main.CredenzialiMedico.Rows[0]["Nome"].ToString();
            txtCognomeMedico.Text = Main.CredenzialiMedico.Rows[0]["Cognome"].ToString();
            txtIscrizioneOrdineMedico.Text = Main.CredenzialiMedico.Rows[0]["IscrizioneAlbo"].ToString();
            txtProvAlbo.Text = Main.CredenzialiMedico.Rows[0]["ProvAlbo"].ToString();
        }

        /// <summary>
        /// Sends the certificate. It gathers the same values SalvaCert uses and appends the
        /// delimited payload to Main.DatiStr. It then validates, syncs Main.IdCert with the
        /// database, calls Main.InviaSMS, marks the row as sent through UpdateCert and starts
        /// polling with Main.StartReceiveSms. With no certificate number, the fields are appended
        /// to whatever Main.DatiStr already holds.
        /// </summary>
        public override void InviaCert()
        {
            string codiciICD9 = null;
            codiciICD9 = string.Empty;
            string delimitatore = null;
            // The delimiter comes from the FIELDDELIMITER app setting, not from the "#" or ";"
            // used elsewhere in this class.
            delimitatore = ConfigurationManager.AppSettings["FIELDDELIMITER"];
            string patologie = null;
            string prognosi = null;
            string sesso = null;
            string codiceASL = null;
            codiceASL = string.Empty;
            prognosi = string.Empty;
            patologie = string.Empty;
            sesso = string.Empty;
            try
            {
                DataRowView aslRow;
                // The ASL code is taken for index 0 as well; VerificaDati rejects that case later.
                if (cmbAslAppartenenza.SelectedIndex >= 0)
                {
                    aslRow = (DataRowView) cmbAslAppartenenza.SelectedItem;
                    codiceASL = aslRow["Codice"].ToString();
                }
                // Same five-slot list that SalvaCert stores, so the stored and sent code lists
                // match.
                codiciICD9 = GetCodiciICD9();
                if (optF.Checked)
                {
                    sesso = "F";
                }
                else
                {
                    sesso = "M";
                }
                // These tag lists must stay identical to the ones in SalvaCert; ReloadCert reads
                // them back by tag name.
                if (cboxC1.Checked)
                {
                    prognosi += "C1;";
                }
                if (cboxC2.Checked)
                {
                    prognosi += "C2;";
                }
                if (cboxC3.Checked)
                {
                    prognosi += "C3;";
                }
                if (cboxC4.Checked)
                {
                    prognosi += "C4;";
                }
                if (cboxC5.Checked)
                {
                    prognosi += "C5;";
                }
                if (cboxFR1.Checked)
                {
                    patologie += "FR1;";
                }
                if (cboxFR2.Checked)
                {
                    patologie += "FR2;";
                }
                if (cboxFR3.Checked)
                {
                    patologie += "FR3;";
                }
                if (cboxFR4.Checked)
                {
                    patologie += "FR4;";
                }
                if (cboxFR5.Checked)
                {
                    patologie += "FR5;";
                }
                // When a certificate number exists, it becomes the first field of the payload.
                if (!string.IsNullOrEmpty(txtNumCertificato.Text))
                {
                    Main.DatiStr = txtNumCertificato.Text + delimitatore;
                }

                // A new Encryption instance is created for each send, and every encrypted field in
                // the payload goes through it.
                var _encryption = new Encryption();
                // Takes the four characters starting at zero-based position 11 of the patient's
                // codice fiscale. For a 16-character value that is the 12th to 15th character. The
                // field must hold at least 15 characters or Substring throws, and the catch below
                // only logs it.
                var tesserassn = txtCF.Text.Substring(11, 4);

                // Field order and the encrypted subset here form the wire format. Cognome, nome,
                // codice fiscale, birth date, the four-character slice of the codice fiscale and
                // the tessera sanitaria go through RijndaelEncrypt. Sex, province, ASL, clinical
                // text, codes and doctor data stay plain. Any reordering, insertion or removal
                // shifts every later field for the receiver.
                Main.DatiStr = Main.DatiStr + _encryption.RijndaelEncrypt(txtCognome.Text) + delimitatore +
                               _encryption.RijndaelEncrypt(txtNome.Text) + delimitatore + sesso + delimitatore +
                               _encryption.RijndaelEncrypt(txtCF.Text) + delimitatore +
                               _encryption.RijndaelEncrypt(txtDataNascita.Text) + delimitatore +  _encryption.RijndaelEncrypt(tesserassn) + delimitatore +
                               txtPvNascita.Text + delimitatore +
                               _encryption.RijndaelEncrypt(txtCodTesseraSanitaria.Text) + delimitatore + codiceASL +
                               delimitatore + txtAnamnesi.Text + delimitatore + txtObiettivita.Text + delimitatore +
                               txtDiagnosi.Text + delimitatore + codiciICD9 + delimitatore + txtUlteriorePatologia.Text + delimitatore +
                               prognosi + delimitatore + txtTerapia.Text + delimitatore + patologie + delimitatore +
                               txtLuogo.Text +
                               delimitatore + txtData.Text + delimitatore + txtCognomeMedico.Text + delimitatore +
                               txtNomeMedico.Text + delimitatore + txtIscrizioneOrdineMedico.Text + delimitatore + txtProvAlbo.Text;

                // Set before validation. Main.DatiStr has already been rebuilt, so both are
                // changed even when VerificaDati rejects the data.
                Main.IdMedico = txtCfMedico.Text;
                if (VerificaDati())
                {
                    // The id is refreshed from the database before deciding between insert and
                    // update.
                    Main.IdCert = DBAccess.ExistCertificato(Main.IdCert, TipoCertificato.Invalidi);
                    // New certificate: insert first so an id exists, send, and on success update
                    // the row again with the sent flag set to true.
                    if (Main.IdCert.Equals(string.Empty))
                    {
                        // Stored before sending, so a failed send still leaves a new row that is
                        // not marked as sent.
                        Main.IdCert =
                            DBAccess.InsertDati(false, txtNumCertificato.Text, txtCognome.Text, txtNome.Text, sesso, txtCF.Text,
                                                txtDataNascita.Text, txtLuogoNascita.Text, txtPvNascita.Text,
                                                txtCodTesseraSanitaria.Text, codiceASL, txtAnamnesi.Text,
                                                txtObiettivita.Text, txtDiagnosi.Text, txtTerapia.Text, codiciICD9,
                                                prognosi, patologie, txtLuogo.Text, txtData.Text, txtCognomeMedico.Text,
                                                txtNomeMedico.Text, txtIscrizioneOrdineMedico.Text, txtCfMedico.Text,
                                                txtUlteriorePatologia.Text, txtProvAlbo.Text);
                        // InviaSMS receives no payload argument here; the only payload this method
                        // prepares is Main.DatiStr.
                        if (
                            Main.InviaSMS(null, TipoCertificato.Invalidi,
                                          TipoServizio.SUBMIT))
                        {
                            Main.CloseSplash();
                            MessageBox.Show(
                                "I dati sono stati inviati." + Environment.NewLine +
                                "Attendere il messaggio di esito",
                                "Informazione", MessageBoxButtons.OK);

                            // Rewrites the freshly inserted row with the same values and true as
                            // the sent flag.
                            DBAccess.UpdateCert(Main.IdCert, txtNumCertificato.Text, txtCognome.Text, txtNome.Text, sesso,
                                                txtCF.Text,
                                                txtDataNascita.Text, txtLuogoNascita.Text, txtPvNascita.Text,
                                                txtCodTesseraSanitaria.Text, codiceASL, txtAnamnesi.Text,
                                                txtObiettivita.Text, txtDiagnosi.Text, txtTerapia.Text, codiciICD9,
                                                prognosi, patologie, txtLuogo.Text, txtData.Text,
                                                txtCognomeMedico.Text, txtNomeMedico.Text, txtIscrizioneOrdineMedico.Text,
                                                txtCfMedico.Text, true, txtUlteriorePatologia.Text, txtProvAlbo.Text);
                            // Polling for the outcome starts only after the row has been marked as
                            // sent.
                            Main.StartReceiveSms();
                        }
                        else
                        {
                            // The inserted row stays stored as not sent, and no polling starts on
                            // this branch.
                            Main.CloseSplash();
                            MessageBox.Show(
                                "I dati non sono stati inviati." + Environment.NewLine +
                                "Contattare l'amministratore del sistema.",
                                "Attenzione", MessageBoxButtons.OK);
                        }
                    }
                    else
                    {
                        // Existing certificate: send first, and mark it as sent only if sending
                        // succeeded.
                        if (
                            Main.InviaSMS(null, TipoCertificato.Invalidi,
                                          TipoServizio.SUBMIT))
                        {
                            // On this branch the row is marked as sent before the splash closes
                            // and the message appears; on the new-certificate branch the message
                            // comes first.
                            DBAccess.UpdateCert(Main.IdCert, txtNumCertificato.Text, txtCognome.Text, txtNome.Text, sesso,
                                                txtCF.Text,
                                                txtDataNascita.Text, txtLuogoNascita.Text, txtPvNascita.Text,
                                                txtCodTesseraSanitaria.Text, codiceASL, txtAnamnesi.Text,
                                                txtObiettivita.Text, txtDiagnosi.Text, txtTerapia.Text, codiciICD9,
                                                prognosi, patologie, txtLuogo.Text, txtData.Text,
                                                txtCognomeMedico.Text, txtNomeMedico.Text, txtIscrizioneOrdineMedico.Text,
                                                txtCfMedico.Text, true, txtUlteriorePatologia.Text, txtProvAlbo.Text);
                            Main.CloseSplash();
                            MessageBox.Show(
                                "I dati sono stati inviati." + Environment.NewLine +
                                "A breve riceverà un messaggio di esito.",
                                "Informazione", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            Main.StartReceiveSms();
                        }
                        else
                        {
                            Main.CloseSplash();
                            MessageBox.Show(
                                "I dati non sono stati inviati." + Environment.NewLine +
                                "Contattare l'amministratore del sistema.",
                                "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            // Polling for the result starts even after a failed send on this path.
                            Main.StartReceiveSms();
                        }
                    }
                }
                // Reached whether or not validation passed; skipped only when an exception is
                // thrown.
                Main.GoHome();
            }
            catch (SendMedException ex)
            {
                // Failures here are only logged. GoHome is not reached and the user gets no
                // message from these catch blocks.
                _logger.EnqueueLog(new LogEntry(DateTime.Now, "Main.InviaCert", ex.Message + " " + ex.ErrorCode));
            }
            catch (Exception ex)
            {
                _logger.EnqueueLog(new LogEntry(DateTime.Now, "Main.InviaCert", ex.Message));
            }
        }

        /// <summary>
        /// Questo metodo ripulisce tutti i campi del form
        /// </summary>
        public override void ClearCert()
        {
            try
            {
                // Hides the number row directly, with the same effect as HideNumeroCertificato.
                txtNumCertificato.Visible = false;
                PictureBox2.Visible = false;
                Label1.Visible = false;
                PictureBox1.Visible = false;
                
                // When a number was shown, clearing it raises txtNumCertificato_TextChanged, which
                // enables save and send and disables print.
                txtNumCertificato.Clear();
                txtCognome.Clear();
                txtNome.Clear();
                // Sex returns to the designer default of M.
                optM.Checked = true;
                txtCF.Clear();
                txtDataNascita.Clear();
                txtLuogoNascita.Clear();
                txtPvNascita.Clear();
                // Unticked, so the province box is enabled again.
                cBEstero.Checked = false;
                txtCodTesseraSanitaria.Clear();
                // The ASL combo is set to value 0 and then, further down, to index -1; the final
                // state is no selection.
                cmbAslAppartenenza.SelectedValue = 0;
                txtDiagnosi.Clear();
                cboxC1.Checked = false;
                cboxC2.Checked = false;
                cboxC3.Checked = false;
                cboxC4.Checked = false;
                cboxC5.Checked = false;
                cboxFR1.Checked = false;
                cboxFR2.Checked = false;
                cboxFR3.Checked = false;
                cboxFR4.Checked = false;
                cboxFR5.Checked = false;
                // Resetting cmbCodice1 to -1 disables slot 2 through the handler chain. The
                // explicit resets and Clear calls that follow make the end state independent of
                // that chain.
                cmbAslAppartenenza.SelectedIndex = -1;
                cmbCodice1.SelectedIndex = -1;
                cmbCodice2.SelectedIndex = -1;
                cmbCodice3.SelectedIndex = -1;
                cmbCodice4.SelectedIndex = -1;
                cmbCodice5.SelectedIndex = -1;
                txtCodice1.Clear();
                txtCodice2.Clear();
                txtCodice3.Clear();
                txtCodice4.Clear();
                txtCodice5.Clear();
                txtAnamnesi.Clear();
                txtTerapia.Clear();
                txtObiettivita.Clear();
                txtLuogo.Clear();
                txtData.Clear();
                // Doctor fields are not blanked but reloaded from the logged-in credentials, so a
                // cleared form is ready for the same doctor.
                txtNomeMedico.Text = Main.CredenzialiMedico.Rows[0]["Nome"].ToString();
                txtCognomeMedico.Text = Main.CredenzialiMedico.Rows[0]["Cognome"].ToString();
                txtIscrizioneOrdineMedico.Text = Main.CredenzialiMedico.Rows[0]["IscrizioneAlbo"].ToString();
                txtProvAlbo.Text = Main.CredenzialiMedico.Rows[0]["ProvAlbo"].ToString();
                // Unlike the name fields, the doctor's code comes from Main.IdMedico, which
                // SalvaCert and InviaCert set from this box.
                txtCfMedico.Text = Main.IdMedico;
                txtUlteriorePatologia.Clear();
            }
            catch (Exception ex)
            {
                // A failure part-way leaves the remaining fields as they were, and the error is
                // only logged.
                _logger.EnqueueLog(new LogEntry(DateTime.Now, "Main.ClearCert", ex.Message));
            }
        }

        /// <summary>
        /// Fills the form from the ArrayList returned by DBAccess.LoadCertificato, by position.
        /// Index 0 is the number, 1 to 8 the personal data, 9 the ASL code, 10 to 13 the clinical
        /// text and 14 the code list. 15 and 16 hold the C and FR lists, 17 and 18 place and date,
        /// 19 to 24 the doctor data, and 25 and 26 the state that drives the buttons. Main.IdCert
        /// is set first, so a later save or send targets this row.
        /// </summary>
        public override void ReloadCert(string cert, string medico)
        {
            ArrayList certificatoInvalidi = null;
            try
            {
                Main.IdCert = cert;
                // ClearCert must run before loading. The checkbox loops below only ever set
                // Checked to true, so any box left ticked from the previous certificate would
                // otherwise survive.
                ClearCert();
                certificatoInvalidi = DBAccess.LoadCertificato(medico, cert, TipoCertificato.Invalidi);
                // Setting the number raises its TextChanged handler, which sets save, send and
                // print. The checks on indexes 25 and 26 at the end can change save and send
                // again.
                txtNumCertificato.Text = certificatoInvalidi[0].ToString();
                txtCognome.Text = certificatoInvalidi[1].ToString();
                
                txtNome.Text = certificatoInvalidi[2].ToString();
                
                // Only an exact "M" string selects male; any other stored value, including an
                // empty one, shows F.
                if ("M".Equals(certificatoInvalidi[3]))
                {
                    optM.Checked = true;
                    optF.Checked = false;
                }
                else
                {
                    optF.Checked = true;
                    optM.Checked = false;
                }
                txtCF.Text = certificatoInvalidi[4].ToString();
                
                txtDataNascita.Text = certificatoInvalidi[5].ToString();

                txtLuogoNascita.Text = certificatoInvalidi[6].ToString();

                txtPvNascita.Text = certificatoInvalidi[7].ToString();
                
               
                txtCodTesseraSanitaria.Text = certificatoInvalidi[8].ToString();
                

                // Selects the row whose Codice equals the stored value; a value with no matching
                // row leaves the ASL combo without a selection.
                cmbAslAppartenenza.SelectedValue = certificatoInvalidi[9];
              
                txtAnamnesi.Text = certificatoInvalidi[10].ToString();

                txtObiettivita.Text = certificatoInvalidi[11].ToString();
                
                txtDiagnosi.Text = certificatoInvalidi[12].ToString();
                

                txtTerapia.Text = certificatoInvalidi[13].ToString();
                

                string[] codici = null;
                string elencoCodici = certificatoInvalidi[14].ToString();
                // The stored list comes from GetCodiciICD9, which always yields five slots.
                // Splitting "A;;B;;;" gives six entries, and indexes 0 to 4 are the slots. An
                // empty entry means the slot was unused.
                codici = elencoCodici.Split(';');
                // Reading codici[1] to codici[4] needs at least four ';' in the stored string, as
                // GetCodiciICD9 produces. A shorter list throws IndexOutOfRangeException, which
                // the general catch logs and shows.
                if (codici.Length > 0)
                {
                    if (!codici[0].Equals(string.Empty))
                    {
                        // Selecting by value raises SelectedIndexChanged. That fills the matching
                        // code box and enables the next combo, so slots are restored in order 1 to
                        // 5.
                        cmbCodice1.SelectedValue = codici[0];
                    }
                    else
                    {
                        cmbCodice1.SelectedIndex = -1;
                    }
                    // Example: "A;;B;;;" selects A in slot 1, which enables slot 2. Slot 2 is then
                    // set to -1, which disables slot 3. B is still selected in slot 3 by code, and
                    // its handler enables slot 4.
                    if (!codici[1].Equals(string.Empty))
                    {
                        cmbCodice2.SelectedValue = codici[1];
                    }
                    else
                    {
                        cmbCodice2.SelectedIndex = -1;
                    }
                    if (!codici[2].Equals(string.Empty))
                    {
                        cmbCodice3.SelectedValue = codici[2];
                    }
                    else
                    {
                        cmbCodice3.SelectedIndex = -1;
                    }
                    if (!codici[3].Equals(string.Empty))
                    {
                        cmbCodice4.SelectedValue = codici[3];
                    }
                    else
                    {
                        cmbCodice4.SelectedIndex = -1;
                    }
                    if (!codici[4].Equals(string.Empty))
                    {
                        cmbCodice5.SelectedValue = codici[4];
                    }
                    else
                    {
                        cmbCodice5.SelectedIndex = -1;
                    }
                }
               
                string[] progEPatologie = null;
                string elencoProg = Convert.ToString(certificatoInvalidi[15]);
                // Convert.ToString turns a null into an empty string, and Split always returns at
                // least one entry. "C1;C3;" splits into "C1", "C3" and a trailing empty entry that
                // matches no tag.
                progEPatologie = elencoProg.Split(';');

                if (progEPatologie.Length > 0)
                {
                    for (int count = 0; count <= progEPatologie.Length - 1; count++)
                    {
                        if (progEPatologie[count].Equals("C1"))
                        {
                            cboxC1.Checked = true;
                        }
                        if (progEPatologie[count].Equals("C2"))
                        {
                            cboxC2.Checked = true;
                        }
                        if (progEPatologie[count].Equals("C3"))
                        {
                            cboxC3.Checked = true;
                        }
                        if (progEPatologie[count].Equals("C4"))
                        {
                            cboxC4.Checked = true;
                        }
                        if (progEPatologie[count].Equals("C5"))
                        {
                            cboxC5.Checked = true;
                        }
                    }
                }
                else
                {
                    cboxC1.Checked = false;
                    cboxC2.Checked = false;
                    cboxC3.Checked = false;
                    cboxC4.Checked = false;
                    cboxC5.Checked = false;
                }

                string[] patologieFR = null;
                // Same parsing for the purposes list: "FR1;FR4;" ticks cboxFR1 and cboxFR4, and an
                // unknown tag is ignored.
                string elencoPat = Convert.ToString(certificatoInvalidi[16]);
                patologieFR = elencoPat.Split(';');

                if (patologieFR.Length > 0)
                {
                    for (int count = 0; count <= patologieFR.Length - 1; count++)
                    {
                        if (patologieFR[count].Equals("FR1"))
                        {
                            cboxFR1.Checked = true;
                        }
                        if (patologieFR[count].Equals("FR2"))
                        {
                            cboxFR2.Checked = true;
                        }
                        if (patologieFR[count].Equals("FR3"))
                        {
                            cboxFR3.Checked = true;
                        }
                        if (patologieFR[count].Equals("FR4"))
                        {
                            cboxFR4.Checked = true;
                        }
                        if (patologieFR[count].Equals("FR5"))
                        {
                            cboxFR5.Checked = true;
                        }
                    }
                }
                else
                {
                    cboxFR1.Checked = false;
                    cboxFR2.Checked = false;
                    cboxFR3.Checked = false;
                    cboxFR4.Checked = false;
                    cboxFR5.Checked = false;
                }
               
                txtLuogo.Text = certificatoInvalidi[17].ToString();

                // The stored date comes back as a DateTime and is written with the current
                // culture's default format into the masked box.
                txtData.Text = ((DateTime)certificatoInvalidi[18]).ToString();
                
                txtCognomeMedico.Text = certificatoInvalidi[19].ToString();
                
                txtNomeMedico.Text = certificatoInvalidi[20].ToString();
                
                // Index 22 holds the doctor's codice fiscale and index 21 the registration number;
                // the two are read in swapped order.
                txtCfMedico.Text = certificatoInvalidi[22].ToString();
                
                txtIscrizioneOrdineMedico.Text = certificatoInvalidi[21].ToString();

                txtUlteriorePatologia.Text = certificatoInvalidi[23].ToString();

                // MaxLength limits only typing, so a stored value longer than 2 characters is
                // still shown in full here.
                txtProvAlbo.Text = certificatoInvalidi[24].ToString();

                // The number row is shown only for a certificate that already has a number, in
                // line with the button state set by the TextChanged handler.
                if (!string.IsNullOrEmpty(txtNumCertificato.Text))
                {
                    VisibleNumeroCertificato();
                }
                else
                {
                    HideNumeroCertificato();
                }

                // Indexes 25 and 26 drive the buttons. If exactly one of them is filled, save and
                // send are disabled. If both are empty, both are enabled. If both are filled, none
                // of these branches runs and the buttons keep their current state.
                if (!string.IsNullOrEmpty(certificatoInvalidi[26].ToString()) &&
                    string.IsNullOrEmpty(certificatoInvalidi[25].ToString()))
                {
                    Main.SetCmdSalvaCertAbility(false);
                    Main.SetCmdInviaCertAbility(false);
                }


                if ((string.IsNullOrEmpty(certificatoInvalidi[26].ToString())) &&
                    !string.IsNullOrEmpty(certificatoInvalidi[25].ToString()))
                {
                    Main.SetCmdSalvaCertAbility(false);
                    Main.SetCmdInviaCertAbility(false);
                }


                if (string.IsNullOrEmpty(certificatoInvalidi[26].ToString()) &&
                    string.IsNullOrEmpty(certificatoInvalidi[25].ToString()))
                {
                    Main.SetCmdSalvaCertAbility(true);
                    Main.SetCmdInviaCertAbility(true);
                }
            }
            catch (SendMedException ex)
            {
                // Unlike SalvaCert and InviaCert, failures here are both logged and shown. Fields
                // filled before the failure stay on screen, and Main.IdCert keeps the requested
                // id.
                _logger.EnqueueLog(new LogEntry(DateTime.Now, "Main.ReloadCertInvalidi",
                                                ex.Message + " " + ex.ErrorCode));
                MessageBox.Show("ReloadCertInvalidi: " + ex.ErrorCode, "Errore", MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                _logger.EnqueueLog(new LogEntry(DateTime.Now, "Main.ReloadCertInvalidi", ex.Message));
                MessageBox.Show("Main.ReloadCertInvalidi: " + ex.Message, "Errore", MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
            }
        }

        private void cBEstero_CheckedChanged(object sender, EventArgs e)
        {
            if (cBEstero.Checked)
            {
                // "EE" fills the birth province for a foreign birthplace, and the box is locked so
                // the value cannot be edited. Unchecking empties it and unlocks it.
                txtPvNascita.Text = "EE";
                txtPvNascita.Enabled = false;
            }
            else
            {
                // Unticking empties the province instead of restoring a previous value, so a
                // province typed before ticking must be entered again.
                txtPvNascita.Text = "";
                txtPvNascita.Enabled = true;
            }
        }

    }
}
