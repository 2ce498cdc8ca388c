using System;
using System.Drawing;
using System.Windows.Forms;
using UtilityLib;

namespace SendMedClient
{
    /// <summary>
    /// Elenca i processi (WINDEXE, TIMEXE) che occupano la porta del modem: Sì li fa terminare
    /// da Main e prosegue, No si ferma.
    /// </summary>
    public class ListaProcessi : Form
    {
        private ListBox lstProcessi;

        public ListaProcessi(LoggerMT logger)
        {
            Label lblMessaggio = new Label();
            lblMessaggio.Text = "Le seguenti applicazioni impediscono l'uso del dispositivo." + Environment.NewLine + "Terminarle e proseguire?";
            lblMessaggio.Location = new Point(12, 9);
            lblMessaggio.Size = new Size(330, 32);

            lstProcessi = new ListBox();
            lstProcessi.Location = new Point(12, 45);
            lstProcessi.Size = new Size(330, 95);

            Button btnSi = new Button();
            btnSi.Text = "Sì";
            btnSi.Location = new Point(186, 150);
            btnSi.DialogResult = DialogResult.Yes;

            Button btnNo = new Button();
            btnNo.Text = "No";
            btnNo.Location = new Point(267, 150);
            btnNo.DialogResult = DialogResult.No;

            this.Text = "Applicazioni in esecuzione";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.ClientSize = new Size(354, 185);
            this.Controls.AddRange(new Control[] { lblMessaggio, lstProcessi, btnSi, btnNo });
            this.AcceptButton = btnSi;
            this.CancelButton = btnNo;
        }

        /// <summary>
        /// Nomi dei processi mostrati; Main li aggiunge dopo la costruzione.
        /// </summary>
        public ListBox.ObjectCollection Lista
        {
            get { return lstProcessi.Items; }
        }
    }
}
