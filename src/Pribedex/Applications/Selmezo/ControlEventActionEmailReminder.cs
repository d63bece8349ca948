using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinSchedule;
using System.Collections.Generic;
using Infragistics.Win.UltraWinEditors;
using System.Text;
using Pribedex.Applications.Selmezo.Data;
using System.Threading.Tasks;
using System.Collections.Specialized;

namespace Pribedex.Applications.Selmezo
{
	public partial class ControlEventActionEmailReminder : LocalizableControl
	{
		#region Events

		public event EventHandler SendEmailCommanded = null;
		public event EventHandler SendEmailCancelled = null;
		public event EventHandler Changed = null;

		#endregion Events

		#region Variables

		private static FormMain m_mainForm = null;
		private bool m_initialized = true;
		private List<string> m_defaultRecipientIds = new List<string>();
		private int m_sendId = 0;

		#endregion Variables

		#region Properties

		/// <summary>
		/// Sets the reference to the application Main Form.
		/// </summary>
		public static FormMain MainForm
		{
			set
			{
				m_mainForm = value;
			}
		}

		/// <summary>
		/// Gets or sets default list of recipients
		/// </summary>
		public List<string> DefaultRecipientIds
		{
			get
			{
				return m_defaultRecipientIds;
			}
			// Read only by ReadActionData. Set it before calling that method for it to take
			// effect.
			set
			{
				m_defaultRecipientIds = value;
			}
		}

		/// <summary>
		/// Sets whether this action is for a task.
		/// </summary>
		public bool ActionIsForTask
		{
			// Only labels and the meeting-request checkbox's visibility change. Its Checked value
			// is kept and is still written by WriteActionData.
			set
			{
				controlReminderList.ActionIsForTask = value;
				if(!value)
				{
					ultraCheckEditorIncludeSummary.Text = SR.GetString("INCLUDE_BASIC_EVENT_INFO");
					ultraCheckEditorIncludeDescription.Text = SR.GetString("INCLUDE_EVENT_DESCRIPTION");
					ultraCheckEditorSendAsMeetingRequest.Visible = true;
				}
				else
				{
					ultraCheckEditorIncludeSummary.Text = SR.GetString("INCLUDE_BASIC_TASK_INFO");
					ultraCheckEditorIncludeDescription.Text = SR.GetString("INCLUDE_TASK_DESCRIPTION");
					ultraCheckEditorSendAsMeetingRequest.Visible = false;
				}
			}
		}

		/// <summary>
		/// Gets or sets a list containing the reminder times.
		/// </summary>
		public List<string> ActionTimes
		{
			// A null value is ignored and leaves the current times in place. The values are copied
			// into a new StringCollection, so later changes to the caller's list do not reach the
			// control.
			set
			{
				if(value != null)
				{
					m_initialized = false;

					StringCollection times = new StringCollection();
					foreach(string s in value)
					{
						times.Add(s);
					}

					controlReminderList.ActionTimes = times;
					m_initialized = true;
				}
			}
			// Each read returns a new list. Changing it does not affect the control, so assign it
			// back to apply changes.
			get
			{
				List<string> reminderTimes = new List<string>();
				foreach(string time in controlReminderList.ActionTimes)
				{
					reminderTimes.Add(time);
				}

				return reminderTimes;
			}
		}

		/// <summary>
		/// Sets a list containing previously processed reminder time identifiers.
		/// </summary>
		public List<string> PreviouslyProcessedTimes
		{
			// value must be non-null, because it is enumerated without a check.
			set
			{
				m_initialized = false;

				StringCollection times = new StringCollection();
				foreach(string s in value)
				{
					times.Add(s);
				}
				controlReminderList.PreviouslyProcessedTimes = times;

				m_initialized = true;
			}
		}

		/// <summary>
		/// Gets or sets the text of the button previewing the Email Reminder.
		/// </summary>
		public string PreviewButtonText
		{
			get
			{
				return ultraButtonSendEmail.Text;
			}
			set
			{
				ultraButtonSendEmail.Text = value;
			}
		}

		#endregion Properties

