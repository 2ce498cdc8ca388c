/*
 * Logs a doctor in from a 16-character codice fiscale and a password. It checks the code's format,
 * loads the stored credentials for that code through DBAccess into Main, and verifies the typed
 * password against the first row's "PP" value. On success it records the doctor's id on Main,
 * hides the login controls, starts SMS reception and enables the main menu panel. The OK button is
 * enabled only while both fields are filled and the code is 16 characters long. Pressing Enter in
 * the password field runs the same login path. The certificate overrides inherited from
 * UCGenericCertificato do nothing here.
 */
using System;
using System.Windows.Forms;

namespace SendMedClient
{
    public partial class UCLogin : UCGenericCertificato
    {
        /// <summary>
        /// Static, so each new UCLogin replaces the logger used by every instance.
        /// </summary>
        private static UtilityLib.LoggerMT _logger = null;
        private Main Main;

        public UCLogin(Main Main, UtilityLib.LoggerMT logger)
        {
            InitializeComponent();
            this.Main = Main;
            _logger = logger;
            // Starts disabled; tB_TextChanged and VerificaMedicoCF re-enable it once the inputs
            // qualify.
            btnStart.Enabled = false;
        }

        public string GetIdMedico()
        {
            return txtIdMedico.Text;
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            Start();
        }

        private void Start()
        {
            // ResumeLayout sits after the try/catch, so layout resumes whether login succeeds or
            // an exception is caught and reported.
            SuspendLayout();
            try
            {
                UtilityLib.Encryption _cypher = new UtilityLib.Encryption();
                // A false result means a 16-character code failed CheckCodiceFiscale. That case
                // already shows its own error, so nothing more is done.
                if (VerificaMedicoCF())
                {
                    // The lookup result is stored on Main before the password is checked, so it
                    // stays there even when the password turns out wrong.
                    this.Main.CredenzialiMedico = DBAccess.GetPPMedico(txtIdMedico.Text);
                    if (Main.CredenzialiMedico.Rows.Count > 0)
                    {
                        if (_cypher.VerifyPassword(txtIdPassword.Text, Main.CredenzialiMedico.Rows[0]["PP"].ToString()) == false)
                        {
                            lblError.Visible = true;
                            lblError.Text = "Password errata!";
                        }
                        else
                        {
                            lblError.Visible = false;
                            // Main.IdMedico is assigned only on this successful path.
                            if (txtIdMedico.Text.Equals(String.Empty) == false)
                            {
                                this.Main.IdMedico = txtIdMedico.Text;
                                txtIdMedico.Visible = false;
                                lblCFStart.Visible = false;
                                btnStart.Visible = false;
                                lblPIN.Visible = false;
                                txtIdPassword.Visible = false;
                                txtIdPassword.Enabled = false;
                                // Reception starts only after the login controls are hidden. The
                                // menu panel is then enabled.
                                Main.StartReceiveSms();
                                this.Main.EnableVisualControl("panelMenuMain", true);
                            }
                        }
                    }
                    else
                    {
                        lblError.Visible = true;
                        lblError.Text = "Utente non trovato!";
                    }
                }
            }
            catch (UtilityLib.SendMedException ex)
            {
                // For SendMedException the user sees only the error code, while the log also gets
                // the message.
                _logger.EnqueueLog(new UtilityLib.LogEntry(DateTime.Now, "Main.btnStart_Click", ex.Message + " " + ex.ErrorCode));
                MessageBox.Show("SendMedClient: " + ex.ErrorCode, "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                _logger.EnqueueLog(new UtilityLib.LogEntry(DateTime.Now, "Main.btnStart_Click", ex.Message));
                MessageBox.Show("Main.btnStart_Click: " + ex.Message, "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        ResumeLayout();
      }

      private bool VerificaMedicoCF()
      {
            // Only an invalid 16-character code sets this to false. For example, a 15-character
            // entry skips every check and returns true, while a 16-character code that fails
            // CheckCodiceFiscale returns false and shows "Codice fiscale non valido!".
            bool flag = true;
            UtilityLib.CodiceFiscale _codiceFiscale = new UtilityLib.CodiceFiscale();
            if (txtIdMedico.Text.Length == 16)
            {
                if (txtIdMedico.Text.Equals(String.Empty) == false)
                {
                    if (_codiceFiscale.CheckCodiceFiscale(txtIdMedico.Text))
                    {
                        lblError.Visible = false;
                        // With a valid code, the button state follows whether a password has been
                        // typed.
                        if (txtIdPassword.Text.Equals(String.Empty) == false)
                        {
                            lblError.Visible = false;
                            btnStart.Enabled = true;
                        }
                        else
                        {
                            btnStart.Enabled = false;
                        }
                    }
                    else
                    {
                        flag = false;
                        lblError.Visible = true;
                        lblError.Text = "Codice fiscale non valido!";
                        btnStart.Enabled = false;
                    }
                }
                else
                {
                    lblError.Visible = false;
                    btnStart.Enabled = false;
                }
            }
            return flag;            
      }

      private void tB_TextChanged(object sender, EventArgs e)
      {
            lblError.Visible = false;
            // Spaces are stripped as the user types. Writing back a changed value raises
            // TextChanged again, and the handler then runs on the trimmed text.
            txtIdMedico.Text = txtIdMedico.Text.Trim();
            // Same enable rule as elsewhere: both fields non-empty and the code exactly 16
            // characters. For example, "ABC" with any password leaves the button disabled.
            if (txtIdMedico.Text.Equals(String.Empty) == false && String.IsNullOrEmpty(txtIdPassword.Text) == false)
            {
                  if(txtIdMedico.Text.Length == 16)
                  {
                        btnStart.Enabled = true;
                  }
                  else
                  {
                        btnStart.Enabled = false; 
                  }
            }
            else
            {
                  btnStart.Enabled = false; 
            }
      }

        private void txtIdPassword_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 13 is Enter, so it logs in only under the same conditions that enable the
            // button.
            if (txtIdMedico.Text.Length == 16 && String.IsNullOrEmpty(txtIdPassword.Text) == false && e.KeyChar == 13)
                Start();
      }

         /// <summary>
         /// The login panel has no certificate. These overrides are no-ops, and PrintAttestato
         /// reports true with an empty path.
         /// </summary>
         public override void DisableICD9ComboBox() { }
         public override bool VerificaDati() { return true; }
         public override void SalvaCert() { }
         public override bool PrintAttestato(out string path, string patternAttestato) {  path = String.Empty; return true; }
         public override void ShowCertificato() { }
         public override void InviaCert() { }
         public override void ClearCert() { }
         public override void HideNumeroCertificato() { }
         public override void ReloadCert(string cert, string medico) { }
    }
}
