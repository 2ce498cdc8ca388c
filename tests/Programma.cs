using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using UtilityLib;
using Xunit;

namespace SendMedClient.Tests
{
    /// <summary>
    /// The program as the doctor has it after the login: a fresh dbMed.mdb with the doctor, Main
    /// shown with what UCLogin.Start sets and the reply worker it starts (Main_Load is left out: it
    /// looks for the modem on every serial port), the stand-in modem and INPS service of stubs/ on the shared port, kpsms_ and
    /// "SMS Auth Token.cer" in a working folder of its own, and Dialoghi answering the dialogs.
    /// </summary>
    public abstract class Programma : IDisposable
    {
        protected const string CfMedico = "BNCLCU70A01F205R";
        protected const string NumeroInps = "+393399999999";
        protected readonly Main main;
        protected readonly Dialoghi dialoghi;
        protected readonly string cartella = Path.Combine(Path.GetTempPath(), "smcert" + Guid.NewGuid().ToString("N"));
        private readonly string _cwd = Environment.CurrentDirectory;
        private readonly Process _modem;
        private bool _cifraturaCambiata;

        protected Programma()
        {
            // A fresh dbMed.mdb, it-IT culture and DBAccess.InitDB, as for DBAccessTests.
            new DBAccessTests();
            DBAccess.InsertMedico("LUCA", "BIANCHI", CfMedico, "4567", "MI", "pp1", "MILANO", "01/01/1970", "MI", "M", "120", "120201");

            Directory.CreateDirectory(Path.Combine(cartella, "LOG"));
            Servizio("");
            ModemTests.Python("inps.py", "--provision", cartella, "--stato", cartella).WaitForExit();
            _modem = ModemTests.Python("modem.py", "--inps", NumeroInps, "--stato", cartella, "--ini", Path.Combine(cartella, "inps.ini"));
            // Encryption reads kpsms_, InviaSMS writes LOG\SmsInviati.txt in the working folder.
            Environment.CurrentDirectory = cartella;
            JSMComunication.InitPort(_modem.StandardOutput.ReadLine());
            JSMComunication.OpenPort();

            main = new Main();
            main.Load -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), main, "Main_Load");
            main.Show();
            main.IdCert = string.Empty;
            main.UcNuovoCertificatoInvalidi.InitCombo();
            main.UcNuovoCertificatoInvalidi.DisableICD9ComboBox();
            main.UcNuovoCertificatoMalattia.InitCombo();
            main.UcNuovoCertificatoMalattia.DisableICD9ComboBox();
            Testo(main.UcLogin, "txtIdMedico", CfMedico);
            main.CredenzialiMedico = DBAccess.GetPPMedico(CfMedico);
            main.IdMedico = CfMedico;
            main.EnableVisualControl("panelMenuMain", true);
            dialoghi = new Dialoghi();
            // Main.receiving starts true in a new process: cleared, it tells when the worker polls.
            Main.receiving = false;
            main.StartReceiveSms();
        }

        public virtual void Dispose()
        {
            try
            {
                FermaRicevitore();
            }
            finally
            {
                dialoghi.Dispose();
                if (_cifraturaCambiata)
                    Cifratura("1");
                if (!main.IsDisposed)
                    main.Dispose();
                JSMComunication.SerialPort.Close();
                _modem.Kill();
                Environment.CurrentDirectory = _cwd;
                Directory.Delete(cartella, true);
            }
            Assert.Empty(dialoghi.Errori);
        }

        /// <summary>
        /// CIFRATURAPRIMOSMSATTUALE written into this test host's configuration as Main writes it
        /// on a VERSIONECLIENT reply; the test's end writes "1" back.
        /// </summary>
        protected void Cifratura(string modo)
        {
            _cifraturaCambiata = true;
            typeof(Main).GetMethod("AggiornaCriptoVersioneConfig", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { modo });
        }

        /// <summary>Settings of the INPS stand-in (stubs/inps.ini): the PIN, plus the given lines.</summary>
        protected void Servizio(string servizio)
        {
            File.WriteAllText(Path.Combine(cartella, "inps.ini"), "[servizio]\n" + servizio + "\n[pin]\n* = 12345678\n");
        }

        /// <summary>An Invalidi certificate as the doctor types it in the open form.</summary>
        protected void CompilaInvalidi()
        {
            UCNuovoCertificatoInvalidi uc = main.UcNuovoCertificatoInvalidi;
            Testo(uc, "txtCognome", "ROSSI");
            Testo(uc, "txtNome", "MARIO");
            Testo(uc, "txtCF", "RSSMRA80A01H501U");
            Testo(uc, "txtDataNascita", "01/01/1980");
            Testo(uc, "txtLuogoNascita", "ROMA");
            Testo(uc, "txtPvNascita", "RM");
            Testo(uc, "txtCodTesseraSanitaria", "80380000001234567890");
            Campo<ComboBox>(uc, "cmbAslAppartenenza").SelectedIndex = 1;
            Campo<ComboBox>(uc, "cmbCodice1").SelectedIndex = 1;
            Testo(uc, "txtAnamnesi", "DIABETE");
            Testo(uc, "txtObiettivita", "BUONA");
            Testo(uc, "txtDiagnosi", "DIABETE TIPO 2");
            Testo(uc, "txtTerapia", "INSULINA");
            Spunta(uc, "cboxC1");
            Spunta(uc, "cboxFR1");
            Testo(uc, "txtLuogo", "ROMA");
            Testo(uc, "txtData", DateTime.Today.ToString("dd/MM/yyyy"));
        }

        /// <summary>A Malattia certificate as the doctor types it in the open form.</summary>
        protected void CompilaMalattia()
        {
            UCNuovoCertificatoMalattia uc = main.UcNuovoCertificatoMalattia;
            Testo(uc, "txtLuogo", "ROMA");
            Testo(uc, "txtData", DateTime.Today.ToString("dd/MM/yyyy"));
            Testo(uc, "txtDataAmmalatoStart", DateTime.Today.ToString("dd/MM/yyyy"));
            Testo(uc, "txtDataAmmalatoEnd", DateTime.Today.AddDays(5).ToString("dd/MM/yyyy"));
            Campo<ComboBox>(uc, "cBRamo").SelectedIndex = 2;
            Campo<ComboBox>(uc, "cBPatologia").SelectedIndex = 1;
            Testo(uc, "tBDescrizionePatologia", "INFLUENZA");
            Testo(uc, "txtCognome", "VERDI");
            Testo(uc, "txtNome", "ANNA");
            Campo<RadioButton>(uc, "optF").Checked = true;
            Testo(uc, "txtCF", "VRDNNA85M41H501D");
            Testo(uc, "txtDataNascita", "01/08/1985");
            Testo(uc, "txtLuogoNascita", "ROMA");
            Testo(uc, "txtPvNascita", "RM");
            Testo(uc, "txtCodTesseraSanitaria", "80380000009876543210");
            Campo<ComboBox>(uc, "cmbAslAppartenenza").SelectedIndex = 1;
            Testo(uc, "tBViaResidenza", "VIA APPIA");
            Testo(uc, "tbNumResidenza", "12");
            Testo(uc, "tBProvResidenza", "RM");
            Testo(uc, "tBComuneResidenza", "ROMA");
        }

        /// <summary>A click of the doctor on Main: a button, or an item of the Nuovo/Lista menus.</summary>
        protected void Clic(string nome)
        {
            Control[] pulsante = main.Controls.Find(nome, true);
            if (pulsante.Length > 0)
                ((Button)pulsante[0]).PerformClick();
            else
                ((ToolStripItem)typeof(Main).GetField(nome, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main)).PerformClick();
        }

        protected static T Campo<T>(Control contenitore, string nome) where T : Control
        {
            return (T)contenitore.Controls.Find(nome, true)[0];
        }

        protected static void Testo(Control contenitore, string nome, string testo)
        {
            Campo<Control>(contenitore, nome).Text = testo;
        }

        protected static void Spunta(Control contenitore, string nome)
        {
            Campo<CheckBox>(contenitore, nome).Checked = true;
        }

        protected bool Abilitato(string nome)
        {
            return Campo<Control>(main, nome).Enabled;
        }

        /// <summary>Lista → Invalidi/Malattia (voce): the list opens modal and azione runs on it.</summary>
        protected void Lista<T>(string voce, Action<T> azione) where T : Form
        {
            dialoghi.Quando(azione);
            Clic("cmdListaCertificato");
            Clic(voce);
        }

        /// <summary>The doctor selects the row and presses "Vedi Certificato".</summary>
        protected static void Riapri(Form lista, int riga)
        {
            Campo<DataGridView>(lista, "dgvCertificati").Rows[riga].Selected = true;
            Campo<Button>(lista, "btnReload").PerformClick();
        }

        /// <summary>Pumps the test thread's messages until the condition holds; fails after the time.</summary>
        protected static void Attendi(Func<bool> fatto, int secondi)
        {
            DateTime fine = DateTime.Now.AddSeconds(secondi);
            while (!fatto())
            {
                if (DateTime.Now > fine)
                {
                    Main.receiving = false;
                    throw new TimeoutException("Attendi: " + secondi + " s");
                }
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>
        /// Stops the reply worker that the login starts. Only once it polls: ReceiveSms sets
        /// receiving at its top, so a flag cleared before the worker has begun would not stop it.
        /// </summary>
        protected void FermaRicevitore()
        {
            Attendi(() => Main.receiving || !Ricevitore().IsBusy, 120);
            Main.receiving = false;
            AttendiEsito();
        }

        private System.ComponentModel.BackgroundWorker Ricevitore()
        {
            return (System.ComponentModel.BackgroundWorker)typeof(Main)
                .GetField("bwReceiver", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main);
        }

        /// <summary>Waits for the reply worker (bwReceiver → ReceiveSms) to handle the INPS reply.</summary>
        protected void AttendiEsito()
        {
            System.ComponentModel.BackgroundWorker ricevitore = Ricevitore();
            Attendi(() => !ricevitore.IsBusy, 120);
        }
    }

    /// <summary>
    /// Answers the dialogs the program opens, as the doctor would: a message box is recorded and
    /// answered OK/Yes (or as told for its text), the PIN dialog gets the PIN, the process list is
    /// answered Yes, a form of a given type gets the test's action. A WinForms timer on the test
    /// thread looks for them; it ticks inside every modal loop of that thread. The answer is posted
    /// to the dialog's own thread (the reply worker shows its messages on its thread). Past the
    /// time limit every dialog is cancelled and the reply worker stopped, so a hang fails the test.
    /// </summary>
    public sealed class Dialoghi : IDisposable
    {
        public readonly List<string> Messaggi = new List<string>();
        public readonly List<string> Processi = new List<string>();
        public readonly List<string> Errori = new List<string>();
        public string Pin = "12345678";
        private readonly List<KeyValuePair<string, DialogResult>> _risposte = new List<KeyValuePair<string, DialogResult>>();
        private readonly List<KeyValuePair<string, Action>> _prima = new List<KeyValuePair<string, Action>>();
        private readonly Dictionary<Type, Action<Form>> _azioni = new Dictionary<Type, Action<Form>>();
        private readonly HashSet<Form> _visti = new HashSet<Form>();
        private readonly System.Windows.Forms.Timer _timer = new System.Windows.Forms.Timer();
        private readonly DateTime _scadenza = DateTime.Now.AddSeconds(400);

        public Dialoghi()
        {
            _timer.Interval = 50;
            _timer.Tick += Controlla;
            _timer.Start();
        }

        /// <summary>The message whose text contains testo is answered risposta.</summary>
        public void Rispondi(string testo, DialogResult risposta)
        {
            _risposte.Add(new KeyValuePair<string, DialogResult>(testo, risposta));
        }

        /// <summary>When the message whose text contains testo shows, azione runs first.</summary>
        public void Prima(string testo, Action azione)
        {
            _prima.Add(new KeyValuePair<string, Action>(testo, azione));
        }

        /// <summary>When a form of type T opens, azione runs on it (it must close it).</summary>
        public void Quando<T>(Action<T> azione) where T : Form
        {
            _azioni[typeof(T)] = f => azione((T)f);
        }

        public void Dispose()
        {
            _timer.Dispose();
        }

        private void Controlla(object sender, EventArgs e)
        {
            Form[] aperte;
            try
            {
                aperte = Application.OpenForms.Cast<Form>().ToArray();
            }
            catch (InvalidOperationException)
            {
                return; // a form of another thread opened or closed meanwhile
            }
            bool scaduto = DateTime.Now > _scadenza;
            if (scaduto)
                Main.receiving = false;
            foreach (Form f in aperte)
            {
                if (f.IsDisposed || !f.IsHandleCreated || !f.Visible || !f.Modal || _visti.Contains(f))
                    continue;
                _visti.Add(f);
                Action azione = Risposta(f, scaduto);
                if (azione != null)
                    f.BeginInvoke((MethodInvoker)delegate
                    {
                        try
                        {
                            azione();
                        }
                        catch (Exception ex)
                        {
                            Errori.Add(f.GetType().Name + ": " + ex);
                            f.DialogResult = DialogResult.Cancel;
                        }
                    });
            }
        }

        private Action Risposta(Form f, bool scaduto)
        {
            FieldInfo testo = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            if (scaduto)
            {
                Errori.Add("tempo scaduto: " + f.GetType().Name + " " + (testo != null ? testo.GetValue(f) : f.Text));
                return () => f.DialogResult = DialogResult.Cancel;
            }
            if (testo != null)
            {
                string messaggio = (string)testo.GetValue(f);
                MessageBoxButtons pulsanti = (MessageBoxButtons)f.GetType().GetField("msgbox_buttons", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                DialogResult risposta = pulsanti == MessageBoxButtons.YesNo || pulsanti == MessageBoxButtons.YesNoCancel ? DialogResult.Yes : DialogResult.OK;
                foreach (KeyValuePair<string, DialogResult> r in _risposte)
                    if (messaggio.Contains(r.Key))
                        risposta = r.Value;
                Messaggi.Add(messaggio);
                Action prima = null;
                foreach (KeyValuePair<string, Action> p in _prima)
                    if (messaggio.Contains(p.Key))
                        prima = p.Value;
                return () =>
                {
                    if (prima != null)
                        prima();
                    f.DialogResult = risposta;
                };
            }
            if (f is InserimentoPin)
                return () =>
                {
                    f.Controls.OfType<TextBox>().First().Text = Pin;
                    f.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
                };
            if (f is ListaProcessi)
                return () =>
                {
                    Processi.AddRange(((ListaProcessi)f).Lista.Cast<object>().Select(o => o.ToString()));
                    f.DialogResult = DialogResult.Yes;
                };
            Action<Form> azione;
            if (_azioni.TryGetValue(f.GetType(), out azione))
                return () => azione(f);
            return null;
        }
    }
}
