/*
 * Settings panel for a remote database connection. It loads host, port, user name and a decrypted
 * password from ProgramSettings into editors, and writes them back on Save. It can test the
 * connection, open a log file, and force a full resync. When the host or user changes, Save
 * reconnects and refreshes the remote categories, locations and priorities. Save, Initialize and
 * the Sync Now handler share the ProgramSettings fields. Initialize must run before Save, because
 * Save does nothing until m_initialized is set.
 */
using System;
using System.Linq;
using System.Text;
using System.Net.NetworkInformation;
using System.ServiceProcess;
using System.Management;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using System.Security;
using System.Security.Cryptography;
using Pribedex.Applications.Selmezo.Data;

namespace Pribedex.Applications.Selmezo
{
    public class ControlDatabaseServer : LocalizableControl
    {
        /// <summary>
        /// Set once Initialize has copied settings into the editors. Save checks it, so an
        /// uninitialized panel never overwrites stored settings with designer defaults such as port
        /// 3306 and an empty host.
        /// </summary>
        private bool m_initialized = false;
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraLabel ultraLabelServer;
        private Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel ultraFormattedLinkLabelInfo;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditorServer;
        private Infragistics.Win.Misc.UltraLabel ultraLabelPort;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditorFtpPort;
        private Infragistics.Win.Misc.UltraButton ultraButtonTestConnection;
        private Infragistics.Win.Misc.UltraLabel ultraLabelUserName;
        private Infragistics.Win.Misc.UltraLabel ultraLabelPassword;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditorUsername;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditorPassword;
        private Infragistics.Win.Misc.UltraButton ultraButtonViewLog;
        private Infragistics.Win.Misc.UltraButton ultraButtonForceSync;

        /// <summary>
        /// Text of the last connection failure, built by TestConnection from a localized heading
        /// and the error detail. It is shown at once in an error box.
        /// </summary>
        private string m_log = "";

        /// <summary>
        /// Controls are built first, then localized strings replace the designer's English text.
        /// </summary>
        public ControlDatabaseServer()
        {
            InitializeComponent();
            InitializeStrings();
        }

        /// <summary>
        /// Runs only when SR is ready; otherwise the designer's English text stays in place.
        /// </summary>
        protected override void InitializeStrings()
        {
            if (SR.IsInitialized)
            {
                ultraLabelServer.Text = SR.GetString("HOST_LABEL");
                ultraTextEditorServer.NullText = SR.GetString("ENTER_THE_HOST_NAME_OR_IP_ADDRESS");
                ultraLabelPort.Text = SR.GetString("PORT_LABEL");
                ultraButtonTestConnection.Text = SR.GetString("TEST_CONNECTION");
                ultraButtonViewLog.Text = SR.GetString("VIEW_LOG") + "...";
                ultraButtonForceSync.Text = SR.GetString("SYNC_NOW");
                ultraFormattedLinkLabelInfo.Value = SR.GetString("BEFORE_CALENDARS_CAN_BE_SHARED");
            }
        }

        /// <summary>
        /// Only the first call loads values; later calls do nothing.
        /// </summary>
        public void Initialize()
        {
            try
            {
                if (!m_initialized)
                {
                    ultraTextEditorServer.Text = ProgramSettings.DatabaseServerName;
                    // A stored port of 0 leaves the designer default of 3306 in the editor.
                    if (ProgramSettings.DatabaseServerPort > 0) ultraNumericEditorFtpPort.Value = ProgramSettings.DatabaseServerPort;
                    ultraTextEditorUsername.Text = ProgramSettings.DatabaseUsername;
                    // Decrypts with the same key that Save and the Sync Now handler use when
                    // encrypting (flag true there, false here).
                    ultraTextEditorPassword.Text = Pribedex.Utilities.Licensing.Encryption.EncryptDecrypt(ProgramSettings.DatabaseEncryptedPassword, Utilities.LicenseUtil.SystemKey, false);
                    if (ProgramSettings.DatabaseServerName.Length == 0) ultraFormattedLinkLabelInfo.Visible = true;
                    // View Log and Sync Now appear only when the stored user name equals the
                    // verified one and is non-empty. With both names empty, the length check keeps
                    // the buttons hidden.
                    if ((ProgramSettings.DatabaseUsername == ProgramSettings.DatabaseUsernameVerified) && (ProgramSettings.DatabaseUsername.Length > 0))
                    {
                        ultraButtonViewLog.Visible = true;
                        ultraButtonForceSync.Visible = true;
                    }
                    m_initialized = true;
                }
            }
            catch (Exception ex)
            {
                // Records the error and rethrows it, so the caller still sees the failure.
                ErrorHandler.StackError(ex);
                throw ex;
            }
        }

