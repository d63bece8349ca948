/*
 * Applies rows read from the remote MySQL database to the program's local objects: calendar
 * appointments, categories, locations and priorities. UpdateLocalEvent compares a remote event row
 * field by field with the matching Infragistics Appointment and copies over whatever differs. It
 * hands the repeat pattern to UpdateLocalEventRecurrence and merges per-user reminder statuses
 * through MergeReminderStatus. It then stores the remote data as the appointment's Tag. The
 * category, location and priority methods find the local entry by id, then by name or number, and
 * either create it or bring its id, name and appearance into line. All of them work on shared
 * state reached through Utilities.MainForm, Utilities.CalendarInfo, ProgramSettings and
 * ReminderChecker.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using System.Net.Mail;
using Google.Apis.Auth.OAuth2;
using Google.Apis.Tasks.v1;
using Google.Apis.Tasks.v1.Data;
using Google.Apis.Util.Store;
using DDay.iCal.Serialization.iCalendar;
using antlr;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win;
using System.Speech.Synthesis;
using ICSharpCode.SharpZipLib.Zip;
using DDay.iCal;
using InfraDataSource = Infragistics.Win.UltraWinDataSource;
using System.ComponentModel;
using System.IO.Packaging;
using DDay.iCal.Serialization;
using Pribedex.Applications.Selmezo.Data;
using AppearanceData = Pribedex.Applications.Selmezo.Data.AppearanceData;
using PopupReminderSettings = Pribedex.Applications.Selmezo.Data.PopupReminderSettings;
using DesktopAlertSettings = Pribedex.Applications.Selmezo.Data.DesktopAlertSettings;
// using EmailReminderSettings = Pribedex.Applications.Selmezo.Data.EmailReminderSettings;
using RecurrencePatternFrequency = Infragistics.Win.UltraWinSchedule.RecurrencePatternFrequency;
using RecurrencePatternDaysOfWeek = Infragistics.Win.UltraWinSchedule.RecurrencePatternDaysOfWeek;
using RecurrencePatternType = Infragistics.Win.UltraWinSchedule.RecurrencePatternType;
using RecurrenceRangeLimit = Infragistics.Win.UltraWinSchedule.RecurrenceRangeLimit;

namespace Pribedex.Applications.Selmezo
{
    public partial class Database
    {

        /// <summary>
        /// Brings one local appointment into line with its remote row. If no local appointment has
        /// that id, it is built by CreateLocalEvent instead, and batchEventsToAdd is passed through
        /// for that path only. The connection is used only when the calendar or the event has to be
        /// created.
        /// </summary>
        private void UpdateLocalEvent(EventRow remoteEvent, MySqlConnection connection, List<Appointment> batchEventsToAdd)
        {
            if (remoteEvent == null)
                return;

            // Looked up before the calendar may be created, so a null here is also the signal to
            // look it up again near the end of the method.
            var localEventCalendar = Utilities.GetCalendar(Utilities.CalendarInfo, remoteEvent.CalendarId);
            if (remoteEvent != null)
            {
                if (localEventCalendar == null)
                    CreateLocalEventCalendar(remoteEvent.CalendarId, connection);

                var localEvent = Utilities.GetAppointmentFromId(remoteEvent.EventId);
                if (localEvent == null)
                {
                    // A new appointment is built entirely from the remote row, so none of the
                    // comparisons below are needed and the method stops here.
                    CreateLocalEvent(remoteEvent, connection, batchEventsToAdd);
                    return;
                }

                var appointmentChanged = false;
                var start = remoteEvent.Start;
                var end = remoteEvent.End;

                // Repairs an end that falls before the start. An all-day event at 09:30 ends at
                // 23:59:59 on the same day. A timed event gets zero length, with end equal to
                // start.
                if (end < start)
                {
                    if (remoteEvent.IsAllDay)
                        end = start.Date.AddDays(1).AddSeconds(-1);
                    else
                        end = start;
                }

                // All-day events are anchored at midnight of the remote start day, so the start
                // time of day from the remote row is dropped.
                if (remoteEvent.IsAllDay)
                {
                    start = remoteEvent.Start.Date;
                    end = start + (end - start);
                }

                // A recurring root takes its times from the recurrence's OccurrenceStartTime and
                // OccurrenceDuration, which UpdateLocalEventRecurrence sets. Its own start and end
                // are left alone here.
                if (!localEvent.IsRecurringAppointmentRoot)
                {
                    if (localEvent.StartDateTime != start)
                    {
                        localEvent.StartDateTime = start;
                        appointmentChanged = true;
                    }

                    if (localEvent.EndDateTime != end)
                    {
                        localEvent.EndDateTime = end;
                        appointmentChanged = true;
                    }
                }

                // When the calendar is shown grouped by location, the visible appointment is
                // redrawn at once so that it moves to its new location group.
                if (localEvent.Location != remoteEvent.Location)
                {
                    localEvent.Location = remoteEvent.Location;
                    if (ProgramSettings.CalendarItemViewType == CalendarItemViewType.LOCATIONS)
                        Utilities.MainForm.UpdateVisibleAppointment(localEvent, Utilities.MainForm.VisibleCalendars, true);
                    appointmentChanged = true;
                }

                // Each action field is copied on its own, and a missing local action is created
                // first so that the property writes below have an object to set.
                if (remoteEvent.IsActionEnabled)
                {
                    if (localEvent.Action == null)
                    {
                        localEvent.Action = new AppointmentAction();
                        appointmentChanged = true;
                    }

                    if (localEvent.Action.Type != remoteEvent.ActionType)
                    {
                        localEvent.Action.Type = remoteEvent.ActionType;
                        appointmentChanged = true;
                    }

                    if (localEvent.Action.Command != remoteEvent.ActionCommand)
                    {
                        localEvent.Action.Command = remoteEvent.ActionCommand;
                        appointmentChanged = true;
                    }

                    if (localEvent.Action.Parameters != remoteEvent.ActionParameters)
                    {
                        localEvent.Action.Parameters = remoteEvent.ActionParameters;
                        appointmentChanged = true;
                    }
                }
                else
                {
                    // A remote row with actions turned off only disables the local action. Its
                    // type, command and parameters are kept.
                    if (localEvent.Action != null && localEvent.Action.Enabled)
                    {
                        localEvent.Action.Enabled = false;
                        appointmentChanged = true;
                    }
                }

                if (localEvent.AllDayEvent != remoteEvent.IsAllDay)
                {
                    localEvent.AllDayEvent = remoteEvent.IsAllDay;
                    appointmentChanged = true;
                }

                // The remote description may hold HTML. It is converted to plain text before the
                // comparison, so the test is against what the local appointment stores.
                var remoteDescription = Utilities.HtmlToPlainText(remoteEvent.Data.Description);
                if (localEvent.Description != remoteDescription)
                {
                    localEvent.Description = remoteDescription;
                    appointmentChanged = true;
                }

                // A remote recurring root has its pattern brought into line. A local root whose
                // remote row is no longer recurring has its recurrence disposed and cleared, which
                // makes it a single appointment.
                if (remoteEvent.IsRecurringRoot)
                {
                    appointmentChanged = UpdateLocalEventRecurrence(localEvent, remoteEvent, start, end);
                }
                else if (localEvent.IsRecurringAppointmentRoot)
                {
                    localEvent.Recurrence.Dispose();
                    localEvent.Recurrence = null;
                    appointmentChanged = true;
                }

                if (localEvent.Subject != remoteEvent.Title)
                {
                    localEvent.Subject = remoteEvent.Title;
                    appointmentChanged = true;
                }

                // A remote removal deletes the appointment through Utilities.DeleteAppointment. A
                // row that is no longer removed only clears the local flag.
                if (localEvent.IsRemoved != remoteEvent.IsRemoved)
                {
                    if (remoteEvent.IsRemoved)
                        Utilities.DeleteAppointment(localEvent, Utilities.CalendarInfo);
                    else
                        localEvent.IsRemoved = false;

                    appointmentChanged = true;
                }

                // Local event data is read only when the Tag holds a SerializableEventData.
                // Otherwise it stays null, and the appearance block below then treats any remote
                // appearance as new.
                EventData localEventData = null;
                if (localEvent.Tag is SerializableEventData)
                {
                    localEventData = Utilities.GetEventData(localEvent);
                    // The remote data is about to replace the Tag. Copying the local completion
                    // flag into it keeps this user's own completion state when that status is not
                    // shared.
                    if (!ProgramSettings.ShareEventCompletionStatus)
                        remoteEvent.Data.Completed = localEventData.Completed;

                    // Clearing the remote appearance keeps it out of the new Tag when appearances
                    // are not shared, so the local look is not taken from another user.
                    if (!ProgramSettings.ShareItemAppearances)
                        remoteEvent.Data.CustomAppearance = null;

                    // There are three cases for each reminder kind. If both sides have one, their
                    // per-user statuses are merged. If only the local side has one, it is copied
                    // back into the remote data. If only the remote side has one, it is a new
                    // share and is checked against this user.
                    if (localEventData.Reminder.Popup != null)
                    {
                        if (remoteEvent.Data.Reminder.Popup != null)  // merge popup reminder statuses with user name as key
                            appointmentChanged = MergeReminderStatus(localEventData.Reminder.Popup.Status, remoteEvent.Data.Reminder.Popup.Status);
                        else
                            remoteEvent.Data.Reminder.Popup = localEventData.Reminder.Popup; // this user was removed from sharing permissions
                    }
                    else if (remoteEvent.Data.Reminder.Popup != null) // newly shared with this user
                    {
                        // && binds tighter than ||, so this passes when the reminder is shown to
                        // everyone with an empty ShowToUsers, or when ShowToUsers contains the
                        // database user name as a case-insensitive substring, or when it is shown
                        // to the creator and this user is the creator. With ShowToUsers
                        // "Alice,Bob" and user name "bob", the second test passes.
                        if (remoteEvent.Data.Reminder.Popup.Sharing.ShowToEveryone && remoteEvent.Data.Reminder.Popup.Sharing.ShowToUsers.Length == 0 ||
                            remoteEvent.Data.Reminder.Popup.Sharing.ShowToUsers.ToLower().Contains(ProgramSettings.DatabaseUsername.ToLower()) ||
                            (remoteEvent.Data.Reminder.Popup.Sharing.ShowToCreator && remoteEvent.Data.Creator.ToLower() == ProgramSettings.DatabaseUsername.ToLower()))
                        {
                            localEvent.Reminder.Enabled = true; // reminder will show because it's past due
                            ReminderChecker.ResetNextReminderTime();
                        }
                        else
                        {
                            remoteEvent.Data.Reminder.Popup = null; // user was not included in newly changed sharing permissions
                        }
                    }

                    // The second popup reminder is only merged or kept from local data. There is
                    // no newly-shared check for it as there is for the first popup.
                    if (localEventData.Reminder.Popup2 != null)
                    {
                        if (remoteEvent.Data.Reminder.Popup2 != null)  // merge popup reminder statuses with user name as key
                            appointmentChanged = MergeReminderStatus(localEventData.Reminder.Popup2.Status, remoteEvent.Data.Reminder.Popup2.Status);
                        else
                            remoteEvent.Data.Reminder.Popup2 = localEventData.Reminder.Popup2; // this user was removed from sharing permissions
                    }

                    // Desktop alerts follow the same three cases as the first popup reminder, with
                    // the same sharing test.
                    if (localEventData.Reminder.DesktopAlert != null)
                    {
                        if (remoteEvent.Data.Reminder.DesktopAlert != null)  // merge popup reminder statuses with user name as key
                            appointmentChanged = MergeReminderStatus(localEventData.Reminder.DesktopAlert.Status, remoteEvent.Data.Reminder.DesktopAlert.Status);
                        else
                            remoteEvent.Data.Reminder.DesktopAlert = localEventData.Reminder.DesktopAlert;  // this user was removed from sharing permissions
                    }
                    else if (remoteEvent.Data.Reminder.DesktopAlert != null)  // newly shared with this user
                    {
                        if (remoteEvent.Data.Reminder.DesktopAlert.Sharing.ShowToEveryone && remoteEvent.Data.Reminder.DesktopAlert.Sharing.ShowToUsers.Length == 0 ||
                            remoteEvent.Data.Reminder.DesktopAlert.Sharing.ShowToUsers.ToLower().Contains(ProgramSettings.DatabaseUsername.ToLower()) ||
                            (remoteEvent.Data.Reminder.DesktopAlert.Sharing.ShowToCreator && remoteEvent.Data.Creator.ToLower() == ProgramSettings.DatabaseUsername.ToLower()))
                        {
                            localEvent.Reminder.Enabled = true; // reminder will show because it's past due
                            ReminderChecker.ResetNextReminderTime();
                        }
                        else
                        {
                            remoteEvent.Data.Reminder.DesktopAlert = null; // user was not included in newly changed sharing permissions
                        }
                    }

                    // The second desktop alert, like the second popup, is only merged or kept from
                    // local data.
                    if (localEventData.Reminder.DesktopAlert2 != null)
                    {
                        if (remoteEvent.Data.Reminder.DesktopAlert2 != null)  // merge popup reminder statuses with user name as key
                            appointmentChanged = MergeReminderStatus(localEventData.Reminder.DesktopAlert2.Status, remoteEvent.Data.Reminder.DesktopAlert2.Status);
                        else
                            remoteEvent.Data.Reminder.DesktopAlert2 = localEventData.Reminder.DesktopAlert2; // this user was removed from sharing permissions
                    }
                }

                // Runs only when appearances are shared. A remote appearance replaces the local
                // one when there is no local data or the two differ, and the old Appearance object
                // is disposed first. A remote appearance that was removed clears the local custom
                // appearance.
                if (ProgramSettings.ShareItemAppearances)
                {
                    if (remoteEvent.Data.CustomAppearance != null)
                    {
                        if (localEventData == null || Utilities.AppearancesAreDifferent(localEventData.CustomAppearance, remoteEvent.Data.CustomAppearance))
                        {
                            if (localEvent.Appearance != null)
                            {
                                localEvent.Appearance.Dispose();
                                localEvent.Appearance = null;
                            }

                            localEvent.Appearance = Utilities.AppearanceFromAppearanceSettings(remoteEvent.Data.CustomAppearance);
                            appointmentChanged = true;
                        }
                    }
                    else if (localEventData != null && localEventData.CustomAppearance != null && remoteEvent.Data.CustomAppearance == null)
                    {
                        localEventData.CustomAppearance = null;
                        // The appointment is redrawn straight away so that the cleared custom
                        // appearance shows without waiting for the Tag update below.
                        Utilities.MainForm.UpdateAppointmentAppearance(localEvent);
                        appointmentChanged = true;
                    }
                }

                // The event data is read again after the edits above, so the comparison uses the
                // appointment's current state.
                var localEventDataNew = Utilities.GetEventData(localEvent);
                if (appointmentChanged || Utilities.EventDataIsDifferent(localEventDataNew, remoteEvent.Data))
                {
                    var updateCalendarItemView = false;
                    // At most one redraw reason is recorded. Categories matter only in the
                    // categories view, priority only in the priorities view, and completion only
                    // when completion is shared. The category lists are compared as strings.
                    if (ProgramSettings.CalendarItemViewType == CalendarItemViewType.CATEGORIES && 
                        Utilities.CategoriesToString(localEventDataNew.Categories) != Utilities.CategoriesToString(remoteEvent.Data.Categories))
                    {
                        updateCalendarItemView = true;
                    }
                    else if (ProgramSettings.CalendarItemViewType == CalendarItemViewType.PRIORITIES && 
                             localEventDataNew.Priority != remoteEvent.Data.Priority)
                    {
                        updateCalendarItemView = true;
                    }
                    else if (ProgramSettings.ShareEventCompletionStatus && localEventDataNew.Completed != remoteEvent.Data.Completed)
                    {
                        updateCalendarItemView = true;
                    }

                    // Email and text-message reminder settings are taken from the local data. This
                    // means they stay local and are never overwritten by the remote row.
                    remoteEvent.Data.Reminder.Email = localEventDataNew.Reminder.Email;
                    remoteEvent.Data.Reminder.TextMessage = localEventDataNew.Reminder.TextMessage;
                    // The whole Tag is replaced with the remote data, which by now holds the local
                    // overrides made above for completion, appearance, reminders and email/text
                    // settings.
                    localEvent.Tag = new SerializableEventData(remoteEvent.Data);

                    if (updateCalendarItemView)
                        Utilities.MainForm.UpdateVisibleAppointment(localEvent, Utilities.MainForm.VisibleCalendars, true);
                }

                // When a reminder applies to this appointment it is re-enabled, and the reminder
                // checker is told to work out its next due time again.
                if (Utilities.IsReminderEnabled(localEvent))
                {
                    localEvent.Reminder.Enabled = true;
                    ReminderChecker.ResetNextReminderTime();
                }

                // The calendar may have been created earlier in this call by
                // CreateLocalEventCalendar, so it is looked up once more before the owner is set.
                if (localEventCalendar == null)
                    localEventCalendar = Utilities.GetCalendar(Utilities.CalendarInfo, remoteEvent.CalendarId);

                // Moves the appointment to the calendar named in the remote row when it currently
                // belongs to a different one.
                if (localEventCalendar != null && localEvent.Owner != localEventCalendar)
                    localEvent.Owner = localEventCalendar;
            }
        }

        /// <summary>
        /// Brings a local recurrence into line with the remote pattern and range. It returns true
        /// when any property was set, including when a new AppointmentRecurrence had to be created.
        /// start and end are the values already normalised by the caller.
        /// </summary>
        private bool UpdateLocalEventRecurrence(Appointment localEvent, EventRow remoteEvent, DateTime start, DateTime end)
        {
            // The duration is worked out up front but is applied only after the pattern, because
            // the catch block below may have set it to zero.
            var localEventDuration = end - start;
            var recurrenceChanged = false;
            if (localEvent.Recurrence == null)
            {
                localEvent.Recurrence = new AppointmentRecurrence();
                recurrenceChanged = true;
            }

            try
            {
                // Only daily, weekly, monthly and yearly frequencies change the pattern. Any other
                // frequency leaves the pattern as it is and goes straight to the duration and
                // range steps.
                switch (remoteEvent.RecurrencePatternFrequency)
                {
                    case RecurrencePatternFrequency.Daily:
                        if (localEvent.Recurrence.PatternFrequency != RecurrencePatternFrequency.Daily)
                        {
                            localEvent.Recurrence.PatternFrequency = RecurrencePatternFrequency.Daily;
                            recurrenceChanged = true;
                        }
                        // A daily pattern on weekdays always uses interval 1 with the Weekdays
                        // mask. Any other daily pattern takes the remote interval and repeats on
                        // every day, for example every 3 days.
                        if (remoteEvent.RecurrencePatternDaysOfWeek == RecurrencePatternDaysOfWeek.Weekdays)
                        {
                            if (localEvent.Recurrence.PatternInterval != 1)
                            {
                                localEvent.Recurrence.PatternInterval = 1;
                                recurrenceChanged = true;
                            }

                            if (localEvent.Recurrence.PatternDaysOfWeek != RecurrencePatternDaysOfWeek.Weekdays)
                            {
                                localEvent.Recurrence.PatternDaysOfWeek = RecurrencePatternDaysOfWeek.Weekdays;  // cannot change Weekdays on existing appointment (bug in Infragistics control          
                                recurrenceChanged = true;
                            }
                        }
                        else
                        {
                            if (localEvent.Recurrence.PatternInterval != remoteEvent.RecurrencePatternInterval)
                            {
                                localEvent.Recurrence.PatternInterval = remoteEvent.RecurrencePatternInterval;
                                recurrenceChanged = true;
                            }

                            if (localEvent.Recurrence.PatternDaysOfWeek != RecurrencePatternDaysOfWeek.AllDays)
                            {
                                localEvent.Recurrence.PatternDaysOfWeek = RecurrencePatternDaysOfWeek.AllDays;
                                recurrenceChanged = true;
                            }
                        }
                        break;

                    // Weekly patterns copy the interval and the day mask directly. For example,
                    // interval 2 with Monday and Thursday repeats every other week on those two
                    // days.
                    case RecurrencePatternFrequency.Weekly:
                        if (localEvent.Recurrence.PatternFrequency != RecurrencePatternFrequency.Weekly)
                        {
                            localEvent.Recurrence.PatternFrequency = RecurrencePatternFrequency.Weekly;
                            recurrenceChanged = true;
                        }
                        if (localEvent.Recurrence.PatternInterval != remoteEvent.RecurrencePatternInterval)
                        {
                            localEvent.Recurrence.PatternInterval = remoteEvent.RecurrencePatternInterval;
                            recurrenceChanged = true;
                        }
                        if (localEvent.Recurrence.PatternDaysOfWeek != remoteEvent.RecurrencePatternDaysOfWeek)
                        {
                            localEvent.Recurrence.PatternDaysOfWeek = remoteEvent.RecurrencePatternDaysOfWeek;
                            recurrenceChanged = true;
                        }
                        break;

                    case RecurrencePatternFrequency.Monthly:
                        if (localEvent.Recurrence.PatternFrequency != RecurrencePatternFrequency.Monthly)
                        {
                            localEvent.Recurrence.PatternFrequency = RecurrencePatternFrequency.Monthly;
                            recurrenceChanged = true;
                        }
                        // The DayOfMonth type uses a fixed date number, such as the 15th, every N
                        // months. Any other type is stored as DayOfWeek, which uses an occurrence
                        // and a weekday, such as the second Tuesday every N months.
                        if (remoteEvent.RecurrencePatternType == RecurrencePatternType.DayOfMonth)
                        {
                            if (localEvent.Recurrence.PatternType != RecurrencePatternType.DayOfMonth)
                            {
                                localEvent.Recurrence.PatternType = RecurrencePatternType.DayOfMonth;
                                recurrenceChanged = true;
                            }

                            if (localEvent.Recurrence.PatternDayOfMonth != remoteEvent.RecurrencePatternDayOfMonth)
                            {
                                localEvent.Recurrence.PatternDayOfMonth = remoteEvent.RecurrencePatternDayOfMonth;
                                recurrenceChanged = true;
                            }

                            if (localEvent.Recurrence.PatternInterval != remoteEvent.RecurrencePatternInterval)
                            {
                                localEvent.Recurrence.PatternInterval = remoteEvent.RecurrencePatternInterval;
                                recurrenceChanged = true;
                            }
                        }
                        else
                        {
                            if (localEvent.Recurrence.PatternType != RecurrencePatternType.DayOfWeek)
                            {
                                localEvent.Recurrence.PatternType = RecurrencePatternType.DayOfWeek;
                                recurrenceChanged = true;
                            }

                            if (localEvent.Recurrence.PatternOccurrenceOfDayInMonth != remoteEvent.RecurrencePatternOccurrenceOfDayInMonth)
                            {
                                localEvent.Recurrence.PatternOccurrenceOfDayInMonth = remoteEvent.RecurrencePatternOccurrenceOfDayInMonth;
                                recurrenceChanged = true;
                            }

                            if (localEvent.Recurrence.PatternDaysOfWeek != remoteEvent.RecurrencePatternDaysOfWeek)
                            {
                                localEvent.Recurrence.PatternDaysOfWeek = remoteEvent.RecurrencePatternDaysOfWeek;
                                recurrenceChanged = true;
                            }

                            if (localEvent.Recurrence.PatternInterval != remoteEvent.RecurrencePatternInterval)
                            {
                                localEvent.Recurrence.PatternInterval = remoteEvent.RecurrencePatternInterval;
                                recurrenceChanged = true;
                            }
                        }
                        break;

                    // Yearly patterns mirror the monthly ones with a month of year added, but the
                    // interval is always set to 1 whatever the remote interval is.
                    case RecurrencePatternFrequency.Yearly:
                        if (localEvent.Recurrence.PatternFrequency != RecurrencePatternFrequency.Yearly)
                        {
                            localEvent.Recurrence.PatternFrequency = RecurrencePatternFrequency.Yearly;
                            recurrenceChanged = true;
                        }
                        if (remoteEvent.RecurrencePatternType == RecurrencePatternType.DayOfMonth)
                        {
                            if (localEvent.Recurrence.PatternType != RecurrencePatternType.DayOfMonth)
                            {
                                localEvent.Recurrence.PatternType = RecurrencePatternType.DayOfMonth;
                                recurrenceChanged = true;
                            }

                            if (localEvent.Recurrence.PatternMonthOfYear != remoteEvent.RecurrencePatternMonthOfYear)
                            {
                                localEvent.Recurrence.PatternMonthOfYear = remoteEvent.RecurrencePatternMonthOfYear;
                                recurrenceChanged = true;
                            }

                            if (localEvent.Recurrence.PatternDayOfMonth != remoteEvent.RecurrencePatternDayOfMonth)
                            {
                                localEvent.Recurrence.PatternDayOfMonth = remoteEvent.RecurrencePatternDayOfMonth;
                                recurrenceChanged = true;
                            }

                            if (localEvent.Recurrence.PatternInterval != 1)
                            {
                                localEvent.Recurrence.PatternInterval = 1;
                                recurrenceChanged = true;
                            }
                        }
                        else
                        {
                            if (localEvent.Recurrence.PatternType != RecurrencePatternType.DayOfWeek)
                            {
                                localEvent.Recurrence.PatternType = RecurrencePatternType.DayOfWeek;
                                recurrenceChanged = true;
                            }

                            if (localEvent.Recurrence.PatternOccurrenceOfDayInMonth != remoteEvent.RecurrencePatternOccurrenceOfDayInMonth)
                            {
                                localEvent.Recurrence.PatternOccurrenceOfDayInMonth = remoteEvent.RecurrencePatternOccurrenceOfDayInMonth;
                                recurrenceChanged = true;
                            }

                            if (localEvent.Recurrence.PatternDaysOfWeek != remoteEvent.RecurrencePatternDaysOfWeek)
                            {
                                localEvent.Recurrence.PatternDaysOfWeek = remoteEvent.RecurrencePatternDaysOfWeek;
                                recurrenceChanged = true;
                            }

                            if (localEvent.Recurrence.PatternMonthOfYear != remoteEvent.RecurrencePatternMonthOfYear)
                            {
                                localEvent.Recurrence.PatternMonthOfYear = remoteEvent.RecurrencePatternMonthOfYear;
                                recurrenceChanged = true;
                            }

                            if (localEvent.Recurrence.PatternInterval != 1)
                            {
                                localEvent.Recurrence.PatternInterval = 1;
                                recurrenceChanged = true;
                            }
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // The control can reject a frequency change when the current occurrence duration
                // is too long for it. In that case the duration is set to zero and the whole
                // pattern is applied again by a recursive call. If the duration is already zero,
                // the recursive pass rethrows, so the retry happens at most once.
                if (ex.Message == "The duration of the appointment must be shorter than how frequently it occurs.")
                {
                    if (localEvent.Recurrence.OccurrenceDuration.TotalSeconds > 0)
                    {
                        localEvent.Recurrence.OccurrenceDuration = new TimeSpan();          // changing the OccurrenceDuration.Value to 0 allows PatternFrequency to be set (exception about changing PatternFrequency to incompatible values is incorrect)
                        UpdateLocalEventRecurrence(localEvent, remoteEvent, start, end);    // call this method recursively so all recurrences are set correctly
                    }
                    else
                        throw ex;
                }
                else
                    throw ex;
            }

            // Set after the pattern, this restores the real duration if the catch block cleared
            // it. With start 09:00 and end 10:30, the duration becomes 1 hour 30 minutes.
            if (localEvent.Recurrence.OccurrenceDuration != localEventDuration)
            {
                localEvent.Recurrence.OccurrenceDuration = localEventDuration;
                recurrenceChanged = true;
            }

            if (localEvent.Recurrence.OccurrenceStartTime != start)
            {
                localEvent.Recurrence.OccurrenceStartTime = start;
                recurrenceChanged = true;
            }

            if (localEvent.Recurrence.RangeLimit != remoteEvent.RecurrenceRangeLimit)
            {
                localEvent.Recurrence.RangeLimit = remoteEvent.RecurrenceRangeLimit;
                recurrenceChanged = true;
            }

            // The end date is compared by calendar day only, so a difference in time of day alone
            // does not count as a change. The range end and maximum occurrences are read only for
            // their own range-limit type.
            if (remoteEvent.RecurrenceRangeLimit == RecurrenceRangeLimit.EndDate)
            {
                if (localEvent.Recurrence.RangeEndDate.Date != remoteEvent.RecurrenceRangeEndDate.Date)
                {
                    localEvent.Recurrence.RangeEndDate = remoteEvent.RecurrenceRangeEndDate;
                    recurrenceChanged = true;
                }
            }
            else if (remoteEvent.RecurrenceRangeLimit == RecurrenceRangeLimit.MaxOccurrences)
            {
                if (localEvent.Recurrence.RangeMaxOccurrences != remoteEvent.RecurrenceRangeMaxOccurrences)
                {
                    localEvent.Recurrence.RangeMaxOccurrences = remoteEvent.RecurrenceRangeMaxOccurrences;
                    recurrenceChanged = true;
                }
            }

            return recurrenceChanged;
        }

        /// <summary>
        /// Applies one remote category row to the local category list. A missing or removed remote
        /// row is ignored here and left to DeleteLocalCategory. Lookup is by id first, then by
        /// exact, case-sensitive name. If neither finds a match, a new category is built from the
        /// remote values.
        /// </summary>
        private void UpdateLocalCategory(string categoryId, MySqlConnection connection)
        {
            var remoteCategory = GetRemoteCategoryRow(categoryId, connection);
            if (remoteCategory != null && (!remoteCategory.IsRemoved))
            {
                var localCategory = Utilities.MainForm.Categories.GetCategoryFromId(categoryId);
                if (localCategory == null)
                {
                    foreach (var category in Utilities.MainForm.Categories.CategoryValues)
                    {
                        if (category.Name == remoteCategory.CategoryName)
                        {
                            localCategory = category;
                            break;
                        }
                    }

                    // The new category is built from the remote values, and localCategory stays
                    // null, so the reconciliation below runs only for a category that was already
                    // present.
                    if (localCategory == null)
                    {
                        var newCategory = new Category();
                        newCategory.UID = remoteCategory.CategoryId;
                        newCategory.Name = remoteCategory.CategoryName;
                        newCategory.Appearance = remoteCategory.Appearance;
                        Utilities.MainForm.Categories.AddCategory(newCategory);
                    }
                }
                
                if (localCategory != null)
                {
                    // Taking the remote id means a category first matched by name will be found by
                    // id on the next sync.
                    if (localCategory.UID != remoteCategory.CategoryId)
                        localCategory.UID = remoteCategory.CategoryId;

                    // The rename goes through the category list using the old name, so the list
                    // handles the change and not just the object.
                    if (localCategory.Name != remoteCategory.CategoryName)
                        Utilities.MainForm.Categories.RenameCategory(localCategory.Name, remoteCategory.CategoryName);

                    if (Utilities.AppearancesAreDifferent(localCategory.Appearance, remoteCategory.Appearance))
                        Utilities.MainForm.Categories.ModifyCategoryAppearance(localCategory, remoteCategory.Appearance);
                }
            }
        }

        /// <summary>
        /// Removes the local category only when the remote row exists and is flagged removed. The
        /// remote row is fetched both for that flag and for the name fallback when no local
        /// category has the id. If the remote row is missing, nothing is removed.
        /// </summary>
        private void DeleteLocalCategory(string categoryId, MySqlConnection connection)
        {
            var remoteCategory = GetRemoteCategoryRow(categoryId, connection);
            var localCategory = Utilities.MainForm.Categories.GetCategoryFromId(categoryId);
            if (localCategory == null)
            {
                foreach (var category in Utilities.MainForm.Categories.CategoryValues)
                {
                    if (remoteCategory != null && category.Name == remoteCategory.CategoryName)
                    {
                        localCategory = category;
                        break;
                    }
                }
            }

            if (remoteCategory != null && remoteCategory.IsRemoved && localCategory != null)
                Utilities.MainForm.Categories.RemoveCategory(localCategory.Name);
        }

        /// <summary>
        /// Same flow as UpdateLocalCategory, applied to the location list: look up by id, then by
        /// name, create the location if neither matches, then bring its id, name and appearance
        /// into line.
        /// </summary>
        private void UpdateLocalLocation(string locationId, MySqlConnection connection)
        {
            var remoteLocation = GetRemoteLocationRow(locationId, connection);
            if (remoteLocation != null && (!remoteLocation.IsRemoved))
            {
                var localLocation = Utilities.MainForm.Locations.GetLocationFromId(locationId);
                if (localLocation == null)
                {
                    foreach (var location in Utilities.MainForm.Locations.LocationValues)
                    {
                        if (location.Name == remoteLocation.LocationName)
                        {
                            localLocation = location;
                            break;
                        }
                    }

                    // A new location is built from the remote values and localLocation stays null,
                    // so the reconciliation below is skipped for it.
                    if (localLocation == null)
                    {
                        var newLocation = new EventLocation();
                        newLocation.UID = remoteLocation.LocationId;
                        newLocation.Name = remoteLocation.LocationName;
                        newLocation.Appearance = remoteLocation.Appearance;
                        Utilities.MainForm.Locations.AddLocation(newLocation);
                    }
                }

                if (localLocation != null)
                {
                    // Taking the remote id means a location matched by name is found by id on
                    // later syncs.
                    if (localLocation.UID != remoteLocation.LocationId)
                        localLocation.UID = remoteLocation.LocationId;

                    if (localLocation.Name != remoteLocation.LocationName)
                        Utilities.MainForm.Locations.RenameLocation(localLocation.Name, remoteLocation.LocationName);

                    if (Utilities.AppearancesAreDifferent(localLocation.Appearance, remoteLocation.Appearance))
                        Utilities.MainForm.Locations.ModifyLocationAppearance(localLocation, remoteLocation.Appearance);
                }
            }
        }

        /// <summary>
        /// Same as DeleteLocalCategory, for locations: the entry is removed by name only when the
        /// remote row exists and is flagged removed.
        /// </summary>
        private void DeleteLocalLocation(string locationId, MySqlConnection connection)
        {
            var remoteLocation = GetRemoteLocationRow(locationId, connection);
            var localLocation = Utilities.MainForm.Locations.GetLocationFromId(locationId);
            if (localLocation == null)
            {
                foreach (var location in Utilities.MainForm.Locations.LocationValues)
                {
                    if (remoteLocation != null && location.Name == remoteLocation.LocationName)
                    {
                        localLocation = location;
                        break;
                    }
                }
            }

            if (remoteLocation != null && remoteLocation.IsRemoved && localLocation != null)
                Utilities.MainForm.Locations.RemoveLocation(localLocation.Name);
        }

        /// <summary>
        /// Priorities fall back to matching by priority number, not by name, when the id is not
        /// found. A missing match creates a new priority carrying the remote id, number, name and
        /// appearance.
        /// </summary>
        private void UpdateLocalPriority(string priorityId, MySqlConnection connection)
        {
            var remotePriority = GetRemotePriorityRow(priorityId, connection);
            if (remotePriority != null && (!remotePriority.IsRemoved))
            {
                var localPriority = Utilities.MainForm.Priorities.GetPriorityFromUID(priorityId);
                if (localPriority == null)
                {
                    foreach (var priority in Utilities.MainForm.Priorities.PriorityValues)
                    {
                        if (priority.ID == remotePriority.PriorityNumber)
                        {
                            localPriority = priority;
                            break;
                        }
                    }

                    if (localPriority == null)
                    {
                        var newPriority = new Priority();
                        newPriority.UID = remotePriority.PriorityId;
                        newPriority.ID = remotePriority.PriorityNumber;
                        newPriority.Name = remotePriority.PriorityName;
                        newPriority.Appearance = remotePriority.Appearance;
                        Utilities.MainForm.Priorities.AddPriority(newPriority);
                    }
                }

                if (localPriority != null)
                {
                    // Taking the remote id means a priority matched by number is found by id on
                    // later syncs.
                    if (localPriority.UID != remotePriority.PriorityId)
                        localPriority.UID = remotePriority.PriorityId;

                    // A change of number is applied by removing the local priority and adding a
                    // new one built from the remote number, name and appearance, with the remote
                    // id.
                    if (localPriority.ID != remotePriority.PriorityNumber)
                    {
                        Utilities.MainForm.Priorities.RemovePriority(localPriority);
                        var newPriority = new Priority(remotePriority.PriorityNumber, remotePriority.PriorityName, remotePriority.Appearance);
                        newPriority.UID = remotePriority.PriorityId;
                        Utilities.MainForm.Priorities.AddPriority(newPriority);
                    }

                    // The rename and appearance steps run on localPriority, the object found
                    // earlier in this call.
                    if (localPriority.Name != remotePriority.PriorityName)
                        Utilities.MainForm.Priorities.RenamePriority(localPriority, remotePriority.PriorityName);

                    if (Utilities.AppearancesAreDifferent(localPriority.Appearance, remotePriority.Appearance))
                        Utilities.MainForm.Priorities.ModifyPriorityAppearance(localPriority, remotePriority.Appearance);
                }
            }
        }

        /// <summary>
        /// Unlike UpdateLocalPriority, the fallback here matches by name. Removal happens only when
        /// the remote row exists and is flagged removed.
        /// </summary>
        private void DeleteLocalPriority(string priorityId, MySqlConnection connection)
        {
            var remotePriority = GetRemotePriorityRow(priorityId, connection);
            var localPriority = Utilities.MainForm.Priorities.GetPriorityFromUID(priorityId);
            if (localPriority == null)
            {
                foreach (var priority in Utilities.MainForm.Priorities.PriorityValues)
                {
                    if (remotePriority != null && priority.Name == remotePriority.PriorityName)
                    {
                        localPriority = priority;
                        break;
                    }
                }
            }

            if (remotePriority != null && remotePriority.IsRemoved && localPriority != null)
                Utilities.MainForm.Priorities.RemovePriority(localPriority);
        }

        /// <summary>
        /// Appends to the remote list each local status whose user name has no match in it, and
        /// returns true if anything was appended. Names are compared case-sensitively. Local
        /// [alice, bob] with remote [alice] appends bob and returns true. An empty local list
        /// returns false.
        /// </summary>
        private bool MergeReminderStatus(List<ReminderStatus> localStatusList, List<ReminderStatus> remoteStatusList)
        {
            var statusChanged = false;
            foreach (var localStatus in localStatusList)
            {
                var statusFound = false;
                // The remote list grows while the outer loop runs, so a second local entry with
                // the same name finds the first one just added and is not appended twice.
                foreach (var remoteStatus in remoteStatusList)
                {
                    if (localStatus.UserName == remoteStatus.UserName)
                    {
                        statusFound = true;
                        break;
                    }
                }
                if (!statusFound)
                {
                    statusChanged = true;
                    remoteStatusList.Add(localStatus); // add unseen status (intervening status)
                }
            }

            return statusChanged;
        }

    }

}
