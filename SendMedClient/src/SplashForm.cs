using System;
using System.Drawing;
using System.Windows.Forms;

namespace SendMedClient
{
    /// <summary>
    /// Finestra di attesa, mostrata da Main.StartSplash con ShowDialog sul proprio thread.
    /// CloseSplash arriva da altri thread, anche prima che la finestra esista: la richiesta
    /// resta memorizzata e viene eseguita in OnShown.
    /// </summary>
    public class SplashForm : Form
    {
        private volatile bool _chiusuraRichiesta = false;

        public SplashForm()
        {
            Label lblAttesa = new Label();
            lblAttesa.Dock = DockStyle.Fill;
            lblAttesa.TextAlign = ContentAlignment.MiddleCenter;
            lblAttesa.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold);
            lblAttesa.Text = "SendMed" + Environment.NewLine + "Attendere prego...";

            this.FormBorderStyle = FormBorderStyle.None;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ClientSize = new Size(300, 100);
            this.BackColor = Color.White;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.Controls.Add(lblAttesa);
        }

        public void CloseSplash()
        {
            // The flag is set before the handle is checked, so OnShown or BeginInvoke always sees it.
            _chiusuraRichiesta = true;
            try
            {
                if (this.IsHandleCreated)
                {
                    this.BeginInvoke(new MethodInvoker(this.Close));
                }
            }
            catch (Exception)
            {
                // The handle went away meanwhile: the window is already closing.
            }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            if (_chiusuraRichiesta)
            {
                this.Close();
            }
        }
    }
}
