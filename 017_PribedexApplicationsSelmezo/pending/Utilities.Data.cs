using System;
using System.Collections.Generic;
using Pribedex.Applications.Selmezo.Data;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// Helpers of the data layer: item and calendar data, reminders, text and time, appearances.
    /// </summary>
    public static partial class Utilities
    {
        #region Data layer

        private static UndoStack s_undoStack;
        private static int s_sortSuspendCount;

        /// <summary>
        /// Gets or sets the calendar information (calendars, events, tasks, notes) the program
        /// works on.
        /// </summary>
        public static Infragistics.Win.UltraWinSchedule.UltraCalendarInfo CalendarInfo { get; set; }

        /// <summary>
        /// Gets or sets the custom field manager.
        /// </summary>
        public static CustomFieldManager CustomFields { get; set; }

        /// <summary>
        /// Gets or sets the licence helper; the licence checks read it.
        /// </summary>
        public static Pribedex.Utilities.Licensing.LicenseUtil LicenseUtil { get; set; }

        /// <summary>
        /// Gets or sets the undo stack (created on first use).
        /// </summary>
        public static UndoStack UndoStack
        {
            get
            {
                if (s_undoStack == null)
                {
                    s_undoStack = new UndoStack();
                }
                return s_undoStack;
            }
            set { s_undoStack = value; }
        }

        /// <summary>
        /// Gets a value indicating whether sorting of the item lists is held back.
        /// </summary>
        public static bool IsSortSuspended
        {
            get { return s_sortSuspendCount > 0; }
        }

        /// <summary>
        /// Holds back sorting of the item lists while many items change; calls nest.
        /// </summary>
        public static void SuspendSort()
        {
            s_sortSuspendCount++;
        }

        /// <summary>
        /// Ends one <see cref="SuspendSort"/>.
        /// </summary>
        public static void ResumeSort()
        {
            if (s_sortSuspendCount > 0)
            {
                s_sortSuspendCount--;
            }
        }

        /// <summary>
        /// Gets the licence state. No key is made here: without a registered licence the copy is
        /// an unregistered one, in its trial while the trial days last.
        /// </summary>
        public static LicenseStatusEnum GetLicenseStatus()
        {
            if (LicenseUtil == null || LicenseUtil.TrialDayCount <= 0)
            {
                return LicenseStatusEnum.LICENSE_UNREGISTERED_NEW_INSTALL;
            }
            return LicenseStatusEnum.LICENSE_UNREGISTERED_ACTIVE_TRIAL;
        }

        /// <summary>
        /// Gets the program's version as text, e.g. "1.2.3".
        /// </summary>
        public static string GetCurrentVersionString()
        {
            Version v = typeof(Utilities).Assembly.GetName().Version;
            return v.Major + "." + v.Minor + "." + v.Build;
        }

        /// <summary>
        /// Gets the time stamp put on changed items: the current time in UTC.
        /// </summary>
        public static DateTime GetCurrentTimestamp()
        {
            return DateTime.UtcNow;
        }

        /// <summary>
        /// Gets the time stamp (UTC) of a local time.
        /// </summary>
        public static DateTime GetTimestampFromLocalTime(DateTime localTime)
        {
            return localTime.ToUniversalTime();
        }

        /// <summary>
        /// Waits the given number of milliseconds while the window keeps handling its messages.
        /// </summary>
        public static void Wait(int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                System.Windows.Forms.Application.DoEvents();
                System.Threading.Thread.Sleep(Math.Max(0, Math.Min(50, (int)(end - DateTime.Now).TotalMilliseconds)));
            }
        }

        #region Item data

        /// <summary>
        /// Gets the event data of an appointment, or null when it is no event.
        /// </summary>
        public static EventData GetEventData(Infragistics.Win.UltraWinSchedule.Appointment appointment)
        {
            SerializableEventData data = appointment == null ? null : appointment.Tag as SerializableEventData;
            return data == null ? null : data.Data;
        }

        /// <summary>
        /// Gets the task data of an appointment, or null when it is no task.
        /// </summary>
        public static TaskData GetTaskData(Infragistics.Win.UltraWinSchedule.Appointment appointment)
        {
            SerializableTaskData data = appointment == null ? null : appointment.Tag as SerializableTaskData;
            return data == null ? null : data.Data;
        }

        /// <summary>
        /// Gets the note data of an appointment, or null when it is no note.
        /// </summary>
        public static NoteData GetNoteData(Infragistics.Win.UltraWinSchedule.Appointment appointment)
        {
            SerializableNoteData data = appointment == null ? null : appointment.Tag as SerializableNoteData;
            return data == null ? null : data.Data;
        }

        /// <summary>
        /// Gets the data of an event calendar, or null when the owner is no event calendar.
        /// </summary>
        public static CalendarData GetCalendarData(Infragistics.Win.UltraWinSchedule.Owner calendar)
        {
            SerializableCalendarData data = calendar == null ? null : calendar.Tag as SerializableCalendarData;
            return data == null ? null : data.Data;
        }

        /// <summary>
        /// Gets the data of a task calendar, or null when the owner is no task calendar.
        /// </summary>
        public static TaskCalendarData GetTaskCalendarData(Infragistics.Win.UltraWinSchedule.Owner calendar)
        {
            SerializableTaskCalendarData data = calendar == null ? null : calendar.Tag as SerializableTaskCalendarData;
            return data == null ? null : data.Data;
        }

        /// <summary>
        /// Gets the data of a note calendar, or null when the owner is no note calendar.
        /// </summary>
        public static NoteCalendarData GetNoteCalendarData(Infragistics.Win.UltraWinSchedule.Owner calendar)
        {
            SerializableNoteCalendarData data = calendar == null ? null : calendar.Tag as SerializableNoteCalendarData;
            return data == null ? null : data.Data;
        }

        /// <summary>
        /// Gets the id of an event, task or note; an empty string when the appointment holds none.
        /// </summary>
        public static string GetItemId(Infragistics.Win.UltraWinSchedule.Appointment appointment)
        {
            EventData eventData = GetEventData(appointment);
            if (eventData != null)
            {
                return eventData.UID;
            }
            TaskData taskData = GetTaskData(appointment);
            if (taskData != null)
            {
                return taskData.UID;
            }
            NoteData noteData = GetNoteData(appointment);
            if (noteData != null)
            {
                return noteData.UID;
            }
            return "";
        }

        /// <summary>
        /// Gets the id of an event, task or note calendar; its key when it holds no data.
        /// </summary>
        public static string GetCalendarId(Infragistics.Win.UltraWinSchedule.Owner calendar)
        {
            if (calendar == null)
            {
                return "";
            }
            CalendarData calendarData = GetCalendarData(calendar);
            if (calendarData != null)
            {
                return calendarData.CalendarID;
            }
            TaskCalendarData taskCalendarData = GetTaskCalendarData(calendar);
            if (taskCalendarData != null)
            {
                return taskCalendarData.CalendarID;
            }
            NoteCalendarData noteCalendarData = GetNoteCalendarData(calendar);
            if (noteCalendarData != null)
            {
                return noteCalendarData.CalendarID;
            }
            return calendar.Key ?? "";
        }

        /// <summary>
        /// Finds the event, task or note with the given id in <see cref="CalendarInfo"/>.
        /// </summary>
        public static Infragistics.Win.UltraWinSchedule.Appointment GetAppointmentFromId(string id)
        {
            if (CalendarInfo == null || string.IsNullOrEmpty(id))
            {
                return null;
            }
            foreach (Infragistics.Win.UltraWinSchedule.Appointment appointment in CalendarInfo.Appointments)
            {
                if (GetItemId(appointment) == id)
                {
                    return appointment;
                }
            }
            return null;
        }

        /// <summary>
        /// Finds the calendar with the given id.
        /// </summary>
        public static Infragistics.Win.UltraWinSchedule.Owner GetCalendar(Infragistics.Win.UltraWinSchedule.UltraCalendarInfo calendarInfo, string calendarId)
        {
            if (calendarInfo == null || string.IsNullOrEmpty(calendarId))
            {
                return null;
            }
            foreach (Infragistics.Win.UltraWinSchedule.Owner owner in calendarInfo.Owners)
            {
                if (GetCalendarId(owner) == calendarId)
                {
                    return owner;
                }
            }
            return null;
        }

        /// <summary>
        /// Gets a calendar name not yet used in the calendar information: the name itself, or the
        /// name followed by " (2)", " (3)", ... The calendar <paramref name="except"/> is not
        /// counted.
        /// </summary>
        public static string GenerateUniqueCalendarName(Infragistics.Win.UltraWinSchedule.UltraCalendarInfo calendarInfo, string name, Infragistics.Win.UltraWinSchedule.Owner except = null)
        {
            string candidate = name;
            for (int i = 2; calendarInfo != null; i++)
            {
                bool used = false;
                foreach (Infragistics.Win.UltraWinSchedule.Owner owner in calendarInfo.Owners)
                {
                    if (owner != except && string.Equals(owner.Name, candidate, StringComparison.CurrentCultureIgnoreCase))
                    {
                        used = true;
                        break;
                    }
                }
                if (!used)
                {
                    break;
                }
                candidate = name + " (" + i + ")";
            }
            return candidate;
        }

        /// <summary>
        /// Removes a calendar and its items from the calendar information.
        /// </summary>
        public static void DeleteCalendar(Infragistics.Win.UltraWinSchedule.Owner calendar, Infragistics.Win.UltraWinSchedule.UltraCalendarInfo calendarInfo)
        {
            if (calendar == null || calendarInfo == null)
            {
                return;
            }
            List<Infragistics.Win.UltraWinSchedule.Appointment> items = new List<Infragistics.Win.UltraWinSchedule.Appointment>();
            foreach (Infragistics.Win.UltraWinSchedule.Appointment appointment in calendarInfo.Appointments)
            {
                if (appointment.Owner == calendar)
                {
                    items.Add(appointment);
                }
            }
            foreach (Infragistics.Win.UltraWinSchedule.Appointment appointment in items)
            {
                calendarInfo.Appointments.Remove(appointment);
            }
            calendarInfo.Owners.Remove(calendar);
        }

        /// <summary>
        /// Removes an event, task or note from the calendar information.
        /// </summary>
        public static void DeleteAppointment(Infragistics.Win.UltraWinSchedule.Appointment appointment, Infragistics.Win.UltraWinSchedule.UltraCalendarInfo calendarInfo)
        {
            if (appointment != null && calendarInfo != null)
            {
                calendarInfo.Appointments.Remove(appointment);
            }
        }

        /// <summary>
        /// Gets the number of events (not tasks or notes) in <see cref="CalendarInfo"/>.
        /// </summary>
        public static int GetTotalNumberOfEvents()
        {
            int count = 0;
            if (CalendarInfo != null)
            {
                foreach (Infragistics.Win.UltraWinSchedule.Appointment appointment in CalendarInfo.Appointments)
                {
                    if (appointment.Tag is SerializableEventData)
                    {
                        count++;
                    }
                }
            }
            return count;
        }

        /// <summary>
        /// Makes the event data of an appointment: the data it holds (stamped with the current
        /// time), or new data with a new id.
        /// </summary>
        public static EventData CreateEventData(Infragistics.Win.UltraWinSchedule.Appointment appointment)
        {
            EventData data = CreateEventDataWithoutTimestamp(appointment);
            data.TimeStampTicks = GetCurrentTimestamp().Ticks;
            return data;
        }

        /// <summary>
        /// Makes the event data of an appointment without changing its time stamp.
        /// </summary>
        public static EventData CreateEventDataWithoutTimestamp(Infragistics.Win.UltraWinSchedule.Appointment appointment)
        {
            EventData data = GetEventData(appointment);
            if (data == null)
            {
                data = new EventData();
                data.UID = Guid.NewGuid().ToString();
                data.Creator = Environment.UserName;
            }
            return data;
        }

        /// <summary>
        /// Compares two event data records field by field (by their saved form).
        /// </summary>
        public static bool EventDataIsDifferent(EventData a, EventData b)
        {
            return EventDataToString(a) != EventDataToString(b);
        }

        /// <summary>
        /// Writes event data as text (Base64 of its protobuf form), as kept in the database.
        /// </summary>
        public static string EventDataToString(EventData data)
        {
            return ProtoToString(data);
        }

        /// <summary>
        /// Reads event data written by <see cref="EventDataToString"/>; null when unreadable.
        /// </summary>
        public static EventData EventDataFromString(string text)
        {
            return ProtoFromString<EventData>(text);
        }

        /// <summary>
        /// Writes calendar data as text (Base64 of its protobuf form).
        /// </summary>
        public static string EventCalendarDataToString(CalendarData data)
        {
            return ProtoToString(data);
        }

        /// <summary>
        /// Reads calendar data written by <see cref="EventCalendarDataToString"/>; null when
        /// unreadable.
        /// </summary>
        public static CalendarData EventCalendarDataFromString(string text)
        {
            return ProtoFromString<CalendarData>(text);
        }

        /// <summary>
        /// Writes appearance data as text (Base64 of its protobuf form).
        /// </summary>
        public static string AppearanceDataToString(AppearanceData data)
        {
            return ProtoToString(data);
        }

        /// <summary>
        /// Reads appearance data written by <see cref="AppearanceDataToString"/>; null when
        /// unreadable.
        /// </summary>
        public static AppearanceData AppearanceDataFromString(string text)
        {
            return ProtoFromString<AppearanceData>(text);
        }

        private static string ProtoToString<T>(T data) where T : class
        {
            if (data == null)
            {
                return "";
            }
            using (System.IO.MemoryStream stream = new System.IO.MemoryStream())
            {
                ProtoBuf.Serializer.Serialize(stream, data);
                return Convert.ToBase64String(stream.ToArray());
            }
        }

        private static T ProtoFromString<T>(string text) where T : class
        {
            if (string.IsNullOrEmpty(text))
            {
                return null;
            }
            try
            {
                using (System.IO.MemoryStream stream = new System.IO.MemoryStream(Convert.FromBase64String(text)))
                {
                    return ProtoBuf.Serializer.Deserialize<T>(stream);
                }
            }
            catch (FormatException)
            {
                return null;
            }
            catch (ProtoBuf.ProtoException)
            {
                return null;
            }
        }

        /// <summary>
        /// Joins category names into one string, separated by commas.
        /// </summary>
        public static string CategoriesToString(List<string> categories)
        {
            return categories == null ? "" : string.Join(", ", categories);
        }

        /// <summary>
        /// Splits a string of category names written by <see cref="CategoriesToString"/> (commas
        /// or semicolons) into the names.
        /// </summary>
        public static List<string> CategoryNamesFromString(string categories)
        {
            List<string> names = new List<string>();
            if (!string.IsNullOrEmpty(categories))
            {
                foreach (string part in categories.Split(new char[] { ',', ';' }))
                {
                    string name = part.Trim();
                    if (name.Length > 0 && !names.Contains(name))
                    {
                        names.Add(name);
                    }
                }
            }
            return names;
        }

        /// <summary>
        /// Gets a value indicating whether a creator name is the given user (case ignored).
        /// </summary>
        public static bool IsCurrentUser(string creator, string userName)
        {
            return string.Equals(creator ?? "", userName ?? "", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Gets the name the current user has for a calendar: the database user name for a
        /// calendar shared on the database server, else the Windows user name.
        /// </summary>
        public static string GetCurrentUsername(Infragistics.Win.UltraWinSchedule.Owner calendar)
        {
            CalendarData data = GetCalendarData(calendar);
            if (data != null && data.Sharing != null && !string.IsNullOrEmpty(ProgramSettings.DatabaseUsername))
            {
                return ProgramSettings.DatabaseUsername;
            }
            return Environment.UserName;
        }

        #endregion

        #region Reminders

        private static ReminderStatus FindStatus(List<ReminderStatus> statusList, string userName)
        {
            if (statusList != null)
            {
                foreach (ReminderStatus status in statusList)
                {
                    if (IsCurrentUser(status.UserName, userName))
                    {
                        return status;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Gets a user's state of the first (index 0) or second (index 1) popup reminder.
        /// </summary>
        public static ReminderStatus GetPopupReminderStatus(ReminderSettings reminder, int index, string userName)
        {
            if (reminder == null)
            {
                return null;
            }
            PopupReminderSettings popup = index == 0 ? reminder.Popup : reminder.Popup2;
            return popup == null ? null : FindStatus(popup.Status, userName);
        }

        /// <summary>
        /// Gets a user's state of the first (index 0) or second (index 1) desktop alert.
        /// </summary>
        public static ReminderStatus GetDesktopAlertStatus(ReminderSettings reminder, int index, string userName)
        {
            if (reminder == null)
            {
                return null;
            }
            DesktopAlertSettings alert = index == 0 ? reminder.DesktopAlert : reminder.DesktopAlert2;
            return alert == null ? null : FindStatus(alert.Status, userName);
        }

        /// <summary>
        /// Gets a value indicating whether the user dismissed the popup reminder.
        /// </summary>
        public static bool IsPopupReminderDismissed(ReminderSettings reminder, int index, string userName)
        {
            ReminderStatus status = GetPopupReminderStatus(reminder, index, userName);
            return status != null && status.Dismissed;
        }

        /// <summary>
        /// Gets a value indicating whether the user dismissed the desktop alert.
        /// </summary>
        public static bool IsDesktopAlertDismissed(ReminderSettings reminder, int index, string userName)
        {
            ReminderStatus status = GetDesktopAlertStatus(reminder, index, userName);
            return status != null && status.Dismissed;
        }

        /// <summary>
        /// Gets a value indicating whether the user snoozed the popup reminder.
        /// </summary>
        public static bool IsPopupReminderSnoozed(ReminderSettings reminder, int index, string userName)
        {
            ReminderStatus status = GetPopupReminderStatus(reminder, index, userName);
            return status != null && !status.Dismissed && status.SnoozeInfo != null;
        }

        /// <summary>
        /// Gets a value indicating whether the user snoozed the desktop alert.
        /// </summary>
        public static bool IsDesktopAlertSnoozed(ReminderSettings reminder, int index, string userName)
        {
            ReminderStatus status = GetDesktopAlertStatus(reminder, index, userName);
            return status != null && !status.Dismissed && status.SnoozeInfo != null;
        }

        /// <summary>
        /// Gets when a snooze ends: the time snoozed plus the interval.
        /// </summary>
        /// <returns>False when the snooze has no length.</returns>
        public static bool GetSnoozedUntil(Infragistics.Win.UltraWinSchedule.Appointment appointment, DateTime timeSnoozed, int interval, SnoozeInfoData.SnoozeIntervalUnits units, ref DateTime snoozedUntil)
        {
            if (interval <= 0)
            {
                return false;
            }
            switch (units)
            {
                case SnoozeInfoData.SnoozeIntervalUnits.Hours:
                    snoozedUntil = timeSnoozed.AddHours(interval);
                    break;
                case SnoozeInfoData.SnoozeIntervalUnits.Days:
                    snoozedUntil = timeSnoozed.AddDays(interval);
                    break;
                case SnoozeInfoData.SnoozeIntervalUnits.Weeks:
                    snoozedUntil = timeSnoozed.AddDays(7 * interval);
                    break;
                default:
                    snoozedUntil = timeSnoozed.AddMinutes(interval);
                    break;
            }
            return true;
        }

        /// <summary>
        /// Gets a value indicating whether an event or task has any reminder set.
        /// </summary>
        public static bool IsReminderEnabled(Infragistics.Win.UltraWinSchedule.Appointment appointment)
        {
            ReminderSettings reminder = null;
            EventData eventData = GetEventData(appointment);
            if (eventData != null)
            {
                reminder = eventData.Reminder;
            }
            else
            {
                TaskData taskData = GetTaskData(appointment);
                if (taskData != null)
                {
                    reminder = taskData.Reminder;
                }
            }
            return reminder != null &&
                (reminder.Popup != null || reminder.Popup2 != null || reminder.DesktopAlert != null || reminder.DesktopAlert2 != null ||
                 reminder.Email != null || reminder.TextMessage != null || reminder.Voice != null);
        }

        /// <summary>
        /// Gets the time of the first popup reminder or desktop alert of an event: its start less
        /// the "show reminder when" time.
        /// </summary>
        /// <returns>False when the event has no such reminder.</returns>
        public static bool GetNextReminderTime(Infragistics.Win.UltraWinSchedule.Appointment appointment, ref DateTime reminderTime)
        {
            EventData data = GetEventData(appointment);
            if (data == null || data.Reminder == null)
            {
                return false;
            }
            string when = data.Reminder.Popup != null ? data.Reminder.Popup.ShowReminderWhen :
                data.Reminder.DesktopAlert != null ? data.Reminder.DesktopAlert.ShowReminderWhen : null;
            TimeSpan before = TimeSpan.Zero;
            if (when == null || !StringToTimespan(appointment.StartDateTime, when, ref before))
            {
                return false;
            }
            reminderTime = appointment.StartDateTime - before;
            return true;
        }

        #endregion

        #region Text and time

        /// <summary>
        /// Reads a length of time such as "15 minutes", "1 hour", "2 days", "1 week", "3 months",
        /// "1 year" or "0 minutes" (a number alone is minutes). Months and years are counted from
        /// <paramref name="from"/>.
        /// </summary>
        /// <returns>False when the text is not a length of time.</returns>
        public static bool StringToTimespan(DateTime from, string text, ref TimeSpan result)
        {
            return StringToTimespan(from, text, ref result, false);
        }

        /// <summary>
        /// Reads a length of time; see <see cref="StringToTimespan(DateTime, string, ref TimeSpan)"/>.
        /// </summary>
        /// <param name="allowZero">False to refuse a zero length.</param>
        public static bool StringToTimespan(DateTime from, string text, ref TimeSpan result, bool allowZero)
        {
            if (string.IsNullOrWhiteSpace(text))
            {
                return false;
            }
            string[] parts = text.Trim().Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            double amount;
            if (!double.TryParse(parts[0], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.CurrentCulture, out amount) &&
                !double.TryParse(parts[0], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out amount))
            {
                return false;
            }
            string unit = parts.Length > 1 ? parts[1].ToLowerInvariant() : "minutes";
            TimeSpan span;
            if (unit.StartsWith("min")) span = TimeSpan.FromMinutes(amount);
            else if (unit.StartsWith("h")) span = TimeSpan.FromHours(amount);
            else if (unit.StartsWith("d")) span = TimeSpan.FromDays(amount);
            else if (unit.StartsWith("w")) span = TimeSpan.FromDays(7 * amount);
            else if (unit.StartsWith("mo")) span = from.AddMonths((int)amount) - from;
            else if (unit.StartsWith("y")) span = from.AddYears((int)amount) - from;
            else if (unit.StartsWith("s")) span = TimeSpan.FromSeconds(amount);
            else return false;
            if (span < TimeSpan.Zero || (span == TimeSpan.Zero && !allowZero && amount != 0))
            {
                return false;
            }
            result = span;
            return true;
        }

        /// <summary>
        /// Writes a length of time in the largest whole unit, e.g. "15 minutes", "1 hour",
        /// "2 days", "1 week".
        /// </summary>
        /// <param name="span">The length of time.</param>
        /// <param name="abbreviate">True for short units ("15 min", "1 hr").</param>
        public static string TimeSpanToString(TimeSpan span, bool abbreviate)
        {
            long minutes = (long)Math.Round(Math.Abs(span.TotalMinutes));
            if (minutes != 0 && minutes % (7 * 24 * 60) == 0) return Plural(minutes / (7 * 24 * 60), abbreviate ? "wk" : "week");
            if (minutes != 0 && minutes % (24 * 60) == 0) return Plural(minutes / (24 * 60), abbreviate ? "day" : "day");
            if (minutes != 0 && minutes % 60 == 0) return Plural(minutes / 60, abbreviate ? "hr" : "hour");
            return Plural(minutes, abbreviate ? "min" : "minute");
        }

        /// <summary>
        /// Writes a length of time rounded to its largest unit, e.g. "about 3 hours" is "3 hours".
        /// </summary>
        public static string TimeSpanToRoundedString(TimeSpan span)
        {
            span = span.Duration();
            if (span.TotalDays >= 7) return Plural((long)Math.Round(span.TotalDays / 7), "week");
            if (span.TotalDays >= 1) return Plural((long)Math.Round(span.TotalDays), "day");
            if (span.TotalHours >= 1) return Plural((long)Math.Round(span.TotalHours), "hour");
            return Plural((long)Math.Round(span.TotalMinutes), "minute");
        }

        private static string Plural(long n, string unit)
        {
            return n + " " + unit + (n == 1 ? "" : "s");
        }

        /// <summary>
        /// Writes a time of day in the short time format.
        /// </summary>
        public static string GetShortTimeString(DateTime time)
        {
            return time.ToShortTimeString();
        }

        /// <summary>
        /// Writes a date, and its time unless <paramref name="dateOnly"/>.
        /// </summary>
        /// <param name="dateTime">The date and time.</param>
        /// <param name="dateOnly">True to leave the time out.</param>
        /// <param name="longDate">True for the long date format.</param>
        public static string GetFormattedDateTimeString(DateTime dateTime, bool dateOnly, bool longDate)
        {
            string date = longDate ? dateTime.ToLongDateString() : dateTime.ToShortDateString();
            return dateOnly ? date : date + " " + GetShortTimeString(dateTime);
        }

        /// <summary>
        /// Reads yes/no text: "true", "yes", "y", "1", "x" and "on" are true.
        /// </summary>
        public static bool StringToBoolean(string text)
        {
            string t = (text ?? "").Trim().ToLowerInvariant();
            return t == "true" || t == "yes" || t == "y" || t == "1" || t == "x" || t == "on";
        }

        /// <summary>
        /// Reads a colour given by name ("Red"), as "#RRGGBB" or as "R,G,B".
        /// </summary>
        /// <returns>False when the text is no colour.</returns>
        public static bool StringToColor(string text, ref System.Drawing.Color color)
        {
            string t = (text ?? "").Trim();
            if (t.Length == 0)
            {
                return false;
            }
            try
            {
                string[] rgb = t.Split(',');
                if (rgb.Length == 3)
                {
                    color = System.Drawing.Color.FromArgb(int.Parse(rgb[0].Trim()), int.Parse(rgb[1].Trim()), int.Parse(rgb[2].Trim()));
                    return true;
                }
                System.Drawing.Color c = System.Drawing.ColorTranslator.FromHtml(t);
                if (c.IsEmpty || (c.A == 0 && !c.IsKnownColor))
                {
                    return false;
                }
                color = c;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Reads a date and a time of day into one date and time.
        /// </summary>
        /// <param name="date">The date text.</param>
        /// <param name="time">The time text; empty for midnight.</param>
        /// <param name="result">The date and time read.</param>
        /// <param name="allowEmptyTime">Unused distinction kept by the callers.</param>
        /// <returns>False when either cannot be read.</returns>
        public static bool StringToDateTime(string date, string time, ref DateTime result, bool allowEmptyTime = true)
        {
            DateTime d;
            if (!DateTime.TryParse(date, out d))
            {
                return false;
            }
            TimeSpan t = TimeSpan.Zero;
            if (!string.IsNullOrWhiteSpace(time) && !StringToTimeOfDay(time, ref t, false))
            {
                return false;
            }
            result = d.Date + t;
            return true;
        }

        /// <summary>
        /// Reads a time of day such as "9:30", "9:30 PM" or "21:30".
        /// </summary>
        /// <param name="text">The text.</param>
        /// <param name="result">The time after midnight.</param>
        /// <param name="allowMidnightEnd">True to read "24:00" as the end of the day.</param>
        public static bool StringToTimeOfDay(string text, ref TimeSpan result, bool allowMidnightEnd)
        {
            string t = (text ?? "").Trim();
            if (allowMidnightEnd && t == "24:00")
            {
                result = TimeSpan.FromDays(1);
                return true;
            }
            DateTime parsed;
            if (DateTime.TryParse("2000-01-01 " + t, System.Globalization.CultureInfo.CurrentCulture, System.Globalization.DateTimeStyles.None, out parsed) ||
                DateTime.TryParse("2000-01-01 " + t, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out parsed))
            {
                result = parsed.TimeOfDay;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Gets the date with the time of day read from text (midnight when unreadable).
        /// </summary>
        public static DateTime GetDateTime(DateTime date, string time)
        {
            TimeSpan t = TimeSpan.Zero;
            StringToTimeOfDay(time, ref t, true);
            return date.Date + t;
        }

        /// <summary>
        /// Gets a value indicating whether text is a well-formed e-mail address.
        /// </summary>
        public static bool IsValidEmailAddress(string address)
        {
            return !string.IsNullOrEmpty(address) &&
                System.Text.RegularExpressions.Regex.IsMatch(address.Trim(), @"^[^@\s]+@[^@\s]+\.[^@\s]+$");
        }

        /// <summary>
        /// Turns HTML into plain text: line breaks for breaks and block ends, tags dropped,
        /// entities decoded. Text without tags comes back as it is.
        /// </summary>
        public static string HtmlToPlainText(string html)
        {
            if (string.IsNullOrEmpty(html) || html.IndexOf('<') < 0)
            {
                return html ?? "";
            }
            string text = System.Text.RegularExpressions.Regex.Replace(html, @"<(script|style|head)[^>]*>.*?</\1>", "",
                System.Text.RegularExpressions.RegexOptions.Singleline | System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            text = System.Text.RegularExpressions.Regex.Replace(text, @"<br\s*/?>|</p>|</div>|</li>|</tr>", "\r\n",
                System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            text = System.Text.RegularExpressions.Regex.Replace(text, @"<[^>]*>", "");
            return System.Net.WebUtility.HtmlDecode(text).Trim();
        }

        /// <summary>
        /// Makes a web request with the given method, content type and body.
        /// </summary>
        public static System.Net.HttpWebRequest CreateWebRequest(string url, string method, string contentType, string body)
        {
            System.Net.HttpWebRequest request = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(url);
            request.Method = method;
            request.ContentType = contentType;
            if (!string.IsNullOrEmpty(body))
            {
                byte[] bytes = System.Text.Encoding.UTF8.GetBytes(body);
                request.ContentLength = bytes.Length;
                using (System.IO.Stream stream = request.GetRequestStream())
                {
                    stream.Write(bytes, 0, bytes.Length);
                }
            }
            return request;
        }

        /// <summary>
        /// Gets a value indicating whether the ranges [a1, a2] and [b1, b2] overlap.
        /// </summary>
        public static bool SegmentsIntersect(int a1, int a2, int b1, int b2)
        {
            return Math.Max(a1, b1) <= Math.Min(a2, b2);
        }

        /// <summary>
        /// Makes a colour lighter (factor above 1) or darker (below 1).
        /// </summary>
        public static System.Drawing.Color AdjustBrightness(System.Drawing.Color color, float factor)
        {
            Func<int, int> f = c => Math.Max(0, Math.Min(255, factor <= 1 ? (int)(c * factor) : (int)(c + (255 - c) * (factor - 1))));
            return System.Drawing.Color.FromArgb(color.A, f(color.R), f(color.G), f(color.B));
        }

        #endregion

        #region Appearances

        /// <summary>
        /// Makes a control-library appearance from a saved appearance; null gives an empty one.
        /// </summary>
        public static Infragistics.Win.Appearance AppearanceFromAppearanceSettings(AppearanceData data)
        {
            Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
            if (data == null)
            {
                return appearance;
            }
            appearance.BackColor = System.Drawing.Color.FromArgb(data.BackColorArgb1);
            appearance.BackColor2 = System.Drawing.Color.FromArgb(data.BackColorArgb2);
            appearance.BackGradientStyle = (Infragistics.Win.GradientStyle)data.BackGradientStyle;
            appearance.ForeColor = System.Drawing.Color.FromArgb(data.FontColorArgb);
            if (!string.IsNullOrEmpty(data.FontName))
            {
                appearance.FontData.Name = data.FontName;
            }
            if (data.FontSize > 0)
            {
                appearance.FontData.SizeInPoints = data.FontSize;
            }
            appearance.FontData.Bold = data.Bold ? Infragistics.Win.DefaultableBoolean.True : Infragistics.Win.DefaultableBoolean.False;
            appearance.FontData.Italic = data.Italic ? Infragistics.Win.DefaultableBoolean.True : Infragistics.Win.DefaultableBoolean.False;
            appearance.FontData.Underline = data.Underline ? Infragistics.Win.DefaultableBoolean.True : Infragistics.Win.DefaultableBoolean.False;
            switch (data.TextAlign)
            {
                case TextAlignment.Center:
                    appearance.TextHAlign = Infragistics.Win.HAlign.Center;
                    break;
                case TextAlignment.Right:
                    appearance.TextHAlign = Infragistics.Win.HAlign.Right;
                    break;
                default:
                    appearance.TextHAlign = Infragistics.Win.HAlign.Left;
                    break;
            }
            return appearance;
        }

        /// <summary>
        /// Makes a saved appearance from a control-library appearance; null gives null.
        /// </summary>
        public static AppearanceData AppearanceSettingsFromAppearance(Infragistics.Win.AppearanceBase appearance)
        {
            if (appearance == null)
            {
                return null;
            }
            AppearanceData data = new AppearanceData();
            data.BackColorArgb1 = appearance.BackColor.ToArgb();
            data.BackColorArgb2 = appearance.BackColor2.ToArgb();
            data.BackGradientStyle = (int)appearance.BackGradientStyle;
            data.FontColorArgb = appearance.ForeColor.ToArgb();
            data.FontName = appearance.FontData.Name ?? "";
            data.FontSize = (int)appearance.FontData.SizeInPoints;
            data.Bold = appearance.FontData.Bold == Infragistics.Win.DefaultableBoolean.True;
            data.Italic = appearance.FontData.Italic == Infragistics.Win.DefaultableBoolean.True;
            data.Underline = appearance.FontData.Underline == Infragistics.Win.DefaultableBoolean.True;
            data.TextAlign = appearance.TextHAlign == Infragistics.Win.HAlign.Center ? TextAlignment.Center :
                appearance.TextHAlign == Infragistics.Win.HAlign.Right ? TextAlignment.Right : TextAlignment.Left;
            return data;
        }

        /// <summary>
        /// Gets a value indicating whether two saved appearances differ (null differs from any
        /// appearance but another null).
        /// </summary>
        public static bool AppearancesAreDifferent(AppearanceData a, AppearanceData b)
        {
            if (a == null || b == null)
            {
                return !(a == null && b == null);
            }
            return a.BackColorArgb1 != b.BackColorArgb1 || a.BackColorArgb2 != b.BackColorArgb2 ||
                a.BackGradientStyle != b.BackGradientStyle || a.FontColorArgb != b.FontColorArgb ||
                (a.FontName ?? "") != (b.FontName ?? "") || a.FontSize != b.FontSize ||
                a.Bold != b.Bold || a.Italic != b.Italic || a.Underline != b.Underline || a.TextAlign != b.TextAlign;
        }

        /// <summary>
        /// Gets a value indicating whether two control-library appearances differ in the parts a
        /// saved appearance keeps.
        /// </summary>
        public static bool AppearancesAreDifferent(Infragistics.Win.AppearanceBase a, Infragistics.Win.AppearanceBase b)
        {
            return AppearancesAreDifferent(AppearanceSettingsFromAppearance(a), AppearanceSettingsFromAppearance(b));
        }

        #endregion

        #region Recurrence and items

        /// <summary>
        /// Gets the start of an event, or of a task (its start date and time).
        /// </summary>
        public static DateTime GetAppointmentStartTime(Infragistics.Win.UltraWinSchedule.Appointment appointment)
        {
            return appointment.AllDayEvent ? appointment.StartDateTime.Date : appointment.StartDateTime;
        }

        /// <summary>
        /// Gets the end of an event or task; an all-day item ends at the end of its last day.
        /// </summary>
        public static DateTime GetAppointmentEndTime(Infragistics.Win.UltraWinSchedule.Appointment appointment)
        {
            if (appointment.AllDayEvent)
            {
                DateTime end = appointment.EndDateTime;
                return end.TimeOfDay == TimeSpan.Zero && end > appointment.StartDateTime ? end : end.Date.AddDays(1);
            }
            return appointment.EndDateTime;
        }

        /// <summary>
        /// Gets the number of an occurrence of a recurring event in its series, written as the
        /// occurrence-number setting says ("#3", "3rd", "3"); empty for a single event or when
        /// the event does not show occurrence numbers.
        /// </summary>
        public static string GetOccurrenceString(Infragistics.Win.UltraWinSchedule.Appointment appointment)
        {
            EventData data = GetEventData(appointment);
            if (data == null || !data.ShowOccurrenceNumber || appointment.RecurringAppointmentRoot == null)
            {
                return "";
            }
            Infragistics.Win.UltraWinSchedule.Appointment root = appointment.RecurringAppointmentRoot;
            int number = data.StartOccurrenceNumber;
            // Occurrences are counted day by day from the start of the series up to this one.
            DateTime? date = root.Recurrence.GetDateOfNextOccurrence(root.StartDateTime.Date);
            for (int guard = 0; date.HasValue && date.Value.Date <= appointment.StartDateTime.Date && guard < 100000; guard++)
            {
                number++;
                date = root.Recurrence.GetDateOfNextOccurrence(date.Value.Date.AddDays(1));
            }
            switch (ProgramSettings.OccurrenceNumberFormat)
            {
                case OccurrenceNumberFormat.ENGLISH:
                    string suffix = (number % 100 >= 11 && number % 100 <= 13) ? "th" :
                        number % 10 == 1 ? "st" : number % 10 == 2 ? "nd" : number % 10 == 3 ? "rd" : "th";
                    return number + suffix;
                case OccurrenceNumberFormat.NUMBER_ONLY:
                case OccurrenceNumberFormat.NUMBER_LIST:
                    return number.ToString();
                default:
                    return "#" + number;
            }
        }

        /// <summary>
        /// Gets a value indicating whether a task is past its due date and not completed.
        /// </summary>
        public static bool IsTaskOverdue(Infragistics.Win.UltraWinSchedule.Appointment task)
        {
            TaskData data = GetTaskData(task);
            if (data == null || data.Completed || data.EndDateType == TaskData.DateType.None || data.EndDateType == TaskData.DateType.NoDate)
            {
                return false;
            }
            return GetAppointmentEndTime(task) < DateTime.Now;
        }

        /// <summary>
        /// Describes how a task repeats, e.g. "Repeats every 2 weeks after completion"; empty
        /// when it does not repeat.
        /// </summary>
        public static string GetTaskRepeatDescription(TaskData data)
        {
            if (data == null || data.Repeat == null || data.Repeat.RepeatValue <= 0)
            {
                return "";
            }
            string unit = data.Repeat.RepeatType.ToString().ToLowerInvariant();
            if (data.Repeat.RepeatValue == 1)
            {
                unit = unit.TrimEnd('s');
            }
            return "Repeats every " + (data.Repeat.RepeatValue == 1 ? "" : data.Repeat.RepeatValue + " ") + unit +
                (data.Repeat.CalculateUsingCompletionDate ? " after completion" : "");
        }

        /// <summary>
        /// Turns the week days of an imported rule into the calendar's days-of-week flags.
        /// </summary>
        public static Infragistics.Win.UltraWinSchedule.RecurrencePatternDaysOfWeek ToPatternDaysOfWeek(IList<DDay.iCal.IWeekDay> days)
        {
            Infragistics.Win.UltraWinSchedule.RecurrencePatternDaysOfWeek result = Infragistics.Win.UltraWinSchedule.RecurrencePatternDaysOfWeek.None;
            if (days != null)
            {
                foreach (DDay.iCal.IWeekDay day in days)
                {
                    result |= ConvertDayOfWeek(day.DayOfWeek);
                }
            }
            return result;
        }

        /// <summary>
        /// Gets the days-of-week flag of a date's week day.
        /// </summary>
        public static Infragistics.Win.UltraWinSchedule.RecurrencePatternDaysOfWeek ConvertDateToPatternDayOfWeek(DateTime date)
        {
            return ConvertDayOfWeek(date.DayOfWeek);
        }

        private static Infragistics.Win.UltraWinSchedule.RecurrencePatternDaysOfWeek ConvertDayOfWeek(DayOfWeek day)
        {
            switch (day)
            {
                case DayOfWeek.Sunday: return Infragistics.Win.UltraWinSchedule.RecurrencePatternDaysOfWeek.Sunday;
                case DayOfWeek.Monday: return Infragistics.Win.UltraWinSchedule.RecurrencePatternDaysOfWeek.Monday;
                case DayOfWeek.Tuesday: return Infragistics.Win.UltraWinSchedule.RecurrencePatternDaysOfWeek.Tuesday;
                case DayOfWeek.Wednesday: return Infragistics.Win.UltraWinSchedule.RecurrencePatternDaysOfWeek.Wednesday;
                case DayOfWeek.Thursday: return Infragistics.Win.UltraWinSchedule.RecurrencePatternDaysOfWeek.Thursday;
                case DayOfWeek.Friday: return Infragistics.Win.UltraWinSchedule.RecurrencePatternDaysOfWeek.Friday;
                default: return Infragistics.Win.UltraWinSchedule.RecurrencePatternDaysOfWeek.Saturday;
            }
        }

        /// <summary>
        /// Turns the occurrence number of an imported rule (1st to 4th, last) into the calendar's
        /// occurrence of a day in a month; a fifth occurrence is taken as the last.
        /// </summary>
        public static Infragistics.Win.UltraWinSchedule.RecurrencePatternOccurrenceOfDayInMonth ToRecurrencePatternOccurrenceOfDayInMonth(DDay.iCal.FrequencyOccurrence occurrence)
        {
            switch (occurrence)
            {
                case DDay.iCal.FrequencyOccurrence.First: return Infragistics.Win.UltraWinSchedule.RecurrencePatternOccurrenceOfDayInMonth.First;
                case DDay.iCal.FrequencyOccurrence.Second: return Infragistics.Win.UltraWinSchedule.RecurrencePatternOccurrenceOfDayInMonth.Second;
                case DDay.iCal.FrequencyOccurrence.Third: return Infragistics.Win.UltraWinSchedule.RecurrencePatternOccurrenceOfDayInMonth.Third;
                case DDay.iCal.FrequencyOccurrence.Fourth: return Infragistics.Win.UltraWinSchedule.RecurrencePatternOccurrenceOfDayInMonth.Fourth;
                default: return Infragistics.Win.UltraWinSchedule.RecurrencePatternOccurrenceOfDayInMonth.Last;
            }
        }

        #endregion

        #region Accounts and files

        /// <summary>
        /// Gets the user name and (decrypted) password of the e-mail account in the settings.
        /// </summary>
        public static void GetEmailCredentials(ref string username, ref string password)
        {
            username = ProgramSettings.EmailUsername;
            password = Pribedex.Utilities.Licensing.Encryption.EncryptDecrypt(ProgramSettings.EmailEncryptedPassword,
                LicenseUtil == null ? "" : LicenseUtil.SystemKey, false);
        }

        /// <summary>
        /// Gets the user name and (decrypted) password of the text and voice message service
        /// account in the settings.
        /// </summary>
        public static void GetSmsVoiceServiceCredentials(ref string username, ref string password)
        {
            username = ProgramSettings.SMSUsername;
            password = Pribedex.Utilities.Licensing.Encryption.EncryptDecrypt(ProgramSettings.SMSEncryptedPassword,
                LicenseUtil == null ? "" : LicenseUtil.SystemKey, false);
        }

        /// <summary>
        /// Reads a CSV file (first line: column names) into a table of text columns. Quoted
        /// fields may hold commas, doubled quotes and line breaks.
        /// </summary>
        public static System.Data.DataTable ParseCsvFile(string fileName)
        {
            System.Data.DataTable table = new System.Data.DataTable(System.IO.Path.GetFileNameWithoutExtension(fileName));
            List<List<string>> rows = ParseCsv(System.IO.File.ReadAllText(fileName));
            if (rows.Count == 0)
            {
                return table;
            }
            foreach (string name in rows[0])
            {
                string column = name.Trim();
                string unique = column;
                for (int i = 2; table.Columns.Contains(unique); i++)
                {
                    unique = column + " " + i;
                }
                table.Columns.Add(unique, typeof(string));
            }
            for (int r = 1; r < rows.Count; r++)
            {
                if (rows[r].Count == 1 && rows[r][0].Length == 0)
                {
                    continue;
                }
                System.Data.DataRow row = table.NewRow();
                for (int c = 0; c < table.Columns.Count; c++)
                {
                    row[c] = c < rows[r].Count ? rows[r][c] : "";
                }
                table.Rows.Add(row);
            }
            return table;
        }

        private static List<List<string>> ParseCsv(string text)
        {
            List<List<string>> rows = new List<List<string>>();
            List<string> row = new List<string>();
            System.Text.StringBuilder field = new System.Text.StringBuilder();
            bool quoted = false;
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (quoted)
                {
                    if (c == '"' && i + 1 < text.Length && text[i + 1] == '"')
                    {
                        field.Append('"');
                        i++;
                    }
                    else if (c == '"')
                    {
                        quoted = false;
                    }
                    else
                    {
                        field.Append(c);
                    }
                }
                else if (c == '"')
                {
                    quoted = true;
                }
                else if (c == ',')
                {
                    row.Add(field.ToString());
                    field.Clear();
                }
                else if (c == '\r' || c == '\n')
                {
                    if (c == '\r' && i + 1 < text.Length && text[i + 1] == '\n')
                    {
                        i++;
                    }
                    row.Add(field.ToString());
                    field.Clear();
                    rows.Add(row);
                    row = new List<string>();
                }
                else
                {
                    field.Append(c);
                }
            }
            if (field.Length > 0 || row.Count > 0)
            {
                row.Add(field.ToString());
                rows.Add(row);
            }
            return rows;
        }

        /// <summary>
        /// Checks that a file is an iCalendar file (BEGIN:VCALENDAR ... END:VCALENDAR).
        /// </summary>
        /// <returns>An empty string when it is; else what is wrong.</returns>
        public static string ValidateICSFile(string fileName)
        {
            if (!System.IO.File.Exists(fileName))
            {
                return "File not found: " + fileName;
            }
            string text = System.IO.File.ReadAllText(fileName);
            if (text.IndexOf("BEGIN:VCALENDAR", StringComparison.OrdinalIgnoreCase) < 0)
            {
                return "The file is no iCalendar file (BEGIN:VCALENDAR is missing).";
            }
            if (text.IndexOf("END:VCALENDAR", StringComparison.OrdinalIgnoreCase) < 0)
            {
                return "The iCalendar file is incomplete (END:VCALENDAR is missing).";
            }
            return "";
        }

        /// <summary>
        /// Gets the style sheet of the details shown for an item (printed when
        /// <paramref name="forPrinting"/>).
        /// </summary>
        public static string GetDetailsCss(bool forPrinting)
        {
            string size = forPrinting ? "10pt" : "9pt";
            return "<style type=\"text/css\">" +
                "body { font-family: Segoe UI, Arial, sans-serif; font-size: " + size + "; }" +
                "h1 { font-size: 140%; margin: 0 0 4px 0; }" +
                "td.label { color: #555555; padding-right: 8px; vertical-align: top; }" +
                "</style>";
        }

        #endregion

        #endregion
    }
}
