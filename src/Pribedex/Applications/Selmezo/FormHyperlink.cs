/*
 * Windows Forms dialog that serves the HTML editor's IHyperlinkDialog. The editor sets Element,
 * which stores the original link and fills the URL and display-text boxes. The editor then shows
 * the dialog through IDialog.ShowDialog and reads Element back as a new HyperlinkElement built
 * from the edited text. The "•••" button on the URL box picks a local file. The Remove Link button
 * sets RemoveLink and, since its DialogResult is OK, also closes the dialog. On load, the text
 * boxes are realigned after the localized labels.
 */
namespace Pribedex.Applications.Selmezo
{
    using Infragistics.Win;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinEditors;
    using SpiceLogic.HtmlEditorControl.Domain.BOs.Entities;
    using SpiceLogic.HtmlEditorControl.Domain.Dialogs;
    using SpiceLogic.HtmlEditorControl.FrameworkExtensions;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    public partial class FormHyperlink : LocalizableForm, IHyperlinkDialog, IDialog, IDisposable
    {
        /// <summary>
        /// Set only by the Remove Link button. Because that button also returns OK, callers must
        /// check RemoveLink to tell removal apart from a normal OK.
        /// </summary>
        private bool m_removeLink;
        /// <summary>The link element being edited, as the editor gave it.</summary>
        private HyperlinkElement m_originalElement;
        private IContainer components;
        private UltraGroupBox ultraGroupBoxMain;
        private UltraLabel ultraLabelFileOrWebPage;
        private UltraLabel ultraLabelDisplayText;
        private UltraButton ultraButtonRemoveLink;
        private UltraButton ultraButtonOK;
        private UltraButton ultraButtonCancel;
        private UltraTextEditor ultraTextEditorDisplayText;
        private UltraTextEditor ultraTextEditorURL;

        public FormHyperlink()
        {
            this.InitializeComponent();
            this.InitializeStrings();
        }

        protected override void InitializeStrings()
        {
            // When SR is not initialized, the English texts set by InitializeComponent stay in
            // place.
            if (SR.IsInitialized)
            {
                this.ultraButtonRemoveLink.Text = SR.GetString("REMOVE_LINK");
                this.ultraButtonOK.Text = SR.GetString("OK");
                this.ultraButtonCancel.Text = SR.GetString("CANCEL");
                this.ultraLabelFileOrWebPage.Text = SR.GetString("FILE_OR_WEB_PAGE");
                this.ultraLabelDisplayText.Text = SR.GetString("DISPLAY_TEXT_LABEL");
                this.Text = SR.GetString("HYPERLINK_EDITOR");
            }
        }

        private void ultraTextEditorURL_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            try
            {
                OpenFileDialog dialog = new OpenFileDialog();
                dialog.CheckFileExists = true;
                dialog.CheckPathExists = true;
                dialog.Multiselect = false;
                dialog.Title = SR.GetString("SELECT_A_FILE");
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    FileInfo info = new FileInfo(dialog.FileName);
                    // The existence check is repeated on the chosen path before the boxes are
                    // filled.
                    if (info.Exists)
                    {
                        this.ultraTextEditorURL.Text = dialog.FileName;
                        // Fills the display text only when it is empty, using the file name with
                        // extension but without its directory. Text the user already typed is
                        // kept.
                        if (this.ultraTextEditorDisplayText.Text.Length == 0)
                        {
                            this.ultraTextEditorDisplayText.Text = info.Name;
                        }
                    }
                }
                dialog.Dispose();
            }
            catch (Exception exception)
            {
                ErrorHandler.DisplayError(exception);
            }
        }

        public HyperlinkElement Element
        {
            get
            {
                // Element must have been set before it is read, since ReadUI copies fields from
                // m_originalElement.
                return this.ReadUI();
            }
            set
            {
                this.m_originalElement = value;
                this.UpdateUI();
            }
        }

        public bool IsLocalResourceSelectionDisabled { get; set; }

        public bool RemoveLink
        {
            get
            {
                return this.m_removeLink;
            }
            set
            {
            }
        }

        private HyperlinkElement ReadUI()
        {
            HyperlinkElement element = new HyperlinkElement();
            // Attributes the dialog does not edit are carried over from the original, so editing a
            // link keeps its active HTML element, style, class, name, id and onclick script.
            element.TheActiveHTMLElement = this.m_originalElement.TheActiveHTMLElement;
            element.CSSStyle = this.m_originalElement.CSSStyle;
            element.CSSClassName = this.m_originalElement.CSSClassName;
            element.Name = this.m_originalElement.Name;
            element.ID = this.m_originalElement.ID;
            element.OnClickJavascript = this.m_originalElement.OnClickJavascript;
            element.HrefUrl = this.ultraTextEditorURL.Text.Trim();
            // The title shares the trimmed URL text with HrefUrl.
            element.Title = this.ultraTextEditorURL.Text.Trim();
            // With no display text, the link shows its own URL.
            if (this.ultraTextEditorDisplayText.Text.Length == 0)
            {
                element.InnerHtml = this.ultraTextEditorURL.Text.Trim();
            }
            else
            {
                element.InnerHtml = this.ultraTextEditorDisplayText.Text.Trim();
            }
            element.InnerHtml = HtmlToText.ConvertHtmlToText(element.InnerHtml);
            element.Target = "_blank";
            return element;
        }

        private void UpdateUI()
        {
            // Remove Link only appears when the original already has an href, meaning an existing
            // link is being edited.
            this.ultraButtonRemoveLink.Visible = this.m_originalElement.HrefUrl != null;
            this.ultraTextEditorURL.Text = this.m_originalElement.HrefUrl;
            if (!string.IsNullOrEmpty(this.m_originalElement.InnerHtml))
            {
                this.ultraTextEditorDisplayText.Text = HtmlToText.ConvertHtmlToText(this.m_originalElement.InnerHtml).Trim();
            }
            else
            {
                this.ultraTextEditorDisplayText.Text = "";
            }
        }

        private void ultraButtonRemoveLink_Click(object sender, EventArgs e)
        {
            this.m_removeLink = true;
        }

        private void FormHyperlink_Load(object sender, EventArgs e)
        {
            try
            {
                // The text boxes start 4 px right of the wider label and stretch to Cancel's right
                // edge. With the designer values, the labels end at 103 and 78, giving 107. Cancel
                // ends at 565, giving a width of 458. Localized label text can change these
                // numbers, which is why this runs on load.
                int num = Utilities.Max(new int[] { this.ultraLabelDisplayText.Right, this.ultraLabelFileOrWebPage.Right }) + 4;
                this.ultraTextEditorURL.Left = num;
                this.ultraTextEditorURL.Width = this.ultraButtonCancel.Right - num;
                this.ultraTextEditorDisplayText.Left = num;
                this.ultraTextEditorDisplayText.Width = this.ultraButtonCancel.Right - num;
                // The auto-sized width is saved before AutoSize is turned off and restored
                // afterwards, so the button keeps the width fitted to its text while taking OK's
                // top and height. It sits 6 px left of OK.
                int width = this.ultraButtonRemoveLink.Width;
                this.ultraButtonRemoveLink.Left = this.ultraButtonOK.Left - this.ultraButtonRemoveLink.Width - 6;
                this.ultraButtonRemoveLink.AutoSize = false;
                this.ultraButtonRemoveLink.Top = this.ultraButtonOK.Top;
                this.ultraButtonRemoveLink.Height = this.ultraButtonOK.Height;
                this.ultraButtonRemoveLink.Width = width;
            }
            catch (Exception exception)
            {
                ErrorHandler.DisplayError(exception);
            }
        }

        private void FormHyperlink_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so Escape reaches this form-level handler even while a text box
            // has focus.
            if (e.KeyCode == Keys.Escape)
            {
                base.DialogResult = DialogResult.Cancel;
                base.Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            try
            {
                // Any exception while detaching handlers is ignored, so the rest of Dispose still
                // runs.
                this.ultraButtonRemoveLink.Click -= new EventHandler(this.ultraButtonRemoveLink_Click);
                this.ultraTextEditorURL.EditorButtonClick -= new EditorButtonEventHandler(this.ultraTextEditorURL_EditorButtonClick);
                base.Load -= new EventHandler(this.FormHyperlink_Load);
            }
            catch
            {
            }
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The Remove Link button's DialogResult of OK makes a click both set the
        /// flag and close the form.
        /// </summary>
        private void InitializeComponent()
        {
            EditorButton button = new EditorButton();
            Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormHyperlink));
            this.ultraGroupBoxMain = new UltraGroupBox();
            this.ultraButtonRemoveLink = new UltraButton();
            this.ultraTextEditorURL = new UltraTextEditor();
            this.ultraButtonOK = new UltraButton();
            this.ultraTextEditorDisplayText = new UltraTextEditor();
            this.ultraButtonCancel = new UltraButton();
            this.ultraLabelFileOrWebPage = new UltraLabel();
            this.ultraLabelDisplayText = new UltraLabel();
            this.ultraGroupBoxMain.BeginInit();
            this.ultraGroupBoxMain.SuspendLayout();
            this.ultraTextEditorURL.BeginInit();
            this.ultraTextEditorDisplayText.BeginInit();
            base.SuspendLayout();
            this.ultraGroupBoxMain.BorderStyle = GroupBoxBorderStyle.HeaderInOfficeCompatiblePosition;
            this.ultraGroupBoxMain.Controls.Add(this.ultraButtonRemoveLink);
            this.ultraGroupBoxMain.Controls.Add(this.ultraTextEditorURL);
            this.ultraGroupBoxMain.Controls.Add(this.ultraButtonOK);
            this.ultraGroupBoxMain.Controls.Add(this.ultraTextEditorDisplayText);
            this.ultraGroupBoxMain.Controls.Add(this.ultraButtonCancel);
            this.ultraGroupBoxMain.Controls.Add(this.ultraLabelFileOrWebPage);
            this.ultraGroupBoxMain.Controls.Add(this.ultraLabelDisplayText);
            this.ultraGroupBoxMain.Dock = DockStyle.Fill;
            this.ultraGroupBoxMain.Location = new Point(0, 0);
            this.ultraGroupBoxMain.Name = "ultraGroupBoxMain";
            this.ultraGroupBoxMain.Size = new Size(0x241, 0x72);
            this.ultraGroupBoxMain.TabIndex = 0;
            this.ultraButtonRemoveLink.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.ultraButtonRemoveLink.AutoSize = true;
            this.ultraButtonRemoveLink.DialogResult = DialogResult.OK;
            this.ultraButtonRemoveLink.Location = new Point(0x12f, 0x4e);
            this.ultraButtonRemoveLink.Name = "ultraButtonRemoveLink";
            this.ultraButtonRemoveLink.Size = new Size(80, 0x18);
            this.ultraButtonRemoveLink.TabIndex = 4;
            this.ultraButtonRemoveLink.Text = "Remove Link";
            this.ultraButtonRemoveLink.Click += new EventHandler(this.ultraButtonRemoveLink_Click);
            this.ultraTextEditorURL.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            appearance.TextHAlignAsString = "Center";
            button.Appearance = appearance;
            button.Text = "•••";
            this.ultraTextEditorURL.ButtonsRight.Add(button);
            this.ultraTextEditorURL.Location = new Point(110, 12);
            this.ultraTextEditorURL.Name = "ultraTextEditorURL";
            this.ultraTextEditorURL.Size = new Size(0x1c7, 0x15);
            this.ultraTextEditorURL.TabIndex = 1;
            this.ultraTextEditorURL.TextRenderingMode = TextRenderingMode.GDIPlus;
            this.ultraTextEditorURL.EditorButtonClick += new EditorButtonEventHandler(this.ultraTextEditorURL_EditorButtonClick);
            this.ultraButtonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.ultraButtonOK.DialogResult = DialogResult.OK;
            this.ultraButtonOK.Location = new Point(0x185, 0x4e);
            this.ultraButtonOK.Name = "ultraButtonOK";
            this.ultraButtonOK.Size = new Size(0x55, 0x18);
            this.ultraButtonOK.TabIndex = 5;
            this.ultraButtonOK.Text = "OK";
            this.ultraTextEditorDisplayText.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.ultraTextEditorDisplayText.Location = new Point(110, 0x27);
            this.ultraTextEditorDisplayText.Name = "ultraTextEditorDisplayText";
            this.ultraTextEditorDisplayText.Size = new Size(0x1c7, 0x15);
            this.ultraTextEditorDisplayText.TabIndex = 3;
            this.ultraTextEditorDisplayText.TextRenderingMode = TextRenderingMode.GDIPlus;
            this.ultraButtonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.ultraButtonCancel.DialogResult = DialogResult.Cancel;
            this.ultraButtonCancel.Location = new Point(480, 0x4e);
            this.ultraButtonCancel.Name = "ultraButtonCancel";
            this.ultraButtonCancel.Size = new Size(0x55, 0x18);
            this.ultraButtonCancel.TabIndex = 6;
            this.ultraButtonCancel.Text = "Cancel";
            appearance2.BackColor = Color.Transparent;
            this.ultraLabelFileOrWebPage.Appearance = appearance2;
            this.ultraLabelFileOrWebPage.AutoSize = true;
            this.ultraLabelFileOrWebPage.Location = new Point(12, 0x10);
            this.ultraLabelFileOrWebPage.Name = "ultraLabelFileOrWebPage";
            this.ultraLabelFileOrWebPage.Size = new Size(0x5b, 14);
            this.ultraLabelFileOrWebPage.TabIndex = 0;
            this.ultraLabelFileOrWebPage.Text = "File or web page:";
            appearance3.BackColor = Color.Transparent;
            this.ultraLabelDisplayText.Appearance = appearance3;
            this.ultraLabelDisplayText.AutoSize = true;
            this.ultraLabelDisplayText.Location = new Point(12, 0x2b);
            this.ultraLabelDisplayText.Name = "ultraLabelDisplayText";
            this.ultraLabelDisplayText.Size = new Size(0x42, 14);
            this.ultraLabelDisplayText.TabIndex = 2;
            this.ultraLabelDisplayText.Text = "Display text:";
            base.AcceptButton = this.ultraButtonOK;
            this.AutoScaleDimensions = new SizeF(96f, 96f);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            base.ClientSize = new Size(0x241, 0x72);
            base.Controls.Add(this.ultraGroupBoxMain);
            this.Icon = (Icon) resources.GetObject("$this.Icon");
            base.KeyPreview = true;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.MinimumSize = new Size(0x251, 0x98);
            base.Name = "FormHyperlink";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Hyperlink Editor";
            base.Load += new EventHandler(this.FormHyperlink_Load);
            base.KeyDown += new KeyEventHandler(this.FormHyperlink_KeyDown);
            this.ultraGroupBoxMain.EndInit();
            this.ultraGroupBoxMain.ResumeLayout(false);
            this.ultraGroupBoxMain.PerformLayout();
            this.ultraTextEditorURL.EndInit();
            this.ultraTextEditorDisplayText.EndInit();
            base.ResumeLayout(false);
        }

        DialogResult SpiceLogic.HtmlEditorControl.Domain.Dialogs.IDialog.ShowDialog()
        {
            // Routes the editor's IDialog call to the modal Form.ShowDialog with no explicit
            // owner.
            return base.ShowDialog();
        }
    }
}
