/*
 * Imports calendar events from a DataTable by turning each row into an appointment, reading only
 * the columns whose trimmed captions appear in the mapping, and then either updating a matching
 * appointment already in the main calendar or collecting a new one. Each row builds a fresh
 * Appointment plus its EventData, which can be cloned from the target calendar's event defaults.
 * The columns are applied one by one, and then start, end, all-day status and recurrence are
 * derived from whichever date, time and duration values parsed. New appointments are added in one
 * batch after every row is read, and the method returns a text summary of what was added and
 * updated. Sorting is suspended for the whole run and resumed in a finally block. The reminder
 * checker's next time is reset at most once per call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Infragistics.Win.UltraWinSchedule;
using Pribedex.Applications.Selmezo.Data;

namespace Pribedex.Applications.Selmezo
{
    public partial class CalendarImportExport
    {
        #region Import/Export

        /// <summary>
        /// Keys of mapping are column captions as trimmed, and values are FIELD_ constants.
        /// calendar is the default owner and the source of event defaults and sync settings.
        /// excludeOldEvents is a day count, where zero or less turns the filter off. A row that
        /// throws is skipped without a message. Any other failure is logged and rethrown, and
        /// sorting is still resumed.
        /// </summary>
        public static string ImportFromTable(DataTable table, Dictionary<string, string> mapping, Owner calendar, bool useDefaults, bool importAppearanceSettings, bool overwriteExisting, int excludeOldEvents)
        {
            // Accumulates the summary text that is returned. It stays empty when no row produced a
            // new or updated event.
            string result = "";
            // Shared by every row and by the update path so that
            // ReminderChecker.ResetNextReminderTime runs at most once per import, no matter how
            // many rows carry reminders.
            bool updateReminderTimes = false;

            try
            {
                // Must stay paired with ResumeSort in the finally block, so sorting comes back
                // even when the import throws.
                Utilities.SuspendSort();

                // New appointments are only collected here. They join the calendar through a
                // single AddRange after the row loop.
                List<Appointment> newAppointmentEvents = new List<Appointment>();
                // Appointments that were changed in place. They are kept only so they can be
                // listed in the summary.
                List<Appointment> existingAppointmentEvents = new List<Appointment>();

                // Enumerate the DataTable rows
                foreach (DataRow row in table.Rows)
                {
                    // Per-row guard: any exception while reading or applying a row abandons only
                    // that row, and the loop moves on to the next one.
                    try
                    {
                        // Variables
                        Appointment appt = new Appointment(DateTime.Today, DateTime.Today);
                        // The owner starts as the calendar passed in. A Calendar column can move
                        // the appointment to another calendar.
                        appt.Owner = calendar;

                        // Holds the data the Appointment itself does not carry, such as
                        // categories, priority, reminders and appearance. It is attached later as
                        // the Tag through SerializableEventData.
                        EventData eventData = Utilities.CreateEventData(appt);

                        // Always the data of the calendar passed in, even if a Calendar column
                        // moves the appointment. It supplies the defaults and the sync check
                        // further down.
                        CalendarData calendarData = Utilities.GetCalendarData(calendar);

                        // startDate receives a full Start value or the composed start.
                        // tempStartDate and startTime hold the separate Start Date and Start Time
                        // columns until they are combined after the column loop. The end variables
                        // mirror this layout.
                        DateTime startDate = DateTime.Today;
                        DateTime tempStartDate = DateTime.Today;

                        TimeSpan startTime = new TimeSpan();

                        DateTime endDateTime = DateTime.Today;
                        DateTime tempEndDateDateTime = DateTime.Today;

                        TimeSpan endTimeTimeSpan = new TimeSpan();

                        TimeSpan duration = new TimeSpan(0, 0, 0);

                        // Each flag is set only when its column parsed. The start and end
                        // computation below chooses its combination from these flags alone.
                        bool startFnd = false;
                        bool startDateForStartFnd = false;
                        bool startTimeForStartFnd = false;
                        bool endFnd = false;
                        bool endDateForEndFnd = false;
                        bool endTimeForEndFnd = false;
                        bool durationFnd = false;

                        // Set when an All Day column was read. It stops the midnight-based all-day
                        // guess further down from overriding an explicit value.
                        bool allDayFnd = false;

                        // Scratch value used only to check that a reminder string parses. The
                        // parsed span itself is never used.
                        TimeSpan ts = new TimeSpan(0, 0, 0);

                        // Stays null unless a recurrence column creates it. Null is what marks the
                        // row as a single, non-recurring event.
                        AppointmentRecurrence recurrence = null;

                        if (useDefaults)
                        {
                            // A deep copy through ProtoBuf, so edits made for this row never
                            // change the calendar's stored defaults. It replaces the EventData
                            // created above, and the columns read later override its values.
                            eventData = ProtoBuf.Serializer.DeepClone(calendarData.EventDefaults.Data);
                            eventData.UID = Guid.NewGuid().ToString(); // generate a new uid for defaulted recurrences

                            TimeSpan reminderTime = new TimeSpan();

                            DisplayIntervalUnits reminderUnits = DisplayIntervalUnits.Minutes;
                            // Fallback of 15 minutes, used when the default reminder time string
                            // does not parse. Convert.ToInt32 rounds the total minutes, so 14.6
                            // minutes becomes 15.
                            int reminderMinutes = 15;

                            if (Utilities.StringToTimespan(DateTime.Today, calendarData.EventDefaults.ReminderTime, ref reminderTime))
                            {
                                reminderMinutes = Convert.ToInt32(reminderTime.TotalMinutes);
                            }

                            // The raw default string goes to DialogText. A negative minute count
                            // leaves the appointment's current DisplayInterval unchanged.
                            appt.Reminder.DialogText = calendarData.EventDefaults.ReminderTime;
                            if (reminderMinutes >= 0)
                            {
                                appt.Reminder.DisplayInterval = reminderMinutes;
                            }
                            appt.Reminder.DisplayIntervalUnits = reminderUnits;

                            // A default run-program setting turns the appointment action on with
                            // its command and parameters. Otherwise the action is explicitly
                            // turned off.
                            if (calendarData.EventDefaults.RunProgram != null)
                            {
                                appt.Action.Enabled = true;
                                appt.Action.Command = calendarData.EventDefaults.RunProgram.Command;
                                appt.Action.Parameters = calendarData.EventDefaults.RunProgram.Parameters;
                            }
                            else
                            {
                                appt.Action.Enabled = false;
                            }
                        }

                        // Columns are read in table order, so when two columns map to the same
                        // field the later one wins. Description and the email, text and voice
                        // reminder lists are the exceptions, because they accumulate values.
                        foreach (DataColumn col in table.Columns)
                        {
                            // A DataRow returns DBNull rather than null for an empty cell, and
                            // DBNull converts to an empty string. Empty cells therefore reach the
                            // cases below as "", and most of those cases ignore them.
                            if (row[col] != null && mapping.ContainsKey(col.Caption.Trim()))
                            {
                                string colValue = row[col].ToString().Trim();
                                // The mapped value is a field constant. A field the switch does
                                // not handle is ignored without any message.
                                string field = mapping[col.Caption.Trim()];

                                switch (field)
                                {
                                    #region Event Details

                                    case FIELD_TITLE:
                                        // The subject also serves as the key for finding an
                                        // existing appointment to update, together with the owner.
                                        appt.Subject = colValue;
                                        break;
                                    case FIELD_LOCATION:
                                        appt.Location = colValue;
                                        break;
                                    case FIELD_CATEGORY:
                                        // The list is cleared even when the cell is empty, so a
                                        // mapped but blank Category column removes any default
                                        // categories. Empty and repeated names are skipped.
                                        eventData.Categories.Clear();
                                        foreach (string category in Utilities.CategoryNamesFromString(colValue))
                                        {
                                            if (category.Length > 0 && !eventData.Categories.Contains(category))
                                            {
                                                eventData.Categories.Add(category);
                                            }
                                        }
                                        break;
                                    case FIELD_CALENDAR:
                                        // The named calendar is used only when it exists, is
                                        // unlocked and carries SerializableCalendarData. An
                                        // unknown non-empty name creates a new calendar. A blank
                                        // name, or a locked or differently tagged calendar, falls
                                        // back to the calendar passed in.
                                        Owner c = Utilities.MainForm.GetCalendar(colValue);
                                        if (c != null && !c.Locked && c.Tag is SerializableCalendarData)
                                        {
                                            appt.Owner = c;
                                        }
                                        else
                                        {
                                            if (c == null && colValue.Trim().Length > 0)
                                            {
                                                c = Utilities.MainForm.CreateNewCalendar(colValue, "", false, false, false);
                                                appt.Owner = c;
                                            }
                                            else
                                            {
                                                appt.Owner = calendar;
                                            }
                                        }
                                        break;

                                    case FIELD_PRIORITY:
                                        if (colValue.Length > 0)
                                        {
                                            // Matches the priority name without regard to case and
                                            // stores the first matching ID. An unmatched name
                                            // leaves the priority unchanged.
                                            Priority[] values = Utilities.MainForm.Priorities.PriorityValues;
                                            for (int i = 0; i < values.Length; i++)
                                            {
                                                Priority p = values[i];
                                                if (p.Name.ToLower() == colValue.ToLower())
                                                {
                                                    eventData.Priority = p.ID;
                                                    break;
                                                }
                                            }
                                        }
                                        break;
                                    #endregion

                                    #region Date, Time and Duration

                                    // A start can come as one Start value or as separate Start
                                    // Date and Start Time columns. Each flag is set only after a
                                    // successful parse, and the combination is resolved after the
                                    // loop.
                                    case FIELD_START:
                                        if (Utilities.StringToDateTime(colValue, ref startDate, false))
                                        {
                                            startFnd = true;
                                        }
                                        break;
                                    case FIELD_START_DATE:
                                        if (Utilities.StringToDateTime(colValue, ref tempStartDate, false))
                                        {
                                            startDateForStartFnd = true;
                                        }
                                        break;
                                    case FIELD_START_TIME:
                                        if (Utilities.StringToTimeOfDay(colValue, ref startTime, false))
                                        {
                                            startTimeForStartFnd = true;

                                            // Only a parsed span longer than one day is reduced.
                                            // It is kept as hours and minutes, so the day part is
                                            // dropped too. Example: 1.09:29:59.600 first gains a
                                            // second to 1.09:30:00.600, then becomes 09:30:00.
                                            if (startTime.TotalDays > 1)
                                            {
                                                // round the seconds to the nearest minute because otherwise it shows up in
                                                // the edit boxes as the seconds round up.
                                                if (startTime.Seconds == 59 && startTime.Milliseconds > 500)
                                                {
                                                    startTime = startTime.Add(new TimeSpan(0, 0, 1));
                                                }
                                                startTime = new TimeSpan(0, startTime.Hours, startTime.Minutes, 0, 0);
                                            }
                                        }
                                        break;
                                    case FIELD_END:
                                        // A full End value lands directly in endDateTime. An End
                                        // Date column read later still replaces it in the
                                        // no-duration path below.
                                        if (Utilities.StringToDateTime(colValue, ref endDateTime, false))
                                        {
                                            endFnd = true;
                                        }
                                        break;
                                    case FIELD_END_DATE:
                                        if (Utilities.StringToDateTime(colValue, ref tempEndDateDateTime, false))
                                        {
                                            endDateForEndFnd = true;
                                        }
                                        break;
                                    case FIELD_END_TIME:
                                        if (Utilities.StringToTimeOfDay(colValue, ref endTimeTimeSpan, false))
                                        {
                                            endTimeForEndFnd = true;

                                            // Same reduction as for the start time. For example,
                                            // 1.17:59:59.700 becomes 17:59:59.700 plus one second
                                            // and then 18:00:00.
                                            if (endTimeTimeSpan.TotalDays > 1)
                                            {
                                                // round the seconds to the nearest minute because otherwise it shows up in
                                                // the edit boxes as the seconds round up.
                                                if (endTimeTimeSpan.Seconds == 59 && endTimeTimeSpan.Milliseconds > 500)
                                                {
                                                    endTimeTimeSpan = endTimeTimeSpan.Add(new TimeSpan(0, 0, 1));
                                                }
                                                endTimeTimeSpan = new TimeSpan(0, endTimeTimeSpan.Hours, endTimeTimeSpan.Minutes, 0, 0);
                                            }
                                        }
                                        break;
                                    case FIELD_DURATION:
                                        // The duration string is measured from today. When it
                                        // parses, the duration takes precedence over any End
                                        // column in the computation below.
                                        if (Utilities.StringToTimespan(DateTime.Today, colValue, ref duration))
                                        {
                                            durationFnd = true;
                                        }
                                        break;
                                    case FIELD_ALL_DAY:
                                        // An explicit all-day value is kept as read. The flag also
                                        // turns off the rule that derives all-day status from
                                        // midnight times.
                                        appt.AllDayEvent = Utilities.StringToBoolean(colValue);
                                        allDayFnd = true;
                                        break;
                                    #endregion

                                    case FIELD_COMPLETED:
                                        eventData.Completed = Utilities.StringToBoolean(colValue);
                                        break;
                                    case FIELD_LOCKED:
                                        // The lock state is kept both in the event data and on the
                                        // appointment itself.
                                        eventData.Locked = Utilities.StringToBoolean(colValue);
                                        appt.Locked = eventData.Locked;
                                        break;

                                    #region Reminders

                                    case FIELD_POPUP_REMINDER_TIME:
                                        // The string only has to parse; the raw text is stored as
                                        // ShowReminderWhen, and a new settings object replaces any
                                        // defaulted popup reminder. The first valid reminder of
                                        // the whole import triggers the single reminder-time
                                        // reset.
                                        if (Utilities.StringToTimespan(DateTime.Now, colValue, ref ts))
                                        {
                                            eventData.Reminder.Popup = new PopupReminderSettings();
                                            eventData.Reminder.Popup.ShowReminderWhen = colValue;
                                            appt.Reminder.Enabled = true;
                                            if (!updateReminderTimes)
                                            {
                                                ReminderChecker.ResetNextReminderTime();
                                                updateReminderTimes = true;
                                            }
                                        }
                                        break;
                                    case FIELD_DESKTOP_ALERT_TIME:
                                        // Works the same way as the popup reminder, but fills the
                                        // desktop alert settings.
                                        if (Utilities.StringToTimespan(DateTime.Now, colValue, ref ts))
                                        {
                                            eventData.Reminder.DesktopAlert = new DesktopAlertSettings();
                                            eventData.Reminder.DesktopAlert.ShowReminderWhen = colValue;
                                            appt.Reminder.Enabled = true;
                                            if (!updateReminderTimes)
                                            {
                                                ReminderChecker.ResetNextReminderTime();
                                                updateReminderTimes = true;
                                            }
                                        }
                                        break;
                                    case FIELD_EMAIL_REMINDER_TIME:
                                        if (colValue.Length > 0)
                                        {
                                            // Holds several times separated by semicolons. Each
                                            // part that parses is appended and sent to the
                                            // creator, and parts that fail are skipped. For
                                            // "a;b;c" where only b fails, a and c are kept.
                                            // Entries are added to any list already present from
                                            // the defaults.
                                            string[] reminderStrings = colValue.Split(';');
                                            for (int i = 0; i < reminderStrings.Length; i++)
                                            {
                                                string reminderString = reminderStrings[i];
                                                if (Utilities.StringToTimespan(DateTime.Now, reminderString, ref ts))
                                                {
                                                    if (eventData.Reminder.Email == null)
                                                        eventData.Reminder.Email = new TransmitReminderSettings();

                                                    eventData.Reminder.Email.TransmitReminderWhen.Add(reminderString);
                                                    eventData.Reminder.Email.TransmitToCreator = true;
                                                    appt.Reminder.Enabled = true;

                                                    if (!updateReminderTimes)
                                                    {
                                                        ReminderChecker.ResetNextReminderTime();
                                                        updateReminderTimes = true;
                                                    }
                                                }
                                            }
                                        }
                                        break;
                                    case FIELD_SMS_REMINDER_TIME:
                                        if (colValue.Length > 0)
                                        {
                                            // Same semicolon list handling as the email reminder,
                                            // stored in the text message settings.
                                            string[] reminderStrings = colValue.Split(';');
                                            for (int i = 0; i < reminderStrings.Length; i++)
                                            {
                                                string reminderString = reminderStrings[i];
                                                if (Utilities.StringToTimespan(DateTime.Now, reminderString, ref ts))
                                                {
                                                    if (eventData.Reminder.TextMessage == null)
                                                        eventData.Reminder.TextMessage = new TransmitReminderSettings();

                                                    eventData.Reminder.TextMessage.TransmitReminderWhen.Add(reminderString);
                                                    eventData.Reminder.TextMessage.TransmitToCreator = true;
                                                    appt.Reminder.Enabled = true;

                                                    if (!updateReminderTimes)
                                                    {
                                                        ReminderChecker.ResetNextReminderTime();
                                                        updateReminderTimes = true;
                                                    }
                                                }
                                            }
                                        }
                                        break;
                                    case FIELD_VOICE_REMINDER_TIME:
                                        if (colValue.Length > 0)
                                        {
                                            string[] reminderStrings = colValue.Split(';');
                                            for (int i = 0; i < reminderStrings.Length; i++)
                                            {
                                                string reminderString = reminderStrings[i];
                                                if (Utilities.StringToTimespan(DateTime.Now, reminderString, ref ts))
                                                {
                                                    if (eventData.Reminder.Voice == null)
                                                        eventData.Reminder.Voice = new VoiceReminderSettings();

                                                    // Each valid time becomes its own voice entry,
                                                    // always aimed at Phone1, and entries are added to
                                                    // any defaulted voice settings.
                                                    VoiceReminderTransmitWhen vrtw = new VoiceReminderTransmitWhen();
                                                    vrtw.PhoneType = VoiceReminderTransmitWhen.PhoneTypeEnum.Phone1;
                                                    vrtw.When = reminderString;

                                                    eventData.Reminder.Voice.TransmitReminderWhen.Add(vrtw);
                                                    eventData.Reminder.Voice.TransmitToCreator = true;
                                                    appt.Reminder.Enabled = true;

                                                    if (!updateReminderTimes)
                                                    {
                                                        ReminderChecker.ResetNextReminderTime();
                                                        updateReminderTimes = true;
                                                    }
                                                }
                                            }
                                        }
                                        break;
                                    case FIELD_RUN_PROGRAM_NAME:
                                        if (colValue.Length > 0)
                                        {
                                            // A non-empty command turns the action on. The
                                            // parameters column below only sets parameters and
                                            // never turns the action on by itself.
                                            appt.Action.Command = colValue;
                                            appt.Action.Enabled = true;
                                        }
                                        break;
                                    case FIELD_RUN_PROGRAM_PARAMS:
                                        if (colValue.Length > 0)
                                        {
                                            appt.Action.Parameters = colValue;
                                        }
                                        break;
                                    #endregion

                                    case FIELD_RECURS_DAILY:
                                        if (Utilities.StringToBoolean(colValue))
                                        {
                                            // Any true recurrence flag creates the recurrence on
                                            // first use. A later true flag in the same row
                                            // replaces the frequency. Daily recurrence selects all
                                            // seven days.
                                            if (recurrence == null) recurrence = new AppointmentRecurrence();

                                            recurrence.PatternFrequency = RecurrencePatternFrequency.Daily;
                                            recurrence.PatternInterval = 1;
                                            recurrence.PatternDaysOfWeek = RecurrencePatternDaysOfWeek.Sunday | RecurrencePatternDaysOfWeek.Monday | RecurrencePatternDaysOfWeek.Tuesday | RecurrencePatternDaysOfWeek.Wednesday | RecurrencePatternDaysOfWeek.Thursday | RecurrencePatternDaysOfWeek.Friday | RecurrencePatternDaysOfWeek.Saturday;
                                        }
                                        break;
                                    case FIELD_RECURS_WEEKLY:
                                        if (Utilities.StringToBoolean(colValue))
                                        {
                                            // The weekday for a weekly recurrence is not set here.
                                            // It is taken from the start date once start and end
                                            // are known.
                                            if (recurrence == null) recurrence = new AppointmentRecurrence();

                                            recurrence.PatternFrequency = RecurrencePatternFrequency.Weekly;
                                            recurrence.PatternInterval = 1;
                                        }
                                        break;
                                    case FIELD_RECURS_MONTHLY:
                                        if (Utilities.StringToBoolean(colValue))
                                        {
                                            if (recurrence == null) recurrence = new AppointmentRecurrence();

                                            // The day of month is filled in later from the start
                                            // date, as are the month and day for yearly
                                            // recurrence.
                                            recurrence.PatternFrequency = RecurrencePatternFrequency.Monthly;
                                            recurrence.PatternType = RecurrencePatternType.DayOfMonth;
                                            recurrence.PatternInterval = 1;
                                        }
                                        break;
                                    case FIELD_RECURS_YEARLY:
                                        if (Utilities.StringToBoolean(colValue))
                                        {
                                            if (recurrence == null) recurrence = new AppointmentRecurrence();

                                            recurrence.PatternFrequency = RecurrencePatternFrequency.Yearly;
                                            recurrence.PatternType = RecurrencePatternType.DayOfMonth;
                                            recurrence.PatternInterval = 1;
                                        }
                                        break;
                                    case FIELD_RECURRENCE: // for backwards compatibility
                                        if (colValue.Length > 0)
                                        {
                                            // Matched without regard to case. A non-empty value
                                            // that matches none of the listed words still creates
                                            // the recurrence object, so the row is treated as
                                            // recurring with whatever a new AppointmentRecurrence
                                            // holds.
                                            if (recurrence == null) recurrence = new AppointmentRecurrence();

                                            switch (colValue.ToLower())
                                            {
                                                case "yearly":
                                                case "every year":
                                                case "year":
                                                    recurrence.PatternFrequency = RecurrencePatternFrequency.Yearly;
                                                    recurrence.PatternType = RecurrencePatternType.DayOfMonth;
                                                    recurrence.PatternInterval = 1;
                                                    break;
                                                case "monthly":
                                                case "every month":
                                                case "month":
                                                    recurrence.PatternFrequency = RecurrencePatternFrequency.Monthly;
                                                    recurrence.PatternType = RecurrencePatternType.DayOfMonth;
                                                    recurrence.PatternInterval = 1;
                                                    break;
                                                case "weekly":
                                                case "every week":
                                                case "week":
                                                    recurrence.PatternFrequency = RecurrencePatternFrequency.Weekly;
                                                    recurrence.PatternInterval = 1;
                                                    break;
                                                case "daily":
                                                case "every day":
                                                case "day":
                                                    recurrence.PatternFrequency = RecurrencePatternFrequency.Daily;
                                                    recurrence.PatternInterval = 1;
                                                    recurrence.PatternDaysOfWeek = RecurrencePatternDaysOfWeek.Sunday | RecurrencePatternDaysOfWeek.Monday | RecurrencePatternDaysOfWeek.Tuesday | RecurrencePatternDaysOfWeek.Wednesday | RecurrencePatternDaysOfWeek.Thursday | RecurrencePatternDaysOfWeek.Friday | RecurrencePatternDaysOfWeek.Saturday;
                                                    break;
                                                case "every weekday":
                                                case "weekdays":
                                                    // Weekdays is expressed as a daily pattern limited
                                                    // to Monday through Friday. The plain daily words
                                                    // select all seven days.
                                                    recurrence.PatternFrequency = RecurrencePatternFrequency.Daily;
                                                    recurrence.PatternInterval = 1;
                                                    recurrence.PatternDaysOfWeek = RecurrencePatternDaysOfWeek.Monday | RecurrencePatternDaysOfWeek.Tuesday | RecurrencePatternDaysOfWeek.Wednesday | RecurrencePatternDaysOfWeek.Thursday | RecurrencePatternDaysOfWeek.Friday;
                                                    break;
                                                case "weekends":
                                                    recurrence.PatternFrequency = RecurrencePatternFrequency.Weekly;
                                                    recurrence.PatternInterval = 1;
                                                    recurrence.PatternDaysOfWeek = RecurrencePatternDaysOfWeek.Sunday | RecurrencePatternDaysOfWeek.Saturday;
                                                    break;
                                            }
                                        }
                                        break;
                                    case FIELD_SHOW_OCCURRENCE_NUMBERS:
                                        // A boolean conversion of the cell text; an empty cell
                                        // also goes through Utilities.StringToBoolean.
                                        eventData.ShowOccurrenceNumber = Utilities.StringToBoolean(colValue);
                                        break;
                                    case FIELD_START_OCCURRENCE_NUMBER:
                                        if (colValue.Length > 0)
                                        {
                                            int num = 0;
                                            // A value that does not parse leaves the current start
                                            // occurrence number unchanged.
                                            if (Int32.TryParse(colValue, out num))
                                            {
                                                eventData.StartOccurrenceNumber = num;
                                            }
                                        }
                                        break;

                                    case FIELD_DESCRIPTION:
                                        // Several Description columns are joined, one line per
                                        // column. The trailing newline is removed once the column
                                        // loop ends.
                                        appt.Description += colValue + "\n";
                                        break;

                                    #region Text Appearance

                                    case FIELD_FONT_NAME:
                                        if (colValue.Length > 0 & importAppearanceSettings)
                                        {
                                            // Appearance columns are read only when
                                            // importAppearanceSettings is true. A non-empty cell
                                            // turns on the program-wide custom appearance setting
                                            // even before its value is checked.
                                            ProgramSettings.AllowCustomEventAppearances = true;

                                            if (eventData.CustomAppearance == null)
                                            {
                                                eventData.CustomAppearance = new AppearanceData();
                                            }

                                            eventData.CustomAppearance.FontName = colValue;
                                        }
                                        break;

                                    case FIELD_FONT_SIZE:
                                        if (colValue.Length > 0 & importAppearanceSettings)
                                        {
                                            ProgramSettings.AllowCustomEventAppearances = true;

                                            // TryParse overwrites the 9 with its result, or with 0
                                            // on failure, and the size is stored only on success.
                                            int fontSize = 9;
                                            if (Int32.TryParse(colValue, out fontSize))
                                            {
                                                if (eventData.CustomAppearance == null)
                                                {
                                                    eventData.CustomAppearance = new AppearanceData();
                                                }

                                                eventData.CustomAppearance.FontSize = fontSize;
                                            }
                                        }
                                        break;

                                    case FIELD_FONT_COLOR:
                                        if (colValue.Length > 0 & importAppearanceSettings)
                                        {
                                            ProgramSettings.AllowCustomEventAppearances = true;

                                            // Colors are stored as ARGB integers. A value that
                                            // does not parse leaves the appearance untouched,
                                            // although the global setting was already switched on.
                                            System.Drawing.Color color = System.Drawing.Color.Black;

                                            if (Utilities.StringToColor(colValue, ref color))
                                            {
                                                if (eventData.CustomAppearance == null)
                                                {
                                                    eventData.CustomAppearance = new AppearanceData();
                                                }

                                                eventData.CustomAppearance.FontColorArgb = color.ToArgb();
                                            }
                                        }
                                        break;
                                    #endregion
                                    #region Background Appearance
                                    case FIELD_BACK_COLOR1:
                                        if (colValue.Length > 0 & importAppearanceSettings)
                                        {
                                            // The first background color. It follows the same
                                            // parse-then-store rule as the font color.
                                            ProgramSettings.AllowCustomEventAppearances = true;

                                            System.Drawing.Color color = System.Drawing.Color.Black;

                                            if (Utilities.StringToColor(colValue, ref color))
                                            {
                                                if (eventData.CustomAppearance == null)
                                                {
                                                    eventData.CustomAppearance = new AppearanceData();
                                                }

                                                eventData.CustomAppearance.BackColorArgb1 = color.ToArgb();
                                            }
                                        }
                                        break;

                                    case FIELD_BACK_COLOR2:
                                        if (colValue.Length > 0 & importAppearanceSettings)
                                        {
                                            // The second background color is handled like the
                                            // first and is stored in BackColorArgb2.
                                            ProgramSettings.AllowCustomEventAppearances = true;

                                            System.Drawing.Color color = System.Drawing.Color.Black;

                                            if (Utilities.StringToColor(colValue, ref color))
                                            {
                                                if (eventData.CustomAppearance == null)
                                                {
                                                    eventData.CustomAppearance = new AppearanceData();
                                                }

                                                eventData.CustomAppearance.BackColorArgb2 = color.ToArgb();
                                            }
                                        }
                                        break;

                                    case FIELD_GRADIENT_STYLE:
                                        if (colValue.Length > 0 & importAppearanceSettings)
                                        {
                                            try
                                            {
                                                // validate that it is the right value
                                                string val = colValue.Replace(" ", "");
                                                // Spaces are removed before the name is parsed as a
                                                // GradientStyle. A value that does not parse is
                                                // swallowed, and only a successful parse turns on
                                                // custom appearances here.
                                                Infragistics.Win.GradientStyle gs = (Infragistics.Win.GradientStyle)Enum.Parse(typeof (Infragistics.Win.GradientStyle), val);

                                                if (eventData.CustomAppearance == null)
                                                {
                                                    eventData.CustomAppearance = new AppearanceData();
                                                }

                                                eventData.CustomAppearance.BackGradientStyle = (int) gs;

                                                ProgramSettings.AllowCustomEventAppearances = true;
                                            } catch
                                            {
                                                // do nothing
                                            }
                                        }
                                        break;
                                    #endregion
                                }
                            }
                        }

                        // Removes the single newline left by the last appended Description column.
                        if (appt.Description.EndsWith("\n"))
                        {
                            appt.Description = appt.Description.Substring(0, appt.Description.Length - 1);
                        }

                        // The event data keeps the text as read, which may contain HTML, while the
                        // appointment's own Description is reduced to plain text. The update path
                        // compares each copy separately.
                        eventData.Description = appt.Description;
                        appt.Description = Utilities.HtmlToPlainText(appt.Description);

                        #region Compute Start and End Times
                        // determine the startdatetime, enddatetime based on the possible cominbations
                        if (durationFnd == true)
                        {
                            // With a duration, the end always comes from start plus duration. A
                            // full Start value wins over separate date and time columns. Example:
                            // Start Date D, Start Time 09:00 and Duration 1:30 give a span from
                            // 09:00 to 10:30 on D. A Start Time without a Start Date is ignored.
                            if (startFnd == true)
                            {
                                endDateTime = startDate + duration;
                            }
                            else
                            {
                                if (startDateForStartFnd == true && startTimeForStartFnd == true)
                                {
                                    startDate = tempStartDate + startTime;
                                    endDateTime = startDate + duration;
                                }
                                else if (startDateForStartFnd == true)
                                {
                                    startDate = tempStartDate;
                                    endDateTime = startDate + duration;
                                }
                            }
                        }
                        else
                        {
                            // Without a duration, a Start Date replaces any full Start value, and
                            // a Start Time is added to it only when the date is also present.
                            if (startDateForStartFnd == true)
                            {
                                startDate = tempStartDate;
                                if (startTimeForStartFnd == true)
                                {
                                    startDate = tempStartDate + startTime;
                                }
                            }

                            if (endDateForEndFnd == true)
                            {
                                // An End Date overrides a full End value, and an End Time is added
                                // to it when present.
                                endDateTime = tempEndDateDateTime;
                                if (endTimeForEndFnd == true)
                                {
                                    endDateTime = tempEndDateDateTime + endTimeTimeSpan;
                                }
                            }
                            else if (endTimeForEndFnd == true)
                            {
                                // An End Time alone is put on the start's calendar day. Example:
                                // start D 09:00 and End Time 17:00 give D 17:00.
                                endDateTime = startDate.Date + endTimeTimeSpan;
                            }
                        }

                        // With no end information at all, the event has zero length at its start.
                        if (durationFnd == false && endFnd == false && endDateForEndFnd == false && endTimeForEndFnd == false)
                        {
                            endDateTime = startDate;
                        }

                        // swap end-start if necessary
                        if (endDateTime < startDate)
                        {
                            // A reversed pair is swapped. Start D 17:00 with End Time 09:00
                            // becomes 09:00 to 17:00 on D.
                            DateTime temp = endDateTime;
                            endDateTime = startDate;
                            startDate = temp;
                        }

                        #endregion

                        #region Recurring event checking
                        // check if recurs field is populate, if it is formulate  recurrances based on startdatetime and enddatetime

                        if (recurrence != null)
                        {
                            // These provisional times are replaced at the end of this branch by
                            // the occurrence start and duration.
                            appt.StartDateTime = startDate;
                            appt.EndDateTime = endDateTime;

                            // Without an explicit All Day column, an event whose start and end
                            // both fall exactly at 00:00 is treated as all-day. Example: D 00:00
                            // to D+1 00:00.
                            if (allDayFnd == false)
                            {
                                // In Calendar Express, all-day events are written with 00:00 times
                                TimeSpan startSpan = startDate.TimeOfDay;
                                if (startSpan.TotalSeconds == 0)
                                {
                                    startSpan = endDateTime.TimeOfDay;
                                    if (startSpan.TotalSeconds == 0)
                                    {
                                        appt.AllDayEvent = true;
                                    }
                                }
                            }

                            if (appt.AllDayEvent)
                            {
                                // Only applies when a Duration column gave a whole number of days;
                                // without one, duration is zero. One day from D 00:00 ends at D
                                // 23:59:59 rather than at the next midnight.
                                if (duration.TotalSeconds > 0 && duration.TotalSeconds % 86400 == 0)
                                {
                                    appt.EndDateTime = appt.EndDateTime.AddSeconds(-1);
                                }
                            }

                            // format the recurrence strings

                            if (appt.AllDayEvent && startDate == endDateTime)
                            {
                                // An all-day event with identical start and end is stretched to
                                // cover its single day, from midnight to 23:59:59. The date
                                // difference is zero in this case.
                                recurrence.OccurrenceStartTime = startDate.Date;
                                recurrence.OccurrenceDuration = endDateTime.Date - startDate.Date + new TimeSpan(0, 23, 59, 59);
                            }
                            else
                            {
                                recurrence.OccurrenceStartTime = startDate;
                                recurrence.OccurrenceDuration = (endDateTime - startDate);
                            }

                            // The occurrence duration comes from the untrimmed start and end, so
                            // it gets its own one-second trim. Example: D 00:00 to D+2 00:00 is
                            // exactly 2 days and becomes 1.23:59:59.
                            if (appt.AllDayEvent)
                            {
                                TimeSpan recurSpan = recurrence.OccurrenceDuration;
                                if (recurSpan.TotalSeconds > 0)
                                {
                                    recurSpan = recurrence.OccurrenceDuration;
                                    if (recurSpan.TotalSeconds % 86400 == 0)
                                    {
                                        recurrence.OccurrenceDuration = recurSpan.Subtract(new TimeSpan(0, 0, 1));
                                    }
                                }
                            }

                            // The pattern details come from the start date. A weekly event repeats
                            // on the start's weekday, a monthly event on its day of month, and a
                            // yearly event on its month and day.
                            if (recurrence.PatternFrequency == RecurrencePatternFrequency.Weekly)
                            {

                                recurrence.PatternDaysOfWeek = Utilities.ConvertDateToPatternDayOfWeek(startDate);
                            }
                            else if (recurrence.PatternFrequency == RecurrencePatternFrequency.Monthly)
                            {
                                recurrence.PatternDayOfMonth = startDate.Day;
                            }
                            else if (recurrence.PatternFrequency == RecurrencePatternFrequency.Yearly)
                            {
                                recurrence.PatternMonthOfYear = startDate.Month;
                                recurrence.PatternDayOfMonth = startDate.Day;
                            }

                            // The appointment span is set to match the first occurrence, replacing
                            // the times assigned at the top of this branch.
                            appt.StartDateTime = recurrence.OccurrenceStartTime;
                            appt.EndDateTime = recurrence.OccurrenceStartTime + recurrence.OccurrenceDuration;

                            appt.Recurrence = recurrence;

                        }
                        else
                        {
                            // not recurring
                            appt.StartDateTime = startDate;
                            // The all-day guess and the one-second trim repeat the recurring
                            // branch's rules, applied to the appointment directly.
                            appt.EndDateTime = endDateTime;

                            if (allDayFnd == false)
                            {
                                // In Calendar Express, all-day events are written with 00:00 times
                                TimeSpan startSpan = startDate.TimeOfDay;
                                if (startSpan.TotalSeconds == 0)
                                {
                                    startSpan = endDateTime.TimeOfDay;
                                    if (startSpan.TotalSeconds == 0)
                                    {
                                        appt.AllDayEvent = true;
                                    }
                                }
                            }

                            if (appt.AllDayEvent)
                            {
                                if (duration.TotalSeconds > 0 && duration.TotalSeconds % 86400 == 0)
                                {
                                    appt.EndDateTime = appt.EndDateTime.AddSeconds(-1);
                                }
                            }

                            // check old event

                            if (excludeOldEvents > 0)
                            {
                                // Only single events are filtered by age. With excludeOldEvents =
                                // 30, an event that started 45 days before today gives a
                                // difference of 45, which is at least 30, so the row is skipped
                                // and goes into neither list.
                                TimeSpan diff = DateTime.Today - appt.StartDateTime.Date;
                                if (diff.TotalDays >= excludeOldEvents)
                                {
                                    continue;
                                }
                            }
                        }
                        #endregion

                        // check if the same event already exists in Calendar Express
                        UltraCalendarInfo calendarInfo = Utilities.MainForm.CalendarInfo;
                        // A possible match is looked up in the main calendar. Appointments queued
                        // in newAppointmentEvents are not yet part of it.
                        Appointment existingAppt = null;

                        // Searches every calendar from midnight of the start day to 23:59:59 of
                        // the end day. The range uses the computed start and end, not the adjusted
                        // appointment times.
                        using (var appointmentsInRange = calendarInfo.GetAppointmentsInRange(startDate.Date, endDateTime.Date.AddSeconds(86399), (Owner[])calendarInfo.Owners.All))
                        {
                            foreach (Appointment e in appointmentsInRange)
                            {
                                // The first appointment with the same subject and owner counts as
                                // the existing event. It is passed to InternalRemove on the range
                                // collection before the loop stops.
                                if ((e.Subject == appt.Subject) && e.Owner == appt.Owner && !appt.IsRemoved)
                                {
                                    existingAppt = e;
                                    appointmentsInRange.InternalRemove(e);
                                    break;
                                }
                            }
                        }

                        // A match is updated only when overwriting is allowed and it carries
                        // SerializableEventData. Otherwise the row goes down the new-appointment
                        // path, even when a match was found.
                        if (existingAppt != null && overwriteExisting && existingAppt.Tag is SerializableEventData)
                        {
                            // if it's a recurring appointment, make sure to use the root appt
                            if (recurrence != null && existingAppt.RecurringAppointmentRoot != null)
                            {
                                // For a recurring import, the series root is edited instead of the
                                // single occurrence that was found.
                                existingAppt = existingAppt.RecurringAppointmentRoot;
                            }

                            EventData existingEventData = Utilities.GetEventData(existingAppt);

                            bool updateRemindersFlag = false;
                            string existingCurrentUser = Utilities.GetCurrentUsername(existingAppt.Owner);

                            // Reminders are replaced when the existing event has no reminder
                            // channel at all, or when its reminder is enabled and neither popup
                            // nor desktop alert is snoozed for index 0 or 1. A changed
                            // single-event time sets the flag as well.
                            if (existingEventData.Reminder == null ||
                                (existingEventData.Reminder.Popup == null
                                 && existingEventData.Reminder.DesktopAlert == null
                                 && existingEventData.Reminder.Email == null
                                 && existingEventData.Reminder.TextMessage == null
                                 && existingEventData.Reminder.Voice == null))
                            {
                                updateRemindersFlag = true;

                            } else if (Utilities.IsReminderEnabled(existingAppt)
                                       && !Utilities.IsPopupReminderSnoozed(existingEventData.Reminder, 0, existingCurrentUser)
                                       && !Utilities.IsDesktopAlertSnoozed(existingEventData.Reminder, 0, existingCurrentUser)
                                       && !Utilities.IsPopupReminderSnoozed(existingEventData.Reminder, 1, existingCurrentUser)
                                       && !Utilities.IsDesktopAlertSnoozed(existingEventData.Reminder, 1, existingCurrentUser))
                            {
                                updateRemindersFlag = true;
                            }
                            // The location is always copied, even when it is empty. The subject
                            // does not need copying because it was the match key.
                            existingAppt.Location = appt.Location;

                            if (appt.Recurrence != null)
                            {
                                if (existingAppt.Recurrence == null)
                                    existingAppt.Recurrence = new AppointmentRecurrence();

                                // Copied setting by setting onto the existing recurrence, creating
                                // one if the event was single. The range settings come from the
                                // imported recurrence, which this method never sets explicitly.
                                existingAppt.Recurrence.OccurrenceDuration = appt.Recurrence.OccurrenceDuration;
                                existingAppt.Recurrence.OccurrenceStartTime = appt.Recurrence.OccurrenceStartTime;
                                existingAppt.Recurrence.PatternDayOfMonth = appt.Recurrence.PatternDayOfMonth;
                                existingAppt.Recurrence.PatternDaysOfWeek = appt.Recurrence.PatternDaysOfWeek;
                                existingAppt.Recurrence.PatternFrequency = appt.Recurrence.PatternFrequency;
                                existingAppt.Recurrence.PatternInterval = appt.Recurrence.PatternInterval;
                                existingAppt.Recurrence.PatternMonthOfYear = appt.Recurrence.PatternMonthOfYear;
                                existingAppt.Recurrence.PatternOccurrenceOfDayInMonth = appt.Recurrence.PatternOccurrenceOfDayInMonth;
                                existingAppt.Recurrence.PatternType = appt.Recurrence.PatternType;
                                existingAppt.Recurrence.RangeEndDate = appt.Recurrence.RangeEndDate;
                                existingAppt.Recurrence.RangeLimit = appt.Recurrence.RangeLimit;
                                existingAppt.Recurrence.RangeMaxOccurrences = appt.Recurrence.RangeMaxOccurrences;
                                existingAppt.Recurrence.RangeStartDate = appt.Recurrence.RangeStartDate;

                            }
                            else
                            {
                                // A single-event import removes any recurrence from the match. Its
                                // start and end are copied only when they differ, and a change
                                // also forces the reminders to be rebuilt.
                                existingAppt.Recurrence = null;

                                if (existingAppt.StartDateTime != appt.StartDateTime)
                                {
                                    updateRemindersFlag = true;
                                    existingAppt.StartDateTime = appt.StartDateTime;
                                }
                                if (existingAppt.EndDateTime != appt.EndDateTime)
                                {
                                    updateRemindersFlag = true;
                                    existingAppt.EndDateTime = appt.EndDateTime;
                                }
                            }

                            if (existingAppt.AllDayEvent != appt.AllDayEvent)
                            {
                                existingAppt.AllDayEvent = appt.AllDayEvent;
                            }

                            if (existingAppt.Description != appt.Description)
                            {
                                existingAppt.Description = appt.Description;
                            }

                            if (existingEventData.Description != eventData.Description)
                            {
                                existingEventData.Description = eventData.Description;
                            }

                            if (existingEventData.Completed != eventData.Completed)
                            {
                                // The completion change goes through the main form. It is told
                                // whether no undo operation is currently open.
                                Utilities.MainForm.CompleteItem(existingAppt, eventData.Completed, Utilities.UndoStack.CurrentOperation == null);
                            }

                            // Categories are replaced outright, so an existing category missing
                            // from the import is removed.
                            existingEventData.Categories.Clear();
                            foreach (string category in eventData.Categories)
                            {
                                existingEventData.Categories.Add(category);
                            }

                            if (existingEventData.Priority != eventData.Priority)
                            {
                                existingEventData.Priority = eventData.Priority;
                            }

                            if (importAppearanceSettings)
                            {
                                // Used only when appearances are imported. A new appearance is
                                // applied to both the data and the visible appointment. Where only
                                // the existing event has one, its data is cleared. Where both have
                                // one, it is replaced only when the two differ.
                                if (existingEventData.CustomAppearance == null && eventData.CustomAppearance != null)
                                {
                                    existingEventData.CustomAppearance = eventData.CustomAppearance;

                                    existingAppt.Appearance = Utilities.AppearanceFromAppearanceSettings(eventData.CustomAppearance);
                                }
                                else if (existingEventData.CustomAppearance != null && eventData.CustomAppearance == null)
                                {
                                    existingEventData.CustomAppearance = null;
                                }
                                else if (existingEventData.CustomAppearance != null && eventData.CustomAppearance != null)
                                {
                                    if (Utilities.AppearancesAreDifferent(existingEventData.CustomAppearance, eventData.CustomAppearance))
                                    {
                                        existingEventData.CustomAppearance = eventData.CustomAppearance;

                                        existingAppt.Appearance = Utilities.AppearanceFromAppearanceSettings(eventData.CustomAppearance);
                                    }
                                }
                            }

                            if (updateRemindersFlag)
                            {
                                // The imported reminder data is deep-copied, so the existing event
                                // does not share objects with the discarded appointment.
                                existingEventData.Reminder = ProtoBuf.Serializer.DeepClone(eventData.Reminder);
                                existingAppt.Reminder.Enabled = appt.Reminder.Enabled;

                                if (!updateReminderTimes)
                                {
                                    ReminderChecker.ResetNextReminderTime();
                                    updateReminderTimes = true;
                                }
                            }

                            // The timestamp is refreshed and the sequence number goes up by one on
                            // every overwrite, even when no value changed.
                            existingEventData.TimeStampTicks = Utilities.GetCurrentTimestamp().Ticks;
                            existingEventData.SequenceNumber = existingEventData.SequenceNumber + 1;

                            // A new SerializableEventData is built around the edited data and
                            // replaces the Tag.
                            existingAppt.Tag = new SerializableEventData(existingEventData);

                            // Sync depends on the settings of the calendar passed in, not on those
                            // of the matched event's owner.
                            if (calendarData.GoogleSync != null)
                                GoogleCalendar.UpdateGoogleEvent(existingAppt);

                            existingAppointmentEvents.Add(existingAppt);
                            // The temporary appointment is disposed because only the existing one
                            // remains in use.
                            appt.Dispose();

                        }
                        else
                        {
                            // When defaults were used and no reminder column enabled one, the
                            // reminder is enabled only if the defaults define some reminder
                            // channel and the event starts now or later.
                            if (useDefaults && !appt.Reminder.Enabled)
                            {
                                appt.Reminder.Enabled = calendarData.EventDefaults.Data.Reminder != null
                                                        && (calendarData.EventDefaults.Data.Reminder.Popup != null
                                                            || calendarData.EventDefaults.Data.Reminder.DesktopAlert != null
                                                            || calendarData.EventDefaults.Data.Reminder.Email != null
                                                            || calendarData.EventDefaults.Data.Reminder.TextMessage != null
                                                            || calendarData.EventDefaults.Data.Reminder.Voice != null)
                                                        && appt.StartDateTime >= DateTime.Now;
                                if (appt.Reminder.Enabled && !updateReminderTimes)
                                {
                                    ReminderChecker.ResetNextReminderTime();
                                    updateReminderTimes = true;
                                }
                            }

                            // Every new event receives a timestamp, whatever its columns held.
                            eventData.TimeStampTicks = Utilities.GetCurrentTimestamp().Ticks; // always set the timetsamp
                            appt.Tag = new SerializableEventData(eventData);

                            // The visible custom appearance is applied only when appearance import
                            // is on and some appearance column produced data.
                            if (eventData.CustomAppearance != null & importAppearanceSettings)
                            {
                                appt.Appearance = Utilities.AppearanceFromAppearanceSettings(eventData.CustomAppearance);
                            }

                            newAppointmentEvents.Add(appt);
                        }
                    }
                    catch (Exception)
                    {
                        // do nothing, just continue
                    }
                }

                // Each summary line reads "- [short date]  subject" under a localized heading. New
                // events are listed first, followed by a blank gap.
                if (newAppointmentEvents.Count > 0)
                {
                    result += SR.GetString("THE_FOLLOWING_NEW_EVENTS_WERE_IMPORTED_LABEL") + "\n";
                    foreach (Appointment appt in newAppointmentEvents)
                    {
                        result += "- [" + appt.StartDateTime.ToShortDateString() + "]  " + appt.Subject + "\n";
                    }
                    result += "\n\n";
                    // All new appointments are added in one call after the loop. Two rows with the
                    // same subject in one table are therefore not matched against each other.
                    Utilities.MainForm.CalendarInfo.Appointments.AddRange(newAppointmentEvents.ToArray());
                }

                if (existingAppointmentEvents.Count > 0)
                {
                    result += SR.GetString("THE_FOLLOWING_EXISTING_EVENTS_WERE_UPDATED_LABEL") + "\n";
                    foreach (Appointment appt in existingAppointmentEvents)
                    {
                        result += "- [" + appt.StartDateTime.ToShortDateString() + "]  " + appt.Subject + "\n";
                    }
                }

            }
            catch (Exception exc)
            {
                // The error is recorded with ErrorHandler.StackError before it is rethrown to the
                // caller.
                ErrorHandler.StackError(exc);
                throw exc;
            } finally
            {
                // Runs on both success and failure, so sorting suspended at the start is always
                // resumed.
                Utilities.ResumeSort();

            }

            // The summary is empty when every row was skipped or failed.
            return result;
        }

        #endregion     
         
    }

}