		/// <summary>
		/// The flag stays false during construction, so designer-time value changes do not raise
		/// Changed.
		/// </summary>
		public ControlEventActionEmailReminder()
		{
			m_initialized = false;
			InitializeComponent();
			InitializeStrings();
			m_initialized = true;
		}

		protected override void InitializeStrings()
		{
			// If SR is not ready, the designer's English text remains.
			if(SR.IsInitialized)
			{
				ultraCheckEditorIncludeDescription.Text = SR.GetString("INCLUDE_EVENT_DESCRIPTION");
				ultraCheckEditorIncludeFiles.Text = SR.GetString("ATTACH_FILES_SPECIFIED_ON_THE_FILES_TAB");
				ultraLabelEmailStatus.Text = SR.GetString("FAILED_CHECK_SETTINGS");
				ultraButtonSendEmail.Text = SR.GetString("SEND_NOW");
				ultraCheckEditorIncludeSummary.Text = SR.GetString("INCLUDE_BASIC_EVENT_INFO");
				ultraLabelFormat.Text = SR.GetString("FORMAT_EMAIL_AS_LABEL");
				// Indexes follow the designer order: 0 HTML, 1 Plain Text, 2 Auto Detect. Only the
				// display text is localized, and DataValue stays as the stored format string.
				ultraComboEditorFormat.Items[1].DisplayText = SR.GetString("PLAIN_TEXT");
				ultraComboEditorFormat.Items[2].DisplayText = SR.GetString("AUTO_DETECT");
				ultraCheckEditorBCC.Text = SR.GetString("USE_BCC");
				ultraCheckEditorSendAsMeetingRequest.Text = SR.GetString("SEND_AS_A_MEETING_REQUEST");
				ultraGroupBoxEmailReminder.Text = SR.GetString("SEND_EMAIL_REMINDER");
				controlRecipients.NullText = SR.GetString("CLICK_TO_ADD_A_RECIPIENT_OR_DISTRIBUTION_LIST");
				ultraButtonTo.Text = SR.GetString("TO_DDD");
			}
		}

		#region Methods

