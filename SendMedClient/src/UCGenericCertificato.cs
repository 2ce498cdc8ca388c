/*
 * A base user control for certificate screens. Its constructor lays out an empty, scrollable,
 * transparent 750 by 650 surface. Every public virtual operation (verify, save, send, print, show,
 * clear, reload, hide inputs) throws an Exception here, so any derived control must override each
 * operation its callers invoke. Dispose releases the component container when there is one, then
 * hands off to the base control.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SendMedClient {
    public class UCGenericCertificato : System.Windows.Forms.UserControl {
        /// <summary>
        /// Holds designer components for disposal; InitializeComponent adds none, so it stays null
        /// here and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public UCGenericCertificato() {
            InitializeComponent();
        }

        /// <summary>
        /// Disable icd9 combo box
        /// </summary>
        public virtual void DisableICD9ComboBox() {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Verify form data
        /// </summary>
        public virtual bool VerificaDati() {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Save certificate data
        /// </summary>
        public virtual void SalvaCert() {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Print Attestato
        /// </summary>
        public virtual bool PrintAttestato(out string path, string patternAttestato) {
            // Throwing satisfies the compiler's out-parameter rule, so path is never assigned in
            // this base.
            throw new Exception("The method or operation is not implemented.");
        }

        public virtual void ShowCertificato() {
            throw new Exception("The method or operation is not implemented.");
        }

        public virtual void InviaCert() {
            throw new Exception("The method or operation is not implemented.");
        }
 
        public virtual void ClearCert() {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Hide input for Numero certificato
        /// </summary>
        public virtual void HideNumeroCertificato() {
            throw new Exception("The method or operation is not implemented.");
        }
        
        public virtual void ReloadCert(string cert, string medico) {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // When disposing is false the call comes from finalization, and managed components
            // must not be touched.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// SuspendLayout and ResumeLayout(false) apply these settings as one batch without forcing
        /// an immediate layout pass; the 6 by 13 font dimensions let WinForms rescale the control
        /// for the runtime font.
        /// </summary>
        private void InitializeComponent() {
            this.SuspendLayout();
            // 
            // UCGeneric
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Name = "UCGeneric";
            this.Size = new System.Drawing.Size(750, 650);
            this.ResumeLayout(false);
        }
    }
}
