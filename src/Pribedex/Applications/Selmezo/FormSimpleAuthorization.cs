/*
 * A dialog that opens an authorization URL in the browser when it loads, then collects the code
 * the user copies back from the web page. The constructor stores the URL, which the load, copy and
 * paste handlers all read later. The caller reads the code through AuthorizationCode. The OK
 * button stays disabled until the code box holds text, and only OK ends the dialog with
 * DialogResult.OK, so callers should check that result before reading the code.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Web;

using Infragistics.Win;


namespace Pribedex.Applications.Selmezo
{
	public class FormSimpleAuthorization : LocalizableForm 
	{
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditorCode;
        private Infragistics.Win.Misc.UltraLabel ultraLabelAuthorizationCode;
        private System.Windows.Forms.PictureBox pictureBox2;
        private Infragistics.Win.Misc.UltraLabel ultraLabelPasteCode;
        private Infragistics.Win.Misc.UltraButton ultraButtonCancel;
        private Infragistics.Win.Misc.UltraButton ultraButtonClose;
        private Infragistics.Win.Misc.UltraButton ultraButtonPasteCode;
        private Infragistics.Win.Misc.UltraButton ultraButtonCopyURL;
        private Infragistics.Win.Misc.UltraLabel ultraLabelTroubleshooting;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox;

        /// <summary>
        /// Returns the editor text exactly as entered, untrimmed, so whitespace pasted with the
        /// code is kept.
        /// </summary>
        public string AuthorizationCode
        {
            get
            {
                return ultraTextEditorCode.Text;
            }
        }

        private string m_url = "";

		public FormSimpleAuthorization(string url)
		{
            InitializeComponent();
            InitializeStrings();

            // Assigned before the form can be shown, so the Load handler always opens the URL
            // passed in here rather than the empty default.
            m_url = url;
		}

        protected override void InitializeStrings()
        {
            // When the string resources are not initialized, the English texts set in
            // InitializeComponent stay in place.
            if (SR.IsInitialized)
            {
                ultraButtonCopyURL.Text = SR.GetString("COPY_URL");
                ultraLabelTroubleshooting.Text = SR.GetString("IF_THE_WEB_PAGE_DOESNT_OPEN");
                ultraButtonCancel.Text = SR.GetString("CANCEL");
                ultraButtonPasteCode.Text = SR.GetString("PASTE_CODE");
                ultraButtonClose.Text = SR.GetString("OK");
                ultraLabelAuthorizationCode.Text = SR.GetString("AUTHORIZATION_CODE_LABEL");
                ultraLabelPasteCode.Text = SR.GetString("AFTER_THE_ALLOW_ACCESS_BUTTON_HAS_BEEN_CLICKED");
                this.Text = SR.GetString("AUTHORIZATION_REQUIRED");
            }
        }

        /// <summary>
        /// Fallback for when the browser did not open: puts the URL on the clipboard and tells the
        /// user to paste it into a browser; any clipboard failure is reported instead of thrown.
        /// </summary>
        private void ultraButtonCopyURL_Click(object sender, System.EventArgs e)
        {
            try
            {
                System.Windows.Forms.Clipboard.SetText(m_url);

                FormMessageBox.Show(SR.GetString("THE_URL_HAS_BEEN_COPIED_PLEASE_OPEN_A_WEB_BROWSER"),
                    SR.GetString("URL_COPIED"),
                    MessageBoxButtons.OK);
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        private void ultraButtonPasteCode_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Non-text clipboard content is ignored silently, leaving the code box unchanged.
                if (System.Windows.Forms.Clipboard.ContainsText())
                {
                    string sText = System.Windows.Forms.Clipboard.GetText();

                    // If the clipboard still holds the URL copied by the other button, the user
                    // has not yet copied the code, so instructions are shown and the URL is not
                    // put in the code box.
                    if (sText == m_url)
                    {
                        FormMessageBox.Show(SR.GetString("PASTE_THE_URL_INTO_YOUR_WEB_BROWSER"),
                            SR.GetString("INSTRUCTIONS"), MessageBoxButtons.OK);
                    }
                    else
                    {
                        ultraTextEditorCode.Text = sText;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        private void FormSimpleAuthorization_Load(object sender, EventArgs e)
        {
            try
            {
                // Paste Code is AutoSize, so its width follows the localized text; its right edge
                // is pinned to OK's right edge and the editor is shrunk to leave a 4-pixel gap.
                // Example: OK right is 431 + 85 = 516, a 73-wide button gets left 443, and the
                // editor width becomes 443 - 4 - 13 = 426.
                ultraButtonPasteCode.Left = ultraButtonClose.Right - ultraButtonPasteCode.Width;
                ultraTextEditorCode.Width = (ultraButtonPasteCode.Left - 4 - ultraTextEditorCode.Left);

                // A failure to open the page is reported but leaves the dialog open, so Copy URL
                // is still available.
                Utilities.OpenWebPage(m_url);
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        private void ultraTextEditorCode_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                //Enable the OK button only if the authorization code contains some text
                ultraButtonClose.Enabled = ultraTextEditorCode.Text.Length > 0;
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// The designer gives this button DialogResult.Cancel, so the dialog ends with Cancel.
        /// </summary>
        private void ultraButtonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void ultraButtonClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            try
            {
                // The handlers are unhooked inside a catch-all so that a failure here cannot stop
                // the container and base disposal below.
                ultraButtonCopyURL.Click -= new EventHandler(this.ultraButtonCopyURL_Click);
                ultraButtonPasteCode.Click -= new EventHandler(this.ultraButtonPasteCode_Click);
                ultraTextEditorCode.ValueChanged -= new EventHandler(this.ultraTextEditorCode_ValueChanged);
                this.Load -= new System.EventHandler(this.FormSimpleAuthorization_Load);
            }
            catch { }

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
			Infragistics.Win.Appearance ultraLabelTroubleshooting_Appearance = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance ultraLabelAuthorizationCode_Appearance = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance ultraLabelPasteCode_Appearance = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSimpleAuthorization));
            this.ultraButtonCopyURL = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabelTroubleshooting = new Infragistics.Win.Misc.UltraLabel();
            this.ultraButtonCancel = new Infragistics.Win.Misc.UltraButton();
            this.ultraButtonPasteCode = new Infragistics.Win.Misc.UltraButton();
            this.ultraButtonClose = new Infragistics.Win.Misc.UltraButton();
            this.ultraTextEditorCode = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabelAuthorizationCode = new Infragistics.Win.Misc.UltraLabel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.ultraLabelPasteCode = new Infragistics.Win.Misc.UltraLabel();
            this.ultraGroupBox = new Infragistics.Win.Misc.UltraGroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox)).BeginInit();
            this.ultraGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraButtonCopyURL
            // 
            this.ultraButtonCopyURL.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ultraButtonCopyURL.Location = new System.Drawing.Point(12, 218);
            this.ultraButtonCopyURL.Name = "ultraButtonCopyURL";
            this.ultraButtonCopyURL.Size = new System.Drawing.Size(120, 24);
            this.ultraButtonCopyURL.TabIndex = 5;
            this.ultraButtonCopyURL.Text = "Copy URL";
            this.ultraButtonCopyURL.Click += new System.EventHandler(this.ultraButtonCopyURL_Click);
            // 
            // ultraLabelTroubleshooting
            // 
            this.ultraLabelTroubleshooting.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            ultraLabelTroubleshooting_Appearance.BackColor = System.Drawing.Color.Transparent;
            ultraLabelTroubleshooting_Appearance.ImageVAlign = Infragistics.Win.VAlign.Top;
            this.ultraLabelTroubleshooting.Appearance = ultraLabelTroubleshooting_Appearance;
            this.ultraLabelTroubleshooting.Location = new System.Drawing.Point(13, 148);
            this.ultraLabelTroubleshooting.Name = "ultraLabelTroubleshooting";
            this.ultraLabelTroubleshooting.Size = new System.Drawing.Size(503, 51);
            this.ultraLabelTroubleshooting.TabIndex = 4;
            this.ultraLabelTroubleshooting.Text = "If the web page doesn\'t open, click the \"Copy URL\" button and paste into the addre" +
                "ss bar of your web browser.";
            // 
            // ultraButtonCancel
            // 
            this.ultraButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ultraButtonCancel.Location = new System.Drawing.Point(340, 218);
            this.ultraButtonCancel.Name = "ultraButtonCancel";
            this.ultraButtonCancel.Size = new System.Drawing.Size(85, 24);
            this.ultraButtonCancel.TabIndex = 7;
            this.ultraButtonCancel.Text = "Cancel";
            this.ultraButtonCancel.Click += new System.EventHandler(this.ultraButtonCancel_Click);
            // 
            // ultraButtonPasteCode
            // 
            this.ultraButtonPasteCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraButtonPasteCode.AutoSize = true;
            this.ultraButtonPasteCode.Location = new System.Drawing.Point(443, 93);
            this.ultraButtonPasteCode.Name = "ultraButtonPasteCode";
            this.ultraButtonPasteCode.Size = new System.Drawing.Size(73, 24);
            this.ultraButtonPasteCode.TabIndex = 3;
            this.ultraButtonPasteCode.Text = "Paste Code";
            this.ultraButtonPasteCode.Click += new System.EventHandler(this.ultraButtonPasteCode_Click);
            // 
            // ultraButtonClose
            // 
            this.ultraButtonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraButtonClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ultraButtonClose.Enabled = false;
            this.ultraButtonClose.Location = new System.Drawing.Point(431, 218);
            this.ultraButtonClose.Name = "ultraButtonClose";
            this.ultraButtonClose.Size = new System.Drawing.Size(85, 24);
            this.ultraButtonClose.TabIndex = 8;
            this.ultraButtonClose.Text = "OK";
            this.ultraButtonClose.Click += new System.EventHandler(this.ultraButtonClose_Click);
            // 
            // ultraTextEditorCode
            // 
            this.ultraTextEditorCode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraTextEditorCode.Location = new System.Drawing.Point(13, 94);
            this.ultraTextEditorCode.Name = "ultraTextEditorCode";
            this.ultraTextEditorCode.Size = new System.Drawing.Size(424, 21);
            this.ultraTextEditorCode.TabIndex = 2;
            this.ultraTextEditorCode.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            this.ultraTextEditorCode.ValueChanged += new System.EventHandler(this.ultraTextEditorCode_ValueChanged);
            // 
            // ultraLabelAuthorizationCode
            // 
            ultraLabelAuthorizationCode_Appearance.BackColor = System.Drawing.Color.Transparent;
            ultraLabelAuthorizationCode_Appearance.FontData.BoldAsString = "True";
            this.ultraLabelAuthorizationCode.Appearance = ultraLabelAuthorizationCode_Appearance;
            this.ultraLabelAuthorizationCode.AutoSize = true;
            this.ultraLabelAuthorizationCode.Location = new System.Drawing.Point(13, 78);
            this.ultraLabelAuthorizationCode.Name = "ultraLabelAuthorizationCode";
            this.ultraLabelAuthorizationCode.Size = new System.Drawing.Size(108, 14);
            this.ultraLabelAuthorizationCode.TabIndex = 1;
            this.ultraLabelAuthorizationCode.Text = "Authorization Code:";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = Pribedex.Applications.Selmezo.Properties.Resources.google;
            this.pictureBox2.Location = new System.Drawing.Point(13, 11);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(50, 50);
            this.pictureBox2.TabIndex = 11;
            this.pictureBox2.TabStop = false;
            // 
            // ultraLabelPasteCode
            // 
            this.ultraLabelPasteCode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            ultraLabelPasteCode_Appearance.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabelPasteCode.Appearance = ultraLabelPasteCode_Appearance;
            this.ultraLabelPasteCode.Location = new System.Drawing.Point(69, 11);
            this.ultraLabelPasteCode.Name = "ultraLabelPasteCode";
            this.ultraLabelPasteCode.Size = new System.Drawing.Size(447, 48);
            this.ultraLabelPasteCode.TabIndex = 0;
            this.ultraLabelPasteCode.Text = "After the \"Allow access\" button has been clicked on the web page, copy the code and " +
                "paste it into the box below.";
            // 
            // ultraGroupBox
            // 
            this.ultraGroupBox.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.None;
            this.ultraGroupBox.Controls.Add(this.pictureBox2);
            this.ultraGroupBox.Controls.Add(this.ultraButtonCopyURL);
            this.ultraGroupBox.Controls.Add(this.ultraLabelAuthorizationCode);
            this.ultraGroupBox.Controls.Add(this.ultraTextEditorCode);
            this.ultraGroupBox.Controls.Add(this.ultraButtonClose);
            this.ultraGroupBox.Controls.Add(this.ultraLabelPasteCode);
            this.ultraGroupBox.Controls.Add(this.ultraLabelTroubleshooting);
            this.ultraGroupBox.Controls.Add(this.ultraButtonCancel);
            this.ultraGroupBox.Controls.Add(this.ultraButtonPasteCode);
            this.ultraGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBox.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox.Name = "ultraGroupBox";
            this.ultraGroupBox.Size = new System.Drawing.Size(528, 254);
            this.ultraGroupBox.TabIndex = 0;
            // 
            // FormSimpleAuthorization
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(528, 254);
            this.Controls.Add(this.ultraGroupBox);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSimpleAuthorization";
            this.Text = "Authorization Required";
            this.Load += new System.EventHandler(this.FormSimpleAuthorization_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox)).EndInit();
            this.ultraGroupBox.ResumeLayout(false);
            this.ultraGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
