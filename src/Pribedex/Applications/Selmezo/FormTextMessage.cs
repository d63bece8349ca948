/*
 * A dialog for writing one text message and sending it to a set of contacts. The constructor fills
 * the recipient box in SMS-only mode from the caller's contacts. The To button replaces that set
 * through a picker dialog, and each edit of the message refreshes a character count. Send builds a
 * list of ContactData from the recipient box and from the Tags of nested combo editors, then
 * passes the editor text and that list to ReminderSender. If sending fails, an error box is shown
 * with the shared main form as its owner.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using Pribedex.Applications.Selmezo.Data;

namespace Pribedex.Applications.Selmezo {
    /// <summary>
    /// Overrides InitializeStrings from LocalizableForm so that the designer's English texts are
    /// replaced with SR strings.
    /// </summary>
    public class FormTextMessage : LocalizableForm {
        /// <summary>
        /// Static, so all instances share the main form passed to the most recent constructor.
        /// </summary>
        static FormMain m_mainForm;

        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBoxMainBottom;
        private Infragistics.Win.Misc.UltraButton ultraButtonSend;
        private Infragistics.Win.Misc.UltraButton ultraButtonCancel;
        private Infragistics.Win.Misc.UltraButton ultraButtonHelp;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBoxMain;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBoxMessage;
        private Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor ultraFormattedTextEditorMessage;
        private Infragistics.Win.Misc.UltraLabel ultraLabelCharactersUsed;
        private ControlRecipients controlRecipients;
        private Infragistics.Win.Misc.UltraButton ultraButtonTo;

        #region Initialization and Disposal

        /// <summary>
        /// Mode must be set to SMS-only before contacts are added. selectedContacts is enumerated,
        /// so it cannot be null. An empty list leaves the recipients blank, which shows NullText.
        /// </summary>
        public FormTextMessage(FormMain mainForm, List<ContactData> selectedContacts) {
            // InitializeStrings writes to controls created here, so it must come after this call
            // or those fields would still be null.
            InitializeComponent();
            InitializeStrings();

            // Put the focus on the message by default
            ActiveControl = ultraFormattedTextEditorMessage;

            // Initialize main form variables
            m_mainForm = mainForm;

            // Initialize the recipients
            controlRecipients.Initialize(RecipientModeType.SMSOnly, null);
            // Contacts are added one at a time through AddContact, in the order of the caller's
            // list.
            foreach (ContactData contact in selectedContacts) {
                controlRecipients.AddContact(contact);
            }
        }

        /// <summary>
        /// When SR is not initialized, the designer's English texts remain. The count starts at 0
        /// to match the empty editor.
        /// </summary>
        protected override void InitializeStrings() {
            if (SR.IsInitialized) {
                ultraButtonTo.Text = SR.GetString("TO_DDD");
                ultraButtonSend.Text = SR.GetString("SEND");
                ultraButtonCancel.Text = SR.GetString("CANCEL");
                ultraButtonHelp.Text = SR.GetString("HELP");
                ultraGroupBoxMessage.Text = SR.GetString("TEXT_MESSAGE");
                // The label format gets 0 as its argument, so the count shows zero before any
                // typing.
                ultraLabelCharactersUsed.Text = string.Format(SR.GetString("CHARACTERS_USED_LABEL_N"), 0);
                controlRecipients.NullText = SR.GetString("CLICK_TO_ADD_A_RECIPIENT");
                Text = SR.GetString("SEND_A_TEXT_MESSAGE");
            }
        }

        #endregion // Initialization and Disposal

        #region Event Handlers

        /// <summary>
        /// Counts Text.Length in UTF-16 units, so a character outside the basic plane counts as 2.
        /// </summary>
        private void ultraFormattedTextEditorMessage_ValueChanged(object sender, EventArgs e) {
            try {
                // For example, typing "Hi" gives a length of 2, which is formatted into the label.
                ultraLabelCharactersUsed.Text = string.Format(SR.GetString("CHARACTERS_USED_LABEL_N"), ultraFormattedTextEditorMessage.Text.Length);
            } catch (Exception ex) {
                ErrorHandler.DisplayError(ex);
            }
        }

        private void ultraButtonHelp_Click(object sender, EventArgs e) {
            // The help topic is opened with this form passed as the owner.
            Utilities.ShowHelp(this, "sendatextmessage.html");
        }

        /// <summary>
        /// Sends the message to the recipients (the dialog closes through the button's DialogResult);
        /// when it could not be sent the user is told.
        /// </summary>
        private async void ultraButtonSend_Click(object sender, EventArgs e) {
            try {
                // Editing in the recipient box is ended before its Recipients list is read.
                controlRecipients.ExitEditMode();
                List<ContactData> recipients = new List<ContactData>();
                // Recipients holds objects (the designer casts it to List<object>), and only the
                // ContactData entries are kept.
                foreach (object recipient in controlRecipients.Recipients) {
                    if (recipient is ContactData) {
                        recipients.Add((ContactData)recipient);
                    }
                }
                // A contact that the recipient box does not list comes back as its text; the
                // contact itself stays in the Tag of its box.
                foreach (Control box in AllControls(controlRecipients)) {
                    // The Contains check stops a contact that is both listed and held in a Tag
                    // from being added twice; it compares using ContactData's equality.
                    if (box is Infragistics.Win.UltraWinEditors.UltraComboEditor && box.Tag is ContactData && !recipients.Contains((ContactData)box.Tag)) {
                        recipients.Add((ContactData)box.Tag);
                    }
                }
                // This is the same Text whose length the counter label shows.
                string body = ultraFormattedTextEditorMessage.Text;

                // Nothing here checks for an empty body or an empty recipient list; both are
                // passed to the sender unchanged.
                bool sent = await new ReminderSender().SendTextMessage(body, recipients);
                if (!sent) {
                    FormMessageBox.Show(m_mainForm, SR.GetString("FAILED_CHECK_SETTINGS"), SR.GetString("UNABLE_TO_SEND_TEXT_MESSAGE"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            } catch (Exception ex) {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Walks the controls depth-first, adding each child before its descendants. For example, a
        /// parent holding A (which holds A1) and B gives A, A1, B. The parent itself is not in the
        /// list.
        /// </summary>
        private static List<Control> AllControls(Control parent) {
            List<Control> all = new List<Control>();
            foreach (Control child in parent.Controls) {
                all.Add(child);
                all.AddRange(AllControls(child));
            }
            return all;
        }

        /// <summary>
        /// KeyPreview is set, so F1 and Escape arrive here even while the message editor has focus.
        /// </summary>
        private void FormTextMessage_KeyDown(object sender, KeyEventArgs e) {
            // F1 reuses the Help click handler; it passes null EventArgs, which that handler does
            // not read.
            if (e.KeyCode == Keys.F1) {
                // Go to help
                ultraButtonHelp_Click(sender, null);
            } else if (e.KeyCode == Keys.Escape) {
                // Close the form
                DialogResult = DialogResult.Cancel;
                // DialogResult is set before Close so the caller sees Cancel.
                this.Close();
            }
        }

        /// <summary>
        /// Recipients are replaced only on OK. Cancelling the picker keeps the current list.
        /// </summary>
        private void ultraButtonTo_Click(object sender, EventArgs e) {
            try {
                // The picker starts from the current recipients, and the using block disposes it
                // after ShowDialog returns.
                using (FormAddRecipients dlg = new FormAddRecipients(controlRecipients.Recipients, RecipientModeType.SMSOnly)) {
                    if (dlg.ShowDialog() == DialogResult.OK) {
                        // The whole list is replaced by the picker's result, not merged with the
                        // old one.
                        controlRecipients.Recipients = dlg.Recipients;
                    }
                }
            } catch (Exception ex) {
                ErrorHandler.DisplayError(ex);
            }
        }

        #endregion // Event Handlers

        /// <summary>
        /// Errors while unhooking are ignored so that base.Dispose still runs.
        /// </summary>
        protected override void Dispose(bool disposing) {
            try {
                // These lines remove handlers that InitializeComponent attached.
                ultraButtonSend.Click -= ultraButtonSend_Click;
                ultraButtonHelp.Click -= ultraButtonHelp_Click;
                ultraFormattedTextEditorMessage.ValueChanged -= ultraFormattedTextEditorMessage_ValueChanged;
                // Removing a newly created delegate works because delegates compare equal when
                // their target and method match.
                this.KeyDown -= new KeyEventHandler(FormTextMessage_KeyDown);
            } catch { }

            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Send and Cancel close the dialog through their DialogResult values. Send is also the
        /// AcceptButton.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormTextMessage));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.ultraGroupBoxMainBottom = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraButtonSend = new Infragistics.Win.Misc.UltraButton();
            this.ultraButtonCancel = new Infragistics.Win.Misc.UltraButton();
            this.ultraButtonHelp = new Infragistics.Win.Misc.UltraButton();
            this.ultraGroupBoxMain = new Infragistics.Win.Misc.UltraGroupBox();
            this.controlRecipients = new ControlRecipients();
            this.ultraButtonTo = new Infragistics.Win.Misc.UltraButton();
            this.ultraGroupBoxMessage = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraLabelCharactersUsed = new Infragistics.Win.Misc.UltraLabel();
            this.ultraFormattedTextEditorMessage = new Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxMainBottom)).BeginInit();
            this.ultraGroupBoxMainBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxMain)).BeginInit();
            this.ultraGroupBoxMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxMessage)).BeginInit();
            this.ultraGroupBoxMessage.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraGroupBoxMainBottom
            // 
            this.ultraGroupBoxMainBottom.BorderStyle = (Infragistics.Win.Misc.GroupBoxBorderStyle)4;
            this.ultraGroupBoxMainBottom.Controls.Add(this.ultraButtonSend);
            this.ultraGroupBoxMainBottom.Controls.Add(this.ultraButtonCancel);
            this.ultraGroupBoxMainBottom.Controls.Add(this.ultraButtonHelp);
            this.ultraGroupBoxMainBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ultraGroupBoxMainBottom.Location = new System.Drawing.Point(0, 322);
            this.ultraGroupBoxMainBottom.Name = "ultraGroupBoxMainBottom";
            this.ultraGroupBoxMainBottom.Size = new System.Drawing.Size(533, 50);
            this.ultraGroupBoxMainBottom.TabIndex = 1;
            // 
            // ultraButtonSend
            // 
            this.ultraButtonSend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraButtonSend.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ultraButtonSend.Location = new System.Drawing.Point(345, 12);
            this.ultraButtonSend.Name = "ultraButtonSend";
            this.ultraButtonSend.Size = new System.Drawing.Size(85, 26);
            this.ultraButtonSend.TabIndex = 1;
            this.ultraButtonSend.Text = "&Send";
            this.ultraButtonSend.Click += new System.EventHandler(this.ultraButtonSend_Click);
            // 
            // ultraButtonCancel
            // 
            this.ultraButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ultraButtonCancel.Location = new System.Drawing.Point(436, 12);
            this.ultraButtonCancel.Name = "ultraButtonCancel";
            this.ultraButtonCancel.Size = new System.Drawing.Size(85, 26);
            this.ultraButtonCancel.TabIndex = 2;
            this.ultraButtonCancel.Text = "Cancel";
            // 
            // ultraButtonHelp
            // 
            this.ultraButtonHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ultraButtonHelp.Location = new System.Drawing.Point(12, 12);
            this.ultraButtonHelp.Name = "ultraButtonHelp";
            this.ultraButtonHelp.Size = new System.Drawing.Size(85, 26);
            this.ultraButtonHelp.TabIndex = 0;
            this.ultraButtonHelp.Text = "Help";
            this.ultraButtonHelp.Click += new System.EventHandler(this.ultraButtonHelp_Click);
            // 
            // ultraGroupBoxMain
            // 
            this.ultraGroupBoxMain.BorderStyle = (Infragistics.Win.Misc.GroupBoxBorderStyle)4;
            this.ultraGroupBoxMain.Controls.Add(this.controlRecipients);
            this.ultraGroupBoxMain.Controls.Add(this.ultraButtonTo);
            this.ultraGroupBoxMain.Controls.Add(this.ultraGroupBoxMessage);
            this.ultraGroupBoxMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBoxMain.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBoxMain.Name = "ultraGroupBoxMain";
            this.ultraGroupBoxMain.Size = new System.Drawing.Size(533, 372);
            this.ultraGroupBoxMain.TabIndex = 0;
            // 
            // controlRecipients
            // 
            this.controlRecipients.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.controlRecipients.BackColor = System.Drawing.Color.Transparent;
            this.controlRecipients.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.controlRecipients.Location = new System.Drawing.Point(107, 6);
            this.controlRecipients.Mode = RecipientModeType.SMSOnly;
            this.controlRecipients.Name = "controlRecipients";
            this.controlRecipients.NullText = "Click to add a recipient or distribution list";
            this.controlRecipients.Recipients = ((System.Collections.Generic.List<object>)(resources.GetObject("controlRecipients.Recipients")));
            this.controlRecipients.Size = new System.Drawing.Size(408, 73);
            this.controlRecipients.TabIndex = 7;
            // 
            // ultraButtonTo
            // 
            this.ultraButtonTo.Location = new System.Drawing.Point(16, 6);
            this.ultraButtonTo.Name = "ultraButtonTo";
            this.ultraButtonTo.Size = new System.Drawing.Size(85, 26);
            this.ultraButtonTo.TabIndex = 8;
            this.ultraButtonTo.Text = "To...";
            this.ultraButtonTo.Click += new System.EventHandler(this.ultraButtonTo_Click);
            // 
            // ultraGroupBoxMessage
            // 
            this.ultraGroupBoxMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraGroupBoxMessage.Controls.Add(this.ultraLabelCharactersUsed);
            this.ultraGroupBoxMessage.Controls.Add(this.ultraFormattedTextEditorMessage);
            this.ultraGroupBoxMessage.Location = new System.Drawing.Point(12, 85);
            this.ultraGroupBoxMessage.Name = "ultraGroupBoxMessage";
            this.ultraGroupBoxMessage.Size = new System.Drawing.Size(509, 231);
            this.ultraGroupBoxMessage.TabIndex = 6;
            this.ultraGroupBoxMessage.Text = "&Text Message";
            // 
            // ultraLabelCharactersUsed
            // 
            this.ultraLabelCharactersUsed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            appearance1.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabelCharactersUsed.Appearance = appearance1;
            this.ultraLabelCharactersUsed.AutoSize = true;
            this.ultraLabelCharactersUsed.Location = new System.Drawing.Point(12, 207);
            this.ultraLabelCharactersUsed.Name = "ultraLabelCharactersUsed";
            this.ultraLabelCharactersUsed.Size = new System.Drawing.Size(100, 14);
            this.ultraLabelCharactersUsed.TabIndex = 1;
            this.ultraLabelCharactersUsed.Text = "Characters used: 0";
            // 
            // ultraFormattedTextEditorMessage
            // 
            this.ultraFormattedTextEditorMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraFormattedTextEditorMessage.Location = new System.Drawing.Point(12, 22);
            this.ultraFormattedTextEditorMessage.Name = "ultraFormattedTextEditorMessage";
            this.ultraFormattedTextEditorMessage.Size = new System.Drawing.Size(491, 179);
            this.ultraFormattedTextEditorMessage.TabIndex = 0;
            this.ultraFormattedTextEditorMessage.TextRenderingMode = (Infragistics.Win.TextRenderingMode)1;
            this.ultraFormattedTextEditorMessage.Value = "";
            this.ultraFormattedTextEditorMessage.ValueChanged += new System.EventHandler(this.ultraFormattedTextEditorMessage_ValueChanged);
            // 
            // FormTextMessage
            // 
            this.AcceptButton = this.ultraButtonSend;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(533, 372);
            this.Controls.Add(this.ultraGroupBoxMainBottom);
            this.Controls.Add(this.ultraGroupBoxMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(549, 410);
            this.Name = "FormTextMessage";
            this.Text = "Send a Text Message";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormTextMessage_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxMainBottom)).EndInit();
            this.ultraGroupBoxMainBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxMain)).EndInit();
            this.ultraGroupBoxMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxMessage)).EndInit();
            this.ultraGroupBoxMessage.ResumeLayout(false);
            this.ultraGroupBoxMessage.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
