/*
 * A modal form for entering or editing the doctor's data, with one labelled field per row. The
 * constructor only builds controls. Load binds the region list and, when editing, fills every
 * field from the stored doctor, while choosing a region reloads the ASL list for that region.
 * Salva checks the fields in a fixed order, stops at the first problem, and then calls the insert
 * or update method with the same twelve values. Database errors are queued on the shared LoggerMT
 * and shown in a message box.
 */
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using UtilityLib;

namespace SendMedClient
{
    /// <summary>
    /// Dati del medico. Con reloadDati false (primo avvio, nessun medico) inserisce con
    /// DBAccess.InsertMedico; con true (Info Medico) carica SelectMedico e salva con UpdateMedico.
    /// Si chiude con OK se i dati sono salvati, Abort su errore del database, Cancel altrimenti.
    /// </summary>
    public class InserimentoDati : Form
    {
        /// <summary>
        /// Static, yet assigned by every constructor, so the most recently built form sets the
        /// logger that MostraErrore uses for all instances.
        /// </summary>
        private static LoggerMT _logger = null;
        private bool _reloadDati;
        // PP as stored (Encryption.HashPassword); kept when the password is left blank in edit mode.
        private string _ppSalvato = string.Empty;

        private TextBox txtNome, txtCognome, txtCodiceFiscale, txtIscrizioneAlbo, txtProvAlbo, txtPassword;
        private TextBox txtLuogoNascita, txtDataNascita, txtProvNascita;
        private RadioButton optM, optF;
        private ComboBox cmbRegione, cmbAsl;
        /// <summary>
        /// Row counter advanced by Campo; the buttons and the client height are computed from it,
        /// so every field must be added before them. With the 12 fields here the buttons sit at y =
        /// 20 + 12*28 = 356 and the height is 60 + 12*28 = 396.
        /// </summary>
        private int _riga = 0;

        public InserimentoDati(bool reloadDati, LoggerMT logger)
        {
            _reloadDati = reloadDati;
            _logger = logger;

            txtNome = Campo("Nome", new TextBox(), 50);
            txtCognome = Campo("Cognome", new TextBox(), 50);
            txtCodiceFiscale = Campo("Codice fiscale", new TextBox(), 16);
            // When editing, the tax code is shown read-only but is still passed to UpdateMedico as
            // loaded.
            txtCodiceFiscale.ReadOnly = reloadDati;
            txtIscrizioneAlbo = Campo("Iscrizione albo", new TextBox(), 50);
            txtProvAlbo = Campo("Provincia albo", new TextBox(), 2);
            txtPassword = Campo(reloadDati ? "Password (vuota: invariata)" : "Password", new TextBox(), 8);
            txtPassword.UseSystemPasswordChar = true;
            // Must come after Campo, which forces upper case on every TextBox, so the password
            // reaches HashPassword with its case unchanged.
            txtPassword.CharacterCasing = CharacterCasing.Normal;
            txtLuogoNascita = Campo("Luogo di nascita", new TextBox(), 50);
            txtDataNascita = Campo("Data di nascita (gg/mm/aaaa)", new TextBox(), 10);
            txtProvNascita = Campo("Provincia di nascita", new TextBox(), 2);

            // The maxLength of 0 is ignored here, because Campo applies it only to TextBoxes.
            Panel pnlSesso = Campo("Sesso", new Panel(), 0);
            optM = new RadioButton();
            optM.Text = "M";
            optM.Checked = true;
            optM.Location = new Point(0, 0);
            optM.Width = 50;
            optF = new RadioButton();
            optF.Text = "F";
            optF.Location = new Point(60, 0);
            optF.Width = 50;
            pnlSesso.Controls.AddRange(new Control[] { optM, optF });

            // DisplayMember and ValueMember are set before Load binds the DataSource, so
            // SelectedValue returns the CODICE column.
            cmbRegione = Campo("Regione", new ComboBox(), 0);
            cmbRegione.DisplayMember = "NOME";
            cmbRegione.ValueMember = "CODICE";
            cmbAsl = Campo("ASL di appartenenza", new ComboBox(), 0);

            Button btnSalva = new Button();
            btnSalva.Text = "Salva";
            btnSalva.Location = new Point(250, 20 + _riga * 28);
            // Salva has no DialogResult, so the form stays open when validation fails;
            // btnSalva_Click sets the result itself.
            btnSalva.Click += new EventHandler(btnSalva_Click);
            Button btnAnnulla = new Button();
            btnAnnulla.Text = "Annulla";
            btnAnnulla.Location = new Point(335, 20 + _riga * 28);
            // Annulla, and Esc through CancelButton, close the form with Cancel without saving.
            btnAnnulla.DialogResult = DialogResult.Cancel;

            this.Text = "Dati del medico";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ClientSize = new Size(425, 60 + _riga * 28);
            this.Controls.AddRange(new Control[] { btnSalva, btnAnnulla });
            this.CancelButton = btnAnnulla;
            // The data is read in Load, not here, so a database error can set DialogResult to
            // Abort and close the dialog that has just been shown.
            this.Load += new EventHandler(InserimentoDati_Load);
        }

