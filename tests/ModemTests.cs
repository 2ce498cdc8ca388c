using System;
using System.Diagnostics;
using System.IO;
using UtilityLib;
using Xunit;

namespace SendMedClient.Tests
{
    /// <summary>
    /// Runs the program's modem code against the stand-in modem and INPS service of stubs/, each
    /// test with its own state folder, keys and PIN 12345678. The shared port is opened on the
    /// modem's pseudo-terminal (the test host gets stubs/ptyshim.c preloaded, see the csproj).
    /// </summary>
    public class ModemTests : IDisposable
    {
        private const string NumeroInps = "+393399999999";
        private readonly string _cartella = Path.Combine(Path.GetTempPath(), "smmodem" + Guid.NewGuid().ToString("N"));
        private readonly string _cwd = Environment.CurrentDirectory;
        private readonly Process _modem;

        public ModemTests()
        {
            string stubs = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(stubs, "stubs")))
                stubs = Path.GetDirectoryName(stubs.TrimEnd('/'));
            stubs = Path.Combine(stubs, "stubs");

            Directory.CreateDirectory(_cartella);
            File.WriteAllText(Path.Combine(_cartella, "inps.ini"), "[pin]\n* = 12345678\n");
            Python(Path.Combine(stubs, "inps.py"), "--provision", _cartella, "--stato", _cartella).WaitForExit();
            _modem = Python(Path.Combine(stubs, "modem.py"), "--inps", NumeroInps, "--stato", _cartella,
                            "--ini", Path.Combine(_cartella, "inps.ini"));

            // Encryption reads kpsms_ from the working folder.
            Environment.CurrentDirectory = _cartella;
            JSMComunication.InitPort(_modem.StandardOutput.ReadLine());
            JSMComunication.OpenPort();
        }

        private static Process Python(params string[] argomenti)
        {
            ProcessStartInfo psi = new ProcessStartInfo("python3", "\"" + string.Join("\" \"", argomenti) + "\"");
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            psi.RedirectStandardError = true;
            Process p = Process.Start(psi);
            p.BeginErrorReadLine();
            return p;
        }

        public void Dispose()
        {
            JSMComunication.SerialPort.Close();
            _modem.Kill();
            Environment.CurrentDirectory = _cwd;
            Directory.Delete(_cartella, true);
        }

        [Fact]
        public void GetCredito_AsksTheOperatorBySms_AndReadsTheReply()
        {
            Assert.True(JSMComunication.VerifyCoverage());
            Assert.Equal("10,00 ", JSMComunication.GetCredito());
        }
    }
}
