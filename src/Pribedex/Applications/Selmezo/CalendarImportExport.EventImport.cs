/*
 * Turns one parsed iCalendar event into a schedule Appointment and either queues it as new, merges
 * it into an existing appointment, or records it as a variance of a recurring series. A single
 * EventImportState is threaded through successive ImportEvent calls of one import run; it carries
 * the caller's options, UID substitution and imported-ID tables, lists of removed and variant
 * occurrences, and running counters with result text. ImportEvent first normalizes the event's
 * start and end, then builds an EventData from embedded extended data or from scratch, fills
 * reminders, action, attendees, categories, priority, description, times, location, subject and
 * recurrence, and finally decides what to do with the result. Variances and exception dates are
 * only recorded in the shared lists here, and a variance cancels only removed-occurrence entries
 * already recorded, so the order in which events are passed in matters.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DDay.iCal;
using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule;
using ProtoBuf;
using Pribedex.Applications.Selmezo.Data;

namespace Pribedex.Applications.Selmezo
{
	#region CalendarImportExport

	public partial class CalendarImportExport
	{
		#region EventImportState
		/// <summary>
		/// Mutable bag shared by every ImportEvent call of one run: the first group holds caller
		/// options, the second per-run context, the third collections read and written across
		/// events, and the last counters and report text that keep growing with each event.
		/// </summary>
		private sealed class EventImportState
		{
			/// <summary>
			/// Calendar every imported appointment is assigned to; it is also compared with the
			/// owner of any UID match to tell an update in this calendar from a UID collision with
			/// another calendar.
			/// </summary>
			public Owner calendar;
			/// <summary>
			/// When false, the whole block that reads extended data, appearance, completion
			/// styling, alarms, snooze and the action is skipped, and EventData is created later
			/// without any of them.
			/// </summary>
			public bool includeActions;
			public bool includeAppearance;
			/// <summary>
			/// When true, no existing appointment is looked up, so every non-variance event goes
			/// down the new-appointment path.
			/// </summary>
			public bool newCalendar;
			/// <summary>
			/// Applies the calendar's event defaults only to new events that carry no extended data
			/// and no alarms.
			/// </summary>
			public bool useCalendarDefaults;
			/// <summary>
			/// Any value above zero turns on exclusion against exludeCutoffDate; the number itself
			/// is not read here.
			/// </summary>
			public int excludeOldEvents;
			/// <summary>
			/// Optional; when non-null it receives each created appointment and is handed to
			/// UpdateExistingAppointment.
			/// </summary>
			public List<Appointment> appointmentRefs;

			public string currentUser;
			/// <summary>
			/// Supplies event defaults and Publish; a null Publish means any matched existing
			/// appointment is updated unconditionally.
			/// </summary>
			public CalendarData calendarData;
			/// <summary>
			/// Assigned to every appointment late in ImportEvent, after reminder and completion
			/// handling.
			/// </summary>
			public bool visible;
			/// <summary>
			/// Set to true when any event of the run carries extended data; nothing here resets it.
			/// </summary>
			public bool extendedDataDetected;
			/// <summary>
			/// With exclusion on, non-recurring events ending before this time, and bounded
			/// recurring roots whose last occurrence falls before it, are not created.
			/// </summary>
			public DateTime exludeCutoffDate;
			/// <summary>
			/// Start and end handed to the Appointment constructor; the event's own times overwrite
			/// them before the appointment is used.
			/// </summary>
			public DateTime startDateTime;
			public DateTime endDateTime;

			/// <summary>
			/// Maps an incoming UID to a new GUID when that UID already belongs to another
			/// calendar, so later variances naming the same root attach to the renamed root.
			/// Entries go in through Dictionary.Add, so a second collision for the same key throws
			/// ArgumentException.
			/// </summary>
			public Dictionary<string, string> substituteIds;
			/// <summary>
			/// Final UID of each imported event, kept once each.
			/// </summary>
			public List<string> importedIds;
			/// <summary>
			/// Occurrences deleted from recurring roots by EXDATE; a variance with the same root
			/// and original start removes the first matching entry.
			/// </summary>
			public List<RecurrenceRemovedInfo> removedOccurrences;
			/// <summary>
			/// Variances collected for later attachment to their roots; ImportEvent only appends
			/// here.
			/// </summary>
			public List<RecurrenceVarianceInfo> variantOccurrences;
			/// <summary>
			/// Passed to UpdateExistingAppointment together with the matched appointment.
			/// </summary>
			public ArrayList previousAppointments;
			/// <summary>
			/// Existing appointments that a non-variance event matched, one entry per match.
			/// </summary>
			public List<Appointment> existingUpdatedAppointments;
			/// <summary>
			/// Passed to SaveVariantReminders whenever an existing appointment is matched.
			/// </summary>
			public List<RecurrenceVarianceReminderInfo> variantReminders;
			/// <summary>
			/// New appointments to be created; only appointments passing the exclusion checks are
			/// added.
			/// </summary>
			public List<Appointment> appointments;

			/// <summary>
			/// Counters and report text for the summary; each text entry has the form "- [short
			/// date]  subject" followed by a newline.
			/// </summary>
			public int newRecurringEvents;
			public int newNonRecurringEvents;
			public int updatedRecurringEvents;
			public int updatedNonRecurringEvents;
			public string resultsNewRecurringEvents;
			public string resultsNewNonRecurringEvents;
			public string resultsUpdatedRecurringEvents;
			public string resultsUpdatedNonRecurringEvents;
		}
		#endregion

		#region ImportEvent
		/// <summary>
		/// Converts evt into an appointment and updates state; evt itself may be changed along the
		/// way (Start, End, alarm trigger duration and UID). The method returns early after
		/// delegating an update, so only the new-appointment path reaches the exclusion checks at
		/// its end.
		/// </summary>
		private static void ImportEvent(EventImportState state, DDay.iCal.Event evt)
		{
			// When the parser left Start unset, the raw DTSTART text is converted and marked as
			// UTC so later local conversion shifts it correctly.
			if (evt.Start == null)
			{
				DateTime start = ConvertToDateTime(evt.Properties["DTSTART"].Value.ToString());
				evt.Start = new iCalDateTime(start);
				evt.Start.IsUniversalTime = true;
			}

			// DTEND is optional; if it is absent End stays null and the all-day branch later falls
			// back to a one-day span.
			if (evt.End == null && evt.Properties["DTEND"] != null)
			{
				DateTime end = ConvertToDateTime(evt.Properties["DTEND"].Value.ToString());
				evt.End = new iCalDateTime(end);
				evt.End.IsUniversalTime = true;
			}

			if (evt.Start.TZID != null)
			{
				// A TZID of "GMT" is read as UTC. End is marked as UTC only when it is set.
				if (evt.Start.TZID == "GMT")
				{
					evt.Start.IsUniversalTime = true;
					if (evt.End != null)
					{
						evt.End.IsUniversalTime = true;
					}
				}
			}

			// Owner is set here and assigned again before the appointment is tagged.
			Appointment appointment =
				new Appointment(state.startDateTime, state.endDateTime);
			appointment.Owner = state.calendar;

			EventData eventData = null;
			ICalendarProperty appProperty = null;
			// Unlike state.extendedDataDetected, this flag describes only the current event and
			// steers UID, description and update decisions below.
			bool extendedDataDetected = false;

			// A cancelled event counts as completed: it becomes IsRemoved and, when exclusion is
			// on, a non-recurring one is not created.
			bool completed = evt.Status == EventStatus.Cancelled;

			if (state.includeActions)
			{
				#region create appointment and event data values
				// Extended data embedded by an earlier export is parsed into EventData and then
				// takes precedence for appearance, reminders, UID and description.
				if (evt.Properties.ContainsKey("X-VM-SELMEZODATA"))
				{
					appProperty = evt.Properties["X-VM-SELMEZODATA"];
					if (appProperty.Value != null)
					{
						eventData = Utilities.EventDataFromString(appProperty.Value.ToString());
						extendedDataDetected = true;
						state.extendedDataDetected = true;
					}
				}

				if (eventData == null)
				{
					eventData = Utilities.CreateEventDataWithoutTimestamp(appointment);
				}

				// Custom appearance from extended data is used only when appearance import is on;
				// otherwise the calendar's header appearance is cloned so later fade or strikeout
				// edits do not alter the calendar itself.
				if (state.includeAppearance && eventData.CustomAppearance != null)
				{
				    appointment.Appearance = Utilities.AppearanceFromAppearanceSettings(eventData.CustomAppearance);
				}
				else
				{
				    if (appointment.Appearance != null)
				    {
				        // A differing appearance is disposed before the clone replaces it.
				        if (Utilities.AppearancesAreDifferent(appointment.Appearance, state.calendar.HeaderAppearance))
				        {
				            appointment.Appearance.Dispose();
				            appointment.Appearance = null;
				            appointment.Appearance = (AppearanceBase) state.calendar.HeaderAppearance.Clone();
				        }
				    }
				    else
				    {
				        appointment.Appearance = (AppearanceBase) state.calendar.HeaderAppearance.Clone();
				    }
				}

				// Completion comes from extended data; the program setting selects fading with
				// alpha level 140 or a strikeout font.
				if (eventData.Completed)
				{
					switch (ProgramSettings.CompletedEventAppearance)
					{
						case CompletedEventAppearanceType.Fade:
							appointment.Appearance.BackColorAlpha = Alpha.UseAlphaLevel;
							appointment.Appearance.BorderAlpha = Alpha.UseAlphaLevel;
							appointment.Appearance.AlphaLevel = 140;
							break;
						case CompletedEventAppearanceType.Strikethrough:
							appointment.Appearance.FontData.Strikeout = DefaultableBoolean.True;
							break;
					}

					if (ProgramSettings.HideCompletedEvents == true)
					{
						appointment.Visible = false;
					}
				}

				// Only the first alarm is read; any further alarms are ignored.
				if (evt.Alarms.Count > 0)
				{
					IAlarm alarm = evt.Alarms[0];
					// ReminderChecker.ResetNextReminderTime is called after each change to
					// reminder state so the next reminder time is worked out again.
					if (eventData.Reminder == null)
					{
						eventData.Reminder = new ReminderSettings();
                        ReminderChecker.ResetNextReminderTime();
					}

					// Media path, picture path and URL each create the popup settings on demand,
					// so any one of them is enough to produce a popup reminder.
					if (alarm.Properties.ContainsKey("MEDIAPATH"))
					{
						if (eventData.Reminder.Popup == null)
						{
							eventData.Reminder.Popup = new PopupReminderSettings();
						}
						appProperty = alarm.Properties["MEDIAPATH"];
						if (appProperty.Value != null)
						{
							eventData.Reminder.Popup.MediaPath = appProperty.Value.ToString();
						}
					}

					if (alarm.Properties.ContainsKey("PICTUREPATH"))
					{
						if (eventData.Reminder.Popup == null)
						{
							eventData.Reminder.Popup = new PopupReminderSettings();
						}
						appProperty = alarm.Properties["PICTUREPATH"];
						if (appProperty.Value != null)
						{
							eventData.Reminder.Popup.PicturePath = appProperty.Value.ToString();
						}
					}

					if (alarm.Properties.ContainsKey("URL"))
					{
						if (eventData.Reminder.Popup == null)
						{
							eventData.Reminder.Popup = new PopupReminderSettings();
						}
						appProperty = alarm.Properties["URL"];
						if (appProperty.Value != null)
						{
							eventData.Reminder.Popup.URL = appProperty.Value.ToString();
						}
					}

					// DisplayInterval below is always expressed in minutes.
					appointment.Reminder.DisplayIntervalUnits = DisplayIntervalUnits.Minutes;
					if (alarm.Trigger != null)
					{
						TimeSpan? alarmDuration = alarm.Trigger.Duration;
						// An absolute trigger is turned into a relative one and written back to
						// the alarm: start 10:00 with trigger 9:45 gives 15 minutes.
						if (alarmDuration == null && alarm.Trigger.DateTime != null)
						{
							DateTime valueDateTime = alarm.Trigger.DateTime.Value;
							TimeSpan dueSpan = evt.Start.Value - valueDateTime;
							alarm.Trigger.Duration = dueSpan;
						}

						alarmDuration = alarm.Trigger.Duration;
						TimeSpan valueTimeSpan = alarmDuration.Value;
						// The sign is dropped and minutes rounded, so a trigger of -PT15M gives
						// 15; Convert.ToInt32 rounds a half-minute to the nearest even number.
						int duration = Convert.ToInt32(Math.Abs(valueTimeSpan.TotalMinutes));
						if (duration >= 0)
						{
							appointment.Reminder.DisplayInterval = duration;
						}

						// If extended data defined neither popup nor desktop alert, a popup is
						// added whose ShowReminderWhen text is built from the same minute count.
						if (eventData.Reminder.Popup == null && eventData.Reminder.DesktopAlert == null)
						{
							eventData.Reminder.Popup = new PopupReminderSettings();

							eventData.Reminder.Popup.ShowReminderWhen = Utilities.TimeSpanToString(TimeSpan.FromMinutes(duration), false);
						}

                        // The period is today minus the event's local start date, so future events
                        // give a negative value; an event whose start date is 10 days past gives
                        // 10 and stays disabled. With extended data at least one reminder channel
                        // must also exist.
                        TimeSpan reminderPeriod = DateTime.Today - CalendarImportExport.GetLocalDateTime(evt.Start).Date;
                        if (reminderPeriod.TotalDays < 7)
						{
							if (extendedDataDetected)
							{
								if (eventData.Reminder.Popup != null || eventData.Reminder.DesktopAlert != null || eventData.Reminder.Email != null || eventData.Reminder.TextMessage != null || eventData.Reminder.Voice != null)
								{
									appointment.Reminder.Enabled = true;
									ReminderChecker.ResetNextReminderTime();
                                }
							}
							else
							{
								appointment.Reminder.Enabled = true;
								ReminderChecker.ResetNextReminderTime();
                            }
						}
					}

					// The plain property name is preferred over the X-VM- variant; the same
					// pattern is used for the action, root id and original time below.
					ICalendarProperty snoozedTimeProperty = null;
					if (evt.Properties.ContainsKey("SNOOZED"))
					{
						snoozedTimeProperty = evt.Properties["SNOOZED"];
					}
					else if (evt.Properties.ContainsKey("X-VM-SNOOZED"))
					{
						snoozedTimeProperty = evt.Properties["X-VM-SNOOZED"];
					}
					// A snooze is restored only when the current user has no popup or desktop
					// alert status at index 0 or 1, the time parses, it is not yet past and a
					// popup exists. Snoozed until 14:30 with now 14:10 gives a 20-minute interval
					// stamped with the current time.
					if (snoozedTimeProperty != null && snoozedTimeProperty.Value != null)
					{
						ReminderStatus existingPopupDialogStatus =
							Utilities.GetPopupReminderStatus(eventData.Reminder, 0, state.currentUser);
						ReminderStatus existingPopupEmailStatus =
							Utilities.GetPopupReminderStatus(eventData.Reminder, 1, state.currentUser);
						ReminderStatus existingAlertStatus =
							Utilities.GetDesktopAlertStatus(eventData.Reminder, 0, state.currentUser);
						ReminderStatus existingAlertEmailStatus =
							Utilities.GetDesktopAlertStatus(eventData.Reminder, 1, state.currentUser);
						if (existingAlertStatus == null && existingPopupDialogStatus == null &&
							existingAlertEmailStatus == null && existingPopupEmailStatus == null)
						{
							string snoozedTimeString = snoozedTimeProperty.Value.ToString();
							DateTime snoozedTime;
							if (DateTime.TryParse(snoozedTimeString, out snoozedTime))
							{
								snoozedTime = snoozedTime.ToLocalTime();
								TimeSpan remainTimespan = snoozedTime - DateTime.Now;
								double remainingMinutes = remainTimespan.TotalMinutes;
								if (remainingMinutes >= 0)
								{
									if (eventData.Reminder.Popup != null)
									{
										existingPopupDialogStatus = new ReminderStatus();
										existingPopupDialogStatus.SnoozeInfo = new SnoozeInfoData();
										existingPopupDialogStatus.SnoozeInfo.SnoozeInterval =
											Convert.ToInt32(Math.Round(remainingMinutes));
										existingPopupDialogStatus.SnoozeInfo.SnoozeUnits =
											SnoozeInfoData.SnoozeIntervalUnits.Minutes;
										existingPopupDialogStatus.SnoozeInfo.TimeSnoozedTicks = (DateTime.Now).Ticks;
										eventData.Reminder.Popup.Status.Add(existingPopupDialogStatus);
                                        ReminderChecker.ResetNextReminderTime();
									}
								}
							}
						}
					}
				}

				if (eventData == null)
				{
					eventData = Utilities.CreateEventDataWithoutTimestamp(appointment);
				}

				// UpdateExtendedData runs only for events whose extended data was parsed.
				if (extendedDataDetected)
				{
					UpdateExtendedData(state.calendar, evt, appointment, eventData);
				}

				#region NOT  CALL BACK PROGRAM INTERRUPT. Selmezo will not execute additional programs for security reasons.
				// The value has the form COMMAND=x or COMMAND=x PARAMS=y; 8 is the length of both
				// markers, so "COMMAND=a.exe PARAMS=-q" yields command "a.exe" and parameters
				// "-q". A recognized command is stored disabled, a missing property also disables
				// the action, and a value not starting with COMMAND= leaves the action untouched.
				ICalendarProperty actionProperty = null;
				if (evt.Properties.ContainsKey("ACTIONEXE"))
				{
					actionProperty = evt.Properties["ACTIONEXE"];
				}
				else if (evt.Properties.ContainsKey("X-VM-ACTIONEXE"))
				{
					actionProperty = evt.Properties["X-VM-ACTIONEXE"];
				}
				if (actionProperty != null && actionProperty.Value != null)
				{
					string actionString = actionProperty.Value.ToString();
					string command = "";
					string parameters = "";
					if (actionString.StartsWith("COMMAND="))
					{
						if (actionString.Contains(" PARAMS="))
						{
							command = actionString.Substring(8, actionString.IndexOf(" PARAMS=") - 8);
							parameters = actionString.Substring(actionString.IndexOf(" PARAMS=") + 8);
						}
						else
						{
							command = actionString.Substring(8);
						}
						appointment.Action.Enabled = false;
						appointment.Action.Command = command;
						appointment.Action.Parameters = parameters;
					}
				}
				else
				{
					appointment.Action.Enabled = false;
				}
				#endregion
				#endregion
			}

			#region ATTENDEES.
			// Attendees are read whether or not includeActions is set, so EventData may have to be
			// created here.
			if (evt.Attendees != null && evt.Attendees.Count > 0)
			{
				if (eventData == null)
				{
					eventData = Utilities.CreateEventDataWithoutTimestamp(appointment);
				}

				// The organizer is taken only when the meeting request is new; the attendee lists
				// are cleared and rebuilt on every import and the sequence number is copied each
				// time.
				if (eventData.MeetingRequest == null)
				{
					eventData.MeetingRequest = new MeetingRequestData();
					if (evt.Organizer != null)
					{
						eventData.MeetingRequest.OrganizerEmail = GetEmailAddress(evt.Organizer.Value);
						if (evt.Organizer.Parameters.ContainsKey("CN"))
						{
							eventData.MeetingRequest.OrganizerName = evt.Organizer.Parameters.Get("CN");
						}
					}
				}

			    eventData.MeetingRequest.RequiredAttendeeNames.Clear();
			    eventData.MeetingRequest.OptionalAttendeeNames.Clear();
                eventData.MeetingRequest.SequenceNumber = evt.Sequence;

                // Attendees with an invalid email are skipped; ROLE OPT-PARTICIPANT or
                // NON-PARTICIPANT makes one optional, any other or missing role makes it required.
                foreach (IAttendee attendee in evt.Attendees)
                {
                    string emailAddress = GetEmailAddress(attendee.Value);
                    if (Utilities.IsValidEmailAddress(emailAddress))
                    {
                        string contactName = "";
                        bool requiredAttendee = true;
                        if (attendee.Parameters.ContainsKey("CN"))
                        {
                            contactName = attendee.Parameters.Get("CN");
                        }

                        if (attendee.Parameters.ContainsKey("ROLE"))
                        {
                            string role = attendee.Parameters.Get("ROLE");
                            if (role == "OPT-PARTICIPANT" || role == "NON-PARTICIPANT")
                                requiredAttendee = false;
                        }

                        #region create the contact if it is missing
                        // A contact is created only when none matches and a CN exists; an attendee
                        // with no CN and no existing contact is left out of both lists.
                        ContactData contactData = Utilities.MainForm.Contacts.GetContact(contactName, emailAddress);
                        if (contactData == null && contactName.Length > 0)
                        {
                            //must create contact record.
                            contactData = ContactList.CreateNewContact();

                            contactData.SetEmailAddress(EmailType.Other, emailAddress);

                            contactData.FileAs = contactName;

                            // The full name is split from CommonName into title, first, middle,
                            // last and suffix before the contact is added.
                            if (attendee.CommonName.Length > 0)
                            {
                                string title = "";
                                string firstName = "";
                                string middleName = "";
                                string lastName = "";
                                string suffix = "";

                                ContactList.ParseFullName(attendee.CommonName,
                                    out title, out firstName, out middleName, out lastName, out suffix);

                                contactData.Title = title;
                                contactData.FirstName = firstName;
                                contactData.MiddleName = middleName;
                                contactData.LastName = lastName;
                                contactData.Suffix = suffix;
                            }

                            Utilities.MainForm.Contacts.AddContact(contactData);
                        }

                        if (contactData != null)
                        {
                            if (requiredAttendee)
                            {
                                // Attendees are listed by the contact's FileAs, which for a new
                                // contact is the CN.
                                eventData.MeetingRequest.RequiredAttendeeNames.Add(contactData.FileAs);
                            }
                            else
                            {
                                eventData.MeetingRequest.OptionalAttendeeNames.Add(contactData.FileAs);
                            }
                        }
                        #endregion
                    }
                }
			}
			#endregion

			// Guarantees EventData when neither the actions block nor attendees created one.
			if (eventData == null)
			{
				eventData = Utilities.CreateEventDataWithoutTimestamp(appointment);
			}
			#region get categories
			// Each CATEGORIES value is split on commas and trimmed: "Work, Travel" gives "Work"
			// and "Travel"; StringSplitOptions.None keeps empty pieces, so "A,,B" also adds an
			// empty name. Without categories, the calendar defaults are copied minus empty names.
			if (evt.Categories != null)
			{
				eventData.Categories.Clear();
				foreach (string categoryName in evt.Categories)
				{
					string[] categories = categoryName.Split(new string[] { "," }, StringSplitOptions.None);
					foreach (string category in categories)
					{
						eventData.Categories.Add(category.Trim());
					}
				}
			}
			else
			{
				eventData.Categories.Clear();
				foreach (string category in state.calendarData.EventDefaults.Data.Categories)
				{
					if (category.Length > 0)
					{
						eventData.Categories.Add(category);
					}
				}
			}
			#endregion

			if (evt.Priority == 0)//not defined, use default of normal.   
			{
				eventData.Priority = 10;
			}
			else
			{
				// Any non-zero iCalendar priority is copied unchanged.
				eventData.Priority = evt.Priority;
			}

			#region get event description.
			// The appointment shows HTML converted to plain text while EventData keeps the
			// original, unless extended data already supplied a non-empty description.
			if (evt.Description != null)
			{
				appointment.Description = Utilities.HtmlToPlainText(evt.Description);
				if (extendedDataDetected == false || String.IsNullOrEmpty(eventData.Description))
				{
					eventData.Description = evt.Description;
				}
			}
			else
			{
				appointment.Description = String.Empty;
				eventData.Description = String.Empty;
			}
			#endregion
			#region Get DateTime Info

			#region Get date/time

			// All-day start uses the raw value so the date is not shifted by a time zone; timed
			// events are converted to local time.
			if (evt.IsAllDay == true)
			{
				appointment.StartDateTime = evt.Start.Value;
			}
			else
			{
				appointment.StartDateTime = GetLocalDateTime(evt.Start);
			}
			#endregion

			#region Get EndDateTime
			// All-day ends are made inclusive by subtracting one second: start day D with DTEND
			// D+1 ends at D 23:59:59. A missing or non-positive end gives one day from the start.
			if (evt.IsAllDay == true)
			{
				appointment.AllDayEvent = true;
				if (evt.End != null)
				{
					appointment.EndDateTime = evt.End.Value;

					#region set the end date depending on if it is after the start date.
					var duration = (evt.End.Value - evt.Start.Value);
					if (duration.TotalSeconds > 0)
					{
						appointment.EndDateTime = appointment.EndDateTime.AddSeconds(-1);
					}
					else
					{
						appointment.EndDateTime = appointment.StartDateTime.AddDays(1).AddSeconds(-1);
					}
					#endregion
				}
				else
				{
					appointment.EndDateTime = appointment.StartDateTime.AddDays(1).AddSeconds(-1);
				}
			}
			else
			{
				appointment.AllDayEvent = false;
				// Timed events end at the local start plus the event's Duration, so the end
				// follows any shift applied to the start.
				appointment.EndDateTime = appointment.StartDateTime + evt.Duration;
			}
			#endregion

			#endregion

			#region get location
			if (evt.Location != null)
			{
				appointment.Location = evt.Location;
			}
			else
			{
				appointment.Location = "";
			}
			#endregion
			#region get summary
			if (evt.Summary != null)
			{
				appointment.Subject = evt.Summary;
			}
			else
			{
				// Events without SUMMARY get the localized untitled text.
				appointment.Subject = SR.GetString("UNTITLED");
			}
			#endregion

			#region get recurrence
			// For a recurring root the UID is settled before exception dates are recorded with it:
			// a UID already used in this calendar is kept so the event updates it, while one owned
			// by another calendar is replaced by a new GUID and remembered in substituteIds.
			if (evt.RecurrenceRules != null && evt.RecurrenceRules.Count > 0)
			{

                if (extendedDataDetected == false)
                {
                    Appointment appExisting = Utilities.GetAppointmentFromId(evt.UID);
                    if (appExisting != null)
                    {
                        if (appExisting.Owner == state.calendar)
                        {
                            eventData.UID = evt.UID;
                        }
                        else
                        {
                            string newUID = Guid.NewGuid().ToString();
                            state.substituteIds.Add(evt.UID, newUID);
                            eventData.UID = newUID;
                        }

                    }
                    else
                    {
                        eventData.UID = evt.UID;
                    }
                }
                else
                {
                    Appointment appExisting = Utilities.GetAppointmentFromId(eventData.UID);
                    if (appExisting != null && appExisting.Owner != state.calendar)
                    {
                        string newUID = Guid.NewGuid().ToString();
                        state.substituteIds.Add(eventData.UID, newUID);
                        eventData.UID = newUID;
                    }
                }

                #region get recurrence pattern

                AppointmentRecurrence recurrence = new AppointmentRecurrence();
				// Only the first RRULE is converted.
				IRecurrencePattern pattern =
					evt.RecurrenceRules[0];

				// Each EXDATE period is stored as a removed occurrence keyed by the root UID and
				// the local start time.
				IList<IPeriodList> p = evt.ExceptionDates;

				if (p != null)
				{
					foreach (IPeriodList g in p)
					{
						foreach (IPeriod dateTime in g)
						{
							RecurrenceRemovedInfo recurrenceRemovedInfo = new RecurrenceRemovedInfo();
							recurrenceRemovedInfo.RootAppointment = appointment;
							recurrenceRemovedInfo.StartDate = CalendarImportExport.GetLocalDateTime(dateTime.StartTime);
							recurrenceRemovedInfo.RootId = eventData.UID;
							state.removedOccurrences.Add(recurrenceRemovedInfo);
						}
					}
				}



				// Daily with BYDAY uses weekdays instead of an interval. Monthly BYMONTHDAY -1
				// becomes the last occurrence of any weekday, meaning the last day of the month;
				// other values use the first listed day. BYDAY offsets map to an occurrence, so
				// 2TU means the second Tuesday. Yearly uses BYDAY first, else the first BYMONTH.
				// Other frequencies keep the recurrence defaults.
				switch (pattern.Frequency) //FREQ=DAILY|WEEKLY|MONTHLY|YEARLY"
				{
					case FrequencyType.Daily:
						recurrence.PatternFrequency =
							RecurrencePatternFrequency.Daily;
						if (pattern.ByDay.Count > 0)
						{
							recurrence.PatternDaysOfWeek =
								Utilities.ToPatternDaysOfWeek(pattern.ByDay);
						}
						else
						{
							recurrence.PatternInterval = pattern.Interval;
						}
						break;

					case FrequencyType.Weekly:
						recurrence.PatternFrequency =
							RecurrencePatternFrequency.Weekly;
						recurrence.PatternInterval = pattern.Interval;
						recurrence.PatternDaysOfWeek =
							Utilities.ToPatternDaysOfWeek(pattern.ByDay);
						break;

					case FrequencyType.Monthly:
						recurrence.PatternFrequency =
							RecurrencePatternFrequency.Monthly;
						if (pattern.ByMonthDay.Count > 0)
						{
							if (pattern.ByMonthDay[0] != -1)
							{
								recurrence.PatternType =
									RecurrencePatternType.Standard;
								recurrence.PatternDayOfMonth = pattern.ByMonthDay[0];
								recurrence.PatternInterval = pattern.Interval;
							}
							else
							{
								recurrence.PatternInterval = pattern.Interval;
								recurrence.PatternType =
									RecurrencePatternType.Calculated;
								recurrence.PatternOccurrenceOfDayInMonth = RecurrencePatternOccurrenceOfDayInMonth.Last;
								recurrence.PatternDaysOfWeek = RecurrencePatternDaysOfWeek.Sunday | RecurrencePatternDaysOfWeek.Monday |
									RecurrencePatternDaysOfWeek.Tuesday | RecurrencePatternDaysOfWeek.Wednesday |
									RecurrencePatternDaysOfWeek.Thursday | RecurrencePatternDaysOfWeek.Friday |
									RecurrencePatternDaysOfWeek.Saturday;
							}
						}
						else if (pattern.ByDay.Count > 0)
						{
							recurrence.PatternInterval = pattern.Interval;
							recurrence.PatternType = RecurrencePatternType.Calculated;
							recurrence.PatternOccurrenceOfDayInMonth =
								Utilities.ToRecurrencePatternOccurrenceOfDayInMonth((FrequencyOccurrence)pattern.ByDay[0].Offset);
							recurrence.PatternDaysOfWeek =
								Utilities.ToPatternDaysOfWeek(pattern.ByDay);
						}
						break;

					case FrequencyType.Yearly:
						recurrence.PatternFrequency =
							RecurrencePatternFrequency.Yearly;

						if (pattern.ByDay.Count > 0)
						{
							recurrence.PatternType =
								RecurrencePatternType.Calculated;
							recurrence.PatternDaysOfWeek =
								Utilities.ToPatternDaysOfWeek(pattern.ByDay);
							recurrence.PatternOccurrenceOfDayInMonth =
								Utilities.ToRecurrencePatternOccurrenceOfDayInMonth((FrequencyOccurrence)pattern.ByDay[0].Offset);
							recurrence.PatternInterval = pattern.Interval;
						}
						else if (pattern.ByMonth.Count > 0)
						{
							recurrence.PatternType =
								RecurrencePatternType.Standard;

							recurrence.PatternMonthOfYear = pattern.ByMonth[0];
							recurrence.PatternInterval = pattern.Interval;
						}
						break;
				}

				// COUNT wins over UNTIL; UNTIL is cut to its date, and a MinValue date counts as
				// no UNTIL, which gives an open-ended series.
				if (pattern.Count > 0)
				{
					recurrence.RangeMaxOccurrences = pattern.Count;

					if (recurrence.RangeLimit !=
						RecurrenceRangeLimit.MaxOccurrences)
					{
						recurrence.RangeLimit =
							RecurrenceRangeLimit.MaxOccurrences;
					}
				}
				else
				{
					if (pattern.Until.Date != DateTime.MinValue)
					{
						recurrence.RangeEndDate = pattern.Until.Date;
						if (recurrence.RangeLimit !=
							RecurrenceRangeLimit.EndDate)
						{
							recurrence.RangeLimit =
								RecurrenceRangeLimit.EndDate;
						}
					}
					else
					{
						recurrence.RangeLimit =
							RecurrenceRangeLimit.NoEndDate;
					}
				}

				appointment.Recurrence = recurrence;

				#endregion

			}
			#endregion
			#region set meta data
			// An event is a variance if it carries a root id property or a RECURRENCE-ID; root ids
			// are translated through substituteIds so variances follow a renamed root.
			bool isRecurrenceVariance = false;
			ICalendarProperty rootIdProperty = null;

			if (evt.Properties.ContainsKey("X-VM-ROOTID"))
			{
				rootIdProperty = evt.Properties["X-VM-ROOTID"];
			}
			else if (evt.Properties.ContainsKey("ROOTID"))
			{
				rootIdProperty = evt.Properties["ROOTID"];
			}

			if (rootIdProperty != null && (rootIdProperty.Value != null))
			{
				string rootId = rootIdProperty.Value.ToString();

				if (state.substituteIds.ContainsKey(rootId))
				{
					rootId = state.substituteIds[rootId];
				}

				// The original start defaults to the appointment's start and is replaced by a
				// parsed, locally converted original time when present.
				DateTime originalStartDate = appointment.StartDateTime;
				ICalendarProperty timeProperty = null;
				if (evt.Properties.ContainsKey("X-VM-ORIGINALDATETIME"))
				{
					timeProperty = evt.Properties["X-VM-ORIGINALDATETIME"];
				}
				else if (evt.Properties.ContainsKey("ORIGINALDATETIME"))
				{
					timeProperty = evt.Properties["ORIGINALDATETIME"];
				}
				if (timeProperty != null && timeProperty.Value != null)
				{
					string timeString = timeProperty.Value.ToString();
					if (DateTime.TryParse(timeString, out originalStartDate))
					{
						originalStartDate = originalStartDate.ToLocalTime();
					}
				}

				RecurrenceVarianceInfo recurrenceVarianceInfo = new RecurrenceVarianceInfo();
				recurrenceVarianceInfo.RootId = rootId;
				recurrenceVarianceInfo.OriginalStartDate = originalStartDate;
				recurrenceVarianceInfo.Variance = appointment;
				recurrenceVarianceInfo.Event = evt;

				state.variantOccurrences.Add(recurrenceVarianceInfo);

				// Removed entries must match root and exact original time; only the first match is
				// removed, and the loop stops at once after the Remove.
				foreach (RecurrenceRemovedInfo removedInfo in state.removedOccurrences)
				{
					if ((removedInfo.RootId == recurrenceVarianceInfo.RootId) &&
						(removedInfo.StartDate == recurrenceVarianceInfo.OriginalStartDate))
					{
						state.removedOccurrences.Remove(removedInfo);
						break;
					}
				}

				isRecurrenceVariance = true;
			}
			else if (evt.RecurrenceID != null)
			{
			    #region find root id and original date if the variant does contain is own properties

			    string rootId = evt.UID;
				if (state.substituteIds.ContainsKey(rootId))
				{
					rootId = state.substituteIds[rootId];
				}

				// For RECURRENCE-ID variances without extended data, the UID is built as root UID,
				// underscore and original start ticks, and removed entries are matched by date
				// only.
				DateTime originalStartDate = evt.RecurrenceID.Date;
				if (extendedDataDetected == false)
				{
					eventData.UID = rootId + "_" + originalStartDate.Ticks.ToString();
				}

				var recurrenceVarianceInfo = new RecurrenceVarianceInfo();
				recurrenceVarianceInfo.RootId = rootId;
				recurrenceVarianceInfo.OriginalStartDate = originalStartDate;
				recurrenceVarianceInfo.Variance = appointment;
				recurrenceVarianceInfo.Event = evt;

				state.variantOccurrences.Add(recurrenceVarianceInfo);

				foreach (RecurrenceRemovedInfo removedInfo in state.removedOccurrences)
				{
					if (removedInfo.RootId == recurrenceVarianceInfo.RootId)
					{
						if (removedInfo.StartDate.Date == recurrenceVarianceInfo.OriginalStartDate.Date)
						{
							state.removedOccurrences.Remove(removedInfo);
							break;
						}
					}
				}

				isRecurrenceVariance = true;

			    #endregion
			}
			else if (extendedDataDetected == true )
			{
			    Appointment appExisting = Utilities.GetAppointmentFromId(eventData.UID);
			    if (appExisting != null && appExisting.Owner != state.calendar)
			    {
			        eventData.UID = Guid.NewGuid().ToString();
                }
			}

			if (state.importedIds.Contains(eventData.UID) == false)
			{
			    state.importedIds.Add(eventData.UID);
			}

            #endregion

            appointment.Owner = state.calendar;
			// Tag carries the serializable EventData; the defaults branch below replaces it when
			// it rebuilds EventData.
			appointment.Tag = new SerializableEventData(eventData);

			Appointment existingAppointment = null;

			bool updateAppointment = true;
			bool appointmentUpdateRequired = false;
			EventData existingEventData = null;
			// Variances and imports into a new calendar never look for an existing appointment.
			// With extended data the match is by stored UID only; otherwise by event UID first,
			// then by content.
			if (!isRecurrenceVariance && !state.newCalendar)
			{
				if (extendedDataDetected == true)
				{
					existingAppointment = Utilities.GetAppointmentFromId(eventData.UID);
					
				}
				else
				{
				    existingAppointment = Utilities.GetAppointmentFromId(evt.UID);

				    // A UID match in another calendar is not treated as an update. Instead the
				    // event gets its substituted UID or a fresh one, and the lookup falls back to
				    // matching by content.
				    if ((existingAppointment != null) && (existingAppointment.Owner != state.calendar))
				    {
				        existingAppointment = null;
				        evt.UID = state.substituteIds.ContainsKey(evt.UID)
				            ? state.substituteIds[evt.UID]
				            : Guid.NewGuid().ToString();
				    }

				    if (existingAppointment == null)
				    {
				        existingAppointment =
				            FindExistingAppointment(state.calendar, appointment);
				    }
                }

				if (existingAppointment != null)
				{
				    existingEventData = Utilities.GetEventData(existingAppointment);
					// For published calendars an update is required only when both timestamps are
					// set and the incoming one is newer or its sequence number higher; a zero
					// timestamp on either side means no update.
					if (state.calendarData.Publish != null)
					{
						if (existingEventData.TimeStampTicks > 0 &&
							eventData.TimeStampTicks > 0)
						{
							DateTime vminderDataTime = new DateTime(eventData.TimeStampTicks);
							appointmentUpdateRequired =
								((new DateTime(existingEventData.TimeStampTicks) < vminderDataTime) ||
								 (existingEventData.SequenceNumber < eventData.SequenceNumber));

						}
					}
					else
					{
						appointmentUpdateRequired = true;
					}
				}
				else
				{
					// A new event is stamped with the current time. Without extended data its UID
					// is reset to evt.UID, which for a recurring root whose UID collided already
					// holds the same substitute chosen earlier.
					eventData.TimeStampTicks = Utilities.GetCurrentTimestamp().Ticks;
					if (extendedDataDetected == false)
					{
						if (eventData.UID != evt.UID)
						{
							eventData.UID = evt.UID;
						}
					}
				}
			}

			// Cancelled events are flagged IsRemoved; visibility comes from the run option.
			appointment.IsRemoved = completed;
			appointment.Visible = state.visible;

			//update variant reminder settings, if any
			if (existingAppointment != null)
			{
				SaveVariantReminders(state.variantReminders,
					state.currentUser, appointment, existingAppointment);
			}

			#region IsRecurrenceVariance
			// A variance is kept only through its variantOccurrences entry; it is not added to the
			// appointments list here.
			if (isRecurrenceVariance)
			{
				if (existingAppointment != null)
				{
					state.previousAppointments.Remove(existingAppointment);
					if (existingAppointment.RecurringAppointmentRoot != null)
					{
						state.previousAppointments.Remove(existingAppointment.RecurringAppointmentRoot);
					}
					UpdateExistingAppointmentRemoved(completed, existingAppointment);
					return;
				}
			}
			else
			{
				if (existingAppointment != null)
				{
					// The matched appointment is updated through UpdateExistingAppointment, its
					// counts and text are added to the run totals, and the temporary appointment
					// is disposed.
					state.existingUpdatedAppointments.Add(existingAppointment);

				    ImportResult updateResult = UpdateExistingAppointment(state.appointmentRefs,
						state.previousAppointments, state.currentUser,
						evt, appointment, eventData, completed,
						existingAppointment, appointmentUpdateRequired);

				    state.updatedNonRecurringEvents = 
                        state.updatedNonRecurringEvents + updateResult.UpdatedNonRecurringEvents;

                    state.updatedRecurringEvents = 
                        state.updatedRecurringEvents + updateResult.UpdatedRecurringEvents;

				    state.resultsUpdatedNonRecurringEvents =
				        state.resultsUpdatedNonRecurringEvents + updateResult.ResultsUpdatedNonRecurringEvents;

				    state.resultsUpdatedRecurringEvents =
				        state.resultsUpdatedRecurringEvents + updateResult.ResultsUpdatedRecurringEvents;

				    appointment.Dispose();

					return;
				}
				else
				{
					bool createAppointment = true;
					if (updateAppointment)
					{
						#region not an update?
						// Calendar defaults replace EventData wholesale through a deep clone, so
						// categories, priority, description, UID, timestamp and Tag are rebuilt
						// afterwards. The reminder falls back to 15 minutes when ReminderTime does
						// not parse.
						if (state.useCalendarDefaults && (!extendedDataDetected) &&
							(state.calendarData.EventDefaults.Data != null) &&
							(evt.Alarms.Count == 0))
						{
							#region use default settings

							TimeSpan valueSpan = new TimeSpan();
							DisplayIntervalUnits TimeSpanType = DisplayIntervalUnits.Minutes;

							int valueDuration = 15;
							if (Utilities.StringToTimespan(appointment.StartDateTime,
								state.calendarData.EventDefaults.ReminderTime,
								ref valueSpan))
							{
								valueDuration = Convert.ToInt32(valueSpan.TotalMinutes);
							}
							appointment.Reminder.DialogText =
								state.calendarData.EventDefaults.ReminderTime;
							if (valueDuration >= 0)
							{
								appointment.Reminder.DisplayInterval = valueDuration;
							}
							appointment.Reminder.DisplayIntervalUnits = TimeSpanType;
							if ((state.calendarData.EventDefaults.RunProgram != null))
							{
								appointment.Action.Command =
									state.calendarData.EventDefaults.RunProgram.Command;
								appointment.Action.Parameters =
									state.calendarData.EventDefaults.RunProgram.Parameters;
							}

							eventData = Serializer.DeepClone(state.calendarData.EventDefaults.Data);

							#region get categories
							if (evt.Categories != null)
							{
								eventData.Categories.Clear();
								foreach (string categoryName in evt.Categories)
								{
									string[] categories = categoryName.Split(new string[] { "," },
										StringSplitOptions.None);
									foreach (string category in categories)
									{
										eventData.Categories.Add(category.Trim());
									}
								}
							}
							else
							{
								eventData.Categories.Clear();
								foreach (string category in state.calendarData.EventDefaults.Data.Categories)
								{
									eventData.Categories.Add(category);
								}
							}
							#endregion


							if (evt.Priority == 0)//not defined, use default of normal.   
							{
								eventData.Priority = 10;
							}
							else
							{
								eventData.Priority = evt.Priority;
							}

							#region get event description.
							if (appointment.Description.Length > 0 && eventData.Description.Length == 0)
							{
								eventData.Description = appointment.Description;
							}
							#endregion
							if (!extendedDataDetected)
							{
								if (eventData.UID != evt.UID)
								{
									eventData.UID = evt.UID;
								}
							}
							eventData.TimeStampTicks = Utilities.GetCurrentTimestamp().Ticks;
							appointment.Tag = new SerializableEventData(eventData);

							#region Update the Reminders

							// The reminder is enabled only when the defaults define a channel and
							// the start is at most seven days past: a start 3 days ago gives -3,
							// which passes.
							TimeSpan eventLocalTimeStartDateSpan = appointment.StartDateTime - DateTime.Now;

							if (state.calendarData.EventDefaults.Data.Reminder != null)
							{
                                ReminderChecker.ResetNextReminderTime();
                                appointment.Reminder.Enabled = ((state.calendarData.EventDefaults.Data.Reminder.Popup != null ||
                                    state.calendarData.EventDefaults.Data.Reminder.DesktopAlert != null ||
                                    state.calendarData.EventDefaults.Data.Reminder.Email != null ||
                                    state.calendarData.EventDefaults.Data.Reminder.TextMessage != null ||
                                    state.calendarData.EventDefaults.Data.Reminder.Voice != null) &&
                                    (eventLocalTimeStartDateSpan.TotalDays >= -7));
                            }
							else
							{
								appointment.Reminder.Enabled = false;
							}

                            #endregion Update the Reminders
							#endregion
						}
						#endregion
					}

					#region Determine if we Skip importing the event based on whether we have exluded it.

					// Bounded recurring roots whose last occurrence precedes the cutoff are
					// dropped; open-ended series are always kept. Only created events are counted.
					if (appointment.Recurrence != null)
					{
						if (appointment.IsRecurringAppointmentRoot &&
							(appointment.Recurrence.RangeLimit != RecurrenceRangeLimit.NoEndDate) &&
							(state.excludeOldEvents > 0) &&
							IsLastOccurrenceBeforeDate(appointment, state.exludeCutoffDate))
						{
							createAppointment = false;
						}

						if (createAppointment)
						{
							state.newRecurringEvents = state.newRecurringEvents + 1;

							state.resultsNewRecurringEvents = state.resultsNewRecurringEvents +
								"- [" + appointment.StartDateTime.ToShortDateString() + "]  " + appointment.Subject + "\n";
						}
					}
					else
					{
						if (state.excludeOldEvents > 0)
						{
							// With exclusion on, cancelled events and those ending before the
							// cutoff are dropped.
							if (completed || appointment.EndDateTime < state.exludeCutoffDate)
							{
								createAppointment = false;
							}
							else
							{
								state.newNonRecurringEvents = state.newNonRecurringEvents + 1;

								state.resultsNewNonRecurringEvents = state.resultsNewNonRecurringEvents +
									"- [" + appointment.StartDateTime.ToShortDateString() + "]  " + appointment.Subject + "\n";
							}
						}
						else
						{
							state.newNonRecurringEvents = state.newNonRecurringEvents + 1;

							state.resultsNewNonRecurringEvents = state.resultsNewNonRecurringEvents +
								"- [" + appointment.StartDateTime.ToShortDateString() + "]  " + appointment.Subject + "\n";
						}
					}

					#endregion Determine if we Skip importing the event based on whether we have exluded it.

					if (createAppointment)
					{
					    state.appointments.Add(appointment);
						if (state.appointmentRefs != null)
						{
						    state.appointmentRefs.Add(appointment);
						}
					}
					else
					{
						// A skipped appointment is referenced nowhere else, so it is disposed
						// here.
						appointment.Dispose();
					}
				}
			}
			#endregion IsRecurrenceVariance
		}
		#endregion ImportEvent
	}
	#endregion CalendarImportExport
}
