/*
 * A small modal dialog that asks for a PIN. OK stays disabled while the box is empty. Clicking OK
 * passes the typed text to the getPinEvent subscribers synchronously and then closes with OK, so
 * subscribers must attach before ShowDialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SendMedClient
{
    /// <summary>
    /// Richiesta modale del PIN INPS: con OK solleva getPinEvent(pin) e si chiude con
    /// DialogResult.OK, con Annulla si chiude con Cancel.
    /// </summary>
    public class InserimentoPin : Form
    {
        /// <summary>
        /// Raised with the PIN as typed, with no trimming or checks other than non-empty.
        /// </summary>
        public event GetPin getPinEvent;

        private TextBox txtPin;
        private Button btnOk;

        public InserimentoPin()
        {
            Label lblPin = new Label();
            lblPin.Text = "Inserire il PIN:";
            lblPin.Location = new Point(12, 15);
            lblPin.AutoSize = true;

            txtPin = new TextBox();
            txtPin.Location = new Point(110, 12);
            txtPin.Width = 130;
            txtPin.UseSystemPasswordChar = true;
            txtPin.TextChanged += new EventHandler(txtPin_TextChanged);

            btnOk = new Button();
            btnOk.Text = "OK";
            btnOk.Location = new Point(84, 48);
            // Starts disabled because the box starts empty.
            btnOk.Enabled = false;
            btnOk.Click += new EventHandler(btnOk_Click);

            Button btnAnnulla = new Button();
            btnAnnulla.Text = "Annulla";
            btnAnnulla.Location = new Point(165, 48);
            btnAnnulla.DialogResult = DialogResult.Cancel;

            this.Text = "Inserimento PIN";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(255, 85);
            this.Controls.AddRange(new Control[] { lblPin, txtPin, btnOk, btnAnnulla });
            // Enter clicks OK only while it is enabled, so an empty PIN cannot be confirmed from
            // the keyboard.
            this.AcceptButton = btnOk;
            this.CancelButton = btnAnnulla;
        }

        private void txtPin_TextChanged(object sender, EventArgs e)
        {
            // An empty PIN would only make InviaSMS give up silently.
            btnOk.Enabled = txtPin.Text.Length > 0;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (getPinEvent != null)
            {
                // With no subscriber, the dialog still closes with OK but the PIN is not passed
                // anywhere.
                getPinEvent(txtPin.Text);
            }
            // Setting DialogResult closes the modal dialog once the handlers have returned.
            this.DialogResult = DialogResult.OK;
        }
    }
}
