using System;
using System.Windows.Forms;

namespace SendMedClient
{
    static class Program
    {
        /// <summary>
        /// Punto di ingresso dell'applicazione.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Main());
            // Ends the process with the SMS reply worker still polling, as on Windows: Mono would
            // otherwise abort that thread, whose catch shows the abort as an error box.
            Environment.Exit(0);
        }
    }
}
