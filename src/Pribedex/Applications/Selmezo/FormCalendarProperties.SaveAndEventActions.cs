/*
 * Handlers for the calendar properties dialog that move edits between the dialog's editors and the
 * calendar's stored settings. The OK handler reads the settings object from m_calendar, copies the
 * editor values into it, rebuilds the sync mode for owners, and writes the result back as
 * m_calendar.Tag. Cancel and preview both work on m_calendar.HeaderAppearance, with
 * m_originalAppearance and m_originalSettings kept for restoring. The reminder, alert, voice,
 * message and run-program handlers first copy the action editors into m_appointment and its Tag,
 * so each preview or send acts on unsaved values. The publish and subscribe commands store cloned
 * settings and call m_synchronizer right away, without waiting for OK.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Speech.Synthesis;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.IO;

using ProtoBuf;

using Microsoft.Win32;

using Pribedex.Applications.Selmezo.Data;

using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinToolTip;

namespace Pribedex.Applications.Selmezo
{
	public partial class FormCalendarProperties : Pribedex.Applications.Selmezo.LocalizableForm
	{
		#region Pribedex.Applications.Selmezo.LocalizableForm

		/// <summary>
		/// Applies every editor to the calendar in a fixed order, then stores the settings, sets
		/// the lock state and closes with OK. Any exception is shown by ErrorHandler and the dialog
		/// stays open. ResumeSort in the finally block runs on every exit path.
		/// </summary>
		private void ultraButtonOK_Click(System.Object sender, System.EventArgs e)
		{
			try
			{
                // Ownership is read before any field is changed, because the sharing block further
                // down runs only for owners.
                bool isOwner = Database.Instance.IsOwner(m_calendar);
				// Changes made to calendar below are stored back on m_calendar.Tag near the end of
				// the method.
				CalendarData calendar = Utilities.GetCalendarData (m_calendar);
                // eventData starts from the appointment's current data. The action editors,
                // categories and priority are then written into it.
                EventData eventData = Utilities.CreateEventData(m_appointment);

				m_calendar.Name = ultraTextEditorCalendarName.Text.Trim();
				((KeyedSubObjectBase)m_calendar).Key = calendar.CalendarID;
				calendar.EventDefaults.ShowConflictWarningLabel = ultraCheckEditorShowWarningLabel.Checked;
				calendar.EventDefaults.ShowConflictWarningPopup = ultraCheckEditorShowWarningPopup.Checked;
				// A blank or whitespace-only group entry keeps the existing GroupName instead of
				// clearing it.
				if (ultraComboEditorGroup.Text.Trim().Length > 0)
				{
					calendar.GroupName = ultraComboEditorGroup.Text;
				}

				AppearanceBase newAppearance = this.controlAppearanceProperties.Appearance;
				// The header appearance is replaced only when it differs from the edited one. The
				// old appearance is disposed before the new one is assigned.
				if (Utilities.AppearancesAreDifferent (m_calendar.HeaderAppearance, newAppearance))
				{
					m_calendar.HeaderAppearance.Dispose();
                    
					m_calendar.HeaderAppearance = this.controlAppearanceProperties.Appearance;
                    m_mainForm.UpdateTimeSlotAppearance(m_calendar);

                    // Don't do a full sync which updates everything. Just publish this calendar. 
                    if (calendar.Publish != null)
                    {
                        // Publishes only when there is no sharing setup, or when external sync is
                        // enabled on this machine, compared by Environment.MachineName. Without
                        // this check, a computer that does not own external sync would also
                        // publish.
                        if ((calendar.Sharing == null) || (calendar.Sharing.ExternalSyncEnabledOnComputer == Environment.MachineName))
                        {
                            m_synchronizer.Publish(m_calendar, false);
                        }
                    }
				}

				// Runs before the reminder and run-program defaults below are read from
				// m_appointment.
				this.controlEventActions.WriteActionData(m_appointment, eventData);

                calendar.EventDefaults.EventLength = ultraComboEditorDuration.Value.ToString();
				// "Auto" stores -1, meaning no fixed start time. Otherwise the parsed start is
				// stored as ticks; for example, 9:30 gives 342,000,000,000 ticks. A failed parse
				// also stores -1.
				if ( ultraComboEditorDuration.Value.ToString() == "Auto" ) 
				{
					calendar.EventDefaults.EventStartTimeTicks = -1;
				} 
				else
				{
                    TimeSpan eventStartTimeSpan = new System.TimeSpan(0, 0, 0);
                    if (this.GetStartTime(out eventStartTimeSpan, false))
                    {
                        calendar.EventDefaults.EventStartTimeTicks = (long)eventStartTimeSpan.Ticks;
                    }
                    else
                    {
                        calendar.EventDefaults.EventStartTimeTicks = -1;
                    }
				}

                calendar.EventDefaults.ReminderTime = m_appointment.Reminder.DialogText;

                // Run-program defaults exist only while the action is enabled. An existing
                // settings object is reused, so only Command and Parameters are overwritten. A
                // disabled action removes the object.
                if (m_appointment.Action.Enabled)
                {
                    if (calendar.EventDefaults.RunProgram == null)
                    {
                        calendar.EventDefaults.RunProgram = new RunProgramSettings();
                    }

                    calendar.EventDefaults.RunProgram.Command = m_appointment.Action.Command;
                    calendar.EventDefaults.RunProgram.Parameters = m_appointment.Action.Parameters;
                }
                else
                {
                    calendar.EventDefaults.RunProgram = null;
                }

                // The combo's item order must match this mapping: 0 None, 1 Daily, 2 Weekly, 3
                // Monthly, 4 Yearly, 5 Weekdays, 6 Weekends. No selection (-1) or any other index
                // falls back to None.
                int index = this.ultraComboEditorRecurrencePattern.SelectedIndex;
                switch (index)
                {
                    case 0:
                        calendar.EventDefaults.RecurrenceType = EventDefaultSettings.RecurrencePatternType.None;
                        break;
                    case 1:
                        calendar.EventDefaults.RecurrenceType = EventDefaultSettings.RecurrencePatternType.Daily;
                        break;
                    case 2:
                        calendar.EventDefaults.RecurrenceType = EventDefaultSettings.RecurrencePatternType.Weekly;
                        break;
                    case 3:
                        calendar.EventDefaults.RecurrenceType = EventDefaultSettings.RecurrencePatternType.Monthly;
                        break;
                    case 4:
                        calendar.EventDefaults.RecurrenceType = EventDefaultSettings.RecurrencePatternType.Yearly;
                        break;
                    case 5:
                        calendar.EventDefaults.RecurrenceType = EventDefaultSettings.RecurrencePatternType.Weekdays;
                        break;
                    case 6:
                        calendar.EventDefaults.RecurrenceType = EventDefaultSettings.RecurrencePatternType.Weekends;
                        break;
                    default:
                        calendar.EventDefaults.RecurrenceType = EventDefaultSettings.RecurrencePatternType.None;
                        break;
                }

                calendar.EventDefaults.ShowOccurrenceNumbers = ultraCheckEditorShowOccurrence.Checked;

                // The list is cleared first so that categories removed in the editor do not
                // remain. Each parsed name is trimmed, so " Home" is stored as "Home".
                List<string> selectedCategories = Utilities.CategoryNamesFromString(this.ultraComboEditorCategories.Text);
                eventData.Categories.Clear();
                foreach (string cat in selectedCategories)
                {
                    eventData.Categories.Add(cat.Trim());
                }

               
                calendar.EventDefaults.Data = eventData;

                // 10 is used as the priority whenever the priority combo has no selection.
                const int defaultPriority = 10;
                int selectedPriority = defaultPriority;
                if (this.controlPriorityCombo.SelectedPriority != null)
                {
                    selectedPriority = this.controlPriorityCombo.SelectedPriority.ID;
                }
                eventData.Priority = selectedPriority;
                
                calendar.EventDefaults.Title = this.ultraTextEditorDefaultTitle.Text;
                calendar.EventDefaults.Location = this.ultraComboEditorLocation.Text;

                // For owners, the sharing, publish, Outlook and Exchange settings are cleared,
                // then one mode is rebuilt from the checked sync types. Subscribe is checked
                // first, then Google together with Share, then Google alone, otherwise none.
                // Non-owners keep their existing sync settings untouched.
                if (isOwner)
                {
                    calendar.Sharing = null;
                    calendar.Publish = null;
                    calendar.OutlookSync = null;
                    calendar.ExchangeSync = null;


                    // GoogleSync is not cleared above. An existing Google setup therefore survives
                    // into the Google branches, where it is reused, and is removed explicitly here
                    // and in the final branch.
                    if (ultraListViewSyncType.Items[SYNC_SUBSCRIBE].CheckState == CheckState.Checked)
                    {
                        calendar.Sharing = null;
                        calendar.Publish = null;
                        calendar.GoogleSync = null;
                        calendar.OutlookSync = null;
						calendar.ExchangeSync = null;

                        CalendarData d = controlSubscribeSettings.CurrentSettings;                     
                        // A protobuf deep clone gives the calendar its own copy, separate from the
                        // object the subscribe control keeps editing.
                        calendar.Subscribe = Serializer.DeepClone<SubscribeSettings>(d.Subscribe);
                       
                    }
                    else if ((ultraListViewSyncType.Items[SYNC_GOOGLE].CheckState == CheckState.Checked) && (ultraListViewSyncType.Items[SYNC_SHARE].CheckState == CheckState.Checked))
                    {
                        calendar.Publish = null;
                        calendar.Subscribe = null;
                        calendar.OutlookSync = null;
						calendar.ExchangeSync = null;

                        // Reusing an existing GoogleSync keeps any fields this dialog does not
                        // edit. Only a newly created one triggers the initial sync below.
                        bool newSync = false;
                        if (calendar.GoogleSync == null)
                        {
                            calendar.GoogleSync = new GoogleSyncSettings();
                            newSync = true;
                        }

                        calendar.GoogleSync.IncludeReminders = ultraCheckEditorGoogleIncludeReminders.Checked;

                        // The sync direction is changed only when the combo has a value. Otherwise
                        // the direction already stored is kept.
                        if (ultraComboEditorSyncDirection.Value != null)
                        {
                            calendar.GoogleSync.SyncDirection = GoogleCalendar.StringToSyncDir(ultraComboEditorSyncDirection.Value.ToString());
                        }

                        if (this.ultraCheckEditorGoogleAutoSync.Checked)
                        {
                            // The frequency is stored as the literal text "Automatically" or
                            // "Manually".
                            calendar.GoogleSync.Frequency = "Automatically";
                        }
                        else
                        {
                            calendar.GoogleSync.Frequency = "Manually";
                        }

                        calendar.Sharing = null;

                        if (newSync)
                        {
                            // Runs after every Google field is filled, so the first sync uses the
                            // settings chosen here.
                            m_mainForm.Sync(m_calendar);
                        }
                    }
                    else if (ultraListViewSyncType.Items[SYNC_GOOGLE].CheckState == CheckState.Checked)
                    {
                        calendar.Publish = null;
                        calendar.Subscribe = null;
                        calendar.Sharing = null;
                        calendar.OutlookSync = null;
						calendar.ExchangeSync = null;

                        bool newSync = false;
                        if (calendar.GoogleSync == null)
                        {
                            calendar.GoogleSync = new GoogleSyncSettings();
                            newSync = true;
                        }

                        calendar.GoogleSync.IncludeReminders = ultraCheckEditorGoogleIncludeReminders.Checked;

                        if (ultraComboEditorSyncDirection.Value != null)
                        {
                            calendar.GoogleSync.SyncDirection = GoogleCalendar.StringToSyncDir(ultraComboEditorSyncDirection.Value.ToString());
                        }

                        if (this.ultraCheckEditorGoogleAutoSync.Checked)
                        {
                            calendar.GoogleSync.Frequency = "Automatically";
                        }
                        else
                        {
                            calendar.GoogleSync.Frequency = "Manually";
                        }

                        if (newSync)
                        {
                            m_mainForm.Sync(m_calendar);
                        }
                    }
					else
					{
						calendar.Sharing = null;
						calendar.Publish = null;
                        calendar.Subscribe = null;
                        calendar.GoogleSync = null;
						calendar.OutlookSync = null;
						calendar.ExchangeSync = null;
					}
                }

                // The deep clone lets the copy lose its sync settings and ID without changing this
                // calendar. The empty ID and Visible = true suit it as a template, and it is
                // stored as a string in ProgramSettings.
                if (this.ultraCheckEditorGlobalDefaults.Checked)
                {
                    CalendarData defaultCalendar = ProtoBuf.Serializer.DeepClone<CalendarData>(calendar);
                    defaultCalendar.Publish = null;
                    defaultCalendar.Subscribe = null;
                    defaultCalendar.GoogleSync = null;
                    defaultCalendar.OutlookSync = null;

                    defaultCalendar.CalendarID = "";
                    defaultCalendar.Visible = true;

                    ProgramSettings.MasterCalendarDefaults = Utilities.EventCalendarDataToString(defaultCalendar);
                }

                // Wrapping the edited settings and storing them on Tag is what saves them to the
                // calendar.
                m_calendar.Tag = new SerializableCalendarData(calendar);

                // The calendar is read-only for readers, for one-way share-to-Google or
                // share-to-Exchange, and for subscribe without publish. For example, Subscribe set
                // and Publish null locks it.
                bool readOnly = false;
                Database db = Database.Instance;

                bool isShared = db.IsSharedCalendar(m_calendar);
                
                if (db.IsReader(m_calendar))
                {
                    readOnly = true;
                }
                else if (calendar.GoogleSync != null)
                {
                    if (calendar.GoogleSync.SyncDirection == GoogleSyncSettings.SyncDirectionType.ShareToGoogle)
                    {
                        readOnly = true; 
                    }
                }

                if (calendar.ExchangeSync != null)
                {
                    if (calendar.ExchangeSync.SyncDirection == ExchangeSyncSettings.SyncDirectionType.ShareToExchange)
                    {
                        readOnly = true;
                    }
                }

				if (calendar.Subscribe != null && calendar.Publish == null)
				{
					readOnly = true;
				}

				// LockCalendar is called only when the lock state actually changes.
				if (m_calendar.Locked != readOnly)
				{
					m_mainForm.LockCalendar(m_calendar, readOnly);
				}

                // Sorting is suspended while sync IDs are cleaned up and resumed in the finally
                // block.
                Utilities.SuspendSort();
                Utilities.CleanupSyncIds(m_calendar);

                // Reached only when every step above succeeded.
                this.DialogResult = DialogResult.OK;
				this.Close();
			}
			catch (Exception ex)
			{
				ErrorHandler.DisplayError (ex);
			}
            finally
            {
                Utilities.ResumeSort();
            }
		}

		/// <summary>
		/// Keeps the window title in step with the name as it is edited.
		/// </summary>
		private void ultraTextEditorCalendarName_ValueChanged(System.Object sender, System.EventArgs e)
		{
			this.Text = string.Format (SR.GetString ("CALENDAR_PROPERTIES_X"), this.ultraTextEditorCalendarName.Text);
		}

		/// <summary>
		/// A blank name cancels validation silently, so focus stays in the editor. Any other owner
		/// in the same CalendarInfo whose Name equals the trimmed text also cancels, shows a
		/// message and selects the text. The comparison is case-sensitive, so "Work " clashes with
		/// "Work" but not with "work".
		/// </summary>
		private void ultraTextEditorCalendarName_Validating(System.Object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				if (this.ultraTextEditorCalendarName.Text.Trim().Length == 0)
				{
					e.Cancel = true;
					return;
				}

				foreach (Owner owner in m_calendar.CalendarInfo.Owners)
				{
					if (owner != m_calendar && owner.Name == this.ultraTextEditorCalendarName.Text.Trim())
					{
						FormMessageBox.Show (this, string.Format (SR.GetString ("CALENDAR_CANT_BE_NAMED_X"), this.ultraTextEditorCalendarName.Text), SR.GetString ("INVALID_CALENDAR_NAME"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						e.Cancel = true;
						this.ultraTextEditorCalendarName.SelectAll();
						break;
					}
				}

			}
			catch (Exception ex)
			{
				ErrorHandler.DisplayError (ex);
			}

		}

		/// <summary>
		/// Publishes immediately from the publish control, without waiting for OK. The settings are
		/// deep-cloned and LastAttempted is stamped with local time before the call.
		/// </summary>
		private void controlPublishSettings_PublishCommanded(object sender, EventArgs e)
		{
			try
			{
				CalendarData calendar = Utilities.GetCalendarData (m_calendar);
				calendar.Publish = Serializer.DeepClone<PublishSettings>(this.controlPublishSettings.GetCurrentSettings().Publish);
				calendar.Publish.LastAttempted = DateTime.Now.ToString();
				m_synchronizer.Publish(m_calendar, false);
			}
			catch (Exception ex)
			{
				ErrorHandler.DisplayError (ex);
			}
		}

		/// <summary>
		/// Subscribes immediately from the subscribe control's cloned settings, with LastAttempted
		/// set to the current local time.
		/// </summary>
		private void controlSubscribeSettings_SubscribeCommanded(System.Object sender, System.EventArgs e)
		{
			try
			{
				CalendarData calendar = Utilities.GetCalendarData(m_calendar);
                calendar.Subscribe = Serializer.DeepClone<SubscribeSettings>(this.controlSubscribeSettings.CurrentSettings.Subscribe);
                calendar.Subscribe.LastAttempted = DateTime.Now.ToString();
				m_synchronizer.Subscribe (m_calendar, false);
			}
			catch (Exception ex)
			{
				ErrorHandler.DisplayError (ex);
			}
		}

		/// <summary>
		/// Stores cloned subscribe and publish settings and stamps both, then starts only the
		/// subscribe call.
		/// </summary>
		private void controlPublishSubscribeSettings_SyncCommanded(object sender, EventArgs e)
		{
			try
			{
				CalendarData calendar = Utilities.GetCalendarData(m_calendar);
				CalendarData settings = this.controlPublishSubscribeSettings.GetCurrentSettings();
                calendar.Subscribe = Serializer.DeepClone<SubscribeSettings>(settings.Subscribe);
                calendar.Publish = Serializer.DeepClone<PublishSettings>(settings.Publish);
                calendar.Subscribe.LastAttempted = DateTime.Now.ToString();
                calendar.Publish.LastAttempted = DateTime.Now.ToString();
				m_synchronizer.Subscribe (m_calendar, false);				
			}
			catch (Exception ex)
			{
				ErrorHandler.DisplayError (ex);
			}
		}

		/// <summary>
		/// Disposes the previewed appearance and puts back a clone of m_originalAppearance, so the
		/// original stays intact for any later cancel. The saved settings are also restored onto
		/// Tag.
		/// </summary>
		private void ultraButtonCancel_Click(object sender, System.EventArgs e)
		{
            try
            {
                m_calendar.HeaderAppearance.Dispose();
                m_calendar.HeaderAppearance = (AppearanceBase)m_originalAppearance.Clone();
                m_mainForm.UpdateTimeSlotAppearance(m_calendar);

                m_calendar.Tag = new SerializableCalendarData(m_originalSettings);
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
		}

		/// <summary>
		/// Applies the edited appearance to the calendar at once. Cancel undoes it from
		/// m_originalAppearance.
		/// </summary>
		private void controlAppearanceProperties_PreviewCommanded(object sender, EventArgs e)
		{
			m_calendar.HeaderAppearance.Dispose();
			m_calendar.HeaderAppearance = this.controlAppearanceProperties.Appearance;
            m_mainForm.UpdateTimeSlotAppearance(m_calendar);
		}

		/// <summary>
		/// Each duration change recalculates the default start time field.
		/// </summary>
		private void ultraComboEditorDuration_ValueChanged(object sender, EventArgs e)
		{
			try
			{
				this.UpdateDefaultStartTime();
			}
			catch (Exception ex)
			{
				ErrorHandler.DisplayError (ex);
			}
		}

		/// <summary>
		/// An empty value or "all day" in any letter case passes. Any other value must parse with
		/// StringToTimespan against the current time, or validation is cancelled and focus stays in
		/// the combo.
		/// </summary>
		private void ultraComboEditorDuration_Validating(object sender, CancelEventArgs e)
		{
			try
			{
				if (ultraComboEditorDuration.Value != null && ultraComboEditorDuration.Value.ToString().ToLower() != "all day")
				{
					TimeSpan result = new TimeSpan();
					if ( !Utilities.StringToTimespan (DateTime.Now, ultraComboEditorDuration.Value.ToString(), ref result))
					{
						e.Cancel = true;
					}
				}
			}
			catch (Exception ex)
			{
				ErrorHandler.DisplayError (ex);
			}
		}

		/// <summary>
		/// Writes the current action editors into the appointment and its Tag, then shows the
		/// reminder window in preview mode. The window is disposed after it closes.
		/// </summary>
		private void controlEventActions_PopupReminderPreviewCommanded(object sender, EventArgs e)
		{
			try
			{
				FormReminders f = new FormReminders();
                EventData eventData = Utilities.CreateEventData(m_appointment);
			    this.controlEventActions.WriteActionData(m_appointment, eventData);
                m_appointment.Tag = new SerializableEventData(eventData);
				f.AddReminder(m_appointment, 0); // reminder 0; no ReminderLimitType in this build
                f.PreviewAppointment = m_appointment;
				f.ShowDialog (this);
				f.Dispose();
			}
			catch (Exception ex)
			{
				ErrorHandler.DisplayError (ex);
			}
		}

		/// <summary>
		/// Builds a desktop alert from the appointment after writing the current action editors
		/// into it.
		/// </summary>
		private void controlEventActions_DesktopAlertPreviewCommanded(object sender, EventArgs e)
		{
			try
			{
                EventData eventData = Utilities.CreateEventData(m_appointment);
			    this.controlEventActions.WriteActionData(m_appointment, eventData);
                m_appointment.Tag = new SerializableEventData(eventData);
				string subject = m_appointment.Subject;
				string description = "";
				Image image = null;

				// "&" and "<" in the subject are replaced with spaces so they are not read as
				// markup.
				subject = subject.Replace("&", " ");
				subject = subject.Replace("<", " ");

				// An all-day event on one date shows a single date. A multi-day event shows start
				// and end dates. Any other event shows start and end times. Lines are joined with
				// "<br/>".
				if (m_appointment.AllDayEvent)
				{
					if (m_appointment.StartDateTime.Date == m_appointment.EndDateTime.Date)
					{
						description = SR.GetString ("DATE") + ": " + Utilities.GetFormattedDateTimeString (m_appointment.StartDateTime, true, false);
					}
					else
					{
						description = SR.GetString ("START_DATE") + ": " + Utilities.GetFormattedDateTimeString (m_appointment.StartDateTime, true, false) + "<br/>" +
							SR.GetString ("END_DATE") + ": " + Utilities.GetFormattedDateTimeString (m_appointment.EndDateTime, true, false);
					}
				}
				else
				{
                    description = SR.GetString("START_TIME") + ": " + Utilities.GetFormattedDateTimeString(m_appointment.StartDateTime, false, false) + "<br/>" +
						SR.GetString ("END_TIME") + ": " + Utilities.GetFormattedDateTimeString (m_appointment.EndDateTime, false, false);
				}

				if (m_appointment.Location.Length > 0)
				{
					description = description + "<br/>" + SR.GetString ("LOCATION") + ": " + m_appointment.Location;
				}

				// The description is capped at 120 characters plus "...", so a 150-character text
				// becomes 123 characters.
				if (description.Length > 120)
				{
					description = description.Substring(0, 120) + "...";
				}

				UltraDesktopAlertShowWindowInfo showWindowInfo = new UltraDesktopAlertShowWindowInfo (subject, description, image);

				showWindowInfo.FooterText = SR.GetString ("CLOSE_PREVIEW");

				// A thumbnail is loaded only when a path is set and the file exists.
				if (eventData.Reminder.DesktopAlert.Thumbnail.Length > 0 && System.IO.File.Exists(eventData.Reminder.DesktopAlert.Thumbnail))
				{
					showWindowInfo.Image = new Bitmap(eventData.Reminder.DesktopAlert.Thumbnail);
				}

				// Known names map to system sounds. Any other value is used as a sound file path
				// only if that file exists; otherwise the alert has no sound.
				switch (eventData.Reminder.DesktopAlert.Sound)
				{
					case "Asterisk":
						showWindowInfo.Sound = SoundEvents.Asterisk;
						break;
					case "Exclamation":
						showWindowInfo.Sound = SoundEvents.Exclamation;
						break;
					case "Hand":
						showWindowInfo.Sound = SoundEvents.Hand;
						break;
					case "Question":
						showWindowInfo.Sound = SoundEvents.Question;
						break;
					case "Windows Start":
						showWindowInfo.Sound = SoundEvents.Start;
						break;
					case "Windows Exit":
						showWindowInfo.Sound = SoundEvents.Exit;
						break;
					default:
						if (File.Exists (eventData.Reminder.DesktopAlert.Sound))
						{
							showWindowInfo.Sound = eventData.Reminder.DesktopAlert.Sound;
						}
						break;

				}

				// Attaches the appointment to the alert as its data.
				showWindowInfo.Data = m_appointment;

				ultraDesktopAlert.Show (showWindowInfo);
			}
			catch (Exception ex)
			{
				ErrorHandler.DisplayError (ex);
			}

		}

		/// <summary>
		/// Speaks the voice reminder text built from the template, ProgramSettings.EmailName and
		/// the appointment. Speak is synchronous, so the wait cursor shows until speech ends and is
		/// reset in the finally block.
		/// </summary>
		private void controlEventActions_VoiceReminderPreviewCommanded(object sender, EventArgs e)
		{
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                EventData eventData = Utilities.CreateEventData(m_appointment);
                this.controlEventActions.WriteActionData(m_appointment, eventData);
                m_appointment.Tag = new SerializableEventData(eventData);
                using (SpeechSynthesizer synthesizer = new SpeechSynthesizer())
                {
                    string body = ReminderSender.GetVoiceReminderBody(eventData.Reminder.Voice.Template, ProgramSettings.EmailName, m_appointment);
                    synthesizer.Speak(body);
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError (ex);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
		}

		/// <summary>
		/// The sender must be the email action control. A failed cast is caught and shown like any
		/// other error.
		/// </summary>
		async private void controlEventActions_SendEmailCommanded(object sender, EventArgs e)
		{
			try
			{
                EventData eventData = Utilities.CreateEventData(m_appointment);
			    this.controlEventActions.WriteActionData(m_appointment, eventData);
                m_appointment.Tag = new SerializableEventData(eventData);
				((ControlEventActionEmailReminder)sender).SendEmail(m_appointment);
			}
			catch (Exception ex)
			{
				ErrorHandler.DisplayError (ex);
			}
		}

		/// <summary>
		/// Same flow as the email handler, using the text-message control as the sender.
		/// </summary>
		async private void controlEventActions_SendTextMessageCommanded(object sender, EventArgs e)
		{
			try
			{
                EventData eventData = Utilities.CreateEventData(m_appointment);
			    this.controlEventActions.WriteActionData(m_appointment, eventData);
                m_appointment.Tag = new SerializableEventData(eventData);
				((ControlEventActionTextMessage)sender).SendTextMessage(m_appointment);
			}
			catch (Exception ex)
			{
				ErrorHandler.DisplayError (ex);
			}
		}

		/// <summary>
		/// Same flow as the email handler, using the voice-message control as the sender.
		/// </summary>
		private void controlEventActions_SendVoiceMessageCommanded(object sender, EventArgs e)
		{
			try
			{
                EventData eventData = Utilities.CreateEventData(m_appointment);
			    this.controlEventActions.WriteActionData(m_appointment, eventData);
                m_appointment.Tag = new SerializableEventData(eventData);
				((ControlEventActionVoiceMessage)sender).SendVoiceMessage(m_appointment);
			}
			catch (Exception ex)
			{
				ErrorHandler.DisplayError (ex);
			}
		}
        
		/// <summary>
		/// Cancels an email in progress through the control that raised the event.
		/// </summary>
		private void controlEventActions_SendEmailCancelled(object sender, EventArgs e)
		{
			try
			{
				((ControlEventActionEmailReminder)sender).CancelEmail();
			}
			catch (Exception ex)
			{
				ErrorHandler.DisplayError (ex);
			}
		}

		/// <summary>
		/// Cancels a text message in progress through the control that raised the event.
		/// </summary>
		private void controlEventActions_SendTextMessageCancelled(object sender, EventArgs e)
		{
			try
			{
				((ControlEventActionTextMessage)sender).CancelTextMessage();
			}
			catch (Exception ex)
			{
				ErrorHandler.DisplayError (ex);
			}
		}
        
		/// <summary>
		/// Starts the configured command with its parameters from the current editor values. Start
		/// failures show a dedicated message that includes the exception text, instead of using
		/// ErrorHandler.
		/// </summary>
		private void controlEventActions_RunProgramPreviewCommanded(object sender, EventArgs e)
		{
            try
            {
                EventData eventData = Utilities.CreateEventData(m_appointment);
                this.controlEventActions.WriteActionData(m_appointment, eventData);
                m_appointment.Tag = new SerializableEventData(eventData);
                System.Diagnostics.Process.Start(m_appointment.Action.Command, m_appointment.Action.Parameters);
            }
            catch (Exception ex)
            {
                FormMessageBox.Show(this, SR.GetString("UNABLE_TO_PREVIEW_PROGRAM_MESSAGE") + "\n\n" + ex.Message + ".", SR.GetString("UNABLE_TO_PREVIEW_PROGRAM_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
		}

		/// <summary>
		/// Opens the options dialog on the page named by the string and disposes it once closed.
		/// </summary>
		private void controlEventActions_EmailSettingsCommanded(object sender, EventArgs e)
		{
			try
			{
				FormOptions f = new FormOptions(m_calendar.CalendarInfo, "Email Settings");
				f.ShowDialog (this);
				f.Dispose();
			}
			catch (Exception ex)
			{
				ErrorHandler.DisplayError (ex);
			}
		}

		/// <summary>
		/// Opens the options dialog on the "Text Messaging" page and disposes it once closed.
		/// </summary>
		private void controlEventActions_TextMessageSettingsCommanded(object sender, EventArgs e)
		{
			try
			{
				FormOptions f = new FormOptions(m_calendar.CalendarInfo, "Text Messaging");
				f.ShowDialog (this);
				f.Dispose();
			}
			catch (Exception ex)
			{
				ErrorHandler.DisplayError (ex);
			}
		}

		/// <summary>
		/// Opens the options dialog on the "Text Messaging" page and disposes it once closed.
		/// </summary>
		private void controlEventActions_VoiceMessageSettingsCommanded(object sender, EventArgs e)
		{
			try
			{
				FormOptions f = new FormOptions(m_calendar.CalendarInfo, "Text Messaging");
				f.ShowDialog (this);
				f.Dispose();
			}
			catch (Exception ex)
			{
				ErrorHandler.DisplayError (ex);
			}
		}

		/// <summary>
		/// F1 opens help. Enter while the name editor is in edit mode runs OK and closes with OK.
		/// Escape runs the cancel handler and closes with Cancel. Each case returns so only one
		/// action runs per key.
		/// </summary>
		private void FormCalendarProperties_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.F1)
				{
					this.ultraButtonHelp_Click(null, e);
					return;
				}

				if ( this.ultraTextEditorCalendarName.IsInEditMode && e.KeyCode == Keys.Enter )
				{
					this.ultraButtonOK_Click(this, null);
					this.DialogResult = DialogResult.OK;
					this.Close();
					return;
				}
				
				if (e.KeyCode == Keys.Escape)
				{
					this.ultraButtonCancel_Click(this, null);
					this.DialogResult = DialogResult.Cancel;
					this.Close();
					return;
				}
			}
			catch (Exception ex)
			{
				ErrorHandler.DisplayError (ex);
			}
		}

		/// <summary>
		/// Opens the help page for this dialog.
		/// </summary>
		private void ultraButtonHelp_Click(System.Object sender, System.EventArgs e)
		{
			Utilities.ShowHelp (this, "calendarpropertieseditor.html");
		}

		/// <summary>
		/// Enter in the name editor runs the OK handler directly.
		/// </summary>
		private void ultraTextEditorCalendarName_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				this.ultraButtonOK_Click(sender, null);
			}
		}

		/// <summary>
		/// Only sets m_deleteCalendar; the dialog is not closed here.
		/// </summary>
		private void ultraButtonDelete_Click (object sender, EventArgs e)
		{
			m_deleteCalendar = true;
		}

		/// <summary>
		/// An empty name shows the "UNTITLED" resource text in the title instead of a blank.
		/// </summary>
		private void ultraTextEditorCalendarName_TextChanged(object sender, EventArgs e)
		{
			if (ultraTextEditorCalendarName.Text.Length > 0)
			{
				this.Text = string.Format (SR.GetString ("CALENDAR_PROPERTIES_X"), ultraTextEditorCalendarName.Text);
			}
			else
			{
				this.Text = string.Format (SR.GetString ("CALENDAR_PROPERTIES_X"), SR.GetString ("UNTITLED"));
			}
		}

		/// <summary>
		/// The label tells the user whether these settings also become defaults for new events and
		/// calendars.
		/// </summary>
		private void ultraCheckEditorGlobalDefaults_CheckedChanged(object sender, EventArgs e)
		{
			if ( ultraCheckEditorGlobalDefaults.Checked )
			{
				ultraLabelEventDefaults.Text = SR.GetString ("SETTINGS_WILL_BE_DEFAULTS_FOR_NEW_EVENTS_AND_CALENDARS");
			}
			else
			{
				ultraLabelEventDefaults.Text = SR.GetString ("EVENT_DEFAULTS_INFO");
			}
		}

		private void ultraButtonOutlookSync_Click(object sender, EventArgs e)
		{

		}
        
        private void ultraButtonSyncNowExchange_Click(object sender, EventArgs e)
        {

        }
		#endregion

	}
}