		/// <summary>
		/// Reads the action's email data and populates the UI accordingly.
		/// </summary>
		/// <param name="reminderData">ReminderData source</param>
		public void ReadActionData(ReminderSettings reminderData)
		{
			try
			{
				// Every assignment in this method raises the child controls' change events. The
				// flag keeps those from reaching Changed as if the user had made an edit. It is
				// restored only on success, so after an exception Changed stays silent.
				m_initialized = false;

				// Recipients
				controlRecipients.Initialize(reminderData.Email, m_defaultRecipientIds);

				// Additional email information
				if(reminderData.Email != null)
				{
					ultraComboEditorFormat.Value = reminderData.Email.EmailFormat;
					// A stored format that is empty (for example, never saved) falls back to "Auto
					// Detect", which matches the third combo item's DataValue.
					if(ultraComboEditorFormat.Value.ToString().Length == 0)
					{
						ultraComboEditorFormat.Value = "Auto Detect";
					}

					// Set email settings based on the current times
					StringCollection times = new StringCollection();
					if(reminderData.Email.TransmitReminderWhen.Count > 0)
					{
						foreach(string s in reminderData.Email.TransmitReminderWhen)
						{
							times.Add(s);
						}
					}
					else if(reminderData.Email.TransmittedReminderWhen.Count == 0)
					{
						times.Add("1 day");
					}

					controlReminderList.ActionTimes = times;

					if(reminderData.Email.TransmittedReminderWhen.Count > 0)
					{
						StringCollection processedTimes = new StringCollection();
						foreach(string s in reminderData.Email.TransmittedReminderWhen)
						{
							processedTimes.Add(s);
						}

						controlReminderList.PreviouslyProcessedTimes = processedTimes;
					}

					// Set the transmission status
					if(reminderData.Email.TransmissionTimeLatest > 0)
					{
						// TransmissionTimeLatest is read as DateTime ticks. A value of 0 means
						// nothing has been sent yet, so the status label stays hidden as the
						// designer set it.
						DateTime transmissionTime = new DateTime(reminderData.Email.TransmissionTimeLatest);
						ultraLabelEmailStatus.Visible = true;
						ultraLabelEmailStatus.Text = string.Format(SR.GetString("EMAIL_SENT_ON_DATE_AT_TIME"), transmissionTime.ToLongDateString(), Utilities.GetShortTimeString(transmissionTime));
					}
				}
				else
				{
					StringCollection times = new StringCollection();
					times.Add("1 day");
					controlReminderList.ActionTimes = times;
					ultraComboEditorFormat.Value = "Auto Detect";
				}

				// The checkboxes are reset to their defaults first and then narrowed by the stored
				// flags. Both include boxes start checked, so at most one of the "only" flags can
				// clear one of them.
				ultraCheckEditorIncludeSummary.Checked = true;
				ultraCheckEditorIncludeDescription.Checked = true;
				ultraCheckEditorIncludeFiles.Checked = false;

				if(reminderData.Email != null)
				{
					ultraCheckEditorBCC.Checked = reminderData.Email.UseBCC;
					ultraCheckEditorSendAsMeetingRequest.Checked = reminderData.Email.SendAsMeetingRequest;

					if(reminderData.Email.SendDescriptionOnly)
					{
						ultraCheckEditorIncludeSummary.Checked = false;
					}

					if(reminderData.Email.SendSummaryOnly)
					{
						ultraCheckEditorIncludeDescription.Checked = false;
					}

					// For a WEB account the attach checkbox is hidden and keeps the false value
					// set above. WriteActionData therefore stores AttachFiles as false for such
					// accounts.
					if(ProgramSettings.EmailAccountType != EmailAccountType.WEB)
					{
						if(reminderData.Email.AttachFiles)
						{
							ultraCheckEditorIncludeFiles.Checked = true;
						}
					}
					else
					{
						ultraCheckEditorIncludeFiles.Visible = false;
					}
				}

				m_initialized = true;
			}
			catch(Exception ex)
			{
				// The error is recorded and then rethrown, so the caller still sees the failure.
				ErrorHandler.StackError(ex);
				throw;
			}
		}


		/// <summary>
		/// Replaces all current recipients, adding distribution lists before email addresses. Both
		/// arguments must be non-null.
		/// </summary>
		public void UpdateRecipients(List<DistributionList> distributionLists, List<string> emailAddresses)
		{
			controlRecipients.Recipients = new List<object>();

			foreach(DistributionList distributionList in distributionLists)
			{
				controlRecipients.AddDistributionList(distributionList);
			}
			foreach(string emailAddress in emailAddresses)
			{
				controlRecipients.AddEmailAddress(emailAddress);
			}
		}

