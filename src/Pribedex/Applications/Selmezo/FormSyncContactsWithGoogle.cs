/*
 * A Windows Forms dialog where the user turns automatic Google contact syncing on or off, picks
 * the sync direction, chooses whether deletions sync, and can start a sync at once. The
 * constructor and InitializeStrings load the current choices from ProgramSettings. Clicking Close
 * or Sync Now writes them back, while Escape closes the form without saving. A static flag claimed
 * in Shown and released in FormClosed keeps a single window open, and a per-instance flag records
 * which instance holds it. The last-synced label is filled on Load and, after a manual sync,
 * refreshed every second by a timer until the form closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using static Pribedex.Applications.Selmezo.GoogleContacts;
// using GoogleContact = Pribedex.Applications.Selmezo.GoogleContacts.GoogleContact;
using Pribedex.Applications.Selmezo.Data;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTree;

namespace Pribedex.Applications.Selmezo
{
    public class FormSyncContactsWithGoogle : LocalizableForm
    {
        /// <summary>
        /// Shared by all instances so that Shown can tell whether another window is already open.
        /// </summary>
        private static bool m_displayed = false;
        /// <summary>
        /// True only on the instance whose Shown set m_displayed, so FormClosed knows whether this
        /// instance may clear it.
        /// </summary>
        private bool m_shown = false;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox1;
        private Infragistics.Win.Misc.UltraButton ultraButtonOK;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditorEnable;
        private Infragistics.Win.Misc.UltraButton ultraButtonSyncNow;
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraLabel ultraLabelLastSynced;
        private System.Windows.Forms.Timer timerUpdateLastSync;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditorSyncDelections;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditorSyncDirection;
        private Infragistics.Win.Misc.UltraLabel ultraLabelSyncDirection;

        #region Accessor Properties

        /// <summary>
        /// Read-only view of the shared flag. It is true from the first instance's Shown until that
        /// same instance's FormClosed runs.
        /// </summary>
        public static bool IsDisplayed
        {
            get { return m_displayed; }
        }

        #endregion

        public FormSyncContactsWithGoogle()
        {
            // InitializeStrings fills controls that InitializeComponent creates, so this order
            // must stay.
            InitializeComponent();
            InitializeStrings();

            // Fix issue with checkbox not correctly indicating that the setting isn't selected.
            ultraCheckEditorEnable.Checked = ProgramSettings.SyncContactsWithGoogle;
            // Read from settings after InitializeComponent, because the designer starts the enable
            // box checked.
            ultraCheckEditorSyncDelections.Checked = ProgramSettings.SyncContactDeletionsWithGoogle;
        }

        protected override void InitializeStrings()
        {
            // When SR is not initialized, nothing below runs: the designer's English text stays
            // and the direction combo gets no items.
            if (SR.IsInitialized)
            {
                this.Text = SR.GetString("GOOGLE_CONTACT_SYNC");
                this.ultraCheckEditorEnable.Text = SR.GetString("AUTOMATICALLY_SYNC_WITH_GOOGLE_CONTACTS");
                this.ultraButtonSyncNow.Text = SR.GetString("SYNC_NOW");
                this.ultraButtonOK.Text = SR.GetString("CLOSE");
                this.ultraLabelLastSynced.Text = SR.GetString("LAST_SYNCED_LABEL") + " " + SR.GetString("NEVER");
                this.ultraCheckEditorSyncDelections.Text = SR.GetString("SYNC_CONTACT_DELETIONS");
                this.ultraLabelSyncDirection.Text = SR.GetString("SYNC_DIRECTION_LABEL");
                // Each item's data value is the enum member and its display text is localized,
                // which is what lets the click handlers cast Value back to SyncDirectionType.
                ultraComboEditorSyncDirection.Items.Add(SyncDirectionType.TwoWay, SR.GetString("TWO_WAY"));
                ultraComboEditorSyncDirection.Items.Add(SyncDirectionType.OneWayToSelmeZo, SR.GetString("ONE_WAY_GOOGLE_TO_SELMEZO"));
                ultraComboEditorSyncDirection.Items.Add(SyncDirectionType.OneWayToGoogle, SR.GetString("ONE_WAY_SELMEZO_TO_GOOGLE"));
                // Set after the items are added so the value can match one of them.
                ultraComboEditorSyncDirection.Value = ProgramSettings.SyncContactsWithGoogleDirection;
            }
        }

        private void UpdateLastSyncedLabel()
        {
            // Zero or negative ticks mean no sync has been recorded, so the label shows "Never".
            if (Utilities.MainForm.Contacts.List.GoogleSyncTimeTicks > 0)
            {
                // A DateTime built from raw ticks has unspecified kind, which ToLocalTime treats
                // as UTC. The stored ticks are therefore read as UTC time.
                DateTime dateTime = (new DateTime(Utilities.MainForm.Contacts.List.GoogleSyncTimeTicks)).ToLocalTime();
                // DateTime.ToString() with no arguments formats the date and time in the current
                // culture.
                this.ultraLabelLastSynced.Text = SR.GetString("LAST_SYNCED_LABEL") + " " + dateTime.ToString();
            }
            else
            {
                this.ultraLabelLastSynced.Text = SR.GetString("LAST_SYNCED_LABEL") + " " + SR.GetString("NEVER");
            }
        }

        private void ultraButtonOK_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The button's DialogResult is OK, so when the form is shown modally it closes
                // after this handler runs, even when an error has been displayed.
                ProgramSettings.SyncContactsWithGoogle = ultraCheckEditorEnable.Checked;
                // The combo's values are SyncDirectionType items, so the cast holds whenever an
                // item is selected.
                ProgramSettings.SyncContactsWithGoogleDirection = (SyncDirectionType)ultraComboEditorSyncDirection.Value;
                ProgramSettings.SyncContactDeletionsWithGoogle = ultraCheckEditorSyncDelections.Checked;
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Only one window may be open at a time. A second instance closes itself here, and m_shown
        /// stays false so its FormClosed leaves the flag of the open window alone.
        /// </summary>
        private void FormSyncContactsWithGoogle_Shown(object sender, System.EventArgs e)
        {
            try
            {
                if (m_displayed)
                {
                    m_shown = false;
                    this.Close();
                }
                else
                {
                    m_displayed = true;
                    m_shown = true;
                }

                // The direction and deletion options only apply while syncing is enabled. The same
                // rule is applied in ultraCheckEditorEnable_CheckedChanged.
                this.ultraComboEditorSyncDirection.Visible = ultraCheckEditorEnable.Checked;
                this.ultraLabelSyncDirection.Visible = ultraCheckEditorEnable.Checked;
                this.ultraCheckEditorSyncDelections.Visible = ultraCheckEditorEnable.Checked;

                // Keeps the combo's right edge fixed and places its left edge 4 px past the
                // auto-sized, localized label. With the designer sizes the label ends at 210, so
                // the combo gets Left 214 and Width 479 - 214 = 265.
                var comboEditorRight = ultraComboEditorSyncDirection.Right;
                // Right is captured before Left changes, because moving Left shifts Right while
                // the width stays the same.
                this.ultraComboEditorSyncDirection.Left = this.ultraLabelSyncDirection.Right + 4;
                this.ultraComboEditorSyncDirection.Width = comboEditorRight - this.ultraComboEditorSyncDirection.Left;
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        private void FormSyncContactsWithGoogle_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            // Only the instance that claimed m_displayed in Shown releases it.
            if (m_shown)
            {
                // The timer runs only after a Sync Now click. Stopping it here ends the per-second
                // label refresh before the shared flag is released.
                timerUpdateLastSync.Enabled = false;
                timerUpdateLastSync.Stop();
                m_displayed = false;
            }
        }

        private void FormSyncContactsWithGoogle_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // KeyPreview is on, so Escape reaches the form even when a child control has focus.
            // Closing this way does not run the OK handler, so nothing is saved.
            if (e.KeyCode == Keys.Escape)
            {
                // Cancel lets a caller that shows the form modally tell Escape apart from the
                // Close button, which returns OK.
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }

        /// <summary>
        /// The handler is async void, so every exception is caught inside because no task exists to
        /// observe it. The awaits resume on the UI thread through the Windows Forms synchronization
        /// context, which is why the code after them can touch controls directly.
        /// </summary>
        private async void ultraButtonSyncNow_Click(object sender, EventArgs e)
        {
            try
            {
                // Settings are saved before anything else so a sync uses the choices currently on
                // screen.
                ProgramSettings.SyncContactsWithGoogle = ultraCheckEditorEnable.Checked;
                ProgramSettings.SyncContactsWithGoogleDirection = (SyncDirectionType)ultraComboEditorSyncDirection.Value;
                ProgramSettings.SyncContactDeletionsWithGoogle = ultraCheckEditorSyncDelections.Checked;

                Cursor.Current = Cursors.WaitCursor;
                this.ultraLabelLastSynced.Text = SR.GetString("SYNCING_WITH_GOOGLE_CONTACTS");
                // Yields to the message loop so the label text and wait cursor can repaint.
                await TaskEx.Delay(20);
                // The sync works on the main form's contact collection. UpdateLastSyncedLabel
                // later reads GoogleSyncTimeTicks from that same collection's List.
                await GoogleContacts.SyncAsync(Utilities.MainForm.Contacts);

                // Refreshes the last-synced label every second (Interval 1000) while the sync time
                // may change.
                timerUpdateLastSync.Enabled = true;
                timerUpdateLastSync.Start();
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
            finally
            {
                // Runs even after an error, so the label and cursor are always restored.
                UpdateLastSyncedLabel();
                Cursor.Current = Cursors.Default;
            }
        }

        private void FormSyncContactsWithGoogle_Load(object sender, EventArgs e)
        {
            try
            {
                // Load runs before Shown, so even a second instance that is about to close itself
                // fills its label first.
                UpdateLastSyncedLabel();
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        private void timerUpdateLastSync_Tick(object sender, EventArgs e)
        {
            try
            {
                // Each tick reads the stored ticks again, so a change made by another sync appears
                // within about a second.
                UpdateLastSyncedLabel();
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// This also fires when the constructor loads a saved false over the designer's checked
        /// state. Shown then applies the same visibility again once the form appears.
        /// </summary>
        private void ultraCheckEditorEnable_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                this.ultraComboEditorSyncDirection.Visible = ultraCheckEditorEnable.Checked;
                this.ultraCheckEditorSyncDelections.Visible = ultraCheckEditorEnable.Checked;
                this.ultraLabelSyncDirection.Visible = ultraCheckEditorEnable.Checked;
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components owns timerUpdateLastSync, so disposing the container also disposes the
            // timer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// All controls sit in a group box that fills the form. KeyPreview sends Escape to the
        /// form's KeyDown, and AcceptButton makes Enter press Close. The direction controls start
        /// hidden. The combo's right edge at 216 + 263 = 479 is the edge that Shown keeps fixed
        /// when it moves the combo's Left.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSyncContactsWithGoogle));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.ultraButtonOK = new Infragistics.Win.Misc.UltraButton();
            this.ultraGroupBox = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraCheckEditorSyncDelections = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraLabelLastSynced = new Infragistics.Win.Misc.UltraLabel();
            this.ultraButtonSyncNow = new Infragistics.Win.Misc.UltraButton();
            this.ultraCheckEditorEnable = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraPictureBox1 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.timerUpdateLastSync = new System.Windows.Forms.Timer(this.components);
            this.ultraComboEditorSyncDirection = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabelSyncDirection = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox)).BeginInit();
            this.ultraGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorSyncDelections)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorEnable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorSyncDirection)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraButtonOK
            // 
            this.ultraButtonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ultraButtonOK.Location = new System.Drawing.Point(394, 173);
            this.ultraButtonOK.Name = "ultraButtonOK";
            this.ultraButtonOK.Size = new System.Drawing.Size(85, 26);
            this.ultraButtonOK.TabIndex = 5;
            this.ultraButtonOK.Text = "Close";
            this.ultraButtonOK.Click += new System.EventHandler(this.ultraButtonOK_Click);
            // 
            // ultraGroupBox
            // 
            this.ultraGroupBox.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Office2003TaskPane;
            this.ultraGroupBox.Controls.Add(this.ultraComboEditorSyncDirection);
            this.ultraGroupBox.Controls.Add(this.ultraLabelSyncDirection);
            this.ultraGroupBox.Controls.Add(this.ultraCheckEditorSyncDelections);
            this.ultraGroupBox.Controls.Add(this.ultraLabelLastSynced);
            this.ultraGroupBox.Controls.Add(this.ultraButtonSyncNow);
            this.ultraGroupBox.Controls.Add(this.ultraCheckEditorEnable);
            this.ultraGroupBox.Controls.Add(this.ultraPictureBox1);
            this.ultraGroupBox.Controls.Add(this.ultraButtonOK);
            this.ultraGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBox.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox.Name = "ultraGroupBox";
            this.ultraGroupBox.Size = new System.Drawing.Size(491, 211);
            this.ultraGroupBox.TabIndex = 0;
            // 
            // ultraCheckEditorSyncDelections
            // 
            this.ultraCheckEditorSyncDelections.AutoSize = true;
            this.ultraCheckEditorSyncDelections.Location = new System.Drawing.Point(132, 77);
            this.ultraCheckEditorSyncDelections.Name = "ultraCheckEditorSyncDelections";
            this.ultraCheckEditorSyncDelections.Size = new System.Drawing.Size(134, 17);
            this.ultraCheckEditorSyncDelections.TabIndex = 2;
            this.ultraCheckEditorSyncDelections.Text = "Sync contact deletions";
            this.ultraCheckEditorSyncDelections.Visible = false;
            // 
            // ultraLabelLastSynced
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabelLastSynced.Appearance = appearance1;
            this.ultraLabelLastSynced.AutoSize = true;
            this.ultraLabelLastSynced.Location = new System.Drawing.Point(120, 130);
            this.ultraLabelLastSynced.Name = "ultraLabelLastSynced";
            this.ultraLabelLastSynced.Size = new System.Drawing.Size(101, 14);
            this.ultraLabelLastSynced.TabIndex = 3;
            this.ultraLabelLastSynced.Text = "Last synced: Never";
            // 
            // ultraButtonSyncNow
            // 
            this.ultraButtonSyncNow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraButtonSyncNow.Location = new System.Drawing.Point(303, 173);
            this.ultraButtonSyncNow.Name = "ultraButtonSyncNow";
            this.ultraButtonSyncNow.Size = new System.Drawing.Size(85, 26);
            this.ultraButtonSyncNow.TabIndex = 4;
            this.ultraButtonSyncNow.Text = "Sync Now";
            this.ultraButtonSyncNow.Click += new System.EventHandler(this.ultraButtonSyncNow_Click);
            // 
            // ultraCheckEditorEnable
            // 
            this.ultraCheckEditorEnable.AutoSize = true;
            this.ultraCheckEditorEnable.Checked = true;
            this.ultraCheckEditorEnable.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ultraCheckEditorEnable.Location = new System.Drawing.Point(120, 27);
            this.ultraCheckEditorEnable.Name = "ultraCheckEditorEnable";
            this.ultraCheckEditorEnable.Size = new System.Drawing.Size(270, 17);
            this.ultraCheckEditorEnable.TabIndex = 1;
            this.ultraCheckEditorEnable.Text = "Enable syncing of contacts with a Google account";
            this.ultraCheckEditorEnable.CheckedChanged += new System.EventHandler(this.ultraCheckEditorEnable_CheckedChanged);
            // 
            // ultraPictureBox1
            // 
            this.ultraPictureBox1.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBox1.Image = ((object)(resources.GetObject("ultraPictureBox1.Image")));
            this.ultraPictureBox1.Location = new System.Drawing.Point(12, 12);
            this.ultraPictureBox1.Name = "ultraPictureBox1";
            this.ultraPictureBox1.Size = new System.Drawing.Size(96, 96);
            this.ultraPictureBox1.TabIndex = 0;
            // 
            // timerUpdateLastSync
            // 
            this.timerUpdateLastSync.Interval = 1000;
            this.timerUpdateLastSync.Tick += new System.EventHandler(this.timerUpdateLastSync_Tick);
            // 
            // ultraComboEditorSyncDirection
            // 
            this.ultraComboEditorSyncDirection.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraComboEditorSyncDirection.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.ultraComboEditorSyncDirection.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ultraComboEditorSyncDirection.Location = new System.Drawing.Point(216, 50);
            this.ultraComboEditorSyncDirection.MaxDropDownItems = 16;
            this.ultraComboEditorSyncDirection.Name = "ultraComboEditorSyncDirection";
            this.ultraComboEditorSyncDirection.Size = new System.Drawing.Size(263, 21);
            this.ultraComboEditorSyncDirection.TabIndex = 7;
            this.ultraComboEditorSyncDirection.TextRenderingMode = Infragistics.Win.TextRenderingMode.ClearType;
            this.ultraComboEditorSyncDirection.Visible = false;
            // 
            // ultraLabelSyncDirection
            // 
            appearance2.BackColor = System.Drawing.Color.Transparent;
            appearance2.TextHAlignAsString = "Right";
            this.ultraLabelSyncDirection.Appearance = appearance2;
            this.ultraLabelSyncDirection.AutoSize = true;
            this.ultraLabelSyncDirection.Location = new System.Drawing.Point(132, 54);
            this.ultraLabelSyncDirection.Name = "ultraLabelSyncDirection";
            this.ultraLabelSyncDirection.Size = new System.Drawing.Size(78, 14);
            this.ultraLabelSyncDirection.TabIndex = 6;
            this.ultraLabelSyncDirection.Text = "Sync &direction:";
            this.ultraLabelSyncDirection.Visible = false;
            // 
            // FormSyncContactsWithGoogle
            // 
            this.AcceptButton = this.ultraButtonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(491, 211);
            this.Controls.Add(this.ultraGroupBox);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "FormSyncContactsWithGoogle";
            this.Text = "Google Contact Sync";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormSyncContactsWithGoogle_FormClosed);
            this.Load += new System.EventHandler(this.FormSyncContactsWithGoogle_Load);
            this.Shown += new System.EventHandler(this.FormSyncContactsWithGoogle_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormSyncContactsWithGoogle_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox)).EndInit();
            this.ultraGroupBox.ResumeLayout(false);
            this.ultraGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorSyncDelections)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorEnable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorSyncDirection)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
