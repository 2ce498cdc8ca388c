/*
 * Shows a doctor's sick-leave certificates in a grid, lets the user narrow them by patient data,
 * delete rows that qualify, and hand a selected certificate back to the caller. The constructors
 * set up the grid. OnLoad then loads the table through DBAccess.LoadDatiMalattia into the single
 * shared myDataView and runs the icon and strike-out passes over the bound rows. A search adds
 * clauses to listFilter, MakeFilter joins them into filter, and ApplyFilter puts that filter on
 * the view and then resets both fields. Cell images and fonts live only on grid cells, so the icon
 * passes run again after every reload or filter change. btnReload raises reloadCertificatoEvent
 * with the selected row's values and then closes the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DataType;
using UtilityLib;

namespace SendMedClient
{
    /// <summary>
    /// A fixed-border dialog with no control box, so it is left only through cmdHome or btnReload,
    /// and both close and dispose it.
    /// </summary>
    public class ListaCertificatiMalattia : System.Windows.Forms.Form
    {
        /// <summary>
        /// event per il reload di un certificato malattia. 
        /// </summary>
        public event ReloadCertificato reloadCertificatoEvent;


        #region Attributi

        /// <summary>
        /// The joined RowFilter expression. MakeFilter writes it, ApplyFilter reads it and then
        /// resets it to empty, so it holds a value only during one search.
        /// </summary>
        private string filter = string.Empty;
        /// <summary>
        /// The clauses of the search in progress, in the order btnCerca adds them. ApplyFilter
        /// clears the list after every use.
        /// </summary>
        private List<string> listFilter = new List<string>();
        /// <summary>
        /// The one view bound to dgvCertificati. Reloads replace its Table, and searches change its
        /// RowFilter, so the grid binding is set only in InitDati.
        /// </summary>
        private DataView myDataView = null;
        private LoggerMT _logger = null;
        /// <summary>
        /// The text an empty mDataNascita reports. btnCerca compares against it to tell whether a
        /// birth date was entered.
        /// </summary>
        private string DateMask = "  /  /";
        /// <summary>
        /// Passed to every DBAccess.LoadDatiMalattia call. It stays empty unless IdMedico is set
        /// before the form loads.
        /// </summary>
        private string _idMedico = string.Empty;
        // The struck-out font of a cancelled certificate's number, one for every row and pass.
        private static readonly Font fontAnnullato = new Font("Courier New", 10, FontStyle.Strikeout, GraphicsUnit.Point, ((byte)(0)));

        #endregion

        /// <summary>
        /// Owns toolTipBtn and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        internal System.Windows.Forms.Panel panelListaCertificati;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox txtNome;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnCerca;
        private System.Windows.Forms.TextBox txtCf;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtCognome;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tBProvNascita;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DataGridView dgvCertificati;
        internal System.Windows.Forms.Button btnReload;
        internal System.Windows.Forms.Button cmdHome;
        private System.Windows.Forms.ToolTip toolTipBtn;
        private System.Windows.Forms.Button btnErase;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tBComuneNascita;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.MaskedTextBox mDataNascita;
        /// <summary>
        /// The column field names are also the column Names, which the cell lookups by name such as
        /// dgvCertificati["NumeroCertificato", row] depend on.
        /// </summary>
        private System.Windows.Forms.DataGridViewImageColumn Op;
        private System.Windows.Forms.DataGridViewTextBoxColumn Rettificato;
        private System.Windows.Forms.DataGridViewTextBoxColumn NumeroCertificato;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nome;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cognome;
        private System.Windows.Forms.DataGridViewTextBoxColumn DataNascita;
        private System.Windows.Forms.DataGridViewTextBoxColumn ComuneNascita;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProvNascita;
        private System.Windows.Forms.DataGridViewTextBoxColumn Sesso;
        private System.Windows.Forms.DataGridViewTextBoxColumn CodiceFiscale;
        private System.Windows.Forms.DataGridViewTextBoxColumn Data;
        private System.Windows.Forms.DataGridViewTextBoxColumn TesseraSanitaria;
        /// <summary>
        /// The hidden columns cfMedico and progrCertificato at positions 12 and 13 carry the keys
        /// that btnReload and the delete path send on.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn cfMedico;
        private System.Windows.Forms.DataGridViewTextBoxColumn progrCertificato;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataOraInvio;
        private System.Windows.Forms.DataGridViewTextBoxColumn esitoInvio;
        /// <summary>
        /// A hidden column holding the cancelled flag as text, which InitAnnullatoIcon parses for
        /// each row.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Annullato;


        /// <summary>
        /// Without a logger argument, the form creates its own LoggerMT.
        /// </summary>
        public ListaCertificatiMalattia()
        {
            _logger = new LoggerMT();
            // InitializeComponent must run first, because it creates dgvCertificati, which
            // InitDgvCertificati configures.
            InitializeComponent();
            this.myDataView = new DataView();
            InitDgvCertificati();
        }

        /// <summary>
        /// Logs from this form go to the LoggerMT supplied by the caller.
        /// </summary>
        public ListaCertificatiMalattia(LoggerMT logger)
        {
            _logger = logger;
            InitializeComponent();
            this.myDataView = new DataView();
            InitDgvCertificati();
        }

        /// <summary>
        /// Data is loaded here rather than in the constructor so that an IdMedico set after
        /// construction is the one used by the query. The icon and strike-out passes must run after
        /// InitDati, because they read the bound rows.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // The base call raises the Load event to any subscribers before the data is loaded.
            base.OnLoad(e);

            // If loading fails, the grid has no DataSource and no rows, so the passes that follow
            // have nothing to change.
            InitDati();
            InitToolTipBtn();
            InitDeleteIcon();
            InitAnnullatoIcon();
        }

        /// <summary>
        /// Read only through _idMedico at load time, so a value set after the form is shown affects
        /// only later reloads.
        /// </summary>
        public string IdMedico
        {
            get
            {
                return this._idMedico;
            }
            set
            {
                this._idMedico = value;
            }
        }

        private void InitDgvCertificati()
        {
            // Only the designer columns are shown, each bound through its DataPropertyName; extra
            // columns in the loaded table are not displayed.
            dgvCertificati.AutoGenerateColumns = false;
        }

        /// <summary>
        /// Called on load and again after a delete. Setting the same tooltip again replaces the
        /// previous text.
        /// </summary>
        private void InitToolTipBtn()
        {
            this.toolTipBtn.SetToolTip(btnCerca, "Cerca Certificato");
            this.toolTipBtn.SetToolTip(btnReload, "Vedi Certificato");
            this.toolTipBtn.SetToolTip(cmdHome, "Vai alla Home");
            this.toolTipBtn.SetToolTip(btnErase, "Cancella criteri ricerca");
        }

        /// <summary>
        /// Loads the doctor's certificates for IdMedico and binds them through myDataView, so later
        /// searches only change RowFilter on the same view. SendMedException errors show only their
        /// ErrorCode; any other error shows its message.
        /// </summary>
        private void InitDati()
        {
            // Both failure kinds are logged and shown, and the grid keeps whatever it was bound to
            // before.
            try
            {
                // Replacing Table keeps the grid bound to the same view object, so the columns
                // stay the same across reloads.
                myDataView.Table = DBAccess.LoadDatiMalattia(this._idMedico);
                dgvCertificati.DataSource = myDataView;
            }
            catch (UtilityLib.SendMedException ex)
            {
                // The log gets the message and the code, but the user sees only the code.
                _logger.EnqueueLog(new LogEntry(System.DateTime.Now, "ListaCertificati.InitDati", ex.Message + " " + ex.ErrorCode));
                MessageBox.Show("ListaCertificati: " + ex.ErrorCode, "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (System.Exception err)
            {
                _logger.EnqueueLog(new LogEntry(System.DateTime.Now, "ListaCertificati.InitDati", err.Message));
                MessageBox.Show("ListaCertificati.InitDati: " + err.Message, "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void btnCerca_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Nome, Cognome and Data di Nascita are all required. An untouched mDataNascita
                // (mask 00/00/0000) reports its literals without prompt characters, which is the
                // value held in DateMask.
                if (!(!string.IsNullOrEmpty(txtNome.Text) && !string.IsNullOrEmpty(txtCognome.Text) && !string.Equals(mDataNascita.Text, this.DateMask)))
                {
                    MessageBox.Show("Attenzione Nome,Cognome e Data di Nascita sono obbligatori", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // Declared only so the parse result has a target.
                DateTime d;
                try
                {
                    // The parsed value is not used. Parsing only checks that the masked text is a
                    // date in the current culture before it is put in the filter.
                    d = DateTime.Parse(mDataNascita.Text);
                }
                catch (System.Exception)
                {
                    // For example, a box filled as 31/02/1990 fails to parse and stops the search
                    // here, before any clause is added.
                    MessageBox.Show("Il campo Data deve essere della forma gg/mm/aaaa!", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                #region makeCondition

                // Each clause is a prefix match on the DataView column. natoIl is compared in its
                // string form, so the typed date text must match how that column renders as text.
                this.listFilter.Add("cognome Like '" + EscapeLikeValue(txtCognome.Text) + "%'");
                // With NOME "MARIO", this adds nome Like 'MARIO%', which also matches MARIOLINA.
                this.listFilter.Add("nome Like '" + EscapeLikeValue(txtNome.Text) + "%'");
                // With the box filled as 05/03/1980, the clause is natoIl Like '05/03/1980%'.
                this.listFilter.Add("natoIl Like '" + EscapeLikeValue(mDataNascita.Text) + "%'");                  

                // Codice fiscale, province and comune are optional and only narrow the search when
                // filled.
                if (!string.IsNullOrEmpty(txtCf.Text))
                {

                    // txtCf and the name boxes force upper case, so the clauses compare upper-case
                    // text with the stored values.
                    this.listFilter.Add("cf Like '" + EscapeLikeValue(txtCf.Text) + "%'");

                }


                if (!string.IsNullOrEmpty(tBProvNascita.Text))
                {
                    this.listFilter.Add("natoProv Like '" + EscapeLikeValue(tBProvNascita.Text) + "%'");
                }

                if (!string.IsNullOrEmpty(tBComuneNascita.Text))
                {
                    this.listFilter.Add("natoA Like '" + EscapeLikeValue(tBComuneNascita.Text) + "%'");
                }

                // After this call, filter holds the AND of all the clauses collected above.
                this.MakeFilter();
                #endregion

                // Setting RowFilter replaces the previous one, so every search starts from the
                // whole loaded table and not from the last result.
                ApplyFilter();

                // Images and cell styles set directly on grid cells are not stored in the data
                // source, so they are applied again after every change of the filter.
                InitDeleteIcon();
                // Both passes run again here because rebuilding the filtered rows drops the cell
                // values and styles set earlier.
                InitAnnullatoIcon();
            }
            catch (UtilityLib.SendMedException err)
            {

                // Uses the same report pattern as InitDati: the code goes to the user, and the
                // message plus the code go to the log.
                _logger.EnqueueLog(new LogEntry(System.DateTime.Now, "ListaCertificati.btnCerca_Click", err.Message + " " + err.ErrorCode));
                MessageBox.Show("ListaCertificati: " + err.ErrorCode, "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (System.Exception err)
            {
                _logger.EnqueueLog(new LogEntry(System.DateTime.Now, "ListaCertificati.btnCerca_Click", err.Message));
                MessageBox.Show("ListaCertificati.btnCerca_Click: " + err.Message, "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Escapes a value for a DataView LIKE expression. The wildcard and bracket characters are
        /// wrapped in brackets and a single quote is doubled. For example, D'A% becomes D''A[%].
        /// Null or empty input is returned unchanged.
        /// </summary>
        private static string EscapeLikeValue(string value)
        {
            if (string.IsNullOrEmpty(value))
                return value;

            // Starts with the input length as capacity. Escaped characters make the result longer.
            StringBuilder sb = new StringBuilder(value.Length);
            foreach (char c in value)
            {
                if (c == '*' || c == '%' || c == '[' || c == ']')
                    sb.Append('[').Append(c).Append(']');
                else if (c == '\'')
                    sb.Append("''");
                else
                    sb.Append(c);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Joins listFilter with AND into filter, and leaves filter unchanged when the list is
        /// empty.
        /// </summary>
        private void MakeFilter()
        {
            // Errors here are only logged, not shown, so after a failure filter keeps its previous
            // value.
            DataView tmpView = null;
            string tmpFilter = string.Empty;

            try
            {
                // The view created here is not read by the rest of the method.
                tmpView = new DataView();

                // With the three required clauses, the result is cognome Like 'ROSSI%' AND nome
                // Like 'MARIO%' AND natoIl Like '05/03/1980%'.
                for (int i = 0; i < listFilter.Count; i++)
                {
                    // " AND " is written before every clause except when there is exactly one. The
                    // leading separator is then removed by TrimStart. For two clauses a and b, "
                    // AND a AND b" becomes "a AND b".
                    if (!(i == 0 && i == (listFilter.Count - 1)))
                        tmpFilter += " AND ";

                    tmpFilter += listFilter[i];
                }

                // An empty list produces an empty tmpFilter and skips the assignment.
                if (!string.IsNullOrEmpty(tmpFilter))
                {
                    // TrimStart removes any leading ' ', 'A', 'N' or 'D' characters, not the
                    // literal " AND ". It stops at the first clause only because that clause
                    // begins with lowercase "cognome".
                    filter = tmpFilter.TrimStart(" AND ".ToCharArray());
                }
            }
            catch (UtilityLib.SendMedException err)
            {

                // No message box is shown here, so the caller's next step, ApplyFilter, runs with
                // whatever filter holds.
                _logger.EnqueueLog(new LogEntry(System.DateTime.Now, "ListaCertificati.MakeFilter", err.Message + " " + err.ErrorCode));
            }
            catch (System.Exception err)
            {
                _logger.EnqueueLog(new LogEntry(System.DateTime.Now, "ListaCertificati.MakeFilter", err.Message));
            }
        }

        /// <summary>
        /// A non-empty filter only narrows the current view. An empty filter, as after btnErase,
        /// reloads the table from DBAccess instead.
        /// </summary>
        private void ApplyFilter()
        {
            try
            {
                // btnCerca always adds three clauses, so a search always takes this branch. The
                // else branch is reached from btnErase.
                if (!string.IsNullOrEmpty(filter))
                {
                    myDataView.RowFilter = filter;
                }
                else
                {
                    // A fresh database read, so rows added or removed since the form opened also
                    // show up here.
                    myDataView.Table = DBAccess.LoadDatiMalattia(this._idMedico);
                }
                // Both are reset after use, so the next search starts from an empty list of
                // clauses.
                filter = string.Empty;
                this.listFilter.Clear();
            }
            catch (UtilityLib.SendMedException ex)
            {
                // If setting RowFilter throws, filter and listFilter are not reset, because the
                // reset lines are skipped.
                _logger.EnqueueLog(new LogEntry(System.DateTime.Now, "ListaCertificati.ApplyFilter", ex.Message + " " + ex.ErrorCode));
                MessageBox.Show("ListaCertificati: " + ex.ErrorCode, "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (System.Exception err)
            {
                _logger.EnqueueLog(new LogEntry(System.DateTime.Now, "ListaCertificati.ApplyFilter", err.Message));
                MessageBox.Show("ListaCertificati.ApplyFilter: " + err.Message, "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Both the Home button and the Reload button have DialogResult OK.
        /// </summary>
        private void cmdHome_Click(object sender, System.EventArgs e)
        {
            // Dispose follows Close so the form's resources are released when it leaves the Home
            // screen.
            this.Close();
            this.Dispose();
        }

        /// <summary>
        /// Clears every criterion and then calls ApplyFilter with an empty filter, which reloads
        /// the full list for the doctor.
        /// </summary>
        private void btnErase_Click(object sender, System.EventArgs e)
        {
            // The boxes are cleared only so the user sees empty criteria. ApplyFilter does not
            // read them.
            txtCf.Clear();
            txtCognome.Clear();
            tBProvNascita.Clear();
            txtNome.Clear();
            tBComuneNascita.Clear();
            // After Clear, the masked box reports the DateMask text again, so the next search sees
            // the date as missing.
            mDataNascita.Clear();
            // filter is empty at this point, because ApplyFilter reset it after the last search,
            // so this takes the reload branch.
            ApplyFilter();
            // The passes run after the reload so that they read the newly bound rows.
            InitAnnullatoIcon();
            InitDeleteIcon();
        }

        /// <summary>
        /// Hands the selected row's keys to the caller through reloadCertificatoEvent instead of
        /// opening the certificate here.
        /// </summary>
        private void btnReload_Click(object sender, System.EventArgs e)
        {
            // Shows the busy cursor while the caller handles the event.
            this.Cursor = Cursors.AppStarting;

            string idCert = string.Empty;
            string idMedico = string.Empty;

            // MultiSelect is false and selection is by full row, so at most one row can be
            // selected.
            if (dgvCertificati.SelectedRows.Count > 0)
            {

                // Cells are read by position. The positions follow the order of the columns passed
                // to AddRange in InitializeComponent, so reordering those columns changes which
                // values are read here.
                idCert = dgvCertificati.SelectedRows[0].Cells[13].Value.ToString();
                // Position 12 is cfMedico and position 13 is progrCertificato, so the event gets
                // the certificate number first and the doctor's code second.
                idMedico = dgvCertificati.SelectedRows[0].Cells[12].Value.ToString();
                // The event is raised unless both values are empty, and the form then closes and
                // disposes itself.
                if (!(string.IsNullOrEmpty(idCert) && string.IsNullOrEmpty(idMedico)))
                {

                    // The handler runs to completion before the form closes.
                    reloadCertificatoEvent(idCert, idMedico);


                    this.Close();
                    this.Dispose();
                }
            }
            else
            {
                // A message is shown instead of raising the event when no row is selected.
                System.Windows.Forms.MessageBox.Show("Non è stato selezionato alcun certificato.", "Informazione", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
            // Also reached after the form has been closed and disposed on the raise path.
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Fires for clicks on cell content. Only the Op image column is handled here, and all
        /// other columns are ignored.
        /// </summary>
        private void dgvCertificati_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Set to true when the row meets either delete condition below.
            bool annullato = false;
            
            // Column 0 is the Op image column. RowIndex -1 is the header row, which is ignored.
            if (e.ColumnIndex == 0 && e.RowIndex >= 0)
            {
                // A row can be deleted when it has no certificate number and either both send
                // fields are empty or both are filled. This is the same rule InitDeleteIcon uses
                // to show the delete image.
                if (string.IsNullOrEmpty(this.dgvCertificati["NumeroCertificato", e.RowIndex].Value.ToString()) &&
                    string.IsNullOrEmpty(this.dgvCertificati["dataOraInvio", e.RowIndex].Value.ToString()) &&
                    string.IsNullOrEmpty(this.dgvCertificati["esitoInvio", e.RowIndex].Value.ToString())
                    )
                {
                    // A database null converts with ToString to an empty string, so it counts as
                    // empty in these tests.
                    annullato = true;
                }

                // For example, an empty number with both send fields filled also qualifies, but an
                // empty number with only dataOraInvio filled matches neither rule, and the click
                // does nothing.
                if (string.IsNullOrEmpty(this.dgvCertificati["NumeroCertificato", e.RowIndex].Value.ToString()) &&
                    !string.IsNullOrEmpty(this.dgvCertificati["dataOraInvio", e.RowIndex].Value.ToString()) &&
                    !string.IsNullOrEmpty(this.dgvCertificati["esitoInvio", e.RowIndex].Value.ToString())
                    )
                {
                    annullato = true;
                }

                if (annullato)
                {
                    DialogResult result = MessageBox.Show("Si sta cancellando un certificato." + Environment.NewLine +
                                                          "Procedere con l'operazione?", "Attenzione",
                                                           MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);

                    // Only Yes proceeds; both No and Cancel leave the certificate in place.
                    if (result.Equals(DialogResult.Yes))
                    {
                        // The row is identified by its hidden cfMedico and progrCertificato
                        // values, and the certificate type is Malattia.
                        int delRes = DBAccess.DeleteCertificato(this.dgvCertificati["cfMedico", e.RowIndex].Value.ToString(),
                                                                     this.dgvCertificati["progrCertificato", e.RowIndex].Value.ToString(),
                                                                     DataType.TipoCertificato.Malattia);
                        // DeleteCertificato returning 1 is reported as success and 0 as an
                        // internal error. Any other value gives no message.
                        if (delRes == 1)
                        {
                            MessageBox.Show("Il certificato è stato cancellato con successo.", "Informazione",
                                             MessageBoxButtons.OK, MessageBoxIcon.Information);

                            // The list is reloaded from the database, which drops any active
                            // search, and then the icons and strike-out are applied again.
                            InitDati();
                            // InitDati rebinds the grid, and then the two passes set the cell
                            // images and fonts again on the new rows.
                            InitAnnullatoIcon();
                            InitToolTipBtn();
                            InitDeleteIcon();
                        }
                        else if (delRes == 0)
                        {
                            // The grid is not reloaded on failure, so the row stays visible.
                            MessageBox.Show("Il certificato non è stato cancellato. Errore interno.", "Attenzione", MessageBoxButtons.OK,
                                                        MessageBoxIcon.Warning);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Puts the delete image in the Op cell of each row that can be deleted. Both branches
        /// mirror the rule in dgvCertificati_CellContentClick, so change them together.
        /// </summary>
        private void InitDeleteIcon()
        {
            // Only rows that qualify get the delete image. Every other row keeps the default image
            // of the Op column.
            foreach (DataGridViewRow r in dgvCertificati.Rows)
            {
                if (r.Index >= 0)
                {
                    if (string.IsNullOrEmpty(this.dgvCertificati["NumeroCertificato", r.Index].Value.ToString()) &&
                        string.IsNullOrEmpty(this.dgvCertificati["dataOraInvio", r.Index].Value.ToString()) &&
                        string.IsNullOrEmpty(this.dgvCertificati["esitoInvio", r.Index].Value.ToString())
                        )
                    {
                        // The image is stored as the cell value. Because it is not in the data
                        // source, rebinding or filtering removes it.
                        this.dgvCertificati["Op", r.Index].Value = SendMedClient.Properties.Resources.Delete_icon;
                    }

                    // A row can meet at most one of these two rules, since they need the send
                    // fields both empty or both filled.
                    if (string.IsNullOrEmpty(this.dgvCertificati["NumeroCertificato", r.Index].Value.ToString()) &&
                        !string.IsNullOrEmpty(this.dgvCertificati["dataOraInvio", r.Index].Value.ToString()) &&
                        !string.IsNullOrEmpty(this.dgvCertificati["esitoInvio", r.Index].Value.ToString())
                        )
                    {
                        this.dgvCertificati["Op", r.Index].Value = SendMedClient.Properties.Resources.Delete_icon;
                    }
                }
            }
        }

        /// <summary>
        /// Marks cancelled certificates by striking out their number. It never resets a cell font,
        /// so it depends on fresh rows after each rebind.
        /// </summary>
        private void InitAnnullatoIcon()
        {
            foreach (DataGridViewRow r in dgvCertificati.Rows)
            {
                if (r.Index >= 0)
                {
                    // Boolean.Parse accepts only "True" or "False", ignoring case and surrounding
                    // spaces. Any other text in Annullato throws here.
                    bool annullato = Boolean.Parse(dgvCertificati["Annullato", r.Index].Value.ToString());
                    // Rows whose flag is false are left with the grid's default style.
                    if (annullato)
                    {
                        // A cancelled certificate is shown with its number struck out and given a
                        // tooltip. The row stays in the list.
                        dgvCertificati["NumeroCertificato", r.Index].Style.Font = fontAnnullato;
                        // The tooltip shows when the pointer is over the number cell.
                        dgvCertificati["NumeroCertificato", r.Index].ToolTipText = "Certificato Annullato";
                    }

                }
            }
        }

        #region Dispose
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds only what was registered with the container, such as toolTipBtn.
            // The static fontAnnullato is shared by every instance and is not released here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call disposes the child controls, including the grid and the panels.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ListaCertificatiMalattia));
            this.panelListaCertificati = new System.Windows.Forms.Panel();
            this.dgvCertificati = new System.Windows.Forms.DataGridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tBComuneNascita = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.mDataNascita = new System.Windows.Forms.MaskedTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.btnErase = new System.Windows.Forms.Button();
            this.cmdHome = new System.Windows.Forms.Button();
            this.btnReload = new System.Windows.Forms.Button();
            this.tBProvNascita = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtCf = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtCognome = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtNome = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnCerca = new System.Windows.Forms.Button();
            this.toolTipBtn = new System.Windows.Forms.ToolTip(this.components);
            this.Op = new System.Windows.Forms.DataGridViewImageColumn();
            this.Rettificato = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NumeroCertificato = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nome = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cognome = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DataNascita = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ComuneNascita = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProvNascita = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Sesso = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CodiceFiscale = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Data = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TesseraSanitaria = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cfMedico = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.progrCertificato = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataOraInvio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.esitoInvio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Annullato = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelListaCertificati.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCertificati)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelListaCertificati
            // 
            this.panelListaCertificati.BackColor = System.Drawing.Color.Transparent;
            this.panelListaCertificati.Controls.Add(this.dgvCertificati);
            this.panelListaCertificati.Controls.Add(this.panel1);
            this.panelListaCertificati.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelListaCertificati.Location = new System.Drawing.Point(0, 0);
            this.panelListaCertificati.Name = "panelListaCertificati";
            this.panelListaCertificati.Size = new System.Drawing.Size(770, 450);
            this.panelListaCertificati.TabIndex = 30;
            // 
            // dgvCertificati
            // 
            this.dgvCertificati.AllowUserToAddRows = false;
            this.dgvCertificati.AllowUserToDeleteRows = false;
            this.dgvCertificati.AllowUserToResizeColumns = false;
            this.dgvCertificati.AllowUserToResizeRows = false;
            this.dgvCertificati.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.ColumnHeader;
            this.dgvCertificati.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvCertificati.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvCertificati.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvCertificati.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Op,
            this.Rettificato,
            this.NumeroCertificato,
            this.Nome,
            this.Cognome,
            this.DataNascita,
            this.ComuneNascita,
            this.ProvNascita,
            this.Sesso,
            this.CodiceFiscale,
            this.Data,
            this.TesseraSanitaria,
            this.cfMedico,
            this.progrCertificato,
            this.dataOraInvio,
            this.esitoInvio,
            this.Annullato});
            this.dgvCertificati.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dgvCertificati.Location = new System.Drawing.Point(0, 127);
            this.dgvCertificati.MultiSelect = false;
            this.dgvCertificati.Name = "dgvCertificati";
            this.dgvCertificati.ReadOnly = true;
            this.dgvCertificati.RowHeadersVisible = false;
            this.dgvCertificati.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvCertificati.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvCertificati.Size = new System.Drawing.Size(770, 323);
            this.dgvCertificati.TabIndex = 3;
            this.dgvCertificati.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvCertificati_CellContentClick);
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = global::SendMedClient.Properties.Resources.abstract_background_green;
            this.panel1.Controls.Add(this.tBComuneNascita);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.mDataNascita);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.btnErase);
            this.panel1.Controls.Add(this.cmdHome);
            this.panel1.Controls.Add(this.btnReload);
            this.panel1.Controls.Add(this.tBProvNascita);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.txtCf);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.txtCognome);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.txtNome);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.btnCerca);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(770, 129);
            this.panel1.TabIndex = 2;
            // 
            // tBComuneNascita
            // 
            this.tBComuneNascita.Location = new System.Drawing.Point(572, 71);
            this.tBComuneNascita.MaxLength = 20;
            this.tBComuneNascita.Name = "tBComuneNascita";
            this.tBComuneNascita.Size = new System.Drawing.Size(132, 20);
            this.tBComuneNascita.TabIndex = 6;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Location = new System.Drawing.Point(477, 74);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(96, 13);
            this.label6.TabIndex = 38;
            this.label6.Text = "Comune di Nascita";
            // 
            // mDataNascita
            // 
            this.mDataNascita.Location = new System.Drawing.Point(572, 16);
            this.mDataNascita.Mask = "00/00/0000";
            this.mDataNascita.Name = "mDataNascita";
            this.mDataNascita.Size = new System.Drawing.Size(83, 20);
            this.mDataNascita.TabIndex = 4;
            this. mDataNascita.ValidatingType = typeof(System.DateTime);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(484, 19);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(82, 13);
            this.label5.TabIndex = 35;
            this.label5.Text = "Data Di Nascita";
            // 
            // btnErase
            // 
            this.btnErase.BackColor = System.Drawing.Color.Transparent;
            this.btnErase.BackgroundImage = global::SendMedClient.Properties.Resources.Erase;
            this.btnErase.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnErase.Location = new System.Drawing.Point(14, 69);
            this.btnErase.Name = "btnErase";
            this.btnErase.Size = new System.Drawing.Size(64, 56);
            this.btnErase.TabIndex = 34;
            this.btnErase.UseVisualStyleBackColor = false;
            this.btnErase.Click += new System.EventHandler(this.btnErase_Click);
            // 
            // cmdHome
            // 
            this.cmdHome.BackColor = System.Drawing.Color.Transparent;
            this.cmdHome.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.cmdHome.Image = ((System.Drawing.Image)(resources.GetObject("cmdHome.Image")));
            this.cmdHome.Location = new System.Drawing.Point(14, 7);
            this.cmdHome.Name = "cmdHome";
            this.cmdHome.Size = new System.Drawing.Size(64, 56);
            this.cmdHome.TabIndex = 33;
            this.cmdHome.UseVisualStyleBackColor = false;
            this.cmdHome.Click += new System.EventHandler(this.cmdHome_Click);
            // 
            // btnReload
            // 
            this.btnReload.BackColor = System.Drawing.Color.Transparent;
            this.btnReload.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnReload.Image = ((System.Drawing.Image)(resources.GetObject("btnReload.Image")));
            this.btnReload.Location = new System.Drawing.Point(84, 7);
            this.btnReload.Name = "btnReload";
            this.btnReload.Size = new System.Drawing.Size(64, 56);
            this.btnReload.TabIndex = 32;
            this.btnReload.UseVisualStyleBackColor = false;
            this.btnReload.Click += new System.EventHandler(this.btnReload_Click);
            // 
            // tBProvNascita
            // 
            this.tBProvNascita.Location = new System.Drawing.Point(572, 45);
            this.tBProvNascita.MaxLength = 2;
            this.tBProvNascita.Name = "tBProvNascita";
            this.tBProvNascita.Size = new System.Drawing.Size(52, 20);
            this.tBProvNascita.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(477, 48);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(82, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Prov. di Nascita";
            // 
            // txtCf
            // 
            this.txtCf.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCf.Location = new System.Drawing.Point(335, 68);
            this.txtCf.MaxLength = 16;
            this.txtCf.Name = "txtCf";
            this.txtCf.Size = new System.Drawing.Size(107, 20);
            this.txtCf.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(253, 71);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(76, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Codice Fiscale";
            // 
            // txtCognome
            // 
            this.txtCognome.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCognome.Location = new System.Drawing.Point(222, 42);
            this.txtCognome.MaxLength = 50;
            this.txtCognome.Name = "txtCognome";
            this.txtCognome.Size = new System.Drawing.Size(220, 20);
            this.txtCognome.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(164, 45);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(52, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Cognome";
            // 
            // txtNome
            // 
            this.txtNome.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtNome.Location = new System.Drawing.Point(222, 16);
            this.txtNome.MaxLength = 50;
            this.txtNome.Name = "txtNome";
            this.txtNome.Size = new System.Drawing.Size(220, 20);
            this.txtNome.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(181, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Nome";
            // 
            // btnCerca
            // 
            this.btnCerca.BackColor = System.Drawing.Color.Transparent;
            this.btnCerca.BackgroundImage = global::SendMedClient.Properties.Resources.Zoom_icon;
            this.btnCerca.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnCerca.Location = new System.Drawing.Point(84, 69);
            this.btnCerca.Name = "btnCerca";
            this.btnCerca.Size = new System.Drawing.Size(64, 56);
            this.btnCerca.TabIndex = 0;
            this.btnCerca.UseVisualStyleBackColor = false;
            this.btnCerca.Click += new System.EventHandler(this.btnCerca_Click);
            // 
            // Op
            // 
            this.Op.FillWeight = 20F;
            this.Op.HeaderText = "";
            this.Op.Image = ((System.Drawing.Image)(resources.GetObject("Op.Image")));
            this.Op.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
            this.Op.MinimumWidth = 25;
            this.Op.Name = "Op";
            this.Op.ReadOnly = true;
            this.Op.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Op.Width = 25;
            // 
            // Rettificato
            // 
            this.Rettificato.DataPropertyName = "Rettificato";
            this.Rettificato.HeaderText = "Rettificato";
            this.Rettificato.Name = "Rettificato";
            this.Rettificato.ReadOnly = true;
            this.Rettificato.Visible = false;
            this.Rettificato.Width = 80;
            // 
            // NumeroCertificato
            // 
            this.NumeroCertificato.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.NumeroCertificato.DataPropertyName = "numeroCertificato";
            this.NumeroCertificato.HeaderText = "Numero Certificato";
            this.NumeroCertificato.Name = "NumeroCertificato";
            this.NumeroCertificato.ReadOnly = true;
            this.NumeroCertificato.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Nome
            // 
            this.Nome.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Nome.DataPropertyName = "nome";
            this.Nome.HeaderText = "Nome";
            this.Nome.Name = "Nome";
            this.Nome.ReadOnly = true;
            this.Nome.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Cognome
            // 
            this.Cognome.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Cognome.DataPropertyName = "cognome";
            this.Cognome.HeaderText = "Cognome";
            this.Cognome.Name = "Cognome";
            this.Cognome.ReadOnly = true;
            this.Cognome.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DataNascita
            // 
            this.DataNascita.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.DataNascita.DataPropertyName = "natoIl";
            this.DataNascita.HeaderText = "Nato il";
            this.DataNascita.Name = "DataNascita";
            this.DataNascita.ReadOnly = true;
            this.DataNascita.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DataNascita.Width = 43;
            // 
            // ComuneNascita
            // 
            this.ComuneNascita.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.ComuneNascita.DataPropertyName = "natoA";
            this.ComuneNascita.HeaderText = "ComuneNascita";
            this.ComuneNascita.Name = "ComuneNascita";
            this.ComuneNascita.ReadOnly = true;
            this.ComuneNascita.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ComuneNascita.Width = 88;
            // 
            // ProvNascita
            // 
            this.ProvNascita.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.ProvNascita.DataPropertyName = "natoProv";
            this.ProvNascita.HeaderText = "ProvNascita";
            this.ProvNascita.Name = "ProvNascita";
            this.ProvNascita.ReadOnly = true;
            this.ProvNascita.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ProvNascita.Width = 71;
            // 
            // Sesso
            // 
            this.Sesso.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.Sesso.DataPropertyName = "sesso";
            this.Sesso.HeaderText = "Sesso";
            this.Sesso.Name = "Sesso";
            this.Sesso.ReadOnly = true;
            this.Sesso.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Sesso.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Sesso.Visible = false;
            this.Sesso.Width = 42;
            // 
            // CodiceFiscale
            // 
            this.CodiceFiscale.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.CodiceFiscale.DataPropertyName = "cf";
            this.CodiceFiscale.HeaderText = "Codice Fiscale";
            this.CodiceFiscale.Name = "CodiceFiscale";
            this.CodiceFiscale.ReadOnly = true;
            this.CodiceFiscale.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CodiceFiscale.Width = 82;
            // 
            // Data
            // 
            this.Data.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Data.DataPropertyName = "dataDocumento";
            this.Data.HeaderText = "Data";
            this.Data.Name = "Data";
            this.Data.ReadOnly = true;
            this.Data.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Data.Visible = false;
            this.Data.Width = 36;
            // 
            // TesseraSanitaria
            // 
            this.TesseraSanitaria.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.TesseraSanitaria.DataPropertyName = "codiceTesseraSanitaria";
            this.TesseraSanitaria.HeaderText = "Tessera Sanitaria";
            this.TesseraSanitaria.Name = "TesseraSanitaria";
            this.TesseraSanitaria.ReadOnly = true;
            this.TesseraSanitaria.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.TesseraSanitaria.Visible = false;
            this.TesseraSanitaria.Width = 95;
            // 
            // cfMedico
            // 
            this.cfMedico.DataPropertyName = "cfMedico";
            this.cfMedico.HeaderText = "cfMedico";
            this.cfMedico.Name = "cfMedico";
            this.cfMedico.ReadOnly = true;
            this.cfMedico.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.cfMedico.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cfMedico.Visible = false;
            this.cfMedico.Width = 57;
            // 
            // progrCertificato
            // 
            this.progrCertificato.DataPropertyName = "progrCertificato";
            this.progrCertificato.HeaderText = "progrCertificato";
            this.progrCertificato.Name = "progrCertificato";
            this.progrCertificato.ReadOnly = true;
            this.progrCertificato.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.progrCertificato.Visible = false;
            this.progrCertificato.Width = 84;
            // 
            // dataOraInvio
            // 
            this.dataOraInvio.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dataOraInvio.DataPropertyName = "dataOraInvio";
            this.dataOraInvio.HeaderText = "Data Invio";
            this.dataOraInvio.Name = "dataOraInvio";
            this.dataOraInvio.ReadOnly = true;
            this.dataOraInvio.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataOraInvio.Width = 62;
            // 
            // esitoInvio
            // 
            this.esitoInvio.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.esitoInvio.DataPropertyName = "esitoInvio";
            this.esitoInvio.HeaderText = "Esito Invio";
            this.esitoInvio.Name = "esitoInvio";
            this.esitoInvio.ReadOnly = true;
            this.esitoInvio.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Annullato
            // 
            this.Annullato.DataPropertyName = "Annullato";
            this.Annullato.HeaderText = "Annullato";
            this.Annullato.Name = "Annullato";
            this.Annullato.ReadOnly = true;
            this.Annullato.Visible = false;
            this.Annullato.Width = 76;
            // 
            // ListaCertificatiMalattia
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::SendMedClient.Properties.Resources.abstract_background_green;
            this.ClientSize = new System.Drawing.Size(770, 450);
            this.ControlBox = false;
            this.Controls.Add(this.panelListaCertificati);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ListaCertificatiMalattia";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Certificati Malattia";
            this.panelListaCertificati.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCertificati)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }
}