		/// <summary>
		/// Writes action data to a ReminderSettings class.
		/// </summary>
		/// <param name="reminderData">ReminderData destination</param>
		public void WriteActionData(ReminderSettings reminderData)
		{
			try
			{
				// If no instance is passed we need to create one to work with.
				if(reminderData == null)
				{
					reminderData = new ReminderSettings();
				}

				// Commits any recipient still being typed, so Recipients includes it before the
				// count check below.
				controlRecipients.ExitEditMode();
				List<object> recipients = controlRecipients.Recipients;

				// With no recipients the whole Email block is dropped. The format, times and
				// checkbox choices are then not kept.
				if(recipients.Count > 0)
				{
					if(reminderData.Email == null)
					{
						reminderData.Email = new TransmitReminderSettings();
					}

					// A new item's settings were never read, so the combo may hold no value yet: the
					// default is "Auto Detect", as ReadActionData sets it.
					reminderData.Email.EmailFormat = ultraComboEditorFormat.Value == null ? "Auto Detect" : ultraComboEditorFormat.Value.ToString();
					reminderData.Email.UseBCC = ultraCheckEditorBCC.Checked;
					reminderData.Email.SendAsMeetingRequest = ultraCheckEditorSendAsMeetingRequest.Checked;

					// If both boxes are checked, both flags are false, which means "send both".
					// The include handlers keep the both-unchecked case from arising through the
					// UI.
					reminderData.Email.SendDescriptionOnly = !ultraCheckEditorIncludeSummary.Checked && ultraCheckEditorIncludeDescription.Checked;
					reminderData.Email.SendSummaryOnly = ultraCheckEditorIncludeSummary.Checked && !ultraCheckEditorIncludeDescription.Checked;
					reminderData.Email.AttachFiles = ultraCheckEditorIncludeFiles.Checked;

					// Set reminder times for tracking
					reminderData.Email.TransmitReminderWhen.Clear();
					foreach(string time in controlReminderList.ActionTimes)
					{
						reminderData.Email.TransmitReminderWhen.Add(time);
					}

					// Every recipient collection is cleared before it is refilled, so entries from
					// earlier saves are replaced, not merged. ContactGroups is cleared but never
					// refilled here.
					reminderData.Email.TransmitToCreator = false;
					reminderData.Email.RecipientNames.Clear();
					reminderData.Email.DistributionLists.Clear();
					reminderData.Email.RecipientEmailAddresses.Clear();
					reminderData.Email.ContactGroups.Clear();

					foreach(object oRecipient in recipients)
					{
						if(oRecipient is DistributionList)
						{
							DistributionList recipient = (DistributionList)oRecipient;
							reminderData.Email.DistributionLists.Add(recipient.ListId);
						}
						else
						{
							// An exact, case-sensitive match with the account's own address is
							// stored as the TransmitToCreator flag, not as an address. Duplicates
							// of it collapse into that one flag.
							if(oRecipient.ToString() == ProgramSettings.EmailAddress)
							{
								reminderData.Email.TransmitToCreator = true;
							}
							else
							{
								reminderData.Email.RecipientEmailAddresses.Add(oRecipient.ToString());
							}
						}
					}
				}
				else
				{
					// Invalidate the settings because there are no recipients
					reminderData.Email = null;
				}
			}
			catch(Exception ex)
			{
				ErrorHandler.StackError(ex);
				throw;
			}
		}

		#region SendEmail

		/// <summary>
		/// Sends the reminder now, with the settings shown in this control, about the event or task:
		/// as a meeting request when asked (events only), otherwise as an email reminder. The status
		/// line tells whether it went out.
		/// </summary>
		public async System.Threading.Tasks.Task SendEmail(Appointment previewAppointment)
		{
			ReminderSettings reminderData = new ReminderSettings();
			WriteActionData(reminderData);
			if(reminderData.Email == null || previewAppointment == null)
			{
				return;
			}
			if(m_mainForm == null)
			{
				m_mainForm = Utilities.MainForm;
			}

			int sendId = ++m_sendId;
			ultraLabelEmailStatus.Visible = false;
			ultraButtonSendEmail.Enabled = false;
			ReminderSender reminderSender = new ReminderSender();
			reminderSender.SendEmailCompleted += reminderSender_SendEmailCompleted;
			bool sent = false;
			try
			{
				if(Utilities.GetTaskData(previewAppointment) != null)
				{
					sent = await reminderSender.SendEmailReminderForTask(reminderData.Email, previewAppointment);
				}
				else if(reminderData.Email.SendAsMeetingRequest)
				{
					sent = await reminderSender.SendMeetingRequest(previewAppointment, Utilities.MainForm.Contacts.ResolveRecipientEmailAddresses(reminderData.Email),
						new List<string>(), ProgramSettings.EmailAddress, true);
				}
				else
				{
					sent = await reminderSender.SendEmailReminderForEvent(reminderData.Email, previewAppointment);
				}
			}
			finally
			{
				reminderSender.SendEmailCompleted -= reminderSender_SendEmailCompleted;
			}

			// a cancelled or newer send leaves the status to that one
			if(sendId == m_sendId)
			{
				UpdateSendEnabled();
				ultraLabelEmailStatus.Text = SR.GetString(sent ? "EMAIL_REMINDER_SENT" : "FAILED_CHECK_SETTINGS");
				ultraLabelEmailStatus.Visible = true;
			}
		}

