/*
 * Mirrors calendars and events held in the MySQL database into the local Infragistics schedule
 * (Utilities.CalendarInfo), creating, refreshing or deleting local owners and appointments.
 * Calendar creation checks the current user's sharing role, loads every event row of the calendar
 * in two passes (ordinary and root events first, then variances) and then locks or unlocks the
 * calendar. Event creation fills in the local calendar when it is missing, turns an existing
 * appointment into an update, and ties variances to their recurring root's occurrences. Variances
 * whose root is not yet local are queued in m_postponedTransactions unless postponed transactions
 * are already being processed. The callers pass one open connection, which is reused for every
 * nested query.
 */
using System;
using System.Collections.Generic;
using MySql.Data.MySqlClient;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using DDay.iCal;
using DDay.iCal.Serialization.iCalendar;
using Google.Apis.Calendar.v3.Data;
using NodaTime;
using Infragistics.Win.UltraWinSchedule;
using Day = Infragistics.Win.UltraWinSchedule.Day;
using System.Security.Cryptography;
using Pribedex.Applications.Selmezo.Data;
using Infragistics.Win;
using Google.Apis.Tasks.v1.Data;

namespace Pribedex.Applications.Selmezo
{
    public partial class Database
    {
        /// <summary>
        /// Builds the local calendar for calendarId from its remote row and pulls in all of its
        /// events; nothing happens if the remote row is missing or the user is on the calendar's
        /// no-access list.
        /// </summary>
        private void CreateLocalEventCalendar(string calendarId, MySqlConnection connection)
        {
            EventCalendarRow eventCalendarData = GetRemoteEventCalendar(calendarId, connection);

            if (eventCalendarData != null)
            {
                bool IsContributor = false;
                bool IsReader = false;
                bool HasNoAccess = false;

                // All role comparisons lowercase both sides, so user names match without regard to
                // case.
                string lowercaseUsername = ProgramSettings.DatabaseUsername.ToLower();

                // The owner skips every sharing check, so all three flags stay false and the
                // calendar is created unlocked.
                if (eventCalendarData.Data.Sharing.OwnerId.ToLower() != lowercaseUsername)
                {
                    foreach (string contributor in eventCalendarData.Data.Sharing.Contributors)
                    {
                        // The "(everyone)" entry makes every user a contributor.
                        if (contributor.ToLower() == lowercaseUsername || contributor.ToLower() == "(everyone)")
                        {
                            IsContributor = true;
                            break;
                        }
                    }

                    foreach (string reader in eventCalendarData.Data.Sharing.Readers)
                    {
                        // An explicit reader entry counts even for a contributor, but "(everyone)"
                        // among readers only applies to users who are not contributors. Example:
                        // contributors ["(everyone)"], readers ["Alice"], user alice gives
                        // IsContributor and IsReader both true, so the calendar ends up locked.
                        if (reader.ToLower() == lowercaseUsername || (!IsContributor && reader.ToLower() == "(everyone)"))
                        {
                            IsReader = true;
                            break;
                        }
                    }

                    foreach (string nullUser in eventCalendarData.Data.Sharing.NoAccess)
                    {
                        // "(everyone)" in the no-access list only excludes users who hold no
                        // contributor or reader role, while an explicit entry for the user always
                        // excludes them.
                        if (nullUser.ToLower() == lowercaseUsername || (!IsContributor && !IsReader && nullUser.ToLower() == "(everyone)"))
                        {
                            HasNoAccess = true;
                            break;
                        }
                    }
                }

                if (!HasNoAccess)
                {
                    // An owner with this id may already exist locally; in that case its name, tag
                    // and appearance are kept and only the events and lock state are refreshed.
                    Owner calendar = Utilities.GetCalendar(Utilities.CalendarInfo, calendarId);

                    if (calendar == null)
                    {
                        // The remote name may clash with another local calendar, so a unique
                        // variant of it is used as the local name.
                        string newCalendarName = Utilities.GenerateUniqueCalendarName(Utilities.CalendarInfo, eventCalendarData.CalendarName);
                        calendar = Utilities.CalendarInfo.Owners.Add(calendarId, newCalendarName);

                        calendar.Tag = new SerializableCalendarData(eventCalendarData.Data);

                        // When the stored default back color differs from the font color, the
                        // stored appearance becomes the header appearance; otherwise a random one
                        // is assigned.
                        if (eventCalendarData.Data.DefaultAppearance.BackColorArgb1 != eventCalendarData.Data.DefaultAppearance.FontColorArgb || eventCalendarData.Data.DefaultAppearance.BackColorArgb2 != eventCalendarData.Data.DefaultAppearance.BackColorArgb2)
                        {
                            calendar.HeaderAppearance = Utilities.AppearanceFromAppearanceSettings(eventCalendarData.Data.DefaultAppearance);
                        }
                        else
                        {
                            calendar.HeaderAppearance = AppearanceFactory.GetAppearance(new Random());
                        }
                    }

                    List<EventRow> eventComponentsData = new List<EventRow>();
                    List<EventRow> eventVarianceComponentsData = new List<EventRow>();

                    using (MySqlCommand cmd = connection.CreateCommand())
                    {
                        // This first query returns non-variance events plus recurring roots, which
                        // must all exist locally before any variance can be attached to them.
                        cmd.CommandText = "SELECT EventId, CalendarId, IsRemoved, ActionCommand, IsActionEnabled, ActionParameters, ActionType, IsAllDay, TimeZoneId, Start, End, Location, IsRecurringRoot, IsVariance, RootId, RecurrencePatternDayOfMonth, RecurrencePatternDaysOfWeek, RecurrencePatternFrequency, RecurrencePatternInterval, RecurrencePatternMonthOfYear, RecurrencePatternOccurrenceOfDayInMonth, RecurrencePatternType, RecurrenceRangeEndDate, RecurrenceRangeLimit, RecurrenceRangeMaxOccurrences, VarianceOriginalStart, Title, Data FROM Events WHERE CalendarId=@CalendarId AND (NOT IsVariance OR IsRecurringRoot)";
                        cmd.Parameters.Add(new MySqlParameter("@CalendarId", calendarId));

                        using (MySqlDataReader dr = cmd.ExecuteReader())
                        {
                            DataTable dt = new DataTable();
                            dt.Load(dr);
                            dr.Close();

                            foreach (DataRow row in dt.Rows)
                            {
                                eventComponentsData.Add(GetRemoteEventRow(row));
                            }
                        }
                    }

                    using (MySqlCommand cmd = connection.CreateCommand())
                    {
                        // This second query returns every variance row of the calendar, including
                        // a recurring root that is also flagged as a variance.
                        cmd.CommandText = "SELECT EventId, CalendarId, IsRemoved, ActionCommand, IsActionEnabled, ActionParameters, ActionType, IsAllDay, TimeZoneId, Start, End, Location, IsRecurringRoot, IsVariance, RootId, RecurrencePatternDayOfMonth, RecurrencePatternDaysOfWeek, RecurrencePatternFrequency, RecurrencePatternInterval, RecurrencePatternMonthOfYear, RecurrencePatternOccurrenceOfDayInMonth, RecurrencePatternType, RecurrenceRangeEndDate, RecurrenceRangeLimit, RecurrenceRangeMaxOccurrences, VarianceOriginalStart, Title, Data FROM Events WHERE CalendarId=@CalendarId AND IsVariance";
                        cmd.Parameters.Add(new MySqlParameter("@CalendarId", calendarId));

                        using (MySqlDataReader dr = cmd.ExecuteReader())
                        {
                            DataTable dt = new DataTable();
                            dt.Load(dr);
                            dr.Close();

                            foreach (DataRow row in dt.Rows)
                            {
                                eventVarianceComponentsData.Add(GetRemoteEventRow(row));
                            }
                        }
                    }

                    // Move the obe transactions to a separate list, so as not to delete them when looping over the list
                    foreach (EventRow eventData in eventComponentsData)
                    {
                        // Transactions whose ItemId matches an event being loaded are copied into
                        // m_obeTransations; they are not removed from m_remoteTransactions here.
                        List<TransactionData> obeTransactions = m_remoteTransactions.FindAll(t => t.ItemId == eventData.EventId);
                        m_obeTransations.AddRange(obeTransactions);
                    }

                    foreach (EventRow eventData in eventVarianceComponentsData)
                    {
                        List<TransactionData> obeTransactions = m_remoteTransactions.FindAll(t => t.ItemId == eventData.EventId);
                        m_obeTransations.AddRange(obeTransactions);
                    }

                    // Add all events except variances via a batch call. The appointments must be added to the calendarInfo for the variances to be re-added.
                    List<Appointment> eventsToAdd = new List<Appointment>();
                    foreach (EventRow eventData in eventComponentsData)
                    {
                        // Passing eventsToAdd collects new appointments instead of adding them to
                        // the schedule one at a time.
                        UpdateLocalEvent(eventData, connection, eventsToAdd);
                    }

                    if (eventsToAdd.Count > 0)
                    {
                        // Sorting is suspended before the single AddRange call that brings the
                        // collected appointments into the schedule.
                        Utilities.SuspendSort();
                        Utilities.CalendarInfo.Appointments.AddRange(eventsToAdd.ToArray());
                    }

                    // Add variances
                    foreach (EventRow eventVarianceData in eventVarianceComponentsData)
                    {
                        // No batch list is passed here, so each variance is handled directly
                        // against the appointments that were just added.
                        UpdateLocalEvent(eventVarianceData, connection, null);
                    }

                    // The lock follows the reader flag only, so a user who is both contributor and
                    // explicit reader gets a locked calendar.
                    if (IsReader)
                    {
                        calendar.Locked = true;
                    }
                    else
                    {
                        calendar.Locked = false;
                    }

                    Utilities.MainForm.UpdateCalendarList();
                }
            }
        }

