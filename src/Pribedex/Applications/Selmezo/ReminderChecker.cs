/*
 * Runs a background polling loop that, about every five seconds, runs a reminder scan on the main
 * form's thread, either because a caller set the check flag or because the clock minute has
 * changed since the last scan. The scan can first auto-complete past events. It then walks
 * appointments from three months back to six months ahead and works out, for each one, whether a
 * popup or desktop alert is due, from snooze state or from its configured lead time. It shows the
 * due reminders, updates each reminder's enabled state and keeps the earliest upcoming reminder
 * time. That time lives in static fields shared with the loop and arms a wake-from-sleep timer. A
 * power-mode handler reruns the scan after resume and can ask the loop to suspend the machine
 * again.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Infragistics.Win.UltraWinSchedule;
using Pribedex.Applications.Selmezo.Data;
using Infragistics.Win.UltraWinEditors;

namespace Pribedex.Applications.Selmezo
{
	public class ReminderChecker
	{
		/// <summary>
		/// Set through CheckForReminders to force a scan on the next loop pass; the loop clears it
		/// right after invoking the scan.
		/// </summary>
		static bool m_checkForReminders = false;
		/// <summary>
		/// While this or m_dismissInProgress is true, a scan caused only by reaching
		/// m_nextReminderTime is skipped; a zero time-of-day marker still forces one.
		/// </summary>
		static bool m_snoozeInProgress = false;
		static bool m_dismissInProgress = false;
		/// <summary>
		/// Earliest pending reminder time found by the last full scan. DateTime.Today (midnight)
		/// doubles as a recompute marker: its time of day is zero, so the scan condition passes
		/// whatever the snooze and dismiss flags say, and the save step always overwrites it.
		/// </summary>
		static DateTime m_nextReminderTime = DateTime.Today;
		/// <summary>
		/// Time the wake timer was last armed for, so an unchanged time does not re-arm it; the
		/// year-1 start value differs from any real reminder time.
		/// </summary>
		static DateTime m_nextWakeupTime = new DateTime(1, 1, 1);
		/// <summary>
		/// UID of the task or event that owns m_nextReminderTime, or empty when the scan found no
		/// owning appointment.
		/// </summary>
		static string m_nextReminderAppointmentId = "";
		/// <summary>
		/// Only its Minute is compared by the loop; the default value has minute 0, so the first
		/// pass scans unless the current minute is also 0.
		/// </summary>
		static DateTime m_timeOfLastReminderCheck = new DateTime();
		/// <summary>
		/// Wake timer, created lazily when a future reminder exists and wake-from-sleep is on, and
		/// disposed when neither holds.
		/// </summary>
		static WakeUp m_wakeUp = null;
		/// <summary>
		/// Set by the power handler when the machine resumed close to the armed wake time; the loop
		/// consumes it, waits a minute and suspends again.
		/// </summary>
		static bool m_returnToSleepMode = false;
		/// <summary>
		/// True during the ten-second settle period after resume; the loop skips all of its work
		/// while it is set.
		/// </summary>
		static bool m_resumingFromSleepMode = false;


		/// <summary>
		/// Write-only flag; setting it true makes the next loop pass scan regardless of the minute
		/// check.
		/// </summary>
		public static bool CheckForReminders
		{
			set
			{
				m_checkForReminders = value;
			}
		}


		public static bool SnoozeInProgress
		{
			set
			{
				m_snoozeInProgress = value;
			}
		}


		public static bool DismissInProgress
		{
			set
			{
				m_dismissInProgress = value;
			}
		}


		/// <summary>
		/// Puts the midnight marker back, so the next scan recomputes the next reminder time from
		/// scratch and ignores the snooze and dismiss flags.
		/// </summary>
		public static void ResetNextReminderTime()
		{
			m_nextReminderTime = DateTime.Today;
		}


		/// <summary>
		/// Loops forever: each pass waits 100 ms, does its work and then waits 5 s. The outer
		/// catch-all ends the loop silently on anything that escapes, such as a
		/// ThreadAbortException, which .NET rethrows at the end of the inner catch.
		/// </summary>
		public static void Run()
		{
			try
			{
				while (true)
				{
					Utilities.Wait(100);

					try
					{
						if (!m_resumingFromSleepMode)
						{
							// Drops an armed timer as soon as the user turns wake-from-sleep off,
							// without waiting for the next full scan.
							if (!ProgramSettings.ReminderWakeFromSleep && m_wakeUp != null)
							{
								m_wakeUp.Dispose();
								m_wakeUp = null;
							}

							if (m_checkForReminders)
								{
									// ProcessReminders contains no await, so the invoked call runs
									// to completion on the UI thread before Invoke returns, and
									// the flag is cleared only after the scan.
									Utilities.MainForm.Invoke(new ProcessRemindersDelegate(ProcessReminders));
									m_checkForReminders = false;
									// Recording the time here also holds off the minute-based
									// trigger until the clock minute changes again.
									m_timeOfLastReminderCheck = DateTime.Now;
								}
							else if (m_timeOfLastReminderCheck.Minute != DateTime.Now.Minute && Utilities.MainForm.IsInitialized)
								{
									Utilities.MainForm.Invoke(new ProcessRemindersDelegate(ProcessReminders));
									m_timeOfLastReminderCheck = DateTime.Now;
								}

							// Requested by the power handler after a timer-driven wake. The loop
							// waits one minute so the reminder can be seen, then forces suspend;
							// disableWakeEvent is false, so the armed timer can wake the machine
							// again.
							if (m_returnToSleepMode)
							{
								m_returnToSleepMode = false;
								Utilities.Wait(60 * 1000);
								Application.SetSuspendState(PowerState.Suspend, true, false);
							}
						}
					}
					catch (ThreadAbortException)
					{
					}
					catch (Exception exc)
					{
						ErrorHandler.DisplayError(exc);
					}

					try
					{
						// The wait has its own catch so that an interrupted sleep does not end the
						// loop.
						Utilities.Wait(5000);
					}
					catch
					{
					}
				}
			}
			catch
			{
			}
		}

		
		/// <summary>
		/// Collects past, uncompleted events and passes them to the main form in one batch call,
		/// and only when AutoCompleteWhenPast is on. ProcessReminders calls it at the start of each
		/// scan. Failures on single items are swallowed so that one bad appointment does not stop
		/// the rest.
		/// </summary>
		public static void ProcessCompletions()
		{
			if (ProgramSettings.AutoCompleteWhenPast)
			{
				DateTime now = DateTime.Now;

				List<Appointment> appointmentsToComplete = new List<Appointment>();
				// The window runs from three months back up to this moment; older items are never
				// auto-completed.
				DateTime aptCompleteStart = DateTime.Today.AddMonths(-3);
				DateTime aptCompleteEnd = DateTime.Now;
				using (AppointmentsSubsetCollection appointments = Utilities.CalendarInfo.GetAllAppointmentsInRange(aptCompleteStart, aptCompleteEnd))
				{
					for (int ii = appointments.Count - 1; ii >= 0; ii--)
					{
						try
						{
							Appointment appointment = appointments[ii];

							// Only event-tagged appointments qualify, so tasks and notes are
							// skipped, as are removed, unowned and unassigned items and any item
							// that has not yet ended.
							if (appointment == null || appointment.IsRemoved || appointment.Owner == Utilities.CalendarInfo.Owners.UnassignedOwner || appointment.Owner == null || !(appointment.Tag is SerializableEventData) ||
								appointment.EndDateTime > now)
							{
								continue;
							}

							if (!Utilities.GetEventData(appointment).Completed)
							{
								appointmentsToComplete.Add(appointment);
							}
						}
						catch
						{
						}
					}
				}

				// No call is made when nothing qualifies.
				if (appointmentsToComplete.Count > 0)
				{
					Utilities.MainForm.CompleteItems(appointmentsToComplete, true, false);
				}
			}
		}


		/// <summary>
		/// Matches ProcessReminders so that it can be passed to Control.Invoke.
		/// </summary>
		private delegate System.Threading.Tasks.Task ProcessRemindersDelegate();
		private static async System.Threading.Tasks.Task ProcessReminders()
		{
			// Nothing happens until the main form is initialized and not disposing and the
			// calendar has at least one appointment.
			if (Utilities.MainForm.IsInitialized && !Utilities.MainForm.IsDisposing && Utilities.CalendarInfo != null && Utilities.CalendarInfo.Appointments.Count > 0)
			{
				try
				{
					if (ProgramSettings.AutoCompleteWhenPast)
					{
						// Runs before the reminder evaluation, so items completed here are already
						// marked completed when the completed checks below read them.
						ProcessCompletions();
					}

					try
					{
						// Sorting stays suspended for the whole scan and is resumed in finally, so
						// that showing reminders and updating data do not re-sort item by item.
						Utilities.SuspendSort();

						DateTime now = DateTime.Now;

						// A full scan runs when the stored time has a zero time of day (the reset
						// marker, or a reminder set exactly at midnight), or when now has reached
						// it while no snooze or dismiss is underway. Stored 14:30 with now
						// 14:29:55 skips; now 14:30:01 scans. Otherwise the call only does
						// completions.
						if (m_nextReminderTime.TimeOfDay.TotalSeconds <= 0 || (now.CompareTo(m_nextReminderTime) >= 0 && !m_snoozeInProgress && !m_dismissInProgress))
						{
							// snoozeReminderTimeEnd is a running minimum of candidate reminder
							// times and starts six months out; a cachedReminderTime in year 3000
							// is the "no wake timer" sentinel checked further down.
							DateTime snoozeReminderTimeEnd = DateTime.Now.AddMonths(6);
							DateTime cachedReminderTime = new DateTime(3000, 1, 1);
							Appointment cachedReminderAppointment = null;

							DateTime reminderStart = DateTime.Today.AddMonths(-3);
							DateTime reminderEnd = DateTime.Today.AddMonths(6);
							// The loop runs backwards because due appointments are removed from
							// this subset with InternalRemove during the loop, and going backwards
							// keeps the indexes not yet visited valid.
							using (AppointmentsSubsetCollection appointments = Utilities.CalendarInfo.GetAllAppointmentsInRange(reminderStart, reminderEnd))
							{
								for (int ii = appointments.Count - 1; ii >= 0; ii--)
								{
									try
									{
										Appointment appointment = appointments[ii];

										if (appointment == null || appointment.Owner == Utilities.CalendarInfo.Owners.UnassignedOwner || appointment.Owner == null)
										{
											continue;
										}

										// Per appointment, the Expired flags mean "due now", and
										// the Number fields hold which of the two slots (0 or 1)
										// fired, with -1 for none.
										bool snoozePopupReminder = false;
										bool popupReminderSnoozeExpired = false;
										int snoozedPopupReminderNumber = -1;

										bool snoozeDesktopAlert = false;
										bool desktopAlertSnoozeExpired = false;
										int snoozedDesktopAlertNumber = -1;

										bool textMessageSnoozeExpired = false;
										int snoozedTextMessageNumber = -1;

										bool voiceSnoozeExpired = false;
										int snoozedVoiceNumber = -1;

										bool emailSnoozeExpired = false;
										int snoozedEmailNumber = -1;

										bool taskDataUpdated = false;
										bool eventDataUpdated = false;

										// Removed items, items with no reminder or a disabled one,
										// and notes get no evaluation and no active check at all.
										if (appointment.IsRemoved || appointment.Reminder == null || !appointment.Reminder.Enabled || appointment.Tag is SerializableNoteData)
										{
											// Do nothing.
										}
										else
										{
											// Get login name.
											string loginName = System.Environment.UserName.ToLower();
											// On a shared calendar with a configured database
											// user, that name is used instead, so per-user snooze
											// and dismiss state and the sharing lists match
											// against it.
											if (Database.Instance.IsSharedCalendar(appointment.Owner) && ProgramSettings.DatabaseUsername.Length > 0)
											{
												loginName = ProgramSettings.DatabaseUsername.ToLower();
											}

											// Get extended properties.
											TaskData taskData = null;
											EventData eventData = null;
											ReminderSettings reminderData = null;
											bool calendarMismatch = false;
											// Occurrence handling uses a cutoff seven days back.
											// An occurrence that started before the cutoff, with
											// its next reminder also before it and which is not a
											// variance, is skipped. An occurrence that has already
											// started is also skipped when a later variance,
											// starting no later than today, has reminders off or a
											// snoozed popup or alert.
											if (appointment.RecurringAppointmentRoot != null)
											{
												DateTime cutoffTime = DateTime.Today.AddDays(-7);
												DateTime recurrenceNextReminderTime = DateTime.MinValue;
												Utilities.GetNextReminderTime(appointment, ref recurrenceNextReminderTime);
												if (appointment.StartDateTime < cutoffTime && recurrenceNextReminderTime < cutoffTime && !appointment.IsVariance)
												{
													// This recurring apointment series ended before the cutoff date.  Skip it.
													calendarMismatch = true;
												}
												else if (recurrenceNextReminderTime >= cutoffTime && appointment.StartDateTime <= DateTime.Now)
												{
													// Check variances.
													foreach (Appointment variance in appointment.RecurringAppointmentRoot.Recurrence.Variances)
													{
														if (variance.StartDateTime > appointment.StartDateTime && variance.StartDateTime.Date <= DateTime.Today)
														{
															if (!Utilities.IsReminderEnabled(variance))
															{
																calendarMismatch = true;
															}
															else
															{
																EventData varianceEventData = Utilities.GetEventData(variance);
																bool popupReminder1Snoozed = Utilities.IsPopupReminderSnoozed(varianceEventData.Reminder, 0, loginName) || Utilities.IsPopupReminderSnoozed(varianceEventData.Reminder, 1, loginName);
																bool desktopAlert1Snoozed = Utilities.IsDesktopAlertSnoozed(varianceEventData.Reminder, 0, loginName) || Utilities.IsDesktopAlertSnoozed(varianceEventData.Reminder, 1, loginName);
																if (popupReminder1Snoozed || desktopAlert1Snoozed)
																{
																	calendarMismatch = true;
																}
															}
														}
													}
												}
											}

											// After a mismatch, reminderData stays null and every
											// flag stays false, so the event branch below shows
											// nothing and only repairs variances.
											if (!calendarMismatch)
											{
												// Passed by ref to GetSnoozedUntil, which fills it
												// in when a snooze applies; the one-second-past
												// start value is not read for expiry unless that
												// call returns true.
												DateTime snoozedUntilTime = DateTime.Now.AddSeconds(-1);
												if (appointment.Tag is SerializableTaskData)
												{
													// The reminder data is deep-cloned, so edits such as
													// filling ShowReminderWhen change only the copy
													// until UpdateTaskReminderData or
													// UpdateEventReminderData writes it back.
													taskData = ProtoBuf.Serializer.DeepClone(Utilities.GetTaskData(appointment));
													reminderData = taskData.Reminder;
												}
												else
												{
													eventData = ProtoBuf.Serializer.DeepClone(Utilities.GetEventData(appointment));
													reminderData = eventData.Reminder;
												}

												if (reminderData != null)
												{
													// Popup reminders.
													for (int ii2 = 0; ii2 <= 1; ii2++)
													{
														ReminderStatus status = Utilities.GetPopupReminderStatus(reminderData, ii2, loginName);
														if (status != null && status.SnoozeInfo != null && !status.Dismissed)
														{
															if (Utilities.GetSnoozedUntil(appointment, new DateTime(status.SnoozeInfo.TimeSnoozedTicks), status.SnoozeInfo.SnoozeInterval, status.SnoozeInfo.SnoozeUnits, ref snoozedUntilTime))
															{
																popupReminderSnoozeExpired = (DateTime.Now >= snoozedUntilTime);
																snoozePopupReminder = true;

																// Only snooze ends still in the future count toward
																// the earliest next time; ones that have passed are
																// shown now rather than scheduled.
																if (DateTime.Compare(snoozedUntilTime, snoozeReminderTimeEnd) < 0 && DateTime.Compare(snoozedUntilTime, now) > 0)
																{
																	snoozeReminderTimeEnd = snoozedUntilTime;
																	cachedReminderAppointment = appointment;
																}
															}

															if (popupReminderSnoozeExpired && snoozedPopupReminderNumber == -1)
															{
																snoozedPopupReminderNumber = ii2;
																break;
															}
														}
													}


													// Desktop alerts.
													for (int ii2 = 0; ii2 <= 1; ii2++)
													{
														ReminderStatus status = Utilities.GetDesktopAlertStatus(reminderData, ii2, loginName);
														if (status != null && status.SnoozeInfo != null && !status.Dismissed)
														{
															if (Utilities.GetSnoozedUntil(appointment, new DateTime(status.SnoozeInfo.TimeSnoozedTicks), status.SnoozeInfo.SnoozeInterval, status.SnoozeInfo.SnoozeUnits, ref snoozedUntilTime))
															{
																desktopAlertSnoozeExpired = (DateTime.Now >= snoozedUntilTime);
																snoozeDesktopAlert = true;

																if (DateTime.Compare(snoozedUntilTime, snoozeReminderTimeEnd) < 0 && DateTime.Compare(snoozedUntilTime, now) > 0)
																{
																	snoozeReminderTimeEnd = snoozedUntilTime;
																	cachedReminderAppointment = appointment;
																}
															}

															if (desktopAlertSnoozeExpired && snoozedDesktopAlertNumber == -1)
															{
																snoozedDesktopAlertNumber = ii2;
																break;
															}
														}
													}
												}

												// Get next reminder time.
												if (!snoozePopupReminder && !popupReminderSnoozeExpired)
												{
													for (int ii2 = 0; ii2 <= 1; ii2++)
													{
														PopupReminderSettings popReminder = reminderData.Popup;
														if (ii2 == 1)
														{
															popReminder = reminderData.Popup2;
														}

														if (popReminder != null && !Utilities.IsPopupReminderDismissed(reminderData, ii2, loginName))
														{
															string reminderWhen = popReminder.ShowReminderWhen;
															DateTime reminderTime;
															if (ii2 == 0)
															{
																TimeSpan timespan = new TimeSpan();
																Utilities.StringToTimespan(appointment.StartDateTime, reminderWhen, ref timespan);
																reminderTime = Utilities.GetAppointmentStartTime(appointment) - timespan;
															}
															else
															{
																TimeSpan timespan = new TimeSpan();
																Utilities.StringToTimespan(appointment.EndDateTime, reminderWhen, ref timespan);
																reminderTime = Utilities.GetAppointmentEndTime(appointment) - timespan;
															}

															popupReminderSnoozeExpired = (DateTime.Now >= reminderTime);
															// Past due times also enter the minimum here; the
															// save step keeps a minimum only if it lies in the
															// future or the midnight marker is set.
															if (DateTime.Compare(reminderTime, snoozeReminderTimeEnd) < 0)
															{
																snoozeReminderTimeEnd = reminderTime;
																cachedReminderAppointment = appointment;
															}

															if (popupReminderSnoozeExpired && snoozedPopupReminderNumber == -1)
															{
																snoozedPopupReminderNumber = ii2;
																break;
															}
														}
													}
												}

												if (!snoozeDesktopAlert && !desktopAlertSnoozeExpired)
												{
													for (int ii2 = 0; ii2 <= 1; ii2++)
													{
														DesktopAlertSettings deskReminder = reminderData.DesktopAlert;
														if (ii2 == 1)
														{
															deskReminder = reminderData.DesktopAlert2;
														}

														if (deskReminder != null && !Utilities.IsDesktopAlertDismissed(reminderData, ii2, loginName))
														{
															string reminderWhen = deskReminder.ShowReminderWhen;
															DateTime reminderTime;
															if (ii2 == 0)
															{
																TimeSpan timespan = new TimeSpan();
																Utilities.StringToTimespan(appointment.StartDateTime, reminderWhen, ref timespan);
																reminderTime = Utilities.GetAppointmentStartTime(appointment) - timespan;
															}
															else
															{
																TimeSpan timespan = new TimeSpan();
																Utilities.StringToTimespan(appointment.EndDateTime, reminderWhen, ref timespan);
																reminderTime = Utilities.GetAppointmentEndTime(appointment) - timespan;
															}

															desktopAlertSnoozeExpired = (DateTime.Now >= reminderTime);
															if (DateTime.Compare(reminderTime, snoozeReminderTimeEnd) < 0)
															{
																snoozeReminderTimeEnd = reminderTime;
																cachedReminderAppointment = appointment;
															}

															if (desktopAlertSnoozeExpired && snoozedDesktopAlertNumber == -1)
															{
																snoozedDesktopAlertNumber = ii2;
																break;
															}
														}
													}
												}


												// Check if any reminders are also currently snoozed.
												if (popupReminderSnoozeExpired | desktopAlertSnoozeExpired | textMessageSnoozeExpired | voiceSnoozeExpired | emailSnoozeExpired)
												{
													appointments.InternalRemove(appointment);
												}
											}


											// Check if any appointments are currently active.
											if (appointment.IsRemoved || appointment.Owner == null || appointment.Owner == Utilities.CalendarInfo.Owners.UnassignedOwner || appointment.Tag is SerializableNoteData)
											{
												// Do nothing.
											}
											else
											{
												if (appointment.Owner.Tag is SerializableTaskCalendarData)
												{
													// Get license status.
													if (Utilities.GetLicenseStatus() != LicenseStatusEnum.LICENSE_UNREGISTERED_EXPIRED_TRIAL)
													{

														// Check if any reminders are still active.
														string displayInterval = appointment.Reminder.DialogText;
														if (appointment.Reminder.DisplayIntervalUnits == DisplayIntervalUnits.Minutes)
														{
															displayInterval = Utilities.TimeSpanToString(TimeSpan.FromMinutes(appointment.Reminder.DisplayInterval), false);
														}
														else if (appointment.Reminder.DisplayIntervalUnits == DisplayIntervalUnits.Hours)
														{
															displayInterval = Utilities.TimeSpanToString(TimeSpan.FromHours(appointment.Reminder.DisplayInterval), false);
														}
														else if (appointment.Reminder.DisplayIntervalUnits == DisplayIntervalUnits.Days)
														{
															displayInterval = Utilities.TimeSpanToString(TimeSpan.FromDays(appointment.Reminder.DisplayInterval), false);
														}
														else if (appointment.Reminder.DisplayIntervalUnits == DisplayIntervalUnits.Weeks)
														{
															displayInterval = Utilities.TimeSpanToString(TimeSpan.FromDays(7 * appointment.Reminder.DisplayInterval), false);
														}

														// Checl if the task should remain enabled even if all of the reminders have fired.
														bool enableTask = reminderData.Popup != null && !Utilities.IsPopupReminderDismissed(reminderData, 0, loginName) ||
															reminderData.DesktopAlert != null && !Utilities.IsDesktopAlertDismissed(reminderData, 0, loginName) ||
															reminderData.Popup2 != null && !Utilities.IsPopupReminderDismissed(reminderData, 1, loginName) ||
															reminderData.DesktopAlert2 != null && !Utilities.IsDesktopAlertDismissed(reminderData, 1, loginName) ||
															reminderData.Email != null && reminderData.Email.TransmitReminderWhen.Count > 0 || reminderData.TextMessage != null && reminderData.TextMessage.TransmitReminderWhen.Count > 0 ||
															reminderData.Voice != null && reminderData.Voice.TransmitReminderWhen.Count > 0;
														if (ProgramSettings.DisableReminderWhenCompleted)
														{
															// With the setting on, a completed task or one at
															// 100 percent skips straight to the next
															// appointment, so nothing is shown and its enabled
															// state is not updated.
															if (taskData.Completed || taskData.PercentComplete == 100)
															{
																enableTask = false;
																continue;
															}
														}

														if (popupReminderSnoozeExpired)
														{
															bool displayReminder = true;

															// An empty ShowReminderWhen is filled from
															// displayInterval, and the change is flagged so that
															// it is written back below.
															if (taskData.Reminder.Popup.ShowReminderWhen.Length == 0)
															{
																taskData.Reminder.Popup.ShowReminderWhen = displayInterval;
																taskDataUpdated = true;
															}
															// Sharing rules: the creator is hidden when
															// ShowToCreator is false; other users are hidden
															// when a non-empty ShowToUsers, lowercased, does not
															// contain the lowercased login name.
															if (taskData.Reminder.Popup.Sharing != null)
															{
																if (!taskData.Reminder.Popup.Sharing.ShowToCreator && Utilities.IsCurrentUser(taskData.Creator, loginName))
																{
																	displayReminder = false;
																}
																else if (!Utilities.IsCurrentUser(taskData.Creator, loginName) && taskData.Reminder.Popup.Sharing.ShowToUsers.Length > 0 && !taskData.Reminder.Popup.Sharing.ShowToUsers.ToLower().Contains(loginName))
																{
																	displayReminder = false;
																}
															}

															if (displayReminder)
															{
																// Showing a reminder keeps the task enabled even if
																// the slot checks above returned false.
																enableTask = true;
																Utilities.MainForm.ShowPopupReminder(appointment, snoozedPopupReminderNumber, false);
															}
														}
														if (desktopAlertSnoozeExpired)
														{
															bool displayReminder = true;

															if (taskData.Reminder.DesktopAlert.ShowReminderWhen.Length == 0)
															{
																taskData.Reminder.DesktopAlert.ShowReminderWhen = displayInterval;
																taskDataUpdated = true;
															}
															if (taskData.Reminder.DesktopAlert.Sharing != null)
															{
																if (!taskData.Reminder.DesktopAlert.Sharing.ShowToCreator && Utilities.IsCurrentUser(taskData.Creator, loginName))
																{
																	displayReminder = false;
																}
																else if (!Utilities.IsCurrentUser(taskData.Creator, loginName) && taskData.Reminder.DesktopAlert.Sharing.ShowToUsers.Length > 0 && !taskData.Reminder.DesktopAlert.Sharing.ShowToUsers.ToLower().Contains(loginName))
																{
																	displayReminder = false;
																}
															}

															if (displayReminder)
															{
																Utilities.MainForm.ShowDesktopAlert(appointment, snoozedDesktopAlertNumber, false);
																enableTask = true;
															}
														}

														if (appointment != null && appointment.Reminder != null)
														{
															try
															{
																// The write-back happens only when the enabled state
																// changes or the cloned data was edited; failures
																// are swallowed so that the scan goes on.
																if (appointment.Reminder.Enabled != enableTask || taskDataUpdated)
																{
																	Utilities.MainForm.UpdateTaskReminderData(appointment, taskData, taskDataUpdated, enableTask);
																}
															}
															catch { }
														}
													}
												}
												else if (appointment.Owner.Tag is SerializableCalendarData)
												{
													CalendarData calendarData = Utilities.GetCalendarData(appointment.Owner);

													// Get license status.
													if (Utilities.GetLicenseStatus() != LicenseStatusEnum.LICENSE_UNREGISTERED_EXPIRED_TRIAL && reminderData != null)
													{
														// Check if any reminders are still active.
														bool enableEvent = reminderData.Popup != null && !Utilities.IsPopupReminderDismissed(reminderData, 0, loginName) ||
															reminderData.DesktopAlert != null && !Utilities.IsDesktopAlertDismissed(reminderData, 0, loginName) ||
															reminderData.Popup2 != null && !Utilities.IsPopupReminderDismissed(reminderData, 1, loginName) ||
															reminderData.DesktopAlert2 != null && !Utilities.IsDesktopAlertDismissed(reminderData, 1, loginName) ||
															reminderData.Email != null && reminderData.Email.TransmitReminderWhen.Count > 0 || reminderData.TextMessage != null && reminderData.TextMessage.TransmitReminderWhen.Count > 0 ||
															reminderData.Voice != null && reminderData.Voice.TransmitReminderWhen.Count > 0;

														string displayInterval = appointment.Reminder.DialogText;
														if (appointment.Reminder.DisplayIntervalUnits == DisplayIntervalUnits.Minutes)
														{
															displayInterval = Utilities.TimeSpanToString(TimeSpan.FromMinutes(appointment.Reminder.DisplayInterval), false);
														}
														else if (appointment.Reminder.DisplayIntervalUnits == DisplayIntervalUnits.Hours)
														{
															displayInterval = Utilities.TimeSpanToString(TimeSpan.FromHours(appointment.Reminder.DisplayInterval), false);
														}
														else if (appointment.Reminder.DisplayIntervalUnits == DisplayIntervalUnits.Days)
														{
															displayInterval = Utilities.TimeSpanToString(TimeSpan.FromDays(appointment.Reminder.DisplayInterval), false);
														}
														else if (appointment.Reminder.DisplayIntervalUnits == DisplayIntervalUnits.Weeks)
														{
															displayInterval = Utilities.TimeSpanToString(TimeSpan.FromDays(7 * appointment.Reminder.DisplayInterval), false);
														}

														// With the setting on, a completed event is neither
														// shown nor updated, since the update below is
														// inside the else.
														if (ProgramSettings.DisableReminderWhenCompleted && eventData.Completed)
														{
															enableEvent = false;
														}
														else
														{
															if (popupReminderSnoozeExpired)
															{
																bool displayReminder = true;

																if (eventData.Reminder.Popup.ShowReminderWhen.Length == 0)
																{
																	eventData.Reminder.Popup.ShowReminderWhen = displayInterval;
																	eventDataUpdated = true;
																}
																if (eventData.Reminder.Popup.Sharing != null)
																{
																	if (!eventData.Reminder.Popup.Sharing.ShowToCreator && Utilities.IsCurrentUser(eventData.Creator, loginName))
																	{
																		displayReminder = false;
																	}
																	else if (!Utilities.IsCurrentUser(eventData.Creator, loginName) && eventData.Reminder.Popup.Sharing.ShowToUsers.Length > 0 && !eventData.Reminder.Popup.Sharing.ShowToUsers.ToLower().Contains(loginName))
																	{
																		displayReminder = false;
																	}
																}

																// Past-event suppression: for an event that ended at
																// 10:00, at 10:06 the check 10:00 <= 10:01 holds.
																// The popup is then hidden unless one of its slots
																// is snoozed, and the event is disabled only if no
																// desktop alert slot is snoozed either.
																if (ProgramSettings.DisableReminderWhenPast && appointment.EndDateTime <= now.AddMinutes(-5))
																{
																	// Hide reminder.
																	bool popupReminder1Snoozed = Utilities.IsPopupReminderSnoozed(eventData.Reminder, 0, loginName) || Utilities.IsPopupReminderSnoozed(eventData.Reminder, 1, loginName);
																	bool desktopAlert1Snoozed = Utilities.IsDesktopAlertSnoozed(eventData.Reminder, 0, loginName) || Utilities.IsDesktopAlertSnoozed(eventData.Reminder, 1, loginName);
																	if (!popupReminder1Snoozed)
																	{
																		displayReminder = false;

																		if (!textMessageSnoozeExpired || snoozedTextMessageNumber < 0)
																		{
																			if (!voiceSnoozeExpired || snoozedVoiceNumber < 0)
																			{
																				if (!emailSnoozeExpired || snoozedEmailNumber < 0)
																				{
																					// Disable the reminder since its no longer available.
																					if (!desktopAlert1Snoozed)
																					{
																						enableEvent = false;
																					}
																				}
																			}
																		}
																	}
																}

																if (displayReminder)
																{
																	enableEvent = true;
																	Utilities.MainForm.ShowPopupReminder(appointment, snoozedPopupReminderNumber, false);
																}
															}
															if (desktopAlertSnoozeExpired)
															{
																bool displayReminder = true;

																if (eventData.Reminder.DesktopAlert.ShowReminderWhen.Length == 0)
																{
																	eventData.Reminder.DesktopAlert.ShowReminderWhen = displayInterval;
																	eventDataUpdated = true;
																}
																if (eventData.Reminder.DesktopAlert.Sharing != null)
																{
																	if (!eventData.Reminder.DesktopAlert.Sharing.ShowToCreator && Utilities.IsCurrentUser(eventData.Creator, loginName))
																	{
																		displayReminder = false;
																	}
																	else if (!Utilities.IsCurrentUser(eventData.Creator, loginName) && eventData.Reminder.DesktopAlert.Sharing.ShowToUsers.Length > 0 && !eventData.Reminder.DesktopAlert.Sharing.ShowToUsers.ToLower().Contains(loginName))
																	{
																		displayReminder = false;
																	}
																}

																// Mirror of the popup rule: the alert is hidden
																// unless an alert slot is snoozed, and the event is
																// disabled only if no popup slot is snoozed either.
																if (ProgramSettings.DisableReminderWhenPast && appointment.EndDateTime <= now.AddMinutes(-5))
																{
																	// Hide reminder.
																	bool popupReminder1Snoozed = Utilities.IsPopupReminderSnoozed(eventData.Reminder, 0, loginName) || Utilities.IsPopupReminderSnoozed(eventData.Reminder, 1, loginName);
																	bool desktopAlert1Snoozed = Utilities.IsDesktopAlertSnoozed(eventData.Reminder, 0, loginName) || Utilities.IsDesktopAlertSnoozed(eventData.Reminder, 1, loginName);
																	if (!desktopAlert1Snoozed)
																	{
																		displayReminder = false;

																		if (!textMessageSnoozeExpired || snoozedTextMessageNumber < 0)
																		{
																			if (!voiceSnoozeExpired || snoozedVoiceNumber < 0)
																			{
																				if (!emailSnoozeExpired || snoozedEmailNumber < 0)
																				{
																					// Disable the reminder since its no longer available.
																					if (!popupReminder1Snoozed)
																					{
																						enableEvent = false;
																					}
																				}
																			}
																		}
																	}
																}

																if (displayReminder)
																{
																	Utilities.MainForm.ShowDesktopAlert(appointment, snoozedDesktopAlertNumber, false);
																	enableEvent = true;
																}
															}

															if (appointment != null && appointment.Reminder != null)
															{
																try
																{
																	// Same conditional write-back as the task branch,
																	// using the cloned event data.
																	if (appointment.Reminder.Enabled != enableEvent || eventDataUpdated)
																	{
																		Utilities.MainForm.UpdateEventReminderData(appointment, eventData, eventDataUpdated, enableEvent);
																	}
																}
																catch { }
															}
														}
													}

													// Repair broken variances.
													if (appointment.IsVariance)
													{
														eventData = Utilities.GetEventData(appointment);
														EventData parentEventData = Utilities.GetEventData(appointment.RecurringAppointmentRoot);
														if (eventData.UID == parentEventData.UID)
														{
															eventData.UID = Guid.NewGuid().ToString();
														}
													}
												}
											}
										}
									}
									catch (Exception)
									{
									}

								}
							}

							// Save next reminder time.
							if (snoozeReminderTimeEnd.CompareTo(now) > 0 && cachedReminderAppointment != null || m_nextReminderTime == DateTime.Today)
							{
								m_nextReminderTime = snoozeReminderTimeEnd;
								if (cachedReminderAppointment != null)
								{
									if (cachedReminderAppointment.Tag is SerializableTaskData)
									{
										m_nextReminderAppointmentId = Utilities.GetTaskData(cachedReminderAppointment).UID;
									}
									else if (cachedReminderAppointment.Tag is SerializableEventData)
									{
										m_nextReminderAppointmentId = Utilities.GetEventData(cachedReminderAppointment).UID;
									}
									else
									{
										m_nextReminderAppointmentId = "";
									}
								}
								else
								{
									 m_nextReminderTime = DateTime.Now.AddMinutes(15);
								}
							}
							else
							{
								// Otherwise m_nextReminderTime keeps its old value and only the
								// owning UID is cleared.
								m_nextReminderAppointmentId = "";
							}

							// The wake time is set only when wake-from-sleep is on and a future
							// reminder exists; otherwise it stays at the year-3000 sentinel.
							if (ProgramSettings.ReminderWakeFromSleep && cachedReminderAppointment != null && snoozeReminderTimeEnd.CompareTo(now) > 0)
							{
								cachedReminderTime = snoozeReminderTimeEnd;
							}

							// save next wakeup time.
							if (cachedReminderTime.CompareTo(m_nextWakeupTime) != 0 || m_wakeUp == null)
							{
								if (cachedReminderTime.Year == 3000)
								{
									if (m_wakeUp != null)
									{
										m_wakeUp.Dispose();
										m_wakeUp = null;
									}
								}
								else
								{
									m_nextWakeupTime = cachedReminderTime;
									if (m_wakeUp == null)
									{
										// The power-mode handler is attached when a timer is
										// created, so that a resume triggers a fresh scan.
										Microsoft.Win32.SystemEvents.PowerModeChanged += new Microsoft.Win32.PowerModeChangedEventHandler(SystemEvents_PowerModeChanged);
										m_wakeUp = new WakeUp();
									}
									m_wakeUp.SetWakeUpTime(m_nextWakeupTime);
								}
							}
						}
					}
					finally
					{
						// Runs even when the scan throws, so sorting is never left suspended.
						Utilities.ResumeSort();
					}
				}
				catch (Exception)
				{
				}
			}
		}


		/// <summary>
		/// On resume, this pauses the loop for ten seconds, then forces a scan. If the resume came
		/// within 70 seconds either side of the armed wake time, for example wake at 07:00:00 and
		/// resume at 07:00:20 (20 seconds), it asks the loop to suspend again. The catch clears the
		/// pause flag so that the loop cannot stay paused.
		/// </summary>
		private static async void SystemEvents_PowerModeChanged(object sender, Microsoft.Win32.PowerModeChangedEventArgs e)
		{
			try
			{
				// Any power-mode change cancels a pending re-suspend before the new mode is
				// examined.
				m_returnToSleepMode = false;

				if (e.Mode == Microsoft.Win32.PowerModes.Resume)
				{
					m_resumingFromSleepMode = true;
					// Measured before the delay, so that the ten-second wait does not count toward
					// the 70-second window.
					TimeSpan timeBetweenReminderAndResume = DateTime.Now - m_nextWakeupTime;
					await System.Threading.Tasks.TaskEx.Delay(10000);
					m_resumingFromSleepMode = false;
					// Also set so that the loop's next pass runs its own scan after this direct
					// one.
					m_checkForReminders = true;
					await ProcessReminders();

					if (Math.Abs(timeBetweenReminderAndResume.TotalSeconds) < 70)
					{
						m_returnToSleepMode = true;
					}
				}
			}
			catch { m_resumingFromSleepMode = false; }
		}
	}
}