		/// <summary>
		/// Stops waiting for the email being sent: its result is no longer shown.
		/// </summary>
		public void CancelEmail()
		{
			m_sendId++;
			ultraLabelEmailStatus.Visible = false;
			UpdateSendEnabled();
		}

		/// <summary>
		/// Updates the enabled state of the Send button.
		/// </summary>
		private void UpdateSendEnabled()
		{
			try
			{
				List<object> recipients = controlRecipients.Recipients;
				// Only the recipient count matters. Sending with recipients that are all
				// distribution lists is allowed.
				ultraButtonSendEmail.Enabled = recipients.Count > 0;
			}
			catch(Exception ex)
			{
				ErrorHandler.StackError(ex);
				throw;
			}
		}

		public delegate void reminderSender_SendEmailCompletedDelegate(object sender, EventArgs e);
		private void reminderSender_SendEmailCompleted(object sender, EventArgs e)
		{
			// The completion may arrive off the UI thread. The check is made against the main
			// form's handle, but the call is marshalled through this control. m_mainForm must be
			// set through MainForm before any completion arrives.
			if(m_mainForm.InvokeRequired)
			{
				this.BeginInvoke(new reminderSender_SendEmailCompletedDelegate(reminderSender_SendEmailCompleted), new object[] { sender, e });
				return;
			}

			ultraLabelEmailStatus.Text = SR.GetString("EMAIL_REMINDER_SENT");
		}
		#endregion

		#endregion Methods

		#region EventHandlers