        /// <summary>
        /// Refreshes an existing local calendar from its remote row; when no local owner exists
        /// yet, the full creation path runs instead, and a missing remote row leaves everything
        /// unchanged.
        /// </summary>
        private void UpdateLocalEventCalendar(string calendarId, MySqlConnection connection)
        {
            EventCalendarRow eventCalendarData = GetRemoteEventCalendar(calendarId, connection);

            if (eventCalendarData != null)
            {
                Owner calendar = Utilities.GetCalendar(Utilities.CalendarInfo, calendarId);

                if (calendar == null)
                {
                    CreateLocalEventCalendar(calendarId, connection);
                    return;
                }

                // The group name is read from the current Tag before that Tag is replaced below.
                string localGroupName = Utilities.GetCalendarData(calendar).GroupName;

                // With group names not shared, the remote data takes over the local group name, so
                // the tag keeps it and the group comparison below is always equal.
                if (!ProgramSettings.ShareCalendarGroupNames)
                {
                    eventCalendarData.Data.GroupName = localGroupName;
                }

                // A changed group name needs the calendar list to be rebuilt.
                bool refreshCalendarList = localGroupName != eventCalendarData.Data.GroupName ? true : false;
                bool refreshCalendarAppearance = false;

                // The remote calendar data replaces the local Tag every time, whether or not
                // anything else changed.
                calendar.Tag = new SerializableCalendarData(eventCalendarData.Data);

                if (calendar.Name != eventCalendarData.CalendarName)
                {
                    // The local name only changes when the unique name derived from the remote
                    // name differs from the current one, so a clash-suffixed local name that is
                    // already correct does not trigger a list refresh.
                    string newCalendarName = Utilities.GenerateUniqueCalendarName(Utilities.CalendarInfo, eventCalendarData.CalendarName, calendar);

                    if (calendar.Name != newCalendarName)
                    {
                        calendar.Name = newCalendarName;
                        refreshCalendarList = true;
                    }
                }

                if (ProgramSettings.ShareItemAppearances && Utilities.AppearancesAreDifferent(Utilities.AppearanceSettingsFromAppearance(calendar.HeaderAppearance), eventCalendarData.Data.DefaultAppearance))
                {
                    // The old header appearance is disposed before the new one is assigned.
                    calendar.HeaderAppearance.Dispose();
                    calendar.HeaderAppearance = Utilities.AppearanceFromAppearanceSettings(eventCalendarData.Data.DefaultAppearance);

                    Utilities.MainForm.UpdateCalendarAppearance(calendar, false);
                    refreshCalendarAppearance = true;
                }

                // The restriction and role checks run after the Tag has been replaced with the
                // remote data; a restricted calendar is deleted locally and the method ends at
                // once.
                if (IsRestricted(calendar))
                {
                    Utilities.DeleteCalendar(calendar, Utilities.CalendarInfo);
                    Utilities.MainForm.UpdateCalendarList();
                    return;
                }

                // The lock is only flipped when it disagrees with the user's role, and each flip
                // forces a list refresh.
                if (IsOwnerOrContributor(calendar) && calendar.Locked)
                {
                    calendar.Locked = false;
                    refreshCalendarList = true;
                }
                else if (IsReader(calendar) && !calendar.Locked)
                {
                    calendar.Locked = true;
                    refreshCalendarList = true;
                }

                // A list rebuild also refreshes the list appearance, while an appearance change
                // alone only refreshes the appearance.
                if (refreshCalendarList)
                {
                    Utilities.MainForm.UpdateCalendarList();
                    Utilities.MainForm.UpdateCalendarListAppearance(calendar);
                }
                else if (refreshCalendarAppearance)
                {
                    Utilities.MainForm.UpdateCalendarListAppearance(calendar);
                }
            }
        }

