/*
 * Edits the phone-call part of a reminder: who is called, when calls are scheduled, and the spoken
 * template. ReadActionData loads ReminderSettings into the recipients, time-list and template
 * child controls, and WriteActionData copies their contents back. The m_initialized flag is
 * cleared during construction and loading, so child Changed events are forwarded only for later
 * edits. The Phone Now button only raises SendVoiceMessageCommanded. The calls themselves are
 * placed by SendVoiceMessage, which needs an appointment from the caller. Only String recipients,
 * used as phone numbers, are saved or called.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

using Pribedex.Applications.Selmezo.Data;

namespace Pribedex.Applications.Selmezo
{
    public class ControlEventActionVoiceMessage : LocalizableControl
    {
        //=================================================
        //  Controls
        //=================================================
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBoxVoiceMessage;
        private Infragistics.Win.Misc.UltraLabel ultraLabelVoiceMessageStatus;
        private Infragistics.Win.Misc.UltraButton ultraButtonSendVoiceMsg;
        /// <summary>
        /// The eight toolbar dock areas are laid out with one dimension set to zero, so they take
        /// no space in this control.
        /// </summary>
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormEvent_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormEvent_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormEvent_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormEvent_Toolbars_Dock_Area_Right;
        /// <summary>
        /// Holds the scheduled call times. This control's ActionTimes and PreviouslyProcessedTimes
        /// properties pass straight through to it.
        /// </summary>
        private ControlVoiceReminderList controlReminderList;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ControlEventActionTextMessage_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ControlEventActionTextMessage_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ControlEventActionTextMessage_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ControlEventActionTextMessage_Toolbars_Dock_Area_Bottom;
        private ControlVoiceReminderTemplate controlVoiceReminderTemplate;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBoxTemplate;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.Panel panelButtons;
        private Infragistics.Win.Misc.UltraButton ultraButtonTo;
        /// <summary>
        /// Its Recipients list holds objects. In this class only the String entries are treated, as
        /// phone numbers.
        /// </summary>
        private ControlRecipients controlRecipients;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel5;

        //=================================================
        //  Data
        //=================================================
        public List<String> DefaultRecipientIds
        {
            // This list is passed to controlRecipients.Initialize only inside ReadActionData, so a
            // new value takes effect at the next read.
            get { return m_defaultRecipientIds; }
            set { m_defaultRecipientIds = value; }
        }

        /// <summary>
        /// Indicates when this control is being used for 
        /// child reminder actions, which means that it will
        /// be assigned to a task and location is not applicable.
        /// </summary>
        public Boolean ActionIsForTask
        {
            set
            {
                // The location tag is offered only when the action is not for a task.
                controlReminderList.ActionIsForTask = value;
                if (value == false)
                    controlVoiceReminderTemplate.ShowLocationTag = true;
                else
                    controlVoiceReminderTemplate.ShowLocationTag = false;
            }
        }

        public List<VoiceReminderTransmitWhen> ActionTimes
        {
            // Reads the list control's value directly. Only the setter below filters null.
            get { return controlReminderList.ActionTimes; }
            set
            {
                // A null value is ignored, and the current list is kept.
                if (value != null)
                    controlReminderList.ActionTimes = value;
            }
        }

        /// <summary>
        /// Unlike ActionTimes, a null value is passed on to the list control unchanged.
        /// </summary>
        public List<VoiceReminderTransmitWhen> PreviouslyProcessedTimes
        {
            set { controlReminderList.PreviouslyProcessedTimes = value; }
        }

        /// <summary>
        /// Gives access to the Phone Now button caption, which the constructor also sets from the
        /// PHONE_NOW string.
        /// </summary>
        public String PreviewButtonText
        {
            get { return ultraButtonSendVoiceMsg.Text; }
            set { ultraButtonSendVoiceMsg.Text = value; }
        }

        //=================================================
        // Members
        //=================================================
        Boolean m_initialized = true;
        /// <summary>
        /// Starts as an empty list, so ReadActionData passes a non-null list unless the property
        /// setter stored null.
        /// </summary>
        List<String> m_defaultRecipientIds = new List<String>();


        //=================================================
        //  Events
        //=================================================
        public event EventHandler VoiceReminderPreviewCommanded;
        /// <summary>
        /// Raised by the Phone Now button with null EventArgs.
        /// </summary>
        public event EventHandler SendVoiceMessageCommanded;
        /// <summary>
        /// Raised when the reminder list or the recipients change, but only while m_initialized is
        /// true.
        /// </summary>
        public event EventHandler Changed;


        //=================================================
        //  Construction
        //=================================================
        public ControlEventActionVoiceMessage()
        {
            // Held false while the designer sets child values, so those settings do not raise
            // Changed.
            m_initialized = false;
            InitializeComponent();
            InitializeStrings();
            // Set outside the SR.IsInitialized check in InitializeStrings, so the caption is
            // requested from SR on both paths.
            this.ultraButtonSendVoiceMsg.Text = SR.GetString("PHONE_NOW");
            m_initialized = true;
        }

        protected override void InitializeStrings()
        {
            // When SR is not initialized, the text set in InitializeComponent stays in place.
            if (SR.IsInitialized)
            {
                // The status label starts with the failure text but stays hidden until a load or a
                // send makes it visible.
                this.ultraLabelVoiceMessageStatus.Text = SR.GetString("FAILED_CHECK_SETTINGS");
                this.ultraGroupBoxTemplate.Text = SR.GetString("VOICE_REMINDER_TEMPLATE");
                this.ultraButtonSendVoiceMsg.Text = SR.GetString("PHONE_NOW");
                this.ultraGroupBoxVoiceMessage.Text = SR.GetString("CALL_PHONE_WITH_VOICE_REMINDER");

                // The hint shown while the recipients control is empty.
                this.controlRecipients.NullText = SR.GetString("CLICK_TO_ADD_A_RECIPIENT");
                this.ultraButtonTo.Text = SR.GetString("TO_DDD");
            }
        }


        //=================================================
        //  Public Methods
        //=================================================
        public void ReadActionData(ReminderSettings reminderData)
        {
            try
            {
                // Clears the flag so Changed events raised by the child controls while loading are
                // not forwarded as user edits. It is set back at the end of the try block.
                m_initialized = false;


                // Runs before the null check below, so this call also receives reminderData.Voice
                // when it is null.
                this.controlRecipients.Initialize(reminderData.Voice, m_defaultRecipientIds);
                // Set before the null check so that a reminder without voice settings also shows
                // the localized default template.
                this.controlVoiceReminderTemplate.TemplateText = SR.GetString("DEFAULT_VOICE_PHONE_TEMPLATE");

                if (reminderData.Voice != null)
                {
                    // The settings' own list, so the default added below also becomes part of
                    // reminderData.
                    List<VoiceReminderTransmitWhen> times = reminderData.Voice.TransmitReminderWhen;

                    // A default "1 day" landline call is added only when nothing is scheduled and
                    // nothing has already been phoned. A reminder whose calls have all gone out is
                    // therefore not given a new one. The entry is added to the settings' own list.
                    if (times.Count == 0 && reminderData.Voice.TransmittedReminderWhen.Count == 0)
                    {
                        VoiceReminderTransmitWhen time = new VoiceReminderTransmitWhen();
                        time.PhoneType = VoiceReminderTransmitWhen.PhoneTypeEnum.Land;
                        time.When = "1 day";
                        times.Add(time);
                    }

                    // Both lists come from the loaded settings, and their entries are shown in the
                    // time list.
                    this.controlReminderList.ActionTimes = times;
                    this.controlReminderList.PreviouslyProcessedTimes = reminderData.Voice.TransmittedReminderWhen;

                    // TransmissionTimeLatest holds DateTime ticks of 100 ns each. Zero means no
                    // call was made, and the status label keeps its hidden designer state.
                    if (reminderData.Voice.TransmissionTimeLatest > 0)
                    {
                        // For example, a value of 864000000000 ticks is one day after
                        // DateTime.MinValue, which is 2 January of year 1.
                        DateTime lastTime = new DateTime(reminderData.Voice.TransmissionTimeLatest);
                        this.ultraLabelVoiceMessageStatus.Visible = true;
                        // The long date and the Utilities short time fill the first two format
                        // arguments of the localized message.
                        this.ultraLabelVoiceMessageStatus.Text = String.Format(SR.GetString("VOICE_REMINDER_PHONED_ON_DATE_AT_TIME"), lastTime.ToLongDateString(), Utilities.GetShortTimeString(lastTime));

                    }

                    // An empty stored template leaves the localized default in place.
                    if (reminderData.Voice.Template.Length > 0)
                    {
                        // A non-empty stored template replaces the default set before the null
                        // check.
                        this.controlVoiceReminderTemplate.TemplateText = reminderData.Voice.Template;
                    }
                }
                else
                {
                    // Without voice settings the list gets a fresh default call, but
                    // PreviouslyProcessedTimes is left as it was.
                    VoiceReminderTransmitWhen time = new VoiceReminderTransmitWhen();
                    // Uses the same default as the other branch: a landline call "1 day" before.
                    time.PhoneType = VoiceReminderTransmitWhen.PhoneTypeEnum.Land;
                    time.When = "1 day";
                    List<VoiceReminderTransmitWhen> times = new List<VoiceReminderTransmitWhen>();
                    times.Add(time);
                    this.controlReminderList.ActionTimes = times;
                }

                // Reached only when loading succeeds. The loaded state is then in place before
                // later child changes are forwarded.
                m_initialized = true;
            }
            catch (Exception ex)
            {
                // The exception is recorded with ErrorHandler, and throw; then passes it on with
                // its stack trace unchanged.
                ErrorHandler.StackError(ex);
                throw;
            }
        }

        /// <summary>
        /// When reminderData is null, a new instance is assigned to the parameter only.
        /// </summary>
        public void WriteActionData(ReminderSettings reminderData)
        {
            try
            {
                if (reminderData == null)
                    reminderData = new ReminderSettings();

                // Called before Recipients is read, so the list reflects the editor after it
                // leaves edit mode.
                this.controlRecipients.ExitEditMode();
                // A count of zero here decides whether the voice settings are kept or dropped.
                List<Object> recipients = controlRecipients.Recipients;

                // With no recipients, the voice settings are dropped by setting them to null
                // rather than saved empty.
                if (recipients.Count > 0)
                {
                    // Existing voice settings are reused, so fields this method does not set keep
                    // their values.
                    if (reminderData.Voice == null)
                        reminderData.Voice = new VoiceReminderSettings();

                    // The list is cleared first, so saving twice replaces the times instead of
                    // appending them.
                    reminderData.Voice.TransmitReminderWhen.Clear();
                    // Each time is copied into a new object, so the saved settings do not share
                    // instances with the list control.
                    foreach (VoiceReminderTransmitWhen time in controlReminderList.ActionTimes)
                    {
                        VoiceReminderTransmitWhen trans = new VoiceReminderTransmitWhen();
                        trans.When = time.When;
                        trans.PhoneType = time.PhoneType;
                        reminderData.Voice.TransmitReminderWhen.Add(trans);
                    }

                    // Saved as false on every write, whatever value was loaded.
                    reminderData.Voice.TransmitToCreator = false;

                    // All recipient collections are cleared. Only phone numbers are refilled
                    // below, so ids, distribution lists and contact groups are always saved empty.
                    reminderData.Voice.RecipientIds.Clear();
                    reminderData.Voice.RecipientPhoneNumbers.Clear();
                    reminderData.Voice.DistributionLists.Clear();
                    reminderData.Voice.ContactGroups.Clear();

                    // Only String entries are stored, as phone numbers. Recipients of any other
                    // type are skipped.
                    foreach (Object recipientInfo in recipients)
                    {
                        if (recipientInfo is String)
                        {
                            // For a String, ToString returns the same text, which is stored
                            // unchanged as the number.
                            String recipientPhoneNumber = recipientInfo.ToString();
                            reminderData.Voice.RecipientPhoneNumbers.Add(recipientPhoneNumber);
                        }
                    }
                    // Saved even when it equals the localized default loaded by ReadActionData.
                    reminderData.Voice.Template = controlVoiceReminderTemplate.TemplateText;
                }
                else
                {
                    // Only reachable when recipients exist in neither String nor any other form.
                    reminderData.Voice = null;
                }


            }
            catch (Exception ex)
            {
                // Recorded and rethrown, as in ReadActionData.
                ErrorHandler.StackError(ex);
                throw;
            }
        }

        /// <summary>
        /// Phones the recipients now with the voice reminder about the event or task, said after the
        /// template shown in this control. The status line tells whether the calls went out.
        /// </summary>
        public void SendVoiceMessage(Infragistics.Win.UltraWinSchedule.Appointment previewAppointment)
        {
            // With no appointment, nothing is called and the status label is left untouched.
            if (previewAppointment == null)
                return;

            // Commits any pending recipient edit, so a number still being typed is included in the
            // calls.
            this.controlRecipients.ExitEditMode();
            ReminderSender reminderSender = new ReminderSender();
            // Starts as false. For example, with no String recipients the loop never runs,
            // response stays empty, and the label shows FAILED_CHECK_SETTINGS.
            bool sent = false;
            string response = "";
            // The finally block restores the cursor even if a send throws. The exception then
            // propagates, and the status label is not updated.
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                foreach (Object recipientInfo in controlRecipients.Recipients)
                {
                    // as saved: only phone numbers are called
                    if (!(recipientInfo is String))
                        continue;
                    String phoneNumber = recipientInfo.ToString();
                    // The contact looked up for each number lets GetVoiceReminderBodyForContact
                    // build a separate body for each recipient from the same template.
                    ContactData contact = Utilities.MainForm.Contacts.GetContactFromPhoneNumber(phoneNumber);
                    String body = ReminderSender.GetVoiceReminderBodyForContact(controlVoiceReminderTemplate.TemplateText, contact, previewAppointment);
                    // Overwritten for each number, and the loop stops at the first failure. For
                    // example, with three numbers where the second fails, the third is not called,
                    // and that call's response is shown.
                    sent = reminderSender.SendVoiceMessage(body, phoneNumber, out response);
                    if (!sent)
                        break;
                }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }

            this.ultraLabelVoiceMessageStatus.Visible = true;
            if (sent)
            {
                DateTime now = DateTime.Now;
                this.ultraLabelVoiceMessageStatus.Text = String.Format(SR.GetString("VOICE_REMINDER_PHONED_ON_DATE_AT_TIME"), now.ToLongDateString(), Utilities.GetShortTimeString(now));
            }
            else
            {
                // The sender's response is shown when it has text. Otherwise the generic localized
                // failure message is shown.
                this.ultraLabelVoiceMessageStatus.Text = response.Length > 0 ? response : SR.GetString("FAILED_CHECK_SETTINGS");
            }
        }


        /// <summary>
        /// Keeps the Phone Now button in step with the recipients control. Non-String recipients
        /// also count toward enabling it.
        /// </summary>
        void UpdateSendEnabled()
        {
            try
            {
                // Phone Now is enabled only while at least one recipient is present.
                this.ultraButtonSendVoiceMsg.Enabled = controlRecipients.Recipients.Count > 0;
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw;
            }
        }
        #region Event Handlers

        private void ultraButtonSendVoiceMsg_Click(object sender, EventArgs e)
        {
            // The host decides what happens next, for example calling SendVoiceMessage with an
            // appointment.
            if (this.SendVoiceMessageCommanded != null)
                this.SendVoiceMessageCommanded(this, null);
        }

        /// <summary>
        /// Time-list edits do not affect the Phone Now button. Only recipient changes call
        /// UpdateSendEnabled.
        /// </summary>
        private void controlReminderList_Changed(object sender, EventArgs e)
        {
            // Forwarded only once construction or loading has finished.
            if (m_initialized && this.Changed != null)
                this.Changed(this, null);
        }

        private void controlRecipients_Changed(object sender, EventArgs e)
        {
            try
            {
                // The button state is updated even during loading. Only the Changed event is
                // suppressed.
                UpdateSendEnabled();
                if (m_initialized && this.Changed != null)
                    this.Changed(this, null);
            }
            catch (Exception ex)
            {
                // Errors in this UI handler are shown to the user instead of rethrown.
                ErrorHandler.DisplayError(ex);
            }
        }

        void ultraButtonTo_Click(object sender, EventArgs e)
        {

            try
            {
                // The dialog starts from the current recipients in voice-only mode and is disposed
                // when the block ends.
                using (FormAddRecipients form = new FormAddRecipients(controlRecipients.Recipients, RecipientModeType.VoiceOnly))
                {
                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        // The list is replaced only when the dialog returns OK. Cancelling keeps
                        // the current recipients.
                        this.controlRecipients.Recipients = form.Recipients;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }

        }

        /// <summary>
        /// Each handler removed here matches a += in InitializeComponent. An EventHandler built
        /// from the same method compares equal, so the removal works.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                // Detaches the handlers attached in InitializeComponent. Any exception here is
                // swallowed, so the rest of the disposal still runs.
                this.controlReminderList.Changed -= new EventHandler(controlReminderList_Changed);
                this.ultraButtonSendVoiceMsg.Click -= new EventHandler(ultraButtonSendVoiceMsg_Click);
                this.ultraButtonTo.Click -= new EventHandler(ultraButtonTo_Click);
                this.controlRecipients.Changed -= new EventHandler(controlRecipients_Changed);
            }
            catch { }


            // The components container may be null, because InitializeComponent never assigns it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Base disposal runs last, after the handlers are detached and the components are
            // released.
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// The table's rows split the 550 pixels left after the 20-pixel status row in a 40/30/30
        /// ratio. For example, 40% of 550 gives the 220-pixel recipients panel, and each 30% row of
        /// 165 pixels holds a 159-pixel panel with 3-pixel margins.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ControlEventActionVoiceMessage));
            this.ultraGroupBoxVoiceMessage = new Infragistics.Win.Misc.UltraGroupBox();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.ultraLabelVoiceMessageStatus = new Infragistics.Win.Misc.UltraLabel();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.ultraButtonTo = new Infragistics.Win.Misc.UltraButton();
            this.ultraButtonSendVoiceMsg = new Infragistics.Win.Misc.UltraButton();
            this.controlRecipients = new ControlRecipients();
            this.panel1 = new System.Windows.Forms.Panel();
            this.controlReminderList = new ControlVoiceReminderList();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.ultraGroupBoxTemplate = new Infragistics.Win.Misc.UltraGroupBox();
            this.controlVoiceReminderTemplate = new ControlVoiceReminderTemplate();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this._FormEvent_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FormEvent_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FormEvent_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FormEvent_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ControlEventActionTextMessage_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ControlEventActionTextMessage_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ControlEventActionTextMessage_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ControlEventActionTextMessage_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxVoiceMessage)).BeginInit();
            this.ultraGroupBoxVoiceMessage.SuspendLayout();
            this.tableLayoutPanel.SuspendLayout();
            this.panelButtons.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxTemplate)).BeginInit();
            this.ultraGroupBoxTemplate.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraGroupBoxVoiceMessage
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            this.ultraGroupBoxVoiceMessage.Appearance = appearance1;
            this.ultraGroupBoxVoiceMessage.Controls.Add(this.tableLayoutPanel);
            this.ultraGroupBoxVoiceMessage.Controls.Add(this.panel5);
            this.ultraGroupBoxVoiceMessage.Controls.Add(this._FormEvent_Toolbars_Dock_Area_Top);
            this.ultraGroupBoxVoiceMessage.Controls.Add(this._FormEvent_Toolbars_Dock_Area_Bottom);
            this.ultraGroupBoxVoiceMessage.Controls.Add(this._FormEvent_Toolbars_Dock_Area_Left);
            this.ultraGroupBoxVoiceMessage.Controls.Add(this._FormEvent_Toolbars_Dock_Area_Right);
            this.ultraGroupBoxVoiceMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBoxVoiceMessage.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBoxVoiceMessage.Name = "ultraGroupBoxVoiceMessage";
            this.ultraGroupBoxVoiceMessage.Size = new System.Drawing.Size(706, 589);
            this.ultraGroupBoxVoiceMessage.TabIndex = 0;
            this.ultraGroupBoxVoiceMessage.Text = "Call Phone With Voice Reminder(s)";
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 1;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Controls.Add(this.ultraLabelVoiceMessageStatus, 0, 3);
            this.tableLayoutPanel.Controls.Add(this.panelButtons, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.panel1, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.panel3, 0, 2);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(12, 16);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 4;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(691, 570);
            this.tableLayoutPanel.TabIndex = 13;
            // 
            // ultraLabelVoiceMessageStatus
            // 
            appearance2.BackColor = System.Drawing.Color.Transparent;
            appearance2.ImageVAlign = Infragistics.Win.VAlign.Middle;
            appearance2.TextVAlignAsString = "Middle";
            this.ultraLabelVoiceMessageStatus.Appearance = appearance2;
            this.ultraLabelVoiceMessageStatus.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraLabelVoiceMessageStatus.Location = new System.Drawing.Point(3, 553);
            this.ultraLabelVoiceMessageStatus.Name = "ultraLabelVoiceMessageStatus";
            this.ultraLabelVoiceMessageStatus.Padding = new System.Drawing.Size(5, 0);
            this.ultraLabelVoiceMessageStatus.Size = new System.Drawing.Size(488, 14);
            this.ultraLabelVoiceMessageStatus.TabIndex = 3;
            this.ultraLabelVoiceMessageStatus.Text = "Failed. Check settings.";
            this.ultraLabelVoiceMessageStatus.Visible = false;
            // 
            // panelButtons
            // 
            this.panelButtons.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelButtons.Controls.Add(this.ultraButtonTo);
            this.panelButtons.Controls.Add(this.ultraButtonSendVoiceMsg);
            this.panelButtons.Controls.Add(this.controlRecipients);
            this.panelButtons.Location = new System.Drawing.Point(0, 0);
            this.panelButtons.Margin = new System.Windows.Forms.Padding(0);
            this.panelButtons.MinimumSize = new System.Drawing.Size(200, 66);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(691, 220);
            this.panelButtons.TabIndex = 12;
            // 
            // ultraButtonTo
            // 
            this.ultraButtonTo.Location = new System.Drawing.Point(3, 6);
            this.ultraButtonTo.Name = "ultraButtonTo";
            this.ultraButtonTo.Size = new System.Drawing.Size(114, 26);
            this.ultraButtonTo.TabIndex = 0;
            this.ultraButtonTo.Text = "To...";
            this.ultraButtonTo.Click += new System.EventHandler(this.ultraButtonTo_Click);
            // 
            // ultraButtonSendVoiceMsg
            // 
            this.ultraButtonSendVoiceMsg.Location = new System.Drawing.Point(3, 36);
            this.ultraButtonSendVoiceMsg.Name = "ultraButtonSendVoiceMsg";
            this.ultraButtonSendVoiceMsg.Size = new System.Drawing.Size(114, 26);
            this.ultraButtonSendVoiceMsg.TabIndex = 1;
            this.ultraButtonSendVoiceMsg.Text = "Phone Now";
            this.ultraButtonSendVoiceMsg.Click += new System.EventHandler(this.ultraButtonSendVoiceMsg_Click);
            // 
            // controlRecipients
            // 
            this.controlRecipients.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.controlRecipients.BackColor = System.Drawing.Color.Transparent;
            this.controlRecipients.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.controlRecipients.Location = new System.Drawing.Point(123, 3);
            this.controlRecipients.Mode = RecipientModeType.VoiceOnly;
            this.controlRecipients.Name = "controlRecipients";
            this.controlRecipients.NullText = "Click to add a recipient or distribution list";
            this.controlRecipients.Recipients = ((System.Collections.Generic.List<object>)(resources.GetObject("controlRecipients.Recipients")));
            this.controlRecipients.Size = new System.Drawing.Size(565, 214);
            this.controlRecipients.TabIndex = 1;
            this.controlRecipients.Changed += new System.EventHandler(this.controlRecipients_Changed);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.controlReminderList);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Location = new System.Drawing.Point(3, 223);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(685, 159);
            this.panel1.TabIndex = 13;
            // 
            // controlReminderList
            // 
            this.controlReminderList.ActionTimes = ((System.Collections.Generic.List<VoiceReminderTransmitWhen>)(resources.GetObject("controlReminderList.ActionTimes")));
            this.controlReminderList.BackColor = System.Drawing.Color.Transparent;
            this.controlReminderList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.controlReminderList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.controlReminderList.Location = new System.Drawing.Point(120, 0);
            this.controlReminderList.Name = "controlReminderList";
            this.controlReminderList.PreviouslyProcessedTimes = ((System.Collections.Generic.List<VoiceReminderTransmitWhen>)(resources.GetObject("controlReminderList.PreviouslyProcessedTimes")));
            this.controlReminderList.Size = new System.Drawing.Size(565, 159);
            this.controlReminderList.TabIndex = 0;
            this.controlReminderList.Changed += new System.EventHandler(this.controlReminderList_Changed);
            // 
            // panel2
            // 
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(120, 159);
            this.panel2.TabIndex = 14;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.ultraGroupBoxTemplate);
            this.panel3.Controls.Add(this.panel4);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(3, 388);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(685, 159);
            this.panel3.TabIndex = 15;
            // 
            // ultraGroupBoxTemplate
            // 
            this.ultraGroupBoxTemplate.Controls.Add(this.controlVoiceReminderTemplate);
            this.ultraGroupBoxTemplate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBoxTemplate.Location = new System.Drawing.Point(120, 0);
            this.ultraGroupBoxTemplate.Name = "ultraGroupBoxTemplate";
            this.ultraGroupBoxTemplate.Size = new System.Drawing.Size(565, 159);
            this.ultraGroupBoxTemplate.TabIndex = 8;
            this.ultraGroupBoxTemplate.Text = "Voice Reminder Template";
            // 
            // controlVoiceReminderTemplate
            // 
            this.controlVoiceReminderTemplate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.controlVoiceReminderTemplate.Location = new System.Drawing.Point(3, 16);
            this.controlVoiceReminderTemplate.Name = "controlVoiceReminderTemplate";
            this.controlVoiceReminderTemplate.Size = new System.Drawing.Size(559, 140);
            this.controlVoiceReminderTemplate.TabIndex = 4;
            this.controlVoiceReminderTemplate.TemplateText = "";
            // 
            // panel4
            // 
            this.panel4.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(120, 159);
            this.panel4.TabIndex = 16;
            // 
            // panel5
            // 
            this.panel5.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel5.Location = new System.Drawing.Point(3, 16);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(9, 570);
            this.panel5.TabIndex = 20;
            // 
            // _FormEvent_Toolbars_Dock_Area_Top
            // 
            this._FormEvent_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormEvent_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._FormEvent_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._FormEvent_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormEvent_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(3, 16);
            this._FormEvent_Toolbars_Dock_Area_Top.Name = "_FormEvent_Toolbars_Dock_Area_Top";
            this._FormEvent_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(700, 0);
            // 
            // _FormEvent_Toolbars_Dock_Area_Bottom
            // 
            this._FormEvent_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormEvent_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._FormEvent_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._FormEvent_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormEvent_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(3, 586);
            this._FormEvent_Toolbars_Dock_Area_Bottom.Name = "_FormEvent_Toolbars_Dock_Area_Bottom";
            this._FormEvent_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(700, 0);
            // 
            // _FormEvent_Toolbars_Dock_Area_Left
            // 
            this._FormEvent_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormEvent_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._FormEvent_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._FormEvent_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormEvent_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(3, 16);
            this._FormEvent_Toolbars_Dock_Area_Left.Name = "_FormEvent_Toolbars_Dock_Area_Left";
            this._FormEvent_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 570);
            // 
            // _FormEvent_Toolbars_Dock_Area_Right
            // 
            this._FormEvent_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormEvent_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._FormEvent_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._FormEvent_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormEvent_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(703, 16);
            this._FormEvent_Toolbars_Dock_Area_Right.Name = "_FormEvent_Toolbars_Dock_Area_Right";
            this._FormEvent_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 570);
            // 
            // _ControlEventActionTextMessage_Toolbars_Dock_Area_Left
            // 
            this._ControlEventActionTextMessage_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ControlEventActionTextMessage_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.Transparent;
            this._ControlEventActionTextMessage_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._ControlEventActionTextMessage_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ControlEventActionTextMessage_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 0);
            this._ControlEventActionTextMessage_Toolbars_Dock_Area_Left.Name = "_ControlEventActionTextMessage_Toolbars_Dock_Area_Left";
            this._ControlEventActionTextMessage_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 589);
            // 
            // _ControlEventActionTextMessage_Toolbars_Dock_Area_Right
            // 
            this._ControlEventActionTextMessage_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ControlEventActionTextMessage_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.Transparent;
            this._ControlEventActionTextMessage_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._ControlEventActionTextMessage_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ControlEventActionTextMessage_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(706, 0);
            this._ControlEventActionTextMessage_Toolbars_Dock_Area_Right.Name = "_ControlEventActionTextMessage_Toolbars_Dock_Area_Right";
            this._ControlEventActionTextMessage_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 589);
            // 
            // _ControlEventActionTextMessage_Toolbars_Dock_Area_Top
            // 
            this._ControlEventActionTextMessage_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ControlEventActionTextMessage_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._ControlEventActionTextMessage_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._ControlEventActionTextMessage_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ControlEventActionTextMessage_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._ControlEventActionTextMessage_Toolbars_Dock_Area_Top.Name = "_ControlEventActionTextMessage_Toolbars_Dock_Area_Top";
            this._ControlEventActionTextMessage_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(706, 0);
            // 
            // _ControlEventActionTextMessage_Toolbars_Dock_Area_Bottom
            // 
            this._ControlEventActionTextMessage_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ControlEventActionTextMessage_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.Transparent;
            this._ControlEventActionTextMessage_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._ControlEventActionTextMessage_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ControlEventActionTextMessage_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 589);
            this._ControlEventActionTextMessage_Toolbars_Dock_Area_Bottom.Name = "_ControlEventActionTextMessage_Toolbars_Dock_Area_Bottom";
            this._ControlEventActionTextMessage_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(706, 0);
            // 
            // ControlEventActionVoiceMessage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.ultraGroupBoxVoiceMessage);
            this.Controls.Add(this._ControlEventActionTextMessage_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._ControlEventActionTextMessage_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._ControlEventActionTextMessage_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._ControlEventActionTextMessage_Toolbars_Dock_Area_Bottom);
            this.Name = "ControlEventActionVoiceMessage";
            this.Size = new System.Drawing.Size(706, 589);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxVoiceMessage)).EndInit();
            this.ultraGroupBoxVoiceMessage.ResumeLayout(false);
            this.tableLayoutPanel.ResumeLayout(false);
            this.panelButtons.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxTemplate)).EndInit();
            this.ultraGroupBoxTemplate.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