		/// <summary>
		/// Updates the Send button's enabled state based upon the new EmailMe setting.
		/// </summary>
		private void ultraCheckEditorEmailMe_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				UpdateSendEnabled();
				if(m_initialized && Changed != null)
				{
					Changed(this, null);
				}
			}
			catch(Exception ex)
			{
				ErrorHandler.DisplayError(ex);
			}
		}

		/// <summary>
		/// Only raises SendEmailCommanded. Sending is left to subscribers.
		/// </summary>
		private void ultraButtonSendEmail_Click(object sender, EventArgs e)
		{
			// Fire the event
			if(SendEmailCommanded != null)
			{
				SendEmailCommanded(this, null);
			}
		}

		/// <summary>
		/// Updates the Send button's enabled state based upon the new recipients.
		/// </summary>
		private void controlRecipients_Changed(object sender, EventArgs e)
		{
			try
			{
				UpdateSendEnabled();
				if(m_initialized && Changed != null)
				{
					Changed(this, null);
				}
			}
			catch(Exception ex)
			{
				ErrorHandler.DisplayError(ex);
			}
		}

		/// <summary>
		/// Fires a Changed event indicating the email settings have changed.
		/// </summary>
		private void controlReminderList_Changed(object sender, EventArgs e)
		{
			try
			{
				if(m_initialized && Changed != null)
				{
					Changed(this, null);
				}
			}
			catch(Exception ex)
			{
				ErrorHandler.DisplayError(ex);
			}
		}

		/// <summary>
		/// Fires a Changed event indicating the email settings have changed.
		/// </summary>
		private void ultraComboEditorFormat_ValueChanged(object sender, EventArgs e)
		{
			try
			{
				if(m_initialized && Changed != null)
				{
					Changed(this, null);
				}
			}
			catch(Exception ex)
			{
				ErrorHandler.DisplayError(ex);
			}
		}

		/// <summary>
		/// Fires a Changed event indicating the email settings have changed.
		/// </summary>
		private void ultraCheckEditorBCC_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				if(m_initialized && Changed != null)
				{
					Changed(this, null);
				}
			}
			catch(Exception ex)
			{
				ErrorHandler.DisplayError(ex);
			}
		}

		/// <summary>
		/// Fires a Changed event indicating the email settings have changed.
		/// </summary>
		private void ultraCheckEditorSendAsMeetingRequest_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				if(m_initialized && Changed != null)
				{
					Changed(this, null);
				}
			}
			catch(Exception ex)
			{
				ErrorHandler.DisplayError(ex);
			}
		}

		/// <summary>
		/// Fires a Changed event indicating the email settings have changed.
		/// </summary>
		private void ultraCheckEditorIncludeSummary_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				if(m_initialized && Changed != null)
				{
					// Changed fires before the guard below. Re-checking Summary runs this handler
					// again, so Changed is raised a second time.
					Changed(this, null);

					// Need at least one of these to be checked, so don't let the last checkbox be unchecked
					if(!ultraCheckEditorIncludeDescription.Checked && !ultraCheckEditorIncludeSummary.Checked)
					{
						ultraCheckEditorIncludeSummary.Checked = true;
					}
				}
			}
			catch(Exception ex)
			{
				ErrorHandler.DisplayError(ex);
			}
		}

		/// <summary>
		/// Fires a Changed event indicating the email settings have changed.
		/// </summary>
		private void ultraCheckEditorIncludeDescription_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				if(m_initialized && Changed != null)
				{
					Changed(this, null);

					// Need at least one of these to be checked, so don't let the last checkbox be unchecked
					if(!ultraCheckEditorIncludeDescription.Checked && !ultraCheckEditorIncludeSummary.Checked)
					{
						ultraCheckEditorIncludeSummary.Checked = true;
					}
				}
			}
			catch(Exception ex)
			{
				ErrorHandler.DisplayError(ex);
			}
		}

		/// <summary>
		/// Fires a Changed event indicating the email settings have changed.
		/// </summary>
		private void ultraCheckEditorIncludeFiles_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				if(m_initialized && Changed != null)
				{
					Changed(this, null);
				}
			}
			catch(Exception ex)
			{
				ErrorHandler.DisplayError(ex);
			}
		}

		/// <summary>
		/// Summon the Add dialog for adding email recipients.
		/// </summary>
		private void ultraButtonTo_Click(object sender, EventArgs e)
		{
			try
			{
				// The dialog starts from the current recipients. They are replaced only on OK, and
				// that replacement is expected to raise controlRecipients_Changed.
				using(FormAddRecipients dialog = new FormAddRecipients(controlRecipients.Recipients, RecipientModeType.EmailAndDistributionLists))
				{
					if(dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
					{
						controlRecipients.Recipients = dialog.Recipients;
					}
				}
			}
			catch(Exception ex)
			{
				ErrorHandler.DisplayError(ex);
			}
		}
		#endregion EventHandlers

		/// <summary>
		/// Sets the Send button's enabled state for the recipients the list loaded with.
		/// </summary>
		private void controlRecipients_Load(object sender, EventArgs e)
		{
			try
			{
				UpdateSendEnabled();
			}
			catch(Exception ex)
			{
				ErrorHandler.DisplayError(ex);
			}
		}

		#region Dispose

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			try
			{
				// The handlers are detached one by one. Any failure is ignored, so that disposal
				// of the components and the base class still happens.
				controlReminderList.Changed -= new EventHandler(controlReminderList_Changed);
				ultraButtonSendEmail.Click -= new EventHandler(ultraButtonSendEmail_Click);
				ultraCheckEditorIncludeSummary.CheckedChanged -= new EventHandler(ultraCheckEditorIncludeSummary_CheckedChanged);
				ultraCheckEditorIncludeDescription.CheckedChanged -= new EventHandler(ultraCheckEditorIncludeDescription_CheckedChanged);
				ultraComboEditorFormat.ValueChanged -= new EventHandler(ultraComboEditorFormat_ValueChanged);
				ultraCheckEditorBCC.CheckedChanged -= new EventHandler(ultraCheckEditorBCC_CheckedChanged);
				ultraCheckEditorSendAsMeetingRequest.CheckedChanged -= new EventHandler(ultraCheckEditorSendAsMeetingRequest_CheckedChanged);
				ultraCheckEditorIncludeFiles.CheckedChanged -= new EventHandler(ultraCheckEditorIncludeFiles_CheckedChanged);
				ultraButtonTo.Click -= new EventHandler(ultraButtonTo_Click);
				controlRecipients.Changed -= new EventHandler(controlRecipients_Changed);
			}
			catch
			{
			}

			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion Dispose
	}
}
