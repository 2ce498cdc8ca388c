/*
 * Checks in sequence that the program's prerequisites are present, showing each check's result on
 * its own icon and label. A click on bStart runs the configuration, database file, encryption file
 * and Acrobat Reader checks synchronously on the UI thread. It then hands off to a
 * BackgroundWorker, whose DoWork looks for an available serial port and stores it in comAva. When
 * the worker completes, the handler back on the UI thread reads comAva and queries coverage and
 * then credit through JSMComunication. Every outcome ends in SetError or SetOk, and closing the
 * window always calls main.StartReceiveSms.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using UtilityLib;

namespace SendMedClient
{
    /// <summary>
    /// Runs the pre-flight checks in a fixed order, stopping at the first failure. Each step's
    /// label is enabled only while it is the current step, and its icon turns to OK or Error when
    /// the step ends.
    /// </summary>
    public class TestWindow : Form
    {
        #region members

        /// <summary>
        /// Text that SetError's three-argument overload writes onto the label of the step that
        /// failed.
        /// </summary>
        string error = "Errore";
        /// <summary>
        /// Written only by bw_DoWork on the worker thread and read only in bw_RunWorkerCompleted,
        /// which runs after the worker finishes. An empty value means no port was found. It is
        /// never reset, but a second run cannot happen because bStart is never shown again.
        /// </summary>
        string comAva = string.Empty;
        BackgroundWorker bw;
        /// <summary>
        /// Owner window whose StartReceiveSms is called when this window closes.
        /// </summary>
        Main main;
        #endregion

        #region notClose
        /// <summary>
        /// CS_NOCLOSE window class style. It disables the title-bar close box, so the window can
        /// only be closed with bClose.
        /// </summary>
        private const int CP_NOCLOSE_BUTTON = 0x200;
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams myCp = base.CreateParams;
                // ORs the flag in, so the class style bits set by the base Form are kept.
                myCp.ClassStyle = myCp.ClassStyle | CP_NOCLOSE_BUTTON;
                return myCp;
            }
        }
        #endregion

        public TestWindow(Main main)
        {
            // Must run before Initialize, which changes controls that InitializeComponent creates.
            InitializeComponent();
            Initialize();
            this.main=main;
        }

        /// <summary>
        /// Sets the starting state before any click: step labels disabled, error panel hidden, and
        /// bw wired to its two handlers.
        /// </summary>
        private void Initialize()
        {
            lConfig.Enabled = false;
            lDatabase.Enabled = false;
            lEncrypt.Enabled = false;
            lUsbPen.Enabled = false;

            pBErrore.Visible = false;
            lBErrore.Visible = false;
            lSoldi.Enabled=false;
            lSegnale.Enabled=false;
            // Overrides the designer's hidden bClose, so the window can be closed before any test
            // is started.
            bClose.Visible = true;
           
            // Local ToolTip that is not added to components.
            ToolTip tt = new ToolTip();

            tt.SetToolTip(this.bStart, "Start Test");
            //Instanze del Thread
            bw = new BackgroundWorker();
            bw.DoWork += new DoWorkEventHandler(bw_DoWork);
            bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);
            // Without this, the CancelAsync call in TestWindow_FormClosed would throw
            // InvalidOperationException.
            bw.WorkerSupportsCancellation = true;
        }

        #region BackGround

        

        /// <summary>
        /// BackgroundWorker raises this on the thread that called RunWorkerAsync, the UI thread
        /// here. That is why controls are updated directly and the modem checks run on that thread.
        /// </summary>
        void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Result of VerifyCoverage, where false means the signal step failed.
            bool outCom;
            string creditoGSm;
            try
            {
                // An exception in bw_DoWork comes in e.Error and is shown by the catch below.
                if (e.Error != null)
                    throw e.Error;
                // comAva is empty when bw_DoWork found no port, and also when DoWork threw before
                // assigning it, but that case is already rethrown above.
                if (string.IsNullOrEmpty(comAva))
                {
                    SetError("Non è stato rilevato nessun dispositivo nel tempo limite" + Environment.NewLine + "Collegare un dispositivo e riavviare l'applicazione.", lUsbPen, pBSim);
                    return;
                }

                // From here on each modem step turns its own icon to OK, disables its label and
                // enables the next one.
                pBSim.Image = Properties.Resources.OK;
                lUsbPen.Text = "Porta Inviduata : " + comAva;
                lUsbPen.Enabled = false;
                lSegnale.Enabled = true;
                #region check Credito Coverage

                // The port must be initialised with the detected name before it is opened and
                // queried.
                JSMComunication.InitPort(comAva);

                //Apre la porta seriale
                if (!JSMComunication.SerialPort.IsOpen)
                {
                   // Opened only when it is not already open, so an open port is reused as it is.
                   JSMComunication.OpenPort();
                }

                // Credit is queried only after coverage succeeds. A failed coverage check leaves
                // the credit step untouched.
                outCom = JSMComunication.VerifyCoverage();

                if (!outCom)
                {
                    SetError("Non è stato rilevato il segnale", lSegnale, pBSegnale);
                    return;
                }
                pBSegnale.Image = Properties.Resources.OK;
                lSegnale.Text = "Segnale presente";
                lSegnale.Enabled = false;
                lSoldi.Enabled = true;
                // Any non-empty text counts as success and is shown unchanged after "Credito
                // presente : ".
                creditoGSm = JSMComunication.GetCredito();

                if (string.IsNullOrEmpty(creditoGSm))
                {
                    SetError("Non è stato rilevato il credito", lSoldi, pBSoldi);
                    return;
                }
                pBSoldi.Image = Properties.Resources.OK;
                lSoldi.Text = "Credito presente : " + creditoGSm;
                lSoldi.Enabled = false;
                #endregion

                //tutto ha funzionato 

                SetOk();
            }
            catch (Exception ex)
            {
                // Only the shared panel shows the message. No step icon is marked Error, so the
                // label of the step that was running stays enabled.
                SetError(ex.Message);
            }
            finally
            {
                // Closes the port on every exit, including the early returns and the catch.
                JSMComunication.SerialPort.Close();
            }


        }

        /// <summary>
        /// Runs off the UI thread, so it only sets comAva and touches no controls.
        /// </summary>
        void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {

                //Reset Modem
                if (JSMComunication.SerialPort.IsOpen)
                {
                    // A port left open is reset and closed before the search for an available
                    // port.
                    JSMComunication.ResetModem();
                    JSMComunication.SerialPort.Close();
                }
                // The only output of the worker. It is handed to the UI thread through the field
                // rather than through e.Result.
                comAva = JSMComunication.GetComPortAvailable();

            }
            catch (Exception)
            {
                // Rethrowing sends the exception to RunWorkerCompleted through e.Error.
                throw;
            }
        }

        #endregion

        #region Test

        /// <summary>
        /// Each step enables the next label only on success. The modem steps continue
        /// asynchronously in bw_RunWorkerCompleted.
        /// </summary>
        private void StartTest()
        {
    
            // Marquee bar that stays visible until SetError or SetOk hides it, which may happen
            // only after the asynchronous modem steps finish.
            progressBar1.Visible = true;
            // Only checks that the setting is present and non-empty. Its value is not validated.
            string key = ConfigurationManager.AppSettings["KEYSERVIZIOINPSMALATTIA"];
            #region ConfigurationTest
            if (string.IsNullOrEmpty(key))
            {
                SetError("Impossibile localizzare il file di Configurazione",this.lConfig, this.pBConf );
                return;
            }
            //Config OK
            pBConf.Image = Properties.Resources.OK;
            lConfig.Text = "Configurazione caricata con Successo";
            lConfig.Enabled = false;
            // Enabling the next label marks it as the current step, and the same pattern repeats
            // after each check below.
            lDatabase.Enabled = true;
            #endregion ConfigurationTest

            #region DatabaseTest

            // Relative paths resolve against the current working directory, which is not
            // necessarily the executable's folder.
            if (!File.Exists(".\\dbMed.mdb"))
            {
                SetError("Impossibile localizzare il file di DataBase", this.lDatabase, this.pBDb);
                return;
            }
            //DataBase OK
            pBDb.Image = Properties.Resources.OK;
            lDatabase.Enabled = false;
            lDatabase.Text = "Database localizzato con Successo";
            lEncrypt.Enabled = true;
            #endregion DatabaseTest

            #region EncrypTest

            // Also resolved against the current working directory. Only the file's existence is
            // checked, not its contents.
            if (!File.Exists(".\\kpsms_"))
            {
                SetError("Impossibile localizzare il file di Encrypting", this.lEncrypt, this.pBEnc);
                return;
            }
            //Encrypt OK
            pBEnc.Image = Properties.Resources.OK;
            lEncrypt.Text = "File di decriptazione caricato correttamente";
            lEncrypt.Enabled = false;
            lAcrobat.Enabled = true;
            #endregion EncrypTest

            #region AcobatTest
           
            if (!ExistsAcrobat())
            {
                SetError("Acrobat Reader non presente nella macchina ", lAcrobat, pBAcrobat);
                return;
            }
            //Acrobat OK
            pBAcrobat.Image = Properties.Resources.OK;
            lAcrobat.Text = "Software AcrobatReader trovato";
            lAcrobat.Enabled = false;
            // lUsbPen stays enabled while the worker searches. StartTest returns right after
            // starting the worker, so the UI stays responsive during the search.
            lUsbPen.Enabled = true;
            #endregion AcobatTest

            #region PenTest
            //Parte il Thread in attesa della pen , controlla il Gsm
            bw.RunWorkerAsync();
            #endregion PenTest

           
        }

        /// <summary>
        /// Controlla la persenza di Adobe
        /// </summary>
        private bool ExistsAcrobat()
        {
            // Returns true only if the Adobe\Acrobat Reader key exists and has at least one
            // subkey. Any exception, such as a missing Software key, gives false.
            bool outExe = false;
            // Starts as Software and becomes Software\WOW6432Node when Adobe is not found directly
            // under Software.
            string key = @"Software"; 

            //Nuova locazione su 64
            try
            {
                // OpenSubKey returns null for a missing key. Calling OpenSubKey on that null
                // throws NullReferenceException, which lands in the catch below.
                RegistryKey regKey = Registry.LocalMachine.OpenSubKey(key).OpenSubKey("Adobe");
                if (regKey == null) key += @"\WOW6432Node";

                    // Only the assignment above is conditional. This line runs either way,
                    // reopening Software\Adobe when the first lookup found it.
                    regKey = Registry.LocalMachine.OpenSubKey(key).OpenSubKey("Adobe");
                    if (regKey != null)
                    {
                        RegistryKey acrobatReader = regKey.OpenSubKey("Acrobat Reader");
                        if (acrobatReader != null)
                        {
                            string[] vals = acrobatReader.GetSubKeyNames();
                            // An Acrobat Reader key with no subkeys counts as not installed.
                            outExe = vals.Length > 0;

                        }
                    }

            }
            catch (Exception)
            {
                outExe=false;
            }
            return outExe;

        }

        #endregion

        #region HelpMethods

        private void TestWindow_Shown(object sender, EventArgs e)
        {
            
            
        }

        /// <summary>
        /// Shows bClose again but leaves bStart hidden, so a failed test cannot be rerun in the
        /// same window.
        /// </summary>
        private void SetError(string message)
        {
            
            pBErrore.Visible = true;
            pBErrore.Image = Properties.Resources.Security_Warning;
            lBErrore.Visible = true;
            lBErrore.Text = message;
            progressBar1.Visible = false;
            bClose.Visible = true;
        }

        /// <summary>
        /// Shows the message in the shared error panel, then marks the failing step with the Error
        /// icon and the text in error.
        /// </summary>
        private void SetError(string message, Label lBstep, PictureBox pbStep)
        {
            SetError(message);
            pbStep.Image = Properties.Resources.Error;
            lBstep.Text = error;

        }

        /// <summary>
        /// Same panel as SetError, but with the OK icon and a success message. It is reached only
        /// after all seven steps pass.
        /// </summary>
        private void SetOk()
        {
            pBErrore.Visible = true;
            pBErrore.Image = Properties.Resources.OK;
            lBErrore.Visible = true;
            lBErrore.Text ="Test superato con Successo";
            progressBar1.Visible = false;
            bClose.Visible = true;
        }
        #endregion

        /// <summary>
        /// Any exception from cancelling or from main.StartReceiveSms is swallowed, so closing the
        /// window never fails.
        /// </summary>
        private void TestWindow_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Only sets a cancellation request. bw_DoWork does not read CancellationPending,
                // so a search in progress is not interrupted.
                bw.CancelAsync();
                // Runs on every close, whether the test passed, failed or never started.
                main.StartReceiveSms();

            }
            catch (Exception)
            {


            }
        }

        protected override void Dispose(bool disposing)
        {
            // components is never assigned in InitializeComponent, so this check is what keeps
            // Dispose from failing.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // bw was created in Initialize rather than added to components, so it is disposed
            // separately.
            bw.Dispose();
            base.Dispose(disposing);
        }
        #region buttonEvents
        private void bClose_Click(object sender, EventArgs e)
        {
            // Close raises FormClosed, which runs TestWindow_FormClosed.
            this.Close();
        }

        private void bStart_Click(object sender, EventArgs e)
        {
            // Hiding both buttons stops a second run and stops closing while a test is in
            // progress. SetError and SetOk show bClose again.
            bStart.Visible = false;
            bClose.Visible = false;
            // Runs on the UI thread. The file and registry checks block the window until they
            // finish or the worker starts.
            StartTest();
        }
        #endregion

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Designer layout. Step labels after lConfig start disabled, and bClose starts hidden
        /// until Initialize shows it. The Click, Shown and FormClosed handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.pBConf = new System.Windows.Forms.PictureBox();
            this.pBDb = new System.Windows.Forms.PictureBox();
            this.pBEnc = new System.Windows.Forms.PictureBox();
            this.pBSim = new System.Windows.Forms.PictureBox();
            this.lConfig = new System.Windows.Forms.Label();
            this.lDatabase = new System.Windows.Forms.Label();
            this.lEncrypt = new System.Windows.Forms.Label();
            this.lUsbPen = new System.Windows.Forms.Label();
            this.pBErrore = new System.Windows.Forms.PictureBox();
            this.lBErrore = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.lSegnale = new System.Windows.Forms.Label();
            this.pBSegnale = new System.Windows.Forms.PictureBox();
            this.lSoldi = new System.Windows.Forms.Label();
            this.pBSoldi = new System.Windows.Forms.PictureBox();
            this.bClose = new System.Windows.Forms.Button();
            this.bStart = new System.Windows.Forms.Button();
            this.lAcrobat = new System.Windows.Forms.Label();
            this.pBAcrobat = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pBConf)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBDb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBEnc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBSim)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBErrore)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pBSegnale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBSoldi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBAcrobat)).BeginInit();
            this.SuspendLayout();
            // 
            // pBConf
            // 
            this.pBConf.Image = global::SendMedClient.Properties.Resources.Config;
            this.pBConf.InitialImage = global::SendMedClient.Properties.Resources.Config;
            this.pBConf.Location = new System.Drawing.Point(4, 3);
            this.pBConf.Name = "pBConf";
            this.pBConf.Size = new System.Drawing.Size(30, 30);
            this.pBConf.TabIndex = 0;
            this.pBConf.TabStop = false;
            // 
            // pBDb
            // 
            this.pBDb.Enabled = false;
            this.pBDb.Image = global::SendMedClient.Properties.Resources.DB;
            this.pBDb.Location = new System.Drawing.Point(4, 36);
            this.pBDb.Name = "pBDb";
            this.pBDb.Size = new System.Drawing.Size(30, 30);
            this.pBDb.TabIndex = 1;
            this.pBDb.TabStop = false;
            // 
            // pBEnc
            // 
            this.pBEnc.Enabled = false;
            this.pBEnc.Image = global::SendMedClient.Properties.Resources.Key;
            this.pBEnc.Location = new System.Drawing.Point(4, 69);
            this.pBEnc.Name = "pBEnc";
            this.pBEnc.Size = new System.Drawing.Size(30, 30);
            this.pBEnc.TabIndex = 2;
            this.pBEnc.TabStop = false;
            // 
            // pBSim
            // 
            this.pBSim.Enabled = false;
            this.pBSim.Image = global::SendMedClient.Properties.Resources.SimPen;
            this.pBSim.Location = new System.Drawing.Point(4, 137);
            this.pBSim.Name = "pBSim";
            this.pBSim.Size = new System.Drawing.Size(30, 30);
            this.pBSim.TabIndex = 3;
            this.pBSim.TabStop = false;
            // 
            // lConfig
            // 
            this.lConfig.AutoSize = true;
            this.lConfig.Location = new System.Drawing.Point(79, 12);
            this.lConfig.Name = "lConfig";
            this.lConfig.Size = new System.Drawing.Size(89, 13);
            this.lConfig.TabIndex = 5;
            this.lConfig.Text = "Configurazione ...";
            // 
            // lDatabase
            // 
            this.lDatabase.AutoSize = true;
            this.lDatabase.Enabled = false;
            this.lDatabase.Location = new System.Drawing.Point(79, 45);
            this.lDatabase.Name = "lDatabase";
            this.lDatabase.Size = new System.Drawing.Size(65, 13);
            this.lDatabase.TabIndex = 6;
            this.lDatabase.Text = "Database ...";
            // 
            // lEncrypt
            // 
            this.lEncrypt.AutoSize = true;
            this.lEncrypt.Enabled = false;
            this.lEncrypt.Location = new System.Drawing.Point(79, 78);
            this.lEncrypt.Name = "lEncrypt";
            this.lEncrypt.Size = new System.Drawing.Size(55, 13);
            this.lEncrypt.TabIndex = 7;
            this.lEncrypt.Text = "Encrypt ...";
            // 
            // lUsbPen
            // 
            this.lUsbPen.AutoSize = true;
            this.lUsbPen.Enabled = false;
            this.lUsbPen.Location = new System.Drawing.Point(79, 146);
            this.lUsbPen.Name = "lUsbPen";
            this.lUsbPen.Size = new System.Drawing.Size(55, 13);
            this.lUsbPen.TabIndex = 8;
            this.lUsbPen.Text = "SimPen ...";
            // 
            // pBErrore
            // 
            this.pBErrore.Image = global::SendMedClient.Properties.Resources.Security_Warning;
            this.pBErrore.Location = new System.Drawing.Point(163, 3);
            this.pBErrore.Name = "pBErrore";
            this.pBErrore.Size = new System.Drawing.Size(30, 30);
            this.pBErrore.TabIndex = 10;
            this.pBErrore.TabStop = false;
            // 
            // lBErrore
            // 
            this.lBErrore.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lBErrore.AutoEllipsis = true;
            this.lBErrore.AutoSize = true;
            this.lBErrore.Location = new System.Drawing.Point(8, 42);
            this.lBErrore.Name = "lBErrore";
            this.lBErrore.Size = new System.Drawing.Size(0, 13);
            this.lBErrore.TabIndex = 11;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lBErrore);
            this.panel1.Controls.Add(this.pBErrore);
            this.panel1.Location = new System.Drawing.Point(4, 240);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(332, 77);
            this.panel1.TabIndex = 12;
            // 
            // progressBar1
            // 
            this.progressBar1.BackColor = System.Drawing.Color.Green;
            this.progressBar1.ForeColor = System.Drawing.Color.Green;
            this.progressBar1.Location = new System.Drawing.Point(50, 323);
            this.progressBar1.MarqueeAnimationSpeed = 30;
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(250, 23);
            this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressBar1.TabIndex = 13;
            this.progressBar1.Visible = false;
            // 
            // lSegnale
            // 
            this.lSegnale.AutoSize = true;
            this.lSegnale.Enabled = false;
            this.lSegnale.Location = new System.Drawing.Point(79, 182);
            this.lSegnale.Name = "lSegnale";
            this.lSegnale.Size = new System.Drawing.Size(42, 13);
            this.lSegnale.TabIndex = 15;
            this.lSegnale.Text = "Rete ...";
            // 
            // pBSegnale
            // 
            this.pBSegnale.Enabled = false;
            this.pBSegnale.Image = global::SendMedClient.Properties.Resources.Net;
            this.pBSegnale.Location = new System.Drawing.Point(4, 173);
            this.pBSegnale.Name = "pBSegnale";
            this.pBSegnale.Size = new System.Drawing.Size(30, 30);
            this.pBSegnale.TabIndex = 14;
            this.pBSegnale.TabStop = false;
            // 
            // lSoldi
            // 
            this.lSoldi.AutoSize = true;
            this.lSoldi.Enabled = false;
            this.lSoldi.Location = new System.Drawing.Point(79, 217);
            this.lSoldi.Name = "lSoldi";
            this.lSoldi.Size = new System.Drawing.Size(52, 13);
            this.lSoldi.TabIndex = 17;
            this.lSoldi.Text = "Credito ...";
            // 
            // pBSoldi
            // 
            this.pBSoldi.Enabled = false;
            this.pBSoldi.Image = global::SendMedClient.Properties.Resources.Money;
            this.pBSoldi.Location = new System.Drawing.Point(4, 208);
            this.pBSoldi.Name = "pBSoldi";
            this.pBSoldi.Size = new System.Drawing.Size(30, 30);
            this.pBSoldi.TabIndex = 16;
            this.pBSoldi.TabStop = false;
            // 
            // bClose
            // 
            this.bClose.Image = global::SendMedClient.Properties.Resources.Chiudi;
            this.bClose.Location = new System.Drawing.Point(306, 322);
            this.bClose.Name = "bClose";
            this.bClose.Size = new System.Drawing.Size(30, 30);
            this.bClose.TabIndex = 18;
            this.bClose.UseVisualStyleBackColor = true;
            this.bClose.Visible = false;
            this.bClose.Click += new System.EventHandler(this.bClose_Click);
            // 
            // bStart
            // 
            this.bStart.Image = global::SendMedClient.Properties.Resources.Start;
            this.bStart.Location = new System.Drawing.Point(4, 322);
            this.bStart.Name = "bStart";
            this.bStart.Size = new System.Drawing.Size(30, 30);
            this.bStart.TabIndex = 19;
            this.bStart.UseVisualStyleBackColor = true;
            this.bStart.Click += new System.EventHandler(this.bStart_Click);
            // 
            // lAcrobat
            // 
            this.lAcrobat.AutoSize = true;
            this.lAcrobat.Enabled = false;
            this.lAcrobat.Location = new System.Drawing.Point(79, 112);
            this.lAcrobat.Name = "lAcrobat";
            this.lAcrobat.Size = new System.Drawing.Size(56, 13);
            this.lAcrobat.TabIndex = 21;
            this.lAcrobat.Text = "Acrobat ...";
            // 
            // pBAcrobat
            // 
            this.pBAcrobat.Enabled = false;
            this.pBAcrobat.Image = global::SendMedClient.Properties.Resources.Acrobat;
            this.pBAcrobat.Location = new System.Drawing.Point(4, 103);
            this.pBAcrobat.Name = "pBAcrobat";
            this.pBAcrobat.Size = new System.Drawing.Size(30, 30);
            this.pBAcrobat.TabIndex = 20;
            this.pBAcrobat.TabStop = false;
            // 
            // TestWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(348, 356);
            this.Controls.Add(this.lAcrobat);
            this.Controls.Add(this.pBAcrobat);
            this.Controls.Add(this.bStart);
            this.Controls.Add(this.bClose);
            this.Controls.Add(this.lSoldi);
            this.Controls.Add(this.pBSoldi);
            this.Controls.Add(this.lSegnale);
            this.Controls.Add(this.pBSegnale);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lUsbPen);
            this.Controls.Add(this.lEncrypt);
            this.Controls.Add(this.lDatabase);
            this.Controls.Add(this.lConfig);
            this.Controls.Add(this.pBSim);
            this.Controls.Add(this.pBEnc);
            this.Controls.Add(this.pBDb);
            this.Controls.Add(this.pBConf);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "TestWindow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "TestWindow";
            this.Shown += new System.EventHandler(this.TestWindow_Shown);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.TestWindow_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.pBConf)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBDb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBEnc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBSim)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBErrore)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pBSegnale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBSoldi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBAcrobat)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Each step pairs an icon with a label: pBConf/lConfig, pBDb/lDatabase, pBEnc/lEncrypt,
        /// pBAcrobat/lAcrobat, pBSim/lUsbPen, pBSegnale/lSegnale and pBSoldi/lSoldi. pBErrore and
        /// lBErrore form the shared result panel inside panel1.
        /// </summary>
        private System.Windows.Forms.PictureBox pBConf;
        private System.Windows.Forms.PictureBox pBDb;
        private System.Windows.Forms.PictureBox pBEnc;
        private System.Windows.Forms.PictureBox pBSim;
        private System.Windows.Forms.Label lConfig;
        private System.Windows.Forms.Label lDatabase;
        private System.Windows.Forms.Label lEncrypt;
        private System.Windows.Forms.Label lUsbPen;
        private System.Windows.Forms.PictureBox pBErrore;
        private System.Windows.Forms.Label lBErrore;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label lSegnale;
        private System.Windows.Forms.PictureBox pBSegnale;
        private System.Windows.Forms.Label lSoldi;
        private System.Windows.Forms.PictureBox pBSoldi;
        private System.Windows.Forms.Button bClose;
        private System.Windows.Forms.Button bStart;
        private System.Windows.Forms.Label lAcrobat;
        private System.Windows.Forms.PictureBox pBAcrobat;

        #endregion

    }
}
