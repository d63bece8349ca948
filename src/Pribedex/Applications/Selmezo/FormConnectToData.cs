/*
 * Implements a password prompt dialog that reports through DialogResult whether the right password
 * was entered. Each change in the password editor re-checks the typed text against the value held
 * in the main form's calendar info Tag, and the OK button is enabled only while they match. Once
 * OK is enabled, Enter closes the dialog with OK; Escape always closes it with Cancel. The
 * constructor sets localized texts, so callers who set the three text properties afterwards
 * override them.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Infragistics.Win.UltraWinGrid;

namespace Pribedex.Applications.Selmezo
{
	public class FormConnectToData : LocalizableForm
	{
		private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraLabel ultraLabelWelcome;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditorPassword;
        private Infragistics.Win.Misc.UltraButton ultraButtonOK;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBoxMain;
        private Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel ultraFormattedLinkLabelForgotUsername;
        private Infragistics.Win.Misc.UltraButton ultraButtonCancel;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox1;

        /// <summary>The key the password is kept with in the calendar data (encrypted by the Options screen).</summary>
        internal const string PASSWORD_KEY = "{ENCRYPTION-KEY-PLACEHOLDER}";

        public string ButtonTextOK
        {
            get { return this.ultraButtonOK.Text; }
            set { this.ultraButtonOK.Text = value; }
        }


        public string ButtonTextCancel
        {
            get { return this.ultraButtonCancel.Text; }
            set { this.ultraButtonCancel.Text = value; }
        }

        /// <summary>
        /// Replaces the welcome label text, including the localized text set during construction.
        /// </summary>
        public string Message
        {
            get { return this.ultraLabelWelcome.Text; }
            set { this.ultraLabelWelcome.Text = value; }
        }

		public FormConnectToData()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            // Runs after InitializeComponent so that localized texts overwrite the designer's
            // default English texts.
            this.InitializeStrings();
		}

        protected override void InitializeStrings()
        {
            // When SR is not ready this does nothing, and the designer texts stay in place.
            if (SR.IsInitialized)
            {
                this.ultraLabelWelcome.Text = SR.GetString("SELMEZO_HAS_BEEN_PASSWORD_PROTECTED");
                this.ultraLabel2.Text = SR.GetString("PASSWORD_LABEL");
                this.ultraButtonOK.Text = SR.GetString("SIGN_IN");
                this.ultraButtonCancel.Text = SR.GetString("CLOSE");
                this.ultraFormattedLinkLabelForgotUsername.Value = @"<a href=""http://www.calendar-app.example/redirect_forgot_password.php"">" + SR.GetString("FORGOT_YOUR_PASSWORD") + "</a>";
                Text = String.Format(SR.GetString("WELCOME_TO_X"), Utilities.GetProgramName());
            }
        }

        protected override void Dispose(bool disposing)
        {
            try
            {
                // Detaches the change handler before disposal; any exception here is swallowed so
                // that the rest of disposal still runs.
                this.ultraTextEditorPassword.ValueChanged -= new EventHandler(ultraTextEditorPassword_ValueChanged);
            }
            catch
            {
            }

            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void ultraTextEditorPassword_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Input shorter than five characters never enables OK, so the stored value is not
                // read until the fifth character is typed.
                if (this.ultraTextEditorPassword.Text.Length >= 5)
                {
                    // If Tag is null, ToString throws; the outer catch reports the error and OK
                    // keeps whatever state it had.
                    string data = Utilities.MainForm.CalendarInfo.Tag.ToString();
                    try
                    {
                        // If EncryptDecrypt throws, data keeps the raw Tag string, and the typed
                        // text is then compared against that unconverted value.
                        data = Pribedex.Utilities.Licensing.Encryption.EncryptDecrypt(Utilities.MainForm.CalendarInfo.Tag.ToString(), PASSWORD_KEY, false);
                    }
                    catch
                    {
                    }


                    // String equality here is exact and case-sensitive, and it is re-evaluated on
                    // every edit, so deleting a character disables OK again.
                    this.ultraButtonOK.Enabled = this.ultraTextEditorPassword.Text == data;
                }
                else
                {
                    this.ultraButtonOK.Enabled = false;
                }

            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        private void ultraTextEditorPassword_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            Keys keyCode = e.KeyCode;
            try
            {
                // Enter does something only after a matching password has enabled OK; otherwise
                // the key is ignored here.
                if (this.ultraButtonOK.Enabled)
                {
                    switch (keyCode)
                    {
                        case Keys.Return: //Enter
                            // DialogResult is set before Close so that a ShowDialog caller reads
                            // OK.
                            this.DialogResult = DialogResult.OK;
                            Close();
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// KeyPreview is on, so the form sees keys before the focused child control, and Escape
        /// cancels from any control.
        /// </summary>
        private void FormConnectToData_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            Keys keyCode = e.KeyCode;
            switch (keyCode)
            {
                case Keys.Escape:
                    this.DialogResult = DialogResult.Cancel;
                    Close();
                    break;
                default:
                    break;
            }
        }


		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormConnectToData));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.ultraButtonOK = new Infragistics.Win.Misc.UltraButton();
            this.ultraGroupBoxMain = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraPictureBox1 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.ultraButtonCancel = new Infragistics.Win.Misc.UltraButton();
            this.ultraFormattedLinkLabelForgotUsername = new Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel();
            this.ultraLabelWelcome = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTextEditorPassword = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxMain)).BeginInit();
            this.ultraGroupBoxMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorPassword)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraButtonOK
            // 
            this.ultraButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ultraButtonOK.Enabled = false;
            this.ultraButtonOK.Location = new System.Drawing.Point(283, 81);
            this.ultraButtonOK.Name = "ultraButtonOK";
            this.ultraButtonOK.Size = new System.Drawing.Size(105, 26);
            this.ultraButtonOK.TabIndex = 8;
            this.ultraButtonOK.Text = "&Sign In";
            // 
            // ultraGroupBoxMain
            // 
            this.ultraGroupBoxMain.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rounded4;
            this.ultraGroupBoxMain.Controls.Add(this.ultraPictureBox1);
            this.ultraGroupBoxMain.Controls.Add(this.ultraButtonCancel);
            this.ultraGroupBoxMain.Controls.Add(this.ultraFormattedLinkLabelForgotUsername);
            this.ultraGroupBoxMain.Controls.Add(this.ultraLabelWelcome);
            this.ultraGroupBoxMain.Controls.Add(this.ultraButtonOK);
            this.ultraGroupBoxMain.Controls.Add(this.ultraLabel2);
            this.ultraGroupBoxMain.Controls.Add(this.ultraTextEditorPassword);
            this.ultraGroupBoxMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBoxMain.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBoxMain.Name = "ultraGroupBoxMain";
            this.ultraGroupBoxMain.Size = new System.Drawing.Size(400, 147);
            this.ultraGroupBoxMain.TabIndex = 10;
            // 
            // ultraPictureBox1
            // 
            this.ultraPictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.ultraPictureBox1.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBox1.Image = ((object)(resources.GetObject("ultraPictureBox1.Image")));
            this.ultraPictureBox1.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.ultraPictureBox1.Location = new System.Drawing.Point(12, 12);
            this.ultraPictureBox1.Name = "ultraPictureBox1";
            this.ultraPictureBox1.Size = new System.Drawing.Size(64, 64);
            this.ultraPictureBox1.TabIndex = 11;
            // 
            // ultraButtonCancel
            // 
            this.ultraButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ultraButtonCancel.Location = new System.Drawing.Point(283, 109);
            this.ultraButtonCancel.Name = "ultraButtonCancel";
            this.ultraButtonCancel.Size = new System.Drawing.Size(105, 26);
            this.ultraButtonCancel.TabIndex = 10;
            this.ultraButtonCancel.Text = "Close";
            // 
            // ultraFormattedLinkLabelForgotUsername
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            appearance1.FontData.BoldAsString = "False";
            appearance1.FontData.ItalicAsString = "False";
            appearance1.FontData.Name = "Microsoft Sans Serif";
            appearance1.FontData.SizeInPoints = 8.25F;
            appearance1.FontData.StrikeoutAsString = "False";
            appearance1.FontData.UnderlineAsString = "False";
            this.ultraFormattedLinkLabelForgotUsername.Appearance = appearance1;
            this.ultraFormattedLinkLabelForgotUsername.AutoSize = true;
            this.ultraFormattedLinkLabelForgotUsername.Location = new System.Drawing.Point(19, 116);
            this.ultraFormattedLinkLabelForgotUsername.Name = "ultraFormattedLinkLabelForgotUsername";
            this.ultraFormattedLinkLabelForgotUsername.Size = new System.Drawing.Size(117, 13);
            this.ultraFormattedLinkLabelForgotUsername.TabIndex = 9;
            this.ultraFormattedLinkLabelForgotUsername.TabStop = true;
            this.ultraFormattedLinkLabelForgotUsername.Value = "<a href=\"http://www.calendar-app.example/redirect_forgot_password.php\">Forgot your passw" +
                "ord?</a>";
            // 
            // ultraLabelWelcome
            // 
            appearance3.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabelWelcome.Appearance = appearance3;
            this.ultraLabelWelcome.Location = new System.Drawing.Point(82, 26);
            this.ultraLabelWelcome.Name = "ultraLabelWelcome";
            this.ultraLabelWelcome.Size = new System.Drawing.Size(306, 50);
            this.ultraLabelWelcome.TabIndex = 1;
            this.ultraLabelWelcome.Text = "SelmeZo has been password-protected. Please enter your password to access your" +
                " data.";
            // 
            // ultraLabel2
            // 
            appearance2.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel2.Appearance = appearance2;
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(19, 88);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(57, 14);
            this.ultraLabel2.TabIndex = 3;
            this.ultraLabel2.Text = "&Password:";
            // 
            // ultraTextEditorPassword
            // 
            this.ultraTextEditorPassword.Location = new System.Drawing.Point(103, 84);
            this.ultraTextEditorPassword.Name = "ultraTextEditorPassword";
            this.ultraTextEditorPassword.PasswordChar = '●';
            this.ultraTextEditorPassword.Size = new System.Drawing.Size(174, 21);
            this.ultraTextEditorPassword.TabIndex = 6;
            this.ultraTextEditorPassword.TextRenderingMode = Infragistics.Win.TextRenderingMode.GdiPlus;
            this.ultraTextEditorPassword.ValueChanged += new System.EventHandler(this.ultraTextEditorPassword_ValueChanged);
            this.ultraTextEditorPassword.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ultraTextEditorPassword_KeyDown);
            // 
            // FormConnectToData
            // 
            this.AcceptButton = this.ultraButtonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(400, 147);
            this.Controls.Add(this.ultraGroupBoxMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormConnectToData";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Welcome to SelmeZo";
            this.TopMost = true;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormConnectToData_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxMain)).EndInit();
            this.ultraGroupBoxMain.ResumeLayout(false);
            this.ultraGroupBoxMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorPassword)).EndInit();
            this.ResumeLayout(false);

		}
        #endregion

    }
}