        /// <summary>
        /// Aggiunge un'etichetta e il suo controllo sulla riga successiva.
        /// </summary>
        private T Campo<T>(string etichetta, T ctl, int maxLength) where T : Control
        {
            Label lbl = new Label();
            lbl.Text = etichetta;
            lbl.Location = new Point(12, 15 + _riga * 28);
            lbl.Size = new Size(180, 20);
            // The control sits 3 pixels above its label so their text lines up. On row 2, for
            // example, the label is at y 71 and the control at y 68.
            ctl.Location = new Point(195, 12 + _riga * 28);
            ctl.Size = new Size(215, 22);
            TextBox txt = ctl as TextBox;
            if (txt != null)
            {
                txt.MaxLength = maxLength;
                // Every text field is typed in upper case, so upper-case values are what gets
                // saved.
                txt.CharacterCasing = CharacterCasing.Upper;
            }
            ComboBox cmb = ctl as ComboBox;
            if (cmb != null)
            {
                // DropDownList allows only values from the bound list, so SelectedIndex -1 means
                // nothing was chosen.
                cmb.DropDownStyle = ComboBoxStyle.DropDownList;
            }
            this.Controls.Add(lbl);
            this.Controls.Add(ctl);
            _riga++;
            return ctl;
        }

        private void InserimentoDati_Load(object sender, EventArgs e)
        {
            try
            {
                cmbRegione.DataSource = DBAccess.SelectRegione();
                cmbRegione.SelectedIndex = -1;
                // The handler is attached only after SelectedIndex is reset to -1, so binding the
                // list runs no ASL query and both combos start empty.
                cmbRegione.SelectedIndexChanged += new EventHandler(cmbRegione_SelectedIndexChanged);

                if (_reloadDati)
                {
                    // Only the first row is used; an empty table throws, and the general catch
                    // then closes the form with Abort.
                    DataRow medico = DBAccess.SelectMedico().Rows[0];
                    txtNome.Text = medico["Nome"].ToString();
                    txtCognome.Text = medico["Cognome"].ToString();
                    txtCodiceFiscale.Text = medico["CodiceFiscale"].ToString();
                    txtIscrizioneAlbo.Text = medico["IscrizioneAlbo"].ToString();
                    txtProvAlbo.Text = medico["ProvAlbo"].ToString();
                    _ppSalvato = medico["PP"].ToString();
                    txtLuogoNascita.Text = medico["LuogoNascita"].ToString();
                    txtDataNascita.Text = medico["DataNascita"].ToString();
                    txtProvNascita.Text = medico["ProvNascita"].ToString();
                    // Any value other than "F", including an empty one, selects M.
                    optF.Checked = medico["Sesso"].ToString() == "F";
                    optM.Checked = !optF.Checked;
                    // Setting the region fires cmbRegione_SelectedIndexChanged, which binds that
                    // region's ASL list; the ASL value can be selected only after that, so these
                    // two lines must stay in this order.
                    cmbRegione.SelectedValue = medico["CodiceRegione"].ToString();
                    cmbAsl.SelectedValue = medico["ASLAppartenenza"].ToString();
                }
            }
            catch (SendMedException ex)
            {
                MostraErrore("InserimentoDati.Load", ex.Message + " " + ex.ErrorCode);
                this.DialogResult = DialogResult.Abort;
            }
            catch (Exception ex)
            {
                MostraErrore("InserimentoDati.Load", ex.Message);
                this.DialogResult = DialogResult.Abort;
            }
        }

