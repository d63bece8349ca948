/*
 * Shows a dialog for a stack of exceptions and builds a plain-text report from it. The user can
 * switch the text box between the top exception's message and the full report, and can email the
 * report through a web service or an SMTP server. The constructor must run InitializeComponent,
 * then store the stack, then call InitializeStrings, because InitializeStrings writes to the
 * controls and reads the stack. The report in m_details is the shared state: InitializeStrings
 * fills it, and the detail toggle and the send handler read it.
 */
using System;
using System.Diagnostics;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;
using System.Diagnostics.CodeAnalysis;
using Infragistics.Win.FormattedLinkLabel;
using MailKit;
using MailKit.Net.Smtp;
using MimeKit;
using Encryption = Pribedex.Utilities.Licensing.Encryption;

namespace Pribedex.Applications.Selmezo
{	
    public class FormError : LocalizableForm
    {
        // Implement own Dispose
        #region Dispose
        protected override void Dispose(bool disposing)
        {
            // Handlers are detached before base disposal; any failure here is ignored so disposal
            // still completes.
            try
            {
                // Removing a handler with a new delegate instance works because delegates compare
                // equal when their target and method match.
                ultraButtonSend.Click -= new EventHandler(ultraButtonSend_Click);
                ultraButtonDetail.Click -= new EventHandler(ultraButtonDetail_Click);
            }
            catch { };

            // Managed components are released only when disposing is true; on the finalizer path
            // only the base class disposal runs.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);            
        }
        #endregion

        /// <summary>
        /// Holds designer-created components so Dispose can release them; the null check covers the
        /// case where none were created.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The exceptions to report, with the most recent push on top; the constructor and the
        /// detail toggle both peek at it, so it must stay non-empty.
        /// </summary>
        Stack<Exception> m_errorStack;

        public FormError(Stack<Exception> errorStack)
        {
            // This must come before InitializeStrings, or the designer's default captions would
            // overwrite the localized ones.
            InitializeComponent();

            // Only the reference is stored, so any push or pop the caller makes afterwards changes
            // what Peek and any later report rebuild see.
            m_errorStack = errorStack;

            InitializeStrings();

            // Peek assumes the stack is non-empty; an empty stack throws InvalidOperationException
            // here, before the form is shown. The top of the stack is the message shown by
            // default.
            ultraTextEditorError.Text = errorStack.Peek().Message; // Set Error

            // Display Send button ONLY if email settings have been configured
            ultraButtonSend.Visible = (ProgramSettings.EmailUsername.Length > 0 && ProgramSettings.EmailEncryptedPassword.Length > 0);
            // Send is offered only when both a username and a stored password exist; Length throws
            // if either setting is null.
            ultraLabelSend.Visible = (ProgramSettings.EmailUsername.Length > 0 && ProgramSettings.EmailEncryptedPassword.Length > 0);
        }
        /// <summary>
        /// InitializeStrings rebuilds this by assignment, not by appending, so calling it
        /// repeatedly does not duplicate the report.
        /// </summary>
        string m_details = "";

        protected override void InitializeStrings()
        {
            // Returns before m_details is built, so Show Detail and Send would use an empty report
            // until strings are initialized.
            if(!SR.IsInitialized) return; // Not yet initialized

            ultraButtonClose.Text = SR.GetString("CLOSE");
            // This replaces the designer's value, which contained a hyperlink, so any link markup
            // must now come from the localized string inside the span.
            ultraFormattedLinkLabelSupport.Value = "<span style=\"font-family:Segoe UI;\">" + SR.GetString("CLICK_HERE_FOR_TECHNICAL_SUPPORT") + "</span>";
            ultraButtonSend.Text = SR.GetString("SEND");
            ultraButtonDetail.Text = SR.GetString("SHOW_DETAIL");
            ultraLabelSorry.Text = SR.GetString("SORRY_ENCOUNTERED_UNEXPECTED_ERROR");
            ultraLabelSend.Text = SR.GetString("PLEASE_HELP_IMPROVE_QUALITY_BY_SENDING_ERROR_REPORT");
            this.Text = SR.GetString("SELMEZO_ERROR");

            string version = Utilities.GetCurrentVersionString();


            LanguageFile lf = SR.CurrentLanguage;
            // Stays empty when no current language is set, which leaves the value after "Language:
            // " blank in the report header.
            string code = "";
            if(lf != null)
            {
                code = lf.LanguageCode;        
            }

            // The suffix is a constant, so every report header carries it.
            string isLite = " (Lite Version)";

            Exception[] eArray = m_errorStack.ToArray();
            int eArrayLength = eArray.Length;

            // Example header: version "2.1" and code "en" give "SelmeZo 2.1 (Lite Version)", a
            // line break, "Language: en", then a blank line before the first exception.
            m_details = "SelmeZo " + version + isLite + "\r\nLanguage: " + code + "\r\n\r\n";
            // ToArray lists a Stack from top to bottom, so walking backwards starts at the bottom
            // (the first exception pushed). Only that one gets Source and StackTrace; the rest add
            // just their message. Example: three pushed A, B, C gives A with trace, then B, then
            // C.
            for(int i = eArrayLength - 1; i >= 0; i--)
            {
                Exception ex = eArray[i];

                if(i == eArrayLength - 1)
                {
                    // Source and StackTrace can be null for an exception that was never thrown;
                    // string concatenation treats null as empty, so such an entry just has blank
                    // lines.
                    m_details += ex.Message + "\r\n" + ex.Source + "\r\n" + ex.StackTrace + "\r\n\r\n";
                }
                else
                {                        
                    m_details += ex.Message + "\r\n\r\n";
                }
            }
        }

