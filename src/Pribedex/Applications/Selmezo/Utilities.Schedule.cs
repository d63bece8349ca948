using System;
using System.Collections.Generic;
using Pribedex.Applications.Selmezo.Data;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// Helpers of the data layer that work on the calendar's items and calendars, appearances and recurrence.
    /// </summary>
    public static partial class Utilities
    {
        /// <summary>
        /// Gets or sets the calendar information (calendars, events, tasks, notes) the program
        /// works on.
        /// </summary>
        public static Infragistics.Win.UltraWinSchedule.UltraCalendarInfo CalendarInfo { get; set; }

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
                // An occurrence of a series (changed or not) leaves it as a removed variance.
                if (appointment.RecurringAppointmentRoot != null && !appointment.IsRecurringAppointmentRoot)
                    appointment.IsRemoved = true;
                else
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

        /// <summary>
        /// Gets when a snooze ends: the time snoozed plus the interval.
        /// </summary>
        /// <returns>False when the snooze has no length or no time snoozed (cleared).</returns>
        public static bool GetSnoozedUntil(Infragistics.Win.UltraWinSchedule.Appointment appointment, DateTime timeSnoozed, int interval, SnoozeInfoData.SnoozeIntervalUnits units, ref DateTime snoozedUntil)
        {
            if (interval <= 0 || timeSnoozed == DateTime.MinValue)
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
        /// Gets a value indicating whether two control-library appearances differ in the parts a
        /// saved appearance keeps.
        /// </summary>
        public static bool AppearancesAreDifferent(Infragistics.Win.AppearanceBase a, Infragistics.Win.AppearanceBase b)
        {
            return AppearancesAreDifferent(AppearanceSettingsFromAppearance(a), AppearanceSettingsFromAppearance(b));
        }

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
    }
}