        /// <summary>
        /// Removes the local calendar with this id and drops the id from the shared calendar ids.
        /// </summary>
        private void DeleteLocalCalendar(string calendarId, MySqlConnection connection)
        {
            Utilities.DeleteCalendar(Utilities.GetCalendar(Utilities.CalendarInfo, calendarId), Utilities.CalendarInfo);
            Utilities.MainForm.UpdateCalendarList();

            if (m_sharedCalendarIds.Contains(calendarId))
            {
                m_sharedCalendarIds.Remove(calendarId);
            }
        }

        /// <summary>
        /// Fetches the remote event row and builds its local appointment; a missing row is ignored.
        /// </summary>
        private void CreateLocalEvent(string eventId, MySqlConnection connection, List<Appointment> batchEventsToAdd)
        {
            EventRow eventData = GetRemoteEvent(eventId, connection);

            if (eventData != null)
            {
                CreateLocalEvent(eventData, connection, batchEventsToAdd);
            }
        }

        /// <summary>
        /// Creates or refreshes the local appointment for a remote event row. New appointments go
        /// into batchEventsToAdd when it is given, and are added to the schedule at once when it is
        /// null.
        /// </summary>
        private void CreateLocalEvent(EventRow remoteEvent, MySqlConnection connection, List<Appointment> batchEventsToAdd)
        {
            // A removed recurring root produces no local appointment at all.
            if (remoteEvent.IsRemoved && remoteEvent.IsRecurringRoot)
            {
                return;
            }

            Owner parentOwner = Utilities.GetCalendar(Utilities.CalendarInfo, remoteEvent.CalendarId);

            if (parentOwner == null)
            {
                // Creating the calendar loads all of its events, so the event itself may be local
                // afterwards and be handled by the update path below.
                CreateLocalEventCalendar(remoteEvent.CalendarId, connection);
            }

            // The lookup is repeated because the calendar is still missing when the user has no
            // access or the remote calendar row is absent, and then the event is dropped.
            parentOwner = Utilities.GetCalendar(Utilities.CalendarInfo, remoteEvent.CalendarId);

            if (parentOwner == null)
            {
                return;
            }

            if (remoteEvent != null)
            {
                Appointment remoteAppointment = Utilities.GetAppointmentFromId(remoteEvent.EventId);

                bool getExistingAppointmentBeforeReturn = false;

                // An appointment that already exists locally is updated instead of created.
                if (remoteAppointment != null)
                {
                    UpdateLocalEvent(remoteEvent, connection, batchEventsToAdd);
                    return;
                }

                DateTime start = remoteEvent.Start;
                DateTime end = remoteEvent.End;

                // An end before the start is repaired: an all-day event ends at 23:59:59 of its
                // start day, and any other event becomes zero length. Example: start 14:30 and end
                // 09:00 on an all-day event gives an end of 23:59:59 that day.
                if (end < start)
                {
                    if (remoteEvent.IsAllDay)
                    {
                        end = start.Date.AddDays(1).AddSeconds(-1);
                    }
                    else
                    {
                        end = start;
                    }
                }

                if (remoteEvent.IsAllDay)
                {
                    // All-day events start at midnight of their start day while the end is kept.
                    // Example: start 10:00 and end 12:00 become start 00:00 and end 12:00.
                    start = remoteEvent.Start.Date;

                    TimeSpan offset = end - start;
                    end = start + offset;
                }

                Appointment newAppointment = null;

                // Recurring roots and ordinary events become brand new appointments; only
                // variances are attached to an occurrence of their root.
                if (remoteEvent.IsRecurringRoot || !remoteEvent.IsVariance)
                {
                    newAppointment = new Appointment(start, end);
                }
                else
                {
                    Appointment rootAppt = Utilities.GetAppointmentFromId(remoteEvent.RootId);

                    EventRow rootRecurringEventRow = GetRemoteEvent(remoteEvent.RootId, connection);

                    // When the root is not local yet, the current transaction is queued for a
                    // later pass and nothing is created. While postponed transactions are being
                    // processed, the method carries on with a null root instead of queueing again.
                    if (rootAppt == null && !m_processingPostponedTransactions)
                    {
                        m_postponedTransactions.Add(m_currentRemoteTransaction);
                        return;
                    }

                    bool recurrenceIsStillRecurring = true;

                    // The branch runs when the local root is missing or not a recurring root, or
                    // when the remote root is no longer recurring.
                    if (rootAppt == null || !rootAppt.IsRecurringAppointmentRoot || (rootRecurringEventRow != null && !rootRecurringEventRow.IsRecurringRoot) )
                    {
                        // Change the recurring event data to non-recurring event.

                        if (rootRecurringEventRow != null)
                        {
                            if (!rootRecurringEventRow.IsRecurringRoot)
                            {
                                // The remote root has stopped recurring, so the variance is turned
                                // into an ordinary event with no root id.
                                remoteEvent.IsVariance = false;
                                remoteEvent.RootId = "";
                                newAppointment = new Appointment(start, end);
                                recurrenceIsStillRecurring = false;
                            }
                            else
                            {
                                // The remote root is still recurring but missing locally, so it is
                                // created recursively first and then looked up again.
                                CreateLocalEvent(rootRecurringEventRow.EventId, connection, batchEventsToAdd);
                                rootAppt = Utilities.GetAppointmentFromId(rootRecurringEventRow.EventId);
                            }
                        }
                    }

                    if (recurrenceIsStillRecurring)
                    {
                        if (rootAppt != null)
                        {
                            // The search covers the whole day of the variance's original start,
                            // from midnight to 23:59:59, across all local owners, looking for the
                            // occurrence that belongs to this root.
                            using (AppointmentsSubsetCollection rootOccurrenceEvents = Utilities.CalendarInfo.GetAppointmentsInRange(remoteEvent.VarianceOriginalStart.Date, remoteEvent.VarianceOriginalStart.Date.AddDays(1).AddSeconds(-1), (Owner[])Utilities.CalendarInfo.Owners.All))
                            {
                                foreach (Appointment rootOccurrenceEvent in rootOccurrenceEvents)
                                {
                                    if (rootOccurrenceEvent.RecurringAppointmentRoot == rootAppt)
                                    {
                                        newAppointment = rootOccurrenceEvent;

                                        try
                                        {
                                            // Sorting is resumed before the occurrence's Tag is
                                            // set. A NullReferenceException while setting the Tag
                                            // leaves no appointment, and the search stops.
                                            Utilities.ResumeSort();
                                            newAppointment.Tag = new SerializableEventData(remoteEvent.Data);
                                            getExistingAppointmentBeforeReturn = true;
                                            break;
                                        }
                                        catch (NullReferenceException)
                                        {
                                            newAppointment = null;
                                            break;
                                        }
                                    }
                                }
                            }

                            // Whatever the occurrence search found, the appointment is then looked
                            // up again by the event id.
                            newAppointment = Utilities.GetAppointmentFromId(remoteEvent.EventId);

                            if (newAppointment == null)
                            {
                                // A root variance matches when either its original start date or
                                // its current start date equals the remote original start date.
                                foreach (Appointment variance in rootAppt.Recurrence.Variances)
                                {
                                    if (variance.OriginalStartDateTime.Date != remoteEvent.VarianceOriginalStart.Date && variance.StartDateTime.Date != remoteEvent.VarianceOriginalStart.Date)
                                    {
                                        continue;
                                    }

                                    newAppointment = variance;
                                    getExistingAppointmentBeforeReturn = true;
                                    break;
                                }
                            }

                            if (newAppointment == null)
                            {
                                // If the variance doesn't exist in the database (it's really odd), return.
                                return;
                            }

                            // The matched variance takes the normalized start and end times.
                            newAppointment.StartDateTime = start;
                            newAppointment.EndDateTime = end;
                        }
                        else
                        {
                            // Without a local root the variance cannot be placed, so it is
                            // skipped.
                            return;
                        }
                    }
                    else
                    {
                        // The local non-recurring event hasn't been postponed so it must exist... get the existing event.
                        Day dayWithExceptionApp = Utilities.CalendarInfo.GetDay(remoteEvent.VarianceOriginalStart, true);

                        // The appointments of the variance's original day are scanned for an
                        // occurrence of the root; the first match gets the remote data as its Tag
                        // and is then replaced by a lookup on the event id.
                        foreach (Appointment dayApp in dayWithExceptionApp.Appointments)
                        {
                            if (dayApp.RecurringAppointmentRoot == rootAppt)
                            {
                                newAppointment = dayApp;
                                newAppointment.Tag = new SerializableEventData(remoteEvent.Data);
                                newAppointment = Utilities.GetAppointmentFromId(remoteEvent.EventId);
                                getExistingAppointmentBeforeReturn = true;
                                break;
                            }
                        }

                        if (newAppointment == null)
                        {
                            // The same date matching as above is applied here, against the date of
                            // the looked-up day.
                            foreach (Appointment variance in rootAppt.Recurrence.Variances)
                            {
                                if (variance.OriginalStartDateTime.Date != dayWithExceptionApp.Date && variance.StartDateTime.Date != dayWithExceptionApp.Date)
                                {
                                    continue;
                                }

                                newAppointment = variance;
                                getExistingAppointmentBeforeReturn = true;
                                break;
                            }
                        }

                        if (newAppointment == null)
                        {
                            // If the variance doesn't exist in the database (it's really odd), return.
                            return;
                        }

                        newAppointment.StartDateTime = start;
                        newAppointment.EndDateTime = end;
                    }
                }

                // The rest applies to new appointments and to matched variances alike, starting
                // with moving the appointment to the event's calendar.
                newAppointment.Owner = parentOwner;

                if (remoteEvent.IsActionEnabled)
                {
                    // An enabled remote action replaces any existing local action with a new one
                    // built from the row.
                    newAppointment.Action = new AppointmentAction();
                    newAppointment.Action.Type = remoteEvent.ActionType;
                    newAppointment.Action.Command = remoteEvent.ActionCommand;
                    newAppointment.Action.Parameters = remoteEvent.ActionParameters;
                    newAppointment.Action.Enabled = true;
                }
                else if (newAppointment.Action != null && newAppointment.Action.Enabled)
                {
                    // A disabled remote action only disables the local action and keeps its
                    // settings.
                    newAppointment.Action.Enabled = false;
                }

                newAppointment.AllDayEvent = remoteEvent.IsAllDay;
                // The remote description is stored as plain text converted from HTML.
                newAppointment.Description = Utilities.HtmlToPlainText(remoteEvent.Data.Description);

                if (remoteEvent.IsRecurringRoot)
                {
                    // Only recurring roots get a recurrence, built from the row and the normalized
                    // start and end.
                    UpdateLocalEventRecurrence(newAppointment, remoteEvent, start, end);
                }

                newAppointment.Subject = remoteEvent.Title;
                newAppointment.Location = remoteEvent.Location;

                // The remote alert reminder time should always be ignored given that the local host has its own settings.
                if (remoteEvent.Data.Reminder != null)
                {
                    if (remoteEvent.Data.Reminder.DesktopAlert != null && remoteEvent.Data.Reminder.DesktopAlert.Sharing != null)
                    {
                        // The desktop alert applies to this user when it is shown to everyone with
                        // no user list, when the ShowToUsers text contains the user name (a
                        // case-insensitive substring test), or when it is shown to the creator and
                        // the user is the creator.
                        if ((remoteEvent.Data.Reminder.DesktopAlert.Sharing.ShowToEveryone && remoteEvent.Data.Reminder.DesktopAlert.Sharing.ShowToUsers.Length == 0)
                            || remoteEvent.Data.Reminder.DesktopAlert.Sharing.ShowToUsers.ToLower().Contains(ProgramSettings.DatabaseUsername.ToLower())
                            || (remoteEvent.Data.Reminder.DesktopAlert.Sharing.ShowToCreator && remoteEvent.Data.Creator.ToLower() == ProgramSettings.DatabaseUsername.ToLower()))
                        {
                            newAppointment.Reminder.Enabled = true;
                            // Any matching alert enables the reminder and resets the next reminder
                            // time; the reminder is never disabled here.
                            ReminderChecker.ResetNextReminderTime();
                        }
                        else
                        {
                            // A desktop alert that does not apply to this user is removed from the
                            // event data before it is stored in the Tag below.
                            remoteEvent.Data.Reminder.DesktopAlert = null;
                        }
                    }

                    if (remoteEvent.Data.Reminder.Popup != null && remoteEvent.Data.Reminder.Popup.Sharing != null)
                    {
                        // The popup uses the same three visibility tests as the desktop alert,
                        // checked on its own sharing settings.
                        if ((remoteEvent.Data.Reminder.Popup.Sharing.ShowToEveryone && remoteEvent.Data.Reminder.Popup.Sharing.ShowToUsers.Length == 0)
                            || remoteEvent.Data.Reminder.Popup.Sharing.ShowToUsers.ToLower().Contains(ProgramSettings.DatabaseUsername.ToLower())
                            || (remoteEvent.Data.Reminder.Popup.Sharing.ShowToCreator && remoteEvent.Data.Creator.ToLower() == ProgramSettings.DatabaseUsername.ToLower()))
                        {
                            newAppointment.Reminder.Enabled = true;
                            ReminderChecker.ResetNextReminderTime();
                        }
                        else
                        {
                            // A popup that does not apply to this user is removed from the event
                            // data in the same way.
                            remoteEvent.Data.Reminder.Popup = null;
                        }
                    }
                }

                // The Tag is built after the reminder pruning, so it only keeps the alerts meant
                // for this user.
                newAppointment.Tag = new SerializableEventData(remoteEvent.Data);

                // The removed flag is copied from the row, so removed events that are not
                // recurring roots still exist locally, marked as removed.
                newAppointment.IsRemoved = remoteEvent.IsRemoved;

                // Appointments taken from an existing occurrence or variance are already in the
                // schedule and are not added again.
                if (!getExistingAppointmentBeforeReturn)
                {
                    if (batchEventsToAdd != null)
                    {
                        batchEventsToAdd.Add(newAppointment);
                    }
                    else
                    {
                        // The instance returned by Add is kept so that the appearance below is
                        // applied to the appointment actually in the schedule.
                        newAppointment = Utilities.CalendarInfo.Appointments.Add(newAppointment);
                    }
                }

                // With item appearances shared, a remote custom appearance replaces the local one,
                // and the old appearance is disposed first.
                if (ProgramSettings.ShareItemAppearances && remoteEvent.Data.CustomAppearance != null && newAppointment != null)
                {
                    if (newAppointment.Appearance != null)
                    {
                        newAppointment.Appearance.Dispose();
                        newAppointment.Appearance = null;
                    }

                    newAppointment.Appearance = Utilities.AppearanceFromAppearanceSettings(remoteEvent.Data.CustomAppearance);
                }
            }
        }

        /// <summary>
        /// Fetches the remote event row by id and hands it to the row-based update; a missing row
        /// is ignored.
        /// </summary>
        private void UpdateLocalEvent(string eventId, MySqlConnection connection, List<Appointment> batchEventsToAdd)
        {
            EventRow remoteEventRow = GetRemoteEvent(eventId, connection);

            if (remoteEventRow != null)
            {
                UpdateLocalEvent(remoteEventRow, connection, batchEventsToAdd);
            }
        }
    }
}