        private void cmbRegione_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Clearing first empties the ASL list even when the region is deselected or the
                // query below fails.
                cmbAsl.DataSource = null;
                if (cmbRegione.SelectedIndex > -1)
                {
                    cmbAsl.DisplayMember = "DENOMINAZIONE AZIENDA";
                    cmbAsl.ValueMember = "CODICE IDENTIFICATIVO AZIENDA";
                    cmbAsl.DataSource = DBAccess.SelectCodiciASL(Convert.ToString(cmbRegione.SelectedValue));
                    // No ASL is preselected, so VerificaDati makes the user choose one.
                    cmbAsl.SelectedIndex = -1;
                }
            }
            catch (SendMedException ex)
            {
                // Errors here are only reported, and the form stays open.
                MostraErrore("InserimentoDati.cmbRegione_SelectedIndexChanged", ex.Message + " " + ex.ErrorCode);
            }
            catch (Exception ex)
            {
                MostraErrore("InserimentoDati.cmbRegione_SelectedIndexChanged", ex.Message);
            }
        }

        /// <summary>
        /// Restituisce il primo errore nei dati inseriti, o null se sono completi.
        /// </summary>
        private string VerificaDati()
        {
            DateTime nascita;
            // Required text fields are trimmed, so a value of spaces only counts as empty.
            if (txtNome.Text.Trim().Length == 0) return "Inserire il campo Nome!";
            if (txtCognome.Text.Trim().Length == 0) return "Inserire il campo Cognome!";
            if (!new UtilityLib.CodiceFiscale().CheckCodiceFiscale(txtCodiceFiscale.Text)) return "Codice fiscale non valido!";
            if (txtIscrizioneAlbo.Text.Trim().Length == 0) return "Inserire il campo Iscrizione albo!";
            if (txtProvAlbo.Text.Trim().Length == 0) return "Inserire il campo Provincia albo!";
            // Not trimmed, so a password made of spaces is accepted. When editing, a blank
            // password is allowed.
            if (txtPassword.Text.Length == 0 && !_reloadDati) return "Inserire la password!";
            // The date is optional. When given, it must match exactly, so "05/03/1970" passes and
            // "5/3/1970" fails. It is parsed only to check it; the text is what gets saved.
            if (txtDataNascita.Text.Length > 0 && !DateTime.TryParseExact(txtDataNascita.Text, "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out nascita))
                return "La data di nascita deve essere nel formato gg/mm/aaaa!";
            // Birthplace and birth province are never checked and may be empty.
            if (cmbRegione.SelectedIndex < 0) return "Selezionare la Regione!";
            if (cmbAsl.SelectedIndex < 0) return "Selezionare l'ASL di appartenenza!";
            return null;
        }

        private void btnSalva_Click(object sender, EventArgs e)
        {
            string errore = VerificaDati();
            if (errore != null)
            {
                MessageBox.Show(errore, "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            try
            {
                // The password is stored as a salted hash, which UCLogin verifies.
                string pp = txtPassword.Text.Length > 0 ? new Encryption().HashPassword(txtPassword.Text) : _ppSalvato;
                string sesso = optF.Checked ? "F" : "M";
                // VerificaDati has already made sure that both combos have a selection, so these
                // values are not empty.
                string regione = Convert.ToString(cmbRegione.SelectedValue);
                string asl = Convert.ToString(cmbAsl.SelectedValue);
                int righe;

                if (_reloadDati)
                {
                    righe = DBAccess.UpdateMedico(txtNome.Text, txtCognome.Text, txtCodiceFiscale.Text, txtIscrizioneAlbo.Text, txtProvAlbo.Text, pp,
                                                  txtLuogoNascita.Text, txtDataNascita.Text, txtProvNascita.Text, sesso, regione, asl);
                }
                else
                {
                    righe = DBAccess.InsertMedico(txtNome.Text, txtCognome.Text, txtCodiceFiscale.Text, txtIscrizioneAlbo.Text, txtProvAlbo.Text, pp,
                                                  txtLuogoNascita.Text, txtDataNascita.Text, txtProvNascita.Text, sesso, regione, asl);
                }

                // If no row was affected, the result is Cancel, the same as Annulla, so callers
                // can tell only OK from the rest.
                this.DialogResult = righe > 0 ? DialogResult.OK : DialogResult.Cancel;
            }
            catch (SendMedException ex)
            {
                MostraErrore("InserimentoDati.btnSalva_Click", ex.Message + " " + ex.ErrorCode);
                // Any exception while saving closes the form with Abort, and nothing is retried.
                this.DialogResult = DialogResult.Abort;
            }
            catch (Exception ex)
            {
                MostraErrore("InserimentoDati.btnSalva_Click", ex.Message);
                this.DialogResult = DialogResult.Abort;
            }
        }

        private void MostraErrore(string source, string messaggio)
        {
            // The entry is only queued on the logger, which writes it later on its own thread, so
            // the message box does not wait for the write.
            _logger.EnqueueLog(new LogEntry(DateTime.Now, source, messaggio));
            MessageBox.Show("InserimentoDati: " + messaggio, "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
