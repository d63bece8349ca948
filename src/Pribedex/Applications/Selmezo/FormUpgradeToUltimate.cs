/*
 * Shows upgrade options around an embedded ControlUpgradeToUltimate; the form starts above other
 * windows, and its texts are replaced with localized strings once SR is ready. The trial handlers
 * hide this form, show a FormAboutLite dialog for the Pro or Ultimate upgrade, then close. The buy
 * handler passes control to Utilities.UpgradeToUltimate and leaves this form open. Escape closes
 * it from any focused control.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.Misc;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// Summary description for FormUpgradeToUltimate.
    /// </summary>
    public class FormUpgradeToUltimate : LocalizableForm
    {
        private System.ComponentModel.IContainer components;
        private UltraGroupBox ultraGroupBoxMain;
        private UltraButton ultraButtonClose;
        private ControlUpgradeToUltimate controlUpgradeToUltimate1;
        public FormUpgradeToUltimate()
        {

            InitializeComponent();

            // Must come after InitializeComponent because it writes to controls created there; if
            // SR is not initialized, the texts set in the designer remain.
            InitializeStrings();
        }

        protected override void InitializeStrings()
        {
            if (SR.IsInitialized)
            {
                ultraButtonClose.Text = SR.GetString("CLOSE");
                this.Text = SR.GetString("UPGRADE_TO_SELMEZO_ULTIMATE");
            }
        }


        private void ultraButtonTrialPro_Click(object sender, EventArgs e)
        {
            try
            {
                // Clearing TopMost first stops this form from staying above the dialog. Hide takes
                // it out of view while it stays the dialog's owner, and the dialog is disposed
                // before Close ends this form.
                TopMost = false;
                Hide();
                FormAboutLite F = new FormAboutLite(Utilities.MainForm, FormAboutLite.UpgradeType.TO_PRO);
                F.ShowDialog(this);
                F.Dispose();
                Close();
            }
            catch (Exception Exc)
            {
                ErrorHandler.DisplayError(Exc);
            }
        }

        private void ultraButtonTrialUltimate_Click(object sender, EventArgs e)
        {
            try
            {
                TopMost = false;
                Hide();
                FormAboutLite F = new FormAboutLite(Utilities.MainForm, FormAboutLite.UpgradeType.TO_ULTIMATE);
                F.ShowDialog(this);
                F.Dispose();
                Close();
            }
            catch (Exception Exc)
            {
                ErrorHandler.DisplayError(Exc);
            }
        }

        private void ultraButtonBuyNowUltimate_Click(object sender, EventArgs e)
        {
            try
            {
                // TopMost is cleared so that whatever UpgradeToUltimate brings up is not covered
                // by this form, which itself stays open.
                TopMost = false;
                Utilities.UpgradeToUltimate();
            }
            catch (Exception Exc)
            {
                ErrorHandler.DisplayError(Exc);
            }

        }

        private void FormUpgradeToUltimate_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set, so Escape closes the form even while a child control has focus.
            if( e.KeyCode == Keys.Escape )
            {
                Close();
            }
            
        }

      

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ultraGroupBoxMain = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraButtonClose = new Infragistics.Win.Misc.UltraButton();
            this.controlUpgradeToUltimate1 = new Pribedex.Applications.Selmezo.ControlUpgradeToUltimate();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxMain)).BeginInit();
            this.ultraGroupBoxMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraGroupBoxMain
            // 
            this.ultraGroupBoxMain.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Etched;
            this.ultraGroupBoxMain.Controls.Add(this.ultraButtonClose);
            this.ultraGroupBoxMain.Controls.Add(this.controlUpgradeToUltimate1);
            this.ultraGroupBoxMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBoxMain.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBoxMain.Name = "ultraGroupBoxMain";
            this.ultraGroupBoxMain.Size = new System.Drawing.Size(598, 323);
            this.ultraGroupBoxMain.TabIndex = 0;
            // 
            // ultraButtonClose
            // 
            this.ultraButtonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraButtonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ultraButtonClose.Location = new System.Drawing.Point(501, 285);
            this.ultraButtonClose.Name = "ultraButtonClose";
            this.ultraButtonClose.Size = new System.Drawing.Size(85, 26);
            this.ultraButtonClose.TabIndex = 3;
            this.ultraButtonClose.Text = "Close";
            // 
            // controlUpgradeToUltimate1
            // 
            this.controlUpgradeToUltimate1.BackColor = System.Drawing.Color.Transparent;
            this.controlUpgradeToUltimate1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.controlUpgradeToUltimate1.Location = new System.Drawing.Point(1, 0);
            this.controlUpgradeToUltimate1.Name = "controlUpgradeToUltimate1";
            this.controlUpgradeToUltimate1.Padding = new System.Windows.Forms.Padding(4, 0, 0, 12);
            this.controlUpgradeToUltimate1.ShowBorder = false;
            this.controlUpgradeToUltimate1.Size = new System.Drawing.Size(596, 322);
            this.controlUpgradeToUltimate1.TabIndex = 4;
            // 
            // FormUpgradeToUltimate
            // 
            this.AcceptButton = this.ultraButtonClose;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(598, 323);
            this.Controls.Add(this.ultraGroupBoxMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormUpgradeToUltimate";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Upgrade to SelmeZo Ultimate";
            this.TopMost = true;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormUpgradeToUltimate_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxMain)).EndInit();
            this.ultraGroupBoxMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

    }
}
