/*
 * A modal dialog asks which part of a recurring event an action applies to: the single occurrence,
 * that occurrence and all that follow, or the whole series. The constructor picks a title, option
 * captions and message for one of five actions (copy, cut, delete, link to, open), and drops the
 * middle option when splitting is not allowed. Clicking OK maps the checked option to Selection,
 * which the caller reads after the dialog closes. A static point saved on close places later
 * instances where the last one was.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;

namespace Pribedex.Applications.Selmezo
{
    public class FormRecurringEventAction : LocalizableForm
    {
        /// <summary>
        /// Written only by the OK click handler, so after Cancel or Escape it keeps the type's
        /// default value for a new form.
        /// </summary>
        public RecurringEventSelection Selection
        {
            get { return m_selection; }
        } RecurringEventSelection m_selection;

        public FormRecurringEventAction(string eventTitle, RecurringEventAction action, bool allowSplit)
        {
            InitializeComponent();
            InitializeStrings();

            // eventTitle must not be null, since Length is read directly; only an empty title
            // falls back to the localized untitled text.
            string strEventTitle = eventTitle;
            if (strEventTitle.Length == 0)
                strEventTitle = SR.GetString("UNTITLED");

            // An action outside these five cases keeps the designer placeholder captions and all
            // three options.
            switch (action)
            {
                case RecurringEventAction.COPY:
                    Text = SR.GetString("COPY_RECURRING_EVENT");
                    ultraOptionSet.Items[0].DisplayText = SR.GetString("COPY_THIS_OCCURRENCE_ONLY");
                    ultraOptionSet.Items[1].DisplayText = SR.GetString("COPY_THIS_OCCURRENCE_AND_ALL_THAT_FOLLOW");
                    ultraOptionSet.Items[2].DisplayText = SR.GetString("COPY_THE_ENTIRE_SERIES");
                    if (allowSplit)
                        ultraLabel.Text = String.Format(SR.GetString("X_IS_RECURRING_COPY_OCCURRENCE_FOLLOWING_OR_SERIES"), strEventTitle);
                    else
                    {
                        // Removing index 1 moves the series option to index 1, so the OK handler
                        // must also check the item count to tell the two apart.
                        ultraOptionSet.Items.RemoveAt(1);
                        ultraLabel.Text = String.Format(SR.GetString("X_IS_RECURRING_COPY_OCCURRENCE_OR_SERIES"), strEventTitle);
                    }
                    break;
                case RecurringEventAction.CUT:
                    Text = SR.GetString("CUT_RECURRING_EVENT");
                    ultraOptionSet.Items[0].DisplayText = SR.GetString("CUT_THIS_OCCURRENCE_ONLY");
                    ultraOptionSet.Items[1].DisplayText = SR.GetString("CUT_THIS_OCCURRENCE_AND_ALL_THAT_FOLLOW");
                    ultraOptionSet.Items[2].DisplayText = SR.GetString("CUT_THE_ENTIRE_SERIES");
                    if (allowSplit)
                        ultraLabel.Text = String.Format(SR.GetString("X_IS_RECURRING_CUT_OCCURRENCE_FOLLOWING_OR_SERIES"), strEventTitle);
                    else
                    {
                        ultraOptionSet.Items.RemoveAt(1);
                        ultraLabel.Text = String.Format(SR.GetString("X_IS_RECURRING_CUT_OCCURRENCE_OR_SERIES"), strEventTitle);
                    }
                    break;
                case RecurringEventAction.DELETE:
                    Text = SR.GetString("DELETE_RECURRING_EVENT");
                    ultraOptionSet.Items[0].DisplayText = SR.GetString("DELETE_THIS_OCCURRENCE_ONLY");
                    ultraOptionSet.Items[1].DisplayText = SR.GetString("DELETE_THIS_OCCURRENCE_AND_ALL_THAT_FOLLOW");
                    ultraOptionSet.Items[2].DisplayText = SR.GetString("DELETE_THE_ENTIRE_SERIES");
                    if (allowSplit)
                        ultraLabel.Text = String.Format(SR.GetString("X_IS_RECURRING_DELETE_OCCURRENCE_FOLLOWING_OR_SERIES"), strEventTitle);
                    else
                    {
                        ultraOptionSet.Items.RemoveAt(1);
                        ultraLabel.Text = String.Format(SR.GetString("X_IS_RECURRING_DELETE_OCCURRENCE_OR_SERIES"), strEventTitle);
                    }
                    break;
                case RecurringEventAction.LINK_TO:
                    Text = SR.GetString("LINK_TO_RECURRING_EVENT");
                    ultraOptionSet.Items[0].DisplayText = SR.GetString("LINK_TO_THIS_OCCURRENCE_ONLY");
                    ultraOptionSet.Items[1].DisplayText = SR.GetString("LINK_TO_THIS_OCCURRENCE_AND_ALL_THAT_FOLLOW");
                    ultraOptionSet.Items[2].DisplayText = SR.GetString("LINK_TO_THE_ENTIRE_SERIES");
                    if (allowSplit)
                        ultraLabel.Text = String.Format(SR.GetString("X_IS_RECURRING_LINK_TO_OCCURRENCE_FOLLOWING_OR_SERIES"), strEventTitle);
                    else
                    {
                        ultraOptionSet.Items.RemoveAt(1);
                        ultraLabel.Text = String.Format(SR.GetString("X_IS_RECURRING_LINK_TO_OCCURRENCE_OR_SERIES"), strEventTitle);
                    }
                    break;
                case RecurringEventAction.OPEN:
                    Text = SR.GetString("OPEN_RECURRING_EVENT");
                    ultraOptionSet.Items[0].DisplayText = SR.GetString("OPEN_THIS_OCCURRENCE_ONLY");
                    ultraOptionSet.Items[1].DisplayText = SR.GetString("OPEN_THIS_OCCURRENCE_AND_ALL_THAT_FOLLOW");
                    ultraOptionSet.Items[2].DisplayText = SR.GetString("OPEN_THE_ENTIRE_SERIES");
                    if (allowSplit)
                        ultraLabel.Text = String.Format(SR.GetString("X_IS_RECURRING_OPEN_OCCURRENCE_FOLLOWING_OR_SERIES"), strEventTitle);
                    else
                    {
                        ultraOptionSet.Items.RemoveAt(1);
                        ultraLabel.Text = String.Format(SR.GetString("X_IS_RECURRING_OPEN_OCCURRENCE_OR_SERIES"), strEventTitle);
                    }
                    break;
            }
            // Always opens on the occurrence-only choice, whichever action or option count
            // applies.
            ultraOptionSet.CheckedIndex = 0;

            // m_location is static and stays (0,0) until some instance has closed, so the first
            // dialog centers on its parent and later ones reopen where the previous one closed; a
            // dialog that really closed at the screen origin also counts as unset.
            if (m_location.X == 0 && m_location.Y == 0)
                StartPosition = FormStartPosition.CenterParent;
            else
            {
                StartPosition = FormStartPosition.Manual;
                Location = m_location;
            }
        }

        protected override void InitializeStrings()
        {
            // When SR is not yet initialized, the designer's English button captions stay.
            if (SR.IsInitialized)
            {
                ultraButtonOK.Text = SR.GetString("OK");
                ultraButtonCancel.Text = SR.GetString("CANCEL");
            }
        }

        /// <summary>
        /// The button's DialogResult is OK, so the form closes after this runs and Selection is
        /// ready for the caller.
        /// </summary>
        private void ultraButtonOK_Click(object sender, EventArgs e)
        {
            // With three items, index 1 gives OCCURRENCE_AND_FOLLOWING; with allowSplit false the
            // items are [occurrence, series], so index 1 with Count 2 fails the test and gives
            // SERIES, as does any other index such as -1.
            if (ultraOptionSet.CheckedIndex == 0)
                m_selection = RecurringEventSelection.OCCURRENCE;
            else if (ultraOptionSet.CheckedIndex == 1 && ultraOptionSet.Items.Count > 2)
                m_selection = RecurringEventSelection.OCCURRENCE_AND_FOLLOWING;
            else
                m_selection = RecurringEventSelection.SERIES;
        }

        /// <summary>
        /// Shared by every instance of this form, not kept per window.
        /// </summary>
        static System.Drawing.Point m_location;
        private void FormRecurringEventAction_FormClosed(object sender, FormClosedEventArgs e)
        {
            m_location = Location;
        }

        /// <summary>
        /// KeyPreview is set in InitializeComponent, so the form receives Escape even while a child
        /// control has focus.
        /// </summary>
        private void FormRecurringEventAction_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }
        }

        /// <summary>
        /// Handler unhooking is wrapped in a catch that ignores any exception, so disposal of
        /// components and the base form still runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                ultraButtonOK.Click -= ultraButtonOK_Click;
                FormClosed -= FormRecurringEventAction_FormClosed;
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

        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet ultraOptionSet;
        private Infragistics.Win.Misc.UltraLabel ultraLabel;
        private Infragistics.Win.Misc.UltraButton ultraButtonCancel;
        private Infragistics.Win.Misc.UltraButton ultraButtonOK;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBoxQuestion;


        /// <summary>
        /// Lays out a group box filling the form with the question picture, OK and Cancel buttons,
        /// the three-item option set and the message label. The bracketed placeholder texts and the
        /// Manual start position set here are replaced by the constructor, and the form is a
        /// fixed-size, top-most dialog with OK as its accept button.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormRecurringEventAction));
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            this.ultraGroupBox = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraPictureBoxQuestion = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.ultraButtonOK = new Infragistics.Win.Misc.UltraButton();
            this.ultraButtonCancel = new Infragistics.Win.Misc.UltraButton();
            this.ultraOptionSet = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.ultraLabel = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox)).BeginInit();
            this.ultraGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraOptionSet)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraGroupBox
            // 
            this.ultraGroupBox.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RoundedFlat;
            this.ultraGroupBox.Controls.Add(this.ultraPictureBoxQuestion);
            this.ultraGroupBox.Controls.Add(this.ultraButtonOK);
            this.ultraGroupBox.Controls.Add(this.ultraButtonCancel);
            this.ultraGroupBox.Controls.Add(this.ultraOptionSet);
            this.ultraGroupBox.Controls.Add(this.ultraLabel);
            this.ultraGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBox.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox.Name = "ultraGroupBox";
            this.ultraGroupBox.Size = new System.Drawing.Size(484, 172);
            this.ultraGroupBox.TabIndex = 0;
            // 
            // ultraPictureBoxQuestion
            // 
            this.ultraPictureBoxQuestion.BackColor = System.Drawing.Color.Transparent;
            this.ultraPictureBoxQuestion.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBoxQuestion.BorderStyle = Infragistics.Win.UIElementBorderStyle.Etched;
            this.ultraPictureBoxQuestion.Image = ((object)(resources.GetObject("ultraPictureBoxQuestion.Image")));
            this.ultraPictureBoxQuestion.Location = new System.Drawing.Point(12, 12);
            this.ultraPictureBoxQuestion.Name = "ultraPictureBoxQuestion";
            this.ultraPictureBoxQuestion.Size = new System.Drawing.Size(48, 48);
            this.ultraPictureBoxQuestion.TabIndex = 2;
            // 
            // ultraButtonOK
            // 
            this.ultraButtonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ultraButtonOK.Location = new System.Drawing.Point(296, 134);
            this.ultraButtonOK.Name = "ultraButtonOK";
            this.ultraButtonOK.Size = new System.Drawing.Size(85, 26);
            this.ultraButtonOK.TabIndex = 0;
            this.ultraButtonOK.Text = "OK";
            this.ultraButtonOK.Click += new System.EventHandler(this.ultraButtonOK_Click);
            // 
            // ultraButtonCancel
            // 
            this.ultraButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ultraButtonCancel.Location = new System.Drawing.Point(387, 134);
            this.ultraButtonCancel.Name = "ultraButtonCancel";
            this.ultraButtonCancel.Size = new System.Drawing.Size(85, 26);
            this.ultraButtonCancel.TabIndex = 1;
            this.ultraButtonCancel.Text = "Cancel";
            // 
            // ultraOptionSet
            // 
            this.ultraOptionSet.BackColor = System.Drawing.Color.Transparent;
            this.ultraOptionSet.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraOptionSet.BorderStyle = Infragistics.Win.UIElementBorderStyle.Etched;
            this.ultraOptionSet.CheckedIndex = 0;
            valueListItem1.DataValue = "[Action] this occu&rrence only";
            valueListItem1.DisplayText = "";
            valueListItem2.DataValue = "[Action] this occurrence and all that &follow";
            valueListItem3.DataValue = "[Action] the entire &series";
            this.ultraOptionSet.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3});
            this.ultraOptionSet.ItemSpacingVertical = 4;
            this.ultraOptionSet.Location = new System.Drawing.Point(66, 64);
            this.ultraOptionSet.Name = "ultraOptionSet";
            this.ultraOptionSet.Size = new System.Drawing.Size(406, 69);
            this.ultraOptionSet.TabIndex = 4;
            this.ultraOptionSet.Text = "[Action] this occu&rrence only";
            this.ultraOptionSet.UseMnemonics = true;
            // 
            // ultraLabel
            // 
            this.ultraLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            appearance10.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel.Appearance = appearance10;
            this.ultraLabel.Location = new System.Drawing.Point(66, 12);
            this.ultraLabel.Name = "ultraLabel";
            this.ultraLabel.Size = new System.Drawing.Size(406, 69);
            this.ultraLabel.TabIndex = 3;
            this.ultraLabel.Text = "\"[Event Title]\" is a recurring event. Would you like to [action] only this occurr" +
                "ence, this and all following occurrences, or the entire series?";
            // 
            // FormRecurringEventAction
            // 
            this.AcceptButton = this.ultraButtonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(484, 172);
            this.Controls.Add(this.ultraGroupBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormRecurringEventAction";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "[Action] Recurring Event";
            this.TopMost = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormRecurringEventAction_FormClosed);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormRecurringEventAction_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox)).EndInit();
            this.ultraGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraOptionSet)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
