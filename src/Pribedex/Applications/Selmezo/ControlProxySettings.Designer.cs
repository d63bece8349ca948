namespace Pribedex.Applications.Selmezo
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using Infragistics.Win;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinEditors;
    using System.Net;
    using Pribedex.Utilities.Licensing;
    using Pribedex.Utilities;

    public class ControlProxySettings : LocalizableControl
    {
        #region Member Declarations

        private IContainer components;
        private Panel panelProxySettings;
        private UltraOptionSet ultraOptionSetProxy;
        private UltraLabel ultraLabelUserName;
        private UltraLabel ultraLabelProxyServer;
        private UltraLabel ultraLabelPassword;
        private UltraTextEditor ultraTextEditorProxyServer;
        private UltraTextEditor ultraTextEditorUsername;
        private UltraLabel ultraLabelProxyPort;
        private UltraTextEditor ultraTextEditorPassword;
        private UltraNumericEditor ultraNumericEditorProxyPort;
        private UltraCheckEditor ultraCheckEditorAuthentication;
        private UltraCheckEditor ultraCheckEditorProxy;
        private UltraButton ultraButtonProxyTest;
        private UltraLabel ultraLabelProxyRestart;

        #endregion
        #region Construction and Destruction

        public ControlProxySettings()
        {
            InitializeComponent();
            InitializeStrings();

            ultraCheckEditorProxy.Checked = ProgramSettings.ProxyFlag;
            if (ProgramSettings.ProxyFlag)
            {
                if (ProgramSettings.ProxyUsesIE)
                {
                    ultraOptionSetProxy.CheckedIndex = 0;
                }
                else
                {
                    ultraOptionSetProxy.CheckedIndex = 1;
                    ultraTextEditorProxyServer.Text = ProgramSettings.ProxyServer;
                    ultraNumericEditorProxyPort.Value = ProgramSettings.ProxyPort;
                    ultraCheckEditorAuthentication.Checked = ProgramSettings.ProxyAuthenticationFlag;
                    if (ProgramSettings.ProxyAuthenticationFlag)
                    {
                        ultraTextEditorUsername.Text = ProgramSettings.ProxyUsername;
                        ultraTextEditorPassword.Text = Encryption.EncryptDecrypt(ProgramSettings.ProxyEncryptedPassword, Utilities.LicenseUtil.SystemKey, false);
                    }
                }
            }
        }
        protected override void InitializeStrings()
        {
            if(SR.IsInitialized)
            {
                ultraLabelProxyRestart.Text = SR.GetString("PROXY_CHANGES_MAY_REQUIRE_RESTART");
                ultraOptionSetProxy.Items[0].DisplayText = SR.GetString("USE_IE_PROXY_SETTINGS");
                ultraOptionSetProxy.Items[1].DisplayText = SR.GetString("SPECIFY_A_PROXY_SERVER");
                ultraLabelUserName.Text = SR.GetString("USERNAME_LABEL");
                ultraLabelProxyServer.Text = SR.GetString("SERVER_LABEL");
                ultraLabelPassword.Text = SR.GetString("PASSWORD_LABEL");
                ultraLabelProxyPort.Text = SR.GetString("PORT_LABEL");
                ultraCheckEditorAuthentication.Text = SR.GetString("PROXY_SERVER_REQUIRES_AUTHENTICATION");
                ultraCheckEditorProxy.Text = SR.GetString("USE_A_PROXY_SERVER");
                ultraButtonProxyTest.Text = SR.GetString("TEST_PROXY_SETTINGS");
            }
        }

        public void SaveSettings()
        {
            try
            {
                if (ProgramSettings.ProxyFlag && !ultraCheckEditorProxy.Checked)
                    WebRequest.DefaultWebProxy = null;

                ProgramSettings.ProxyFlag = ultraCheckEditorProxy.Checked;
                ProgramSettings.ProxyUsesIE = (ultraOptionSetProxy.CheckedIndex == 0);
                ProgramSettings.ProxyServer = ultraTextEditorProxyServer.Text.Trim();
                if (ultraNumericEditorProxyPort.Value != null)
                    ProgramSettings.ProxyPort = Convert.ToUInt32(ultraNumericEditorProxyPort.Value);
                else
                    ProgramSettings.ProxyPort = 0;
                ProgramSettings.ProxyAuthenticationFlag = ultraCheckEditorAuthentication.Checked;
                ProgramSettings.ProxyUsername = ultraTextEditorUsername.Text.Trim();
                ProgramSettings.ProxyEncryptedPassword = Encryption.EncryptDecrypt(ultraTextEditorPassword.Text, Utilities.LicenseUtil.SystemKey, true);

                Utilities.MainForm.InitializeProxy();
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw;
            }
        }

        protected override void Dispose(bool disposing) 
        {
            // UnBind events
            try
            {
                ultraOptionSetProxy.ValueChanged -= new System.EventHandler(this.ultraOptionSetProxy_ValueChanged);
                ultraCheckEditorAuthentication.CheckedChanged -= new System.EventHandler(this.ultraCheckEditorAuthentication_CheckedChanged);
                ultraCheckEditorProxy.CheckedChanged -= new System.EventHandler(this.ultraCheckEditorProxy_CheckedChanged);
                ultraButtonProxyTest.Click -= new System.EventHandler(this.ultraButtonProxyTest_Click);
            }
            catch { }


            if (disposing && (components != null)) 
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Helper Methods

        private void UpdateProxyControlEnableState()
        {
            try
            {
                this.ultraButtonProxyTest.Enabled = this.ultraCheckEditorProxy.Checked;
                this.panelProxySettings.Enabled = this.ultraCheckEditorProxy.Checked;
                this.ultraOptionSetProxy.Enabled = this.ultraCheckEditorProxy.Checked;
                this.ultraLabelProxyServer.Enabled = this.ultraCheckEditorProxy.Checked && (this.ultraOptionSetProxy.CheckedIndex == 1);
                this.ultraTextEditorProxyServer.Enabled = this.ultraCheckEditorProxy.Checked && (this.ultraOptionSetProxy.CheckedIndex == 1);
                this.ultraLabelProxyPort.Enabled = this.ultraCheckEditorProxy.Checked && (this.ultraOptionSetProxy.CheckedIndex == 1);
                this.ultraNumericEditorProxyPort.Enabled = this.ultraCheckEditorProxy.Checked && (this.ultraOptionSetProxy.CheckedIndex == 1);
                this.ultraCheckEditorAuthentication.Enabled = this.ultraCheckEditorProxy.Checked && (this.ultraOptionSetProxy.CheckedIndex == 1);
                this.ultraLabelUserName.Enabled = this.ultraCheckEditorProxy.Checked && (this.ultraOptionSetProxy.CheckedIndex == 1 && this.ultraCheckEditorAuthentication.Checked);
                this.ultraTextEditorUsername.Enabled = this.ultraCheckEditorProxy.Checked && (this.ultraOptionSetProxy.CheckedIndex == 1 && this.ultraCheckEditorAuthentication.Checked);
                this.ultraLabelPassword.Enabled = this.ultraCheckEditorProxy.Checked && (this.ultraOptionSetProxy.CheckedIndex == 1 && this.ultraCheckEditorAuthentication.Checked);
                this.ultraTextEditorPassword.Enabled = this.ultraCheckEditorProxy.Checked && (this.ultraOptionSetProxy.CheckedIndex == 1 && this.ultraCheckEditorAuthentication.Checked);

                if (!ultraTextEditorProxyServer.Enabled)
                    ultraTextEditorProxyServer.Text = "";
                if (!ultraNumericEditorProxyPort.Enabled)
                    ultraNumericEditorProxyPort.Value = 80;
                if (!ultraTextEditorUsername.Enabled)
                    ultraTextEditorUsername.Text = "";
                if (!ultraTextEditorPassword.Enabled)
                    ultraTextEditorPassword.Text = "";
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw;
            }

        }
        #endregion
        #region Event Handlers
        private void ultraCheckEditorProxy_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                UpdateProxyControlEnableState();
                if (ultraOptionSetProxy.CheckedIndex < 0)
                    ultraOptionSetProxy.CheckedIndex = 0;
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        private void ultraOptionSetProxy_ValueChanged(object sender, System.EventArgs e)
        {
            UpdateProxyControlEnableState();
        }

        private void ultraCheckEditorAuthentication_CheckedChanged(object sender, System.EventArgs e)
        {
            UpdateProxyControlEnableState();
        }

        private void ultraButtonProxyTest_Click(object sender, System.EventArgs e)
        {
            // Test proxy setting
            try
            {
                using(WebClient wc = new WebClient())
                {
                    if (ultraCheckEditorProxy.Checked)
                    { 
                        if(ultraOptionSetProxy.CheckedIndex == 0)
                        {
                            WebRequest.DefaultWebProxy = WebRequest.GetSystemWebProxy();
                        }
                        else
                        {
                            WebProxy webProxy = new WebProxy();
                            string proxyServer = ultraTextEditorProxyServer.Text.Trim();
                            if (proxyServer.IndexOf("://") < 0)
                                proxyServer = "http://" + proxyServer;
                            webProxy.Address = new Uri(proxyServer + ":" + ultraNumericEditorProxyPort.Value.ToString());
                            if(ultraCheckEditorAuthentication.Checked)
                            {
                                webProxy.Credentials = new NetworkCredential(ultraTextEditorUsername.Text, ultraTextEditorPassword.Text);
                            }
                            WebRequest.DefaultWebProxy = webProxy;
                        }
                    }
                    
                    // Try downloading a tiny little text file
                    string file = System.IO.Path.GetTempFileName();
                    wc.DownloadFile("http://www.calendar-app.example/proxy_test.txt", file);
                    // Delete the file, we don't need it!
                    System.IO.File.Delete(file);

                    FormMessageBox.Show(this, SR.GetString("PROXY_TEST_SUCCESS_MESSAGE"), SR.GetString("PROXY_TEST_SUCCESS_TITLE"),
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                FormMessageBox.Show(this, SR.GetString("PROXY_TEST_FAILED_MESSAGE") + 
                    "\n\n" + SR.GetString("PROXY_TEST_FAILED_ERROR") + "\n" + ex.Message, 
                    SR.GetString("PROXY_TEST_FAILED_TITLE"),
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #endregion
        #region MyRegion

        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();

            this.panelProxySettings = new System.Windows.Forms.Panel();
            this.ultraLabelProxyRestart = new Infragistics.Win.Misc.UltraLabel();
            this.ultraOptionSetProxy = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.ultraLabelUserName = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabelProxyServer = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabelPassword = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTextEditorProxyServer = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraTextEditorUsername = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabelProxyPort = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTextEditorPassword = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraNumericEditorProxyPort = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraCheckEditorAuthentication = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditorProxy = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraButtonProxyTest = new Infragistics.Win.Misc.UltraButton();
            this.panelProxySettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraOptionSetProxy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorProxyServer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorUsername)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorProxyPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorAuthentication)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorProxy)).BeginInit();
            this.SuspendLayout();
            // 
            // panelProxySettings
            // 
            this.panelProxySettings.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.panelProxySettings.BackColor = System.Drawing.Color.Transparent;
            this.panelProxySettings.Controls.Add(this.ultraLabelProxyRestart);
            this.panelProxySettings.Controls.Add(this.ultraOptionSetProxy);
            this.panelProxySettings.Controls.Add(this.ultraLabelUserName);
            this.panelProxySettings.Controls.Add(this.ultraLabelProxyServer);
            this.panelProxySettings.Controls.Add(this.ultraLabelPassword);
            this.panelProxySettings.Controls.Add(this.ultraTextEditorProxyServer);
            this.panelProxySettings.Controls.Add(this.ultraTextEditorUsername);
            this.panelProxySettings.Controls.Add(this.ultraLabelProxyPort);
            this.panelProxySettings.Controls.Add(this.ultraTextEditorPassword);
            this.panelProxySettings.Controls.Add(this.ultraNumericEditorProxyPort);
            this.panelProxySettings.Controls.Add(this.ultraCheckEditorAuthentication);
            this.panelProxySettings.Enabled = false;
            this.panelProxySettings.Location = new System.Drawing.Point(3, 29);
            this.panelProxySettings.Name = "panelProxySettings";
            this.panelProxySettings.Size = new System.Drawing.Size(438, 232);
            this.panelProxySettings.TabIndex = 20;
            // 
            // ultraLabelProxyRestart
            // 
            this.ultraLabelProxyRestart.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            appearance3.BackColor = System.Drawing.Color.Transparent;
            appearance3.TextVAlignAsString = "Bottom";
            this.ultraLabelProxyRestart.Appearance = appearance3;
            this.ultraLabelProxyRestart.Location = new System.Drawing.Point(0, 189);
            this.ultraLabelProxyRestart.Name = "ultraLabelProxyRestart";
            this.ultraLabelProxyRestart.Padding = new System.Drawing.Size(3, 0);
            this.ultraLabelProxyRestart.Size = new System.Drawing.Size(438, 41);
            this.ultraLabelProxyRestart.TabIndex = 21;
            this.ultraLabelProxyRestart.Text = "Changes to your proxy settings may require SelmeZo to be restarted to take effe" +
    "ct.";
            // 
            // ultraOptionSetProxy
            // 
            this.ultraOptionSetProxy.BackColor = System.Drawing.Color.Transparent;
            this.ultraOptionSetProxy.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraOptionSetProxy.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraOptionSetProxy.Enabled = false;
            valueListItem1.DataValue = "Use Microsoft Internet Exporer proxy settings";
            valueListItem2.DataValue = "Specify a proxy server";
            this.ultraOptionSetProxy.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.ultraOptionSetProxy.ItemSpacingVertical = 12;
            this.ultraOptionSetProxy.Location = new System.Drawing.Point(15, 3);
            this.ultraOptionSetProxy.Name = "ultraOptionSetProxy";
            this.ultraOptionSetProxy.Size = new System.Drawing.Size(415, 59);
            this.ultraOptionSetProxy.TabIndex = 4;
            this.ultraOptionSetProxy.ValueChanged += new System.EventHandler(this.ultraOptionSetProxy_ValueChanged);
            // 
            // ultraLabelUserName
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabelUserName.Appearance = appearance1;
            this.ultraLabelUserName.AutoSize = true;
            this.ultraLabelUserName.Enabled = false;
            this.ultraLabelUserName.Location = new System.Drawing.Point(18, 140);
            this.ultraLabelUserName.Name = "ultraLabelUserName";
            this.ultraLabelUserName.Size = new System.Drawing.Size(63, 14);
            this.ultraLabelUserName.TabIndex = 14;
            this.ultraLabelUserName.Text = "User name:";
            // 
            // ultraLabelProxyServer
            // 
            appearance2.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabelProxyServer.Appearance = appearance2;
            this.ultraLabelProxyServer.AutoSize = true;
            this.ultraLabelProxyServer.Enabled = false;
            this.ultraLabelProxyServer.Location = new System.Drawing.Point(15, 68);
            this.ultraLabelProxyServer.Name = "ultraLabelProxyServer";
            this.ultraLabelProxyServer.Size = new System.Drawing.Size(41, 14);
            this.ultraLabelProxyServer.TabIndex = 9;
            this.ultraLabelProxyServer.Text = "Server:";
            // 
            // ultraLabelPassword
            // 
            appearance4.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabelPassword.Appearance = appearance4;
            this.ultraLabelPassword.AutoSize = true;
            this.ultraLabelPassword.Enabled = false;
            this.ultraLabelPassword.Location = new System.Drawing.Point(18, 167);
            this.ultraLabelPassword.Name = "ultraLabelPassword";
            this.ultraLabelPassword.Size = new System.Drawing.Size(57, 14);
            this.ultraLabelPassword.TabIndex = 15;
            this.ultraLabelPassword.Text = "Password:";
            // 
            // ultraTextEditorProxyServer
            // 
            this.ultraTextEditorProxyServer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraTextEditorProxyServer.Enabled = false;
            this.ultraTextEditorProxyServer.Location = new System.Drawing.Point(112, 64);
            this.ultraTextEditorProxyServer.Name = "ultraTextEditorProxyServer";
            this.ultraTextEditorProxyServer.Nullable = false;
            this.ultraTextEditorProxyServer.Size = new System.Drawing.Size(189, 21);
            this.ultraTextEditorProxyServer.TabIndex = 10;
            this.ultraTextEditorProxyServer.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            // 
            // ultraTextEditorUsername
            // 
            this.ultraTextEditorUsername.Enabled = false;
            this.ultraTextEditorUsername.Location = new System.Drawing.Point(112, 135);
            this.ultraTextEditorUsername.Name = "ultraTextEditorUsername";
            this.ultraTextEditorUsername.Nullable = false;
            this.ultraTextEditorUsername.Size = new System.Drawing.Size(152, 21);
            this.ultraTextEditorUsername.TabIndex = 16;
            this.ultraTextEditorUsername.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            // 
            // ultraLabelProxyPort
            // 
            this.ultraLabelProxyPort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance5.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabelProxyPort.Appearance = appearance5;
            this.ultraLabelProxyPort.AutoSize = true;
            this.ultraLabelProxyPort.Enabled = false;
            this.ultraLabelProxyPort.Location = new System.Drawing.Point(316, 68);
            this.ultraLabelProxyPort.Name = "ultraLabelProxyPort";
            this.ultraLabelProxyPort.Size = new System.Drawing.Size(28, 14);
            this.ultraLabelProxyPort.TabIndex = 11;
            this.ultraLabelProxyPort.Text = "Port:";
            // 
            // ultraTextEditorPassword
            // 
            this.ultraTextEditorPassword.Enabled = false;
            this.ultraTextEditorPassword.Location = new System.Drawing.Point(112, 162);
            this.ultraTextEditorPassword.Name = "ultraTextEditorPassword";
            this.ultraTextEditorPassword.Nullable = false;
            this.ultraTextEditorPassword.PasswordChar = '●';
            this.ultraTextEditorPassword.Size = new System.Drawing.Size(152, 21);
            this.ultraTextEditorPassword.TabIndex = 17;
            this.ultraTextEditorPassword.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            // 
            // ultraNumericEditorProxyPort
            // 
            this.ultraNumericEditorProxyPort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraNumericEditorProxyPort.Enabled = false;
            this.ultraNumericEditorProxyPort.Location = new System.Drawing.Point(370, 64);
            this.ultraNumericEditorProxyPort.MaxValue = ((object)(65536));
            this.ultraNumericEditorProxyPort.MinValue = ((object)(1));
            this.ultraNumericEditorProxyPort.Name = "ultraNumericEditorProxyPort";
            this.ultraNumericEditorProxyPort.NullText = "0";
            this.ultraNumericEditorProxyPort.PromptChar = ' ';
            this.ultraNumericEditorProxyPort.Size = new System.Drawing.Size(67, 21);
            this.ultraNumericEditorProxyPort.TabIndex = 12;
            this.ultraNumericEditorProxyPort.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            this.ultraNumericEditorProxyPort.Value = ((object)(80));
            // 
            // ultraCheckEditorAuthentication
            // 
            appearance8.BackColor = System.Drawing.Color.Transparent;
            this.ultraCheckEditorAuthentication.Appearance = appearance8;
            this.ultraCheckEditorAuthentication.AutoSize = true;
            this.ultraCheckEditorAuthentication.BackColor = System.Drawing.Color.Transparent;
            this.ultraCheckEditorAuthentication.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraCheckEditorAuthentication.Enabled = false;
            this.ultraCheckEditorAuthentication.Location = new System.Drawing.Point(15, 109);
            this.ultraCheckEditorAuthentication.Name = "ultraCheckEditorAuthentication";
            this.ultraCheckEditorAuthentication.Size = new System.Drawing.Size(202, 17);
            this.ultraCheckEditorAuthentication.TabIndex = 13;
            this.ultraCheckEditorAuthentication.Text = "Proxy server requires authentication";
            this.ultraCheckEditorAuthentication.CheckedChanged += new System.EventHandler(this.ultraCheckEditorAuthentication_CheckedChanged);
            // 
            // ultraCheckEditorProxy
            // 
            appearance9.BackColor = System.Drawing.Color.Transparent;
            this.ultraCheckEditorProxy.Appearance = appearance9;
            this.ultraCheckEditorProxy.AutoSize = true;
            this.ultraCheckEditorProxy.BackColor = System.Drawing.Color.Transparent;
            this.ultraCheckEditorProxy.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraCheckEditorProxy.Location = new System.Drawing.Point(7, 6);
            this.ultraCheckEditorProxy.Name = "ultraCheckEditorProxy";
            this.ultraCheckEditorProxy.Size = new System.Drawing.Size(125, 17);
            this.ultraCheckEditorProxy.TabIndex = 19;
            this.ultraCheckEditorProxy.Text = "Use a proxy server...";
            this.ultraCheckEditorProxy.CheckedChanged += new System.EventHandler(this.ultraCheckEditorProxy_CheckedChanged);
            // 
            // ultraButtonProxyTest
            // 
            this.ultraButtonProxyTest.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ultraButtonProxyTest.AutoSize = true;
            this.ultraButtonProxyTest.Enabled = false;
            this.ultraButtonProxyTest.Location = new System.Drawing.Point(7, 265);
            this.ultraButtonProxyTest.MinimumSize = new System.Drawing.Size(0, 26);
            this.ultraButtonProxyTest.Name = "ultraButtonProxyTest";
            this.ultraButtonProxyTest.Size = new System.Drawing.Size(112, 26);
            this.ultraButtonProxyTest.TabIndex = 18;
            this.ultraButtonProxyTest.Text = "Test Proxy Settings";
            this.ultraButtonProxyTest.Click += new System.EventHandler(this.ultraButtonProxyTest_Click);
            // 
            // ControlProxySettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.ultraButtonProxyTest);
            this.Controls.Add(this.panelProxySettings);
            this.Controls.Add(this.ultraCheckEditorProxy);
            this.Name = "ControlProxySettings";
            this.Size = new System.Drawing.Size(450, 293);
            this.panelProxySettings.ResumeLayout(false);
            this.panelProxySettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraOptionSetProxy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorProxyServer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorUsername)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorProxyPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorAuthentication)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorProxy)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }

}
