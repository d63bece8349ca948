/*
 * Shows a topmost confirmation before a reminder is snoozed to a time past its item's start, or
 * past its end for tasks. The constructor stores the next reminder time and the appointment, then
 * InitializeStrings builds the message from them. OK records in
 * ProgramSettings.WarnWhenSnoozePastStartTime whether the warning should be shown again and
 * returns DialogResult.OK. Cancel and Escape return DialogResult.Cancel, so the caller can pick
 * another snooze length.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win.UltraWinSchedule;
using Pribedex.Applications.Selmezo.Data;
using Infragistics.Win;
using System.Drawing;
using Infragistics.Win.Misc;

namespace Pribedex.Applications.Selmezo
{
	/// <summary>
	/// A form warning the user that a reminder will be snoozed until a time that is past
	/// the event's start date.
	/// </summary>
	public class FormSnoozeWarning : LocalizableForm
	{
		#region Member variables

		private DateTime m_nextReminderTime;
		private Appointment m_appointment;

		#endregion

	    #region Constructors

		/// <summary>
        /// Initializes a new <see cref="FormSnoozeWarning"/> instance.
        /// </summary>
        /// <param name="nextReminderTime">The time that the appointment's reminder
		/// will next appear.</param>
		/// <param name="appointment">The reminder's appointment.</param>
		public FormSnoozeWarning(DateTime nextReminderTime, Appointment appointment)
		{
			InitializeComponent();

			// TopMost keeps the warning in front of other windows.
			this.TopMost = true;

			// Both fields must be set before InitializeStrings runs, because it reads them to
			// build the label text.
			m_nextReminderTime = nextReminderTime;
			m_appointment = appointment;

			InitializeStrings();
	    }

	    #endregion

		#region Protected methods

		/// <summary>
		/// Initializes all localized strings.
		/// </summary>
		protected override void InitializeStrings()
		{
			// Without loaded resources, the label keeps its designer text, including the raw {0},
			// {1} and {2} placeholders.
			if (!SR.IsInitialized)
				return;

			// Set the form's text.
			ultraButtonCancel.Text	= SR.GetString("CANCEL");
			ultraButtonOK.Text		= SR.GetString("OK");
			ultraCheckEditorDontShow.Text = SR.GetString("DONT_SHOW_ME_THIS_AGAIN");

			// The Tag type picks the wording: events are compared with StartDateTime and tasks
			// with EndDateTime. A Tag of any other type leaves the label text unchanged.
			if (m_appointment.Tag is SerializableEventData)
			{
				// All-day items pass true as the second formatting argument and timed items pass
				// false. For example, a timed event uses the REMINDER_SNOOZE_TIME_WARNING_EVENT
				// format, with the subject, reminder time and start time as {0}, {1} and {2}.
				if (m_appointment.AllDayEvent)
				{
					ultraLabel.Text = string.Format(SR.GetString("REMINDER_SNOOZE_DATE_WARNING_EVENT"),
						m_appointment.Subject, // {0}
						Utilities.GetFormattedDateTimeString(m_nextReminderTime, true, false), // {1}
						Utilities.GetFormattedDateTimeString(m_appointment.StartDateTime, true, false)) + // {2}
						"\n\n" + SR.GetString("CLICK_OK_TO_CONTINUE_SNOOZING");
				}
				else
				{
					ultraLabel.Text = string.Format(SR.GetString("REMINDER_SNOOZE_TIME_WARNING_EVENT"),
						m_appointment.Subject, // {0}
						Utilities.GetFormattedDateTimeString(m_nextReminderTime, false, false), // {1}
						Utilities.GetFormattedDateTimeString(m_appointment.StartDateTime, false, false)) + // {2}
						"\n\n" + SR.GetString("CLICK_OK_TO_CONTINUE_SNOOZING");
				}
			}
			else
			if (m_appointment.Tag is SerializableTaskData)
			{
				if (m_appointment.AllDayEvent)
				{
					ultraLabel.Text = string.Format(SR.GetString("REMINDER_SNOOZE_DATE_WARNING_TASK"),
						m_appointment.Subject, // {0}
						Utilities.GetFormattedDateTimeString(m_nextReminderTime, true, false), // {1}
						Utilities.GetFormattedDateTimeString(m_appointment.EndDateTime, true, false)) + // {2}
						"\n\n" + SR.GetString("CLICK_OK_TO_CONTINUE_SNOOZING");
				}
				else
				{
					ultraLabel.Text = string.Format(SR.GetString("REMINDER_SNOOZE_TIME_WARNING_TASK"),
						m_appointment.Subject,  // {0}
						Utilities.GetFormattedDateTimeString(m_nextReminderTime, false, false), // {1}
						Utilities.GetFormattedDateTimeString(m_appointment.EndDateTime, false, false)) + // {2}
						"\n\n" + SR.GetString("CLICK_OK_TO_CONTINUE_SNOOZING");
				}
			}

			this.Text = SR.GetString("SNOOZE_WARNING");
		}

        #endregion

        #region Control events

		private void ultraButtonOK_Click(object sender, EventArgs e)
		{
			try
			{
				// Checking the box stores false, which turns the warning off; leaving it clear
				// stores true.
				ProgramSettings.WarnWhenSnoozePastStartTime = !ultraCheckEditorDontShow.Checked;
			}
			catch (Exception ex)
			{
				ErrorHandler.DisplayError(ex);
			}
		}

		private void FormSnoozeWarning_KeyDown(object sender, KeyEventArgs e)
		{
			// ControlBox is off, so Escape is the keyboard way out, and it gives the same Cancel
			// result as the Cancel button.
			if (e.KeyCode == Keys.Escape)
			{
				this.DialogResult = DialogResult.Cancel;
				this.Close();
			}
		}

		#endregion

		#region Other events

		/// <summary>
		/// Unhooks the OK handler before the designer components are released; any error while
		/// unhooking is ignored.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			try
			{
				// Remove any event handlers.
				this.ultraButtonOK.Click -= new EventHandler(this.ultraButtonOK_Click);
			}
			catch { }

			if (disposing)
			{
				if (this.components != null)
					this.components.Dispose();
			}

			base.Dispose(disposing);
		}
        #endregion
		
		#region Windows Form Designer generated code

		private System.ComponentModel.IContainer components;
		private Infragistics.Win.Misc.UltraGroupBox ultraGroupBoxMain;
		private Infragistics.Win.Misc.UltraButton ultraButtonOK;
		private Infragistics.Win.Misc.UltraButton ultraButtonCancel;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditorDontShow;
		private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBoxIcon;
		private Infragistics.Win.Misc.UltraLabel ultraLabel;
		
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSnoozeWarning));
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			this.ultraGroupBoxMain = new Infragistics.Win.Misc.UltraGroupBox();
			this.ultraButtonOK = new Infragistics.Win.Misc.UltraButton();
			this.ultraButtonCancel = new Infragistics.Win.Misc.UltraButton();
			this.ultraCheckEditorDontShow = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.ultraPictureBoxIcon = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
			this.ultraLabel = new Infragistics.Win.Misc.UltraLabel();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxMain)).BeginInit();
			this.ultraGroupBoxMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorDontShow)).BeginInit();
			this.SuspendLayout();
			// 
			// ultraGroupBoxMain
			// 
			this.ultraGroupBoxMain.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rectangular;
			this.ultraGroupBoxMain.Controls.Add(this.ultraButtonOK);
			this.ultraGroupBoxMain.Controls.Add(this.ultraButtonCancel);
			this.ultraGroupBoxMain.Controls.Add(this.ultraCheckEditorDontShow);
			this.ultraGroupBoxMain.Controls.Add(this.ultraPictureBoxIcon);
			this.ultraGroupBoxMain.Controls.Add(this.ultraLabel);
			this.ultraGroupBoxMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraGroupBoxMain.Location = new System.Drawing.Point(0, 0);
			this.ultraGroupBoxMain.Name = "ultraGroupBoxMain";
			this.ultraGroupBoxMain.Size = new System.Drawing.Size(452, 185);
			this.ultraGroupBoxMain.TabIndex = 2;
			// 
			// ultraButtonOK
			// 
			this.ultraButtonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ultraButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.ultraButtonOK.Location = new System.Drawing.Point(264, 147);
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
			this.ultraButtonCancel.Location = new System.Drawing.Point(355, 147);
			this.ultraButtonCancel.Name = "ultraButtonCancel";
			this.ultraButtonCancel.Size = new System.Drawing.Size(85, 26);
			this.ultraButtonCancel.TabIndex = 1;
			this.ultraButtonCancel.Text = "Cancel";
			// 
			// ultraCheckEditorDontShow
			// 
			this.ultraCheckEditorDontShow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			appearance2.BackColor = System.Drawing.Color.Transparent;
			this.ultraCheckEditorDontShow.Appearance = appearance2;
			this.ultraCheckEditorDontShow.AutoSize = true;
			this.ultraCheckEditorDontShow.BackColor = System.Drawing.Color.Transparent;
			this.ultraCheckEditorDontShow.BackColorInternal = System.Drawing.Color.Transparent;
			this.ultraCheckEditorDontShow.Location = new System.Drawing.Point(12, 156);
			this.ultraCheckEditorDontShow.Name = "ultraCheckEditorDontShow";
			this.ultraCheckEditorDontShow.Size = new System.Drawing.Size(158, 17);
			this.ultraCheckEditorDontShow.TabIndex = 5;
			this.ultraCheckEditorDontShow.Text = "&Don\'t show me this again.";
			this.ultraCheckEditorDontShow.UseMnemonics = true;
			// 
			// ultraPictureBoxIcon
			// 
			this.ultraPictureBoxIcon.BackColor = System.Drawing.Color.Transparent;
			this.ultraPictureBoxIcon.BorderShadowColor = System.Drawing.Color.Empty;
			this.ultraPictureBoxIcon.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.ultraPictureBoxIcon.Image = ((object)(resources.GetObject("ultraPictureBoxIcon.Image")));
			this.ultraPictureBoxIcon.Location = new System.Drawing.Point(12, 12);
			this.ultraPictureBoxIcon.Name = "ultraPictureBoxIcon";
			this.ultraPictureBoxIcon.Size = new System.Drawing.Size(48, 48);
			this.ultraPictureBoxIcon.TabIndex = 2;
			// 
			// ultraLabel
			// 
			this.ultraLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			appearance1.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel.Appearance = appearance1;
			this.ultraLabel.Location = new System.Drawing.Point(79, 12);
			this.ultraLabel.Name = "ultraLabel";
			this.ultraLabel.Size = new System.Drawing.Size(361, 95);
			this.ultraLabel.TabIndex = 3;
			this.ultraLabel.Text = "The reminder for {0} will be snoozed until {1}, which is after the event\'s sta" +
				"rting time of {2}.\r\n\r\nClick OK to continue snoozing or Cancel to pick a different" +
				" snooze length.";
			// 
			// FormSnoozeWarning
			// 
			this.AcceptButton = this.ultraButtonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(452, 185);
			this.ControlBox = false;
			this.Controls.Add(this.ultraGroupBoxMain);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.KeyPreview = true;
			this.Name = "FormSnoozeWarning";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "Snooze Warning";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormSnoozeWarning_KeyDown);
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxMain)).EndInit();
			this.ultraGroupBoxMain.ResumeLayout(false);
			this.ultraGroupBoxMain.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorDontShow)).EndInit();
			this.ResumeLayout(false);
		}
		
        #endregion
    }
}
