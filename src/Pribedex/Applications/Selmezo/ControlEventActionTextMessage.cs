/*
 * Edits and sends the text-message part of a reminder. ReadActionData copies a ReminderSettings'
 * TextMessage into the recipient list, the reminder-time list and two check boxes, and
 * WriteActionData copies them back. m_initialized is cleared while the controls are filled, so
 * Changed reports only user edits. A click on the send button sends nothing itself: it raises
 * SendTextMessageCommanded, or SendTextMessageCancelled while the button reads Abort. The public
 * SendTextMessage and CancelTextMessage drive the button text and status line, using a send
 * counter so that only the latest send that was not cancelled updates them.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Threading.Tasks;
using System.Windows.Forms;

using Infragistics.Win.UltraWinSchedule;

using Pribedex.Applications.Selmezo.Data;

namespace Pribedex.Applications.Selmezo
{
    public partial class ControlEventActionTextMessage : LocalizableControl
    {
 // Public Interface
        // Sets
        //
        public static FormMain MainForm
        {
            // The form is held in a static field, so setting it on one instance sets it for every
            // instance of this control.
            set { m_mainForm = value; }
        }

        /// <summary>
        /// Ids handed to the recipient control by ReadActionData; set this before calling
        /// ReadActionData for it to take effect there.
        /// </summary>
        public List<string> DefaultRecipientIds
        {
            get { return m_defaultRecipientIds; }
            set { m_defaultRecipientIds = value; }
        }

        public bool ActionIsForTask
        {
            // Passed straight to the reminder list; this control keeps no copy.
            set { controlReminderList.ActionIsForTask = value; }
        }

        public List<string> ActionTimes
        {
            // Gets
            get
            {
                // Returns a new list copied from the reminder list's StringCollection, so changing
                // the returned list does not change the control.
                List<string> actions = new List<string>();

                StringCollection times = controlReminderList.ActionTimes;
                foreach (string time in times )
                {
                actions.Add( time );
                }
            
                return actions;
            }

            // Sets
            set
            {
                // A null value is ignored and the current times stay; an empty list clears them.
                if ( value != null )
                {
                    StringCollection actions = new StringCollection();

                    foreach (string time in value )
                    {
                    actions.Add( time );
                    }

                    controlReminderList.ActionTimes = actions;    
                }
            }
        }

        public List<string> PreviouslyProcessedTimes
        {
            // Sets
            set
            {
                // value must not be null, since the foreach over it would throw
                // NullReferenceException.
                StringCollection times = new StringCollection();
                foreach (string time in value )
                {
                times.Add( time );
                }

                controlReminderList.PreviouslyProcessedTimes = times;
            }
        }

        public string PreviewButtonText
        {
            // While a send is running the button reads the localized Abort text, and the click
            // handler tells send from cancel by that text, so setting this during a send changes
            // what a click does.
            get { return ultraButtonSendTextMsg.Text; }
            set { ultraButtonSendTextMsg.Text = value; }
        }

#region Events
        public event EventHandler SendTextMessageCommanded;
        public event EventHandler SendTextMessageCancelled;
        public event EventHandler Changed;
#endregion

 // Private Methods
        // Constructors
        //
        public ControlEventActionTextMessage()
        {
            // Cleared so Changed is not raised while InitializeComponent and InitializeStrings set
            // up the child controls; the field initializer had set it to true.
            m_initialized = false;

            InitializeComponent();

        // Initialize our strings using our support resource file
        //
            InitializeStrings();

            m_initialized = true;
        }

        protected override void InitializeStrings()
        {
            // Without loaded resources the designer's English texts stay in place.
            if (!SR.IsInitialized) return;

            ultraLabelTextMessageStatus.Text    = SR.GetString( "FAILED_CHECK_SETTINGS" );
            ultraButtonSendTextMsg.Text         = SR.GetString( "SEND_NOW" );
            ultraGroupBoxTextMessage.Text       = SR.GetString( "SEND_TEXT_MESSAGE_REMINDER" );

            controlRecipients.NullText               = SR.GetString( "CLICK_TO_ADD_A_RECIPIENT" );

            ultraButtonTo.Text = SR.GetString("TO_DDD");
            ultraCheckEditorIncludeDescription.Text = SR.GetString("SEND_ONLY_THE_TEXT_ENTERED_ON_THE_DESCRIPTION_TAB");
        }

 // public Interface
        // Methods
        //
        // Reminder Action text messaging processing.
        //
        public void ReadActionData( ReminderSettings reminderData )
        {
            // reminderData must not be null; its TextMessage may be.
            try
            {
                // Suppresses Changed while the controls are filled from data below. If a step
                // throws, this stays false and Changed stays silent until a later read completes.
                m_initialized = false;

            // Setup our list of recipients.
            //
                controlRecipients.Initialize( reminderData.TextMessage, m_defaultRecipientIds);
        
            // Setup our action times list control..
            //
                if (null != reminderData.TextMessage)
                {
                // Setup the other text messaging information
                //
                    ultraCheckEditorTextMe.Checked = reminderData.TextMessage.TransmitToCreator;
                    ultraCheckEditorIncludeDescription.Checked = reminderData.TextMessage.SendDescriptionOnly;

                // Read our user's reminder times
                //
                    StringCollection reminderTimes = new StringCollection();

                    // Pending times take precedence. With none pending, the 2 hours default is
                    // shown only if nothing was sent before either; e.g. pending empty and sent
                    // {"1 day"} leaves the list empty, so a reminder that was already used gets no
                    // new time.
                    if (reminderData.TextMessage.TransmitReminderWhen.Count > 0)
                    {
                        foreach (string timesRemindedActionTime in reminderData.TextMessage.TransmitReminderWhen)
                        {
                            reminderTimes.Add(timesRemindedActionTime);
                        }
                    }
                    else
                    {
                        if (reminderData.TextMessage.TransmittedReminderWhen.Count == 0)
                        {
                            reminderTimes.Add("2 hours");
                        }
                    }

                    controlReminderList.ActionTimes = reminderTimes;


                // Set the previously processed times
                //
                    if (reminderData.TextMessage.TransmittedReminderWhen.Count > 0)
                    {
                        StringCollection previousTimes = new StringCollection();

                        foreach (string timesRemindedActionTime in reminderData.TextMessage.TransmittedReminderWhen)
                        {
                            previousTimes.Add(timesRemindedActionTime);
                        }

                        // Only set when something was sent; otherwise the list's previously
                        // processed times are left as they were.
                        controlReminderList.PreviouslyProcessedTimes = previousTimes;
                    }
                }
                else
                {
                    // With no text-message settings at all, the control shows the 2 hours default
                    // with Send to myself checked, so writing back without edits creates a
                    // TextMessage.
                    StringCollection defaultTimes = new StringCollection();
                    defaultTimes.Add("2 hours");
                    controlReminderList.ActionTimes = defaultTimes; // default, so will show up
                    ultraCheckEditorTextMe.Checked = true; // default on
                }

                m_initialized = true;
            }
            catch ( Exception ex )
            {
                // The error is recorded and rethrown so the caller still sees the failure.
                ErrorHandler.StackError( ex );
                throw;
            }
        }

        public void WriteActionData( ReminderSettings reminderData )
        {
            try
            {
                if ( null == reminderData )
                {
                    reminderData = new ReminderSettings();
                }

            // Exit the edit of the recipient names so the latest entries are included.
            //
                controlRecipients.ExitEditMode();

                List<object> currentRecipients = controlRecipients.Recipients;

                // A text message is kept only if there is a recipient or the creator is to get it;
                // otherwise TextMessage becomes null and its times and options are dropped.
                if ( currentRecipients.Count > 0 || ultraCheckEditorTextMe.Checked )
                {
                    if ( null == reminderData.TextMessage )
                    {
                        reminderData.TextMessage    = new TransmitReminderSettings();
                    }

                // Create our transmit data info. Put it in our form settings for our widget
                //
                    reminderData.TextMessage.TransmitReminderWhen.Clear();

                    // The pending times are replaced with the list's current times.
                    // TransmittedReminderWhen is not touched, so times already sent survive a
                    // write.
                    StringCollection actionTimes = controlReminderList.ActionTimes;
                    foreach (string actionTime in actionTimes)
                    {
                        reminderData.TextMessage.TransmitReminderWhen.Add(actionTime);
                    }

                    reminderData.TextMessage.TransmitToCreator      = ultraCheckEditorTextMe.Checked;
                    // All four recipient lists are cleared, but only RecipientNames is refilled;
                    // the other three stay empty after a write.
                    reminderData.TextMessage.RecipientNames.Clear();
                    reminderData.TextMessage.DistributionLists.Clear();
                    reminderData.TextMessage.RecipientEmailAddresses.Clear();
                    reminderData.TextMessage.ContactGroups.Clear();

                    foreach ( object recipient in currentRecipients )
                    {
                        // Only ContactData entries are stored, by UID; any other kind of object in
                        // the recipient list is left out.
                        if (recipient is ContactData)
                        {
                            ContactData recipientInfo = (ContactData)recipient;
                            reminderData.TextMessage.RecipientNames.Add(recipientInfo.UID);                            
                        }
                    }

                    reminderData.TextMessage.SendDescriptionOnly    = ultraCheckEditorIncludeDescription.Checked;
                }
                else
                {
                // No recipients, so no text message reminder
                //
                    reminderData.TextMessage = null;
                }           
            }
            catch ( Exception ex )
            {
                ErrorHandler.StackError( ex );
                throw;
            }
        }

        /// <summary>
        /// Sends the text message reminder now to the recipients shown in this control, about the
        /// event or task. While it is sent the button reads "Abort"; the status line tells whether
        /// it went out.
        /// </summary>
        public async System.Threading.Tasks.Task SendTextMessage( Appointment previewAppointment)
        {
            // A null appointment returns at once without touching the button or the status line.
            if ( null == previewAppointment )
            {
                return;
            }
            if ( null == m_mainForm )
            {
                m_mainForm = Utilities.MainForm;
            }

            controlRecipients.ExitEditMode();
            // Same ContactData filter as WriteActionData, so the send uses exactly the contacts
            // that would be saved.
            List<ContactData> recipients = new List<ContactData>();
            foreach ( object recipient in controlRecipients.Recipients )
            {
                if ( recipient is ContactData )
                {
                    recipients.Add( (ContactData)recipient );
                }
            }

            // Each send takes a new id, and CancelTextMessage also advances m_sendId, so a
            // finished send updates the UI only if no cancel or newer send came after it. Only the
            // first of overlapping sends saves the button text, since later ones would save Abort.
            // Example: send A gets id 1 and saves Send Now; a cancel makes m_sendId 2; send B gets
            // id 3 while A runs, so the running count is 1 and nothing is saved; A finishes with
            // 1≠3 and changes nothing, then B finishes with 3=3 and restores Send Now.
            int sendId = ++m_sendId;
            if ( 0 == m_sendsRunning++ )
            {
                m_sendButtonText = ultraButtonSendTextMsg.Text;
            }
            ultraButtonSendTextMsg.Text = SR.GetString( "ABORT" );
            ultraLabelTextMessageStatus.Visible = false;

            ReminderSender reminderSender = new ReminderSender();
            bool sent;
            // An appointment with task data is sent as a task reminder, any other as an event
            // reminder.
            if ( null != Utilities.GetTaskData( previewAppointment ) )
            {
                sent = await reminderSender.SendTextMessageReminderForTask( recipients, previewAppointment );
            }
            else
            {
                sent = await reminderSender.SendTextMessageReminderForEvent( recipients, previewAppointment );
            }

            // Decremented whether or not this send is still current, so the count returns to zero
            // once all overlapping sends finish.
            m_sendsRunning--;

            // a cancelled or newer send leaves the button and status to that one
            if ( sendId == m_sendId )
            {
                ultraButtonSendTextMsg.Text = m_sendButtonText;
                if ( sent )
                {
                    // Called directly with null arguments; it only sets the success text, and the
                    // line below makes it visible.
                    reminderSender_SendTextMessageCompleted( reminderSender, null );
                }
                else
                {
                    ultraLabelTextMessageStatus.Text = SR.GetString( "FAILED_CHECK_SETTINGS" );
                }
                ultraLabelTextMessageStatus.Visible = true;
            }
        }

        /// <summary>
        /// Stops waiting for the text message being sent: the button reads "Send Now" again and the
        /// result is no longer shown.
        /// </summary>
        public void CancelTextMessage()
        {
            // Only moves the id on; the send already under way is not stopped, and its result is
            // dropped when it finishes. m_sendsRunning is left for that send to decrement.
            m_sendId++;
            ultraButtonSendTextMsg.Text = m_sendButtonText;
            ultraLabelTextMessageStatus.Visible = false;
        }


#region Private Methods
// Private Methods
        //
        private void UpdateSendEnabled()
        {
            try
            {
                // Enabled when there is at least one recipient of any kind or the creator is to
                // get the message, the same test WriteActionData uses to keep a TextMessage.
                ultraButtonSendTextMsg.Enabled = ( ultraCheckEditorTextMe.Checked || controlRecipients.Recipients.Count > 0 );
            }
            catch ( Exception ex )
            {
                ErrorHandler.StackError( ex );
                throw;
            }
        }

        private void reminderSender_SendTextMessageCompleted(object sender, EventArgs e)
        {
            ultraLabelTextMessageStatus.Text = SR.GetString( "TEXT_MESSAGE_REMINDER_SENT" );
        }

        private void ultraCheckEditorTextMe_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                UpdateSendEnabled();

                // Changed is raised only for user edits, not while the constructor or
                // ReadActionData fills the controls.
                if (m_initialized && Changed != null)
                {
                    Changed(this, null);
                }
            }
            catch ( Exception ex )
            {
                ErrorHandler.DisplayError( ex );
            }
        }

        private void ultraButtonSendTextMsg_Click(object sender, EventArgs e)
        {
            // The button text decides what the click means: the localized Abort text, set by
            // SendTextMessage, raises SendTextMessageCancelled, and any other text raises
            // SendTextMessageCommanded. Nothing is sent here.
            if ( ultraButtonSendTextMsg.Text == SR.GetString( "ABORT" ) )
            {
                if ( null != this.SendTextMessageCancelled )
                {
                    this.SendTextMessageCancelled( this, null );
                }
            }
            else
            {
                if ( null != this.SendTextMessageCommanded )
                {
                    this.SendTextMessageCommanded( this, null );
                }
            }
        }

        /// <summary>
        /// Time edits don't affect whether sending is possible, so unlike the other handlers this
        /// one does not call UpdateSendEnabled.
        /// </summary>
        private void controlReminderList_Changed(object sender, EventArgs e)
        {
            if (m_initialized && Changed != null)
            {
                Changed(this, null);
            }
        }

        private void controlRecipients_Changed(object sender, EventArgs e)
        {
            try
            {
                UpdateSendEnabled();

                if (m_initialized && Changed != null)
                {
                    Changed(this, null);
                }
            }
            catch ( Exception ex )
            {
                ErrorHandler.DisplayError( ex );
            }
        }
        #endregion

        private void ultraButtonTo_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog opens on the current recipients in SMS-only mode. Its result replaces
                // the list only on OK, and cancelling leaves the list unchanged; the using block
                // disposes the dialog either way.
                using (FormAddRecipients addRecipients = new FormAddRecipients(controlRecipients.Recipients, RecipientModeType.SMSOnly))
                {
                    if (addRecipients.ShowDialog() == DialogResult.OK)
                    {
                        controlRecipients.Recipients = addRecipients.Recipients;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }


        }


// Data
        //
        static private       FormMain m_mainForm        = null;

        /// <summary>
        /// Gates the Changed event; see the constructor and ReadActionData.
        /// </summary>
        private             bool    m_initialized       = true;
        private             List<string> m_defaultRecipientIds = new List<string>();
        /// <summary>
        /// Id of the latest send or cancel, compared after the await in SendTextMessage.
        /// </summary>
        private             int     m_sendId            = 0;
        /// <summary>
        /// Number of sends whose await has not yet finished.
        /// </summary>
        private             int     m_sendsRunning      = 0;
        /// <summary>
        /// Button text saved before the button was switched to Abort, and restored when the current
        /// send ends or is cancelled; empty until the first send.
        /// </summary>
        private             string  m_sendButtonText    = "";
    }
}
