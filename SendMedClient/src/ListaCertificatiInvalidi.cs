/*
 * Shows the disability certificates stored for one doctor in a read-only grid bound through a
 * DataView, and lets the user filter, delete or reopen them. On load, InitDati fills the view from
 * DBAccess.LoadDati, and then the tooltips and the per-row delete images are set. A search builds
 * prefix conditions into listFilter, MakeFilter joins them into filter, and ApplyFilter applies
 * the filter or reloads the data, then resets both fields, so each search starts from nothing.
 * Whenever the grid rows are rebuilt, InitDeleteIcon has to run again. Deleting or reopening a
 * certificate reads the hidden cfMedico and progrCertificato cells of the chosen row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;


using SendMedClient.Properties;
using UtilityLib;
using DataType;

namespace SendMedClient
{
    /// <summary>
    /// Form listing one doctor's disability certificates. It supports prefix search on four fields,
    /// deletion of rows that qualify, and reopening a selected row through reloadCertificatoEvent.
    /// </summary>
    public class ListaCertificatiInvalidi : Form
    {
        /// <summary>
        /// Joined RowFilter expression written by MakeFilter and read, then emptied, by
        /// ApplyFilter, so it is empty between searches.
        /// </summary>
        private string filter = string.Empty;
        /// <summary>
        /// Pending prefix conditions, one for each filled search box, in the order cf, cognome,
        /// nome, codiceTesseraSanitaria. btnCerca_Click fills the list and ApplyFilter clears it.
        /// </summary>
        private List<string> listFilter = new List<string>();
        /// <summary>
        /// One view kept for the life of the form. A reload swaps its Table instead of creating a
        /// new view.
        /// </summary>
        private DataView myDataView = null;
        /// <summary>
        /// Receives a queued entry from every catch block. It is either created by the
        /// parameterless constructor or supplied by the caller.
        /// </summary>
        private LoggerMT _logger = null;
        /// <summary>
        /// Read by InitDati on load, so IdMedico must be set before the form is shown.
        /// </summary>
        private string _idMedico = string.Empty;
        /// <summary>
        /// Container that owns the tooltip and is disposed in Dispose.
        /// </summary>
        private IContainer components = null;

        internal Panel panelListaCertificati;
        private Panel panel1;
        private TextBox txtNome;
        private Label label1;
        private Button btnCerca;
        private TextBox txtCf;
        private Label label3;
        private TextBox txtCognome;
        private Label label2;
        private TextBox txtTesseraSanitaria;
        private Label label4;
        private DataGridView dgvCertificati;
        internal Button btnReload;
        internal Button cmdHome;
        private ToolTip toolTipBtn;
        private Button btnErase;
        private DataGridViewImageColumn Op;
        private DataGridViewTextBoxColumn NumeroCertificato;
        private DataGridViewTextBoxColumn Nome;
        private DataGridViewTextBoxColumn Cognome;
        private DataGridViewTextBoxColumn Sesso;
        private DataGridViewTextBoxColumn CodiceFiscale;
        private DataGridViewTextBoxColumn Data;
        private DataGridViewTextBoxColumn TesseraSanitaria;
        private DataGridViewTextBoxColumn cfMedico;
        private DataGridViewTextBoxColumn progrCertificato;
        private DataGridViewTextBoxColumn dataOraInvio;
        private DataGridViewTextBoxColumn esitoInvio;

        /// <summary>
        /// Raised by btnReload with two strings taken from the selected row. The form then closes
        /// itself.
        /// </summary>
        public event ReloadCertificato reloadCertificatoEvent;
        /// <summary>
        /// Doctor identifier passed to DBAccess.LoadDati. A change after load only takes effect at
        /// the next reload: a search with every box empty, the erase button, or a successful
        /// delete.
        /// </summary>
        public string IdMedico 
        {
            get { return _idMedico; }
            set { _idMedico = value; }
        }

		/// <summary>
		/// Creates its own logger, while the other constructor uses one supplied by the caller.
		/// Both build the controls first, because InitDgvCertificati configures the grid that
		/// InitializeComponent creates.
		/// </summary>
		public ListaCertificatiInvalidi() {
			_logger = new LoggerMT();
			this.InitializeComponent();
            myDataView = new DataView();
            this.InitDgvCertificati();
        }
        public ListaCertificatiInvalidi(LoggerMT logger) {
			_logger = logger;
            this.InitializeComponent();
            myDataView = new DataView();
            this.InitDgvCertificati();
        }

        /// <summary>
        /// InitDati must run before InitDeleteIcon, because the icons are placed on rows that exist
        /// only once the data is bound.
        /// </summary>
        protected override void OnLoad(EventArgs e) 
        {
            base.OnLoad(e);
            this.InitDati();
            this.InitToolTipBtn();
            this.InitDeleteIcon();
        }

        private void InitDgvCertificati()
        {
            // Only the designer columns are shown. Their order is relied on by btnReload, which
            // reads cells by index.
            dgvCertificati.AutoGenerateColumns = false;
        }

        /// <summary>
        /// Runs on load and again after each delete. SetToolTip replaces any text already set, so
        /// each button keeps a single tooltip.
        /// </summary>
        private void InitToolTipBtn() 
        {
            toolTipBtn.SetToolTip(btnCerca, "Cerca Certificato");
            toolTipBtn.SetToolTip(btnReload, "Vedi Certificato");
            toolTipBtn.SetToolTip(cmdHome, "Vai alla Home");
            toolTipBtn.SetToolTip(btnErase, "Cancella criteri ricerca");
        }

        /// <summary>
        /// Errors are logged and shown but not rethrown, so the form still opens, with the grid
        /// left as it was before the call.
        /// </summary>
        private void InitDati() 
        {
            try
            {
                // Rebinding replaces the rows, so any delete icons already placed are lost and
                // InitDeleteIcon has to run again.
                myDataView.Table = DBAccess.LoadDati(_idMedico);
                dgvCertificati.DataSource = myDataView;
            }
            catch (SendMedException smex) 
            {
                _logger.EnqueueLog(new LogEntry(DateTime.Now, "ListaCertificati.InitDati", smex.Message + " " + smex.ErrorCode));
                MessageBox.Show("ListaCertificati: " + smex.ErrorCode, "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                _logger.EnqueueLog(new LogEntry(DateTime.Now, "ListaCertificati.InitDati", ex.Message));
                MessageBox.Show("ListaCertificati.InitDati: " + ex.Message, "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Each filled box adds one prefix condition, and the conditions are joined with AND. Empty
        /// boxes add nothing. Text is upper-cased by the boxes, so the user cannot type a
        /// lower-case value.
        /// </summary>
        private void btnCerca_Click(object sender, EventArgs e) 
        {

            // The conditions are added to listFilter here and consumed by ApplyFilter in the same
            // click, which clears them in either of its branches.
            try
            {
                if (!string.IsNullOrEmpty(txtCf.Text))
                {
                    // The trailing % makes this a prefix match. For example, "RSS" matches any cf
                    // starting with RSS.
                    listFilter.Add("cf Like '" + EscapeLikeValue(txtCf.Text) + "%'");
                }
                if (!string.IsNullOrEmpty(txtCognome.Text))
                {
                    listFilter.Add("cognome Like '" + EscapeLikeValue(txtCognome.Text) + "%'");
                }
                if (!string.IsNullOrEmpty(txtNome.Text))
                {
                    listFilter.Add("nome Like '" + EscapeLikeValue(txtNome.Text) + "%'");
                }
                if (!string.IsNullOrEmpty(txtTesseraSanitaria.Text))
                {
                    listFilter.Add("codiceTesseraSanitaria Like '" + EscapeLikeValue(txtTesseraSanitaria.Text) + "%'");
                }

                // For example, cognome ROSSI and nome MARIO give the filter cognome Like 'ROSSI%'
                // AND nome Like 'MARIO%'. If no box is filled, listFilter stays empty and
                // ApplyFilter reloads the full list.
                this.MakeFilter();
                this.ApplyFilter();
                // A new filter rebuilds the visible rows, so the unbound Op images must be set
                // again.
                this.InitDeleteIcon();
            }
            catch (SendMedException smex)
            {
                _logger.EnqueueLog(new LogEntry(DateTime.Now, "ListaCertificati.btnCerca_Click", smex.Message + " " + smex.ErrorCode));
                MessageBox.Show("ListaCertificati: " + smex.ErrorCode, "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                _logger.EnqueueLog(new LogEntry(DateTime.Now, "ListaCertificati.btnCerca_Click", ex.Message));
                MessageBox.Show("ListaCertificati.btnCerca_Click: " + ex.Message, "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }           
        }

        /// <summary>
        /// Escapes a value for a DataView RowFilter string literal. The wildcards * and %, and
        /// brackets, are wrapped in [] so they match literally, and a quote is doubled. For
        /// example, "O'N%" becomes "O''N[%]".
        /// </summary>
        private static string EscapeLikeValue(string value)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in value)
            {
                switch (c)
                {
                    case '*':
                    case '%':
                    case '[':
                    case ']':
                        // Brackets are the RowFilter way to write a wildcard character literally.
                        // [ and ] are wrapped as well, so a bracket the user typed is not read as
                        // the start of such a group.
                        sb.Append('[').Append(c).Append(']');
                        break;
                    case '\'':
                        // Doubling the quote keeps the value inside the single-quoted literal that
                        // btnCerca_Click puts around it.
                        sb.Append("''");
                        break;
                    default:
                        sb.Append(c);
                        break;
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Joins listFilter into filter. With zero conditions, filter is left unchanged.
        /// </summary>
        private void MakeFilter()
        {
            DataView filterView = null;
            string filterTmp = string.Empty;

            try
            {
                filterView = new DataView();

                // Tracing three conditions a, b and c: every pass adds " AND ", which gives " AND
                // a AND b AND c" before the trim below.
                for (int i = 0; i < listFilter.Count; i++)
                {
                    // A lone condition gets no separator. With two or more, every item, including
                    // the first, is preceded by " AND ". The leading one is removed below.
                    if (!(i == 0 && i == listFilter.Count - 1))
                        filterTmp += " AND ";
                    filterTmp += listFilter[i];
                }

                // TrimStart takes a set of characters, not a string, so it strips any leading run
                // of spaces and the letters A, N and D. Only the separator is removed because
                // every condition starts with a lowercase column name, which lies outside that
                // set.
                if (!string.IsNullOrEmpty(filterTmp))
                    filter = filterTmp.TrimStart(" AND ".ToCharArray());
            }
            catch (SendMedException smex)
            {
                _logger.EnqueueLog(new LogEntry(DateTime.Now, "ListaCertificati.MakeFilter", smex.Message + " " + smex.ErrorCode));
            }
            catch (Exception ex)
            {
                _logger.EnqueueLog(new LogEntry(DateTime.Now, "ListaCertificati.MakeFilter", ex.Message));
            }
        }

        /// <summary>
        /// A non-empty filter narrows the current view. An empty one reloads every certificate for
        /// the doctor from the database.
        /// </summary>
        private void ApplyFilter()
        {
            try
            {
                // Assigning RowFilter replaces any earlier filter, so each search is checked
                // against the whole loaded table, not against the previous result.
                if (!string.IsNullOrEmpty(filter))
                {
                    myDataView.RowFilter = filter;
                }
                else
                {
                    myDataView.Table = DBAccess.LoadDati(_idMedico);
                }
                


                // State is reset after each apply, so conditions never carry over into the next
                // search.
                filter  = string.Empty;
                listFilter.Clear();
            }
            catch (SendMedException smex)
            {
                _logger.EnqueueLog(new LogEntry(DateTime.Now, "ListaCertificati.ApplyFilter", smex.Message + " " + smex.ErrorCode));
                MessageBox.Show("ListaCertificati: " + smex.ErrorCode, "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                _logger.EnqueueLog(new LogEntry(DateTime.Now, "ListaCertificati.ApplyFilter", ex.Message));
                MessageBox.Show("ListaCertificati.ApplyFilter: " + ex.Message, "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// After Dispose this instance cannot be shown again, so the caller needs a new form to
        /// show the list once more.
        /// </summary>
        private void cmdHome_Click(object sender, EventArgs e) 
        {
            this.Close();
            this.Dispose();
        }

        /// <summary>
        /// With every box empty, ApplyFilter takes the reload branch and shows the full list.
        /// </summary>
        private void btnErase_Click(object sender, EventArgs e) 
        {
            txtCf.Clear();
            txtCognome.Clear();
            txtTesseraSanitaria.Clear();
            txtNome.Clear();

            this.ApplyFilter();
            this.InitDeleteIcon();
        }

        /// <summary>
        /// The cursor shows AppStarting while the selected row is read, and is set back to Default
        /// at the end on every path.
        /// </summary>
        private void btnReload_Click(object sender, EventArgs e) 
        {
            Cursor = Cursors.AppStarting;

            string idCert = string.Empty;
            string idMedico = string.Empty;
            
            // MultiSelect is false and selection is by full row, so at most one row is selected
            // and index 0 is that row.
            if (dgvCertificati.SelectedRows.Count > 0)
            {
                // Index 8 is the cfMedico column and index 9 is progrCertificato, following the
                // column order set in InitializeComponent.
                idMedico = dgvCertificati.SelectedRows[0].Cells[8].Value.ToString();
                idCert = dgvCertificati.SelectedRows[0].Cells[9].Value.ToString();
                // The event fires unless both values are empty. Otherwise the form stays open and
                // nothing is reported.
                if (!(string.IsNullOrEmpty(idCert) && string.IsNullOrEmpty(idMedico)))
                {
                    // Handlers receive the progrCertificato value first and the cfMedico value
                    // second.
                    this.reloadCertificatoEvent(idCert, idMedico);
                    this.Close();
                    this.Dispose();
                }
            }
            else
            {
                MessageBox.Show("Non è stato selezionato alcun certificato.", "Informazione", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Handles clicks in the Op image column. It checks the same rules that decide where
        /// InitDeleteIcon places the image, asks for confirmation, deletes through DBAccess and
        /// reloads the list on success. Clicks in any other column, or on the header, do nothing.
        /// </summary>
        private void dgvCertificati_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            bool invalido = false;
            DialogResult result;
            int ret;

            // Column 0 is the Op image column. A row index of -1 is the header.
            if (e.ColumnIndex == 0 && e.RowIndex >= 0)
            {
                // A row can be deleted in two cases: it was never sent (number, send date and
                // result all empty), or it was sent without a number but has a result. These rules
                // must match InitDeleteIcon. A DBNull cell converts to an empty string here.
                if (string.IsNullOrEmpty(dgvCertificati["NumeroCertificato", e.RowIndex].Value.ToString())
                    && string.IsNullOrEmpty(dgvCertificati["dataOraInvio", e.RowIndex].Value.ToString())
                    && string.IsNullOrEmpty(dgvCertificati["esitoInvio", e.RowIndex].Value.ToString()))
                {
                    invalido = true;
                }

                if (string.IsNullOrEmpty(dgvCertificati["NumeroCertificato", e.RowIndex].Value.ToString())
                    && !string.IsNullOrEmpty(dgvCertificati["dataOraInvio", e.RowIndex].Value.ToString())
                    && !string.IsNullOrEmpty(dgvCertificati["esitoInvio", e.RowIndex].Value.ToString()))
                {
                    invalido = true;
                }

                if (invalido)
                {
                    // Only Yes goes on to the delete. No, Cancel or closing the box leaves the row
                    // untouched.
                    result = MessageBox.Show("Si sta cancellando un certificato." + Environment.NewLine + "Procedere con l'operazione?", "Attenzione", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation);
                    if (result.Equals(DialogResult.Yes))
                    {
                        // A return of 1 means deleted and 0 means an internal error. Any other
                        // value shows no message.
                        ret = DBAccess.DeleteCertificato(dgvCertificati["cfMedico", e.RowIndex].Value.ToString(), dgvCertificati["progrCertificato", e.RowIndex].Value.ToString(), TipoCertificato.Invalidi);
                        if (ret == 1)
                        {
                            MessageBox.Show("Il certificato è stato cancellato con successo.", "Informazione", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            // The list is reloaded so the deleted row disappears and the icons are
                            // placed again on the new rows.
                            this.InitDati();
                            this.InitToolTipBtn();
                            this.InitDeleteIcon();
                        }
                        else if (ret == 0)
                        {
                            MessageBox.Show("Il certificato non è stato cancellato. Errore interno.", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }
                
            }
        }

        /// <summary>
        /// Puts the delete image only on rows that pass the same two tests as
        /// dgvCertificati_CellContentClick. Other rows keep the column's default image.
        /// </summary>
        private void InitDeleteIcon()
        {
            // Only rows present in the grid are visited. Rows hidden by RowFilter get their image
            // when a later search or reload shows them and this method runs again.
            foreach (DataGridViewRow row in dgvCertificati.Rows)
            {
                if (row.Index >= 0)
                {
                    if (string.IsNullOrEmpty(dgvCertificati["NumeroCertificato", row.Index].Value.ToString())
                    && string.IsNullOrEmpty(dgvCertificati["dataOraInvio", row.Index].Value.ToString())
                    && string.IsNullOrEmpty(dgvCertificati["esitoInvio", row.Index].Value.ToString()))
                    {
                        // The image is stored in this row's unbound cell. Rows that match neither
                        // test show the Op column's default Image, loaded from the form resources.
                        this.dgvCertificati["Op", row.Index].Value = Resources.Delete_icon;
                    }

                    if (string.IsNullOrEmpty(dgvCertificati["NumeroCertificato", row.Index].Value.ToString())
                        && !string.IsNullOrEmpty(dgvCertificati["dataOraInvio", row.Index].Value.ToString())
                        && !string.IsNullOrEmpty(dgvCertificati["esitoInvio", row.Index].Value.ToString()))
                    {
                        this.dgvCertificati["Op", row.Index].Value = Resources.Delete_icon;
                    }
                }
            }
        }

        /// <summary>
        /// Disposes the components container, which holds the tooltip, and then lets the base form
        /// dispose its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and the grid layout. The order passed to Columns.AddRange fixes the
        /// indexes used by btnReload_Click (8 and 9) and the column 0 test in
        /// dgvCertificati_CellContentClick. Each DataPropertyName ties a column to a table column
        /// from LoadDati, and cf, cognome, nome and codiceTesseraSanitaria are also the names used
        /// in the search conditions. AutoGenerateColumns is set later, in InitDgvCertificati.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ListaCertificatiInvalidi));
            this.panelListaCertificati = new Panel();
            this.dgvCertificati = new DataGridView();
            this.Op = new DataGridViewImageColumn();
            this.NumeroCertificato = new DataGridViewTextBoxColumn();
            this.Nome = new DataGridViewTextBoxColumn();
            this.Cognome = new DataGridViewTextBoxColumn();
            this.Sesso = new DataGridViewTextBoxColumn();
            this.CodiceFiscale = new DataGridViewTextBoxColumn();
            this.Data = new DataGridViewTextBoxColumn();
            this.TesseraSanitaria = new DataGridViewTextBoxColumn();
            this.cfMedico = new DataGridViewTextBoxColumn();
            this.progrCertificato = new DataGridViewTextBoxColumn();
            this.dataOraInvio = new DataGridViewTextBoxColumn();
            this.esitoInvio = new DataGridViewTextBoxColumn();
            this.panel1 = new Panel();
            this.btnErase = new Button();
            this.cmdHome = new Button();
            this.btnReload = new Button();
            this.txtTesseraSanitaria = new TextBox();
            this.label4 = new Label();
            this.txtCf = new TextBox();
            this.label3 = new Label();
            this.txtCognome = new TextBox();
            this.label2 = new Label();
            this.txtNome = new TextBox();
            this.label1 = new Label();
            this.btnCerca = new Button();
            this.toolTipBtn = new ToolTip(this.components);
            this.panelListaCertificati.SuspendLayout();
            ((ISupportInitialize)(this.dgvCertificati)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelListaCertificati
            // 
            this.panelListaCertificati.BackColor = Color.Transparent;
            this.panelListaCertificati.Controls.Add(this.dgvCertificati);
            this.panelListaCertificati.Controls.Add(this.panel1);
            this.panelListaCertificati.Dock = DockStyle.Fill;
            this.panelListaCertificati.Location = new Point(0, 0);
            this.panelListaCertificati.Name = "panelListaCertificati";
            this.panelListaCertificati.Size = new Size(786, 466);
            this.panelListaCertificati.TabIndex = 30;
            // 
            // dgvCertificati
            // 
            this.dgvCertificati.AllowUserToAddRows = false;
            this.dgvCertificati.AllowUserToDeleteRows = false;
            this.dgvCertificati.AllowUserToResizeColumns = false;
            this.dgvCertificati.AllowUserToResizeRows = false;
            this.dgvCertificati.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.ColumnHeader;
            this.dgvCertificati.BackgroundColor = SystemColors.Window;
            headerStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            headerStyle.BackColor = Color.Transparent;
            headerStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            headerStyle.ForeColor = SystemColors.WindowText;
            headerStyle.SelectionBackColor = SystemColors.Highlight;
            headerStyle.SelectionForeColor = SystemColors.HighlightText;
            headerStyle.WrapMode = DataGridViewTriState.True;
            this.dgvCertificati.ColumnHeadersDefaultCellStyle = headerStyle;
            this.dgvCertificati.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvCertificati.Columns.AddRange(new DataGridViewColumn[] {
                this.Op,
                this.NumeroCertificato,
                this.Nome,
                this.Cognome,
                this.Sesso,
                this.CodiceFiscale,
                this.Data,
                this.TesseraSanitaria,
                this.cfMedico,
                this.progrCertificato,
                this.dataOraInvio,
                this.esitoInvio});
            this.dgvCertificati.Dock = DockStyle.Bottom;
            this.dgvCertificati.Location = new Point(0, 127);
            this.dgvCertificati.MultiSelect = false;
            this.dgvCertificati.Name = "dgvCertificati";
            this.dgvCertificati.ReadOnly = true;
            this.dgvCertificati.RowHeadersVisible = false;
            this.dgvCertificati.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvCertificati.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvCertificati.Size = new Size(786, 339);
            this.dgvCertificati.TabIndex = 3;
            this.dgvCertificati.CellContentClick += new DataGridViewCellEventHandler(this.dgvCertificati_CellContentClick);
            // 
            // Op
            // 
            this.Op.FillWeight = 20F;
            this.Op.HeaderText = "";
            this.Op.Image = ((Image)(resources.GetObject("Op.Image")));
            this.Op.ImageLayout = DataGridViewImageCellLayout.Zoom;
            this.Op.MinimumWidth = 25;
            this.Op.Name = "Op";
            this.Op.ReadOnly = true;
            this.Op.Resizable = DataGridViewTriState.False;
            this.Op.Width = 25;
            // 
            // NumeroCertificato
            // 
            this.NumeroCertificato.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.NumeroCertificato.DataPropertyName = "numeroCertificato";
            this.NumeroCertificato.HeaderText = "Numero Certificato";
            this.NumeroCertificato.Name = "NumeroCertificato";
            this.NumeroCertificato.ReadOnly = true;
            this.NumeroCertificato.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // Nome
            // 
            this.Nome.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.Nome.DataPropertyName = "nome";
            this.Nome.HeaderText = "Nome";
            this.Nome.Name = "Nome";
            this.Nome.ReadOnly = true;
            this.Nome.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // Cognome
            // 
            this.Cognome.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.Cognome.DataPropertyName = "cognome";
            this.Cognome.HeaderText = "Cognome";
            this.Cognome.Name = "Cognome";
            this.Cognome.ReadOnly = true;
            this.Cognome.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // Sesso
            // 
            this.Sesso.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.Sesso.DataPropertyName = "sesso";
            this.Sesso.HeaderText = "Sesso";
            this.Sesso.Name = "Sesso";
            this.Sesso.ReadOnly = true;
            this.Sesso.Resizable = DataGridViewTriState.False;
            this.Sesso.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Sesso.Visible = false;
            // 
            // CodiceFiscale
            // 
            this.CodiceFiscale.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.CodiceFiscale.DataPropertyName = "cf";
            this.CodiceFiscale.HeaderText = "Codice Fiscale";
            this.CodiceFiscale.Name = "CodiceFiscale";
            this.CodiceFiscale.ReadOnly = true;
            this.CodiceFiscale.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.CodiceFiscale.Width = 82;
            // 
            // Data
            // 
            this.Data.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.Data.DataPropertyName = "dataDocumento";
            this.Data.HeaderText = "Data";
            this.Data.Name = "Data";
            this.Data.ReadOnly = true;
            this.Data.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Data.Visible = false;
            // 
            // TesseraSanitaria
            // 
            this.TesseraSanitaria.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.TesseraSanitaria.DataPropertyName = "codiceTesseraSanitaria";
            this.TesseraSanitaria.HeaderText = "Tessera Sanitaria";
            this.TesseraSanitaria.Name = "TesseraSanitaria";
            this.TesseraSanitaria.ReadOnly = true;
            this.TesseraSanitaria.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.TesseraSanitaria.Width = 95;
            // 
            // cfMedico
            // 
            this.cfMedico.DataPropertyName = "cfMedico";
            this.cfMedico.HeaderText = "cfMedico";
            this.cfMedico.Name = "cfMedico";
            this.cfMedico.ReadOnly = true;
            this.cfMedico.Resizable = DataGridViewTriState.False;
            this.cfMedico.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.cfMedico.Visible = false;
            this.cfMedico.Width = 57;
            // 
            // progrCertificato
            // 
            this.progrCertificato.DataPropertyName = "progrCertificato";
            this.progrCertificato.HeaderText = "progrCertificato";
            this.progrCertificato.Name = "progrCertificato";
            this.progrCertificato.ReadOnly = true;
            this.progrCertificato.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.progrCertificato.Visible = false;
            this.progrCertificato.Width = 84;
            // 
            // dataOraInvio
            // 
            this.dataOraInvio.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.dataOraInvio.DataPropertyName = "dataOraInvio";
            this.dataOraInvio.HeaderText = "Data Invio";
            this.dataOraInvio.Name = "dataOraInvio";
            this.dataOraInvio.ReadOnly = true;
            this.dataOraInvio.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dataOraInvio.Width = 62;
            // 
            // esitoInvio
            // 
            this.esitoInvio.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.esitoInvio.DataPropertyName = "esitoInvio";
            this.esitoInvio.HeaderText = "Esito Invio";
            this.esitoInvio.Name = "esitoInvio";
            this.esitoInvio.ReadOnly = true;
            this.esitoInvio.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = Resources.abstract_background_green;
            this.panel1.Controls.Add(this.btnErase);
            this.panel1.Controls.Add(this.cmdHome);
            this.panel1.Controls.Add(this.btnReload);
            this.panel1.Controls.Add(this.txtTesseraSanitaria);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.txtCf);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.txtCognome);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.txtNome);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.btnCerca);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(786, 129);
            this.panel1.TabIndex = 2;
            // 
            // btnErase
            // 
            this.btnErase.BackColor = Color.Transparent;
            this.btnErase.BackgroundImage = Resources.Erase;
            this.btnErase.BackgroundImageLayout = ImageLayout.Center;
            this.btnErase.Location = new Point(14, 69);
            this.btnErase.Name = "btnErase";
            this.btnErase.Size = new Size(64, 56);
            this.btnErase.TabIndex = 34;
            this.btnErase.UseVisualStyleBackColor = false;
            this.btnErase.Click += new EventHandler(this.btnErase_Click);
            // 
            // cmdHome
            // 
            this.cmdHome.BackColor = Color.Transparent;
            this.cmdHome.DialogResult = DialogResult.OK;
            this.cmdHome.Image = ((Image)(resources.GetObject("cmdHome.Image")));
            this.cmdHome.Location = new Point(14, 7);
            this.cmdHome.Name = "cmdHome";
            this.cmdHome.Size = new Size(64, 56);
            this.cmdHome.TabIndex = 33;
            this.cmdHome.UseVisualStyleBackColor = false;
            this.cmdHome.Click += new EventHandler(this.cmdHome_Click);
            // 
            // btnReload
            // 
            this.btnReload.BackColor = Color.Transparent;
            this.btnReload.DialogResult = DialogResult.OK;
            this.btnReload.Image = ((Image)(resources.GetObject("btnReload.Image")));
            this.btnReload.Location = new Point(84, 7);
            this.btnReload.Name = "btnReload";
            this.btnReload.Size = new Size(64, 56);
            this.btnReload.TabIndex = 32;
            this.btnReload.UseVisualStyleBackColor = false;
            this.btnReload.Click += new EventHandler(this.btnReload_Click);
            // 
            // txtTesseraSanitaria
            // 
            this.txtTesseraSanitaria.Location = new Point(583, 88);
            this.txtTesseraSanitaria.MaxLength = 20;
            this.txtTesseraSanitaria.Name = "txtTesseraSanitaria";
            this.txtTesseraSanitaria.Size = new Size(132, 20);
            this.txtTesseraSanitaria.TabIndex = 4;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = Color.Transparent;
            this.label4.Location = new Point(488, 91);
            this.label4.Name = "label4";
            this.label4.Size = new Size(89, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Tessera Sanitaria";
            // 
            // txtCf
            // 
            this.txtCf.CharacterCasing = CharacterCasing.Upper;
            this.txtCf.Location = new Point(583, 26);
            this.txtCf.MaxLength = 16;
            this.txtCf.Name = "txtCf";
            this.txtCf.Size = new Size(107, 20);
            this.txtCf.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = Color.Transparent;
            this.label3.Location = new Point(501, 29);
            this.label3.Name = "label3";
            this.label3.Size = new Size(76, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Codice Fiscale";
            // 
            // txtCognome
            // 
            this.txtCognome.CharacterCasing = CharacterCasing.Upper;
            this.txtCognome.Location = new Point(222, 83);
            this.txtCognome.MaxLength = 50;
            this.txtCognome.Name = "txtCognome";
            this.txtCognome.Size = new Size(220, 20);
            this.txtCognome.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = Color.Transparent;
            this.label2.Location = new Point(164, 86);
            this.label2.Name = "label2";
            this.label2.Size = new Size(52, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Cognome";
            // 
            // txtNome
            // 
            this.txtNome.CharacterCasing = CharacterCasing.Upper;
            this.txtNome.Location = new Point(222, 26);
            this.txtNome.MaxLength = 50;
            this.txtNome.Name = "txtNome";
            this.txtNome.Size = new Size(220, 20);
            this.txtNome.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.Transparent;
            this.label1.Location = new Point(181, 29);
            this.label1.Name = "label1";
            this.label1.Size = new Size(35, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Nome";
            // 
            // btnCerca
            // 
            this.btnCerca.BackColor = Color.Transparent;
            this.btnCerca.BackgroundImage = Resources.Zoom_icon;
            this.btnCerca.BackgroundImageLayout = ImageLayout.Center;
            this.btnCerca.Location = new Point(84, 69);
            this.btnCerca.Name = "btnCerca";
            this.btnCerca.Size = new Size(64, 56);
            this.btnCerca.TabIndex = 0;
            this.btnCerca.UseVisualStyleBackColor = false;
            this.btnCerca.Click += new EventHandler(this.btnCerca_Click);
            // 
            // ListaCertificatiInvalidi
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = Resources.abstract_background_green;
            this.ClientSize = new Size(786, 466);
            this.ControlBox = false;
            this.Controls.Add(this.panelListaCertificati);
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ListaCertificatiInvalidi";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Certificati Invalidità";
            this.panelListaCertificati.ResumeLayout(false);
            ((ISupportInitialize)(this.dgvCertificati)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