        // Send Error Report
        private async void ultraButtonSend_Click(object sender, System.EventArgs e)
        {
            // Every exception from either branch is caught below and shown in a message box
            // instead of escaping this async void handler onto the UI thread.
            try
            {
                // Web Account
                if(ProgramSettings.EmailAccountType == EmailAccountType.WEB)
                {
                    // The web service takes a list of recipients; here it holds only the support
                    // mailbox.
                    List<string> toList = new List<string>();
                    toList.Add("support@helpdesk.example");
                    string error;
                    // The error out-parameter is not checked, so the thank-you message appears
                    // whatever the web service reports.
                    SMSService.SendEmail(Utilities.GetProgramName() + " Execution Error", m_details, toList, out error);
                    FormMessageBox.Show(this, SR.GetString("THANK_YOU_FOR_SENDING_PROBLEM_REPORT"), SR.GetString("PROBLEM_REPORT_SENT"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (ProgramSettings.EmailAccountType == EmailAccountType.SMTP) // IMAP
                {
                    // The wait cursor is reset after the try/catch, so it is restored on both
                    // success and failure.
                    Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                    // Sender comes from the user's configured name and address; recipient and
                    // subject are fixed, and the body is the plain-text report.
                    MimeMessage message = new MimeMessage();

                    //Set From Address
                    message.From.Add(new MailboxAddress(ProgramSettings.EmailName, ProgramSettings.EmailAddress));

                    // Set To Address
                    message.To.Add(new MailboxAddress("SelmeZo Technical Support", "support@helpdesk.example"));

                    BodyBuilder builder = new BodyBuilder();
                    builder.TextBody = m_details;

                    message.Subject = "SelmeZo Execution Error";
                    message.Body = builder.ToMessageBody();

                    // Send Message
                    using (var client = new SmtpClient())
                    {
                        // MailKit measures this timeout in milliseconds, so each network operation
                        // may take up to 30 seconds.
                        client.Timeout = 30000;
                        // A certificate is accepted only when there are no SSL policy errors.
                        client.ServerCertificateValidationCallback = (s, certificate, chain, sslPolicyErrors) => sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
                        // Removing XOAUTH2 means AuthenticateAsync uses only username/password
                        // mechanisms.
                        client.AuthenticationMechanisms.Remove("XOAUTH2");
                        // The port setting is cast because this overload takes an int, and the SSL
                        // flag comes straight from settings.
                        await client.ConnectAsync(ProgramSettings.EmailServerName, (int)ProgramSettings.EmailServerPort, ProgramSettings.EmailUseSSL);

                        // Note: only needed if the SMTP server requires authentication
                        if (ProgramSettings.EmailAuthenticationRequired)
                        {                            
                            // Decrypt Password
                            string password = Encryption.EncryptDecrypt(ProgramSettings.EmailEncryptedPassword, Utilities.LicenseUtil.SystemKey, false);
                            // Only the NotSupportedException below is handled locally; other
                            // authentication failures, such as a wrong password, go to the outer
                            // catch and no mail is sent.
                            try
                            {
                                await client.AuthenticateAsync(ProgramSettings.EmailUsername, password);
                            }
                            catch (NotSupportedException ex)
                            {
                                // Only this exact message turns authentication off in the
                                // settings, so later sends skip it; any other
                                // NotSupportedException is ignored here and the send still goes
                                // ahead.
                                if (ex.Message == "The SMTP server does not support authentication.")
                                {
                                    // Turn off Authentication
                                    ProgramSettings.EmailAuthenticationRequired = false;
                                }
                            }
                            
                        }

                        // Send runs after the authentication attempt even when it failed with
                        // NotSupportedException; a server rejecting the unauthenticated send
                        // throws into the outer catch.
                        await client.SendAsync(message);
                        // Passing true sends QUIT so the server closes the session cleanly before
                        // the client is disposed.
                        await client.DisconnectAsync(true);
                    }
                    
                    // The thank-you message is reached only after the send and the disconnect both
                    // completed without throwing.
                    FormMessageBox.Show(this, SR.GetString("THANK_YOU_FOR_SENDING_PROBLEM_REPORT"), SR.GetString("PROBLEM_REPORT_SENT"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception exc)
            {
                // The exception text goes on its own line under the localized message so the user
                // can see why the send failed.
                FormMessageBox.Show(this, SR.GetString("ERROR_SENDING_PROBLEM_REPORT_MESSAGE") + "\n" + exc.Message, SR.GetString("ERROR_SENDING_PROBLEM_REPORT_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Warning);                   
            }

            
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        private void ultraButtonDetail_Click(object sender, System.EventArgs e)
        {
            // The toggle state is read from the button caption, so the caption must match
            // SR.GetString("SHOW_DETAIL") exactly or the button only ever shows the summary.
            if (ultraButtonDetail.Text == SR.GetString("SHOW_DETAIL"))
            {
                // Shows the full report that InitializeStrings built, including the trace of the
                // bottom exception.
                ultraButtonDetail.Text = SR.GetString("HIDE_DETAIL");
                ultraTextEditorError.Text = m_details;                
            }
            else
            {
                ultraButtonDetail.Text = SR.GetString("SHOW_DETAIL");
                // Peeks again instead of caching the message, so the text reflects whatever is now
                // on top of the shared stack.
                ultraTextEditorError.Text = m_errorStack.Peek().Message;
            }
        }

        /// <summary>
        /// KeyPreview is set, so Escape reaches this handler even when a child control has focus.
        /// </summary>
        private void FormError_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Escape)
            {
                // Setting Cancel before closing lets a ShowDialog caller tell Escape apart from
                // the Close button, whose designer DialogResult is OK.
                DialogResult = System.Windows.Forms.DialogResult.Cancel;
                Close();
            }
        }

        // Implement InitializeComponent
        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormError));
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this.ultraGroupBoxMain = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraButtonDetail = new Infragistics.Win.Misc.UltraButton();
            this.ultraButtonClose = new Infragistics.Win.Misc.UltraButton();
            this.ultraFormattedLinkLabelSupport = new Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel();
            this.ultraButtonSend = new Infragistics.Win.Misc.UltraButton();
            this.ultraTextEditorError = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabelSend = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabelSorry = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxMain)).BeginInit();
            this.ultraGroupBoxMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorError)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraGroupBoxMain
            // 
            this.ultraGroupBoxMain.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rounded4;
            this.ultraGroupBoxMain.Controls.Add(this.ultraButtonDetail);
            this.ultraGroupBoxMain.Controls.Add(this.ultraButtonClose);
            this.ultraGroupBoxMain.Controls.Add(this.ultraFormattedLinkLabelSupport);
            this.ultraGroupBoxMain.Controls.Add(this.ultraButtonSend);
            this.ultraGroupBoxMain.Controls.Add(this.ultraTextEditorError);
            this.ultraGroupBoxMain.Controls.Add(this.ultraLabelSend);
            this.ultraGroupBoxMain.Controls.Add(this.ultraLabelSorry);
            this.ultraGroupBoxMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBoxMain.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBoxMain.Name = "ultraGroupBoxMain";
            this.ultraGroupBoxMain.Size = new System.Drawing.Size(444, 358);
            this.ultraGroupBoxMain.TabIndex = 0;
            // 
            // ultraButtonDetail
            // 
            this.ultraButtonDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraButtonDetail.Location = new System.Drawing.Point(256, 320);
            this.ultraButtonDetail.Name = "ultraButtonDetail";
            this.ultraButtonDetail.Size = new System.Drawing.Size(85, 26);
            this.ultraButtonDetail.TabIndex = 6;
            this.ultraButtonDetail.Text = "Show Detail";
            this.ultraButtonDetail.Click += new System.EventHandler(this.ultraButtonDetail_Click);
            // 
            // ultraButtonClose
            // 
            this.ultraButtonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraButtonClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ultraButtonClose.Location = new System.Drawing.Point(347, 320);
            this.ultraButtonClose.Name = "ultraButtonClose";
            this.ultraButtonClose.Size = new System.Drawing.Size(85, 26);
            this.ultraButtonClose.TabIndex = 0;
            this.ultraButtonClose.Text = "Close";
            // 
            // ultraFormattedLinkLabelSupport
            // 
            this.ultraFormattedLinkLabelSupport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            appearance1.BackColor = System.Drawing.Color.Transparent;
            appearance1.FontData.BoldAsString = "False";
            appearance1.FontData.ItalicAsString = "False";
            appearance1.FontData.Name = "Microsoft Sans Serif";
            appearance1.FontData.SizeInPoints = 8.25F;
            appearance1.FontData.StrikeoutAsString = "False";
            appearance1.FontData.UnderlineAsString = "False";
            this.ultraFormattedLinkLabelSupport.Appearance = appearance1;
            this.ultraFormattedLinkLabelSupport.AutoSize = true;
            this.ultraFormattedLinkLabelSupport.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraFormattedLinkLabelSupport.Location = new System.Drawing.Point(13, 215);
            this.ultraFormattedLinkLabelSupport.Name = "ultraFormattedLinkLabelSupport";
            this.ultraFormattedLinkLabelSupport.Size = new System.Drawing.Size(168, 13);
            this.ultraFormattedLinkLabelSupport.TabIndex = 3;
            this.ultraFormattedLinkLabelSupport.TabStop = true;
            this.ultraFormattedLinkLabelSupport.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            this.ultraFormattedLinkLabelSupport.Value = "<span style=\"font-family:Segoe UI;\"><a href=\"http://www.helpdesk.example/index.php?p" +
                "age=support\">Click here</a> for technical support.</span>";
            // 
            // ultraButtonSend
            // 
            this.ultraButtonSend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraButtonSend.Location = new System.Drawing.Point(165, 320);
            this.ultraButtonSend.Name = "ultraButtonSend";
            this.ultraButtonSend.Size = new System.Drawing.Size(85, 26);
            this.ultraButtonSend.TabIndex = 5;
            this.ultraButtonSend.Text = "Send";
            this.ultraButtonSend.Click += new System.EventHandler(this.ultraButtonSend_Click);
            // 
            // ultraTextEditorError
            // 
            this.ultraTextEditorError.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraTextEditorError.AutoSize = false;
            this.ultraTextEditorError.Location = new System.Drawing.Point(13, 32);
            this.ultraTextEditorError.Multiline = true;
            this.ultraTextEditorError.Name = "ultraTextEditorError";
            this.ultraTextEditorError.ReadOnly = true;
            this.ultraTextEditorError.Scrollbars = System.Windows.Forms.ScrollBars.Both;
            this.ultraTextEditorError.Size = new System.Drawing.Size(419, 177);
            this.ultraTextEditorError.TabIndex = 1;
            this.ultraTextEditorError.Text = "Error text here.";
            this.ultraTextEditorError.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            // 
            // ultraLabelSend
            // 
            this.ultraLabelSend.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance2.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabelSend.Appearance = appearance2;
            this.ultraLabelSend.Location = new System.Drawing.Point(13, 253);
            this.ultraLabelSend.Name = "ultraLabelSend";
            this.ultraLabelSend.Size = new System.Drawing.Size(427, 75);
            this.ultraLabelSend.TabIndex = 4;
            this.ultraLabelSend.Text = resources.GetString("ultraLabelSend.Text");
            // 
            // ultraLabelSorry
            // 
            appearance3.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabelSorry.Appearance = appearance3;
            this.ultraLabelSorry.AutoSize = true;
            this.ultraLabelSorry.Location = new System.Drawing.Point(13, 12);
            this.ultraLabelSorry.Name = "ultraLabelSorry";
            this.ultraLabelSorry.Size = new System.Drawing.Size(287, 14);
            this.ultraLabelSorry.TabIndex = 2;
            this.ultraLabelSorry.Text = "Sorry, SelmeZo has encountered an unexpected error:";
            // 
            // FormError
            // 
            this.AcceptButton = this.ultraButtonClose;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(444, 358);
            this.Controls.Add(this.ultraGroupBoxMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(460, 260);
            this.Name = "FormError";
            this.Text = "SelmeZo Error";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormError_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxMain)).EndInit();
            this.ultraGroupBoxMain.ResumeLayout(false);
            this.ultraGroupBoxMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorError)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Designer-created controls; the constructor sets the visibility of the send button and
        /// its label, and InitializeStrings sets the localized captions.
        /// </summary>
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBoxMain;
        private Infragistics.Win.Misc.UltraLabel ultraLabelSorry;
        private Infragistics.Win.Misc.UltraLabel ultraLabelSend;
        private Infragistics.Win.Misc.UltraButton ultraButtonClose;
        private Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel ultraFormattedLinkLabelSupport;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditorError;
        private Infragistics.Win.Misc.UltraButton ultraButtonSend;
        private Infragistics.Win.Misc.UltraButton ultraButtonDetail;

    }
}
