/*
 * Edits how text-message reminders are sent and stores the settings in ProgramSettings. The
 * constructor loads the saved values into the editors and decrypts the saved service password.
 * UpdateState enables only the fields of the chosen account type and shows the address computed by
 * GatewayAddress. SaveSettings writes the editors back, encrypting the password, and clears the
 * tested mark when the phone, carrier or account type changed. The test button raises
 * TestMessageCommanded and saves, then sends either through the SMS service on a worker thread or
 * by SMTP mail to the gateway address, and records whether the test succeeded.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using MailKit.Security;
using MimeKit;
using Pribedex.Utilities.Licensing;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// How text-message reminders reach the user's phone (options page and configuration
    /// wizard): through the mobile carrier's email gateway (number@gateway, sent with the email
    /// settings), through the SMS and voice service account, or through another provider's email
    /// address.
    /// </summary>
    public class ControlTextMessagingSettings : LocalizableControl
    {
        /// <summary>
        /// Raised when the user asks for a test message, before it is sent: the owner saves the
        /// email settings the message goes out with.
        /// </summary>
        public event EventHandler TestMessageCommanded = null;

        #region Variables

        private IContainer components = null;
        /// <summary>
        /// Its keys fill the carrier combo, and it maps a carrier and a number to a gateway
        /// address. Field initializers run before the constructor, so it exists when
        /// InitializeComponent reads it.
        /// </summary>
        private MobileCarriers m_carriers = new MobileCarriers();
        private UltraOptionSet ultraOptionSetAccountType;
        private UltraLabel ultraLabelPhone;
        private UltraTextEditor ultraTextEditorPhone;
        private UltraLabel ultraLabelCarrier;
        private UltraComboEditor ultraComboEditorCarrier;
        private UltraLabel ultraLabelGateway;
        private UltraLabel ultraLabelUsername;
        private UltraTextEditor ultraTextEditorUsername;
        private UltraLabel ultraLabelPassword;
        private UltraTextEditor ultraTextEditorPassword;
        private UltraLabel ultraLabelSendTo;
        private UltraTextEditor ultraTextEditorSendTo;
        private UltraLabel ultraLabelSubject;
        private UltraTextEditor ultraTextEditorSubject;
        private UltraLabel ultraLabelMaxChars;
        private UltraNumericEditor ultraNumericEditorMaxChars;
        private UltraButton ultraButtonTest;
        private UltraLabel ultraLabelStatus;

        #endregion Variables

        /// <summary>
        /// Shows the current text messaging settings.
        /// </summary>
        public ControlTextMessagingSettings()
        {
            InitializeComponent();
            InitializeStrings();

            // Each assignment from here on fires the change events wired by InitializeComponent
            // and so reruns UpdateState; the call at the end leaves the state consistent with all
            // loaded values.
            ultraOptionSetAccountType.CheckedIndex = (int)ProgramSettings.SMSAccountType;
            ultraTextEditorPhone.Text = ProgramSettings.SMSPhoneNumber;
            ultraComboEditorCarrier.Text = ProgramSettings.SMSCarrierName;
            ultraTextEditorUsername.Text = ProgramSettings.SMSUsername;
            // An empty stored password is left empty rather than decrypted.
            if (ProgramSettings.SMSEncryptedPassword.Length > 0)
            {
                ultraTextEditorPassword.Text = Encryption.EncryptDecrypt(ProgramSettings.SMSEncryptedPassword, Utilities.LicenseUtil.SystemKey, false);
            }
            ultraTextEditorSendTo.Text = ProgramSettings.SMSOtherSendToTemplate;
            ultraTextEditorSubject.Text = ProgramSettings.SMSOtherSubjectTemplate;
            // A stored length of zero or less falls back to 160 characters.
            ultraNumericEditorMaxChars.Value = ProgramSettings.SMSMaxMsgChars > 0 ? ProgramSettings.SMSMaxMsgChars : 160;
            UpdateState();
        }

        protected override void InitializeStrings()
        {
            // Without loaded resources the designer's English text stays.
            if (SR.IsInitialized)
            {
                ultraLabelUsername.Text = SR.GetString("USERNAME_LABEL");
                ultraLabelPassword.Text = SR.GetString("PASSWORD_LABEL");
            }
        }

        #region Methods

        /// <summary>
        /// The account type shown.
        /// </summary>
        private SMSAccountType AccountType
        {
            get
            {
                // No checked item (index -1) counts as the mobile carrier; otherwise the index is
                // cast straight to the enum, which relies on the items being added in enum order.
                return ultraOptionSetAccountType.CheckedIndex < 0 ? SMSAccountType.MOBILE_CARRIER : (SMSAccountType)ultraOptionSetAccountType.CheckedIndex;
            }
        }

        /// <summary>
        /// Gets the address a message to the shown phone is mailed to: the carrier gateway, or the
        /// other provider's address with {phone} replaced by the number's digits. Empty when
        /// unknown (and for the SMS service, which is not reached by email).
        /// </summary>
        public string GatewayAddress
        {
            get
            {
                string digits = "";
                // Keeps digits only: "+1 (555) 0100" gives "15550100".
                foreach (char c in ultraTextEditorPhone.Text)
                {
                    if (char.IsDigit(c))
                    {
                        digits += c;
                    }
                }
                switch (AccountType)
                {
                    case SMSAccountType.MOBILE_CARRIER:
                        return m_carriers.GetGatewayAddress(ultraComboEditorCarrier.Text, ultraTextEditorPhone.Text);
                    case SMSAccountType.OTHER_PROVIDER:
                        // Example: a template of "{phone}@gw" and the number above give
                        // "15550100@gw"; a template without {phone} comes back trimmed but
                        // otherwise unchanged.
                        return ultraTextEditorSendTo.Text.Trim().Replace("{phone}", digits);
                    default:
                        // The SMS service account is reached through SMSService rather than by
                        // mail, so it has no address.
                        return "";
                }
            }
        }

        /// <summary>
        /// Stores the shown settings; a change of phone, carrier or account clears the "tested"
        /// mark.
        /// </summary>
        public void SaveSettings()
        {
            try
            {
                // Computed before the settings below are overwritten; the phone is compared
                // trimmed, the same way it is stored.
                bool changed = AccountType != ProgramSettings.SMSAccountType ||
                    ultraTextEditorPhone.Text.Trim() != ProgramSettings.SMSPhoneNumber ||
                    ultraComboEditorCarrier.Text != ProgramSettings.SMSCarrierName;

                ProgramSettings.SMSAccountType = AccountType;
                ProgramSettings.SMSPhoneNumber = ultraTextEditorPhone.Text.Trim();
                ProgramSettings.SMSCarrierName = ultraComboEditorCarrier.Text;
                ProgramSettings.SMSGateway = GatewayAddress;
                ProgramSettings.SMSUsername = ultraTextEditorUsername.Text.Trim();
                ProgramSettings.SMSEncryptedPassword = Encryption.EncryptDecrypt(ultraTextEditorPassword.Text, Utilities.LicenseUtil.SystemKey, true);
                ProgramSettings.SMSOtherSendToTemplate = ultraTextEditorSendTo.Text.Trim();
                ProgramSettings.SMSOtherSubjectTemplate = ultraTextEditorSubject.Text;
                // A cleared numeric editor is saved as 160.
                ProgramSettings.SMSMaxMsgChars = Convert.ToInt32(ultraNumericEditorMaxChars.Value ?? 160);
                if (changed)
                {
                    // An unchanged phone, carrier and account type keep the previous tested mark.
                    ProgramSettings.SMSTested = false;
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw;
            }
        }

        /// <summary>
        /// Mails a short message to the gateway with the saved email (SMTP) settings.
        /// </summary>
        private async System.Threading.Tasks.Task SendByEmailAsync(string to, string subject, string body)
        {
            MimeMessage message = new MimeMessage();
            message.From.Add(new MailboxAddress(ProgramSettings.EmailName, ProgramSettings.EmailAddress));
            message.To.Add(MailboxAddress.Parse(to));
            message.Subject = subject;
            message.Body = new TextPart("plain") { Text = body };
            using (SmtpClientEx client = new SmtpClientEx())
            {
                // Port 0 in the settings means the standard SMTP port 25.
                int port = ProgramSettings.EmailServerPort == 0 ? 25 : (int)ProgramSettings.EmailServerPort;
                // With SSL on, port 465 uses TLS from the start and any other port upgrades with
                // STARTTLS; with SSL off, STARTTLS is used only if the server offers it. Example:
                // SSL on with port 587 gives StartTls.
                SecureSocketOptions security = ProgramSettings.EmailUseSSL
                    ? (port == 465 ? SecureSocketOptions.SslOnConnect : SecureSocketOptions.StartTls)
                    : SecureSocketOptions.StartTlsWhenAvailable;
                await client.ConnectAsync(ProgramSettings.EmailServerName, port, security);
                if (ProgramSettings.EmailAuthenticationRequired)
                {
                    // The stored email password is decrypted only at the moment of authentication.
                    await client.AuthenticateAsync(ProgramSettings.EmailUsername,
                        Encryption.EncryptDecrypt(ProgramSettings.EmailEncryptedPassword, Utilities.LicenseUtil.SystemKey, false));
                }
                await client.SendAsync(message);
                await client.DisconnectAsync(true);
            }
        }

        private async void ultraButtonTest_Click(object sender, EventArgs e)
        {
            // Disabled for the whole test so a second click cannot start another send; the finally
            // block enables it again on every path, including the early return.
            ultraButtonTest.Enabled = false;
            ultraLabelStatus.Text = "";
            try
            {
                if (TestMessageCommanded != null)
                {
                    // Raised before SaveSettings so the owner can save the email settings that
                    // SendByEmailAsync reads.
                    TestMessageCommanded(this, EventArgs.Empty);
                }
                // Saving may clear SMSTested, which is set again below from the outcome.
                SaveSettings();

                string body = SR.GetString("TEST_MESSAGE").Length > 0 ? SR.GetString("TEST_MESSAGE") : "Test message";
                bool sent;
                string response = "";
                if (AccountType == SMSAccountType.SMS_VOICE_SERVICE)
                {
                    string phone = ultraTextEditorPhone.Text.Trim();
                    // The service call blocks, so it runs on a worker thread and the UI stays
                    // responsive; when it fails, its response text is shown.
                    sent = await System.Threading.Tasks.Task.Run(() => SMSService.SendTextMessage(body, new List<string> { phone }, out response));
                }
                else
                {
                    string to = GatewayAddress;
                    if (to.Length == 0)
                    {
                        // An empty address shows ? and sends nothing, and SMSTested keeps the
                        // value SaveSettings left.
                        ultraLabelStatus.Text = "?";
                        return;
                    }
                    await SendByEmailAsync(to, ultraTextEditorSubject.Text, body);
                    // Reached only if the mail was sent without an exception.
                    sent = true;
                }
                ProgramSettings.SMSTested = sent;
                ultraLabelStatus.Text = sent ? (SR.GetString("SUCCESS").Length > 0 ? SR.GetString("SUCCESS") : "Success") : response;
            }
            catch (Exception ex)
            {
                // Any failure, including SMTP errors, is shown in the status label and leaves
                // SMSTested as SaveSettings left it.
                ultraLabelStatus.Text = ex.Message;
            }
            finally
            {
                ultraButtonTest.Enabled = true;
            }
        }

        /// <summary>
        /// Shows the gateway address and enables only the fields of the chosen account type.
        /// </summary>
        private void UpdateState()
        {
            SMSAccountType type = AccountType;
            ultraComboEditorCarrier.Enabled = type == SMSAccountType.MOBILE_CARRIER;
            ultraTextEditorUsername.Enabled = ultraTextEditorPassword.Enabled = type == SMSAccountType.SMS_VOICE_SERVICE;
            ultraTextEditorSendTo.Enabled = ultraTextEditorSubject.Enabled = type == SMSAccountType.OTHER_PROVIDER;
            // Reads GatewayAddress, which is empty for the SMS service account.
            ultraLabelGateway.Text = GatewayAddress;
        }

        /// <summary>
        /// Handles the account option set and the phone, carrier and send-to editors, whose values
        /// feed the gateway address.
        /// </summary>
        private void OnStateChanged(object sender, EventArgs e)
        {
            UpdateState();
        }

        #endregion Methods

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Sets the position and a fixed height of 21; a null text leaves the control's text alone.
        /// Callers resize the button and the status label afterwards.
        /// </summary>
        private static void Place(Control control, int x, int y, int width, string text)
        {
            control.Location = new System.Drawing.Point(x, y);
            control.Size = new System.Drawing.Size(width, 21);
            if (text != null)
            {
                control.Text = text;
            }
        }

        /// <summary>
        /// The subject, username and password editors are not wired to OnStateChanged, since they
        /// affect neither the gateway address nor which fields are enabled.
        /// </summary>
        private void InitializeComponent()
        {
            this.ultraOptionSetAccountType = new UltraOptionSet();
            this.ultraLabelPhone = new UltraLabel();
            this.ultraTextEditorPhone = new UltraTextEditor();
            this.ultraLabelCarrier = new UltraLabel();
            this.ultraComboEditorCarrier = new UltraComboEditor();
            this.ultraLabelGateway = new UltraLabel();
            this.ultraLabelUsername = new UltraLabel();
            this.ultraTextEditorUsername = new UltraTextEditor();
            this.ultraLabelPassword = new UltraLabel();
            this.ultraTextEditorPassword = new UltraTextEditor();
            this.ultraLabelSendTo = new UltraLabel();
            this.ultraTextEditorSendTo = new UltraTextEditor();
            this.ultraLabelSubject = new UltraLabel();
            this.ultraTextEditorSubject = new UltraTextEditor();
            this.ultraLabelMaxChars = new UltraLabel();
            this.ultraNumericEditorMaxChars = new UltraNumericEditor();
            this.ultraButtonTest = new UltraButton();
            this.ultraLabelStatus = new UltraLabel();
            this.SuspendLayout();
            // 
            // ultraOptionSetAccountType (item order follows SMSAccountType)
            // 
            this.ultraOptionSetAccountType.Items.Add(SMSAccountType.MOBILE_CARRIER, "Send through my mobile carrier");
            this.ultraOptionSetAccountType.Items.Add(SMSAccountType.SMS_VOICE_SERVICE, "Send through the SMS and voice service");
            this.ultraOptionSetAccountType.Items.Add(SMSAccountType.OTHER_PROVIDER, "Send through another provider");
            this.ultraOptionSetAccountType.Location = new System.Drawing.Point(0, 0);
            this.ultraOptionSetAccountType.Size = new System.Drawing.Size(480, 66);
            this.ultraOptionSetAccountType.ItemSpacingVertical = 4;
            this.ultraOptionSetAccountType.Name = "ultraOptionSetAccountType";
            this.ultraOptionSetAccountType.ValueChanged += new EventHandler(this.OnStateChanged);
            // 
            // phone and carrier
            // 
            Place(this.ultraLabelPhone, 0, 76, 110, "Mobile number:");
            Place(this.ultraTextEditorPhone, 112, 74, 200, null);
            this.ultraTextEditorPhone.Name = "ultraTextEditorPhone";
            this.ultraTextEditorPhone.TextChanged += new EventHandler(this.OnStateChanged);
            Place(this.ultraLabelCarrier, 0, 102, 110, "Carrier:");
            Place(this.ultraComboEditorCarrier, 112, 100, 200, null);
            this.ultraComboEditorCarrier.Name = "ultraComboEditorCarrier";
            this.ultraComboEditorCarrier.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            foreach (string carrier in m_carriers.Keys)
            {
                this.ultraComboEditorCarrier.Items.Add(carrier, carrier);
            }
            this.ultraComboEditorCarrier.ValueChanged += new EventHandler(this.OnStateChanged);
            this.ultraComboEditorCarrier.TextChanged += new EventHandler(this.OnStateChanged);
            Place(this.ultraLabelGateway, 112, 126, 360, "");
            this.ultraLabelGateway.Name = "ultraLabelGateway";
            // 
            // service account
            // 
            Place(this.ultraLabelUsername, 0, 154, 110, "Username:");
            Place(this.ultraTextEditorUsername, 112, 152, 200, null);
            this.ultraTextEditorUsername.Name = "ultraTextEditorUsername";
            Place(this.ultraLabelPassword, 0, 180, 110, "Password:");
            Place(this.ultraTextEditorPassword, 112, 178, 200, null);
            this.ultraTextEditorPassword.Name = "ultraTextEditorPassword";
            this.ultraTextEditorPassword.PasswordChar = '*';
            // 
            // other provider
            // 
            Place(this.ultraLabelSendTo, 0, 208, 110, "Send to:");
            Place(this.ultraTextEditorSendTo, 112, 206, 300, null);
            this.ultraTextEditorSendTo.Name = "ultraTextEditorSendTo";
            this.ultraTextEditorSendTo.TextChanged += new EventHandler(this.OnStateChanged);
            Place(this.ultraLabelSubject, 0, 234, 110, "Subject:");
            Place(this.ultraTextEditorSubject, 112, 232, 300, null);
            this.ultraTextEditorSubject.Name = "ultraTextEditorSubject";
            // 
            // length, test and status
            // 
            Place(this.ultraLabelMaxChars, 0, 262, 110, "Longest message:");
            Place(this.ultraNumericEditorMaxChars, 112, 260, 70, null);
            this.ultraNumericEditorMaxChars.MinValue = 20;
            this.ultraNumericEditorMaxChars.MaxValue = 1600;
            this.ultraNumericEditorMaxChars.Name = "ultraNumericEditorMaxChars";
            Place(this.ultraButtonTest, 112, 290, 160, "Send a test message");
            this.ultraButtonTest.Size = new System.Drawing.Size(160, 25);
            this.ultraButtonTest.Name = "ultraButtonTest";
            this.ultraButtonTest.Click += new EventHandler(this.ultraButtonTest_Click);
            Place(this.ultraLabelStatus, 112, 320, 360, "");
            this.ultraLabelStatus.Size = new System.Drawing.Size(360, 40);
            this.ultraLabelStatus.Name = "ultraLabelStatus";
            // 
            // ControlTextMessagingSettings
            // 
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.ultraOptionSetAccountType);
            this.Controls.Add(this.ultraLabelPhone);
            this.Controls.Add(this.ultraTextEditorPhone);
            this.Controls.Add(this.ultraLabelCarrier);
            this.Controls.Add(this.ultraComboEditorCarrier);
            this.Controls.Add(this.ultraLabelGateway);
            this.Controls.Add(this.ultraLabelUsername);
            this.Controls.Add(this.ultraTextEditorUsername);
            this.Controls.Add(this.ultraLabelPassword);
            this.Controls.Add(this.ultraTextEditorPassword);
            this.Controls.Add(this.ultraLabelSendTo);
            this.Controls.Add(this.ultraTextEditorSendTo);
            this.Controls.Add(this.ultraLabelSubject);
            this.Controls.Add(this.ultraTextEditorSubject);
            this.Controls.Add(this.ultraLabelMaxChars);
            this.Controls.Add(this.ultraNumericEditorMaxChars);
            this.Controls.Add(this.ultraButtonTest);
            this.Controls.Add(this.ultraLabelStatus);
            this.MinimumSize = new System.Drawing.Size(491, 327);
            this.Name = "ControlTextMessagingSettings";
            this.Size = new System.Drawing.Size(535, 384);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
