/*
 * Hosts the data-entry screen for one sickness certificate as a WinForms user control and carries
 * it through validation, local storage, sending, cancellation, correction and PDF printing.
 * Saving, sending, printing, cancelling and correcting all read the form through GetVisualCert,
 * which copies the controls into a VisualCert; saving and sending also run VerificaDati first.
 * Storage goes through DBAccess, while sending, cancelling and correcting build a delimited,
 * partly encrypted string in Main.DatiStr before calling Main.InviaSMS. State is shared with the
 * host through Main.IdCert, Main.DatiStr and Main.IdMedico, which several methods overwrite in
 * turn. InitCombo must bind the lists before any selection means anything. ReloadCert sets the
 * town before its CAP and the branch before the pathology, because the change handlers rebind the
 * dependent lists.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Threading;
using System.Collections;
using System.Configuration;
using System.IO;
using iTextSharp.text;
using iTextSharp.text.pdf;
using UtilityLib;
using DataType;
namespace SendMedClient
{
    /// <summary>
    /// Form for one sickness certificate: validation, local save, sending, cancellation, correction
    /// and PDF printing, all driven through Main and DBAccess.
    /// </summary>
    public class UCNuovoCertificatoMalattia : UCGenericCertificato
    {
        /// <summary>
        /// Static, so each constructor overwrites it and all instances log to the logger passed
        /// most recently.
        /// </summary>
        private static LoggerMT _logger = null;

        /// <summary>
        /// Backs IsDataDocumentoValid and is written only by txtData's TypeValidationCompleted
        /// handler. VerificaDati does not read it; it parses txtData.Text itself.
        /// </summary>
        private bool _isDataDocumentoValid = false;
        /// <summary>
        /// Backs IstxtDataAmmalatoStartValid. It is set from the start-of-illness box's
        /// TypeValidationCompleted event and stays false until that event first fires.
        /// </summary>
        private bool _istxtDataAmmalatoStartValid = false;
        /// <summary>
        /// Same pattern for the end-of-illness box, exposed through IstxtDataAmmalatoEndValid.
        /// </summary>
        private bool _istxtDataAmmalatoEndValid = false;
        /// <summary>
        /// Compared with a masked box's Text to detect a date left entirely blank. A partly typed
        /// date differs from it and goes on to the parse checks.
        /// </summary>
        private string DateMask = "  /  /";

        /// <summary>
        /// Designer component container; Dispose releases it only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region WinForms

        /// <summary>
        /// Docked to fill the control with AutoScroll on, so the tall stack of group boxes is
        /// reached by scrolling; the worker group starts near y=889. ShowCertificato sets it
        /// visible.
        /// </summary>
        internal Panel panelNuovoCertificato;
        /// <summary>
        /// Read-only and hidden by the designer. Its text is the certificate number. A non-empty
        /// value prefixes the send, cancel and correct payloads, makes ReloadCert show the number
        /// controls and enable printing, and fills the protocol fields of the PDF.
        /// </summary>
        internal TextBox txtNumCertificato;
        private GroupBox groupBox2;
        /// <summary>
        /// Masked "00/00/0000" with DateTime as the validating type. VerificaDati requires this
        /// date to fall between the start date and three months after it.
        /// </summary>
        internal MaskedTextBox txtDataAmmalatoEnd;
        internal PictureBox pictureBox4;
        internal Label label3;
        /// <summary>
        /// Start-of-illness date, with the same mask. VerificaDati parses it on its own check and
        /// again while checking the end date.
        /// </summary>
        internal MaskedTextBox txtDataAmmalatoStart;
        internal PictureBox PictureBox10;
        internal Label Label10;
        /// <summary>
        /// Label1, PictureBox1 and PictureBox2 frame the number box. The designer and ClearCert
        /// hide them, VisibleNumeroCertificato shows them, and HideNumeroCertificato hides them
        /// again.
        /// </summary>
        internal Label Label1;
        internal PictureBox PictureBox35;
        internal PictureBox PictureBox34;
        internal PictureBox PictureBox32;
        internal PictureBox PictureBox2;
        private GroupBox groupBox3;
        internal TextBox txtProvAlbo;
        internal Label label35;
        internal PictureBox pictureBox50;
        internal PictureBox pictureBox51;
        /// <summary>
        /// Read-only doctor tax code. ShowCertificato fills it from UcLogin, ClearCert from
        /// Main.IdMedico and ReloadCert from the medico argument. SalvaCert, InviaCert and the
        /// cancel and correct handlers copy it back into Main.IdMedico.
        /// </summary>
        internal TextBox txtCfMedico;
        internal PictureBox PictureBox30;
        internal Label Label20;
        internal PictureBox PictureBox31;
        /// <summary>
        /// The doctor's name, surname, registration number and register province boxes are all
        /// read-only. They are refilled from row 0 of Main.CredenzialiMedico or from a reloaded
        /// record.
        /// </summary>
        internal TextBox txtNomeMedico;
        internal PictureBox PictureBox11;
        internal TextBox txtIscrizioneOrdineMedico;
        internal TextBox txtCognomeMedico;
        internal PictureBox PictureBox23;
        internal Label Label19;
        internal PictureBox PictureBox22;
        internal Label Label18;
        internal PictureBox PictureBox12;
        internal PictureBox PictureBox13;
        internal Label Label17;
        internal PictureBox PictureBox21;
        internal PictureBox PictureBox1;
        private GroupBox groupBox1;
        internal TextBox tBProvDelegato;
        internal Label label25;
        internal PictureBox pictureBox43;
        internal PictureBox pictureBox44;
        internal TextBox tBComuneDelegato;
        internal PictureBox pictureBox45;
        internal Label label26;
        internal PictureBox pictureBox46;
        internal PictureBox pictureBox47;
        internal Label label27;
        internal PictureBox pictureBox48;
        internal Label label28;
        internal PictureBox pictureBox49;
        internal TextBox tBViaDelegato;
        internal PictureBox pictureBox53;
        internal Label label29;
        internal PictureBox pictureBox54;
        internal PictureBox pictureBox42;
        internal TextBox tBProvResidenza;
        internal Label label22;
        internal PictureBox pictureBox40;
        internal PictureBox pictureBox41;
        internal TextBox tBComuneResidenza;
        internal PictureBox pictureBox36;
        internal Label label16;
        internal PictureBox pictureBox37;
        internal PictureBox pictureBox38;
        internal Label label21;
        internal PictureBox pictureBox39;
        internal Label label5;
        internal PictureBox pictureBox8;
        internal Label label9;
        internal PictureBox pictureBox26;
        internal TextBox tBViaResidenza;
        internal PictureBox pictureBox20;
        internal Label label8;
        internal PictureBox pictureBox25;
        internal Label label2;
        /// <summary>
        /// Birth date box with the same mask but no TypeValidationCompleted handler. Its only
        /// checks are in VerificaDati, once as a required date and once as input to the tax-code
        /// rebuild.
        /// </summary>
        internal MaskedTextBox txtDataNascita;
        /// <summary>
        /// Two-character, upper-cased birth province. cBEstero_CheckedChanged writes "EE" into it
        /// and locks it.
        /// </summary>
        internal TextBox txtPvNascita;
        internal TextBox txtLuogoNascita;
        internal PictureBox pictureBox5;
        /// <summary>
        /// Patient tax code, upper-cased and at most 16 characters. VerificaDati checks it against
        /// CodiceFiscale, and InviaCert derives the Tessera payload term from it.
        /// </summary>
        internal TextBox txtCF;
        internal PictureBox PictureBox24;
        /// <summary>
        /// optF and optM form one pair, with optM checked by default and by ClearCert.
        /// GetVisualCert maps them to "M" or "F"; ReloadCert selects optM for a stored "M" and optF
        /// for anything else.
        /// </summary>
        internal RadioButton optF;
        internal RadioButton optM;
        internal TextBox txtNome;
        internal TextBox txtCognome;
        internal Label Label15;
        internal PictureBox PictureBox19;
        internal Label Label14;
        internal PictureBox PictureBox18;
        internal Label Label13;
        internal PictureBox PictureBox17;
        internal Label Label12;
        internal PictureBox PictureBox6;
        internal Label label6;
        internal PictureBox pictureBox7;
        internal PictureBox PictureBox15;
        internal Label Label11;
        internal PictureBox PictureBox16;
        internal PictureBox pictureBox9;
        internal Label label7;
        internal PictureBox PictureBox14;
        internal PictureBox PictureBox27;
        internal PictureBox PictureBox28;
        internal PictureBox PictureBox29;
        private GroupBox groupBox4;
        /// <summary>
        /// Issue date of the certificate. VerificaDati accepts only today or yesterday. The text
        /// goes unchanged into the send payload, the PDF, and the cancel and correct payloads.
        /// </summary>
        internal MaskedTextBox txtData;
        /// <summary>
        /// Place of issue, upper-cased and up to 35 characters. It is the first field VerificaDati
        /// checks and the one the Load handler focuses.
        /// </summary>
        internal TextBox txtLuogo;
        internal PictureBox pictureBox55;
        internal Label label30;
        internal PictureBox pictureBox56;
        internal Label label31;
        /// <summary>
        /// Branch list bound to DBAccess.SelectRamo, with "Ramo" as both text and value. Choosing a
        /// row rebinds cBPatologia, and GetCodiciICD9 reads the row's "Codice" column.
        /// </summary>
        internal ComboBox cBRamo;
        internal PictureBox pictureBox33;
        /// <summary>
        /// The relapse, continuation and start radios become "Rica", "Cont" and "Iniz" in
        /// GetVisualCert. rBInizio is checked by default and by ClearCert, and rBContinuazione is
        /// declared protected rather than internal.
        /// </summary>
        internal RadioButton rBRicaduta;
        protected RadioButton rBContinuazione;
        internal RadioButton rBInizio;
        internal Label label37;
        internal PictureBox pictureBox63;
        /// <summary>
        /// Patient ASL list, bound to DBAccess.SelectAsl. It shows "Descrizione" and uses "Codice"
        /// as the value; ReloadCert selects by the stored value object.
        /// </summary>
        internal ComboBox cmbAslAppartenenza;
        /// <summary>
        /// Health card code, required by VerificaDati and stored through GetVisualCert. The
        /// payload's Tessera term is not read from this box but cut from the tax code.
        /// </summary>
        internal TextBox txtCodTesseraSanitaria;
        internal PictureBox pictureBox58;
        internal Label label32;
        internal Label label34;
        internal PictureBox pictureBox59;
        internal PictureBox pictureBox60;
        internal PictureBox pictureBox61;
        /// <summary>
        /// Pathology list. It stays disabled and unbound until a branch is chosen, and is rebound
        /// from SelectPatologia on every branch change, with "Patologie" as both text and value.
        /// </summary>
        internal ComboBox cBPatologia;
        internal PictureBox pictureBox65;
        private GroupBox groupBox7;
        private GroupBox groupBox5;
        internal Label label36;
        /// <summary>
        /// Read-only code box. It is filled from SelectCodiceCompleto when a pathology is chosen,
        /// or from the stored record on reload. Its text becomes CodiceNosologico, which is sent
        /// encrypted and printed.
        /// </summary>
        internal TextBox txtCodice1;
        internal PictureBox pictureBox57;
        /// <summary>
        /// Delegate group, disabled by the designer. cBDelegato_CheckedChanged keeps its Enabled
        /// equal to the check box, and VerificaDati reads Enabled to decide whether the delegate
        /// fields are required.
        /// </summary>
        private GroupBox gBDelegato;
        private CheckBox cBDelegato;
        internal TextBox tBNomeDelegato;
        internal TextBox tBCognomeDelegato;
        internal PictureBox pictureBox66;
        internal Label label23;
        internal PictureBox pictureBox67;
        internal PictureBox pictureBox68;
        internal Label label24;
        internal PictureBox pictureBox69;
        /// <summary>
        /// Cancel and correct buttons, hidden by the designer and by ClearCert. ReloadCert shows
        /// bAnnulla for a numbered certificate and sets both Enabled states from stored flags.
        /// EnableAnnullaButton and EnableRettificaButton let Main change them.
        /// </summary>
        private Button bAnnulla;
        private Button bRettifica;
        private GroupBox groupBox8;
        private GroupBox groupBox9;
        /// <summary>
        /// Visit-type radios, with rbAmb checked by default. GetVisualCert turns them into "Amb" or
        /// "Dom", and ReloadCert restores rbAmb only for a stored "Amb".
        /// </summary>
        private RadioButton rBDom;
        private RadioButton rbAmb;
        internal PictureBox pictureBox70;
        internal Label label4;
        internal PictureBox pictureBox71;
        internal TextBox textBox1;
        /// <summary>
        /// Free-text extra pathology description, upper-cased and up to 250 characters. It travels
        /// in plain text in the send payload and fills the description field of the PDF.
        /// </summary>
        internal TextBox tBDescrizionePatologia;
        internal Label label33;
        internal PictureBox pictureBox72;
        /// <summary>
        /// Doctor ASL, read-only and filled by ClearCert and ReloadCert. PrintAttestato derives the
        /// printed ASL number from it by splitting on '-' and dropping three characters.
        /// </summary>
        internal TextBox tBAslAppartenenza;
        /// <summary>
        /// Two-character doctor region code, read-only and filled the same way. It is sent and
        /// printed as Regione.
        /// </summary>
        internal TextBox tBRegione;
        internal PictureBox pictureBox62;
        /// <summary>
        /// Residence CAP list, rebound by tBComuneResidenza_TextChanged on every change of the town
        /// text. VerificaDati requires a selection, and GetVisualCert reads its SelectedValue.
        /// </summary>
        private ComboBox cBCAP;
        /// <summary>
        /// Delegate CAP list, rebound by tBComuneDelegato_TextChanged. It is required only while
        /// the delegate group is enabled.
        /// </summary>
        private ComboBox cBCAPDelegato;
        /// <summary>
        /// Born-abroad box. Its handler fixes the birth province to "EE" or frees it again.
        /// </summary>
        private CheckBox cBEstero;
        internal PictureBox pictureBox3;
        internal PictureBox pictureBox52;
        /// <summary>
        /// The house-number boxes have no MaxLength. GetVisualCert turns an empty value into "snc"
        /// and may prefix a "0".
        /// </summary>
        private TextBox tbNumResidenza;
        private TextBox tBNumDelegato;

        #endregion
        /// <summary>
        /// Host form. This control reads and writes its shared state (IdCert, DatiStr, IdMedico,
        /// CredenzialiMedico), toggles its buttons by name, and leaves sending and SMS receiving to
        /// it.
        /// </summary>
        private Main Main;

        #region Constructor
        /// <summary>
        /// Builds the controls and keeps the Main reference for every later call. The combo lists
        /// stay unbound until InitCombo is called.
        /// </summary>
        public UCNuovoCertificatoMalattia(Main Main,LoggerMT logger)
        {
            InitializeComponent();
            this.Main = Main;
            _logger = logger;
        }
        #endregion

        #region Designer

        /// <summary>
        /// Designer disposal. The component container is released only when disposing is true, and
        /// then the base class disposes the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout, with several settings that decide behaviour. The four date boxes use
        /// the mask "00/00/0000", and three of them have TypeValidationCompleted handlers.
        /// cBPatologia and gBDelegato start disabled, the number controls and the cancel and
        /// correct buttons start hidden, and rBInizio, rbAmb and optM start checked. The handlers
        /// for branch, pathology, delegate, born-abroad, town and button events are attached here.
        /// Tab order runs from place and date of issue, through the illness dates, into the patient
        /// fields.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCNuovoCertificatoMalattia));
            this.panelNuovoCertificato = new System.Windows.Forms.Panel();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.bRettifica = new System.Windows.Forms.Button();
            this.txtData = new System.Windows.Forms.MaskedTextBox();
            this.txtLuogo = new System.Windows.Forms.TextBox();
            this.bAnnulla = new System.Windows.Forms.Button();
            this.pictureBox55 = new System.Windows.Forms.PictureBox();
            this.label30 = new System.Windows.Forms.Label();
            this.pictureBox56 = new System.Windows.Forms.PictureBox();
            this.label31 = new System.Windows.Forms.Label();
            this.txtNumCertificato = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.tBDescrizionePatologia = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.pictureBox72 = new System.Windows.Forms.PictureBox();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.rBDom = new System.Windows.Forms.RadioButton();
            this.rbAmb = new System.Windows.Forms.RadioButton();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.rBRicaduta = new System.Windows.Forms.RadioButton();
            this.rBContinuazione = new System.Windows.Forms.RadioButton();
            this.rBInizio = new System.Windows.Forms.RadioButton();
            this.label36 = new System.Windows.Forms.Label();
            this.txtCodice1 = new System.Windows.Forms.TextBox();
            this.pictureBox57 = new System.Windows.Forms.PictureBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.cBPatologia = new System.Windows.Forms.ComboBox();
            this.pictureBox65 = new System.Windows.Forms.PictureBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.cBRamo = new System.Windows.Forms.ComboBox();
            this.pictureBox33 = new System.Windows.Forms.PictureBox();
            this.txtDataAmmalatoEnd = new System.Windows.Forms.MaskedTextBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtDataAmmalatoStart = new System.Windows.Forms.MaskedTextBox();
            this.PictureBox10 = new System.Windows.Forms.PictureBox();
            this.Label10 = new System.Windows.Forms.Label();
            this.Label1 = new System.Windows.Forms.Label();
            this.PictureBox35 = new System.Windows.Forms.PictureBox();
            this.PictureBox34 = new System.Windows.Forms.PictureBox();
            this.PictureBox32 = new System.Windows.Forms.PictureBox();
            this.PictureBox2 = new System.Windows.Forms.PictureBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.tBAslAppartenenza = new System.Windows.Forms.TextBox();
            this.tBRegione = new System.Windows.Forms.TextBox();
            this.pictureBox62 = new System.Windows.Forms.PictureBox();
            this.pictureBox70 = new System.Windows.Forms.PictureBox();
            this.label4 = new System.Windows.Forms.Label();
            this.pictureBox71 = new System.Windows.Forms.PictureBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.pictureBox63 = new System.Windows.Forms.PictureBox();
            this.txtProvAlbo = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.pictureBox50 = new System.Windows.Forms.PictureBox();
            this.pictureBox51 = new System.Windows.Forms.PictureBox();
            this.txtCfMedico = new System.Windows.Forms.TextBox();
            this.PictureBox30 = new System.Windows.Forms.PictureBox();
            this.Label20 = new System.Windows.Forms.Label();
            this.PictureBox31 = new System.Windows.Forms.PictureBox();
            this.txtNomeMedico = new System.Windows.Forms.TextBox();
            this.PictureBox11 = new System.Windows.Forms.PictureBox();
            this.txtIscrizioneOrdineMedico = new System.Windows.Forms.TextBox();
            this.txtCognomeMedico = new System.Windows.Forms.TextBox();
            this.PictureBox23 = new System.Windows.Forms.PictureBox();
            this.Label19 = new System.Windows.Forms.Label();
            this.PictureBox22 = new System.Windows.Forms.PictureBox();
            this.Label18 = new System.Windows.Forms.Label();
            this.PictureBox12 = new System.Windows.Forms.PictureBox();
            this.PictureBox13 = new System.Windows.Forms.PictureBox();
            this.Label17 = new System.Windows.Forms.Label();
            this.PictureBox21 = new System.Windows.Forms.PictureBox();
            this.PictureBox1 = new System.Windows.Forms.PictureBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tbNumResidenza = new System.Windows.Forms.TextBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.cBEstero = new System.Windows.Forms.CheckBox();
            this.cBCAP = new System.Windows.Forms.ComboBox();
            this.gBDelegato = new System.Windows.Forms.GroupBox();
            this.tBNumDelegato = new System.Windows.Forms.TextBox();
            this.pictureBox52 = new System.Windows.Forms.PictureBox();
            this.cBCAPDelegato = new System.Windows.Forms.ComboBox();
            this.tBNomeDelegato = new System.Windows.Forms.TextBox();
            this.tBProvDelegato = new System.Windows.Forms.TextBox();
            this.tBCognomeDelegato = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.pictureBox66 = new System.Windows.Forms.PictureBox();
            this.pictureBox43 = new System.Windows.Forms.PictureBox();
            this.label23 = new System.Windows.Forms.Label();
            this.pictureBox67 = new System.Windows.Forms.PictureBox();
            this.pictureBox44 = new System.Windows.Forms.PictureBox();
            this.pictureBox68 = new System.Windows.Forms.PictureBox();
            this.label24 = new System.Windows.Forms.Label();
            this.tBComuneDelegato = new System.Windows.Forms.TextBox();
            this.pictureBox69 = new System.Windows.Forms.PictureBox();
            this.pictureBox45 = new System.Windows.Forms.PictureBox();
            this.label26 = new System.Windows.Forms.Label();
            this.pictureBox46 = new System.Windows.Forms.PictureBox();
            this.pictureBox47 = new System.Windows.Forms.PictureBox();
            this.label27 = new System.Windows.Forms.Label();
            this.pictureBox48 = new System.Windows.Forms.PictureBox();
            this.label28 = new System.Windows.Forms.Label();
            this.pictureBox49 = new System.Windows.Forms.PictureBox();
            this.tBViaDelegato = new System.Windows.Forms.TextBox();
            this.pictureBox53 = new System.Windows.Forms.PictureBox();
            this.label29 = new System.Windows.Forms.Label();
            this.pictureBox54 = new System.Windows.Forms.PictureBox();
            this.cBDelegato = new System.Windows.Forms.CheckBox();
            this.cmbAslAppartenenza = new System.Windows.Forms.ComboBox();
            this.txtCodTesseraSanitaria = new System.Windows.Forms.TextBox();
            this.pictureBox58 = new System.Windows.Forms.PictureBox();
            this.label32 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.pictureBox59 = new System.Windows.Forms.PictureBox();
            this.pictureBox60 = new System.Windows.Forms.PictureBox();
            this.pictureBox61 = new System.Windows.Forms.PictureBox();
            this.pictureBox42 = new System.Windows.Forms.PictureBox();
            this.tBProvResidenza = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.pictureBox40 = new System.Windows.Forms.PictureBox();
            this.pictureBox41 = new System.Windows.Forms.PictureBox();
            this.tBComuneResidenza = new System.Windows.Forms.TextBox();
            this.pictureBox36 = new System.Windows.Forms.PictureBox();
            this.label16 = new System.Windows.Forms.Label();
            this.pictureBox37 = new System.Windows.Forms.PictureBox();
            this.pictureBox38 = new System.Windows.Forms.PictureBox();
            this.label21 = new System.Windows.Forms.Label();
            this.pictureBox39 = new System.Windows.Forms.PictureBox();
            this.label5 = new System.Windows.Forms.Label();
            this.pictureBox8 = new System.Windows.Forms.PictureBox();
            this.label9 = new System.Windows.Forms.Label();
            this.pictureBox26 = new System.Windows.Forms.PictureBox();
            this.tBViaResidenza = new System.Windows.Forms.TextBox();
            this.pictureBox20 = new System.Windows.Forms.PictureBox();
            this.label8 = new System.Windows.Forms.Label();
            this.pictureBox25 = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtDataNascita = new System.Windows.Forms.MaskedTextBox();
            this.txtPvNascita = new System.Windows.Forms.TextBox();
            this.txtLuogoNascita = new System.Windows.Forms.TextBox();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.txtCF = new System.Windows.Forms.TextBox();
            this.PictureBox24 = new System.Windows.Forms.PictureBox();
            this.optF = new System.Windows.Forms.RadioButton();
            this.optM = new System.Windows.Forms.RadioButton();
            this.txtNome = new System.Windows.Forms.TextBox();
            this.txtCognome = new System.Windows.Forms.TextBox();
            this.Label15 = new System.Windows.Forms.Label();
            this.PictureBox19 = new System.Windows.Forms.PictureBox();
            this.Label14 = new System.Windows.Forms.Label();
            this.PictureBox18 = new System.Windows.Forms.PictureBox();
            this.Label13 = new System.Windows.Forms.Label();
            this.PictureBox17 = new System.Windows.Forms.PictureBox();
            this.Label12 = new System.Windows.Forms.Label();
            this.PictureBox6 = new System.Windows.Forms.PictureBox();
            this.label6 = new System.Windows.Forms.Label();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.PictureBox15 = new System.Windows.Forms.PictureBox();
            this.Label11 = new System.Windows.Forms.Label();
            this.PictureBox16 = new System.Windows.Forms.PictureBox();
            this.pictureBox9 = new System.Windows.Forms.PictureBox();
            this.label7 = new System.Windows.Forms.Label();
            this.PictureBox14 = new System.Windows.Forms.PictureBox();
            this.PictureBox27 = new System.Windows.Forms.PictureBox();
            this.PictureBox28 = new System.Windows.Forms.PictureBox();
            this.PictureBox29 = new System.Windows.Forms.PictureBox();
            this.panelNuovoCertificato.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox55)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox56)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox72)).BeginInit();
            this.groupBox9.SuspendLayout();
            this.groupBox8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox57)).BeginInit();
            this.groupBox7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox65)).BeginInit();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox35)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox34)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox2)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox62)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox70)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox71)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox63)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox50)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox51)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.gBDelegato.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox52)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox66)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox43)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox67)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox44)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox68)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox69)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox45)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox46)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox47)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox48)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox49)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox53)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox54)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox58)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox59)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox60)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox61)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox42)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox40)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox41)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox36)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox37)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox38)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox39)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox29)).BeginInit();
            this.SuspendLayout();
            // 
            // panelNuovoCertificato
            // 
            this.panelNuovoCertificato.AutoScroll = true;
            this.panelNuovoCertificato.BackColor = System.Drawing.Color.White;
            this.panelNuovoCertificato.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelNuovoCertificato.Controls.Add(this.groupBox4);
            this.panelNuovoCertificato.Controls.Add(this.txtNumCertificato);
            this.panelNuovoCertificato.Controls.Add(this.groupBox2);
            this.panelNuovoCertificato.Controls.Add(this.Label1);
            this.panelNuovoCertificato.Controls.Add(this.PictureBox35);
            this.panelNuovoCertificato.Controls.Add(this.PictureBox34);
            this.panelNuovoCertificato.Controls.Add(this.PictureBox32);
            this.panelNuovoCertificato.Controls.Add(this.PictureBox2);
            this.panelNuovoCertificato.Controls.Add(this.groupBox3);
            this.panelNuovoCertificato.Controls.Add(this.PictureBox1);
            this.panelNuovoCertificato.Controls.Add(this.groupBox1);
            this.panelNuovoCertificato.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelNuovoCertificato.Location = new System.Drawing.Point(0, 0);
            this.panelNuovoCertificato.Name = "panelNuovoCertificato";
            this.panelNuovoCertificato.Size = new System.Drawing.Size(750, 630);
            this.panelNuovoCertificato.TabIndex = 0;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.bRettifica);
            this.groupBox4.Controls.Add(this.txtData);
            this.groupBox4.Controls.Add(this.txtLuogo);
            this.groupBox4.Controls.Add(this.bAnnulla);
            this.groupBox4.Controls.Add(this.pictureBox55);
            this.groupBox4.Controls.Add(this.label30);
            this.groupBox4.Controls.Add(this.pictureBox56);
            this.groupBox4.Controls.Add(this.label31);
            this.groupBox4.Location = new System.Drawing.Point(5, 221);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(722, 51);
            this.groupBox4.TabIndex = 237;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Rilasciato";
            // 
            // bRettifica
            // 
            this.bRettifica.Location = new System.Drawing.Point(638, 17);
            this.bRettifica.Name = "bRettifica";
            this.bRettifica.Size = new System.Drawing.Size(75, 23);
            this.bRettifica.TabIndex = 239;
            this.bRettifica.Text = "Rettifica";
            this.bRettifica.UseVisualStyleBackColor = true;
            this.bRettifica.Visible = false;
            this.bRettifica.Click += new System.EventHandler(this.bRettifica_Click);
            // 
            // txtData
            // 
            this.txtData.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtData.Location = new System.Drawing.Point(376, 22);
            this.txtData.Mask = "00/00/0000";
            this.txtData.Name = "txtData";
            this.txtData.Size = new System.Drawing.Size(100, 13);
            this.txtData.TabIndex = 2;
            this.txtData.ValidatingType = typeof(System.DateTime);
            this.txtData.TypeValidationCompleted += new System.Windows.Forms.TypeValidationEventHandler(this.txtData_TypeValidationCompleted);
            // 
            // txtLuogo
            // 
            this.txtLuogo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtLuogo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtLuogo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLuogo.Location = new System.Drawing.Point(115, 23);
            this.txtLuogo.MaxLength = 35;
            this.txtLuogo.Name = "txtLuogo";
            this.txtLuogo.Size = new System.Drawing.Size(176, 13);
            this.txtLuogo.TabIndex = 1;
            // 
            // bAnnulla
            // 
            this.bAnnulla.Location = new System.Drawing.Point(554, 17);
            this.bAnnulla.Name = "bAnnulla";
            this.bAnnulla.Size = new System.Drawing.Size(75, 23);
            this.bAnnulla.TabIndex = 238;
            this.bAnnulla.Text = "Annulla";
            this.bAnnulla.UseVisualStyleBackColor = true;
            this.bAnnulla.Visible = false;
            this.bAnnulla.Click += new System.EventHandler(this.bAnnulla_Click);
            // 
            // pictureBox55
            // 
            this.pictureBox55.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox55.Image")));
            this.pictureBox55.Location = new System.Drawing.Point(342, 10);
            this.pictureBox55.Name = "pictureBox55";
            this.pictureBox55.Size = new System.Drawing.Size(203, 34);
            this.pictureBox55.TabIndex = 69;
            this.pictureBox55.TabStop = false;
            // 
            // label30
            // 
            this.label30.BackColor = System.Drawing.Color.White;
            this.label30.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label30.Location = new System.Drawing.Point(311, 19);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(48, 16);
            this.label30.TabIndex = 68;
            this.label30.Text = "Data";
            // 
            // pictureBox56
            // 
            this.pictureBox56.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox56.Image")));
            this.pictureBox56.Location = new System.Drawing.Point(104, 11);
            this.pictureBox56.Name = "pictureBox56";
            this.pictureBox56.Size = new System.Drawing.Size(203, 34);
            this.pictureBox56.TabIndex = 67;
            this.pictureBox56.TabStop = false;
            // 
            // label31
            // 
            this.label31.BackColor = System.Drawing.Color.White;
            this.label31.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label31.Location = new System.Drawing.Point(50, 21);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(48, 16);
            this.label31.TabIndex = 66;
            this.label31.Text = "Luogo";
            // 
            // txtNumCertificato
            // 
            this.txtNumCertificato.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtNumCertificato.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNumCertificato.Location = new System.Drawing.Point(182, 192);
            this.txtNumCertificato.MaxLength = 40;
            this.txtNumCertificato.Name = "txtNumCertificato";
            this.txtNumCertificato.ReadOnly = true;
            this.txtNumCertificato.Size = new System.Drawing.Size(159, 13);
            this.txtNumCertificato.TabIndex = 226;
            this.txtNumCertificato.Visible = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.tBDescrizionePatologia);
            this.groupBox2.Controls.Add(this.label33);
            this.groupBox2.Controls.Add(this.pictureBox72);
            this.groupBox2.Controls.Add(this.groupBox9);
            this.groupBox2.Controls.Add(this.groupBox8);
            this.groupBox2.Controls.Add(this.label36);
            this.groupBox2.Controls.Add(this.txtCodice1);
            this.groupBox2.Controls.Add(this.pictureBox57);
            this.groupBox2.Controls.Add(this.groupBox7);
            this.groupBox2.Controls.Add(this.groupBox5);
            this.groupBox2.Controls.Add(this.txtDataAmmalatoEnd);
            this.groupBox2.Controls.Add(this.pictureBox4);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.txtDataAmmalatoStart);
            this.groupBox2.Controls.Add(this.PictureBox10);
            this.groupBox2.Controls.Add(this.Label10);
            this.groupBox2.Location = new System.Drawing.Point(4, 462);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(724, 421);
            this.groupBox2.TabIndex = 235;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Dati Prognosi";
            // 
            // tBDescrizionePatologia
            // 
            this.tBDescrizionePatologia.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tBDescrizionePatologia.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tBDescrizionePatologia.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tBDescrizionePatologia.Location = new System.Drawing.Point(152, 345);
            this.tBDescrizionePatologia.MaxLength = 250;
            this.tBDescrizionePatologia.Multiline = true;
            this.tBDescrizionePatologia.Name = "tBDescrizionePatologia";
            this.tBDescrizionePatologia.Size = new System.Drawing.Size(533, 30);
            this.tBDescrizionePatologia.TabIndex = 225;
            // 
            // label33
            // 
            this.label33.BackColor = System.Drawing.Color.White;
            this.label33.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label33.Location = new System.Drawing.Point(174, 316);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(202, 19);
            this.label33.TabIndex = 227;
            this.label33.Text = "Ulteriore Descrizione Patologica";
            // 
            // pictureBox72
            // 
            this.pictureBox72.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox72.Image")));
            this.pictureBox72.Location = new System.Drawing.Point(140, 332);
            this.pictureBox72.Name = "pictureBox72";
            this.pictureBox72.Size = new System.Drawing.Size(573, 59);
            this.pictureBox72.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox72.TabIndex = 226;
            this.pictureBox72.TabStop = false;
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.rBDom);
            this.groupBox9.Controls.Add(this.rbAmb);
            this.groupBox9.Location = new System.Drawing.Point(463, 52);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(239, 39);
            this.groupBox9.TabIndex = 224;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "Tipo Visita :";
            // 
            // rBDom
            // 
            this.rBDom.AutoSize = true;
            this.rBDom.Location = new System.Drawing.Point(102, 16);
            this.rBDom.Name = "rBDom";
            this.rBDom.Size = new System.Drawing.Size(76, 17);
            this.rBDom.TabIndex = 1;
            this.rBDom.Text = "Domiciliare";
            this.rBDom.UseVisualStyleBackColor = true;
            // 
            // rbAmb
            // 
            this.rbAmb.AutoSize = true;
            this.rbAmb.Checked = true;
            this.rbAmb.Location = new System.Drawing.Point(6, 15);
            this.rbAmb.Name = "rbAmb";
            this.rbAmb.Size = new System.Drawing.Size(88, 17);
            this.rbAmb.TabIndex = 0;
            this.rbAmb.TabStop = true;
            this.rbAmb.Text = "Ambulatoriale";
            this.rbAmb.UseVisualStyleBackColor = true;
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.rBRicaduta);
            this.groupBox8.Controls.Add(this.rBContinuazione);
            this.groupBox8.Controls.Add(this.rBInizio);
            this.groupBox8.Location = new System.Drawing.Point(461, 15);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(241, 36);
            this.groupBox8.TabIndex = 223;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Trattasi di :";
            // 
            // rBRicaduta
            // 
            this.rBRicaduta.AutoSize = true;
            this.rBRicaduta.Location = new System.Drawing.Point(160, 13);
            this.rBRicaduta.Name = "rBRicaduta";
            this.rBRicaduta.Size = new System.Drawing.Size(68, 17);
            this.rBRicaduta.TabIndex = 207;
            this.rBRicaduta.Text = "Ricaduta";
            this.rBRicaduta.UseVisualStyleBackColor = true;
            // 
            // rBContinuazione
            // 
            this.rBContinuazione.AutoSize = true;
            this.rBContinuazione.Location = new System.Drawing.Point(63, 13);
            this.rBContinuazione.Name = "rBContinuazione";
            this.rBContinuazione.Size = new System.Drawing.Size(92, 17);
            this.rBContinuazione.TabIndex = 206;
            this.rBContinuazione.Text = "Continuazione";
            this.rBContinuazione.UseVisualStyleBackColor = true;
            // 
            // rBInizio
            // 
            this.rBInizio.AutoSize = true;
            this.rBInizio.Checked = true;
            this.rBInizio.Location = new System.Drawing.Point(7, 13);
            this.rBInizio.Name = "rBInizio";
            this.rBInizio.Size = new System.Drawing.Size(49, 17);
            this.rBInizio.TabIndex = 205;
            this.rBInizio.TabStop = true;
            this.rBInizio.Text = "Inizio";
            this.rBInizio.UseVisualStyleBackColor = true;
            // 
            // label36
            // 
            this.label36.BackColor = System.Drawing.Color.White;
            this.label36.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label36.Location = new System.Drawing.Point(6, 320);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(96, 16);
            this.label36.TabIndex = 219;
            this.label36.Text = "Codice";
            this.label36.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtCodice1
            // 
            this.txtCodice1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCodice1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCodice1.Location = new System.Drawing.Point(11, 350);
            this.txtCodice1.MaxLength = 360;
            this.txtCodice1.Multiline = true;
            this.txtCodice1.Name = "txtCodice1";
            this.txtCodice1.ReadOnly = true;
            this.txtCodice1.Size = new System.Drawing.Size(113, 21);
            this.txtCodice1.TabIndex = 217;
            this.txtCodice1.TabStop = false;
            this.txtCodice1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // pictureBox57
            // 
            this.pictureBox57.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox57.Image")));
            this.pictureBox57.Location = new System.Drawing.Point(5, 341);
            this.pictureBox57.Name = "pictureBox57";
            this.pictureBox57.Size = new System.Drawing.Size(128, 40);
            this.pictureBox57.TabIndex = 218;
            this.pictureBox57.TabStop = false;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.cBPatologia);
            this.groupBox7.Controls.Add(this.pictureBox65);
            this.groupBox7.Location = new System.Drawing.Point(3, 217);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(707, 85);
            this.groupBox7.TabIndex = 216;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Patologia";
            // 
            // cBPatologia
            // 
            this.cBPatologia.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBPatologia.Enabled = false;
            this.cBPatologia.FormattingEnabled = true;
            this.cBPatologia.Location = new System.Drawing.Point(20, 32);
            this.cBPatologia.Name = "cBPatologia";
            this.cBPatologia.Size = new System.Drawing.Size(642, 21);
            this.cBPatologia.TabIndex = 210;
            this.cBPatologia.SelectedValueChanged += new System.EventHandler(this.cBPatologia_SelectedValueChanged);
            // 
            // pictureBox65
            // 
            this.pictureBox65.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox65.Image")));
            this.pictureBox65.Location = new System.Drawing.Point(0, 15);
            this.pictureBox65.Name = "pictureBox65";
            this.pictureBox65.Size = new System.Drawing.Size(700, 64);
            this.pictureBox65.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox65.TabIndex = 211;
            this.pictureBox65.TabStop = false;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.cBRamo);
            this.groupBox5.Controls.Add(this.pictureBox33);
            this.groupBox5.Location = new System.Drawing.Point(3, 120);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(709, 79);
            this.groupBox5.TabIndex = 214;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Ramo";
            // 
            // cBRamo
            // 
            this.cBRamo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBRamo.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cBRamo.FormattingEnabled = true;
            this.cBRamo.Location = new System.Drawing.Point(20, 34);
            this.cBRamo.Name = "cBRamo";
            this.cBRamo.Size = new System.Drawing.Size(642, 21);
            this.cBRamo.TabIndex = 196;
            this.cBRamo.SelectedValueChanged += new System.EventHandler(this.cBRamo_SelectedValueChanged);
            // 
            // pictureBox33
            // 
            this.pictureBox33.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox33.Image")));
            this.pictureBox33.Location = new System.Drawing.Point(3, 14);
            this.pictureBox33.Name = "pictureBox33";
            this.pictureBox33.Size = new System.Drawing.Size(697, 64);
            this.pictureBox33.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox33.TabIndex = 198;
            this.pictureBox33.TabStop = false;
            // 
            // txtDataAmmalatoEnd
            // 
            this.txtDataAmmalatoEnd.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtDataAmmalatoEnd.Location = new System.Drawing.Point(276, 67);
            this.txtDataAmmalatoEnd.Mask = "00/00/0000";
            this.txtDataAmmalatoEnd.Name = "txtDataAmmalatoEnd";
            this.txtDataAmmalatoEnd.Size = new System.Drawing.Size(100, 13);
            this.txtDataAmmalatoEnd.TabIndex = 4;
            this.txtDataAmmalatoEnd.ValidatingType = typeof(System.DateTime);
            this.txtDataAmmalatoEnd.TypeValidationCompleted += new System.Windows.Forms.TypeValidationEventHandler(this.txtDataAmmalatoEnd_TypeValidationCompleted);
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox4.Image")));
            this.pictureBox4.Location = new System.Drawing.Point(242, 56);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(203, 34);
            this.pictureBox4.TabIndex = 188;
            this.pictureBox4.TabStop = false;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.White;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(4, 73);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(232, 16);
            this.label3.TabIndex = 187;
            this.label3.Text = "Viene assegnata prognosi clinica a tutto il";
            // 
            // txtDataAmmalatoStart
            // 
            this.txtDataAmmalatoStart.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtDataAmmalatoStart.Location = new System.Drawing.Point(276, 21);
            this.txtDataAmmalatoStart.Mask = "00/00/0000";
            this.txtDataAmmalatoStart.Name = "txtDataAmmalatoStart";
            this.txtDataAmmalatoStart.Size = new System.Drawing.Size(100, 13);
            this.txtDataAmmalatoStart.TabIndex = 3;
            this.txtDataAmmalatoStart.ValidatingType = typeof(System.DateTime);
            this.txtDataAmmalatoStart.TypeValidationCompleted += new System.Windows.Forms.TypeValidationEventHandler(this.txtDataAmmalatoStart_TypeValidationCompleted);
            // 
            // PictureBox10
            // 
            this.PictureBox10.Image = ((System.Drawing.Image)(resources.GetObject("PictureBox10.Image")));
            this.PictureBox10.Location = new System.Drawing.Point(242, 9);
            this.PictureBox10.Name = "PictureBox10";
            this.PictureBox10.Size = new System.Drawing.Size(203, 34);
            this.PictureBox10.TabIndex = 185;
            this.PictureBox10.TabStop = false;
            // 
            // Label10
            // 
            this.Label10.BackColor = System.Drawing.Color.White;
            this.Label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label10.Location = new System.Drawing.Point(4, 25);
            this.Label10.Name = "Label10";
            this.Label10.Size = new System.Drawing.Size(232, 16);
            this.Label10.TabIndex = 184;
            this.Label10.Text = "Il lavoratore dichiara di essere ammalato dal";
            // 
            // Label1
            // 
            this.Label1.BackColor = System.Drawing.Color.FromArgb(159, 207, 239);
            this.Label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label1.Location = new System.Drawing.Point(47, 192);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(97, 16);
            this.Label1.TabIndex = 228;
            this.Label1.Text = "Protocollo";
            this.Label1.Visible = false;
            // 
            // PictureBox35
            // 
            this.PictureBox35.Image = ((System.Drawing.Image)(resources.GetObject("PictureBox35.Image")));
            this.PictureBox35.Location = new System.Drawing.Point(12, 143);
            this.PictureBox35.Name = "PictureBox35";
            this.PictureBox35.Size = new System.Drawing.Size(230, 32);
            this.PictureBox35.TabIndex = 233;
            this.PictureBox35.TabStop = false;
            // 
            // PictureBox34
            // 
            this.PictureBox34.Image = ((System.Drawing.Image)(resources.GetObject("PictureBox34.Image")));
            this.PictureBox34.Location = new System.Drawing.Point(525, 4);
            this.PictureBox34.Name = "PictureBox34";
            this.PictureBox34.Size = new System.Drawing.Size(178, 174);
            this.PictureBox34.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.PictureBox34.TabIndex = 232;
            this.PictureBox34.TabStop = false;
            // 
            // PictureBox32
            // 
            this.PictureBox32.Image = ((System.Drawing.Image)(resources.GetObject("PictureBox32.Image")));
            this.PictureBox32.Location = new System.Drawing.Point(14, 14);
            this.PictureBox32.Name = "PictureBox32";
            this.PictureBox32.Size = new System.Drawing.Size(206, 120);
            this.PictureBox32.TabIndex = 230;
            this.PictureBox32.TabStop = false;
            // 
            // PictureBox2
            // 
            this.PictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("PictureBox2.Image")));
            this.PictureBox2.Location = new System.Drawing.Point(163, 181);
            this.PictureBox2.Name = "PictureBox2";
            this.PictureBox2.Size = new System.Drawing.Size(203, 34);
            this.PictureBox2.TabIndex = 229;
            this.PictureBox2.TabStop = false;
            this.PictureBox2.Visible = false;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.tBAslAppartenenza);
            this.groupBox3.Controls.Add(this.tBRegione);
            this.groupBox3.Controls.Add(this.pictureBox62);
            this.groupBox3.Controls.Add(this.pictureBox70);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.pictureBox71);
            this.groupBox3.Controls.Add(this.textBox1);
            this.groupBox3.Controls.Add(this.label37);
            this.groupBox3.Controls.Add(this.pictureBox63);
            this.groupBox3.Controls.Add(this.txtProvAlbo);
            this.groupBox3.Controls.Add(this.label35);
            this.groupBox3.Controls.Add(this.pictureBox50);
            this.groupBox3.Controls.Add(this.pictureBox51);
            this.groupBox3.Controls.Add(this.txtCfMedico);
            this.groupBox3.Controls.Add(this.PictureBox30);
            this.groupBox3.Controls.Add(this.Label20);
            this.groupBox3.Controls.Add(this.PictureBox31);
            this.groupBox3.Controls.Add(this.txtNomeMedico);
            this.groupBox3.Controls.Add(this.PictureBox11);
            this.groupBox3.Controls.Add(this.txtIscrizioneOrdineMedico);
            this.groupBox3.Controls.Add(this.txtCognomeMedico);
            this.groupBox3.Controls.Add(this.PictureBox23);
            this.groupBox3.Controls.Add(this.Label19);
            this.groupBox3.Controls.Add(this.PictureBox22);
            this.groupBox3.Controls.Add(this.Label18);
            this.groupBox3.Controls.Add(this.PictureBox12);
            this.groupBox3.Controls.Add(this.PictureBox13);
            this.groupBox3.Controls.Add(this.Label17);
            this.groupBox3.Controls.Add(this.PictureBox21);
            this.groupBox3.Location = new System.Drawing.Point(5, 273);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(724, 183);
            this.groupBox3.TabIndex = 236;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Dati del Medico";
            // 
            // tBAslAppartenenza
            // 
            this.tBAslAppartenenza.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tBAslAppartenenza.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tBAslAppartenenza.Location = new System.Drawing.Point(473, 142);
            this.tBAslAppartenenza.MaxLength = 30;
            this.tBAslAppartenenza.Name = "tBAslAppartenenza";
            this.tBAslAppartenenza.ReadOnly = true;
            this.tBAslAppartenenza.Size = new System.Drawing.Size(166, 13);
            this.tBAslAppartenenza.TabIndex = 290;
            // 
            // tBRegione
            // 
            this.tBRegione.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tBRegione.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tBRegione.Location = new System.Drawing.Point(189, 145);
            this.tBRegione.MaxLength = 2;
            this.tBRegione.Name = "tBRegione";
            this.tBRegione.ReadOnly = true;
            this.tBRegione.Size = new System.Drawing.Size(24, 13);
            this.tBRegione.TabIndex = 288;
            // 
            // pictureBox62
            // 
            this.pictureBox62.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox62.Image")));
            this.pictureBox62.Location = new System.Drawing.Point(177, 134);
            this.pictureBox62.Name = "pictureBox62";
            this.pictureBox62.Size = new System.Drawing.Size(48, 32);
            this.pictureBox62.TabIndex = 289;
            this.pictureBox62.TabStop = false;
            // 
            // pictureBox70
            // 
            this.pictureBox70.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox70.Image")));
            this.pictureBox70.Location = new System.Drawing.Point(452, 132);
            this.pictureBox70.Name = "pictureBox70";
            this.pictureBox70.Size = new System.Drawing.Size(206, 34);
            this.pictureBox70.TabIndex = 287;
            this.pictureBox70.TabStop = false;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.FromArgb(159, 207, 239);
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(310, 142);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(96, 8);
            this.label4.TabIndex = 286;
            this.label4.Text = "ASL APPARTENENZA";
            // 
            // pictureBox71
            // 
            this.pictureBox71.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox71.Image")));
            this.pictureBox71.Location = new System.Drawing.Point(265, 134);
            this.pictureBox71.Name = "pictureBox71";
            this.pictureBox71.Size = new System.Drawing.Size(160, 32);
            this.pictureBox71.TabIndex = 285;
            this.pictureBox71.TabStop = false;
            // 
            // textBox1
            // 
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox1.Location = new System.Drawing.Point(687, 97);
            this.textBox1.MaxLength = 2;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(24, 13);
            this.textBox1.TabIndex = 283;
            // 
            // label37
            // 
            this.label37.BackColor = System.Drawing.Color.FromArgb(159, 207, 239);
            this.label37.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label37.Location = new System.Drawing.Point(48, 146);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(96, 8);
            this.label37.TabIndex = 281;
            this.label37.Text = "CODICE REGIONE";
            // 
            // pictureBox63
            // 
            this.pictureBox63.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox63.Image")));
            this.pictureBox63.Location = new System.Drawing.Point(3, 138);
            this.pictureBox63.Name = "pictureBox63";
            this.pictureBox63.Size = new System.Drawing.Size(160, 32);
            this.pictureBox63.TabIndex = 280;
            this.pictureBox63.TabStop = false;
            // 
            // txtProvAlbo
            // 
            this.txtProvAlbo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtProvAlbo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtProvAlbo.Location = new System.Drawing.Point(630, 108);
            this.txtProvAlbo.MaxLength = 2;
            this.txtProvAlbo.Name = "txtProvAlbo";
            this.txtProvAlbo.ReadOnly = true;
            this.txtProvAlbo.Size = new System.Drawing.Size(24, 13);
            this.txtProvAlbo.TabIndex = 176;
            // 
            // label35
            // 
            this.label35.BackColor = System.Drawing.Color.FromArgb(159, 207, 239);
            this.label35.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label35.Location = new System.Drawing.Point(574, 111);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(32, 8);
            this.label35.TabIndex = 178;
            this.label35.Text = "PROV";
            // 
            // pictureBox50
            // 
            this.pictureBox50.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox50.Image")));
            this.pictureBox50.Location = new System.Drawing.Point(526, 103);
            this.pictureBox50.Name = "pictureBox50";
            this.pictureBox50.Size = new System.Drawing.Size(94, 32);
            this.pictureBox50.TabIndex = 177;
            this.pictureBox50.TabStop = false;
            // 
            // pictureBox51
            // 
            this.pictureBox51.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox51.Image")));
            this.pictureBox51.Location = new System.Drawing.Point(618, 97);
            this.pictureBox51.Name = "pictureBox51";
            this.pictureBox51.Size = new System.Drawing.Size(48, 32);
            this.pictureBox51.TabIndex = 179;
            this.pictureBox51.TabStop = false;
            // 
            // txtCfMedico
            // 
            this.txtCfMedico.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCfMedico.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCfMedico.Location = new System.Drawing.Point(185, 71);
            this.txtCfMedico.MaxLength = 16;
            this.txtCfMedico.Name = "txtCfMedico";
            this.txtCfMedico.ReadOnly = true;
            this.txtCfMedico.Size = new System.Drawing.Size(166, 13);
            this.txtCfMedico.TabIndex = 161;
            // 
            // PictureBox30
            // 
            this.PictureBox30.Image = ((System.Drawing.Image)(resources.GetObject("PictureBox30.Image")));
            this.PictureBox30.Location = new System.Drawing.Point(167, 60);
            this.PictureBox30.Name = "PictureBox30";
            this.PictureBox30.Size = new System.Drawing.Size(203, 34);
            this.PictureBox30.TabIndex = 175;
            this.PictureBox30.TabStop = false;
            // 
            // Label20
            // 
            this.Label20.BackColor = System.Drawing.Color.FromArgb(159, 207, 239);
            this.Label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label20.Location = new System.Drawing.Point(61, 72);
            this.Label20.Name = "Label20";
            this.Label20.Size = new System.Drawing.Size(72, 16);
            this.Label20.TabIndex = 174;
            this.Label20.Text = "CODICE FISCALE";
            // 
            // PictureBox31
            // 
            this.PictureBox31.Image = ((System.Drawing.Image)(resources.GetObject("PictureBox31.Image")));
            this.PictureBox31.Location = new System.Drawing.Point(5, 64);
            this.PictureBox31.Name = "PictureBox31";
            this.PictureBox31.Size = new System.Drawing.Size(160, 32);
            this.PictureBox31.TabIndex = 173;
            this.PictureBox31.TabStop = false;
            // 
            // txtNomeMedico
            // 
            this.txtNomeMedico.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtNomeMedico.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNomeMedico.Location = new System.Drawing.Point(497, 31);
            this.txtNomeMedico.MaxLength = 30;
            this.txtNomeMedico.Name = "txtNomeMedico";
            this.txtNomeMedico.ReadOnly = true;
            this.txtNomeMedico.Size = new System.Drawing.Size(166, 13);
            this.txtNomeMedico.TabIndex = 160;
            // 
            // PictureBox11
            // 
            this.PictureBox11.Image = ((System.Drawing.Image)(resources.GetObject("PictureBox11.Image")));
            this.PictureBox11.Location = new System.Drawing.Point(480, 20);
            this.PictureBox11.Name = "PictureBox11";
            this.PictureBox11.Size = new System.Drawing.Size(200, 36);
            this.PictureBox11.TabIndex = 172;
            this.PictureBox11.TabStop = false;
            // 
            // txtIscrizioneOrdineMedico
            // 
            this.txtIscrizioneOrdineMedico.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtIscrizioneOrdineMedico.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtIscrizioneOrdineMedico.Location = new System.Drawing.Point(315, 108);
            this.txtIscrizioneOrdineMedico.MaxLength = 15;
            this.txtIscrizioneOrdineMedico.Name = "txtIscrizioneOrdineMedico";
            this.txtIscrizioneOrdineMedico.ReadOnly = true;
            this.txtIscrizioneOrdineMedico.Size = new System.Drawing.Size(166, 13);
            this.txtIscrizioneOrdineMedico.TabIndex = 162;
            // 
            // txtCognomeMedico
            // 
            this.txtCognomeMedico.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCognomeMedico.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCognomeMedico.Location = new System.Drawing.Point(141, 31);
            this.txtCognomeMedico.MaxLength = 30;
            this.txtCognomeMedico.Name = "txtCognomeMedico";
            this.txtCognomeMedico.ReadOnly = true;
            this.txtCognomeMedico.Size = new System.Drawing.Size(166, 13);
            this.txtCognomeMedico.TabIndex = 159;
            // 
            // PictureBox23
            // 
            this.PictureBox23.Image = ((System.Drawing.Image)(resources.GetObject("PictureBox23.Image")));
            this.PictureBox23.Location = new System.Drawing.Point(299, 97);
            this.PictureBox23.Name = "PictureBox23";
            this.PictureBox23.Size = new System.Drawing.Size(208, 32);
            this.PictureBox23.TabIndex = 171;
            this.PictureBox23.TabStop = false;
            // 
            // Label19
            // 
            this.Label19.BackColor = System.Drawing.Color.FromArgb(159, 207, 239);
            this.Label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label19.Location = new System.Drawing.Point(69, 110);
            this.Label19.Name = "Label19";
            this.Label19.Size = new System.Drawing.Size(208, 8);
            this.Label19.TabIndex = 170;
            this.Label19.Text = "N° ISCRIZIONE ORDINE PROVINCIALE DEI MEDICI";
            // 
            // PictureBox22
            // 
            this.PictureBox22.Image = ((System.Drawing.Image)(resources.GetObject("PictureBox22.Image")));
            this.PictureBox22.Location = new System.Drawing.Point(5, 102);
            this.PictureBox22.Name = "PictureBox22";
            this.PictureBox22.Size = new System.Drawing.Size(304, 24);
            this.PictureBox22.TabIndex = 169;
            this.PictureBox22.TabStop = false;
            // 
            // Label18
            // 
            this.Label18.BackColor = System.Drawing.Color.FromArgb(159, 207, 239);
            this.Label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label18.Location = new System.Drawing.Point(421, 35);
            this.Label18.Name = "Label18";
            this.Label18.Size = new System.Drawing.Size(32, 8);
            this.Label18.TabIndex = 168;
            this.Label18.Text = "NOME";
            // 
            // PictureBox12
            // 
            this.PictureBox12.Image = ((System.Drawing.Image)(resources.GetObject("PictureBox12.Image")));
            this.PictureBox12.Location = new System.Drawing.Point(363, 26);
            this.PictureBox12.Name = "PictureBox12";
            this.PictureBox12.Size = new System.Drawing.Size(122, 32);
            this.PictureBox12.TabIndex = 166;
            this.PictureBox12.TabStop = false;
            // 
            // PictureBox13
            // 
            this.PictureBox13.Image = ((System.Drawing.Image)(resources.GetObject("PictureBox13.Image")));
            this.PictureBox13.Location = new System.Drawing.Point(122, 20);
            this.PictureBox13.Name = "PictureBox13";
            this.PictureBox13.Size = new System.Drawing.Size(200, 32);
            this.PictureBox13.TabIndex = 165;
            this.PictureBox13.TabStop = false;
            // 
            // Label17
            // 
            this.Label17.BackColor = System.Drawing.Color.FromArgb(159, 207, 239);
            this.Label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label17.Location = new System.Drawing.Point(45, 35);
            this.Label17.Name = "Label17";
            this.Label17.Size = new System.Drawing.Size(48, 8);
            this.Label17.TabIndex = 164;
            this.Label17.Text = "COGNOME";
            // 
            // PictureBox21
            // 
            this.PictureBox21.Image = ((System.Drawing.Image)(resources.GetObject("PictureBox21.Image")));
            this.PictureBox21.Location = new System.Drawing.Point(5, 27);
            this.PictureBox21.Name = "PictureBox21";
            this.PictureBox21.Size = new System.Drawing.Size(122, 32);
            this.PictureBox21.TabIndex = 167;
            this.PictureBox21.TabStop = false;
            // 
            // PictureBox1
            // 
            this.PictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("PictureBox1.Image")));
            this.PictureBox1.Location = new System.Drawing.Point(6, 185);
            this.PictureBox1.Name = "PictureBox1";
            this.PictureBox1.Size = new System.Drawing.Size(160, 32);
            this.PictureBox1.TabIndex = 227;
            this.PictureBox1.TabStop = false;
            this.PictureBox1.Visible = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tbNumResidenza);
            this.groupBox1.Controls.Add(this.pictureBox3);
            this.groupBox1.Controls.Add(this.cBEstero);
            this.groupBox1.Controls.Add(this.cBCAP);
            this.groupBox1.Controls.Add(this.gBDelegato);
            this.groupBox1.Controls.Add(this.cBDelegato);
            this.groupBox1.Controls.Add(this.cmbAslAppartenenza);
            this.groupBox1.Controls.Add(this.txtCodTesseraSanitaria);
            this.groupBox1.Controls.Add(this.pictureBox58);
            this.groupBox1.Controls.Add(this.label32);
            this.groupBox1.Controls.Add(this.label34);
            this.groupBox1.Controls.Add(this.pictureBox59);
            this.groupBox1.Controls.Add(this.pictureBox60);
            this.groupBox1.Controls.Add(this.pictureBox61);
            this.groupBox1.Controls.Add(this.pictureBox42);
            this.groupBox1.Controls.Add(this.tBProvResidenza);
            this.groupBox1.Controls.Add(this.label22);
            this.groupBox1.Controls.Add(this.pictureBox40);
            this.groupBox1.Controls.Add(this.pictureBox41);
            this.groupBox1.Controls.Add(this.tBComuneResidenza);
            this.groupBox1.Controls.Add(this.pictureBox36);
            this.groupBox1.Controls.Add(this.label16);
            this.groupBox1.Controls.Add(this.pictureBox37);
            this.groupBox1.Controls.Add(this.pictureBox38);
            this.groupBox1.Controls.Add(this.label21);
            this.groupBox1.Controls.Add(this.pictureBox39);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.pictureBox8);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.pictureBox26);
            this.groupBox1.Controls.Add(this.tBViaResidenza);
            this.groupBox1.Controls.Add(this.pictureBox20);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.pictureBox25);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txtDataNascita);
            this.groupBox1.Controls.Add(this.txtPvNascita);
            this.groupBox1.Controls.Add(this.txtLuogoNascita);
            this.groupBox1.Controls.Add(this.pictureBox5);
            this.groupBox1.Controls.Add(this.txtCF);
            this.groupBox1.Controls.Add(this.PictureBox24);
            this.groupBox1.Controls.Add(this.optF);
            this.groupBox1.Controls.Add(this.optM);
            this.groupBox1.Controls.Add(this.txtNome);
            this.groupBox1.Controls.Add(this.txtCognome);
            this.groupBox1.Controls.Add(this.Label15);
            this.groupBox1.Controls.Add(this.PictureBox19);
            this.groupBox1.Controls.Add(this.Label14);
            this.groupBox1.Controls.Add(this.PictureBox18);
            this.groupBox1.Controls.Add(this.Label13);
            this.groupBox1.Controls.Add(this.PictureBox17);
            this.groupBox1.Controls.Add(this.Label12);
            this.groupBox1.Controls.Add(this.PictureBox6);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.pictureBox7);
            this.groupBox1.Controls.Add(this.PictureBox15);
            this.groupBox1.Controls.Add(this.Label11);
            this.groupBox1.Controls.Add(this.PictureBox16);
            this.groupBox1.Controls.Add(this.pictureBox9);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.PictureBox14);
            this.groupBox1.Controls.Add(this.PictureBox27);
            this.groupBox1.Controls.Add(this.PictureBox28);
            this.groupBox1.Controls.Add(this.PictureBox29);
            this.groupBox1.Location = new System.Drawing.Point(6, 889);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(724, 585);
            this.groupBox1.TabIndex = 234;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Dati Lavoratore";
            // 
            // tbNumResidenza
            // 
            this.tbNumResidenza.Location = new System.Drawing.Point(444, 260);
            this.tbNumResidenza.Name = "tbNumResidenza";
            this.tbNumResidenza.Size = new System.Drawing.Size(100, 20);
            this.tbNumResidenza.TabIndex = 14;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Location = new System.Drawing.Point(416, 254);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(163, 37);
            this.pictureBox3.TabIndex = 284;
            this.pictureBox3.TabStop = false;
            // 
            // cBEstero
            // 
            this.cBEstero.AutoSize = true;
            this.cBEstero.Location = new System.Drawing.Point(648, 107);
            this.cBEstero.Name = "cBEstero";
            this.cBEstero.Size = new System.Drawing.Size(56, 17);
            this.cBEstero.TabIndex = 283;
            this.cBEstero.Text = "Estero";
            this.cBEstero.UseVisualStyleBackColor = true;
            this.cBEstero.CheckedChanged += new System.EventHandler(this.cBEstero_CheckedChanged);
            // 
            // cBCAP
            // 
            this.cBCAP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBCAP.FormattingEnabled = true;
            this.cBCAP.Location = new System.Drawing.Point(502, 311);
            this.cBCAP.Name = "cBCAP";
            this.cBCAP.Size = new System.Drawing.Size(121, 21);
            this.cBCAP.TabIndex = 282;
            // 
            // gBDelegato
            // 
            this.gBDelegato.Controls.Add(this.tBNumDelegato);
            this.gBDelegato.Controls.Add(this.pictureBox52);
            this.gBDelegato.Controls.Add(this.cBCAPDelegato);
            this.gBDelegato.Controls.Add(this.tBNomeDelegato);
            this.gBDelegato.Controls.Add(this.tBProvDelegato);
            this.gBDelegato.Controls.Add(this.tBCognomeDelegato);
            this.gBDelegato.Controls.Add(this.label25);
            this.gBDelegato.Controls.Add(this.pictureBox66);
            this.gBDelegato.Controls.Add(this.pictureBox43);
            this.gBDelegato.Controls.Add(this.label23);
            this.gBDelegato.Controls.Add(this.pictureBox67);
            this.gBDelegato.Controls.Add(this.pictureBox44);
            this.gBDelegato.Controls.Add(this.pictureBox68);
            this.gBDelegato.Controls.Add(this.label24);
            this.gBDelegato.Controls.Add(this.tBComuneDelegato);
            this.gBDelegato.Controls.Add(this.pictureBox69);
            this.gBDelegato.Controls.Add(this.pictureBox45);
            this.gBDelegato.Controls.Add(this.label26);
            this.gBDelegato.Controls.Add(this.pictureBox46);
            this.gBDelegato.Controls.Add(this.pictureBox47);
            this.gBDelegato.Controls.Add(this.label27);
            this.gBDelegato.Controls.Add(this.pictureBox48);
            this.gBDelegato.Controls.Add(this.label28);
            this.gBDelegato.Controls.Add(this.pictureBox49);
            this.gBDelegato.Controls.Add(this.tBViaDelegato);
            this.gBDelegato.Controls.Add(this.pictureBox53);
            this.gBDelegato.Controls.Add(this.label29);
            this.gBDelegato.Controls.Add(this.pictureBox54);
            this.gBDelegato.Enabled = false;
            this.gBDelegato.Location = new System.Drawing.Point(4, 389);
            this.gBDelegato.Name = "gBDelegato";
            this.gBDelegato.Size = new System.Drawing.Size(735, 168);
            this.gBDelegato.TabIndex = 281;
            this.gBDelegato.TabStop = false;
            this.gBDelegato.Text = "Nominativo indicato presso l'abitazione(se diverso dal proprio)";
            // 
            // tBNumDelegato
            // 
            this.tBNumDelegato.Location = new System.Drawing.Point(441, 74);
            this.tBNumDelegato.Name = "tBNumDelegato";
            this.tBNumDelegato.Size = new System.Drawing.Size(104, 20);
            this.tBNumDelegato.TabIndex = 21;
            // 
            // pictureBox52
            // 
            this.pictureBox52.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox52.Image")));
            this.pictureBox52.Location = new System.Drawing.Point(410, 66);
            this.pictureBox52.Name = "pictureBox52";
            this.pictureBox52.Size = new System.Drawing.Size(163, 37);
            this.pictureBox52.TabIndex = 291;
            this.pictureBox52.TabStop = false;
            // 
            // cBCAPDelegato
            // 
            this.cBCAPDelegato.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBCAPDelegato.FormattingEnabled = true;
            this.cBCAPDelegato.Location = new System.Drawing.Point(509, 124);
            this.cBCAPDelegato.Name = "cBCAPDelegato";
            this.cBCAPDelegato.Size = new System.Drawing.Size(121, 21);
            this.cBCAPDelegato.TabIndex = 290;
            // 
            // tBNomeDelegato
            // 
            this.tBNomeDelegato.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tBNomeDelegato.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tBNomeDelegato.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tBNomeDelegato.Location = new System.Drawing.Point(484, 30);
            this.tBNomeDelegato.MaxLength = 30;
            this.tBNomeDelegato.Name = "tBNomeDelegato";
            this.tBNomeDelegato.Size = new System.Drawing.Size(159, 13);
            this.tBNomeDelegato.TabIndex = 19;
            // 
            // tBProvDelegato
            // 
            this.tBProvDelegato.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tBProvDelegato.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tBProvDelegato.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tBProvDelegato.Location = new System.Drawing.Point(678, 77);
            this.tBProvDelegato.MaxLength = 2;
            this.tBProvDelegato.Name = "tBProvDelegato";
            this.tBProvDelegato.Size = new System.Drawing.Size(24, 13);
            this.tBProvDelegato.TabIndex = 22;
            // 
            // tBCognomeDelegato
            // 
            this.tBCognomeDelegato.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tBCognomeDelegato.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tBCognomeDelegato.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tBCognomeDelegato.Location = new System.Drawing.Point(136, 34);
            this.tBCognomeDelegato.MaxLength = 30;
            this.tBCognomeDelegato.Name = "tBCognomeDelegato";
            this.tBCognomeDelegato.Size = new System.Drawing.Size(159, 13);
            this.tBCognomeDelegato.TabIndex = 18;
            // 
            // label25
            // 
            this.label25.BackColor = System.Drawing.Color.FromArgb(159, 207, 239);
            this.label25.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label25.Location = new System.Drawing.Point(614, 76);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(32, 8);
            this.label25.TabIndex = 270;
            this.label25.Text = "PROV";
            // 
            // pictureBox66
            // 
            this.pictureBox66.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox66.Image")));
            this.pictureBox66.Location = new System.Drawing.Point(465, 20);
            this.pictureBox66.Name = "pictureBox66";
            this.pictureBox66.Size = new System.Drawing.Size(200, 36);
            this.pictureBox66.TabIndex = 288;
            this.pictureBox66.TabStop = false;
            // 
            // pictureBox43
            // 
            this.pictureBox43.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox43.Image")));
            this.pictureBox43.Location = new System.Drawing.Point(576, 68);
            this.pictureBox43.Name = "pictureBox43";
            this.pictureBox43.Size = new System.Drawing.Size(85, 32);
            this.pictureBox43.TabIndex = 269;
            this.pictureBox43.TabStop = false;
            // 
            // label23
            // 
            this.label23.BackColor = System.Drawing.Color.FromArgb(159, 207, 239);
            this.label23.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label23.Location = new System.Drawing.Point(403, 33);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(32, 8);
            this.label23.TabIndex = 287;
            this.label23.Text = "NOME";
            // 
            // pictureBox67
            // 
            this.pictureBox67.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox67.Image")));
            this.pictureBox67.Location = new System.Drawing.Point(347, 25);
            this.pictureBox67.Name = "pictureBox67";
            this.pictureBox67.Size = new System.Drawing.Size(123, 32);
            this.pictureBox67.TabIndex = 289;
            this.pictureBox67.TabStop = false;
            // 
            // pictureBox44
            // 
            this.pictureBox44.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox44.Image")));
            this.pictureBox44.Location = new System.Drawing.Point(666, 65);
            this.pictureBox44.Name = "pictureBox44";
            this.pictureBox44.Size = new System.Drawing.Size(48, 32);
            this.pictureBox44.TabIndex = 271;
            this.pictureBox44.TabStop = false;
            // 
            // pictureBox68
            // 
            this.pictureBox68.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox68.Image")));
            this.pictureBox68.Location = new System.Drawing.Point(123, 23);
            this.pictureBox68.Name = "pictureBox68";
            this.pictureBox68.Size = new System.Drawing.Size(200, 32);
            this.pictureBox68.TabIndex = 285;
            this.pictureBox68.TabStop = false;
            // 
            // label24
            // 
            this.label24.BackColor = System.Drawing.Color.FromArgb(159, 207, 239);
            this.label24.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label24.Location = new System.Drawing.Point(51, 35);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(48, 8);
            this.label24.TabIndex = 284;
            this.label24.Text = "COGNOME";
            // 
            // tBComuneDelegato
            // 
            this.tBComuneDelegato.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tBComuneDelegato.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tBComuneDelegato.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tBComuneDelegato.Location = new System.Drawing.Point(134, 131);
            this.tBComuneDelegato.MaxLength = 30;
            this.tBComuneDelegato.Name = "tBComuneDelegato";
            this.tBComuneDelegato.Size = new System.Drawing.Size(159, 13);
            this.tBComuneDelegato.TabIndex = 23;
            this.tBComuneDelegato.TextChanged += new System.EventHandler(this.tBComuneDelegato_TextChanged);
            // 
            // pictureBox69
            // 
            this.pictureBox69.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox69.Image")));
            this.pictureBox69.Location = new System.Drawing.Point(3, 27);
            this.pictureBox69.Name = "pictureBox69";
            this.pictureBox69.Size = new System.Drawing.Size(125, 32);
            this.pictureBox69.TabIndex = 286;
            this.pictureBox69.TabStop = false;
            // 
            // pictureBox45
            // 
            this.pictureBox45.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox45.Image")));
            this.pictureBox45.Location = new System.Drawing.Point(463, 117);
            this.pictureBox45.Name = "pictureBox45";
            this.pictureBox45.Size = new System.Drawing.Size(200, 36);
            this.pictureBox45.TabIndex = 266;
            this.pictureBox45.TabStop = false;
            // 
            // label26
            // 
            this.label26.BackColor = System.Drawing.Color.FromArgb(159, 207, 239);
            this.label26.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label26.Location = new System.Drawing.Point(401, 130);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(32, 8);
            this.label26.TabIndex = 265;
            this.label26.Text = "CAP";
            // 
            // pictureBox46
            // 
            this.pictureBox46.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox46.Image")));
            this.pictureBox46.Location = new System.Drawing.Point(345, 122);
            this.pictureBox46.Name = "pictureBox46";
            this.pictureBox46.Size = new System.Drawing.Size(123, 32);
            this.pictureBox46.TabIndex = 267;
            this.pictureBox46.TabStop = false;
            // 
            // pictureBox47
            // 
            this.pictureBox47.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox47.Image")));
            this.pictureBox47.Location = new System.Drawing.Point(121, 120);
            this.pictureBox47.Name = "pictureBox47";
            this.pictureBox47.Size = new System.Drawing.Size(200, 32);
            this.pictureBox47.TabIndex = 263;
            this.pictureBox47.TabStop = false;
            // 
            // label27
            // 
            this.label27.BackColor = System.Drawing.Color.FromArgb(159, 207, 239);
            this.label27.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label27.Location = new System.Drawing.Point(49, 132);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(48, 8);
            this.label27.TabIndex = 262;
            this.label27.Text = "Comune";
            // 
            // pictureBox48
            // 
            this.pictureBox48.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox48.Image")));
            this.pictureBox48.Location = new System.Drawing.Point(1, 124);
            this.pictureBox48.Name = "pictureBox48";
            this.pictureBox48.Size = new System.Drawing.Size(125, 32);
            this.pictureBox48.TabIndex = 264;
            this.pictureBox48.TabStop = false;
            // 
            // label28
            // 
            this.label28.BackColor = System.Drawing.Color.FromArgb(159, 207, 239);
            this.label28.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label28.Location = new System.Drawing.Point(367, 80);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(32, 8);
            this.label28.TabIndex = 259;
            this.label28.Text = "Num";
            // 
            // pictureBox49
            // 
            this.pictureBox49.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox49.Image")));
            this.pictureBox49.Location = new System.Drawing.Point(323, 72);
            this.pictureBox49.Name = "pictureBox49";
            this.pictureBox49.Size = new System.Drawing.Size(89, 32);
            this.pictureBox49.TabIndex = 258;
            this.pictureBox49.TabStop = false;
            // 
            // tBViaDelegato
            // 
            this.tBViaDelegato.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tBViaDelegato.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tBViaDelegato.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tBViaDelegato.Location = new System.Drawing.Point(135, 82);
            this.tBViaDelegato.MaxLength = 30;
            this.tBViaDelegato.Name = "tBViaDelegato";
            this.tBViaDelegato.Size = new System.Drawing.Size(159, 13);
            this.tBViaDelegato.TabIndex = 20;
            // 
            // pictureBox53
            // 
            this.pictureBox53.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox53.Image")));
            this.pictureBox53.Location = new System.Drawing.Point(122, 71);
            this.pictureBox53.Name = "pictureBox53";
            this.pictureBox53.Size = new System.Drawing.Size(200, 32);
            this.pictureBox53.TabIndex = 254;
            this.pictureBox53.TabStop = false;
            // 
            // label29
            // 
            this.label29.BackColor = System.Drawing.Color.FromArgb(159, 207, 239);
            this.label29.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label29.Location = new System.Drawing.Point(50, 83);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(48, 8);
            this.label29.TabIndex = 253;
            this.label29.Text = "In via/piazza";
            // 
            // pictureBox54
            // 
            this.pictureBox54.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox54.Image")));
            this.pictureBox54.Location = new System.Drawing.Point(2, 75);
            this.pictureBox54.Name = "pictureBox54";
            this.pictureBox54.Size = new System.Drawing.Size(125, 32);
            this.pictureBox54.TabIndex = 255;
            this.pictureBox54.TabStop = false;
            // 
            // cBDelegato
            // 
            this.cBDelegato.AutoSize = true;
            this.cBDelegato.Location = new System.Drawing.Point(38, 365);
            this.cBDelegato.Name = "cBDelegato";
            this.cBDelegato.Size = new System.Drawing.Size(484, 17);
            this.cBDelegato.TabIndex = 18;
            this.cBDelegato.Text = "Reperibilità durante la malattia (dati da indicare solo se diversi da quelli di residenza riportati sopra)";
            this.cBDelegato.UseVisualStyleBackColor = true;
            this.cBDelegato.CheckedChanged += new System.EventHandler(this.cBDelegato_CheckedChanged);
            // 
            // cmbAslAppartenenza
            // 
            this.cmbAslAppartenenza.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAslAppartenenza.FormattingEnabled = true;
            this.cmbAslAppartenenza.ItemHeight = 13;
            this.cmbAslAppartenenza.Location = new System.Drawing.Point(513, 194);
            this.cmbAslAppartenenza.Name = "cmbAslAppartenenza";
            this.cmbAslAppartenenza.Size = new System.Drawing.Size(172, 21);
            this.cmbAslAppartenenza.TabIndex = 12;
            // 
            // txtCodTesseraSanitaria
            // 
            this.txtCodTesseraSanitaria.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCodTesseraSanitaria.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCodTesseraSanitaria.Location = new System.Drawing.Point(172, 197);
            this.txtCodTesseraSanitaria.MaxLength = 23;
            this.txtCodTesseraSanitaria.Name = "txtCodTesseraSanitaria";
            this.txtCodTesseraSanitaria.Size = new System.Drawing.Size(134, 13);
            this.txtCodTesseraSanitaria.TabIndex = 11;
            // 
            // pictureBox58
            // 
            this.pictureBox58.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox58.Image")));
            this.pictureBox58.Location = new System.Drawing.Point(500, 187);
            this.pictureBox58.Name = "pictureBox58";
            this.pictureBox58.Size = new System.Drawing.Size(203, 34);
            this.pictureBox58.TabIndex = 278;
            this.pictureBox58.TabStop = false;
            // 
            // label32
            // 
            this.label32.BackColor = System.Drawing.Color.FromArgb(159, 207, 239);
            this.label32.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label32.Location = new System.Drawing.Point(388, 200);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(96, 8);
            this.label32.TabIndex = 277;
            this.label32.Text = "ASL APPARTENENZA";
            // 
            // label34
            // 
            this.label34.BackColor = System.Drawing.Color.FromArgb(159, 207, 239);
            this.label34.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label34.Location = new System.Drawing.Point(49, 197);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(96, 8);
            this.label34.TabIndex = 275;
            this.label34.Text = "TESSERA SANITARIA";
            // 
            // pictureBox59
            // 
            this.pictureBox59.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox59.Image")));
            this.pictureBox59.Location = new System.Drawing.Point(1, 189);
            this.pictureBox59.Name = "pictureBox59";
            this.pictureBox59.Size = new System.Drawing.Size(160, 32);
            this.pictureBox59.TabIndex = 274;
            this.pictureBox59.TabStop = false;
            // 
            // pictureBox60
            // 
            this.pictureBox60.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox60.Image")));
            this.pictureBox60.Location = new System.Drawing.Point(162, 185);
            this.pictureBox60.Name = "pictureBox60";
            this.pictureBox60.Size = new System.Drawing.Size(163, 37);
            this.pictureBox60.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox60.TabIndex = 279;
            this.pictureBox60.TabStop = false;
            // 
            // pictureBox61
            // 
            this.pictureBox61.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox61.Image")));
            this.pictureBox61.Location = new System.Drawing.Point(343, 192);
            this.pictureBox61.Name = "pictureBox61";
            this.pictureBox61.Size = new System.Drawing.Size(160, 32);
            this.pictureBox61.TabIndex = 276;
            this.pictureBox61.TabStop = false;
            // 
            // pictureBox42
            // 
            this.pictureBox42.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox42.Image")));
            this.pictureBox42.Location = new System.Drawing.Point(7, 359);
            this.pictureBox42.Name = "pictureBox42";
            this.pictureBox42.Size = new System.Drawing.Size(24, 24);
            this.pictureBox42.TabIndex = 250;
            this.pictureBox42.TabStop = false;
            // 
            // tBProvResidenza
            // 
            this.tBProvResidenza.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tBProvResidenza.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tBProvResidenza.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tBProvResidenza.Location = new System.Drawing.Point(679, 266);
            this.tBProvResidenza.MaxLength = 2;
            this.tBProvResidenza.Name = "tBProvResidenza";
            this.tBProvResidenza.Size = new System.Drawing.Size(24, 13);
            this.tBProvResidenza.TabIndex = 15;
            // 
            // label22
            // 
            this.label22.BackColor = System.Drawing.Color.FromArgb(159, 207, 239);
            this.label22.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label22.Location = new System.Drawing.Point(619, 266);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(32, 8);
            this.label22.TabIndex = 247;
            this.label22.Text = "PROV";
            // 
            // pictureBox40
            // 
            this.pictureBox40.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox40.Image")));
            this.pictureBox40.Location = new System.Drawing.Point(579, 258);
            this.pictureBox40.Name = "pictureBox40";
            this.pictureBox40.Size = new System.Drawing.Size(85, 32);
            this.pictureBox40.TabIndex = 246;
            this.pictureBox40.TabStop = false;
            // 
            // pictureBox41
            // 
            this.pictureBox41.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox41.Image")));
            this.pictureBox41.Location = new System.Drawing.Point(667, 254);
            this.pictureBox41.Name = "pictureBox41";
            this.pictureBox41.Size = new System.Drawing.Size(48, 32);
            this.pictureBox41.TabIndex = 248;
            this.pictureBox41.TabStop = false;
            // 
            // tBComuneResidenza
            // 
            this.tBComuneResidenza.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tBComuneResidenza.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tBComuneResidenza.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tBComuneResidenza.Location = new System.Drawing.Point(133, 318);
            this.tBComuneResidenza.MaxLength = 30;
            this.tBComuneResidenza.Name = "tBComuneResidenza";
            this.tBComuneResidenza.Size = new System.Drawing.Size(159, 13);
            this.tBComuneResidenza.TabIndex = 16;
            this.tBComuneResidenza.TextChanged += new System.EventHandler(this.tBComuneResidenza_TextChanged);
            // 
            // pictureBox36
            // 
            this.pictureBox36.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox36.Image")));
            this.pictureBox36.Location = new System.Drawing.Point(462, 304);
            this.pictureBox36.Name = "pictureBox36";
            this.pictureBox36.Size = new System.Drawing.Size(200, 36);
            this.pictureBox36.TabIndex = 243;
            this.pictureBox36.TabStop = false;
            // 
            // label16
            // 
            this.label16.BackColor = System.Drawing.Color.FromArgb(159, 207, 239);
            this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.Location = new System.Drawing.Point(400, 317);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(32, 8);
            this.label16.TabIndex = 242;
            this.label16.Text = "CAP";
            // 
            // pictureBox37
            // 
            this.pictureBox37.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox37.Image")));
            this.pictureBox37.Location = new System.Drawing.Point(344, 309);
            this.pictureBox37.Name = "pictureBox37";
            this.pictureBox37.Size = new System.Drawing.Size(123, 32);
            this.pictureBox37.TabIndex = 244;
            this.pictureBox37.TabStop = false;
            // 
            // pictureBox38
            // 
            this.pictureBox38.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox38.Image")));
            this.pictureBox38.Location = new System.Drawing.Point(120, 307);
            this.pictureBox38.Name = "pictureBox38";
            this.pictureBox38.Size = new System.Drawing.Size(200, 32);
            this.pictureBox38.TabIndex = 240;
            this.pictureBox38.TabStop = false;
            // 
            // label21
            // 
            this.label21.BackColor = System.Drawing.Color.FromArgb(159, 207, 239);
            this.label21.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label21.Location = new System.Drawing.Point(48, 319);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(48, 8);
            this.label21.TabIndex = 239;
            this.label21.Text = "Comune";
            // 
            // pictureBox39
            // 
            this.pictureBox39.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox39.Image")));
            this.pictureBox39.Location = new System.Drawing.Point(0, 311);
            this.pictureBox39.Name = "pictureBox39";
            this.pictureBox39.Size = new System.Drawing.Size(125, 32);
            this.pictureBox39.TabIndex = 241;
            this.pictureBox39.TabStop = false;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.FromArgb(159, 207, 239);
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(373, 266);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(32, 8);
            this.label5.TabIndex = 236;
            this.label5.Text = "Num";
            // 
            // pictureBox8
            // 
            this.pictureBox8.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox8.Image")));
            this.pictureBox8.Location = new System.Drawing.Point(325, 258);
            this.pictureBox8.Name = "pictureBox8";
            this.pictureBox8.Size = new System.Drawing.Size(94, 32);
            this.pictureBox8.TabIndex = 235;
            this.pictureBox8.TabStop = false;
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.White;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(37, 228);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(232, 16);
            this.label9.TabIndex = 231;
            this.label9.Text = "Residenza o Domicilio attuale";
            // 
            // pictureBox26
            // 
            this.pictureBox26.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox26.Image")));
            this.pictureBox26.Location = new System.Drawing.Point(7, 228);
            this.pictureBox26.Name = "pictureBox26";
            this.pictureBox26.Size = new System.Drawing.Size(24, 24);
            this.pictureBox26.TabIndex = 232;
            this.pictureBox26.TabStop = false;
            // 
            // tBViaResidenza
            // 
            this.tBViaResidenza.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tBViaResidenza.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tBViaResidenza.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tBViaResidenza.Location = new System.Drawing.Point(134, 269);
            this.tBViaResidenza.MaxLength = 30;
            this.tBViaResidenza.Name = "tBViaResidenza";
            this.tBViaResidenza.Size = new System.Drawing.Size(159, 13);
            this.tBViaResidenza.TabIndex = 13;
            // 
            // pictureBox20
            // 
            this.pictureBox20.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox20.Image")));
            this.pictureBox20.Location = new System.Drawing.Point(121, 258);
            this.pictureBox20.Name = "pictureBox20";
            this.pictureBox20.Size = new System.Drawing.Size(200, 32);
            this.pictureBox20.TabIndex = 226;
            this.pictureBox20.TabStop = false;
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.FromArgb(159, 207, 239);
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(49, 270);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(48, 8);
            this.label8.TabIndex = 225;
            this.label8.Text = "In via/piazza";
            // 
            // pictureBox25
            // 
            this.pictureBox25.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox25.Image")));
            this.pictureBox25.Location = new System.Drawing.Point(1, 262);
            this.pictureBox25.Name = "pictureBox25";
            this.pictureBox25.Size = new System.Drawing.Size(125, 32);
            this.pictureBox25.TabIndex = 227;
            this.pictureBox25.TabStop = false;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.White;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(37, 28);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(232, 16);
            this.label2.TabIndex = 193;
            this.label2.Text = "Anagrafici";
            // 
            // txtDataNascita
            // 
            this.txtDataNascita.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtDataNascita.Location = new System.Drawing.Point(146, 153);
            this.txtDataNascita.Mask = "00/00/0000";
            this.txtDataNascita.Name = "txtDataNascita";
            this.txtDataNascita.Size = new System.Drawing.Size(100, 13);
            this.txtDataNascita.TabIndex = 8;
            this.txtDataNascita.ValidatingType = typeof(System.DateTime);
            // 
            // txtPvNascita
            // 
            this.txtPvNascita.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtPvNascita.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtPvNascita.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPvNascita.Location = new System.Drawing.Point(660, 153);
            this.txtPvNascita.MaxLength = 2;
            this.txtPvNascita.Name = "txtPvNascita";
            this.txtPvNascita.Size = new System.Drawing.Size(24, 13);
            this.txtPvNascita.TabIndex = 10;
            // 
            // txtLuogoNascita
            // 
            this.txtLuogoNascita.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtLuogoNascita.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtLuogoNascita.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLuogoNascita.Location = new System.Drawing.Point(395, 154);
            this.txtLuogoNascita.MaxLength = 30;
            this.txtLuogoNascita.Name = "txtLuogoNascita";
            this.txtLuogoNascita.Size = new System.Drawing.Size(136, 13);
            this.txtLuogoNascita.TabIndex = 9;
            // 
            // pictureBox5
            // 
            this.pictureBox5.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox5.Image")));
            this.pictureBox5.Location = new System.Drawing.Point(7, 28);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(24, 24);
            this.pictureBox5.TabIndex = 194;
            this.pictureBox5.TabStop = false;
            // 
            // txtCF
            // 
            this.txtCF.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCF.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCF.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCF.Location = new System.Drawing.Point(457, 111);
            this.txtCF.MaxLength = 16;
            this.txtCF.Name = "txtCF";
            this.txtCF.Size = new System.Drawing.Size(159, 13);
            this.txtCF.TabIndex = 7;
            // 
            // PictureBox24
            // 
            this.PictureBox24.Image = ((System.Drawing.Image)(resources.GetObject("PictureBox24.Image")));
            this.PictureBox24.Location = new System.Drawing.Point(435, 100);
            this.PictureBox24.Name = "PictureBox24";
            this.PictureBox24.Size = new System.Drawing.Size(203, 34);
            this.PictureBox24.TabIndex = 219;
            this.PictureBox24.TabStop = false;
            // 
            // optF
            // 
            this.optF.Location = new System.Drawing.Point(169, 105);
            this.optF.Name = "optF";
            this.optF.Size = new System.Drawing.Size(40, 24);
            this.optF.TabIndex = 198;
            this.optF.Text = "F";
            // 
            // optM
            // 
            this.optM.Checked = true;
            this.optM.Location = new System.Drawing.Point(129, 105);
            this.optM.Name = "optM";
            this.optM.Size = new System.Drawing.Size(40, 24);
            this.optM.TabIndex = 197;
            this.optM.TabStop = true;
            this.optM.Text = "M";
            // 
            // txtNome
            // 
            this.txtNome.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtNome.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtNome.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNome.Location = new System.Drawing.Point(482, 66);
            this.txtNome.MaxLength = 30;
            this.txtNome.Name = "txtNome";
            this.txtNome.Size = new System.Drawing.Size(159, 13);
            this.txtNome.TabIndex = 6;
            // 
            // txtCognome
            // 
            this.txtCognome.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCognome.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCognome.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCognome.Location = new System.Drawing.Point(134, 70);
            this.txtCognome.MaxLength = 30;
            this.txtCognome.Name = "txtCognome";
            this.txtCognome.Size = new System.Drawing.Size(159, 13);
            this.txtCognome.TabIndex = 5;
            // 
            // Label15
            // 
            this.Label15.BackColor = System.Drawing.Color.FromArgb(159, 207, 239);
            this.Label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label15.Location = new System.Drawing.Point(604, 155);
            this.Label15.Name = "Label15";
            this.Label15.Size = new System.Drawing.Size(32, 8);
            this.Label15.TabIndex = 218;
            this.Label15.Text = "PROV";
            // 
            // PictureBox19
            // 
            this.PictureBox19.Image = ((System.Drawing.Image)(resources.GetObject("PictureBox19.Image")));
            this.PictureBox19.Location = new System.Drawing.Point(556, 147);
            this.PictureBox19.Name = "PictureBox19";
            this.PictureBox19.Size = new System.Drawing.Size(94, 32);
            this.PictureBox19.TabIndex = 217;
            this.PictureBox19.TabStop = false;
            // 
            // Label14
            // 
            this.Label14.BackColor = System.Drawing.Color.FromArgb(159, 207, 239);
            this.Label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label14.Location = new System.Drawing.Point(342, 153);
            this.Label14.Name = "Label14";
            this.Label14.Size = new System.Drawing.Size(16, 8);
            this.Label14.TabIndex = 216;
            this.Label14.Text = "A";
            // 
            // PictureBox18
            // 
            this.PictureBox18.Image = ((System.Drawing.Image)(resources.GetObject("PictureBox18.Image")));
            this.PictureBox18.Location = new System.Drawing.Point(294, 147);
            this.PictureBox18.Name = "PictureBox18";
            this.PictureBox18.Size = new System.Drawing.Size(92, 32);
            this.PictureBox18.TabIndex = 215;
            this.PictureBox18.TabStop = false;
            // 
            // Label13
            // 
            this.Label13.BackColor = System.Drawing.Color.FromArgb(159, 207, 239);
            this.Label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label13.Location = new System.Drawing.Point(49, 153);
            this.Label13.Name = "Label13";
            this.Label13.Size = new System.Drawing.Size(48, 8);
            this.Label13.TabIndex = 213;
            this.Label13.Text = "NATO/A IL";
            // 
            // PictureBox17
            // 
            this.PictureBox17.Image = ((System.Drawing.Image)(resources.GetObject("PictureBox17.Image")));
            this.PictureBox17.Location = new System.Drawing.Point(1, 147);
            this.PictureBox17.Name = "PictureBox17";
            this.PictureBox17.Size = new System.Drawing.Size(120, 32);
            this.PictureBox17.TabIndex = 214;
            this.PictureBox17.TabStop = false;
            // 
            // Label12
            // 
            this.Label12.BackColor = System.Drawing.Color.FromArgb(159, 207, 239);
            this.Label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label12.Location = new System.Drawing.Point(334, 112);
            this.Label12.Name = "Label12";
            this.Label12.Size = new System.Drawing.Size(72, 16);
            this.Label12.TabIndex = 212;
            this.Label12.Text = "CODICE FISCALE";
            // 
            // PictureBox6
            // 
            this.PictureBox6.Image = ((System.Drawing.Image)(resources.GetObject("PictureBox6.Image")));
            this.PictureBox6.Location = new System.Drawing.Point(278, 105);
            this.PictureBox6.Name = "PictureBox6";
            this.PictureBox6.Size = new System.Drawing.Size(160, 32);
            this.PictureBox6.TabIndex = 211;
            this.PictureBox6.TabStop = false;
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.FromArgb(159, 207, 239);
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(54, 115);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(48, 8);
            this.label6.TabIndex = 209;
            this.label6.Text = "SESSO";
            // 
            // pictureBox7
            // 
            this.pictureBox7.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox7.Image")));
            this.pictureBox7.Location = new System.Drawing.Point(1, 105);
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.Size = new System.Drawing.Size(128, 32);
            this.pictureBox7.TabIndex = 210;
            this.pictureBox7.TabStop = false;
            // 
            // PictureBox15
            // 
            this.PictureBox15.Image = ((System.Drawing.Image)(resources.GetObject("PictureBox15.Image")));
            this.PictureBox15.Location = new System.Drawing.Point(463, 56);
            this.PictureBox15.Name = "PictureBox15";
            this.PictureBox15.Size = new System.Drawing.Size(200, 36);
            this.PictureBox15.TabIndex = 207;
            this.PictureBox15.TabStop = false;
            // 
            // Label11
            // 
            this.Label11.BackColor = System.Drawing.Color.FromArgb(159, 207, 239);
            this.Label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label11.Location = new System.Drawing.Point(401, 69);
            this.Label11.Name = "Label11";
            this.Label11.Size = new System.Drawing.Size(32, 8);
            this.Label11.TabIndex = 206;
            this.Label11.Text = "NOME";
            // 
            // PictureBox16
            // 
            this.PictureBox16.Image = ((System.Drawing.Image)(resources.GetObject("PictureBox16.Image")));
            this.PictureBox16.Location = new System.Drawing.Point(345, 61);
            this.PictureBox16.Name = "PictureBox16";
            this.PictureBox16.Size = new System.Drawing.Size(123, 32);
            this.PictureBox16.TabIndex = 208;
            this.PictureBox16.TabStop = false;
            // 
            // pictureBox9
            // 
            this.pictureBox9.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox9.Image")));
            this.pictureBox9.Location = new System.Drawing.Point(121, 59);
            this.pictureBox9.Name = "pictureBox9";
            this.pictureBox9.Size = new System.Drawing.Size(200, 32);
            this.pictureBox9.TabIndex = 203;
            this.pictureBox9.TabStop = false;
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.FromArgb(159, 207, 239);
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(49, 71);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(48, 8);
            this.label7.TabIndex = 202;
            this.label7.Text = "COGNOME";
            // 
            // PictureBox14
            // 
            this.PictureBox14.Image = ((System.Drawing.Image)(resources.GetObject("PictureBox14.Image")));
            this.PictureBox14.Location = new System.Drawing.Point(1, 63);
            this.PictureBox14.Name = "PictureBox14";
            this.PictureBox14.Size = new System.Drawing.Size(125, 32);
            this.PictureBox14.TabIndex = 205;
            this.PictureBox14.TabStop = false;
            // 
            // PictureBox27
            // 
            this.PictureBox27.Image = ((System.Drawing.Image)(resources.GetObject("PictureBox27.Image")));
            this.PictureBox27.Location = new System.Drawing.Point(648, 141);
            this.PictureBox27.Name = "PictureBox27";
            this.PictureBox27.Size = new System.Drawing.Size(48, 32);
            this.PictureBox27.TabIndex = 220;
            this.PictureBox27.TabStop = false;
            // 
            // PictureBox28
            // 
            this.PictureBox28.Image = ((System.Drawing.Image)(resources.GetObject("PictureBox28.Image")));
            this.PictureBox28.Location = new System.Drawing.Point(122, 142);
            this.PictureBox28.Name = "PictureBox28";
            this.PictureBox28.Size = new System.Drawing.Size(163, 37);
            this.PictureBox28.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.PictureBox28.TabIndex = 221;
            this.PictureBox28.TabStop = false;
            // 
            // PictureBox29
            // 
            this.PictureBox29.Image = ((System.Drawing.Image)(resources.GetObject("PictureBox29.Image")));
            this.PictureBox29.Location = new System.Drawing.Point(386, 143);
            this.PictureBox29.Name = "PictureBox29";
            this.PictureBox29.Size = new System.Drawing.Size(163, 37);
            this.PictureBox29.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.PictureBox29.TabIndex = 222;
            this.PictureBox29.TabStop = false;
            // 
            // UCNuovoCertificatoMalattia
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelNuovoCertificato);
            this.Name = "UCNuovoCertificatoMalattia";
            this.Size = new System.Drawing.Size(750, 630);
            this.Load += new System.EventHandler(this.UCNuovoCertificatoMalattia_Load);
            this.panelNuovoCertificato.ResumeLayout(false);
            this.panelNuovoCertificato.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox55)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox56)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox72)).EndInit();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox57)).EndInit();
            this.groupBox7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox65)).EndInit();
            this.groupBox5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox33)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox35)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox34)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox2)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox62)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox70)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox71)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox63)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox50)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox51)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.gBDelegato.ResumeLayout(false);
            this.gBDelegato.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox52)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox66)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox43)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox67)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox44)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox68)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox69)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox45)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox46)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox47)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox48)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox49)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox53)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox54)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox58)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox59)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox60)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox61)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox42)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox40)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox41)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox36)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox37)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox38)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox39)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox29)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion


        #region Properties

        /// <summary>
        /// Updated only when the masked box validates its text through TypeValidationCompleted.
        /// Before that it is false, and later edits are not reflected until the next validation.
        /// </summary>
        public bool IsDataDocumentoValid
        {
            get { return _isDataDocumentoValid; }
            set { _isDataDocumentoValid = value; }
        }

        /// <summary>
        /// Mirrors the start box's last validation result, with the same timing as
        /// IsDataDocumentoValid.
        /// </summary>
        public bool IstxtDataAmmalatoStartValid
        {
            get { return _istxtDataAmmalatoStartValid; }
            set { _istxtDataAmmalatoStartValid = value; }
        }

        /// <summary>
        /// Mirrors the end box's last validation result, with the same timing as
        /// IsDataDocumentoValid.
        /// </summary>
        public bool IstxtDataAmmalatoEndValid
        {
            get { return _istxtDataAmmalatoEndValid; }
            set { _istxtDataAmmalatoEndValid = value; }
        }

        #endregion

        #region Handles Method
        /// <summary>
        /// Raised when txtData checks its text against DateTime. IsValidInput is false for a
        /// partial or impossible date, such as 31/02.
        /// </summary>
        private void txtData_TypeValidationCompleted(object sender, TypeValidationEventArgs e)
        {
            IsDataDocumentoValid = e.IsValidInput;
        }

        /// <summary>
        /// Same handling for the start-of-illness box.
        /// </summary>
        private void txtDataAmmalatoStart_TypeValidationCompleted(object sender, TypeValidationEventArgs e)
        {
            IstxtDataAmmalatoStartValid = e.IsValidInput;
        }

        /// <summary>
        /// Same handling for the end-of-illness box.
        /// </summary>
        private void txtDataAmmalatoEnd_TypeValidationCompleted(object sender, TypeValidationEventArgs e)
        {
            IstxtDataAmmalatoEndValid = e.IsValidInput;
        }

        /// <summary>
        /// KeyPress filter. Main.FieldDelimiter must hold at least one character, because an empty
        /// string makes ToCharArray()[0] throw IndexOutOfRangeException.
        /// </summary>
        private void KeyPressedEvent(object sender, KeyPressEventArgs e)
        {
            // Blocks the first character of Main.FieldDelimiter, which separates payload fields,
            // and the section sign. Folds common lower-case accented letters to plain ones;
            // upper-case accented letters pass unchanged.
            if (e.KeyChar == this.Main.FieldDelimiter.ToCharArray()[0])
            {
                // Setting Handled drops the key, but the checks below still run on the same
                // character.
                e.Handled = true;
            }
            // Replacing KeyChar types the plain letter instead, so "perché" typed key by key
            // arrives as "perche".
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
            // The section sign is dropped in the same way as the delimiter.
            if (e.KeyChar == "§".ToCharArray()[0])
            {
                e.Handled = true;
            }
        }

        private void txtNumCertificato_TextChanged(object sender, EventArgs e)
        {
            // A certificate number turns off send and save and turns on print; an empty number
            // does the opposite.
            if (!String.IsNullOrEmpty(txtNumCertificato.Text))
            {
                // Buttons are addressed by name strings, so renaming a button in Main is not
                // caught by the compiler.
                this.Main.EnableVisualControl("cmdInviaCert", false);
                this.Main.EnableVisualControl("cmdSalvaCert", false);
                this.Main.EnableVisualControl("btnPrint", true);
            }
            else
            {
                this.Main.EnableVisualControl("cmdInviaCert", true);
                this.Main.EnableVisualControl("cmdSalvaCert", true);
                this.Main.EnableVisualControl("btnPrint", false);
            }
        }

        private void cBRamo_SelectedValueChanged(object sender, EventArgs e)
        {
            // -1 means no branch is chosen, and nothing is loaded.
            if (cBRamo.SelectedIndex > -1)
            {
                // Layout is suspended while the list is rebound and its members are set, then
                // resumed.
                cBPatologia.SuspendLayout();
                cBPatologia.Enabled = true;
                // SelectedValue is the branch text because ValueMember is "Ramo". The second
                // argument is passed empty.
                cBPatologia.DataSource = DBAccess.SelectPatologia(cBRamo.SelectedValue.ToString(), "");
                cBPatologia.DisplayMember = "Patologie";
                cBPatologia.ValueMember = "Patologie";
                // Binding selects the first row. -1 matches no row, so the pathology is left
                // without a choice.
                cBPatologia.SelectedValue = -1;
                cBPatologia.ResumeLayout();
            }
        }

        private void cBPatologia_SelectedValueChanged(object sender, EventArgs e)
        {
            // Index 0 is treated like no choice and clears the code. For a chosen pathology,
            // SelectCodiceCompleto must return at least one row.
            if (cBPatologia.SelectedIndex > 0)
            {
                DataTable codice = DBAccess.SelectCodiceCompleto(cBPatologia.SelectedValue.ToString());
                // Takes the first column of the first row. An empty table throws
                // IndexOutOfRangeException, which reaches the code that changed the selection, for
                // example ReloadCert's catch when a reload sets the pathology.
                txtCodice1.Text = codice.Rows[0].ItemArray[0].ToString();
            }
            else
                txtCodice1.Text = String.Empty;
        }

        private void cBDelegato_CheckedChanged(object sender, EventArgs e)
        {
            // The group is enabled exactly while the box is checked. Unchecking wipes its fields,
            // so no delegate data stays behind.
            gBDelegato.Enabled = cBDelegato.Checked;
            if (!gBDelegato.Enabled)
            {
                tBCognomeDelegato.Clear();
                tBNomeDelegato.Clear();
                tBViaDelegato.Clear();
                tBNumDelegato.Clear();
                tBProvDelegato.Clear();
                tBComuneDelegato.Clear();
                // Clearing tBComuneDelegato just above rebinds this list through its TextChanged
                // handler, so this reset comes after that rebind.
                cBCAPDelegato.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Normalizes a town name for lookups: lower-case, double every apostrophe, turn each
        /// accented vowel into the plain vowel plus a doubled apostrophe, then upper-case. Example:
        /// "Forlì" becomes "FORLI''" and "Sant'Agata" becomes "SANT''AGATA". Lower-casing first
        /// lets the replacements, which list only lower-case accents, also catch upper-case input.
        /// </summary>
        internal static string ConvertCity(string city)
        {
            // Callers pass TextBox.Text, which is never null; a null argument would throw
            // NullReferenceException here. ToLower and ToUpper use the current culture.
            String tmp = city.ToLower();
            // Apostrophes are doubled before the accents are replaced. Swapped, the apostrophes
            // added for an accent would be doubled again, and "à" would end as "A''''".
            tmp = tmp.Replace("'", "''");
            tmp = tmp.Replace("à", "a''");
            tmp = tmp.Replace("è", "e''");
            tmp = tmp.Replace("é", "e''");
            tmp = tmp.Replace("ì", "i''");
            tmp = tmp.Replace("ò", "o''");
            tmp = tmp.Replace("ù", "u''");
            return tmp.ToUpper();
        }

        #endregion

        #region Methods

        #region UC Events

        /// <summary>
        /// Binding a DataSource selects the first row, so the selections are reset to -1
        /// afterwards. cBPatologia stays disabled until a branch is picked.
        /// </summary>
        public void InitCombo()
        {
            this.SuspendLayout();
            cBRamo.SuspendLayout();
            cmbAslAppartenenza.SuspendLayout();
            // SelectRamo's table needs a "Ramo" column, used for text and value, and a "Codice"
            // column, read by GetCodiciICD9.
            cBRamo.DataSource = DBAccess.SelectRamo();
            cBRamo.DisplayMember = "Ramo";
            cBRamo.ValueMember = "Ramo";
            // With "Codice" as ValueMember, cmbAslAppartenenza.SelectedValue is the ASL code,
            // which GetVisualCert stores as AslAppartenenza.
            cmbAslAppartenenza.DataSource = DBAccess.SelectAsl();
            cmbAslAppartenenza.DisplayMember = "Descrizione";
            cmbAslAppartenenza.ValueMember = "Codice";
            cBRamo.ResumeLayout();
            this.ResumeLayout();
            // Raises cBRamo_SelectedValueChanged, which ignores -1, so cBPatologia is not rebound
            // here.
            cBRamo.SelectedIndex = -1;
            cBPatologia.Enabled = false;
            // When the index changes, cBPatologia_SelectedValueChanged clears txtCodice1; it is
            // also cleared explicitly right after.
            cBPatologia.SelectedIndex = -1;
            cmbAslAppartenenza.SelectedIndex = -1;
            txtCodice1.Text = string.Empty;
            // Unchecking a checked box runs cBEstero_CheckedChanged, which empties the birth
            // province and enables it again.
            cBEstero.Checked = false;
        }

        public string GetCodiciICD9()
        {
            string resultICD9 = null;
            string fieldDelimiter = null;
            fieldDelimiter = ";";
            resultICD9 = string.Empty;

            try
            {
                // The result is "<Codice>;" for a chosen branch or ";" alone, and index 0 counts
                // as no choice. The ';' is fixed here, not read from FIELDDELIMITER.
                if (cBRamo.SelectedIndex > 0)
                {
                    DataRowView drvRamo = (DataRowView)cBRamo.SelectedItem;
                    resultICD9 = resultICD9 + drvRamo["Codice"] + fieldDelimiter;
                }
                else
                {
                    resultICD9 = resultICD9 + fieldDelimiter;
                }
            }
            catch (SendMedException ex)
            {
                // Any failure here, such as a failed cast of SelectedItem, is logged and leaves
                // resultICD9 empty. The caller then gets "" rather than ";".
                _logger.EnqueueLog(new LogEntry(DateTime.Now, "Main.GetCodiciICD9", ex.Message + " " + ex.ErrorCode));
            }
            catch (Exception ex)
            {
                _logger.EnqueueLog(new LogEntry(DateTime.Now, "Main.GetCodiciICD9", ex.Message));
            }

            return resultICD9;
        }

        public string GetDescrizioneCodiciICD9()
        {
            string resultICD9 = string.Empty;
            // Returns the code only when a branch other than the first row is chosen; otherwise
            // returns empty.
            if (cBRamo.SelectedIndex > 0)
            {
                // txtCodice1 holds the code of the chosen pathology, so the return value is that
                // code.
                resultICD9 += txtCodice1.Text;
            }
            return resultICD9;
        }

        public void VisibleNumeroCertificato()
        {
            // The designer hides these four controls; this shows them together.
            PictureBox1.Visible = true;
            Label1.Visible = true;
            PictureBox2.Visible = true;
            txtNumCertificato.Visible = true;
            // Puts the four controls back at their designer positions.
            SetNumeroCertificatoLocation();
        }

        private void SetNumeroCertificatoLocation()
        {
            // Uses the same coordinates the designer sets.
            PictureBox1.Location = new System.Drawing.Point(6, 185);
            Label1.Location = new System.Drawing.Point(47, 192);
            PictureBox2.Location = new System.Drawing.Point(163, 181);
            txtNumCertificato.Location = new System.Drawing.Point(182, 192);
        }

        /// <summary>
        /// Hides the four controls VisibleNumeroCertificato shows; the number text itself is kept.
        /// </summary>
        public override void HideNumeroCertificato()
        {
            PictureBox1.Visible = false;
            Label1.Visible = false;
            PictureBox2.Visible = false;
            txtNumCertificato.Visible = false;
        }

        public override void DisableICD9ComboBox()
        {
            // -1 matches no row, so the choice is cleared before the list is disabled.
            cBPatologia.SelectedValue = -1;
            // The list stays disabled until cBRamo_SelectedValueChanged enables it on the next
            // branch choice.
            cBPatologia.Enabled = false;
        }

        public override bool VerificaDati()
        {
            // One CodiceFiscale instance serves both the format check and the rebuild from the
            // personal data.
            CodiceFiscale CF;
            CF = new CodiceFiscale();
            bool result = false;
            result = true;

            try
            {
                DateTime dt;
                DateTime dt1;
                string cognome;
                string nome;

                // Checks run top to bottom and most are gated on result, so normally only the
                // first problem is shown.
                if (string.IsNullOrEmpty(txtLuogo.Text) && result)
                {
                    result = false;
                    MessageBox.Show("Inserire il campo Luogo!", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                // A blank masked box reads as DateMask. Any typed digit makes the text differ and
                // sends it on to the parse below.
                if (txtData.Text == DateMask && result)
                {
                    result = false;
                    MessageBox.Show("Inserire il campo Data!", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else if (txtData.Enabled && txtData.Text != DateMask)
                {
                    try
                    {
                        dt = System.DateTime.Parse(txtData.Text);
                        // Accepts only today or yesterday. With today 10/03, the dates 09/03 and
                        // 10/03 pass and 08/03 fails. DateTime.Parse reads with the current
                        // culture, so dd/mm/yyyy text is read as intended only under a day-first
                        // culture.
                        if ((dt > System.DateTime.Today || dt < System.DateTime.Today.AddDays(-1)) && result)
                        {
                            result = false;
                            MessageBox.Show("Il campo Data non può essere successiva o antecedente di 2 giorni a quella odierna !", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    catch (Exception)
                    {
                        result = false;
                        MessageBox.Show("Il campo Data deve essere della forma gg/mm/aaaa!", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }

                if (txtDataAmmalatoStart.Text == DateMask && result)
                {
                    result = false;
                    MessageBox.Show("Inserire il campo Data Inizio Malattia!", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else if (txtDataAmmalatoStart.Enabled && result)
                {
                    try
                    {
                        dt = System.DateTime.Parse(txtDataAmmalatoStart.Text);
                        // Inizio may be at most two years in the past and never in the future. For
                        // today 29/02, AddYears(-2) gives 28/02 two years earlier.
                        if ((dt > System.DateTime.Today || dt < System.DateTime.Today.AddYears(-2)) && result)
                        {
                            result = false;
                            MessageBox.Show("Il campo Data Inizio Malattia non può essere successiva o antecedente di 2 anni a quella odierna !", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    catch (Exception)
                    {
                        result = false;
                        MessageBox.Show("Il campo Data Inizio Malattia deve essere della forma gg/mm/aaaa!", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }

                if (txtDataAmmalatoEnd.Text == DateMask && result)
                {
                    result = false;
                    MessageBox.Show("Inserire il campo Data Fine Malattia!", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else if (txtDataAmmalatoEnd.Enabled && result)
                {
                    try
                    {
                        dt = System.DateTime.Parse(txtDataAmmalatoEnd.Text);
                        dt1 = System.DateTime.Parse(txtDataAmmalatoStart.Text);
                        // Fine must fall between Inizio and Inizio plus three calendar months.
                        // AddMonths clamps to the month end: Inizio 30/11 allows Fine up to 28/02,
                        // or 29/02 in a leap year. Inizio is parsed again here, so bad Inizio text
                        // also lands in this catch.
                        if (((dt < dt1 || (dt > dt1.AddMonths(3)))) && result)
                        {
                            result = false;
                            MessageBox.Show("Il campo Data Fine Malattia non può essere antecedente o successiva di 3 mesi a quella di Inizio Malattia !", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    catch (Exception)
                    {
                        result = false;
                        MessageBox.Show("Il campo Data Fine Malattia deve essere della forma gg/mm/aaaa!", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }

                // Only -1 counts as missing; any row, including the first, is accepted.
                if ((cBRamo.SelectedIndex < 0) && result)
                {
                    result = false;
                    MessageBox.Show("Selezionare un valore di Ramo della malattia!", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                // Same rule for the pathology. After a branch change the list is left at -1, so
                // the new branch needs a new choice.
                if ((cBPatologia.SelectedIndex < 0) && result)
                {
                    result = false;
                    MessageBox.Show("Selezionare un valore di Patologia della malattia!", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                if (string.IsNullOrEmpty(txtCognome.Text) && result)
                {
                    result = false;
                    MessageBox.Show("Inserire il campo Cognome del Paziente!", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                if (string.IsNullOrEmpty(txtNome.Text) && result)
                {
                    result = false;
                    MessageBox.Show("Inserire il campo Nome del Paziente!", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                if (string.IsNullOrEmpty(txtLuogoNascita.Text) && result)
                {
                    result = false;
                    MessageBox.Show("Inserire il campo Luogo di Nascita del Paziente!", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                if (string.IsNullOrEmpty(txtPvNascita.Text) && result)
                {
                    result = false;
                    MessageBox.Show("Inserire il campo Provincia di Nascita del Paziente!", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                if (string.IsNullOrEmpty(txtCF.Text) && result)
                {
                    result = false;
                    MessageBox.Show("Inserire il campo Codice Fiscale del Paziente!", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    // CheckCodiceFiscale tests the code on its own. The check below compares it
                    // with a code rebuilt from the other fields, and with result gating them only
                    // the first failure shows.
                    if (!CF.CheckCodiceFiscale(txtCF.Text) && result)
                    {
                        result = false;
                        MessageBox.Show("Codice Fiscale del paziente non è valido!", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }

                    // Apostrophes are removed, so "D'ANGELO" enters the rebuild as "DANGELO".
                    nome = txtNome.Text.Replace("'", "");
                    cognome = txtCognome.Text.Replace("'", "");

                    // The expected tax code is rebuilt from name, surname, sex, birth date and
                    // birthplace, with apostrophes dropped from the names. Only a valid dd/MM/yyyy
                    // birth date is used: any other is left to the birth date's own check below.
                    DateTime nascita;
                    if (DateTime.TryParseExact(txtDataNascita.Text, "dd/MM/yyyy", null, System.Globalization.DateTimeStyles.None, out nascita) && !(txtCF.Text.ToUpper() == CF.GetCodiceFiscale(nome, cognome, optM.Checked, nascita, txtLuogoNascita.Text)) && result)
                    {
                        result = false;
                        MessageBox.Show("Codice Fiscale del paziente non è corretto! Verificare i dati inseriti!", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                // Only presence is checked; the health card code has no format rule.
                if (string.IsNullOrEmpty(txtCodTesseraSanitaria.Text) && result)
                {
                    result = false;
                    MessageBox.Show("Inserire il campo Tessera Sanitaria del Paziente!", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                // A selection is needed, and -1 is the state InitCombo leaves.
                if ((cmbAslAppartenenza.SelectedIndex < 0) && result)
                {
                    result = false;
                    MessageBox.Show("Selezionare l'ASL di appartenenza del Paziente!", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                if (txtDataNascita.Text == DateMask && result)
                {
                    result = false;
                    MessageBox.Show("Inserire il campo Data di Nascita del Paziente!", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    try
                    {
                        // The parsed value is discarded. The call only tests that the text is a
                        // date under the current culture.
                        dt = System.DateTime.Parse(txtDataNascita.Text);
                    }
                    catch (Exception)
                    {
                        result = false;
                        MessageBox.Show("Il campo Data Nascita deve essere della forma gg/mm/aaaa!", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }

                // Street, province and town are checked for presence only. The house number is
                // optional because GetVisualCert supplies "snc".
                if (string.IsNullOrEmpty(tBViaResidenza.Text) && result)
                {
                    result = false;
                    MessageBox.Show("Inserire il campo Residenza del Paziente!", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                if (string.IsNullOrEmpty(tBProvResidenza.Text) && result)
                {
                    result = false;
                    MessageBox.Show("Inserire il campo Provincia di Residenza del Paziente!", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                if (string.IsNullOrEmpty(tBComuneResidenza.Text) && result)
                {
                    result = false;
                    MessageBox.Show("Inserire il campo Comune di Residenza del Paziente!", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                // The CAP must be chosen from the list rebound for the current town text.
                if (cBCAP.SelectedIndex == -1 && result)
                {
                    result = false;
                    MessageBox.Show("Inserire il campo CAP di Residenza del Paziente!", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                // gBDelegato.Enabled follows cBDelegato, so delegate fields are required only
                // while the box is checked.
                if (gBDelegato.Enabled)
                {
                    // These checks mirror the residence checks, adding surname and name; the house
                    // number is again optional.
                    if (string.IsNullOrEmpty(tBCognomeDelegato.Text) && result)
                    {
                        result = false;
                        MessageBox.Show("Inserire il campo Cognome del Delegato!", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    if (string.IsNullOrEmpty(tBNomeDelegato.Text) && result)
                    {
                        result = false;
                        MessageBox.Show("Inserire il campo Nome Civico del Delegato!", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    if (string.IsNullOrEmpty(tBViaDelegato.Text) && result)
                    {
                        result = false;
                        MessageBox.Show("Inserire il campo Residenza del Delegato!", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    if (string.IsNullOrEmpty(tBProvDelegato.Text) && result)
                    {
                        result = false;
                        MessageBox.Show("Inserire il campo Provincia di Residenza del Delegato!", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    if (string.IsNullOrEmpty(tBComuneDelegato.Text) && result)
                    {
                        result = false;
                        MessageBox.Show("Inserire il campo Comune di Residenza del Delegato!", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    if (cBCAPDelegato.SelectedIndex == -1 && result)
                    {
                        result = false;
                        MessageBox.Show("Inserire il campo CAP di Residenza del Delegato!", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }

            }
            catch (Exception ex)
            {
                // Unexpected errors are logged, and the data is not accepted.
                _logger.EnqueueLog(new LogEntry(DateTime.Now, "Main.VerificaDati", ex.Message));
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Validates, then inserts a new record or overwrites the stored one; errors are only
        /// logged.
        /// </summary>
        public override void SalvaCert()
        {
            string SalvataggioError = null;
            string FieldDelimiter = null;
            string strResult = null;
            string myResult = null;
            string strMsg = null;

            strMsg = string.Empty;
            myResult = string.Empty;
            SalvataggioError = string.Empty;
            FieldDelimiter = string.Empty;
            strResult = string.Empty;

            try
            {
                // IdMedico is updated before validation, so it changes even when VerificaDati
                // rejects the data.
                this.Main.IdMedico = txtCfMedico.Text;
                if (VerificaDati())
                {
                    // VerificaDati has just required a residence CAP and, with the delegate box
                    // checked, a delegate CAP, so GetVisualCert's SelectedValue reads find a
                    // selection.
                    VisualCert ct = GetVisualCert();
                    // An empty IdCert means nothing is stored yet: insert and keep the returned
                    // id. An empty id back means the insert did not save.
                    if (this.Main.IdCert.Equals(string.Empty))
                    {
                        // The returned id is kept in Main.IdCert, so a later save of the same form
                        // takes the update branch.
                        this.Main.IdCert = DBAccess.InsertDatiMalattia(ct);

                        if (!String.IsNullOrEmpty(this.Main.IdCert))
                            MessageBox.Show("I dati sono stati salvati.", "Informazione", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        else
                            MessageBox.Show("I dati non sono stati salvati.", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                    else
                    {
                        // An existing record is overwritten only if CertUpdateble allows it and
                        // the user confirms.
                        if (DBAccess.CertUpdateble(this.Main.IdCert, false, TipoCertificato.Malattia))
                        {
                            // Choosing Cancel leaves the stored record unchanged and shows nothing
                            // more.
                            if (MessageBox.Show("Il certificato esiste. " + System.Environment.NewLine + "Sovrascrivere i dati?", "Attenzione", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning).Equals(System.Windows.Forms.DialogResult.OK))
                            {
                                // The false argument matches the false passed to CertUpdateble
                                // above. InviaCert calls this update with true after a successful
                                // send.
                                DBAccess.UpdateCertMalattia(ct, false, this.Main.IdCert);
                                MessageBox.Show("I dati sono stati aggiornati.", "Informazione", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                        }
                        else
                        {
                            // Shown when CertUpdateble refuses; the message gives an already sent
                            // certificate as the reason.
                            System.Windows.Forms.MessageBox.Show("Il certificato non può essere modificato " + System.Environment.NewLine + "in quanto è stato già stato inviato!", "Informazione", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }
            }
            catch (SendMedException ex)
            {
                _logger.EnqueueLog(new LogEntry(DateTime.Now, "Main.SalvaCert", ex.Message + " " + ex.ErrorCode));
            }
            catch (Exception ex)
            {
                _logger.EnqueueLog(new LogEntry(DateTime.Now, "Main.SalvaCert", ex.Message));
            }
        }

        /// <summary>
        /// Fills the PDF form template from the current fields into a new file. Returns false on
        /// any error, which is also shown to the user.
        /// </summary>
        public override bool PrintAttestato(out string path, string patternAttestato)
        {
            Document doc = null;
            bool result = false;
            result = false;
            string name = null;

            // Ticks make the name unique per call. path is set before the try, so the caller gets
            // the name even when filling fails.
            name = patternAttestato + System.DateTime.Now.Ticks + ".pdf";
            path = name;
            // Closed in the finally, whether the stamper wrote the file or not.
            PdfReader reader = null;
            FileStream output = null;
            try
            {
                // The template base name comes from TEMPLATEMALATTIAPDF and defaults to
                // MalattiaTemplate. ".pdf" is appended, and the path is relative to the current
                // directory.
                string file = System.Configuration.ConfigurationManager.AppSettings["TEMPLATEMALATTIAPDF"];
                if (String.IsNullOrEmpty(file))
                    file = "MalattiaTemplate";

                // PdfReader loads the template, and a failure here is handled by one of the
                // catches below.
                reader = new PdfReader(file + ".pdf");
                // FileMode.Create overwrites an existing file with the same name. The file lands
                // in the current directory unless patternAttestato includes a folder.
                output = new FileStream(name, FileMode.Create);
                // The stamper writes the filled copy into output when it is closed.
                PdfStamper stamper = new PdfStamper(reader, output);
                AcroFields fields = stamper.AcroFields;
                // GetVisualCert needs a selected residence CAP. Without one it throws
                // NullReferenceException, reported by the general catch after the output file has
                // already been created.
                VisualCert ct = GetVisualCert();

                // Exactly one of the three tick fields gets "1", matching the Trattamento code
                // from GetVisualCert. The same three are set again for the cert_ copy below.
                if (ct.Trattamento == "Iniz")
                    fields.SetField("F[0].P1[0].atte_prog_ctrl_inizio[0]", "1");
                else
                    fields.SetField("F[0].P1[0].atte_prog_ctrl_inizio[0]", "0");

                if (ct.Trattamento == "Cont")
                    fields.SetField("F[0].P1[0].atte_prog_ctrl_cont[0]", "1");
                else
                    fields.SetField("F[0].P1[0].atte_prog_ctrl_cont[0]", "0");

                if (ct.Trattamento == "Rica")
                    fields.SetField("F[0].P1[0].atte_prog_ctrl_ric[0]", "1");
                else
                    fields.SetField("F[0].P1[0].atte_prog_ctrl_ric[0]", "0");

                fields.SetField("F[0].P1[0].atte_protocollo[0]", ct.NumCertificato);
                fields.SetField("F[0].P1[0].atte_datarilascio[0]", ct.Data);
                fields.SetField("F[0].P1[0].atte_prog_da[0]", ct.DataAmmalatoStart);
                fields.SetField("F[0].P1[0].atte_prog_al[0]", ct.DataAmmalatoEnd);
                // The doctor's name prints as surname, then name, separated by one space.
                fields.SetField("F[0].P1[0].atte_medi_nome[0]", ct.CognomeMedico + " " + ct.NomeMedico);
                fields.SetField("F[0].P1[0].atte_medi_coreg[0]", ct.Regione);
                fields.SetField("F[0].P1[0].atte_lavo_cogno[0]", ct.Cognome);
                // Keeps the text before the first '-' and drops its first three characters, so
                // "ASL201-XYZ" gives "201". Fewer than three characters before the dash throws,
                // and the file is not completed.
                string aslAppartenenza = ct.ASLAppartenzaMedico.Split('-')[0].Substring(3);
                // The same derived ASL number fills both the atte_ and the cert_ doctor fields.
                fields.SetField("F[0].P1[0].atte_medi_asl[0]", aslAppartenenza);
                fields.SetField("F[0].P1[0].atte_lavo_nome[0]", ct.Nome);
                fields.SetField("F[0].P1[0].atte_lavo_cf[0]", ct.CF);
                fields.SetField("F[0].P1[0].atte_lavo_datanascita[0]", ct.DataNascita);
                fields.SetField("F[0].P1[0].atte_lavo_comnascita[0]", ct.LuogoNascita);
                fields.SetField("F[0].P1[0].atte_lavo_pvnascita[0]", ct.PvNascita);
                fields.SetField("F[0].P1[0].atte_lavo_pvreside[0]", ct.ProvResidenza);
                fields.SetField("F[0].P1[0].atte_lavo_pvnom[0]", ct.ProvDelegato);
                fields.SetField("F[0].P1[0].atte_lavo_capreside[0]", ct.CAP);
                fields.SetField("F[0].P1[0].atte_lavo_capnom[0]", ct.CAPDelegato);
                fields.SetField("F[0].P1[0].atte_lavo_comreside[0]", ct.ComuneResidenza);
                fields.SetField("F[0].P1[0].atte_lavo_comnom[0]", ct.ComuneDelegato);

                // GetVisualCert has already turned an empty number into "snc" or padded it, so
                // street "RM" with number "5" prints as "05, RM".
                fields.SetField("F[0].P1[0].atte_lavo_indreside[0]", this.GetIndirizzoForPrint(ct.NumResidenza, ct.ViaResidenza));
                // With the delegate box unchecked, GetVisualCert never sets NumDelegato. If it is
                // null or empty, the address prints as "snc, " followed by the street.
                fields.SetField("F[0].P1[0].atte_lavo_indnom[0]", this.GetIndirizzoForPrint(ct.NumDelegato, ct.ViaDelegato));
                fields.SetField("F[0].P1[0].atte_lavo_nominativo[0]", ct.CognomeDelegato + " " + ct.NomeDelegato);

                // The cert_ block repeats the number, date, doctor, ASL and region for the second
                // copy on the page.
                fields.SetField("F[0].P1[0].cert_protocollo[0]", ct.NumCertificato);
                fields.SetField("F[0].P1[0].cert_datarilascio[0]", ct.Data);
                fields.SetField("F[0].P1[0].cert_medi_nome[0]", ct.CognomeMedico + " " + ct.NomeMedico);
                fields.SetField("F[0].P1[0].cert_medi_asl[0]", aslAppartenenza);
                fields.SetField("F[0].P1[0].cert_medi_coreg[0]", ct.Regione);

                fields.SetField("F[0].P1[0].cert_prog_al[0]", ct.DataAmmalatoEnd);
                fields.SetField("F[0].P1[0].cert_prog_da[0]", ct.DataAmmalatoStart);
                // The diagnosis code and description appear only in the cert_ fields.
                fields.SetField("F[0].P1[0].cert_prog_codnos[0]", ct.CodiceNosologico);
                fields.SetField("F[0].P1[0].cert_prog_codnosdes[0]", ct.DescrPatologia);
                if (ct.Trattamento == "Iniz")
                    fields.SetField("F[0].P1[0].cert_prog_ctrl_inizio[0]", "1");
                else
                    fields.SetField("F[0].P1[0].cert_prog_ctrl_inizio[0]", "0");

                if (ct.Trattamento == "Cont")
                    fields.SetField("F[0].P1[0].cert_prog_ctrl_cont[0]", "1");
                else
                    fields.SetField("F[0].P1[0].cert_prog_ctrl_cont[0]", "0");

                if (ct.Trattamento == "Rica")
                    fields.SetField("F[0].P1[0].cert_prog_ctrl_ric[0]", "1");
                else
                    fields.SetField("F[0].P1[0].cert_prog_ctrl_ric[0]", "0");

                fields.SetField("F[0].P1[0].cert_lavo_pvnascita[0]", ct.PvNascita);
                fields.SetField("F[0].P1[0].cert_lavo_cf[0]", ct.CF);
                fields.SetField("F[0].P1[0].cert_lavo_comnascita[0]", ct.LuogoNascita);
                fields.SetField("F[0].P1[0].cert_lavo_nome[0]", ct.Nome);
                fields.SetField("F[0].P1[0].cert_lavo_datanascita[0]", ct.DataNascita);
                fields.SetField("F[0].P1[0].cert_lavo_cogno[0]", ct.Cognome);

                fields.SetField("F[0].P1[0].cert_lavo_indreside[0]", this.GetIndirizzoForPrint(ct.NumResidenza, ct.ViaResidenza));
                fields.SetField("F[0].P1[0].cert_lavo_indnom[0]", this.GetIndirizzoForPrint(ct.NumDelegato, ct.ViaDelegato));
                fields.SetField("F[0].P1[0].cert_lavo_pvnom[0]", ct.ProvDelegato);
                fields.SetField("F[0].P1[0].cert_lavo_pvreside[0]", ct.ProvResidenza);
                fields.SetField("F[0].P1[0].cert_lavo_capnom[0]", ct.CAPDelegato);
                fields.SetField("F[0].P1[0].cert_lavo_capreside[0]", ct.CAP);
                fields.SetField("F[0].P1[0].cert_lavo_comreside[0]", ct.ComuneResidenza);
                fields.SetField("F[0].P1[0].cert_lavo_comnom[0]", ct.ComuneDelegato);
                fields.SetField("F[0].P1[0].cert_lavo_nominativo[0]", ct.CognomeDelegato + " " + ct.NomeDelegato);

                // Fields are kept as editable form fields in the output.
                stamper.FormFlattening = false;

                // Close writes the filled PDF and closes the output stream; result becomes true
                // only after it.
                stamper.Close();
                result = true;
            }
            catch (IOException ex)
            {
                _logger.EnqueueLog(new LogEntry(DateTime.Now, "CertMalattia.PrintAttestato", ex.Message));
                result = false;
                MessageBox.Show("CertMalattia.PrintAttestato: " + ex.Message);
            }
            catch (SendMedException ex)
            {
                // result is not reset here, but it is still false, because it becomes true only
                // after stamper.Close.
                _logger.EnqueueLog(new LogEntry(DateTime.Now, "CertMalattia.PrintAttestato", ex.Message + " " + ex.ErrorCode));
                MessageBox.Show("SendMedClient: " + ex.ErrorCode, "Errore", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            catch (Exception ex)
            {
                _logger.EnqueueLog(new LogEntry(DateTime.Now, "CertMalattia.PrintAttestato", ex.Message));
                result = false;
                MessageBox.Show("CertMalattia.PrintAttestato: " + ex.Message, "Errore", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            finally
            {
                if (doc != null)
                {
                    if (doc.IsOpen())
                    {
                        doc.Close();
                    }
                }
                // After a successful stamper.Close the output stream is already closed, and
                // closing a FileStream again has no effect. The reader is closed here on every
                // path.
                if (reader != null)
                    reader.Close();
                if (output != null)
                    output.Close();
            }
            return result;
        }

        public override void ShowCertificato()
        {
            panelNuovoCertificato.Visible = true;
            // AddControls2PContainer places this control in Main's container, and the two
            // visibility calls swap the main menu for the new-certificate menu.
            this.Main.AddControls2PContainer(this);
            this.Main.SetPanelMenuMainVisibility(false);
            this.Main.SetpanelMenuNuovoCertificatoVisibility(true);
            // The doctor's tax code comes from the login control, not from CredenzialiMedico.
            txtCfMedico.Text = this.Main.UcLogin.GetIdMedico();
            // Doctor data is read from row 0 of CredenzialiMedico, which must hold at least one
            // row.
            txtNomeMedico.Text = this.Main.CredenzialiMedico.Rows[0]["Nome"].ToString();
            // ASL and region are not refreshed here; ClearCert and ReloadCert fill them.
            txtCognomeMedico.Text = this.Main.CredenzialiMedico.Rows[0]["Cognome"].ToString();
            txtIscrizioneOrdineMedico.Text = this.Main.CredenzialiMedico.Rows[0]["IscrizioneAlbo"].ToString();
            txtProvAlbo.Text = this.Main.CredenzialiMedico.Rows[0]["ProvAlbo"].ToString();
        }

        /// <summary>
        /// Builds the delimited payload into Main.DatiStr, validates, stores the record if it is
        /// new, then sends it with InviaSMS.
        /// </summary>
        public override void InviaCert()
        {
            string strMsg = null;
            strMsg = string.Empty;

            string FieldDelimiter = null;
            // A missing FIELDDELIMITER key gives null, which concatenation treats as empty, so the
            // fields would join with no separator.
            FieldDelimiter = System.Configuration.ConfigurationManager.AppSettings["FIELDDELIMITER"];

            string _IdIscrizioneOrdineMedico = null;
            string _Regione = null;
            string _AslAppartenenza = null;
            string Tmp = null;

            Tmp = string.Empty;
            _IdIscrizioneOrdineMedico = string.Empty;
            _Regione = string.Empty;
            _AslAppartenenza = string.Empty;

            try
            {
                if ((string.IsNullOrEmpty(txtNumCertificato.Text)) == false)
                {
                    // DatiStr starts with the certificate number and a delimiter only when a
                    // number exists.
                    this.Main.DatiStr = txtNumCertificato.Text + FieldDelimiter;
                }

                Encryption crypto = new Encryption();
                // Takes the four characters at zero-based positions 11 to 14 of the tax code. A
                // code shorter than 15 characters throws here, before VerificaDati runs, and the
                // send ends in the catch below.
                string Tessera = txtCF.Text.Substring(11, 4);
                // GetVisualCert runs before VerificaDati. A missing residence CAP therefore throws
                // NullReferenceException here, and the send ends with only a log entry and no
                // validation message.
                VisualCert crt = GetVisualCert();

                CodiceFiscale cf = new CodiceFiscale();

                string aslAppartenenza = crt.ASLAppartenzaMedico;
                // The order and count of these 31 terms is the message layout. Adding, removing or
                // moving one shifts every later field. Personal data goes through RijndaelEncrypt
                // and the rest is sent as typed, so a plain field containing the delimiter would
                // split into two. The last term has no trailing delimiter.
                this.Main.DatiStr = this.Main.DatiStr
                                                       + crypto.RijndaelEncrypt(crt.Cognome) + FieldDelimiter
                                                       + crypto.RijndaelEncrypt(crt.Nome) + FieldDelimiter
                                                       + crt.Sesso + FieldDelimiter
                                                       + crypto.RijndaelEncrypt(crt.CF) + FieldDelimiter
                                                       + crypto.RijndaelEncrypt(crt.DataNascita) + FieldDelimiter
                                                       + crypto.RijndaelEncrypt(Tessera) + FieldDelimiter
                                                       + crt.PvNascita + FieldDelimiter
                                                       + crypto.RijndaelEncrypt(crt.ViaResidenza) + FieldDelimiter
                                                       + crt.NumResidenza + FieldDelimiter
                                                       + crypto.RijndaelEncrypt(cf.GetCharComune(ConvertCity(crt.ComuneResidenza))) + FieldDelimiter
                                                       + crypto.RijndaelEncrypt(crt.CAP) + FieldDelimiter
                                                       + crt.ProvResidenza + FieldDelimiter
                                                       + crypto.RijndaelEncrypt(crt.DataAmmalatoStart) + FieldDelimiter
                                                       + crypto.RijndaelEncrypt(crt.DataAmmalatoEnd) + FieldDelimiter
                                                       + crt.Trattamento + FieldDelimiter
                                                       + crt.TipoVisita + FieldDelimiter
                                                       + crypto.RijndaelEncrypt(crt.CodiceNosologico) + FieldDelimiter
                                                       + crt.DescrPatologia + FieldDelimiter
                                                       + crt.Data + FieldDelimiter
                                                       + crt.Luogo + FieldDelimiter
                                                       + crt.CognomeMedico + FieldDelimiter
                                                       + crt.NomeMedico + FieldDelimiter
                                                       + crt.Regione + FieldDelimiter
                                                       + crt.ASLAppartenzaMedico + FieldDelimiter
                                                       + crypto.RijndaelEncrypt(crt.CognomeDelegato) + FieldDelimiter
                                                       + crypto.RijndaelEncrypt(crt.NomeDelegato) + FieldDelimiter
                                                       + crypto.RijndaelEncrypt(crt.ViaDelegato) + FieldDelimiter
                                                       + crt.NumDelegato + FieldDelimiter
                                                       + crypto.RijndaelEncrypt(cf.GetCharComune(ConvertCity(crt.ComuneDelegato))) + FieldDelimiter
                                                       + crypto.RijndaelEncrypt(crt.CAPDelegato) + FieldDelimiter
                                                       + crt.ProvDelegato;

                // As in SalvaCert, IdMedico is set before validation.
                this.Main.IdMedico = txtCfMedico.Text;
                if (this.VerificaDati())
                {
                    // ExistCertificato returns the stored id or empty. Empty means the record is
                    // inserted first and then sent.
                    this.Main.IdCert = DBAccess.ExistCertificato(this.Main.IdCert, TipoCertificato.Malattia);
                    if (this.Main.IdCert.Equals(string.Empty))
                    {
                        // The new id becomes Main.IdCert, and UpdateCertMalattia later marks that
                        // record as sent.
                        this.Main.IdCert = DBAccess.InsertDatiMalattia(crt);
                        if (this.Main.InviaSMS(null, TipoCertificato.Malattia, TipoServizio.SUBMIT))
                        {
                            // The splash is closed before each message box.
                            Main.CloseSplash();
                            MessageBox.Show("I dati sono stati inviati." + System.Environment.NewLine + "Attendere il messaggio di esito", "Informazione", MessageBoxButtons.OK);
                            // The record is updated only after InviaSMS returned true.
                            DBAccess.UpdateCertMalattia(crt, true, this.Main.IdCert);
                            // On the new-record path, receiving starts only after a successful
                            // send; a failed first send does not start it.
                            this.Main.StartReceiveSms();
                        }
                        else
                        {
                            Main.CloseSplash();
                            MessageBox.Show("I dati non sono stati inviati." + System.Environment.NewLine + "Contattare l'amministratore del sistema.", "Attenzione", MessageBoxButtons.OK);
                        }
                    }
                    else
                    {
                        if (this.Main.InviaSMS(null, TipoCertificato.Malattia, TipoServizio.SUBMIT))
                        {
                            // For an existing record, the update runs before the splash closes.
                            DBAccess.UpdateCertMalattia(crt, true, this.Main.IdCert);
                            Main.CloseSplash();
                            MessageBox.Show("I dati sono stati inviati." + System.Environment.NewLine + "A breve riceverà un messaggio di esito.", "Informazione", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            this.Main.StartReceiveSms();
                        }
                        else
                        {
                            Main.CloseSplash();
                            MessageBox.Show("I dati non sono stati inviati." + System.Environment.NewLine + "Contattare l'amministratore del sistema.", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            // On this path receiving starts even after a failed send.
                            this.Main.StartReceiveSms();
                        }
                    }
                }
                // Runs whether or not validation passed, so this screen is left in both cases. An
                // exception skips it.
                this.Main.GoHome();
            }
            catch (SendMedException ex)
            {
                _logger.EnqueueLog(new LogEntry(DateTime.Now, "Main.InviaCert", ex.Message + " " + ex.ErrorCode));
            }
            catch (Exception ex)
            {
                _logger.EnqueueLog(new LogEntry(DateTime.Now, "Main.InviaCert", ex.Message));
            }
        }

        public override void ClearCert()
        {
            tBCognomeDelegato.Clear();
            tBNomeDelegato.Clear();
            cBCAPDelegato.SelectedIndex = -1;
            cBCAP.SelectedIndex = -1;
            // Clearing a non-empty town raises its TextChanged handler, which rebinds the CAP list
            // for an empty name after the -1 resets above. The final CAP state therefore comes
            // from those rebinds.
            tBComuneDelegato.Clear();
            tBComuneResidenza.Clear();
            tBNumDelegato.Clear();
            tbNumResidenza.Clear();
            tBProvDelegato.Clear();
            tBProvResidenza.Clear();
            tBViaDelegato.Clear();
            tBViaResidenza.Clear();
            txtCF.Clear();
            txtCognome.Clear();
            // Clear returns the masked boxes to their blank text, which VerificaDati detects
            // through DateMask.
            txtDataAmmalatoEnd.Clear();
            txtDataAmmalatoStart.Clear();
            txtDataNascita.Clear();
            txtLuogoNascita.Clear();
            txtNome.Clear();
            txtCodTesseraSanitaria.Clear();
            txtNumCertificato.Clear();
            txtPvNascita.Clear();
            // Only the number box is hidden here; its frame controls are hidden further down.
            txtNumCertificato.Visible = false;
            // Doctor fields are refilled from row 0 of CredenzialiMedico rather than cleared, so
            // that table needs at least one row.
            txtNomeMedico.Text = this.Main.CredenzialiMedico.Rows[0]["Nome"].ToString();
            txtCognomeMedico.Text = this.Main.CredenzialiMedico.Rows[0]["Cognome"].ToString();
            txtIscrizioneOrdineMedico.Text = this.Main.CredenzialiMedico.Rows[0]["IscrizioneAlbo"].ToString();
            txtProvAlbo.Text = this.Main.CredenzialiMedico.Rows[0]["ProvAlbo"].ToString();
            tBAslAppartenenza.Text = this.Main.CredenzialiMedico.Rows[0]["ASLAppartenenza"].ToString();
            tBRegione.Text = this.Main.CredenzialiMedico.Rows[0]["CodiceRegione"].ToString();
            txtCodice1.Clear();
            // Comes from Main.IdMedico, which the save, send, cancel and correct paths set from
            // this same box.
            txtCfMedico.Text = this.Main.IdMedico;
            txtData.Clear();
            txtLuogo.Clear();
            PictureBox2.Visible = false;
            Label1.Visible = false;
            PictureBox1.Visible = false;
            optM.Checked = true;
            rBInizio.Checked = true;
            cmbAslAppartenenza.SelectedValue = 0;
            cBRamo.SelectedValue = 0;
            // Same reset as DisableICD9ComboBox.
            cBPatologia.SelectedValue = -1;
            cBPatologia.Enabled = false;
            // If the box was checked, its handler disables the delegate group and clears the
            // delegate fields again.
            cBDelegato.Checked = false;
            tBDescrizionePatologia.Clear();

            // Hidden so that a blank form does not offer cancel or correct; ReloadCert shows
            // bAnnulla again for a numbered certificate.
            bAnnulla.Visible = false;
            bRettifica.Visible = false;
        }

        /// <summary>
        /// Loads a stored certificate into the form and sets the button states from its stored
        /// flags.
        /// </summary>
        public override void ReloadCert(string cert, string medico)
        {
            ArrayList certificatoMalattia = null;
            try
            {
                this.Main.IdCert = cert;
                // Clearing runs after IdCert is set and before loading, so the delegate box starts
                // unchecked and is checked again only when a delegate surname is stored.
                this.ClearCert();
                // Loads the record by doctor code and certificate id.
                certificatoMalattia = DBAccess.LoadCertificato(medico, cert, TipoCertificato.Malattia);

                // LoadCertificato returns a positional list. Every index below is tied to that
                // order, and an index past the end throws.
                txtNumCertificato.Text = certificatoMalattia[0].ToString();

                txtCognome.Text = certificatoMalattia[1].ToString();
                txtNome.Text = certificatoMalattia[2].ToString();
                // Any stored value other than "M", including an empty one, selects optF.
                if (certificatoMalattia[3].ToString() == "M")
                    optM.Checked = true;
                else
                    optF.Checked = true;
                txtCF.Text = certificatoMalattia[4].ToString();
                // Stored dates go into masked boxes, so they read back as entered only if they fit
                // "00/00/0000".
                txtDataNascita.Text = certificatoMalattia[5].ToString();
                txtLuogoNascita.Text = certificatoMalattia[6].ToString();
                txtPvNascita.Text = certificatoMalattia[7].ToString();
                txtCodTesseraSanitaria.Text = certificatoMalattia[8].ToString();
                // The raw object is assigned, not its text, so it must match the type of the ASL
                // "Codice" column.
                cmbAslAppartenenza.SelectedValue = certificatoMalattia[9];

                // This stored code is read again by SelectValuesFromICD9 below, before selecting
                // the pathology overwrites txtCodice1.
                txtCodice1.Text = certificatoMalattia[10].ToString();
                tBDescrizionePatologia.Text = certificatoMalattia[11].ToString();

                txtLuogo.Text = certificatoMalattia[12].ToString();
                txtData.Text = certificatoMalattia[13].ToString();
                txtCognomeMedico.Text = certificatoMalattia[14].ToString();
                txtNomeMedico.Text = certificatoMalattia[15].ToString();
                txtIscrizioneOrdineMedico.Text = certificatoMalattia[16].ToString();

                // Items 17 and 19 drive the Save and Send buttons. Any value at 17 disables both;
                // without one (a value at 19 alone, or both empty) both are enabled, whatever the
                // certificate shown before left them.
                if (!String.IsNullOrEmpty(certificatoMalattia[19].ToString()) && !string.IsNullOrEmpty(certificatoMalattia[17].ToString()))
                {
                    this.Main.SetCmdSalvaCertAbility(false);
                    this.Main.SetCmdInviaCertAbility(false);
                }
                if (String.IsNullOrEmpty(certificatoMalattia[19].ToString()) && !string.IsNullOrEmpty(certificatoMalattia[17].ToString()))
                {
                    this.Main.SetCmdSalvaCertAbility(false);
                    this.Main.SetCmdInviaCertAbility(false);
                }
                if (string.IsNullOrEmpty(certificatoMalattia[17].ToString()))
                {
                    this.Main.SetCmdSalvaCertAbility(true);
                    this.Main.SetCmdInviaCertAbility(true);
                }

                // Uses the medico argument, not Main.IdMedico.
                txtCfMedico.Text = medico;
                txtProvAlbo.Text = certificatoMalattia[20].ToString();
                tBRegione.Text = certificatoMalattia[21].ToString();
                tBAslAppartenenza.Text = certificatoMalattia[22].ToString();

                tBViaResidenza.Text = certificatoMalattia[23].ToString();
                tbNumResidenza.Text = certificatoMalattia[24].ToString();
                tBProvResidenza.Text = certificatoMalattia[25].ToString();
                tBComuneResidenza.Text = certificatoMalattia[26].ToString();
                // Assigning the town above fired tBComuneResidenza_TextChanged and rebound cBCAP,
                // so the CAP can only be picked after it.
                cBCAP.SelectedValue = certificatoMalattia[27].ToString();

                tBCognomeDelegato.Text = certificatoMalattia[28].ToString();
                // The delegate box is checked only for a non-empty surname. Checking it enables
                // the group before the other delegate fields are filled.
                if (!String.IsNullOrEmpty(tBCognomeDelegato.Text))
                    cBDelegato.Checked = true;
                tBNomeDelegato.Text = certificatoMalattia[29].ToString();
                tBViaDelegato.Text = certificatoMalattia[30].ToString();
                tBNumDelegato.Text = certificatoMalattia[31].ToString();
                tBProvDelegato.Text = certificatoMalattia[32].ToString();
                tBComuneDelegato.Text = certificatoMalattia[33].ToString();
                // Same order as for residence: the town assignment rebound cBCAPDelegato, so the
                // CAP comes after it.
                cBCAPDelegato.SelectedValue = certificatoMalattia[34].ToString();

                txtDataAmmalatoStart.Text = certificatoMalattia[35].ToString();
                txtDataAmmalatoEnd.Text = certificatoMalattia[36].ToString();

                // Any value other than "Iniz" or "Cont" selects Ricaduta.
                if (certificatoMalattia[37].ToString() == "Iniz")
                    rBInizio.Checked = true;
                else if (certificatoMalattia[37].ToString() == "Cont")
                    rBContinuazione.Checked = true;
                else
                    rBRicaduta.Checked = true;

                // Trim strips any surrounding spaces from the stored code before the lookup.
                DataTable dt = DBAccess.SelectValuesFromICD9(txtCodice1.Text.Trim());

                // Setting the branch raises cBRamo_SelectedValueChanged, which rebinds cBPatologia
                // and clears its choice, so the pathology must be set after it. Both need
                // SelectValuesFromICD9 to return a row for the stored code; an empty table throws
                // and the rest of the reload is skipped.
                cBRamo.SelectedValue = dt.Rows[0].ItemArray[0];
                // Selecting the pathology raises cBPatologia_SelectedValueChanged, which rewrites
                // txtCodice1 from SelectCodiceCompleto.
                cBPatologia.SelectedValue = dt.Rows[0].ItemArray[1];

                // Item 0 is the certificate number just copied into txtNumCertificato.
                if (!String.IsNullOrEmpty(certificatoMalattia[0].ToString()))
                {
                    bAnnulla.Visible = true;
                    bRettifica.Visible = false;
                    
                    // Items 41 and 42 must be text Convert.ToBoolean accepts, "True" or "False" in
                    // any case; other text throws FormatException.
                    bAnnulla.Enabled = !(Convert.ToBoolean(certificatoMalattia[41].ToString()));
                    bRettifica.Enabled = !(Convert.ToBoolean(certificatoMalattia[42].ToString()));
                }
                // Any value other than "Amb" selects the home visit.
                if (certificatoMalattia[43].ToString() == "Amb")
                    rbAmb.Checked = true;
                else
                    rBDom.Checked = true;

                if (!String.IsNullOrEmpty(txtNumCertificato.Text))
                {
                    VisibleNumeroCertificato();
                    this.Main.EnableVisualControl("btnPrint", true);
                }
                else
                {
                    HideNumeroCertificato();
                    this.Main.EnableVisualControl("btnPrint", false);
                }

                // A disabled Annulla button shows the number struck through and turns printing
                // off, overriding the print state set just above.
                if (!bAnnulla.Enabled)
                {
                    // A struck-through Courier New font marks the number; the other branch
                    // restores Microsoft Sans Serif 9.
                    System.Drawing.Font mFont = new System.Drawing.Font("Courier New", 9, System.Drawing.FontStyle.Strikeout, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    txtNumCertificato.Font = mFont;
                    this.Main.EnableVisualControl("btnPrint", false);
                }
                else
                {
                    System.Drawing.Font mFont = new System.Drawing.Font("Microsoft Sans Serif", 9, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    txtNumCertificato.Font = mFont;
                }
            }
            catch (SendMedException ex)
            {
                _logger.EnqueueLog(new LogEntry(DateTime.Now, "Main.ReloadCertInvalidi", ex.Message + " " + ex.ErrorCode));
                MessageBox.Show("ReloadCertInvalidi: " + ex.ErrorCode, "Errore", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            catch (Exception ex)
            {
                _logger.EnqueueLog(new LogEntry(DateTime.Now, "Main.ReloadCertInvalidi", ex.Message));
                MessageBox.Show("Main.ReloadCertInvalidi: " + ex.Message, "Errore", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Starts input at the place of issue, the first field VerificaDati checks.
        /// </summary>
        private void UCNuovoCertificatoMalattia_Load(object sender, EventArgs e)
        {
            txtLuogo.Focus();
        }

        private void bAnnulla_Click(object sender, EventArgs e)
        {
            // Nothing happens unless the user confirms with OK.
            if (MessageBox.Show("Si sta procedendo con l'Annullamento del Certificato, Continuare? ", "Attenzione", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.OK)
            {
                try
                {
                    VisualCert ct = this.GetVisualCert();
                    string FieldDelimiter = System.Configuration.ConfigurationManager.AppSettings["FIELDDELIMITER"];
                    // Replaces Main.IdCert with the stored id; an empty result ends the handler
                    // with a message.
                    this.Main.IdCert = DBAccess.ExistCertificato(this.Main.IdCert, TipoCertificato.Malattia);

                    if (string.IsNullOrEmpty(this.Main.IdCert))
                    {
                        MessageBox.Show("Il certificato che si sta tentando di Annullare non esiste", "Informazione", MessageBoxButtons.OK);
                        return;
                    }
                    if ((string.IsNullOrEmpty(txtNumCertificato.Text)) == false)
                    {
                        this.Main.DatiStr = txtNumCertificato.Text + FieldDelimiter;
                    }
                    VisualCert crt = GetVisualCert();
                    Encryption crypto = new Encryption();
                    // Cancellation payload: optional number, encrypted tax code, issue date and
                    // doctor code, in that order.
                    this.Main.DatiStr = this.Main.DatiStr
                                                           + crypto.RijndaelEncrypt(crt.CF) + FieldDelimiter
                                                           + crt.Data + FieldDelimiter
                                                           + crt.CfMedico;

                    this.Main.IdMedico = txtCfMedico.Text;
                    // Both steps must succeed. If MostraListaProcessi refuses, the failure message
                    // appears; if the PIN step refuses, no message is shown and the button keeps
                    // its state.
                    if (this.Main.MostraListaProcessi())
                    {
                        if (this.Main.InsertPinProcedure())
                        {
                            // Blocks the UI thread for 2.5 seconds between the PIN step and
                            // sending.
                            Thread.Sleep(2500);
                            // ANNULL selects the cancellation service for the same certificate
                            // type.
                            bool result = this.Main.InviaSMS(null, TipoCertificato.Malattia, TipoServizio.ANNULL);

                            Main.CloseSplash();
                            if (result)
                            {
                                // After a successful request the button stays disabled; every
                                // failure path re-enables it.
                                DBAccess.UpdateAnnullability(this.Main.IdCert, true);
                                MessageBox.Show("E' stata inoltrata la richiesta di Annullamento per il certificato " + txtNumCertificato.Text + System.Environment.NewLine + "A breve riceverà un messaggio di esito ", "Informazione", MessageBoxButtons.OK);
                                bAnnulla.Enabled = false;
                            }
                            else
                            {
                                MessageBox.Show("Il certificato non è stato Annullato!", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                bAnnulla.Enabled = true;
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("Il certificato non è stato Annullato!", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        bAnnulla.Enabled = true;
                    }
                }
                catch (Exception ex)
                {
                    _logger.EnqueueLog(new LogEntry(DateTime.Now, "SendMedClient.bAnnulla_Click", ex.Message));
                }
                finally
                {
                    // Also runs after the early return for a missing certificate. On every exit
                    // path, receiving is restarted if it is not already running and the splash is
                    // closed.
                    this.ResumeLayout();
                    if (!Main.receiving)
                        this.Main.StartReceiveSms();
                    Main.CloseSplash();
                }
            }
        }

        private void bRettifica_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Si sta procedendo con la Rettifica del Certificato, Continuare? ", "Attenzione", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.OK)
            {
                try
                {
                    VisualCert ct = this.GetVisualCert();
                    string FieldDelimiter = System.Configuration.ConfigurationManager.AppSettings["FIELDDELIMITER"];

                    // Same lookup as cancellation: IdCert becomes the stored id, and a missing one
                    // ends the handler with a message.
                    this.Main.IdCert = DBAccess.ExistCertificato(this.Main.IdCert, TipoCertificato.Malattia);

                    if (string.IsNullOrEmpty(this.Main.IdCert))
                    {
                        MessageBox.Show("Il certificato che si sta tentando di Rettificare non esiste", "Informazione", MessageBoxButtons.OK);
                        return;
                    }
                    if ((string.IsNullOrEmpty(txtNumCertificato.Text)) == false)
                    {
                        this.Main.DatiStr = txtNumCertificato.Text + FieldDelimiter;
                    }
                    VisualCert crt = GetVisualCert();
                    Encryption crypto = new Encryption();
                    // Same layout as the cancellation payload. After success the button stays
                    // disabled; a failure leaves it as it was.
                    this.Main.DatiStr = this.Main.DatiStr
                                                           + crypto.RijndaelEncrypt(crt.CF) + FieldDelimiter
                                                           + crt.Data + FieldDelimiter
                                                           + crt.CfMedico;

                    this.Main.IdMedico = txtCfMedico.Text;

                    if (this.Main.MostraListaProcessi())
                    {
                        // Unlike cancellation, no pause comes between the PIN step and sending.
                        if (this.Main.InsertPinProcedure())
                        {
                            // RETTIF selects the correction service.
                            bool result = this.Main.InviaSMS(null, TipoCertificato.Malattia, TipoServizio.RETTIF);
                            Main.CloseSplash();

                            if (result)
                            {
                                // UpdateRettificability marks the correction for this IdCert.
                                DBAccess.UpdateRettificability(this.Main.IdCert, true);
                                MessageBox.Show("Il certificato è stato Rettificato!", "Informazione", MessageBoxButtons.OK);
                                bRettifica.Enabled = false;
                            }
                            else
                                MessageBox.Show("Il certificato non è stato Rettificato!", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    else
                        MessageBox.Show("Il certificato non è stato Rettificato!", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                catch (Exception ex)
                {
                    _logger.EnqueueLog(new LogEntry(DateTime.Now, "SendMedClient.bRettifica_Click", ex.Message));
                }
                finally
                {
                    // Same cleanup as cancellation: on every exit path receiving restarts if
                    // stopped, and the splash is closed.
                    this.ResumeLayout();
                    if (!Main.receiving)
                        this.Main.StartReceiveSms();
                    Main.CloseSplash();
                }
            }
        }

        private void tBComuneResidenza_TextChanged(object sender, EventArgs e)
        {
            // Runs on every change of the town text and queries CAPs for the ConvertCity form.
            // Rebinding replaces any CAP already chosen.
            cBCAP.DataSource = DBAccess.SelectCAPSpecifico(ConvertCity(tBComuneResidenza.Text));
            cBCAP.ValueMember = "CAP";
            cBCAP.DisplayMember = "CAP";
        }

        private void tBComuneDelegato_TextChanged(object sender, EventArgs e)
        {
            // Same behaviour as the residence list, applied to the delegate town; an empty town
            // text queries with an empty name.
            cBCAPDelegato.DataSource = DBAccess.SelectCAPSpecifico(ConvertCity(tBComuneDelegato.Text));
            cBCAPDelegato.ValueMember = "CAP";
            cBCAPDelegato.DisplayMember = "CAP";
        }

        /// <summary>
        /// Snapshot of the form. Each call reads the controls as they are at that moment.
        /// </summary>
        private VisualCert GetVisualCert()
        {
            VisualCert ct = new VisualCert();
            ct.NumCertificato = txtNumCertificato.Text;
            ct.Luogo = txtLuogo.Text;
            ct.Data = txtData.Text;
            ct.CognomeMedico = txtCognomeMedico.Text;
            ct.NomeMedico = txtNomeMedico.Text;
            ct.CfMedico = txtCfMedico.Text;
            ct.IscrizioneOrdineMedico = txtIscrizioneOrdineMedico.Text;
            ct.ProvAlbo = txtProvAlbo.Text;
            ct.Regione = tBRegione.Text;
            ct.ASLAppartenzaMedico = tBAslAppartenenza.Text;

            ct.DataAmmalatoStart = txtDataAmmalatoStart.Text;
            ct.DataAmmalatoEnd = txtDataAmmalatoEnd.Text;
            // PrintAttestato and ReloadCert compare against the codes "Iniz", "Cont" and "Rica",
            // so all three places must use the same spelling.
            if (rBInizio.Checked)
                ct.Trattamento = "Iniz";
            else if (rBContinuazione.Checked)
                ct.Trattamento = "Cont";
            else
                ct.Trattamento = "Rica";
            // "Amb" and "Dom" must likewise match ReloadCert's test on the stored visit type.
            if (rbAmb.Checked)
                ct.TipoVisita = "Amb";
            else
                ct.TipoVisita = "Dom";

            // Ramo is the branch text because ValueMember is "Ramo".
            if (cBRamo.SelectedValue != null)
                ct.Ramo = cBRamo.SelectedValue.ToString();
            else
                ct.Ramo = "";
            // With no selection Patologia is left unset, while Ramo gets an empty string.
            if (cBPatologia.SelectedValue != null)
                ct.Patologia = cBPatologia.SelectedValue.ToString();
            // CodiceNosologico is taken from the read-only code box as it stands, with no new
            // lookup.
            ct.CodiceNosologico = txtCodice1.Text;
            ct.DescrPatologia = tBDescrizionePatologia.Text;

            ct.Cognome = txtCognome.Text;
            ct.Nome = txtNome.Text;
            // optF is assumed whenever optM is unchecked.
            if (optM.Checked)
                ct.Sesso = "M";
            else
                ct.Sesso = "F";
            ct.CF = txtCF.Text;
            ct.DataNascita = txtDataNascita.Text;
            ct.LuogoNascita = txtLuogoNascita.Text;
            ct.PvNascita = txtPvNascita.Text;
            ct.TesseraSanitaria = txtCodTesseraSanitaria.Text;
            // With no ASL selected, AslAppartenenza keeps whatever a new VisualCert holds.
            if (cmbAslAppartenenza.SelectedValue != null)
                ct.AslAppartenenza = cmbAslAppartenenza.SelectedValue.ToString();
            ct.ViaResidenza = tBViaResidenza.Text;
            ct.NumResidenza = tbNumResidenza.Text;
            // A missing house number is stored as "snc".
            if (string.IsNullOrEmpty(ct.NumResidenza))
                ct.NumResidenza = "snc";
            // Street plus number must reach four characters; a shorter pair gets a leading "0" on
            // the number. Example: street "RM" with number "5" gives "05", and an empty street
            // with no number gives "0snc".
            if (ct.ViaResidenza.Length + ct.NumResidenza.Length < 4)
                ct.NumResidenza = "0" + ct.NumResidenza;
            ct.ProvResidenza = tBProvResidenza.Text;
            ct.ComuneResidenza = tBComuneResidenza.Text;
            // Needs a CAP chosen. With none selected, SelectedValue is null and this throws
            // NullReferenceException.
            ct.CAP = cBCAP.SelectedValue.ToString();
            // Delegate fields are filled only while the box is checked; otherwise they keep
            // whatever a new VisualCert holds.
            if (cBDelegato.Checked)
            {
                ct.NomeDelegato = tBNomeDelegato.Text;
                ct.CognomeDelegato = tBCognomeDelegato.Text;
                ct.ViaDelegato = tBViaDelegato.Text;
                ct.NumDelegato = tBNumDelegato.Text;
                if (string.IsNullOrEmpty(ct.NumDelegato))
                    ct.NumDelegato = "snc";
                // Same padding rule as for the residence: street "VIA" with number "1" totals four
                // characters and stays "1".
                if (ct.ViaDelegato.Length + ct.NumDelegato.Length < 4)
                    ct.NumDelegato = "0" + ct.NumDelegato;
                ct.ProvDelegato = tBProvDelegato.Text;
                ct.ComuneDelegato = tBComuneDelegato.Text;
                // A checked box with no delegate CAP chosen throws NullReferenceException here.
                ct.CAPDelegato = cBCAPDelegato.SelectedValue.ToString();
            }
            return ct;
        }

        /// <summary>
        /// Formats "number, street" for the PDF, using "snc" for a missing number: ("12", "VIA
        /// ROMA") gives "12, VIA ROMA".
        /// </summary>
        private string GetIndirizzoForPrint(string numero, string via)
        {
            string result = string.Empty;
            if (string.IsNullOrEmpty(numero))
            {
                numero = "snc";
            }
            // A null street adds nothing, so ("", null) gives "snc, ".
            result = result + numero + ", " + via;

            return result;
        }

        #endregion

        private void cBEstero_CheckedChanged(object sender, EventArgs e)
        {
            // A birth abroad fixes the province to "EE" and locks the field; unchecking empties it
            // for manual entry.
            if (cBEstero.Checked)
            {
                txtPvNascita.Text = "EE";
                txtPvNascita.Enabled = false;
            }
            else
            {
                txtPvNascita.Text = "";
                txtPvNascita.Enabled = true;
            }
        }
        #endregion

        /// <summary>
        /// Sets only Enabled; visibility stays as ReloadCert or ClearCert left it.
        /// </summary>
        public void EnableAnnullaButton(bool isEnabled)
        {
            bAnnulla.Enabled = isEnabled;
        }

        /// <summary>
        /// Same for the correction button; visibility is not touched.
        /// </summary>
        public void EnableRettificaButton(bool isEnabled)
        {
            bRettifica.Enabled = isEnabled;
        }

        private void textBox3_TextChanged(object sender, EventArgs e)
        {

        }
    }
}
