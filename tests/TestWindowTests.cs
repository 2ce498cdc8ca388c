using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using UtilityLib;
using Xunit;

namespace SendMedClient.Tests
{
    // The Test window (btnTest) on the stand-ins. The stand-in modem is the machine's one serial port:
    // a /dev/ttyUSB link to its pseudo-terminal (stubs/ptyshim.c, preloaded, keeps the machine's own
    // ports out of the listing). Acrobat Reader's key is in a registry of the tests' own, which Mono
    // reads from MONO_REGISTRY_PATH when the registry is first opened.
    public class TestWindowTests : IDisposable
    {
        private const string NumeroInps = "+393399999999";
        private readonly string _cartella = Path.Combine(Path.GetTempPath(), "smtest" + Guid.NewGuid().ToString("N"));
        private readonly string _porta = "/dev/ttyUSB" + Process.GetCurrentProcess().Id;
        private readonly string _cwd = Environment.CurrentDirectory;
        private readonly SynchronizationContext _contesto = SynchronizationContext.Current;
        private readonly Process _modem;
        private readonly TestWindow _finestra;

        public TestWindowTests()
        {
            Directory.CreateDirectory(_cartella);
            File.WriteAllText(Path.Combine(_cartella, "inps.ini"), "[pin]\n* = 12345678\n");
            ModemTests.Python("inps.py", "--provision", _cartella, "--stato", _cartella).WaitForExit();
            _modem = ModemTests.Python("modem.py", "--inps", NumeroInps, "--stato", _cartella,
                                       "--ini", Path.Combine(_cartella, "inps.ini"));
            Process.Start("ln", "-sf " + _modem.StandardOutput.ReadLine() + " " + _porta).WaitForExit();

            // The database and key file steps look in the working folder.
            File.WriteAllText(Path.Combine(_cartella, "dbMed.mdb"), "");
            Environment.CurrentDirectory = _cartella;
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "registry"));
            Registry.LocalMachine.CreateSubKey(@"Software\Adobe\Acrobat Reader\11.0").Close();

            // As in the program, the worker's completion comes back on the window's thread.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            _finestra = new TestWindow(null);
            _finestra.Show();
        }

        public void Dispose()
        {
            _finestra.Dispose();
            SynchronizationContext.SetSynchronizationContext(_contesto);
            JSMComunication.SerialPort.Close();
            _modem.Kill();
            File.Delete(_porta);
            Environment.CurrentDirectory = _cwd;
            Directory.Delete(_cartella, true);
        }

        [Fact]
        public void Start_OgniPassoSuperato_ConPortaSegnaleECreditoDelModem()
        {
            Assert.Equal("Test superato con Successo", Avvia());
            Assert.Equal("Software AcrobatReader trovato", Testo("lAcrobat"));
            Assert.Equal("Porta Inviduata : " + _porta, Testo("lUsbPen"));
            Assert.Equal("Segnale presente", Testo("lSegnale"));
            Assert.Equal("Credito presente : 10,00 ", Testo("lSoldi"));
        }

        [Fact]
        public void SenzaFileChiave_SiFermaAQuelPasso()
        {
            File.Delete(Path.Combine(_cartella, "kpsms_"));

            Assert.Equal("Impossibile localizzare il file di Encrypting", Avvia());
            Assert.Equal("Errore", Testo("lEncrypt"));
            Assert.Equal("Acrobat ...", Testo("lAcrobat"));
        }

        // Presses Start and pumps the window's messages until the outcome shows (with bClose).
        private string Avvia()
        {
            ((Button)_finestra.Controls.Find("bStart", true)[0]).PerformClick();
            Control bClose = _finestra.Controls.Find("bClose", true)[0];
            for (DateTime limite = DateTime.Now.AddMinutes(3); !bClose.Visible && DateTime.Now < limite; Thread.Sleep(20))
                Application.DoEvents();
            return Testo("lBErrore");
        }

        private string Testo(string nome)
        {
            return _finestra.Controls.Find(nome, true)[0].Text;
        }
    }
}
