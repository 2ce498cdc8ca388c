namespace SendMedClient
{
    partial class UCLogin
    {
        private System.ComponentModel.IContainer components = null;

        internal System.Windows.Forms.TextBox txtIdMedico;
        internal System.Windows.Forms.Label lblPIN;
        internal System.Windows.Forms.TextBox txtIdPassword;
        internal System.Windows.Forms.Label lblCFStart;
        internal System.Windows.Forms.Label lblError;
        internal System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.Panel panel1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.txtIdMedico = new System.Windows.Forms.TextBox();
            this.lblPIN = new System.Windows.Forms.Label();
            this.txtIdPassword = new System.Windows.Forms.TextBox();
            this.lblCFStart = new System.Windows.Forms.Label();
            this.lblError = new System.Windows.Forms.Label();
            this.btnStart = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtIdMedico
            // 
            this.txtIdMedico.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtIdMedico.Location = new System.Drawing.Point(343, 140);
            this.txtIdMedico.MaxLength = 16;
            this.txtIdMedico.Name = "txtIdMedico";
            this.txtIdMedico.Size = new System.Drawing.Size(130, 20);
            this.txtIdMedico.TabIndex = 155;
            this.txtIdMedico.TextChanged += new System.EventHandler(this.tB_TextChanged);
            // 
            // lblPIN
            // 
            this.lblPIN.AutoSize = true;
            this.lblPIN.BackColor = System.Drawing.Color.Transparent;
            this.lblPIN.Location = new System.Drawing.Point(284, 174);
            this.lblPIN.Name = "lblPIN";
            this.lblPIN.Size = new System.Drawing.Size(56, 13);
            this.lblPIN.TabIndex = 156;
            this.lblPIN.Text = "Password:";
            // 
            // txtIdPassword
            // 
            this.txtIdPassword.Location = new System.Drawing.Point(343, 171);
            this.txtIdPassword.MaxLength = 8;
            this.txtIdPassword.Name = "txtIdPassword";
            this.txtIdPassword.Size = new System.Drawing.Size(82, 20);
            this.txtIdPassword.TabIndex = 158;
            this.txtIdPassword.UseSystemPasswordChar = true;
            this.txtIdPassword.TextChanged += new System.EventHandler(this.tB_TextChanged);
            this.txtIdPassword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtIdPassword_KeyPress);
            // 
            // lblCFStart
            // 
            this.lblCFStart.BackColor = System.Drawing.Color.Transparent;
            this.lblCFStart.Location = new System.Drawing.Point(261, 140);
            this.lblCFStart.Name = "lblCFStart";
            this.lblCFStart.Size = new System.Drawing.Size(83, 23);
            this.lblCFStart.TabIndex = 154;
            this.lblCFStart.Text = "Codice Fiscale:";
            // 
            // lblError
            // 
            this.lblError.AutoSize = true;
            this.lblError.BackColor = System.Drawing.Color.Transparent;
            this.lblError.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblError.ForeColor = System.Drawing.Color.Red;
            this.lblError.Location = new System.Drawing.Point(338, 237);
            this.lblError.Name = "lblError";
            this.lblError.Size = new System.Drawing.Size(13, 20);
            this.lblError.TabIndex = 157;
            this.lblError.Text = " ";
            this.lblError.Visible = false;
            // 
            // btnStart
            // 
            this.btnStart.Location = new System.Drawing.Point(342, 201);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(75, 23);
            this.btnStart.TabIndex = 159;
            this.btnStart.Text = "OK";
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.txtIdMedico);
            this.panel1.Controls.Add(this.lblPIN);
            this.panel1.Controls.Add(this.txtIdPassword);
            this.panel1.Controls.Add(this.lblCFStart);
            this.panel1.Controls.Add(this.lblError);
            this.panel1.Controls.Add(this.btnStart);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(750, 632);
            this.panel1.TabIndex = 160;
            // 
            // UCLogin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "UCLogin";
            this.Size = new System.Drawing.Size(750, 632);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
