/*
 * Copies an appointment and its extended event data into the event form's controls and back again,
 * and loads recurrence settings into the recurrence panel. ReadEventData and ReadRecurrenceData
 * fill the controls; WriteEventData copies edited values back, sets m_rescheduled when the start
 * moves, and normalizes all-day times using m_trueDuration, which ReadEventData computes.
 * ReadActionData and WriteActionData hand off to the actions control only when it exists. The
 * m_processEvents flag is turned off while some controls are set in code and turned back on
 * afterwards. Every method logs any exception through ErrorHandler.StackError and then rethrows
 * it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms.Integration;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;
using Infragistics.Win.FormattedLinkLabel;
using Pribedex.Applications.Selmezo.Data;

namespace Pribedex.Applications.Selmezo
{
	public partial class FormEvent : LocalizableForm
	{
		/// <summary>
		/// Fills the form from the appointment and its EventData, and keeps the loaded title,
		/// location, start and end in the m_original fields.
		/// </summary>
		private void ReadEventData(Appointment appointment, EventData extendedData)
		{
			try
			{
				this.ultraTextEditorTitle.Text = appointment.Subject;
				m_originalTitle = appointment.Subject;
				m_originalLocation = appointment.Location;
				m_originalStart = appointment.StartDateTime;
				m_originalEnd = appointment.EndDateTime;

				if (appointment.Owner != null)
				{
					// An owner's name is shown only when that owner is already one of the combo's
					// items; otherwise the calendar text is left as it was.
					if (this.ultraComboEditorCalendar.Items.Contains(appointment.Owner))
						this.ultraComboEditorCalendar.Text = appointment.Owner.Name;
				}
				else
				{
					// Localize/UI - Fixing up Calendar Strings
					var userCalendarString = String.Format(SR.GetString("X_CALENDAR"), SystemInformation.UserName);
					// With no owner, the calendar text is a localized format string filled in with
					// the current Windows user name.
					this.ultraComboEditorCalendar.Text = userCalendarString;
				}
				this.ultraComboEditorLocation.Text = appointment.Location;

				// The flag is off only for these two date assignments and is turned back on right
				// after them.
				m_processEvents = false;
				this.ultraCalendarComboStartDate.Value = appointment.StartDateTime.Date;
				this.ultraCalendarComboEndDate.Value = appointment.EndDateTime.Date;
				m_processEvents = true;

				// Add categories
				if (extendedData.Categories.Count > 0)
				{
					// Each stored name is trimmed and compared, exactly and case-sensitively, with
					// each item's DataValue text, and the first match is checked. For example, "
					// Work " checks an item whose value is "Work". A name with no match is added
					// through m_categories and appended already checked, while names that trim to
					// empty are skipped.
					foreach (string categoryName in extendedData.Categories)
					{
						string trimmedCategoryName = categoryName.Trim();
						bool found = false;
						foreach (ValueListItem item in this.ultraComboEditorCategories.Items)
						{
							if (item.DataValue.ToString() == trimmedCategoryName)
							{
								item.CheckState = CheckState.Checked;
								found = true;
								break;
							}
						}
						if (!found && trimmedCategoryName.Length > 0)
						{
							Category c = m_categories.AddCategory(trimmedCategoryName);
							this.ultraComboEditorCategories.Items.Add(c).CheckState = CheckState.Checked;
						}
					}
				}
				
				this.ultraCheckEditorCompleted.Checked = extendedData.Completed;
				this.controlCustomData.Initialize(DataType.DATA_EVENT, extendedData.CustomData);
				this.ultraCheckEditorAllDay.Checked = appointment.AllDayEvent;

				// Localize/UI - Changing the start and end time labels if all day is set
				if (appointment.AllDayEvent)
				{
					this.ultraLabelStartTime.Text = SR.GetString("START_DATE_LABEL");
					this.ultraLabelEndTime.Text = SR.GetString("END_DATE_LABEL");
				}
				else
				{
					this.ultraLabelStartTime.Text = SR.GetString("START_TIME_LABEL");
					this.ultraLabelEndTime.Text = SR.GetString("END_TIME_LABEL");
				}

				// Runs after the all-day checkbox and labels are set and before the duration text
				// is assigned below.
				UpdateAvailableDurations();

				DateTime startTime = Utilities.GetAppointmentStartTime(appointment);
				DateTime endTime = Utilities.GetAppointmentEndTime(appointment);

				this.controlTimePickerDropDownStartTime.Value = startTime.TimeOfDay;
				this.controlTimePickerDropDownEndTime.Value = endTime.TimeOfDay;

				if (!appointment.AllDayEvent)
				{
					// For a timed event the true duration is the exact span, so a start of 9:00
					// and an end of 10:30 give 1:30.
					m_trueDuration = endTime - startTime;
					this.ultraComboEditorDuration.Text = Utilities.GetDurationString(startTime, endTime);
				}
				else
				{
					// For an all-day event only whole days count: a start and end one calendar day
					// apart give one day, and the same day gives zero, which WriteEventData treats
					// as a single full day. The display range ends one second before the end time.
					m_trueDuration = endTime.Date - startTime.Date;
					this.ultraComboEditorDuration.Text = Utilities.GetDurationString(startTime.Date, endTime.AddSeconds(-1));
				}
				
				// Localize/UI - Adding a check for the Event Description editor
				if(this.controlTextEditorDescription != null)
					this.controlTextEditorDescription.Text = extendedData.Description;

				// Meeting fields are filled only when a meeting request exists, and an empty
				// ReplyTo falls back to the program's email address.
				if (extendedData.MeetingRequest != null)
				{
					// Fill in meeting invitation data.
					if (extendedData.MeetingRequest.ReplyTo.Length > 0)
						this.ultraTextEditorReplyTo.Text = extendedData.MeetingRequest.ReplyTo;
					else
						this.ultraTextEditorReplyTo.Text = ProgramSettings.EmailAddress;

					// The organizer label is formatted-link markup with a mailto link, showing
					// "name [email]" when a name is stored and the bare email otherwise. With no
					// organizer email the label is not set here.
					if (extendedData.MeetingRequest.OrganizerEmail.Length > 0)
					{
						if (extendedData.MeetingRequest.OrganizerName.Length > 0)
						{
							this.ultraFormattedLinkLabelOrganizer.Value =
								"<span>" + SR.GetString("MEETING_ORGANIZER_LABEL") + " <a href=\"mailto:" + extendedData.MeetingRequest.OrganizerEmail + "\">" +
									extendedData.MeetingRequest.OrganizerName + " [" + extendedData.MeetingRequest.OrganizerEmail + "]</a></span>";
						}
						else
						{
							this.ultraFormattedLinkLabelOrganizer.Value =
								"<span>" + SR.GetString("MEETING_ORGANIZER_LABEL") + " <a href=\"mailto:" + extendedData.MeetingRequest.OrganizerEmail + "\">" +
									extendedData.MeetingRequest.OrganizerEmail + "</a></span>";
						}
					}

					// Stored attendee objects take precedence, and attendee names are used only
					// when that list is empty. Each name is looked up in the contacts, and that
					// contact's first email address is added; names with no contact or no
					// addresses are skipped.
					if (extendedData.MeetingRequest.RequiredAttendees.Count > 0)
					{
						foreach (MeetingAttendee attendee in extendedData.MeetingRequest.RequiredAttendees)
						{
							this.controlRecipientsRequired.AddEmailAddress(attendee.EmailAddress);
						}
					}
					else
					{
						foreach (string contactName in extendedData.MeetingRequest.RequiredAttendeeNames)
						{
							ContactData cd = m_mainForm.Contacts.GetContact(contactName);
							List<string> emails = cd != null ? cd.GetEmailAddresses() : null;
							if (cd != null && emails.Count > 0)
								this.controlRecipientsRequired.AddEmailAddress(emails[0]);
						}
					}

					if (extendedData.MeetingRequest.OptionalAttendees.Count > 0)
					{
						foreach (MeetingAttendee attendee in extendedData.MeetingRequest.OptionalAttendees)
						{
							this.controlRecipientsOptional.AddEmailAddress(attendee.EmailAddress);
						}
					}
					else
					{
						foreach (string contactName in extendedData.MeetingRequest.OptionalAttendeeNames)
						{
							ContactData cd = m_mainForm.Contacts.GetContact(contactName);
							List<string> emails = cd != null ? cd.GetEmailAddresses() : null;
							if (cd != null && emails.Count > 0)
								this.controlRecipientsOptional.AddEmailAddress(emails[0]);
						}
					}

					// The stored strings are distribution list ids, which WriteEventData saves
					// from ListId. Ids that no longer resolve to a list are dropped without
					// notice.
					if (extendedData.MeetingRequest.RequiredDistributionLists.Count > 0)
					{
						foreach (string dl in extendedData.MeetingRequest.RequiredDistributionLists)
						{
							DistributionList list = m_mainForm.Contacts.GetDistributionList(dl);
							if (list != null)
								this.controlRecipientsRequired.AddDistributionList(list);
						}
					}

					if (extendedData.MeetingRequest.OptionalDistributionLists.Count > 0)
					{
						foreach (string dl in extendedData.MeetingRequest.OptionalDistributionLists)
						{
							DistributionList list = m_mainForm.Contacts.GetDistributionList(dl);
							if (list != null)
								this.controlRecipientsOptional.AddDistributionList(list);
						}
					}
				}

				// Runs last, once all the recipient controls have been filled.
				UpdateMeetingButtons();
			}
			catch (Exception ex)
			{
				ErrorHandler.StackError(ex);
				throw;
			}
		}

		/// <summary>
		/// The caller passes the start and end it has already worked out. Subject and location are
		/// assigned only when they differ by ordinal comparison.
		/// </summary>
		private void WriteEventData(Appointment appointment, EventData extendedData, DateTime startDateTime, DateTime endDateTime)
		{
			try
			{
				// Update properties that don't need to be validated first.
				if(!appointment.Subject.Equals(this.ultraTextEditorTitle.Text, StringComparison.Ordinal))
					appointment.Subject = this.ultraTextEditorTitle.Text;

				if (!appointment.Location.Equals(this.ultraComboEditorLocation.Text, StringComparison.Ordinal))
					appointment.Location = this.ultraComboEditorLocation.Text;

				// Update start and end dates
				if (appointment.Recurrence == null)
				{
					// Dates are written only for non-recurring appointments. Only a changed start
					// sets m_rescheduled; an end-only change does not.
					if (!appointment.StartDateTime.Equals(startDateTime))
					{
						m_rescheduled = true;
						appointment.StartDateTime = startDateTime;
					}
					if (!appointment.EndDateTime.Equals(endDateTime))
						appointment.EndDateTime = endDateTime;
				}

				// Uses the selected priority's ID, or 10 when nothing is selected.
				if (controlPriorityCombo.SelectedPriority != null)
					extendedData.Priority = this.controlPriorityCombo.SelectedPriority.ID;
				else
					extendedData.Priority = 10;
				
				// Categories are rebuilt from the combo text rather than merged, so a category
				// that is no longer checked drops out. Each name is trimmed again before it is
				// stored.
				List<string> categoryNames = Utilities.CategoryNamesFromString(this.ultraComboEditorCategories.Text);
				extendedData.Categories.Clear();
				foreach (string categoryName in categoryNames)
				{
					extendedData.Categories.Add(categoryName.Trim());
				}

				extendedData.Completed = this.ultraCheckEditorCompleted.Checked;
				// After custom data is saved, the description is flagged as HTML whenever
				// converting it to plain text would change it.
				this.controlCustomData.Save(extendedData.CustomData);

				// Localize/UI - Adding a check to see if we want to do a plaintext conversion.
				if(this.controlTextEditorDescription != null)
					extendedData.DescriptionIsHTML = this.controlTextEditorDescription.Text != Utilities.HtmlToPlainText(this.controlTextEditorDescription.Text);

				// AllDayEvent is assigned only when the checkbox disagrees with it.
				if (!appointment.AllDayEvent.Equals(this.ultraCheckEditorAllDay.Checked))
					appointment.AllDayEvent = this.ultraCheckEditorAllDay.Checked;

				// Ensure that the all-day time is set correctly.
				if (appointment.AllDayEvent && ((appointment.StartDateTime.Hour != 0) ||
					(appointment.EndDateTime.Hour != 23)))
				{
					// Reached when the event is all-day but its start hour is not 0 or its end
					// hour is not 23. Without recurrence, the recurrence is cleared, the start
					// moves to midnight, and the end comes from m_trueDuration. Zero gives
					// 23:59:59 on the start day (86399 s). An exact multiple of 86400 s, such as
					// two days, gives one second before midnight at the end of that span, so
					// 23:59:59 on the next day. Any other duration is added unchanged.
					if (!this.ultraCheckEditorRecurrence.Checked)
					{
						appointment.Recurrence = null;
						appointment.StartDateTime = appointment.StartDateTime.Date;
						if (m_trueDuration.TotalSeconds == 0)
							appointment.EndDateTime = appointment.StartDateTime.Date.AddSeconds(86399);
						else if (m_trueDuration.TotalSeconds % 86400 == 0)
							appointment.EndDateTime = (appointment.StartDateTime.Date + m_trueDuration).AddSeconds(-1);
						else
							appointment.EndDateTime = appointment.StartDateTime.Date + m_trueDuration;
					}
					else
					{
						// With recurrence checked, only the recurrence's occurrence start
						// (midnight) and duration are set, and only if a Recurrence object exists;
						// the appointment's own times are left alone.
						if (appointment.Recurrence != null)
						{
							appointment.Recurrence.OccurrenceStartTime = appointment.StartDateTime.Date;
							appointment.Recurrence.OccurrenceDuration = m_trueDuration;
						}
					}
				}

				// Both recipient controls leave edit mode before their Recipients lists are read
				// further down.
				this.controlRecipientsRequired.ExitEditMode();
				this.controlRecipientsOptional.ExitEditMode();

				// A meeting gets a MeetingRequest created if it lacks one, and a non-meeting has
				// any existing request discarded.
				if (IsMeeting)
				{
					if (extendedData.MeetingRequest == null)
						extendedData.MeetingRequest = new MeetingRequestData();

					// If the reply to address is valid, use it.
					if (this.ultraTextEditorReplyTo.Text.Length > 0 && Utilities.IsValidEmailAddress(this.ultraTextEditorReplyTo.Text))
					{
						// A valid reply-to address becomes both the organizer email and ReplyTo,
						// and OrganizerName is left as it was. The fallback stores the program's
						// name and address with an empty ReplyTo, which ReadEventData later shows
						// as the program address.
						extendedData.MeetingRequest.OrganizerEmail = this.ultraTextEditorReplyTo.Text;
						extendedData.MeetingRequest.ReplyTo = this.ultraTextEditorReplyTo.Text;
					}
					else // Otherwise fall back to the program's email settings
					{
						extendedData.MeetingRequest.OrganizerName = ProgramSettings.EmailName;
						extendedData.MeetingRequest.OrganizerEmail = ProgramSettings.EmailAddress;
						extendedData.MeetingRequest.ReplyTo = "";
					}

				
					// All eight lists are cleared, but only attendee objects and list ids are
					// filled again below. Attendee names and contact groups therefore come out
					// empty after a save.
					extendedData.MeetingRequest.RequiredAttendees.Clear();
					extendedData.MeetingRequest.RequiredAttendeeNames.Clear();
					extendedData.MeetingRequest.RequiredDistributionLists.Clear();
					extendedData.MeetingRequest.RequiredContactGroups.Clear();

					extendedData.MeetingRequest.OptionalAttendees.Clear();
					extendedData.MeetingRequest.OptionalAttendeeNames.Clear();
					extendedData.MeetingRequest.OptionalDistributionLists.Clear();
					extendedData.MeetingRequest.OptionalContactGroups.Clear();

					List<object> reqRecipients = this.controlRecipientsRequired.Recipients;
					List<object> optRecipients = this.controlRecipientsOptional.Recipients;
					// Recipients that are distribution lists are stored by ListId, and any other
					// recipient is stored as an attendee whose address is its ToString text.
					foreach (object recipient in reqRecipients)
					{
						if (recipient is DistributionList)
						{
							DistributionList list = (DistributionList)recipient;
							extendedData.MeetingRequest.RequiredDistributionLists.Add(list.ListId);
						}
						else
						{
							MeetingAttendee attendee = new MeetingAttendee();
							attendee.EmailAddress = recipient.ToString();
							extendedData.MeetingRequest.RequiredAttendees.Add(attendee);
						}
					}

					foreach (object recipient in optRecipients)
					{
						if (recipient is DistributionList)
						{
							DistributionList list = (DistributionList)recipient;
							extendedData.MeetingRequest.OptionalDistributionLists.Add(list.ListId);
						}
						else
						{
							MeetingAttendee attendee = new MeetingAttendee();
							attendee.EmailAddress = recipient.ToString();
							extendedData.MeetingRequest.OptionalAttendees.Add(attendee);
						}
					}
				}
				else
					extendedData.MeetingRequest = null;

				// Clear and save file list
				if (this.controlFileList != null)
				{
					// File links are replaced only when the file list control exists; otherwise
					// the stored links are kept as they were.
					extendedData.FileLinks.Clear();
					if (this.controlFileList != null)
						foreach (string s in this.controlFileList.Filenames)
							extendedData.FileLinks.Add(s);
				}
			}
			catch (Exception ex)
			{
				ErrorHandler.StackError(ex);
				throw;
			}
		}

		/// <summary>
		/// Loads action settings through the actions control, if that control was built. On an
		/// exception the m_processEvents flag is set back to true before the error is logged and
		/// rethrown.
		/// </summary>
		private void ReadActionData(Appointment appointment, CalendarData calendarData, EventData extendedData)
		{
			try
			{
				// Localize/UI - adding a check to see if we built an action control
				if(this.controlEventActions != null)
					this.controlEventActions.ReadActionData(appointment, calendarData, extendedData);
			}
			catch (Exception ex)
			{
				// Do NOT let the m_processEvents flag hang.
				m_processEvents = true;
				ErrorHandler.StackError(ex);
				throw;
			}
		}

		/// <summary>
		/// Returns the actions control's validation result, or true when there is no actions
		/// control.
		/// </summary>
		private bool WriteActionData(Appointment appointment, EventData extendedData)
		{
			bool ok = true;
			try
			{
				// Localize/UI - Adding a check to see if we built an action control
				if(this.controlEventActions != null)
					ok = controlEventActions.WriteActionData(appointment, extendedData);
			}
			catch (Exception ex)
			{
				ErrorHandler.StackError(ex);
				throw;
			}
			return ok;
		}

		/// <summary>
		/// An occurrence of a recurring series has no Recurrence of its own. In that case the
		/// series root's pattern is loaded instead, and the recurrence checkbox and panel are
		/// locked so the occurrence cannot change the pattern.
		/// </summary>
		void ReadRecurrenceData(Appointment appointment, EventData extendedData)
		{
			try
			{
				// Get recurrence data from either the Recurrence object or the
				// associated RecurringAppointmentRoot.
				AppointmentRecurrence r = appointment.Recurrence;
				if (r == null && appointment.RecurringAppointmentRoot != null)
				{
					this.ultraCheckEditorRecurrence.Checked = true;
					this.ultraCheckEditorRecurrence.Enabled = false;
					this.panelRecurrenceFill.Enabled = false;
					r = appointment.RecurringAppointmentRoot.Recurrence;
				}

				if (r != null)
				{
					this.ultraCheckEditorRecurrence.Checked = true;

					// The pattern option indexes run in this order: 0 daily, 1 weekly, 2 monthly,
					// 3 yearly.
					switch (r.PatternFrequency)
					{
						case RecurrencePatternFrequency.Daily:
							this.ultraOptionSetRecurrencePattern.CheckedIndex = 0;
							this.ultraCheckEditorDailyShowOccurrence.Checked = extendedData.ShowOccurrenceNumber;

							// A daily pattern covering exactly Monday to Friday selects the
							// "weekdays" option (index 1) and loads no interval. Any other daily
							// pattern selects index 0 and loads its interval.
							if (r.PatternDaysOfWeek == (RecurrencePatternDaysOfWeek.Monday | RecurrencePatternDaysOfWeek.Tuesday |
								RecurrencePatternDaysOfWeek.Wednesday | RecurrencePatternDaysOfWeek.Thursday | RecurrencePatternDaysOfWeek.Friday))
								this.ultraOptionSetDaily.CheckedIndex = 1;
							else
							{
								this.ultraOptionSetDaily.CheckedIndex = 0;
								this.ultraNumericEditorDaily.Value = r.PatternInterval;
							}
							break;
						case RecurrencePatternFrequency.Weekly:
							// The flag is off while the interval, option and day boxes are set,
							// and each day box is checked by testing its bit in the pattern.
							// Exceptions here are swallowed, and the finally block always turns
							// the flag back on.
							try
							{
								m_processEvents = false;
								this.ultraNumericEditorWeekly.Value = r.PatternInterval;
								this.ultraOptionSetRecurrencePattern.CheckedIndex = 1;
								this.ultraCheckEditorWeeklyShowOccurrence.Checked = extendedData.ShowOccurrenceNumber;

								RecurrencePatternDaysOfWeek days = r.PatternDaysOfWeek;
								this.ultraCheckEditorSunday.Checked = ((days & RecurrencePatternDaysOfWeek.Sunday) > 0);
								this.ultraCheckEditorMonday.Checked = ((days & RecurrencePatternDaysOfWeek.Monday) > 0);
								this.ultraCheckEditorTuesday.Checked = ((days & RecurrencePatternDaysOfWeek.Tuesday) > 0);
								this.ultraCheckEditorWednesday.Checked = ((days & RecurrencePatternDaysOfWeek.Wednesday) > 0);
								this.ultraCheckEditorThursday.Checked = ((days & RecurrencePatternDaysOfWeek.Thursday) > 0);
								this.ultraCheckEditorFriday.Checked = ((days & RecurrencePatternDaysOfWeek.Friday) > 0);
								this.ultraCheckEditorSaturday.Checked = ((days & RecurrencePatternDaysOfWeek.Saturday) > 0);
							}
							catch
							{
							}
							finally
							{
								m_processEvents = true;
							}
							break;
						case RecurrencePatternFrequency.Monthly:
							this.ultraOptionSetRecurrencePattern.CheckedIndex = 2;
							this.ultraCheckEditorMonthlyShowOccurrence.Checked = extendedData.ShowOccurrenceNumber;
							// A Specific pattern loads a day number and interval. Otherwise the
							// occurrence ("first", "last", and so on) and the weekday are
							// converted to the combo strings.
							if (r.PatternType == RecurrencePatternType.Specific)
							{
								this.ultraOptionSetMonthlyDay.CheckedIndex = 0;
								this.ultraNumericEditorMonthlyDay.Value = r.PatternDayOfMonth;
								this.ultraNumericMonthlyDayRecurrence.Value = r.PatternInterval;
							}
							else
							{
								this.ultraOptionSetMonthlyDay.CheckedIndex = 1;
								this.ultraComboEditorMonthlyThePattern.Value = RecurrencePatternOccurrenceOfDayInMonthToString(r.PatternOccurrenceOfDayInMonth);
								this.ultraComboEditorMonthlyTheDay.Value = RecurrencePatternDaysOfWeekToString(r.PatternDaysOfWeek);
								this.ultraNumericEditorMonthlyTheRecurrence.Value = r.PatternInterval;
							}
							break;
						case RecurrencePatternFrequency.Yearly:
							this.ultraOptionSetRecurrencePattern.CheckedIndex = 3;
							this.ultraCheckEditorYearlyShowOccurrence.Checked = extendedData.ShowOccurrenceNumber;
							// The starting occurrence number is loaded for either yearly option.
							this.ultraNumericEditorStartOccurrenceNumber.Value = extendedData.StartOccurrenceNumber;
							if (r.PatternType == RecurrencePatternType.Specific)
							{
								this.ultraOptionSetYearly.CheckedIndex = 0;
								this.ultraComboEditorYearlyEveryMonth.Value = r.PatternMonthOfYear;
								this.ultraNumericEditorYearlyEveryDayOfMonth.Value = r.PatternDayOfMonth;
							}
							else
							{
								this.ultraOptionSetYearly.CheckedIndex = 1;
								this.ultraComboEditorYearlyThePattern.Value = RecurrencePatternOccurrenceOfDayInMonthToString(r.PatternOccurrenceOfDayInMonth);
								this.ultraComboEditorYearlyTheDay.Value = RecurrencePatternDaysOfWeekToString(r.PatternDaysOfWeek);
								this.ultraComboEditorTheMonth.Value = r.PatternMonthOfYear;
							}
							break;
					}

					// NoLimit and the occurrence-count limit still set the end-date picker, to one
					// year after the start, so that picker is never left empty. LimitByDate shows
					// the stored end date.
					switch (r.RangeLimit)
					{
						case RecurrenceRangeLimit.NoLimit:
							this.ultraOptionSetRecurrenceEnd.CheckedIndex = 0;
							this.ultraCalendarComboRecurrenceEnd.Value = appointment.StartDateTime.AddYears(1);
							break;
						case RecurrenceRangeLimit.LimitByNumberOfOccurrences:
							this.ultraOptionSetRecurrenceEnd.CheckedIndex = 1;
							this.ultraNumericEditorRecurrenceEnd.Value = r.RangeMaxOccurrences;
							this.ultraCalendarComboRecurrenceEnd.Value = appointment.StartDateTime.AddYears(1);
							break;
						case RecurrenceRangeLimit.LimitByDate:
							this.ultraOptionSetRecurrenceEnd.CheckedIndex = 2;
							this.ultraCalendarComboRecurrenceEnd.Value = r.RangeEndDate;
							break;
					}
				}
				else // Not recurring
					this.ultraCheckEditorRecurrence.Checked = false;
			}
			catch (Exception ex)
			{
				ErrorHandler.StackError(ex);
				throw;
			}
		}
	}
}
