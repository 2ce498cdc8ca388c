/*
 * Runs the SendMed main window. One user control at a time sits in PContainer, and the toolbar
 * panels switch between the home menu and the certificate menu. Main_Load refuses to start unless
 * the local database opens, the listed programs are ended, a modem port is found and doctor data
 * exist. A certificate goes out as SMS parts through UtilityLib.JSMComunication after a PIN
 * dialog, and bwReceiver polls the SIM for the reply, which GestisciResponse turns into database
 * updates and messages. The PIN, doctor id, certificate id and DatiStr are shared fields that
 * InviaSMS checks, and the static receiving flag ends the polling loop.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Data;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Security.Authentication;

using DataType;

namespace SendMedClient
{
    public partial class Main : Form
    {
        #region ProcessWindow

        // no close button
        private const int CP_NOCLOSE_BUTTON = 0x200;

        /// <summary>
        /// Adds the Win32 CS_NOCLOSE class style (0x200) to the window class. This disables the
        /// Close item of the system menu and the title-bar close button, so the form is left
        /// through cmdExit, whose handler also asks the receive worker to cancel.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams myCp = base.CreateParams;
                myCp.ClassStyle = myCp.ClassStyle | CP_NOCLOSE_BUTTON;
                return myCp;
            }
        }

        #endregion

        #region Public Property

        /// <summary>
        /// Read from the application settings on every access, so a value saved and refreshed in
        /// the config is seen at once. InviaSMS reads the same NUM_JSM_SERVER key directly as the
        /// send destination.
        /// </summary>
        public string DestinazioneSms
        {
            get { return ConfigurationManager.AppSettings["NUM_JSM_SERVER"]; }
        }

        /// <summary>
        /// Holds the certificate text that InviaSMS splits into SMS parts when it is given no ready
        /// list. InviaSMS empties it in its finally block after every attempt, so it has to be set
        /// again before each send.
        /// </summary>
        public string DatiStr
        {
            get { return _datiStr; }
            set { _datiStr = value; }
        }

        /// <summary>
        /// Backs the doctor id that InviaSMS requires to be non-empty. GestisciResponse empties the
        /// field after each handled reply except one whose Esito contains CIFRATURAERRATA, so it
        /// must be set again before the next send.
        /// </summary>
        public string IdMedico
        {
            get { return _idMedico; }
            set { _idMedico = value; }
        }

        /// <summary>
        /// InviaSMS sends only while this is non-empty. cmdAnnullaCert_Click, Main_Load and
        /// NuovoCertificato empty it, and RigeneraStringaCertificato sets it to the certificate id
        /// before a resend.
        /// </summary>
        public string IdCert
        {
            get { return _idCert; }
            set { _idCert = value; }
        }

        public UCLogin UcLogin
        {
            get { return _ucLogin; }
            set { _ucLogin = value; }
        }

        /// <summary>
        /// Built lazily on first read, with this form and the shared logger, so readers never get
        /// null; Main_Load is the first reader. Assigning null through the setter makes the next
        /// read build a fresh control.
        /// </summary>
        public UCNuovoCertificatoInvalidi UcNuovoCertificatoInvalidi
        {
            get 
            {
                if(_ucNuovoCertificatoInvalidi == null)
                    _ucNuovoCertificatoInvalidi = new UCNuovoCertificatoInvalidi(this, _logger);
    
                return _ucNuovoCertificatoInvalidi;
            }
            set { _ucNuovoCertificatoInvalidi = value; }
        }

        /// <summary>
        /// No lazy creation here: the constructor builds this control, so it is non-null unless a
        /// caller assigns null through the setter.
        /// </summary>
        public UCNuovoCertificatoMalattia UcNuovoCertificatoMalattia
        {
            get { return _ucNuovoCertificatoMalattia; }
            set { _ucNuovoCertificatoMalattia = value; }
        }

        /// <summary>
        /// Filled in Main_Load from FIELDDELIMITER, with "#" as the default.
        /// RigeneraStringaCertificato reads the setting again itself instead of using this field.
        /// </summary>
        public string FieldDelimiter
        {
            get { return _fieldDelimiter; }
            set { _fieldDelimiter = value; }
        }

        public bool IsDataDocumentoValid
        {
            get { return _isDataDocumentoValid; }
            set { _isDataDocumentoValid = value; }
        }

        /// <summary>
        /// cmdInfoMedico_Click replaces this after the doctor data dialog saves, by reloading from
        /// DBAccess.GetPPMedico for the logged-in doctor.
        /// </summary>
        public DataTable CredenzialiMedico
        {
            get { return _credenzialiMedico; }
            set { _credenzialiMedico = value; }
        }

        #endregion

        #region Private Var

        /// <summary>
        /// Usata per il logging dell'applicazione
        /// </summary>
        private static UtilityLib.LoggerMT _logger = null;

        /// <summary>
        /// Pin usato nell'invio dei dati al centro servizi
        /// </summary>
        string pinMedico;
        string idPin;

        /// <summary>
        /// Stringa contenente i dati di un certificato
        /// </summary>
        private string _datiStr = null;

        /// <summary>
        /// Variabili contenenti l'id medico loggato e l'id del certificato in uso
        /// </summary>
        private string _idMedico = null;
        private string _idCert = null;

        // Controlli che permettono l'inserimento dati
        UCLogin _ucLogin = null;
        /// <summary>
        /// Created on demand by the UcNuovoCertificatoInvalidi getter. The Malattia control below
        /// is created directly by the constructor instead.
        /// </summary>
        UCNuovoCertificatoInvalidi _ucNuovoCertificatoInvalidi = null;
        UCNuovoCertificatoMalattia _ucNuovoCertificatoMalattia = null;

        /// <summary>
        /// Variabile usata come delimitatore per i campi di un sms.
        /// </summary>
        private string _fieldDelimiter = null;

        bool _isDataDocumentoValid = false;

        /// <summary>
        /// Variabile che contiene i parametri di connessione del medico loggato
        /// </summary>
        DataTable _credenzialiMedico = null;

        /// <summary>
        /// Variabile che identifica lo stato di attesa di una risposta.
        /// </summary>
        public volatile static bool receiving = true;

        string ip = string.Empty;
        string port = string.Empty;

        #endregion

        #region Costructor

        /// <summary>
        /// The logger is created and configured before the two user controls because each receives
        /// it in its constructor. InitForm runs first and only sets the icon, the background and
        /// the tooltips. The login control is the first control placed in PContainer.
        /// </summary>
        public Main()
        {
            InitializeComponent();
            this.InitForm();

            _logger = new UtilityLib.LoggerMT();
            this.InitLogger();

            this._ucLogin = new UCLogin(this, _logger);
            this._ucNuovoCertificatoMalattia = new UCNuovoCertificatoMalattia(this, _logger);

            this.AddControls2PContainer(this.UcLogin);
        }

        #endregion

        #region Private Method

        /// <summary>
        /// Sets the icon and the background image from resources; the designer sets the same
        /// background. Then it attaches the button tooltips.
        /// </summary>
        private void InitForm()
        {
            this.Icon = Properties.Resources.icona;
            this.BackgroundImage = global::SendMedClient.Properties.Resources.abstract_background_green;

            InitToolTipBtn();
        }

        /// <summary>
        /// Two settings drive the log. A missing or empty LOGPATH gives the relative path
        /// LOG\log.txt. A LOGSIZE that doesn't parse as an int, a missing one included, gives
        /// 52428800 bytes, which is 50 × 1024 × 1024. A LOGSIZE of "0" parses and is kept as 0.
        /// </summary>
        private void InitLogger()
        {
            // Inizializzo il logger
            string logFilePath = ConfigurationManager.AppSettings["LOGPATH"];

            if (string.IsNullOrEmpty(logFilePath))
            {
                logFilePath = @"LOG\log.txt";
            }

            _logger.PathFile = logFilePath;

            string tmpLogSize = ConfigurationManager.AppSettings["LOGSIZE"];
            int logSize = 0;

            if (!int.TryParse(tmpLogSize, out logSize))
            {
                logSize = 52428800;
            }

            _logger.LogSize = logSize;
        }

        /// <summary>
        /// Clearing before adding keeps exactly one control in PContainer, which ActiveCertificato
        /// depends on by reading Controls[0]. Controls.Clear detaches the previous control without
        /// disposing it, so the cached user controls can be shown again later.
        /// </summary>
        public void AddControls2PContainer(UserControl Uc)
        {
            //Aggiungo il nuovo controllo al contenitore principale
            PContainer.Controls.Clear();
            PContainer.Controls.Add(Uc);
        }

        /// <summary>
        /// Removes the control only if it is present. Passing null, or a control that sits
        /// elsewhere, leaves the container unchanged.
        /// </summary>
        private void RemoveControls2PContainer(UserControl Uc)
        {
            if (PContainer.Controls.Contains(Uc))
                PContainer.Controls.Remove(Uc);
        }

        /// <summary>
        /// Shows the PIN dialog modally; the typed PIN reaches pinMedico through getPinEvent, which
        /// logIn_getPinEvent handles. The method returns true only for DialogResult.OK, after the
        /// receive worker has finished. A SendMedException is logged and gives false. Any other
        /// exception propagates to the caller, while the finally block still closes the splash and
        /// resumes layout.
        /// </summary>
        public bool InsertPinProcedure()
        {
            bool ret = false;
            this.SuspendLayout();
            try
            {
                // Chiamo la form per la digitazione del pin
                InserimentoPin inPin = new InserimentoPin();
                // aggiungo l'evento per il recupero del pin
                inPin.getPinEvent += new GetPin(logIn_getPinEvent);
                // mostro la dialog modalmente
                DialogResult dr = inPin.ShowDialog(this);

                // Se il risultato della digitazione è ok...
                if (dr.Equals(DialogResult.OK))
                {
                    // The splash starts and receiving stops only after a PIN was confirmed. On
                    // cancel nothing changes. The reply worker ends its poll of the modem before
                    // the send uses the port.
                    StartSplash();
                    StopReceiveSms();
                    // IsBusy turns false only once the worker's completion has been posted back to
                    // this thread, so the loop pumps messages with Application.DoEvents. Without
                    // that pumping, a worker started from this thread would never be seen as
                    // finished and the loop would not end. The 50 ms sleep paces the checks.
                    while (bwReceiver.IsBusy)
                    {
                        Application.DoEvents();
                        Thread.Sleep(50);
                    }
                    ret = true;
                }
                else
                {
                    MessageBox.Show("Non è stato inserito nessun pin," + Environment.NewLine + " L'operazione è stata Annullata!", "Informazione", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (UtilityLib.SendMedException ex)
            {
                // Se e' stato sollevato un SendMedException
                _logger.EnqueueLog(new UtilityLib.LogEntry(DateTime.Now, "SendMedClient.InsertPinProcedure", ex.Message + " " + ex.ErrorCode));
            }
            finally 
            {
                // Runs on every path, a confirmed PIN included, so the splash opened above is
                // closed before the caller goes on to send.
                CloseSplash();
                this.ResumeLayout();
            }

            return ret;
        }
        #endregion

        #region Event

        /// <summary>
        /// Sending passes through three gates in order: VerificaDati on the active certificate,
        /// MostraListaProcessi to end the listed programs, then the PIN dialog. Only when all three
        /// pass does the active control's InviaCert run. Refusing the process list shows the
        /// not-sent message, while a cancelled PIN gets its own message inside InsertPinProcedure.
        /// Exceptions are only logged, with no message box.
        /// </summary>
        private void cmdInviaCert_Click(object sender, EventArgs e)
        {
            try
            {
                if (ActiveCertificato.VerificaDati())
                {
                    // Tutti i campi richiesti sono stati riempiti
                    if (this.MostraListaProcessi())
                    {
                        if (InsertPinProcedure())
                        {
                            this.ActiveCertificato.InviaCert();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Il certificato non è stato inviato!", "Informazione", MessageBoxButtons.OK);
                    }
                    
                }
                else
                {
                    // Non tutti i campi sono statti inseriti
                    // verifica in loco...
                }
            }
            catch (UtilityLib.SendMedException ex)
            {
                _logger.EnqueueLog(new UtilityLib.LogEntry(DateTime.Now, "SendMedClient.cmdInviaCert_Click", ex.Message + " " + ex.ErrorCode));
            }
            catch (Exception ex)
            {
                _logger.EnqueueLog(new UtilityLib.LogEntry(DateTime.Now, "SendMedClient.cmdInviaCert_Click", ex.Message));
            }
            finally
            {
                // CloseSplash runs whether or not the send threw, since InsertPinProcedure may
                // have opened the splash.
                CloseSplash();
            }

            this.ResumeLayout();
        }

        /// <summary>
        /// Viene lanciato da la view della pagina "NuovoCertificato", quando
        /// il medico ha salvato un certificato. Viene fatta partire la procedura 
        /// di stampa dell'attestato.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Old attestato PDFs are deleted first, so the new file, whose name starts with the
            // same prefix, is the one that gets opened. With NOMEPDF unset the pattern is
            // StampaAttestato*.pdf in the application startup folder. A failed deletion is only
            // logged by DeleteFiles, and printing goes on.
            try
            {
                string nomePdf = ConfigurationManager.AppSettings["NOMEPDF"];

                if (string.IsNullOrEmpty(nomePdf))
                {
                    nomePdf = "StampaAttestato";
                }

                this.DeleteFiles(nomePdf + "*" + ".pdf");

                string outPath = string.Empty;
                bool isPdfCreated = false;

                // Procedura di creazione dell'attestato e salvataggio in Pdf
                isPdfCreated = ActiveCertificato.PrintAttestato(out outPath, nomePdf);

                // When the active control reports success, the handler waits until a file exists
                // at outPath. It then hands the path to the shell, which opens it in the program
                // associated with PDF files.
                if (isPdfCreated)
                {
                    while (!File.Exists(outPath));

                    Process.Start(@outPath);
                   
                }
                else
                {
                    MessageBox.Show("Non è stato possibile stampare l'attestato!", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                _logger.EnqueueLog(new UtilityLib.LogEntry(DateTime.Now, "SendMedClient.btnStart_Click", "Non è stato possibile creare/aprire l'attestato! " + ex.Message));

                // Mostro il messaggio di errore all'utente
                MessageBox.Show("Non è stato possibile creare/aprire l'attestato!", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Visualizza il file di help
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnHelp_Click(object sender, EventArgs e)
        {

            try
            {
                // A relative name, resolved against the current directory, which need not be the
                // startup folder. A missing file goes through the throw to the catch, so the user
                // sees the VISUALIZZAPDFHELP code written as name:number.
                string strPath = @"sendmedhelp.pdf";

                if (File.Exists(strPath))
                {
                    System.Diagnostics.Process.Start(@strPath);
                }
                else
                {
                    throw (new Exception("File non trovato."));
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Non è stato possibile aprire l'help, errore interno!"
                                    + Environment.NewLine + ErrorCode.VISUALIZZAPDFHELP.ToString()
                                    + ":" + ((int)ErrorCode.VISUALIZZAPDFHELP).ToString(),
                                "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Visualizza la finestra di inserimento e/o modifica dei dati
        /// del medico rispetto all'opzione scelta nel menu della finestra
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdInfoMedico_Click(object sender, EventArgs e)
        {
            // The dialog opens in reload mode. On save, the doctor's credentials are read again so
            // a later send uses the edited values. Any other result, including an exception inside
            // MostraInserimentoDati, shows the not-saved warning.
            if (!(this.MostraInserimentoDati(true)))
            {
                MessageBox.Show("I dati inseriti non sono stati salvati!",
                    "Informazione", MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
            }
            else
            {
                MessageBox.Show("I dati inseriti sono stati salvati correttamente!",
                    "Informazione", MessageBoxButtons.OK,
                    MessageBoxIcon.Information);

                // Per precauzione, nel caso l'operatore avesse inserito un pin e poi
                // riabbia cliccato su info medico.
                this._credenzialiMedico = DBAccess.GetPPMedico(this.UcLogin.GetIdMedico());
            }
        }

        /// <summary>
        /// The certificate control is taken from the first child of PContainer. The as cast yields
        /// null when that child is the login control or any other non-certificate control. An empty
        /// container, as GoHome leaves it, makes the indexer throw ArgumentOutOfRangeException. The
        /// save, cancel, send and print handlers assume a certificate control is showing.
        /// </summary>
        public UCGenericCertificato ActiveCertificato
        {
            get
            {
                return PContainer.Controls[0] as UCGenericCertificato;
            }
        }

        /// <summary>
        /// Resets the shared send state as well as the form. With IdCert empty, a later InviaSMS
        /// refuses to send until an id is set again, and the PIN must be entered anew. Both the
        /// save and send buttons are re-enabled afterwards.
        /// </summary>
        private void cmdAnnullaCert_Click(object sender, EventArgs e)
        {
            this.IdCert = string.Empty;
            this.pinMedico = string.Empty;
            this.DatiStr = string.Empty;
            this.ActiveCertificato.ClearCert();

            this.cmdSalvaCert.Enabled = true;
            this.cmdInviaCert.Enabled = true;
        }

        /// <summary>
        /// A left click shows the creation menu under the button, at its bottom-left corner. A
        /// right press may have detached the menu in cmdNuovoCertificato_MouseDown, so it is
        /// reattached first.
        /// </summary>
        private void cmdNuovoCertificato_Click(object sender, EventArgs e)
        {
            if (cmdNuovoCertificato.ContextMenuStrip == null)
            {
                cmdNuovoCertificato.ContextMenuStrip = cmsCreaCertificato;
            }

            cmdNuovoCertificato.ContextMenuStrip.Show(cmdNuovoCertificato, new Point(0, cmdNuovoCertificato.Height));
        }

        /// <summary>
        /// Startup runs in a fixed order: title, panel layout, database, process check, modem port,
        /// doctor data, then combo setup. Each failing step closes the splash, tells the user and
        /// disposes the form. Exceptions land in the two catch blocks, which log and then do the
        /// same.
        /// </summary>
        private void Main_Load(object sender, EventArgs e)
        {
            string versione = string.Empty;
            string versioneFormatted = string.Empty;

            try
            {
                versione = ConfigurationManager.AppSettings["VERSIONECLIENTATTUALE"];
                
                if(string.IsNullOrEmpty(versione))
                {
                    versione = "10";
                }

                //visualizzo la versione
                if (versione.Length > 1)
                {
                    // The first character is followed by a dot and the rest is appended, so "10"
                    // becomes "1.0" and "123" becomes "1.23". A one-character value leaves the
                    // version empty, and the title then ends in " v.".
                    versioneFormatted = versione[0] + ".";

                    for (int i = 1; i < versione.Length; i++)
                    {
                        versioneFormatted = versioneFormatted + versione[i];
                    }
                }
                else
                {
                    versioneFormatted = string.Empty;
                }

                this.Text = this.Text + " v." + versioneFormatted;

                // Both menu panels are moved to the top-left corner, where they overlap. The
                // certificate menu stays hidden until SetpanelMenuNuovoCertificatoVisibility is
                // called.
                this.panelMenuMain.Left = 0;
                this.panelMenuMain.Top = 0;
                this.panelMenuMain.SuspendLayout();
                this.panelMenuMain.Visible = true;
                this.panelMenuMain.ResumeLayout();

                this.panelMenuNuovoCertificato.Left = 0;
                this.panelMenuNuovoCertificato.Top = 0;
                this.panelChiusura.Top = 0;

                this.panelMenuNuovoCertificato.Visible = false;

                // Reading UcNuovoCertificatoInvalidi here is what first creates that control.
                this.UcNuovoCertificatoInvalidi.panelNuovoCertificato.Visible = false;
                this.UcNuovoCertificatoMalattia.panelNuovoCertificato.Visible = false;

                this.IdCert = string.Empty;
                this.idPin = string.Empty;

                // The splash opens on its own thread and stays up through the database and process
                // checks. Each early exit below closes it before showing its message.
                StartSplash();

                DBAccess.InitDB();

                // A failed connection becomes a SendMedException carrying OPENCONNDB as
                // name:number, so the first catch shows it and disposes the form.
                if (!DBAccess.OpenConnDB())
                {
                    CloseSplash();

                    UtilityLib.SendMedException SendMedEx = new UtilityLib.SendMedException("OpenConnDB: Errore nella connessione al database locale."
                                                + Environment.NewLine + "L'applicazione SendMed non può essere avviata.");
                    SendMedEx.ErrorCode = ErrorCode.OPENCONNDB.ToString() + ":" + ((int)ErrorCode.OPENCONNDB).ToString();
                    throw (SendMedEx);
                }

                this._fieldDelimiter = ConfigurationManager.AppSettings["FIELDDELIMITER"];
                if (string.IsNullOrEmpty(this._fieldDelimiter))
                {
                    this._fieldDelimiter = "#";
                }

                // MostraListaProcessi returns false when the user declines to end the listed
                // programs. It also returns false when the check itself fails, for example when
                // the WINDEXE or TIMEXE setting is missing. In both cases startup stops.
                if (!MostraListaProcessi())
                {
                    CloseSplash();
                    
                    MessageBox.Show("Si è scelto di non terminare le altre applicazioni." + Environment.NewLine + "L'applicazione SendMed non può essere avviata.",
                                    "Informazione", MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning);

                    this.Visible = false;
                    this.Dispose();

                    return;
                }

                // Ottengo le porte disponibili al dispositivo usato
                string comPortStr = UtilityLib.JSMComunication.GetComPortAvailable();

                // Verifico che le porte ci siano
                if (string.IsNullOrEmpty(comPortStr))
                {
                    CloseSplash();

                    MessageBox.Show("Non è stato rilevato nessun dispositivo." + Environment.NewLine + "Collegare un dispositivo e riavviare l'applicazione.",
                                    "Attenzione", MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning);

                    this.Visible = false;
                    this.Dispose();

                    return;
                }
                else
                {
                    // Aggiorno il valore della porta nel file di configurazione

                    // OpenExeConfiguration -- Opens the specified client configuration file
                    Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                    // The detected port is written into the executable's config file and
                    // appSettings is refreshed, so ReceiveSms and later reads of COMPORT see it
                    // without a restart. The COMPORT key must already exist: without it
                    // Settings["COMPORT"] is null and the load ends in the general catch.
                    config.AppSettings.Settings["COMPORT"].Value = comPortStr;
                    config.AppSettings.SectionInformation.ForceSave = true;

                    // Save the configuration file.
                    config.Save(ConfigurationSaveMode.Full);

                    ConfigurationManager.RefreshSection("appSettings");
                }


                // Una volta effettuata la connessione visualizzo la finestra di inserimento dei dati
                if (!DBAccess.EsisteMedico())
                {
                    CloseSplash();

                    // With no doctor stored, the data-entry dialog has to be saved before anything
                    // else. Declining it disposes the form; saving it lets setup continue as in
                    // the branch below.
                    if (!(this.MostraInserimentoDati(false)))
                    {
                        MessageBox.Show("I dati del medico non sono stati inseriti." + Environment.NewLine + "L'applicazione non può essere avviata.", "Informazione", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                        this.Visible = false;
                        this.Dispose();
                    }
                    else 
                    {
                        StartSplash();
                        
                        // The same four calls run in both branches: each certificate control fills
                        // its combos and then disables its ICD9 combo.
                        UcNuovoCertificatoInvalidi.InitCombo();
                        UcNuovoCertificatoInvalidi.DisableICD9ComboBox();
                        UcNuovoCertificatoMalattia.InitCombo();
                        UcNuovoCertificatoMalattia.DisableICD9ComboBox();
                    }
                }
                else
                {
                    StartSplash();
                    
                    UcNuovoCertificatoInvalidi.InitCombo();
                    UcNuovoCertificatoInvalidi.DisableICD9ComboBox();
                    UcNuovoCertificatoMalattia.InitCombo();
                    UcNuovoCertificatoMalattia.DisableICD9ComboBox();
                }
            }
            catch (UtilityLib.SendMedException SendMedEx)
            {
                CloseSplash();
                _logger.EnqueueLog(new UtilityLib.LogEntry(DateTime.Now, "Main.frmMain_Load", SendMedEx.Message + " " + SendMedEx.ErrorCode));

                // Mostro il messaggio di errore all'utente
                MessageBox.Show("SendMedClient: " + SendMedEx.Message + " " + SendMedEx.ErrorCode, "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);

                // Chiudo l'applicazione
                this.Dispose();
            }
            catch (Exception ex)
            {
                CloseSplash();
                _logger.EnqueueLog(new UtilityLib.LogEntry(DateTime.Now, "Main.frmMain_Load", ex.Message));

                // Mostro il messaggio di errore all'utente
                MessageBox.Show("Main.frmMain_Load: " + ex.Message, "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);

                // Chiudo l'applicazione
                this.Dispose();
            }
            finally
            {
                // CloseSplash does nothing when _sp is already null, so repeating it here after
                // the branches above has no further effect.
                CloseSplash();
            }
        }

        /// <summary>
        /// Usato per eliminare tutti i messaggi dalla SIM
        /// utilizzato per sviluppo.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void deleteAllSms_Click(object sender, EventArgs e)
        {
            #region Codice che cancella tutti i messaggi dalla SIM

            // Deletes every read message and then every unread one on the SIM, counting successes
            // in i. After the first failed deletion ok stays false, no further deletion is tried
            // and no count is shown.
            bool ok = true;
            int i = 0;
            string comPort = string.Empty;

            // Recupero la porta
            comPort = ConfigurationManager.AppSettings["COMPORT"];

            // A missing COMPORT falls back to "21", the same fallback ReceiveSms uses.
            if (string.IsNullOrEmpty(comPort))
            {
                comPort = "21";
            }

            try
            {
                UtilityLib.JSMComunication.InitPort(comPort);

                if (!UtilityLib.JSMComunication.SerialPort.IsOpen)
                {
                    UtilityLib.JSMComunication.OpenPort();
                }

                string output = string.Empty;

                // AT+CPMS="SM" selects the SIM as message storage before the messages are listed,
                // with a wait value of 1000 for the reply.
                UtilityLib.JSMComunication.SendAtCommand("AT+CPMS=\"SM\"", out output, 1000);
                Dictionary<string, string[]> smsList = new Dictionary<string, string[]>();

                if (UtilityLib.JSMComunication.GetAllSmsRead(out smsList))
                {
                    foreach (KeyValuePair<string, string[]> onePair in smsList)
                    {
                        foreach (string s in onePair.Value)
                        {
                            string[] splitted = s.Split(',');

                            int index = 0;

                            // The storage index is the first comma-separated field of each listed
                            // message. An index that doesn't parse becomes 0, and "0" is passed to
                            // DeleteSms together with the dictionary key the message was listed
                            // under.
                            if (!int.TryParse(splitted[0], out index))
                            {
                                index = 0;
                            }

                            if (ok)
                            {
                                ok = UtilityLib.JSMComunication.DeleteSms(index.ToString(), onePair.Key);

                                if (ok)
                                    i++;
                            }
                        }
                    }
                }

                smsList.Clear();

                // The unread pass is skipped entirely when a deletion in the read pass already
                // failed.
                if (UtilityLib.JSMComunication.GetAllSmsNoRead(out smsList) && ok)
                {
                    foreach (KeyValuePair<string, string[]> onePair in smsList)
                    {
                        foreach (string s in onePair.Value)
                        {
                            string[] splitted = s.Split(',');

                            int index = 0;

                            if (!int.TryParse(splitted[0], out index))
                            {
                                index = 0;
                            }

                            if (ok)
                            {
                                ok = UtilityLib.JSMComunication.DeleteSms(index.ToString(), onePair.Key);

                                if (ok)
                                    i++;
                            }
                        }
                    }
                }

                if (ok)
                {
                    MessageBox.Show("OK sms deleted = " + i);
                }
            }
            catch (Exception ex)
            {
                _logger.EnqueueLog(new UtilityLib.LogEntry(DateTime.Now, "SendMedClient.deleteAllSms_Click", ex.Message));
                MessageBox.Show((ex.Message));
            }
            finally
            {
                // The port is closed on every path, so the next user of JSMComunication has to
                // open it again.
                UtilityLib.JSMComunication.SerialPort.Close();
            }
            #endregion
        }

        #endregion

        #region Dialog Method

        /// <summary>
        /// Maps the dialog result to a bool: only OK gives true. Cancel, Abort, any other result
        /// and any exception, which is logged, all give false.
        /// </summary>
        private bool MostraInserimentoDati(bool reloadDati)
        {
            InserimentoDati insertDati = null;
            bool ret = false;
            DialogResult dialogResult = DialogResult.None;
            dialogResult = DialogResult.Cancel;

            ret = false;

            try
            {
                insertDati = new InserimentoDati(reloadDati, _logger);
                
                insertDati.ShowDialog(this);

                dialogResult = insertDati.DialogResult;

                if (dialogResult == DialogResult.OK)
                {
                    ret = true;
                }
                else if (dialogResult == DialogResult.Cancel)
                {
                    ret = false;
                }
                else if (dialogResult == DialogResult.Abort)
                {
                    ret = false;
                }
            }
            catch (UtilityLib.SendMedException SendMedEx)
            {
                _logger.EnqueueLog(new UtilityLib.LogEntry(DateTime.Now, "Main.MostraInserimentoDati", SendMedEx.Message + " " + SendMedEx.ErrorCode));
            }
            catch (Exception ex)
            {
                _logger.EnqueueLog(new UtilityLib.LogEntry(DateTime.Now, "Main.MostraInserimentoDati", ex.Message));
            }

            return ret;
        }

        /// <summary>
        /// WINDEXE and TIMEXE are semicolon lists with empty entries dropped, so "a;;b;" yields a
        /// and b. Each name is looked up with Process.GetProcessesByName, which takes a name
        /// without the .exe extension. If nothing is running the method returns true at once.
        /// </summary>
        public bool MostraListaProcessi()
        {
            ListaProcessi listaProc = null;
            bool ret = false;
            int nprocess = 0;
            DialogResult dialogResult = DialogResult.None;
            dialogResult = DialogResult.Cancel;

            ret = false;

            try
            {
                List<Process[]> listaProcessi = new List<Process[]>();

                string[] exe = ConfigurationManager.AppSettings["WINDEXE"].Split(";".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);

                Process[] prArray = null;

                // Ciclo le stringhe delle exe
                foreach (string strExe in exe)
                {
                    // Verifico se ci sono processi con il nome "strExe"
                    prArray = Process.GetProcessesByName(strExe);

                    if (prArray.Length > 0)
                    {
                        nprocess = nprocess + prArray.Length;
                        listaProcessi.Add(prArray);
                    }
                }

                exe = ConfigurationManager.AppSettings["TIMEXE"].Split(";".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);

                // Ciclo le stringhe delle exe
                foreach (string strExe in exe)
                {
                    // Verifico se ci sono processi con il nome "strExe"
                    prArray = Process.GetProcessesByName(strExe);

                    if (prArray.Length > 0)
                    {
                        nprocess = nprocess + prArray.Length;
                        listaProcessi.Add(prArray);
                    }
                }

                // The dialog lists one entry per running instance, so two copies of one program
                // appear twice. The splash is closed before the modal list is shown.
                if (nprocess > 0)
                {
                    listaProc = new ListaProcessi(_logger);

                    // Riempio la view
                    foreach (Process[] procArray in listaProcessi)
                    {
                        foreach(Process p in procArray)
                        {
                            listaProc.Lista.Add(p.ProcessName);
                        }
                    }

                    CloseSplash();

                    // la mostro modalmente
                    listaProc.ShowDialog();

                    // prendo il risultato che è stato scelto dall'utente
                    dialogResult = listaProc.DialogResult;

                    listaProc.Dispose();

                    // Termino i processi che hanno prodotto un interruzione
                    if(dialogResult == DialogResult.Yes)
                    {
                        // Yes kills every instance found. A Kill that throws, for instance on a
                        // process that has already exited, ends in the catch with false, and the
                        // processes killed before it stay terminated.
                        foreach (Process[] procArray in listaProcessi)
                        {
                            foreach (Process p in procArray)
                            {
                                p.Kill();
                            }
                        }

                        ret = true;
                    }
                    else
                    {
                        // l'utente ha scelto di non terminare i processi per cui posso
                        // tornare la schermata precedente. 
                        ret = false;
                    }
                }
                else
                    ret = true;
            }
            catch (UtilityLib.SendMedException SendMedEx)
            {
                _logger.EnqueueLog(new UtilityLib.LogEntry(DateTime.Now, "Main.MostraListaProcessi", SendMedEx.Message + " " + SendMedEx.ErrorCode));
            }
            catch (Exception ex)
            {
                _logger.EnqueueLog(new UtilityLib.LogEntry(DateTime.Now, "Main.MostraListaProcessi", ex.Message));
            }

            return ret;
        }

        #endregion

        #region Control panel
        
        /// <summary>
        /// Usato dai controlli per modificare il valore di enable del
        /// pulsante
        /// </summary>
        /// <param name="isEnabled"></param>
        public void SetCmdInviaCertAbility(bool isEnabled)
        {
            cmdInviaCert.Enabled = isEnabled;
        }

        public void SetCmdSalvaCertAbility(bool isEnabled)
        {
            cmdSalvaCert.Enabled = isEnabled;
        }
        
        public void SetPanelMenuMainVisibility(bool isVisible)
        {
            panelMenuMain.Visible = isVisible;
        }

        public void SetpanelMenuNuovoCertificatoVisibility(bool isVisible)
        {
            panelMenuNuovoCertificato.Visible = isVisible;
        }

        #endregion

        #region Metodi Per le visualizzazioni delle view

        /// <summary>
        /// Visualizza la pagina iniziale
        /// </summary>
        public void GoHome()
        {
            // Returns to the home menu and removes the certificate control from PContainer if one
            // is showing. Afterwards ActiveCertificato throws until a control is placed in the
            // container again.
            this.panelMenuMain.Visible = true;
            this.panelMenuMain.Visible = true;
            panelMenuNuovoCertificato.Visible = false;

            this.RemoveControls2PContainer(this.ActiveCertificato);
        }

        #endregion

        #region Evento ricevuto dal controllo di login

        /// <summary>
        /// Attivato dall'evento ricevuto dalla view "logIn".
        /// </summary>
        /// <param name="pin"></param>
        private void logIn_getPinEvent(string pin)
        {
            // The PIN is kept only in memory, for InviaSMS and for the automatic resend after
            // CIFRATURAERRATA. GestisciResponse and cmdAnnullaCert_Click empty it.
            this.pinMedico = pin;
        }

        #endregion

        #region Gestisce la ricezione e la trasmisione degli sms

        /// <summary>
        /// Blocca il thread che attende alla ricezione e/o invio degli sms.
        /// </summary>
        private void StopReceiveSms()
        {
            // Only clears the volatile flag. The worker sees it at its next loop test in
            // ReceiveSms, so a poll already under way finishes first.
            try
            {
                receiving = false;
            }
            catch (UtilityLib.SendMedException SendMedEx)
            {
                _logger.EnqueueLog(new UtilityLib.LogEntry(DateTime.Now, "Main.StopReceiveSms", SendMedEx.Message + " " + SendMedEx.ErrorCode));

                // Mostro il messaggio di errore all'utente
                MessageBox.Show("SendMedClient: " + SendMedEx.ErrorCode, "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                _logger.EnqueueLog(new UtilityLib.LogEntry(DateTime.Now, "Main.StopReceiveSms", ex.Message));

                // Mostro il messaggio di errore all'utente
                MessageBox.Show("Main.StopReceiveSms: " + ex.Message, "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Ricevo gli sms dalla SIM, gli elaboro e li metto a disposizione dell'applicazione
        /// </summary>
        private void ReceiveSms()
        {

            // Polls the modem until a reply is found or receiving is cleared, then passes the
            // reply to GestisciResponse. It runs on bwReceiver's thread and is called again from
            // GestisciSubmit after a resend, on that same thread.
            SMSEncapsulation smsEnc = new SMSEncapsulation();
            SMSResponse response = null;
            bool exit = false;
            TipoCertificato tipoCert = 0;
            string comPort = string.Empty;
            Dictionary<string, string[]> dictSms = null;

            try
            {
                // Recupero la porta
                comPort = ConfigurationManager.AppSettings["COMPORT"];

                if (string.IsNullOrEmpty(comPort))
                {
                    comPort = "21";
                }

                // Clearing and then setting the flag leaves receiving true at the start of every
                // call, the nested one from GestisciSubmit included. StopReceiveSms called from
                // the window thread can still end the loop.
                this.StopReceiveSms();
                receiving = true;

                // Fino a che non trovo un sms di risposta.
                while (!exit && receiving)
                {
                    // Inizializzo la porta
                    if (!UtilityLib.JSMComunication.SerialPort.IsOpen)
                    {
                        // InitPort runs only until JSMComunication reports itself initialized.
                        // Later passes just reopen the port if it has closed.
                        if (!UtilityLib.JSMComunication.Inizialized)
                        {
                            UtilityLib.JSMComunication.InitPort(comPort); 
                        }

                        UtilityLib.JSMComunication.OpenPort();
                    }

                    // Recupero tutti i messaggi non letti dalla SIM
                    if (UtilityLib.JSMComunication.SerialPort.IsOpen)
                    {
                        // A failed read stops polling with exit false, so GestisciResponse is
                        // never called.
                        if (!UtilityLib.JSMComunication.GetAllSmsNoRead(out dictSms))
                        {
                            MessageBox.Show("ReceiveSms: Non è stato possibile leggere gli sms, errore interno!",
                                            "Informazione", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                            exit = false;
                            receiving = false;
                        }
                        else
                        {
                            // Nel caso non ci siano messaggi non letti
                            // prendo tutti i messaggi letti
                            if (dictSms.Count == 0)
                                UtilityLib.JSMComunication.GetAllSmsRead(out dictSms);

                            // Unread messages come first; the already-read ones are listed only
                            // when there are no unread ones, so a reply the modem has marked as
                            // read is still found. When neither list has anything, exit stays
                            // false and the loop polls again.
                            if (dictSms.Count > 0)
                            {
                                // Questa opzione per eliminare eventuali messaggi rimasti nella SIM.
                                foreach (KeyValuePair<string, string[]> pair in dictSms)
                                {
                                    // Every listed message is examined even after a reply is
                                    // found, because exit doesn't break the loops. Every matching
                                    // message is deleted, and the last one in iteration order sets
                                    // response and tipoCert.
                                    string id = pair.Key;
                                    string[] oldSMS = pair.Value;

                                    // Per ogni sms
                                    foreach (string smsStr in oldSMS)
                                    {
                                        // Controllo che non sia un sms di reazione
                                        // allo stato dell'invio sms attraverso il comando AT
                                        if(!smsStr.Equals("OK"))
                                        {
                                            // Splitto gli sms letti.
                                            string[] smsReceivedSplitted = smsStr.Split(',');

                                            // The text is taken from the last comma-separated
                                            // field, after its final double quote: a last field
                                            // x"y gives res = y. A field without a quote splits
                                            // into a single part, and that message is ignored.
                                            string[] res2Split = smsReceivedSplitted[smsReceivedSplitted.GetUpperBound(0)].Split('"');

                                            if (res2Split.Length >= 2)
                                            {
                                                // Prendo la parte del messaggio che contiene la risposta
                                                string res = res2Split[res2Split.GetUpperBound(0)];

                                                // Identifico il risultato di errore
                                                if (res.ToUpper().Contains("NON DISPONIBILE"))
                                                {
                                                    // An unavailable-service reply is stored as a KO
                                                    // response, deleted from the SIM and handed on to
                                                    // GestisciSubmit, which tells the user. Its type
                                                    // is the key it carries, Invalidi without one.
                                                    response = new SMSResponse(0,
                                                                             string.Empty,
                                                                             string.Empty,
                                                                             string.Empty,
                                                                             string.Empty,
                                                                             string.Empty,
                                                                             string.Empty,
                                                                             "KO",
                                                                             res);

                                                    int index = 0;

                                                    if (!int.TryParse(smsReceivedSplitted[0], out index))
                                                    {
                                                        index = 0;
                                                    }

                                                    UtilityLib.JSMComunication.DeleteSms(index.ToString(), id);

                                                    tipoCert = smsStr.Contains(smsEnc.InpsKeyMalattia) ? TipoCertificato.Malattia : TipoCertificato.Invalidi;
                                                    exit = true;
                                                }
                                                else
                                                {
                                                    // Identifico il tipo di risposta
                                                    if (!(!smsStr.Contains(smsEnc.InpsKeyInvalidi) && !smsStr.Contains(smsEnc.InpsKeyMalattia)))
                                                    {
                                                        // Individuo il tipo di certificato che riguarda la risposta
                                                        if (smsStr.Contains(smsEnc.InpsKeyInvalidi))
                                                        {
                                                            // The double negation means either key is present,
                                                            // and when both are, the Invalidi branch wins. The
                                                            // payload is the text between the first and second
                                                            // quotes of the sixth comma field. TrimEnd with
                                                            // "OK".ToCharArray() strips any trailing run of O
                                                            // and K characters, so "12OK" becomes "12" and "1KO"
                                                            // becomes "1".
                                                            response = smsEnc.ParseResponse(smsEnc.InpsKeyInvalidi, smsReceivedSplitted[5].Split('"')[1].TrimEnd("OK".ToCharArray()));
                                                            tipoCert = TipoCertificato.Invalidi;
                                                        }
                                                        else
                                                        {
                                                            response = smsEnc.ParseResponse(smsEnc.InpsKeyMalattia, smsReceivedSplitted[5].Split('"')[1].TrimEnd("OK".ToCharArray()));
                                                            tipoCert = TipoCertificato.Malattia;
                                                        }

                                                        // cancello il messaggio presente dalla SIM
                                                        int index = 0;

                                                        if (!int.TryParse(smsReceivedSplitted[0], out index))
                                                        {
                                                            index = 0;
                                                        }

                                                        // The reply is deleted from the SIM under the index
                                                        // in its first field, or 0 if that doesn't parse, so
                                                        // later polls don't find it again.
                                                        UtilityLib.JSMComunication.DeleteSms(index.ToString(), id);

                                                        exit = true;
                                                    }
                                                }        
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                exit = false;
                            }
                        }
                    }
                    else
                    {
                        // If opening the port failed, the loop exits with exit true but response
                        // still null, so GestisciResponse throws. That exception is logged there,
                        // then logged again and shown by the general catch below.
                        exit = true;
                        MessageBox.Show("ReceiveSms: Non è stato possibile leggere gli sms, Port chiusa!",
                                        "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }

                if (exit)
                {
                    receiving = false;
                    // Buttare fuori la finestra dei risultati dell'operazione effettuata.
                    // Operazioni di stampa ecc..
                    this.GestisciResponse(response, tipoCert);
                }

            }
            catch (ThreadAbortException tae)
            {
                _logger.EnqueueLog(new UtilityLib.LogEntry(DateTime.Now,
                                                           "Main.ReceiveSms",
                                                           tae.Message));
            }
            catch (UtilityLib.SendMedException SendMedEx)
            {
                _logger.EnqueueLog(new UtilityLib.LogEntry(DateTime.Now, "Main.ReceiveSms", SendMedEx.Message + " " + SendMedEx.ErrorCode));

                // Mostro il messaggio di errore all'utente
                MessageBox.Show("SendMedClient: " + SendMedEx.ErrorCode, "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                _logger.EnqueueLog(new UtilityLib.LogEntry(DateTime.Now, "Main.ReceiveSms", ex.Message));

                // Mostro il messaggio di errore all'utente
                MessageBox.Show("Main.ReceiveSms: " + ex.Message, "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // The flag is false on every way out, so StopReceiveSms and the completion handler
                // only repeat it.
                receiving = false;
            }
        }

        /// <summary>
        /// Builds a fixed six-character prefix followed by four random digits, padded on the left
        /// to five characters, so the last part always starts with 0. For example, the digits 4, 8,
        /// 2, 1 give the prefix plus "04821".
        /// </summary>
        private string CreateProtocolloCertificato()
        {
            string protocolloCertificato = string.Empty;

            protocolloCertificato = "2010";
            protocolloCertificato += "AA";

            string safeChar = "0123456789";
            int cx;
            string output = "";
            Random rand = new Random(DateTime.Now.Millisecond);
            for (int x = 1; x <= 4; x++)
            {
                cx = rand.Next(0, 10);
                output += safeChar.Substring(cx, 1);
            }

            protocolloCertificato += output.PadLeft(5, '0');

            return protocolloCertificato;
        }

        /// <summary>
        /// Gestisce la risposta avuta dal centro servizi
        /// </summary>
        private void GestisciResponse(SMSResponse response, TipoCertificato tipoCert)
        {
            // Dispatches on tipoCert, and a value other than the two known ones does nothing. A
            // null response is turned into an exception, which is logged and rethrown to
            // ReceiveSms.
            try
            {
                if (response != null)
                {
                    switch (tipoCert)
                    {
                        case TipoCertificato.Invalidi:
                            GestisciResponseInvalidi(response);
                            break;
                        case TipoCertificato.Malattia:
                            GestisciResponseMalattia(response);
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    throw (new Exception("Main.GestisciResponse: Errore nella gestione della risposta dal centro servizi!"));
                }
            }
            catch (Exception ex)
            {
                _logger.EnqueueLog(new UtilityLib.LogEntry(DateTime.Now, "Main.GestisciResponse", ex.Message));
                throw (ex);
            }
            finally
            {
                // ToString("G") yields the enum member's name, so the test looks for that name
                // inside Esito. For a CIFRATURAERRATA reply, the resend and its nested reply
                // handling have already run by the time this block runs. The nested call clears
                // the PIN and doctor id unless its own reply again contains that code.
                if (response == null || !response.Esito.Contains(ErrorCode.CIFRATURAERRATA.ToString("G")))
                {
                    // Resetto i dati della password per la crittografia
                    this.pinMedico = string.Empty;
                    this._idMedico = string.Empty;
                }
            }
        }

        /// <summary>
        /// Only Malattia replies are routed by service: ANNULL goes to GestisciAnnulla, RETTIF to
        /// GestisciRettifica and SUBMIT to GestisciSubmit. Any other value is dropped without a
        /// message.
        /// </summary>
        private void GestisciResponseMalattia(SMSResponse response)
        {
            SMSEncapsulation smsEn = new SMSEncapsulation();
            switch (response.Servizio)
            {
                case TipoServizio.ANNULL:
                    GestisciAnnulla(response, DataType.TipoCertificato.Malattia);
                    break;
                case TipoServizio.RETTIF:
                    GestisciRettifica(response, DataType.TipoCertificato.Malattia);
                    break;
                case TipoServizio.SUBMIT:
                    GestisciSubmit(response, TipoCertificato.Malattia);
                    break;
            }
        }

        /// <summary>
        /// Gestisce la risposta quando il servizio invocato è quello di SUBMIT di una certificazione invalidi
        /// </summary>
        /// <param name="response"></param>
        private void GestisciResponseInvalidi(SMSResponse response)
        {
            // Invalidi replies always go to GestisciSubmit, whatever their Servizio.
            GestisciSubmit(response, TipoCertificato.Invalidi);
        }

        /// <summary>
        /// The key for the certificate type is needed only when a CIFRATURAERRATA reply forces a
        /// rebuilt resend. Branches are tested in order: an Esito containing "OK" counts as
        /// accepted; otherwise an unavailable-service description wins; only then is a KO Esito
        /// examined. An Esito with neither OK nor KO, and no such description, changes nothing.
        /// </summary>
        private void GestisciSubmit(SMSResponse response, TipoCertificato tipoCert)
        {
            SMSEncapsulation smsEn = new SMSEncapsulation();
            string keyResponse = string.Empty;

            switch(tipoCert)
            {
                case TipoCertificato.Invalidi:
                    keyResponse = smsEn.InpsKeyInvalidi;
                    break;
                case TipoCertificato.Malattia:
                    keyResponse = smsEn.InpsKeyMalattia;
                    break;
                default:
                    break;
            }

            string result = string.Empty;
            string safeStr = string.Empty;
            ArrayList dati = null;

            if (response.Esito.Contains("OK"))
            {
                // Il messaggio è andato a buon fine
                result = DBAccess.UpdateEsito(response.IdCertificato,
                                                response.ProtocolloCertificato,
                                                response.Esito,
                                                tipoCert);

                // UpdateEsito returns a string that is parsed as a number, and only 1 shows the
                // acceptance message. A non-numeric value makes int.Parse throw out to
                // GestisciResponse.
                if (int.Parse(result) == 1)
                {
                    MessageBox.Show("Il certificato è stato accettato."
                        + Environment.NewLine + "Il numero di certificato assegnato è "
                        + response.ProtocolloCertificato + Environment.NewLine
                        + "E' ora possibile stampare l'attestato.",
                        "Informazione", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

            }
            else
            {
                if (response.DescErrore.ToUpper().Contains("NON DISPONIBILE"))
                {
                    MessageBox.Show("Si è verificato un errore."
                        + Environment.NewLine + "Il servizio non è disponibile riprovare in seguito."
                        + Environment.NewLine + "Errore: " + response.DescErrore,
                        "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    if (response.Esito.Contains("KO"))
                    {
                        if (response.Esito.Contains(ErrorCode.CIFRATURAERRATA.ToString("G")))
                        {
                            // The certificate is rebuilt from the database with freshly encrypted
                            // fields. The reply's CodiceFiscale fills the slot where InviaSMS
                            // passes the doctor id, both as the medico argument here and in
                            // SplitDati below.
                            safeStr = RigeneraStringaCertificato(response.IdCertificato, response.CodiceFiscale, tipoCert);

                            
                            // An empty rebuilt string, or a null or empty SplitDati result, skips
                            // the resend without any message.
                            if (!string.IsNullOrEmpty(safeStr))
                            {
                                // creo la stringa da inviare
                                dati = smsEn.SplitDati(keyResponse,
                                                        this.pinMedico,
                                                        safeStr,
                                                        response.CodiceFiscale,
                                                        response.IdCertificato,
                                                        TipoServizio.SUBMIT);
                                
                                if (dati != null)
                                {
                                    if (dati.Count > 0)
                                    {
                                        // The stored outcome is overwritten with this KO esito and
                                        // an empty protocol before the resend goes out.
                                        DBAccess.UpdateEsito(response.IdCertificato,
                                                                string.Empty,
                                                                response.Esito,
                                                                tipoCert);

                                        // Invio al centro servizi
                                        if (!(this.InviaSMS(dati, tipoCert, TipoServizio.SUBMIT)))
                                        {
                                            MessageBox.Show("GestisciResponse: Non è stato possibile inviare gli sms, Port chiusa!",
                                                       "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                        //Attivata la Ricezione degli Sms. This runs on the
                                        // reply worker, still busy, so its reply is read here.
                                        else
                                            ReceiveSms();
                                    }
                                }
                            }
                        }
                        else if (response.Esito.Contains(ErrorCode.VERSIONECLIENT.ToString("G")))
                        {
                            // The certificate's stored outcome is reset. When the call returns 1,
                            // the CIFRATURAPRIMOSMSATTUALE setting is set to "2" through
                            // AggiornaCriptoVersioneConfig and the user is asked to send again.
                            // Any other result shows nothing.
                            int result1 = DBAccess.ResetEsitoCertificato(response.IdCertificato,
                                                                            response.CodiceFiscale, true, tipoCert);

                            if (result1 == 1)
                            {
                                this.AggiornaCriptoVersioneConfig("2");

                                MessageBox.Show("Non è possibile sottomettere il certificato."
                                                + Environment.NewLine + "Alcune funzionalità del client che si sta usando non sono più valide. "
                                                + Environment.NewLine + "Provare a reinviare il certificato" + Environment.NewLine
                                                + "Errore: " + response.Esito + " " + response.DescErrore, "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        else
                        {
                            // These three checks are independent ifs, so an Esito naming more than
                            // one code shows more than one message, and a KO naming none of them
                            // shows nothing. In every case the esito and protocol are then stored.
                            if (response.Esito.Contains(ErrorCode.AUTENTICAZIONEERRATA.ToString("G")))
                            {
                                MessageBox.Show("Non è stato possibile sottomettere il certificato."
                                                    + Environment.NewLine + "Si è verificato un errore durante l'autenticazione."
                                                    + Environment.NewLine + " Riprovare a reinviare il certificato." + Environment.NewLine
                                                    + "Errore: " + response.Esito + " " + response.DescErrore, "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }

                            if (response.Esito.Contains(ErrorCode.CLIENTNONVALIDO.ToString("G")))
                            {
                                MessageBox.Show("Non è possibile sottomettere il certificato."
                                    + Environment.NewLine + "Il client che si usa non è più valido. Contattare l'assistenza." + Environment.NewLine
                                    + "Errore: " + response.Esito + " " + response.DescErrore, "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }

                            if (response.Esito.Contains(ErrorCode.FASEACCETTAZIONE.ToString("G")))
                            {
                                MessageBox.Show("Non è stato possibile sottomettere il certificato."
                                    + Environment.NewLine + "Si è verificato un errore durante la fase di accettazione del centro servizi. Contattare l'assistenza." + Environment.NewLine
                                    + "Errore: " + response.Esito + " " + response.DescErrore, "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }

                            DBAccess.UpdateEsito(response.IdCertificato,
                                                        response.ProtocolloCertificato,
                                                        response.Esito,
                                                        tipoCert);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// An OK reply marks the certificate as cancelled, and a result other than 1 writes the
        /// flag back to false without telling the user. Any other reply warns the user, re-enables
        /// the malattia control's cancel button and sets the flag to false.
        /// </summary>
        private void GestisciAnnulla(SMSResponse response, DataType.TipoCertificato tipoCert)
        {
            string result;

            if (response.Esito.Contains("OK"))
            {
                // Annullamento corretto
                result = DBAccess.UpdateAnnullability(response.IdCertificato, true);

                if (int.Parse(result) == 1)
                {
                    MessageBox.Show("Il certificato è stato Annullato!",
                                    "Informazione", MessageBoxButtons.OK);
                }
                else
                {
                    //annullato errore nessunadatoaggiornato
                    DBAccess.UpdateAnnullability(response.IdCertificato, false);
                }

            }
            else
            {
                // Si è verificato un errore
                MessageBox.Show("Il certificato non è stato Annullato!"
                                + Environment.NewLine + response.DescErrore
                                + Environment.NewLine + response.DescErrore,
                                "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Only the malattia control's button is re-enabled, since cancellations reach here
                // only from GestisciResponseMalattia. This runs on the reply worker, so the button
                // is enabled on the window's thread.
                this.Invoke(new MethodInvoker(delegate { UcNuovoCertificatoMalattia.EnableAnnullaButton(true); }));

                DBAccess.UpdateAnnullability(response.IdCertificato, false);
            }
        }

        private void GestisciRettifica(SMSResponse response, DataType.TipoCertificato tipoCert)
        {
        }

        #endregion

        #region Metodi che inviano gli sms

        /// <summary>
        /// Avvio la procedura di invio degli sms al Centro servizi.
        /// </summary>
        /// <param name="dati"></param>
        /// <returns></returns>
        public bool InviaSMS(ArrayList dati, TipoCertificato tipoCert, TipoServizio tipoServizio)
        {
            // Returns false at once when the PIN, doctor id or certificate id is empty. Because
            // that return sits inside try, the finally block still empties DatiStr and sends
            // AT+CMGF=1. A non-null dati is sent as given, as GestisciSubmit does for a resend;
            // otherwise DatiStr is split for the certificate type.
            SMSEncapsulation smsEnc = new SMSEncapsulation();
            bool ok = true;

            try
            {
                if (string.IsNullOrEmpty(this.pinMedico)
                    || string.IsNullOrEmpty(this._idMedico)
                    || string.IsNullOrEmpty(this.IdCert))
                    return false;

                int i = 0;
                i = 0;

                ArrayList mySms = null;

                string destination = ConfigurationManager.AppSettings["NUM_JSM_SERVER"];

                if (dati == null)
                {
                    switch (tipoCert)
                    {
                        case TipoCertificato.Invalidi:
                            mySms = smsEnc.SplitDati(smsEnc.InpsKeyInvalidi, pinMedico, this.DatiStr, this._idMedico,
                                                    this.IdCert, tipoServizio);
                            break;

                        case TipoCertificato.Malattia:
                            mySms = smsEnc.SplitDati(smsEnc.InpsKeyMalattia, pinMedico, this.DatiStr, this._idMedico,
                                                    this.IdCert, tipoServizio);
                            break;

                        // For any other tipoCert, mySms stays null and reading its Count throws,
                        // which the general catch turns into false.
                        default:
                            break;
                    }
                }
                else
                    mySms = dati;                
                
                // Apro la porta
                if (!UtilityLib.JSMComunication.SerialPort.IsOpen)
                    UtilityLib.JSMComunication.OpenPort();

                // This method only opens the port and does not call InitPort itself.
                if (UtilityLib.JSMComunication.SerialPort.IsOpen)
                {
                    if (UtilityLib.JSMComunication.VerifyCoverage())
                    {
                        // Ciclo l'arraylist dei campi d'inviare.
                        for (i = 0; i < mySms.Count; i++)
                        {
                            // Parts go out in list order, and after the first failure ok stays
                            // false, so the remaining parts are neither sent nor delayed. Each
                            // part sent is appended to the relative file LOG\SmsInviati.txt with a
                            // timestamp, the destination and the text. The loop then waits 4
                            // seconds, so three parts take at least 12 seconds.
                            if (ok)
                            {
                                ok = UtilityLib.JSMComunication.SendSmsWithPdu(destination, mySms[i].ToString());
                                
                                if (ok)
                                {
                                    System.IO.File.AppendAllText(@"LOG\SmsInviati.txt", DateTime.Now.ToString("dd/MM/yyyy HH.mm.ss.fff") + " " + destination + " " + mySms[i].ToString() + " " + ok + Environment.NewLine);
                                }
                                Thread.Sleep(4000);
                            }
                        }
                    }
                    else
                    {
                        // Without enough coverage nothing is sent: the splash is closed, the user
                        // is warned and false is returned.
                        CloseSplash();
                        MessageBox.Show("La copertura non è sufficiente all'invio degli sms." + Environment.NewLine + "Riprovare più tardi.",
                                        "Informazione", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        ok = false;
                    }
                }
                else
                {
                    CloseSplash();
                    MessageBox.Show("InviaSMS: Non è stato possibile inviare gli sms, Port chiusa!" + Environment.NewLine + "Contattare l'amministratore del sistema.",
                                    "Informazione", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    ok = false;
                }
            }
            catch (UtilityLib.SendMedException SendMedEx)
            {
                _logger.EnqueueLog(new UtilityLib.LogEntry(DateTime.Now, "Main.InviaSMS", SendMedEx.Message + " " + SendMedEx.ErrorCode));

                // Mostro il messaggio di errore all'utente
                MessageBox.Show("InviaSMS: " + SendMedEx.ErrorCode, "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);
                ok = false;
            }
            catch (Exception ex)
            {
                _logger.EnqueueLog(new UtilityLib.LogEntry(DateTime.Now, "Main.InviaSMS", ex.Message));

                // Mostro il messaggio di errore all'utente
                MessageBox.Show("Main.InviaSMS: " + ex.Message, "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);
                ok = false;
            }
            finally
            {
                this.DatiStr = string.Empty;

                // AT+CMGF=1 is the standard GSM command that puts the modem in text message mode.
                // It is sent with a wait value of 30000 on every way out, the early return
                // included.
                double WaitTime = 30000;
                string response = string.Empty;

                UtilityLib.JSMComunication.SendAtCommand("AT+CMGF=1", out response, WaitTime);
            }

            

            return ok;
        }

        #endregion

        #region Delegate di ReloadCertificato

        /// <summary>
        /// Handles reloadCertificatoEvent from the Invalidi list dialog: the chosen certificate and
        /// doctor id are loaded into the Invalidi control, which is then shown.
        /// </summary>
        private void certificati_reloadCertificatoInvalidiEvent(string cert, string idMedico)
        {
            UcNuovoCertificatoInvalidi.ReloadCert(cert, idMedico);
            UcNuovoCertificatoInvalidi.ShowCertificato();
        }

        /// <summary>
        /// Same as the Invalidi handler above, for the Malattia control.
        /// </summary>
        private void certificati_reloadCertificatoMalattiaEvent(string cert, string idMedico)
        {
            UcNuovoCertificatoMalattia.ReloadCert(cert, idMedico);
            UcNuovoCertificatoMalattia.ShowCertificato();
        }

        /// <summary>
        /// Deletes files matching a wildcard pattern in the application's startup folder, not the
        /// current directory; "StampaAttestato*.pdf" matches both StampaAttestato.pdf and
        /// StampaAttestato12.pdf. The first failure stops the loop, leaves earlier files deleted
        /// and returns false after logging.
        /// </summary>
        private bool DeleteFiles(string pattern)
        {
            bool ret = false;

            try
            {
                DirectoryInfo directoryInfo = new DirectoryInfo(Application.StartupPath);

                FileInfo[] filesInDirectory = directoryInfo.GetFiles(pattern);

                foreach (FileInfo file in filesInDirectory)
                {
                    File.Delete(file.FullName);
                }

                ret = true;
            }
            catch (Exception ex)
            {
                ret = false;
                _logger.EnqueueLog(new UtilityLib.LogEntry(DateTime.Now, "Main.DeleteFiles", "Non è stato possibile eliminare i vecchi file attestato! " + ex.Message));
            }

            return ret;
        }

        private void InitToolTipBtn()
        {
            try
            {
                // One ToolTip component serves all the toolbar buttons.
                ToolTip tlpToolTip = new ToolTip();

                //associo il tooltip al bottone rosso
                tlpToolTip.SetToolTip(cmdNuovoCertificato, "Crea Nuovo Certificato");
                tlpToolTip.SetToolTip(btnPrint, "Stampa Ricevuta in Pdf");
                tlpToolTip.SetToolTip(cmdAnnullaCert, "Cancella tutti i campi");
                tlpToolTip.SetToolTip(cmdExit, "Esci dall'applicazione");
                tlpToolTip.SetToolTip(cmdHome, "Vai alla Home");
                tlpToolTip.SetToolTip(cmdInviaCert, "Invia Certificato al centro servizi");
                tlpToolTip.SetToolTip(cmdSalvaCert, "Salva Certificato");
                tlpToolTip.SetToolTip(cmdListaCertificato, "Storia Certificati");
                tlpToolTip.SetToolTip(cmdInfoMedico, "Informazioni Utente");
                tlpToolTip.SetToolTip(btnHelp, "Help");
                tlpToolTip.SetToolTip(btnTest, "Effettua Test");
            }
            catch (Exception ex)
            {
                _logger.EnqueueLog(new UtilityLib.LogEntry(DateTime.Now, "Main.InitToolTipBtn", ex.Message));
                MessageBox.Show("Main.InitToolTipBtn: " + ex.Message);
            }
        }

        /// <summary>
        /// Aggiorna la versione della chiave di cifratura utilizzata, 
        /// nel file di configurazione.
        /// </summary>
        /// <param name="versione"></param>
        private void AggiornaCriptoVersioneConfig(string versione)
        {
            // Writes the value into the executable's config file and refreshes appSettings, so
            // later reads see it. The key must already exist; otherwise the null setting throws
            // and the error is logged and shown.
            try
            {
                // OpenExeConfiguration -- Opens the specified client configuration file
                Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                config.AppSettings.Settings["CIFRATURAPRIMOSMSATTUALE"].Value = versione;
                config.AppSettings.SectionInformation.ForceSave = true;

                // Save the configuration file.
                config.Save(ConfigurationSaveMode.Full);

                ConfigurationManager.RefreshSection("appSettings");
            }
            catch (Exception ex)
            {
                _logger.EnqueueLog(new UtilityLib.LogEntry(DateTime.Now, "Main.AggiornaCriptoVersioneConfig", ex.Message));
                MessageBox.Show("Main.AggiornaCriptoVersioneConfig: " + ex.Message);
            }
        }

        /// <summary>
        /// Rebuilds the delimited certificate string from the stored row. IdCert is set to cert
        /// first, so InviaSMS's non-empty check passes for the resend, and then the row is loaded
        /// for the given medico and type. Any exception is logged and rethrown, reaching
        /// GestisciResponse and then ReceiveSms.
        /// </summary>
        private string RigeneraStringaCertificato(string cert, string medico, TipoCertificato tipoCert)
        {
            string strPrimoSMS = string.Empty;
            ArrayList campi = null;

            // Faccio il settaggio automatico della variabile idCertificato di base.
            this.IdCert = cert;

            try
            {
                // The delimiter is read from the settings again, with the same "#" default that
                // Main_Load gives _fieldDelimiter.
                string fieldDelimeter = ConfigurationManager.AppSettings["FIELDDELIMITER"];

                if (string.IsNullOrEmpty(fieldDelimeter))
                {
                    fieldDelimeter = "#";
                }

                UtilityLib.Encryption crypto = new UtilityLib.Encryption();

                campi = DBAccess.LoadCertificato(medico, cert, tipoCert);

                // The Invalidi layout is positional and doesn't follow index order: 14, 23, 15, 13
                // come in that order, and 22 is never used. Field 0 is written only when non-empty,
                // so the string has 24 fields and 23 delimiters, or 23 and 22 without it. There is
                // no trailing delimiter.
                if (!string.IsNullOrEmpty(campi[0].ToString()))
                {
                    strPrimoSMS = strPrimoSMS + campi[0].ToString() + fieldDelimeter;
                }

                // A Malattia row has the 44 columns of LoadCertificato's Malattia SELECT and goes out
                // as the 31 fields of UCNuovoCertificatoMalattia.InviaCert, in its order: the tessera
                // and the two town codes are derived as there, and the house numbers were stored
                // with GetVisualCert's snc/"0" rules already applied.
                if (tipoCert == TipoCertificato.Malattia)
                {
                    UtilityLib.CodiceFiscale cf = new UtilityLib.CodiceFiscale();
                    // Substring(11, 4) of field 4 takes its twelfth to fifteenth characters, so
                    // that field must be at least 15 characters long or the call throws. The town
                    // names in fields 26 and 33 pass through ConvertCity and then GetCharComune
                    // before they are encrypted.
                    return strPrimoSMS + crypto.RijndaelEncrypt(campi[1].ToString()) + fieldDelimeter
                        + crypto.RijndaelEncrypt(campi[2].ToString()) + fieldDelimeter
                        + campi[3].ToString() + fieldDelimeter
                        + crypto.RijndaelEncrypt(campi[4].ToString()) + fieldDelimeter
                        + crypto.RijndaelEncrypt(campi[5].ToString()) + fieldDelimeter
                        + crypto.RijndaelEncrypt(campi[4].ToString().Substring(11, 4)) + fieldDelimeter
                        + campi[7].ToString() + fieldDelimeter
                        + crypto.RijndaelEncrypt(campi[23].ToString()) + fieldDelimeter
                        + campi[24].ToString() + fieldDelimeter
                        + crypto.RijndaelEncrypt(cf.GetCharComune(UCNuovoCertificatoMalattia.ConvertCity(campi[26].ToString()))) + fieldDelimeter
                        + crypto.RijndaelEncrypt(campi[27].ToString()) + fieldDelimeter
                        + campi[25].ToString() + fieldDelimeter
                        + crypto.RijndaelEncrypt(campi[35].ToString()) + fieldDelimeter
                        + crypto.RijndaelEncrypt(campi[36].ToString()) + fieldDelimeter
                        + campi[37].ToString() + fieldDelimeter
                        + campi[43].ToString() + fieldDelimeter
                        + crypto.RijndaelEncrypt(campi[10].ToString()) + fieldDelimeter
                        + campi[11].ToString() + fieldDelimeter
                        + campi[13].ToString() + fieldDelimeter
                        + campi[12].ToString() + fieldDelimeter
                        + campi[14].ToString() + fieldDelimeter
                        + campi[15].ToString() + fieldDelimeter
                        + campi[21].ToString() + fieldDelimeter
                        + campi[22].ToString() + fieldDelimeter
                        + crypto.RijndaelEncrypt(campi[28].ToString()) + fieldDelimeter
                        + crypto.RijndaelEncrypt(campi[29].ToString()) + fieldDelimeter
                        + crypto.RijndaelEncrypt(campi[30].ToString()) + fieldDelimeter
                        + campi[31].ToString() + fieldDelimeter
                        + crypto.RijndaelEncrypt(cf.GetCharComune(UCNuovoCertificatoMalattia.ConvertCity(campi[33].ToString()))) + fieldDelimeter
                        + crypto.RijndaelEncrypt(campi[34].ToString()) + fieldDelimeter
                        + campi[32].ToString();
                }

                // Fields 1, 2, 4, 5, 6 and 8 are sent encrypted; the rest go as stored. The sixth
                // is the birthplace code inside the codice fiscale, as InviaCert sends it.
                strPrimoSMS = strPrimoSMS + crypto.RijndaelEncrypt(campi[1].ToString()) + fieldDelimeter;
                strPrimoSMS = strPrimoSMS + crypto.RijndaelEncrypt(campi[2].ToString()) + fieldDelimeter;
                strPrimoSMS = strPrimoSMS + campi[3].ToString() + fieldDelimeter;
                strPrimoSMS = strPrimoSMS + crypto.RijndaelEncrypt(campi[4].ToString()) + fieldDelimeter;
                strPrimoSMS = strPrimoSMS + crypto.RijndaelEncrypt(campi[5].ToString()) + fieldDelimeter;
                strPrimoSMS = strPrimoSMS + crypto.RijndaelEncrypt(campi[4].ToString().Substring(11, 4)) + fieldDelimeter;
                strPrimoSMS = strPrimoSMS + campi[7].ToString() + fieldDelimeter;
                strPrimoSMS = strPrimoSMS + crypto.RijndaelEncrypt(campi[8].ToString()) + fieldDelimeter;
                strPrimoSMS = strPrimoSMS + campi[9].ToString() + fieldDelimeter;
                strPrimoSMS = strPrimoSMS + campi[10].ToString() + fieldDelimeter;
                strPrimoSMS = strPrimoSMS + campi[11].ToString() + fieldDelimeter;
                strPrimoSMS = strPrimoSMS + campi[12].ToString() + fieldDelimeter;
                strPrimoSMS = strPrimoSMS + campi[14].ToString() + fieldDelimeter;
                strPrimoSMS = strPrimoSMS + campi[23].ToString() + fieldDelimeter;
                strPrimoSMS = strPrimoSMS + campi[15].ToString() + fieldDelimeter;
                strPrimoSMS = strPrimoSMS + campi[13].ToString() + fieldDelimeter;
                strPrimoSMS = strPrimoSMS + campi[16].ToString() + fieldDelimeter;
                strPrimoSMS = strPrimoSMS + campi[17].ToString() + fieldDelimeter;
                // Only the first ten characters of field 18 are sent; a shorter value throws
                // ArgumentOutOfRangeException.
                strPrimoSMS = strPrimoSMS + campi[18].ToString().Substring(0, 10) + fieldDelimeter;
                strPrimoSMS = strPrimoSMS + campi[19].ToString() + fieldDelimeter;
                strPrimoSMS = strPrimoSMS + campi[20].ToString() + fieldDelimeter;
                strPrimoSMS = strPrimoSMS + campi[21].ToString() + fieldDelimeter;
                strPrimoSMS = strPrimoSMS + campi[24].ToString();
            }
            catch (UtilityLib.SendMedException SendMedEx)
            {
                _logger.EnqueueLog(new UtilityLib.LogEntry(DateTime.Now, "Main.RigeneraStringaCertificato", SendMedEx.Message + " " + SendMedEx.ErrorCode));
                throw (SendMedEx);
            }
            catch (Exception ex)
            {
                _logger.EnqueueLog(new UtilityLib.LogEntry(DateTime.Now, "Main.RigeneraStringaCertificato", ex.Message));
                throw (ex);
            }

            return strPrimoSMS;
        }

        #region BGWORKER

        private void bwReceiver_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on a thread-pool thread, so ReceiveSms and everything it calls, reply handling
            // included, run off the window thread.
            ReceiveSms();
        }

        private void bwReceiver_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Raised on the thread that started the worker. It clears the flag again, although
            // ReceiveSms already cleared it in its finally block.
            StopReceiveSms();
        }
        #endregion
        #endregion

        #region Splash Screen

        /// <summary>
        /// Set by splashThread on the splash's own thread and cleared by CloseSplash. StartSplash
        /// starts a new splash thread only while this is null.
        /// </summary>
        private static SplashForm _sp = null;

        /// <summary>
        /// Apro un thread nel quale inserisco lo splash screen, con lo scopo di bloccare
        /// ulteriori perazioni con il form sottostanmte. Per chiudere lo splash screen 
        /// basta richiamare il metodo <see cref="CloseSplash()"/>.
        /// </summary>
        private static void StartSplash()
        {
            // The splash form is shown modally on a new thread with its own message loop, so the
            // main window's thread keeps running the startup or send code meanwhile.
            try
            {
                if (_sp == null)
                {
                    ThreadStart delSplash = new ThreadStart(splashThread);
                    Thread th = new Thread(delSplash);
                    th.Start();
                }
            }
            catch (Exception ex)
            {
                _logger.EnqueueLog(new UtilityLib.LogEntry(DateTime.Now, "Main.StartSplash", ex.Message));
            }
        }
        #endregion

        #region Tool Bar Event Handler

        private void cmdHome_Click(object sender, EventArgs e)
        {
            GoHome();
        }

        private void cmdExit_Click(object sender, EventArgs e)
        {
            // Requests cancellation of bwReceiver, then closes the form. Close on a form not shown
            // with ShowDialog disposes it, which runs the Dispose override below.
            bwReceiver.CancelAsync();
            this.Close();
        }

        private void cmdHomeLista_Click(object sender, EventArgs e)
        {
            GoHome();
        }

        /// <summary>
        /// Works like cmdNuovoCertificato_Click: the list menu is reattached if a right press
        /// detached it, then shown below the button.
        /// </summary>
        private void cmdListaCertificato_Click(object sender, EventArgs e)
        {
            if (cmdListaCertificato.ContextMenuStrip == null)
            {
                cmdListaCertificato.ContextMenuStrip = cmsListaCertificati;
            }

            cmdListaCertificato.ContextMenuStrip.Show(cmdListaCertificato, new Point(0, cmdListaCertificato.Height));
        }

        private void cmdSalvaCert_Click(object sender, EventArgs e)
        {
            // Hands saving to the active certificate control, so ActiveCertificato must be a
            // certificate control when this runs.
            this.ActiveCertificato.SalvaCert();
        }
        #endregion

        #region Main

        /// <summary>
        /// Chiude il Thread che gestisce lo SplashScreen
        /// </summary>
        public static void CloseSplash()
        {
            // Public and static, so other classes can close the splash too. It calls the form's
            // CloseSplash and forgets it, and it does nothing when no splash is stored.
            try
            {
                if (_sp != null)
                {
                    _sp.CloseSplash();
                    _sp = null;
                }
            }
            catch (Exception ex)
            {
                _logger.EnqueueLog(new UtilityLib.LogEntry(DateTime.Now, "Main.CloseSplash", ex.Message));
            }
        }

        private static void splashThread()
        {
            // ShowDialog keeps this thread in the splash's message loop until the form closes,
            // which ends the thread.
            _sp = new SplashForm();
            _sp.ShowDialog();
        }

        /// <summary>
        /// Closes the database connection and any splash before disposing the shared logger.
        /// Main_Load calls Dispose directly on its failure paths, so these steps also run when
        /// startup is abandoned.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            DBAccess.CloseConnDB();

            // Chiudo la finestra di spash se non è stata ancora chiusa.
            CloseSplash();

            _logger.Dispose();

            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        public void StartReceiveSms()
        {
            try
            {
                // RunWorkerAsync throws InvalidOperationException while the worker is still busy;
                // the general catch logs that and shows it.
                bwReceiver.RunWorkerAsync();
            }
            catch (UtilityLib.SendMedException SendMedEx)
            {
                _logger.EnqueueLog(new UtilityLib.LogEntry(DateTime.Now, "Main.StartReceiveSms", SendMedEx.Message + " " + SendMedEx.ErrorCode));

                // Mostro il messaggio di errore all'utente
                MessageBox.Show("SendMedClient: " + SendMedEx.ErrorCode, "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);

                return;
            }
            catch (Exception ex)
            {
                _logger.EnqueueLog(new UtilityLib.LogEntry(DateTime.Now, "Main.StartReceiveSms", ex.Message));

                // Mostro il messaggio di errore all'utente
                MessageBox.Show("Main.StartReceiveSms: " + ex.Message, "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);

                return;
            }
        }

        /// <summary>
        /// Metodo usato per disabilitare/abilitare un dato controllo 
        /// </summary>
        /// <param name="controlName"></param>
        /// <param name="enabled"></param>
        public void EnableVisualControl(string controlName, bool enabled)
        {
            //Recupero il controllo
            Control[] lst = this.Controls.Find(controlName, true);
            Control obj;

            // Controls.Find with true searches all nested controls by Name, so a toolbar button
            // inside a panel is found by its designer name, such as "cmdInviaCert". Only the first
            // match is changed, and an unknown name does nothing.
            if(lst.Length > 0)
            {
                obj = lst[0];

                obj.Parent.SuspendLayout();

                if (obj != null)
                    obj.Enabled = enabled;

                obj.Parent.ResumeLayout();
            }
        }
        #endregion

        private void cmdNuovoCertificato_MouseDown(object sender, MouseEventArgs e)
        {
            // A right press detaches the context menu, so the right-click that follows doesn't
            // open it. Only a left click, through cmdNuovoCertificato_Click, shows the menu.
            if (e.Button == MouseButtons.Right)
            {
                cmdNuovoCertificato.ContextMenuStrip = null;
            }
        }

        private void Invalidi_Click(object sender, EventArgs e)
        {
            this.NuovoCertificato(UcNuovoCertificatoInvalidi);
        }

        private void Malattia_Click(object sender, EventArgs e)
        {
            this.NuovoCertificato(this.UcNuovoCertificatoMalattia);
        }

        /// <summary>
        /// Resets a certificate control for a new entry: save and send are re-enabled, the number
        /// is hidden, the fields are cleared and the control is shown. IdCert is then emptied, so
        /// no send can go out until a new id is set. The AppStarting cursor shows only while these
        /// calls run.
        /// </summary>
        private void NuovoCertificato(UCGenericCertificato genericCertificato)
        {
            this.SuspendLayout();

            this.Cursor = Cursors.AppStarting;

            this.cmdSalvaCert.Enabled = true;
            this.cmdInviaCert.Enabled = true;

            genericCertificato.HideNumeroCertificato();

            genericCertificato.ClearCert();

            genericCertificato.ShowCertificato();

            IdCert = string.Empty;

            this.Cursor = Cursors.Default;

            this.ResumeLayout();
        }

        private void tSMListaMalattia_Click(object sender, EventArgs e)
        {
            #region Malattia

            // The list dialog gets the logged-in doctor's id. Choosing a certificate raises
            // reloadCertificatoEvent, which reloads it into the Malattia control, and the dialog
            // is disposed once it closes.
            ListaCertificatiMalattia lista = new ListaCertificatiMalattia(_logger);
            lista.IdMedico = this.UcLogin.GetIdMedico();
            lista.reloadCertificatoEvent += new ReloadCertificato(certificati_reloadCertificatoMalattiaEvent);
            lista.ShowDialog(this);
            lista.Dispose();
            #endregion

            return;
        }

        private void tSMListaInvalidi_Click(object sender, EventArgs e)
        {
            #region Invalidi

            // Same flow as the Malattia list, with the reload going into the Invalidi control.
            ListaCertificatiInvalidi lista = new ListaCertificatiInvalidi(_logger);
            lista.IdMedico = this.UcLogin.GetIdMedico();
            lista.reloadCertificatoEvent += new ReloadCertificato(certificati_reloadCertificatoInvalidiEvent);
            lista.ShowDialog(this);
            lista.Dispose();
            #endregion

            return;
        }

        private void ListaCertificati()
        {
        }

        private void cmdListaCertificato_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                cmdListaCertificato.ContextMenuStrip = null;
            }
        }

        private void btnTest_Click(object sender, EventArgs e)
        {
            // Clearing the receive flag first makes any polling in progress stop at its next loop
            // test; the test window is then opened modally with a reference to this form.
            this.StopReceiveSms();
            TestWindow testWindow = new TestWindow(this);
            testWindow.ShowDialog();
        }
    }
}
