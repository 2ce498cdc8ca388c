namespace SendMedClient
{
    partial class Main
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main));
            this.PContainer = new System.Windows.Forms.Panel();
            this.btnHelp = new System.Windows.Forms.Button();
            this.cmdExit = new System.Windows.Forms.Button();
            this.panelMenuNuovoCertificato = new System.Windows.Forms.Panel();
            this.btnPrint = new System.Windows.Forms.Button();
            this.cmdHome = new System.Windows.Forms.Button();
            this.cmdInviaCert = new System.Windows.Forms.Button();
            this.cmdSalvaCert = new System.Windows.Forms.Button();
            this.cmdAnnullaCert = new System.Windows.Forms.Button();
            this.panelMenuMain = new System.Windows.Forms.Panel();
            this.cmdInfoMedico = new System.Windows.Forms.Button();
            this.cmdListaCertificato = new System.Windows.Forms.Button();
            this.cmdNuovoCertificato = new System.Windows.Forms.Button();
            this.cmsCreaCertificato = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.Invalidi = new System.Windows.Forms.ToolStripMenuItem();
            this.Malattia = new System.Windows.Forms.ToolStripMenuItem();
            this.panelChiusura = new System.Windows.Forms.Panel();
            this.btnTest = new System.Windows.Forms.Button();
            this.bwReceiver = new System.ComponentModel.BackgroundWorker();
            this.cmsListaCertificati = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tSMListaInvalidi = new System.Windows.Forms.ToolStripMenuItem();
            this.tSMListaMalattia = new System.Windows.Forms.ToolStripMenuItem();
            this.panelMenuNuovoCertificato.SuspendLayout();
            this.panelMenuMain.SuspendLayout();
            this.cmsCreaCertificato.SuspendLayout();
            this.panelChiusura.SuspendLayout();
            this.cmsListaCertificati.SuspendLayout();
            this.SuspendLayout();
            // 
            // PContainer
            // 
            this.PContainer.AutoSize = true;
            this.PContainer.BackColor = System.Drawing.Color.Transparent;
            this.PContainer.Location = new System.Drawing.Point(0, 76);
            this.PContainer.Margin = new System.Windows.Forms.Padding(3, 3, 3, 5);
            this.PContainer.Name = "PContainer";
            this.PContainer.Size = new System.Drawing.Size(750, 632);
            this.PContainer.TabIndex = 0;
            // 
            // btnHelp
            // 
            this.btnHelp.BackColor = System.Drawing.Color.Transparent;
            this.btnHelp.Image = ((System.Drawing.Image)(resources.GetObject("btnHelp.Image")));
            this.btnHelp.Location = new System.Drawing.Point(8, 4);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(64, 56);
            this.btnHelp.TabIndex = 158;
            this.btnHelp.TabStop = false;
            this.btnHelp.UseVisualStyleBackColor = false;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // cmdExit
            // 
            this.cmdExit.BackColor = System.Drawing.Color.Transparent;
            this.cmdExit.Image = ((System.Drawing.Image)(resources.GetObject("cmdExit.Image")));
            this.cmdExit.Location = new System.Drawing.Point(73, 4);
            this.cmdExit.Name = "cmdExit";
            this.cmdExit.Size = new System.Drawing.Size(64, 56);
            this.cmdExit.TabIndex = 155;
            this.cmdExit.TabStop = false;
            this.cmdExit.UseVisualStyleBackColor = false;
            this.cmdExit.Click += new System.EventHandler(this.cmdExit_Click);
            // 
            // panelMenuNuovoCertificato
            // 
            this.panelMenuNuovoCertificato.BackColor = System.Drawing.Color.Transparent;
            this.panelMenuNuovoCertificato.Controls.Add(this.btnPrint);
            this.panelMenuNuovoCertificato.Controls.Add(this.cmdHome);
            this.panelMenuNuovoCertificato.Controls.Add(this.cmdInviaCert);
            this.panelMenuNuovoCertificato.Controls.Add(this.cmdSalvaCert);
            this.panelMenuNuovoCertificato.Controls.Add(this.cmdAnnullaCert);
            this.panelMenuNuovoCertificato.Location = new System.Drawing.Point(222, 8);
            this.panelMenuNuovoCertificato.Name = "panelMenuNuovoCertificato";
            this.panelMenuNuovoCertificato.Size = new System.Drawing.Size(353, 62);
            this.panelMenuNuovoCertificato.TabIndex = 156;
            // 
            // btnPrint
            // 
            this.btnPrint.BackColor = System.Drawing.Color.Transparent;
            this.btnPrint.Enabled = false;
            this.btnPrint.Image = global::SendMedClient.Properties.Resources.print_icon;
            this.btnPrint.Location = new System.Drawing.Point(283, 4);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(64, 56);
            this.btnPrint.TabIndex = 33;
            this.btnPrint.UseVisualStyleBackColor = false;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // cmdHome
            // 
            this.cmdHome.BackColor = System.Drawing.Color.Transparent;
            this.cmdHome.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.cmdHome.Image = ((System.Drawing.Image)(resources.GetObject("cmdHome.Image")));
            this.cmdHome.Location = new System.Drawing.Point(3, 4);
            this.cmdHome.Name = "cmdHome";
            this.cmdHome.Size = new System.Drawing.Size(64, 56);
            this.cmdHome.TabIndex = 30;
            this.cmdHome.UseVisualStyleBackColor = false;
            this.cmdHome.Click += new System.EventHandler(this.cmdHome_Click);
            // 
            // cmdInviaCert
            // 
            this.cmdInviaCert.BackColor = System.Drawing.Color.Transparent;
            this.cmdInviaCert.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.cmdInviaCert.Image = global::SendMedClient.Properties.Resources.Send;
            this.cmdInviaCert.Location = new System.Drawing.Point(213, 4);
            this.cmdInviaCert.Name = "cmdInviaCert";
            this.cmdInviaCert.Size = new System.Drawing.Size(64, 56);
            this.cmdInviaCert.TabIndex = 29;
            this.cmdInviaCert.UseVisualStyleBackColor = false;
            this.cmdInviaCert.Click += new System.EventHandler(this.cmdInviaCert_Click);
            // 
            // cmdSalvaCert
            // 
            this.cmdSalvaCert.BackColor = System.Drawing.Color.Transparent;
            this.cmdSalvaCert.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.cmdSalvaCert.Image = ((System.Drawing.Image)(resources.GetObject("cmdSalvaCert.Image")));
            this.cmdSalvaCert.Location = new System.Drawing.Point(73, 4);
            this.cmdSalvaCert.Name = "cmdSalvaCert";
            this.cmdSalvaCert.Size = new System.Drawing.Size(64, 56);
            this.cmdSalvaCert.TabIndex = 28;
            this.cmdSalvaCert.UseVisualStyleBackColor = false;
            this.cmdSalvaCert.Click += new System.EventHandler(this.cmdSalvaCert_Click);
            // 
            // cmdAnnullaCert
            // 
            this.cmdAnnullaCert.BackColor = System.Drawing.Color.Transparent;
            this.cmdAnnullaCert.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.cmdAnnullaCert.Image = ((System.Drawing.Image)(resources.GetObject("cmdAnnullaCert.Image")));
            this.cmdAnnullaCert.Location = new System.Drawing.Point(143, 4);
            this.cmdAnnullaCert.Name = "cmdAnnullaCert";
            this.cmdAnnullaCert.Size = new System.Drawing.Size(64, 56);
            this.cmdAnnullaCert.TabIndex = 27;
            this.cmdAnnullaCert.UseVisualStyleBackColor = false;
            this.cmdAnnullaCert.Click += new System.EventHandler(this.cmdAnnullaCert_Click);
            // 
            // panelMenuMain
            // 
            this.panelMenuMain.BackColor = System.Drawing.Color.Transparent;
            this.panelMenuMain.Controls.Add(this.cmdInfoMedico);
            this.panelMenuMain.Controls.Add(this.cmdListaCertificato);
            this.panelMenuMain.Controls.Add(this.cmdNuovoCertificato);
            this.panelMenuMain.Enabled = false;
            this.panelMenuMain.Location = new System.Drawing.Point(3, 8);
            this.panelMenuMain.Name = "panelMenuMain";
            this.panelMenuMain.Size = new System.Drawing.Size(213, 62);
            this.panelMenuMain.TabIndex = 157;
            // 
            // cmdInfoMedico
            // 
            this.cmdInfoMedico.BackColor = System.Drawing.Color.Transparent;
            this.cmdInfoMedico.Image = global::SendMedClient.Properties.Resources.Medical_info;
            this.cmdInfoMedico.Location = new System.Drawing.Point(143, 4);
            this.cmdInfoMedico.Name = "cmdInfoMedico";
            this.cmdInfoMedico.Size = new System.Drawing.Size(64, 56);
            this.cmdInfoMedico.TabIndex = 35;
            this.cmdInfoMedico.UseVisualStyleBackColor = false;
            this.cmdInfoMedico.Click += new System.EventHandler(this.cmdInfoMedico_Click);
            // 
            // cmdListaCertificato
            // 
            this.cmdListaCertificato.BackColor = System.Drawing.Color.Transparent;
            this.cmdListaCertificato.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.cmdListaCertificato.Image = ((System.Drawing.Image)(resources.GetObject("cmdListaCertificato.Image")));
            this.cmdListaCertificato.Location = new System.Drawing.Point(73, 4);
            this.cmdListaCertificato.Name = "cmdListaCertificato";
            this.cmdListaCertificato.Size = new System.Drawing.Size(64, 56);
            this.cmdListaCertificato.TabIndex = 21;
            this.cmdListaCertificato.UseVisualStyleBackColor = false;
            this.cmdListaCertificato.Click += new System.EventHandler(this.cmdListaCertificato_Click);
            this.cmdListaCertificato.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cmdListaCertificato_MouseDown);
            // 
            // cmdNuovoCertificato
            // 
            this.cmdNuovoCertificato.BackColor = System.Drawing.Color.Transparent;
            this.cmdNuovoCertificato.ContextMenuStrip = this.cmsCreaCertificato;
            this.cmdNuovoCertificato.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.cmdNuovoCertificato.Image = ((System.Drawing.Image)(resources.GetObject("cmdNuovoCertificato.Image")));
            this.cmdNuovoCertificato.Location = new System.Drawing.Point(3, 4);
            this.cmdNuovoCertificato.Name = "cmdNuovoCertificato";
            this.cmdNuovoCertificato.Size = new System.Drawing.Size(64, 56);
            this.cmdNuovoCertificato.TabIndex = 19;
            this.cmdNuovoCertificato.UseVisualStyleBackColor = false;
            this.cmdNuovoCertificato.Click += new System.EventHandler(this.cmdNuovoCertificato_Click);
            this.cmdNuovoCertificato.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cmdNuovoCertificato_MouseDown);
            // 
            // cmsCreaCertificato
            // 
            this.cmsCreaCertificato.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Invalidi,
            this.Malattia});
            this.cmsCreaCertificato.Name = "Invalidi";
            this.cmsCreaCertificato.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.cmsCreaCertificato.ShowCheckMargin = true;
            this.cmsCreaCertificato.ShowImageMargin = false;
            this.cmsCreaCertificato.Size = new System.Drawing.Size(118, 48);
            this.cmsCreaCertificato.Text = "Crea Certificato";
            // 
            // Invalidi
            // 
            this.Invalidi.Name = "Invalidi";
            this.Invalidi.Size = new System.Drawing.Size(117, 22);
            this.Invalidi.Text = "Invalidi";
            this.Invalidi.Click += new System.EventHandler(this.Invalidi_Click);
            // 
            // Malattia
            // 
            this.Malattia.Name = "Malattia";
            this.Malattia.Size = new System.Drawing.Size(117, 22);
            this.Malattia.Text = "Malattia";
            this.Malattia.Click += new System.EventHandler(this.Malattia_Click);
            // 
            // panelChiusura
            // 
            this.panelChiusura.BackColor = System.Drawing.Color.Transparent;
            this.panelChiusura.Controls.Add(this.btnTest);
            this.panelChiusura.Controls.Add(this.btnHelp);
            this.panelChiusura.Controls.Add(this.cmdExit);
            this.panelChiusura.Location = new System.Drawing.Point(536, 8);
            this.panelChiusura.Name = "panelChiusura";
            this.panelChiusura.Size = new System.Drawing.Size(212, 62);
            this.panelChiusura.TabIndex = 158;
            // 
            // btnTest
            // 
            this.btnTest.BackColor = System.Drawing.Color.Transparent;
            this.btnTest.Image = global::SendMedClient.Properties.Resources.Test1;
            this.btnTest.Location = new System.Drawing.Point(139, 4);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(64, 56);
            this.btnTest.TabIndex = 159;
            this.btnTest.TabStop = false;
            this.btnTest.UseVisualStyleBackColor = false;
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // bwReceiver
            // 
            this.bwReceiver.WorkerSupportsCancellation = true;
            this.bwReceiver.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwReceiver_DoWork);
            this.bwReceiver.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwReceiver_RunWorkerCompleted);
            // 
            // cmsListaCertificati
            // 
            this.cmsListaCertificati.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tSMListaInvalidi,
            this.tSMListaMalattia});
            this.cmsListaCertificati.Name = "cmsListaCertificati";
            this.cmsListaCertificati.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.cmsListaCertificati.Size = new System.Drawing.Size(118, 48);
            // 
            // tSMListaInvalidi
            // 
            this.tSMListaInvalidi.Name = "tSMListaInvalidi";
            this.tSMListaInvalidi.Size = new System.Drawing.Size(117, 22);
            this.tSMListaInvalidi.Text = "Invalidi";
            this.tSMListaInvalidi.Click += new System.EventHandler(this.tSMListaInvalidi_Click);
            // 
            // tSMListaMalattia
            // 
            this.tSMListaMalattia.Name = "tSMListaMalattia";
            this.tSMListaMalattia.Size = new System.Drawing.Size(117, 22);
            this.tSMListaMalattia.Text = "Malattia";
            this.tSMListaMalattia.Click += new System.EventHandler(this.tSMListaMalattia_Click);
            // 
            // Main
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackgroundImage = global::SendMedClient.Properties.Resources.abstract_background_green;
            this.ClientSize = new System.Drawing.Size(750, 708);
            this.Controls.Add(this.panelChiusura);
            this.Controls.Add(this.panelMenuNuovoCertificato);
            this.Controls.Add(this.panelMenuMain);
            this.Controls.Add(this.PContainer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "Main";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SendMed";
            this.Load += new System.EventHandler(this.Main_Load);
            this.panelMenuNuovoCertificato.ResumeLayout(false);
            this.panelMenuMain.ResumeLayout(false);
            this.cmsCreaCertificato.ResumeLayout(false);
            this.panelChiusura.ResumeLayout(false);
            this.cmsListaCertificati.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Panel PContainer;
        internal System.Windows.Forms.Button btnHelp;
        internal System.Windows.Forms.Button cmdExit;
        internal System.Windows.Forms.Panel panelMenuNuovoCertificato;
        internal System.Windows.Forms.Button btnPrint;
        internal System.Windows.Forms.Button cmdHome;
        internal System.Windows.Forms.Button cmdInviaCert;
        internal System.Windows.Forms.Button cmdSalvaCert;
        internal System.Windows.Forms.Button cmdAnnullaCert;
        internal System.Windows.Forms.Panel panelMenuMain;
        internal System.Windows.Forms.Button cmdInfoMedico;
        internal System.Windows.Forms.Button cmdListaCertificato;
        internal System.Windows.Forms.Button cmdNuovoCertificato;
        internal System.Windows.Forms.Panel panelChiusura;
        private System.ComponentModel.BackgroundWorker bwReceiver;
        private System.Windows.Forms.ContextMenuStrip cmsCreaCertificato;
        private System.Windows.Forms.ToolStripMenuItem Invalidi;
        private System.Windows.Forms.ToolStripMenuItem Malattia;
        private System.Windows.Forms.ContextMenuStrip cmsListaCertificati;
        private System.Windows.Forms.ToolStripMenuItem tSMListaInvalidi;
        private System.Windows.Forms.ToolStripMenuItem tSMListaMalattia;
        internal System.Windows.Forms.Button btnTest;
    }
}