        public void Save()
        {
            try
            {
                if (m_initialized)
                {
                    // Port and password are stored on every save, whether or not they changed.
                    ProgramSettings.DatabaseServerPort = Convert.ToUInt32(ultraNumericEditorFtpPort.Value);
                    ProgramSettings.DatabaseEncryptedPassword = Pribedex.Utilities.Licensing.Encryption.EncryptDecrypt(ultraTextEditorPassword.Text, Utilities.LicenseUtil.SystemKey, true);
                    Boolean blAttemptConnection = false;
                    String strUsername = ultraTextEditorUsername.Text.Trim();
                    String strServer = ultraTextEditorServer.Text.Trim();
                    // Values are compared after trimming, so "host " and "host" count as the same.
                    // Only a host or user change resets DatabaseLastTransaction to 0 and triggers
                    // a connection attempt. Changing only the port or password does neither.
                    if ((strServer != ProgramSettings.DatabaseServerName) || (strUsername != ProgramSettings.DatabaseUsername))
                    {
                        blAttemptConnection = true;
                        ProgramSettings.DatabaseUsername = strUsername;
                        ProgramSettings.DatabaseServerName = strServer;
                        ProgramSettings.DatabaseLastTransaction = 0;
                    }

                    // A host cleared to empty is still stored, but no connection is tried.
                    if ((strServer.Length > 0) && (blAttemptConnection))
                    {
                        // Passing false suppresses the success box, though failures still show an
                        // error box. On success the user is told a sync starts, then Reconnect
                        // runs before the three remote updates.
                        if (TestConnection(false))
                        {
                            FormMessageBox.Show(this, SR.GetString("SELMEZO_WILL_SYNC_WITH_THE_SERVER") + " " + SR.GetString("PLEASE_WAIT_FOR_THE_INITIAL_SYNC_TO_COMPLETE") + "\n\n" + SR.GetString("CLICK_OK_TO_CONTINUE_DDD"), SR.GetString("SYNC_WITH_SERVER"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                            Database.Instance.Reconnect();
                            Database.Instance.UpdateRemoteCategories();
                            Database.Instance.UpdateRemoteLocations();
                            Database.Instance.UpdateRemotePriorities();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Tests the values currently in the editors, not the saved settings. Returns the result
        /// from Database.Instance.TestConnection. Any exception is caught, shown to the user, and
        /// reported as false. The finally block restores the cursor on every path.
        /// </summary>
        private bool TestConnection(bool showSuccess)
        {
            Boolean result = false;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                UInt32 nPort = Convert.ToUInt32(ultraNumericEditorFtpPort.Value);
                string strPassword = ultraTextEditorPassword.Text;
                String strUsername = ultraTextEditorUsername.Text.Trim();
                String strServer = ultraTextEditorServer.Text.Trim();
                result = Database.Instance.TestConnection(strServer, nPort, strUsername, strPassword);
              
                Cursor.Current = Cursors.Default;
                if (result)
                {
                    if (showSuccess) FormMessageBox.Show(this, SR.GetString("SELMEZO_SUCCESSFULLY_CONNECTED_TO_THE_SERVER"), SR.GetString("CONNECTION_SUCCEEDED"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    // Combines the localized heading with the error text Database.Instance
                    // reports.
                    m_log = SR.GetString("A_PROBLEM_OCCURRED_WHILE_ATTEMPTING_TO_CONNECT") + "\r\n\r\n" + Database.Instance.ConnectionError; ;
                    FormMessageBox.Show(this, m_log, SR.GetString("UNABLE_TO_CONNECT"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    ultraFormattedLinkLabelInfo.Visible = true;
                }

                ultraFormattedLinkLabelInfo.Visible = false;
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                m_log = SR.GetString("A_PROBLEM_OCCURRED_WHILE_ATTEMPTING_TO_CONNECT") + "\r\n\r\n" + ex.Message;
                FormMessageBox.Show(this, m_log, SR.GetString("UNABLE_TO_CONNECT"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                ultraFormattedLinkLabelInfo.Visible = true;
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }

            return result;
        }

        /// <summary>
        /// Lines up the three editors 4 px right of the widest label, so longer localized label
        /// text does not overlap them. With designer sizes, the right edges are 34, 66 and 60, so
        /// the left edge is 66 + 4 = 70. The server editor then stretches to 4 px before the port
        /// label: 379 - 4 - 70 = 305 px wide.
        /// </summary>
        private void ControlDatabaseServer_Load(object sender, EventArgs e)
        {
            try
            {
                int nMaxRight = Utilities.Max(new int[] { ultraLabelServer.Right, ultraLabelUserName.Right, ultraLabelPassword.Right }) + 4;
                ultraTextEditorServer.Left = nMaxRight;
                ultraTextEditorServer.Width = ultraLabelPort.Left - 4 - ultraTextEditorServer.Left;
                ultraTextEditorUsername.Left = nMaxRight;
                ultraTextEditorPassword.Left = nMaxRight;
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Passes true so a successful test is confirmed with a message box.
        /// </summary>
        private void ultraButtonTestConnection_Click(object sender, EventArgs e)
        {
            try
            {
                TestConnection(true);
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Enables the three action buttons only when the host box has text. Its untrimmed length
        /// is used, so spaces alone count as a host here. The info label is shown only while the
        /// box is empty.
        /// </summary>
        private void ultraTextEditorServer_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                Boolean hasServerName = (ultraTextEditorServer.Text.Length > 0);
                ultraFormattedLinkLabelInfo.Visible = !hasServerName;
                ultraButtonTestConnection.Enabled = hasServerName;
                ultraButtonViewLog.Enabled = hasServerName;
                ultraButtonForceSync.Enabled = hasServerName;
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Tests the current editor values first. Only on success does it start the path returned
        /// by GenerateLogFile.
        /// </summary>
        private void ultraButtonViewLog_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                if (TestConnection(false))
                {
                    System.Diagnostics.Process.Start(Database.Instance.GenerateLogFile());
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Resets DatabaseLastTransaction to 0 and persists it with SaveNow before anything else.
        /// It then writes port, password, host and user as Save does, but without checking
        /// m_initialized, asking for confirmation, or refreshing remote data. Reconnect runs only
        /// when the host is non-empty and the test succeeds. Errors are shown as critical.
        /// </summary>
        private void ultraButtonForceSync_Click(object sender, EventArgs e)
        {
            try
            {
                ProgramSettings.DatabaseLastTransaction = 0;
                ProgramSettings.SaveNow();

                ProgramSettings.DatabaseServerPort = Convert.ToUInt32(ultraNumericEditorFtpPort.Value);
                ProgramSettings.DatabaseEncryptedPassword = Pribedex.Utilities.Licensing.Encryption.EncryptDecrypt(ultraTextEditorPassword.Text, Utilities.LicenseUtil.SystemKey, true);
                String strUsername = ultraTextEditorUsername.Text.Trim();
                String strServer = ultraTextEditorServer.Text.Trim();
                if ((strServer != ProgramSettings.DatabaseServerName) || (strUsername != ProgramSettings.DatabaseUsername))
                {
                    ProgramSettings.DatabaseUsername = strUsername;
                    ProgramSettings.DatabaseServerName = strServer;
                    ProgramSettings.DatabaseLastTransaction = 0;
                }


                if ((strServer.Length > 0) && (TestConnection(false)))
                {
                    Database.Instance.Reconnect();
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayCriticalError(ex);
            }
        }

        /// <summary>
        /// Detaches handlers wired in InitializeComponent and ignores any exception from doing so.
        /// It then disposes the components container before the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                ultraTextEditorServer.ValueChanged -= new EventHandler(this.ultraTextEditorServer_ValueChanged);
                ultraButtonTestConnection.Click -= new EventHandler(this.ultraButtonTestConnection_Click);
                ultraButtonForceSync.Click -= new EventHandler(this.ultraButtonForceSync_Click);
                this.Load -= new EventHandler(this.ControlDatabaseServer_Load);
            }
            catch { }

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ControlDatabaseServer));
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            this.ultraButtonViewLog = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabelUserName = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabelPassword = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTextEditorUsername = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraTextEditorPassword = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraButtonTestConnection = new Infragistics.Win.Misc.UltraButton();
            this.ultraNumericEditorFtpPort = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabelPort = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTextEditorServer = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraFormattedLinkLabelInfo = new Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel();
            this.ultraLabelServer = new Infragistics.Win.Misc.UltraLabel();
            this.ultraButtonForceSync = new Infragistics.Win.Misc.UltraButton();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorUsername)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorFtpPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorServer)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraButtonViewLog
            // 
            this.ultraButtonViewLog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ultraButtonViewLog.Enabled = false;
            this.ultraButtonViewLog.Location = new System.Drawing.Point(159, 246);
            this.ultraButtonViewLog.Name = "ultraButtonViewLog";
            this.ultraButtonViewLog.Size = new System.Drawing.Size(150, 26);
            this.ultraButtonViewLog.TabIndex = 10;
            this.ultraButtonViewLog.Text = "View Log";
            this.ultraButtonViewLog.Visible = false;
            this.ultraButtonViewLog.Click += new System.EventHandler(this.ultraButtonViewLog_Click);
            // 
            // ultraLabelUserName
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabelUserName.Appearance = appearance1;
            this.ultraLabelUserName.AutoSize = true;
            this.ultraLabelUserName.Location = new System.Drawing.Point(3, 30);
            this.ultraLabelUserName.Name = "ultraLabelUserName";
            this.ultraLabelUserName.Size = new System.Drawing.Size(63, 14);
            this.ultraLabelUserName.TabIndex = 4;
            this.ultraLabelUserName.Text = "&User name:";
            // 
            // ultraLabelPassword
            // 
            appearance2.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabelPassword.Appearance = appearance2;
            this.ultraLabelPassword.AutoSize = true;
            this.ultraLabelPassword.Location = new System.Drawing.Point(3, 54);
            this.ultraLabelPassword.Name = "ultraLabelPassword";
            this.ultraLabelPassword.Size = new System.Drawing.Size(57, 14);
            this.ultraLabelPassword.TabIndex = 6;
            this.ultraLabelPassword.Text = "&Password:";
            // 
            // ultraTextEditorUsername
            // 
            this.ultraTextEditorUsername.Location = new System.Drawing.Point(91, 26);
            this.ultraTextEditorUsername.Name = "ultraTextEditorUsername";
            this.ultraTextEditorUsername.Size = new System.Drawing.Size(161, 21);
            this.ultraTextEditorUsername.TabIndex = 5;
            this.ultraTextEditorUsername.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            // 
            // ultraTextEditorPassword
            // 
            this.ultraTextEditorPassword.Location = new System.Drawing.Point(91, 50);
            this.ultraTextEditorPassword.Name = "ultraTextEditorPassword";
            this.ultraTextEditorPassword.PasswordChar = '●';
            this.ultraTextEditorPassword.Size = new System.Drawing.Size(161, 21);
            this.ultraTextEditorPassword.TabIndex = 7;
            this.ultraTextEditorPassword.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            // 
            // ultraButtonTestConnection
            // 
            this.ultraButtonTestConnection.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ultraButtonTestConnection.Enabled = false;
            this.ultraButtonTestConnection.Location = new System.Drawing.Point(3, 246);
            this.ultraButtonTestConnection.Name = "ultraButtonTestConnection";
            this.ultraButtonTestConnection.Size = new System.Drawing.Size(150, 26);
            this.ultraButtonTestConnection.TabIndex = 9;
            this.ultraButtonTestConnection.Text = "Test Connection";
            this.ultraButtonTestConnection.Click += new System.EventHandler(this.ultraButtonTestConnection_Click);
            // 
            // ultraNumericEditorFtpPort
            // 
            this.ultraNumericEditorFtpPort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraNumericEditorFtpPort.Location = new System.Drawing.Point(413, 2);
            this.ultraNumericEditorFtpPort.MaxValue = 65536;
            this.ultraNumericEditorFtpPort.MinValue = 1;
            this.ultraNumericEditorFtpPort.Name = "ultraNumericEditorFtpPort";
            this.ultraNumericEditorFtpPort.PromptChar = ' ';
            this.ultraNumericEditorFtpPort.Size = new System.Drawing.Size(53, 21);
            this.ultraNumericEditorFtpPort.TabIndex = 3;
            this.ultraNumericEditorFtpPort.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            this.ultraNumericEditorFtpPort.Value = 3306;
            // 
            // ultraLabelPort
            // 
            this.ultraLabelPort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance3.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabelPort.Appearance = appearance3;
            this.ultraLabelPort.AutoSize = true;
            this.ultraLabelPort.Location = new System.Drawing.Point(379, 6);
            this.ultraLabelPort.Name = "ultraLabelPort";
            this.ultraLabelPort.Size = new System.Drawing.Size(28, 14);
            this.ultraLabelPort.TabIndex = 2;
            this.ultraLabelPort.Text = "Port:";
            // 
            // ultraTextEditorServer
            // 
            this.ultraTextEditorServer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraTextEditorServer.Location = new System.Drawing.Point(91, 2);
            this.ultraTextEditorServer.Name = "ultraTextEditorServer";
            this.ultraTextEditorServer.NullText = "Enter the host name or IP address.";
            appearance4.FontData.ItalicAsString = "True";
            appearance4.ForeColor = System.Drawing.Color.Silver;
            this.ultraTextEditorServer.NullTextAppearance = appearance4;
            this.ultraTextEditorServer.Size = new System.Drawing.Size(282, 21);
            this.ultraTextEditorServer.TabIndex = 1;
            this.ultraTextEditorServer.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            this.ultraTextEditorServer.ValueChanged += new System.EventHandler(this.ultraTextEditorServer_ValueChanged);
            // 
            // ultraFormattedLinkLabelInfo
            // 
            this.ultraFormattedLinkLabelInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance5.FontData.BoldAsString = "False";
            appearance5.FontData.ItalicAsString = "False";
            appearance5.FontData.Name = "Microsoft Sans Serif";
            appearance5.FontData.SizeInPoints = 8.25F;
            appearance5.FontData.StrikeoutAsString = "False";
            appearance5.FontData.UnderlineAsString = "False";
            this.ultraFormattedLinkLabelInfo.Appearance = appearance5;
            this.ultraFormattedLinkLabelInfo.Location = new System.Drawing.Point(3, 102);
            this.ultraFormattedLinkLabelInfo.Name = "ultraFormattedLinkLabelInfo";
            this.ultraFormattedLinkLabelInfo.Size = new System.Drawing.Size(455, 86);
            this.ultraFormattedLinkLabelInfo.TabIndex = 8;
            this.ultraFormattedLinkLabelInfo.TabStop = true;
            this.ultraFormattedLinkLabelInfo.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            this.ultraFormattedLinkLabelInfo.Value = resources.GetString("ultraFormattedLinkLabelInfo.Value");
            this.ultraFormattedLinkLabelInfo.Visible = false;
            // 
            // ultraLabelServer
            // 
            appearance6.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabelServer.Appearance = appearance6;
            this.ultraLabelServer.AutoSize = true;
            this.ultraLabelServer.Location = new System.Drawing.Point(3, 6);
            this.ultraLabelServer.Name = "ultraLabelServer";
            this.ultraLabelServer.Size = new System.Drawing.Size(31, 14);
            this.ultraLabelServer.TabIndex = 0;
            this.ultraLabelServer.Text = "Host:";
            // 
            // ultraButtonForceSync
            // 
            this.ultraButtonForceSync.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ultraButtonForceSync.Enabled = false;
            this.ultraButtonForceSync.Location = new System.Drawing.Point(315, 246);
            this.ultraButtonForceSync.Name = "ultraButtonForceSync";
            this.ultraButtonForceSync.Size = new System.Drawing.Size(150, 26);
            this.ultraButtonForceSync.TabIndex = 11;
            this.ultraButtonForceSync.Text = "Sync Now";
            this.ultraButtonForceSync.Visible = false;
            this.ultraButtonForceSync.Click += new System.EventHandler(this.ultraButtonForceSync_Click);
            // 
            // ControlDatabaseServer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.ultraButtonForceSync);
            this.Controls.Add(this.ultraButtonViewLog);
            this.Controls.Add(this.ultraLabelUserName);
            this.Controls.Add(this.ultraLabelPassword);
            this.Controls.Add(this.ultraTextEditorUsername);
            this.Controls.Add(this.ultraTextEditorPassword);
            this.Controls.Add(this.ultraButtonTestConnection);
            this.Controls.Add(this.ultraNumericEditorFtpPort);
            this.Controls.Add(this.ultraLabelPort);
            this.Controls.Add(this.ultraFormattedLinkLabelInfo);
            this.Controls.Add(this.ultraLabelServer);
            this.Controls.Add(this.ultraTextEditorServer);
            this.Name = "ControlDatabaseServer";
            this.Size = new System.Drawing.Size(469, 272);
            this.Load += new System.EventHandler(this.ControlDatabaseServer_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorUsername)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorFtpPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorServer)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
