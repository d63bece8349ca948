/*
 * Shows a modal replacement for the standard message box, built on a wizard-style tab control
 * whose four pages each hold one button set while the text label and icon are shared by every
 * page. Each Show overload builds a form, sets Message (which converts the HTML to plain text and
 * resizes the form's height), picks the page whose key matches the button set, sets focus, the
 * Enter button and the Escape result, and then calls ShowDialog. Escape is caught through
 * KeyPreview and the KeyDown handler, which closes the form with m_escapeKeyResult.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Pribedex.Applications.Selmezo
{
    public partial class FormMessageBox : LocalizableForm
    {
        /// <summary>
        /// These strings must equal the UltraTab Key values set in InitializeComponent, because the
        /// pages are looked up with Tabs[key].
        /// </summary>
        private const string KEY_OK = "OK";
        private const string KEY_OK_CANCEL = "OK_CANCEL";
        private const string KEY_YES_NO = "YES_NO";
        private const string KEY_YES_NO_CANCEL = "YES_NO_CANCEL";

        internal string Message
        {
            // After a set, this returns the converted plain text, not the HTML that was passed in.
            get { return ultraFormattedLinkLabel.Value.ToString(); }
            set
            {
                // Create plain text version of html
                string text = Utilities.HtmlToPlainText(value);

                // Fix returns
                text = text.Replace("\r\n", "<br/>");
                // CRLF pairs are turned into the marker first, so that this step cannot split
                // them; for example "a\nb\r\nc" becomes "a<br/>b<br/>c".
                text = text.Replace("\n", "<br/>");
                // Every marker becomes CRLF, so "a<br/>b<br/>c" ends as "a\r\nb\r\nc"; any "<br/>"
                // already in the text also becomes a line break.
                text = text.Replace("<br/>", "\r\n");

                // Set plain text
                this.ultraFormattedLinkLabel.Value = text;
                this.ultraFormattedLinkLabel.TreatValueAs = Infragistics.Win.FormattedLinkLabel.TreatValueAs.FormattedText;

                // Size form to fit the message
                using (Graphics g = CreateGraphics())
                {
                    // Measures the original value, wrapped to the label's current width; in the
                    // Show overloads this runs before the label is moved or widened, so the
                    // designer width of 376 applies.
                    SizeF size = g.MeasureString(value, Font, this.ultraFormattedLinkLabel.Width);
                    int extraX = System.Windows.Forms.SystemInformation.FrameBorderSize.Width;
                    int extraY = System.Windows.Forms.SystemInformation.CaptionHeight + extraX;
                    int lh = (int)System.Math.Ceiling(size.Height);
                    // Height is the label's top, plus the text height, padding and one button
                    // height, plus the form's space below the OK button, frame and caption, plus a
                    // 32-pixel margin; with a 40-pixel text height and zero padding that is
                    // 24+40+26+(Height-133)+extraY+32.
                    int height = this.ultraFormattedLinkLabel.Top + lh + Padding.Vertical + ultraButtonOK1.Height + (Height - this.ultraButtonOK1.Bottom) + extraY + 32;

                    // Capped at the primary screen's working area; text that still doesn't fit can
                    // scroll in the label, whose scroll bar is always shown.
                    if (height > Screen.PrimaryScreen.WorkingArea.Height)
                        height = Screen.PrimaryScreen.WorkingArea.Height;
                    Height = height;
                }
            }
        }

        public FormMessageBox()
        {
            // The controls must exist before InitializeStrings writes their captions.
            InitializeComponent();
            InitializeStrings();
        }

        protected override void InitializeStrings()
        {
            // Without loaded resources the buttons keep the English captions set in
            // InitializeComponent.
            if (!SR.IsInitialized) return;

            this.ultraButtonCancel2.Text = SR.GetString("CANCEL");
            this.ultraButtonCancel4.Text = SR.GetString("CANCEL");
            this.ultraButtonNo3.Text = SR.GetString("NO");
            this.ultraButtonNo4.Text = SR.GetString("NO");
            // The tab key "OK" also serves as the resource key for the button caption.
            this.ultraButtonOK1.Text = SR.GetString(KEY_OK);
            this.ultraButtonOK2.Text = SR.GetString(KEY_OK);
            this.ultraButtonYes3.Text = SR.GetString("YES");
            this.ultraButtonYes4.Text = SR.GetString("YES");
        }

        public static DialogResult Show(string message)
        {
            // Uses the main form as owner and the program name as title.
            return Show(Utilities.MainForm, message, Utilities.GetProgramName());
        }

        public static DialogResult Show(string message, string title)
        {
            return Show(Utilities.MainForm, message, title);
        }

        public static DialogResult Show(IWin32Window owner, string message, string title)
        {
            FormMessageBox form = new FormMessageBox();
            form.Message = message;
            form.Text = title;

            form.AcceptButton = form.ultraButtonOK1;

            string key = KEY_OK;

            // With no icon, the label is moved to the picture box's left edge; with the picture
            // box at 20 and the tab control at 474 wide, the label becomes 474-20-12 = 442 pixels
            // wide.
            form.ultraPictureBox.Visible = false;            
            form.ultraFormattedLinkLabel.Left = form.ultraPictureBox.Left;
            form.ultraFormattedLinkLabel.Width = form.ultraTabControl.Width - form.ultraFormattedLinkLabel.Left - 12;
            form.ActiveControl = form.ultraButtonOK1;
            // Both ActiveTab and SelectedTab are set to the same page, which decides the buttons
            // shown.
            form.ultraTabControl.ActiveTab = form.ultraTabControl.Tabs[key];
            form.ultraTabControl.SelectedTab = form.ultraTabControl.Tabs[key];
            form.TopMost = true;

            DialogResult result = DialogResult.OK;
            // A null owner shows the dialog with no explicit owner.
            if (owner == null)
            {
                result = form.ShowDialog();
            }
            else
            {
                result = form.ShowDialog(owner);
            }

            return result;
        }

        public static DialogResult Show(string message, string title, MessageBoxButtons buttons)
        {
            return Show(Utilities.MainForm, message, title, buttons);
        }

        public static DialogResult Show(IWin32Window owner, string message, string title, MessageBoxButtons buttons)
        {
            FormMessageBox form = new FormMessageBox();
            form.Message = message;
            form.Text = title;

            string key = "";
            switch (buttons)
            {
                case MessageBoxButtons.OK:
                    key = KEY_OK;
                    form.ActiveControl = form.ultraButtonOK1;
                    form.AcceptButton = form.ultraButtonOK1;
                    form.m_escapeKeyResult = DialogResult.OK;
                    break;

                case MessageBoxButtons.OKCancel:
                    key = KEY_OK_CANCEL;
                    form.ActiveControl = form.ultraButtonOK2;
                    form.AcceptButton = form.ultraButtonOK2;
                    form.m_escapeKeyResult = DialogResult.Cancel;
                    break;

                case MessageBoxButtons.YesNo:
                    key = KEY_YES_NO;
                    form.ActiveControl = form.ultraButtonYes3;
                    form.AcceptButton = form.ultraButtonYes3;
                    form.m_escapeKeyResult = DialogResult.No;
                    break;

                case MessageBoxButtons.YesNoCancel:
                    key = KEY_YES_NO_CANCEL;
                    form.ActiveControl = form.ultraButtonYes4;
                    form.AcceptButton = form.ultraButtonYes4;
                    form.m_escapeKeyResult = DialogResult.Cancel;
                    break;

                // Any other button set falls back to the OK page.
                default:
                    key = KEY_OK;
                    form.ActiveControl = form.ultraButtonOK1;
                    form.AcceptButton = form.ultraButtonOK1;
                    form.m_escapeKeyResult = DialogResult.OK;
                    break;
            }

            // As in the OK-only overload, the icon space is given to the label.
            form.ultraPictureBox.Visible = false;           
            form.ultraFormattedLinkLabel.Left = form.ultraPictureBox.Left;
            form.ultraFormattedLinkLabel.Width = form.ultraTabControl.Width - form.ultraFormattedLinkLabel.Left - 12;
            form.ultraTabControl.ActiveTab = form.ultraTabControl.Tabs[key];
            form.ultraTabControl.SelectedTab = form.ultraTabControl.Tabs[key];
            form.TopMost = true;

            DialogResult result = DialogResult.OK;
            if (owner == null)
            {
                result = form.ShowDialog();
            }
            else
            {
                result = form.ShowDialog(owner);
            }

            return result;
        }

        public static DialogResult Show(string message, string title, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return Show(Utilities.MainForm, message, title, buttons, icon);
        }

        public static DialogResult Show(IWin32Window owner, string message, string title, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            FormMessageBox form = new FormMessageBox();
            form.Message = message;
            form.Text = title;

            string key = "";
            switch (buttons)
            {
                case MessageBoxButtons.OK:
                    key = KEY_OK;
                    form.ActiveControl = form.ultraButtonOK1;
                    form.AcceptButton = form.ultraButtonOK1;
                    form.m_escapeKeyResult = DialogResult.OK;
                    break;

                case MessageBoxButtons.OKCancel:
                    key = KEY_OK_CANCEL;
                    form.ActiveControl = form.ultraButtonOK2;
                    form.AcceptButton = form.ultraButtonOK2;
                    form.m_escapeKeyResult = DialogResult.Cancel;
                    break;

                case MessageBoxButtons.YesNo:
                    key = KEY_YES_NO;
                    form.ActiveControl = form.ultraButtonYes3;
                    form.AcceptButton = form.ultraButtonYes3;
                    form.m_escapeKeyResult = DialogResult.No;
                    break;

                case MessageBoxButtons.YesNoCancel:
                    key = KEY_YES_NO_CANCEL;
                    form.ActiveControl = form.ultraButtonYes4;
                    form.AcceptButton = form.ultraButtonYes4;
                    form.m_escapeKeyResult = DialogResult.Cancel;
                    break;

                default:
                    key = KEY_OK;
                    form.ActiveControl = form.ultraButtonOK1;
                    form.AcceptButton = form.ultraButtonOK1;
                    form.m_escapeKeyResult = DialogResult.OK;
                    break;
            }

            // For any other icon value, None included, no image is set, yet the picture box stays
            // visible and the label keeps its indented position.
            switch (icon)
            {
                case MessageBoxIcon.Hand:
                    form.ultraPictureBox.Image = Pribedex.Applications.Selmezo.Properties.Resources.error;
                    break;

                case MessageBoxIcon.Exclamation:
                    form.ultraPictureBox.Image = Pribedex.Applications.Selmezo.Properties.Resources.Warning;
                    break;

                case MessageBoxIcon.Asterisk:
                    form.ultraPictureBox.Image = Pribedex.Applications.Selmezo.Properties.Resources._023_Tip_48x48_72;
                    break;

                case MessageBoxIcon.Question:
                    form.ultraPictureBox.Image = Pribedex.Applications.Selmezo.Properties.Resources.help48;
                    break;
            }

            form.ultraTabControl.ActiveTab = form.ultraTabControl.Tabs[key];
            form.ultraTabControl.SelectedTab = form.ultraTabControl.Tabs[key];
            form.TopMost = true;

            DialogResult result = DialogResult.OK;
            if (owner == null)
            {
                result = form.ShowDialog();
            }
            else
            {
                result = form.ShowDialog(owner);
            }

            return result;
        }

        /// <summary>
        /// Cancel unless a Show overload that takes a button set replaces it.
        /// </summary>
        private DialogResult m_escapeKeyResult = DialogResult.Cancel;

        private void FormMessageBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Setting DialogResult makes ShowDialog return this value once the form closes.
                DialogResult = m_escapeKeyResult;
                this.Close();
            }
        }
    }
}
