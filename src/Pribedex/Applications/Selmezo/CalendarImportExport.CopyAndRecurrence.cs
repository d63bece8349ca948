/*
 * Merges an imported iCalendar event into an existing schedule appointment, and turns an
 * appointment's recurrence into an iCalendar recurrence rule. CopyAppointment edits a deep-cloned
 * copy of the target's event data. It changes appointment fields only where they differ and
 * records whether an edited field changed. At the end it writes the copy back to the appointment's
 * Tag only when that flag is set or the data still differs. IsLastOccurrenceBeforeDate rebuilds a
 * limited recurrence on a temporary DateRecurrence to decide whether the series has run out by a
 * given date, and GetRecurrencePattern maps frequency, interval, weekday flags, ordinal and range
 * limit onto a DDay.iCal RecurrencePattern.
 */
using System;
using System.Windows.Forms;
using DDay.iCal;
using Infragistics.Win.UltraWinSchedule;
using ProtoBuf;
using VueData = Pribedex.Applications.Selmezo.Data;
using DayOfWeek = System.DayOfWeek;

namespace Pribedex.Applications.Selmezo
{
    public partial class CalendarImportExport
    {
        /// <summary>
        /// Copies the imported appointment's fields into the existing one in place. From evt it
        /// reads only the first alarm and the ACTIONEXE property. Errors go to
        /// ErrorHandler.StackError and are not rethrown. Because the Tag is written only at the
        /// very end, a failure partway leaves the appointment partly updated but its Tag unchanged.
        /// </summary>
        private static void CopyAppointment(Event evt, Appointment from, Appointment to)
        {
            try
            {
                // Appointments whose owner is tagged with task data are skipped entirely, and
                // nothing is copied to them.
                if (!(to.Owner.Tag is VueData.SerializableTaskData))
                {
                    // Set when any edited field changes. The initial Action copy, Action.Enabled,
                    // Visible and appearance changes never set it, while a changed action command
                    // or parameters do.
                    bool updateTimeOnEvent = false;
                    // protobuf-net DeepClone gives an independent copy, so the edits below do not
                    // reach the data behind to.Tag until the final step assigns a new wrapper.
                    // fromData is only read and is not cloned.
                    VueData.EventData toData = Serializer.DeepClone(Utilities.GetEventData(to));
                    VueData.EventData fromData = Utilities.GetEventData(from);
                    string username = Utilities.GetCurrentUsername(to.Owner);
                    // The action is taken from the import when the target has none or when any of
                    // the four compared fields differs. This copy alone does not set the flag.
                    if (to.Action == null ||
                        (to.Action != null && (to.Action.Command != from.Action.Command ||
                        to.Action.Enabled != from.Action.Enabled ||
                        to.Action.Parameters != from.Action.Parameters ||
                        to.Action.Type != from.Action.Type)))
                    {
                        to.Action = from.Action;
                    }
                    if (to.AllDayEvent != from.AllDayEvent)
                    {
                        to.AllDayEvent = from.AllDayEvent;
                        updateTimeOnEvent = true;
                    }
                    if (!to.Description.Equals(from.Description))
                    {
                        to.Description = from.Description;
                        updateTimeOnEvent = true;
                    }
                    // A recurring root's EndDateTime is left alone. For other appointments,
                    // comparing TotalSeconds with zero treats any difference, even a fraction of a
                    // second, as a change.
                    if (to.IsRecurringAppointmentRoot == false)
                    {
                        if ((to.EndDateTime - from.EndDateTime).TotalSeconds != 0)
                        {
                            to.EndDateTime = from.EndDateTime;
                            updateTimeOnEvent = true;
                        }
                    }
                    if (!to.Location.Equals(from.Location))
                    {
                        to.Location = from.Location;
                        updateTimeOnEvent = true;
                    }
                    // For a recurring root the start is written through
                    // Recurrence.OccurrenceStartTime, using the import's StartDateTime, instead of
                    // setting StartDateTime directly.
                    if (to.IsRecurringAppointmentRoot)
                    {
                        if (!to.Recurrence.OccurrenceStartTime.Equals(from.StartDateTime))
                        {
                            to.Recurrence.OccurrenceStartTime = from.StartDateTime;
                            updateTimeOnEvent = true;
                        }
                    }
                    else
                    {
                        if ((to.StartDateTime - from.StartDateTime).TotalSeconds != 0)
                        {
                            to.StartDateTime = from.StartDateTime;
                            updateTimeOnEvent = true;
                        }
                    }
                    if (!to.Subject.Equals(from.Subject))
                    {
                        to.Subject = from.Subject;
                        updateTimeOnEvent = true;
                    }
                    // The appointment is made visible here, and the dismissed and completed
                    // branches below may hide it again when HideCompletedEvents is on.
                    to.Visible = true;

                    // Import reminder settings if appropriate
                    if (toData.Reminder != null)
                    {
                        // Reminders are re-enabled only for appointments starting at or after
                        // midnight seven days before today, so older ones keep whatever state they
                        // have.
                        if (to.StartDateTime >= DateTime.Today.AddDays(-7))
                        {
                            // Enables the reminder if either popup or desktop-alert slot (index 0
                            // or 1) is set and not dismissed by the current user, or if an email,
                            // text or voice reminder exists and the current user is the creator.
                            // ResetNextReminderTime runs only when the state actually flips from
                            // disabled to enabled.
                            if ((toData.Reminder.Popup != null && !Utilities.IsPopupReminderDismissed(toData.Reminder, 0, username)) ||
                            (toData.Reminder.DesktopAlert != null && !Utilities.IsDesktopAlertDismissed(toData.Reminder, 0, username)) ||
                            (toData.Reminder.Popup2 != null && !Utilities.IsPopupReminderDismissed(toData.Reminder, 1, username)) ||
                            (toData.Reminder.DesktopAlert2 != null && !Utilities.IsDesktopAlertDismissed(toData.Reminder, 1, username)) ||
                            (toData.Reminder.Email != null && Utilities.IsCurrentUser(toData.Creator, username)) ||
                            (toData.Reminder.TextMessage != null && Utilities.IsCurrentUser(toData.Creator, username)) ||
                             toData.Reminder.Voice != null && Utilities.IsCurrentUser(toData.Creator, username))
                            {
                                if (!to.Reminder.Enabled)
                                {
                                    updateTimeOnEvent = true;
                                    to.Reminder.Enabled = true;
                                    ReminderChecker.ResetNextReminderTime();
                                }
                            }
                        }
                    }

                    // Only the first alarm is used. The unit is forced to minutes so that the
                    // interval computed below is read in the right unit.
                    if (evt.Alarms.Count > 0)
                    {
                        IAlarm alarm = evt.Alarms[0];
                        if (to.Reminder.DisplayIntervalUnits != DisplayIntervalUnits.Minutes)
                        {
                            to.Reminder.DisplayIntervalUnits = DisplayIntervalUnits.Minutes;
                            updateTimeOnEvent = true;
                        }
                        // Starting from the current interval means a missing trigger, or one
                        // without a duration, leaves the interval unchanged.
                        int interval = to.Reminder.DisplayInterval;
                        if (alarm.Trigger != null)
                        {
                            if (alarm.Trigger.Duration.HasValue)
                            {
                                // A trigger before the start has a negative duration, so its
                                // absolute value is used: -PT15M gives TotalMinutes -15 and an
                                // interval of 15. Convert.ToInt32 rounds fractional minutes to the
                                // nearest integer, with halves going to the even number.
                                interval = Convert.ToInt32(Math.Abs(alarm.Trigger.Duration.Value.TotalMinutes));
                            }
                        }
                        if (to.Reminder.DisplayInterval != interval && interval >= 0)
                        {
                            to.Reminder.DisplayInterval = interval;
                            updateTimeOnEvent = true;
                        }
                    }
                    // Runs after the enable block, so a dismissal in any of the four slots turns
                    // the reminder off again even if another slot enabled it above. Hiding here
                    // does not set the flag.
                    if (Utilities.IsPopupReminderDismissed(toData.Reminder, 0, username) || Utilities.IsDesktopAlertDismissed(toData.Reminder, 0, username) ||
                        Utilities.IsPopupReminderDismissed(toData.Reminder, 1, username) || Utilities.IsDesktopAlertDismissed(toData.Reminder, 1, username))
                    {
                        if (to.Reminder.Enabled)
                        {
                            to.Reminder.Enabled = false;
                            updateTimeOnEvent = true;
                        }
                        if (ProgramSettings.HideCompletedEvents && toData.Completed && to.Visible)
                        {
                            to.Visible = false;
                        }
                    }

                    // Set program reminder action
                    if (evt.Properties.ContainsKey("ACTIONEXE"))
                    {
                        // The value is read as "COMMAND=<command>", optionally followed by "
                        // PARAMS=<parameters>". Both markers are 8 characters long, which is what
                        // the 8s skip. "COMMAND=run.exe PARAMS=-x" gives command "run.exe" and
                        // parameters "-x". Without " PARAMS=", the whole rest is the command and
                        // parameters stays empty. A value lacking the COMMAND= prefix changes
                        // nothing.
                        string s = evt.Properties["ACTIONEXE"].Value.ToString();
                        string command = "";
                        string parameters = "";
                        if (s.StartsWith("COMMAND="))
                        {
                            if (s.Contains(" PARAMS="))
                            {
                                command = s.Substring(8, s.IndexOf(" PARAMS=") - 8);
                                parameters = s.Substring(s.IndexOf(" PARAMS=") + 8);
                            }
                            else
                            {
                                command = s.Substring(8);
                            }
                            // The imported action is stored disabled, and switching Enabled off
                            // does not count as an edit.
                            if (to.Action.Enabled)
                            {
                                to.Action.Enabled = false;
                            }
                            if (!to.Action.Command.Equals(command))
                            {
                                to.Action.Command = command;
                                updateTimeOnEvent = true;
                            }
                            if (!to.Action.Parameters.Equals(parameters))
                            {
                                to.Action.Parameters = parameters;
                                updateTimeOnEvent = true;
                            }
                        }
                    }
                    else
                    {
                        // Without ACTIONEXE the existing action is disabled, but its command and
                        // parameters are kept.
                        if (to.Action.Enabled)
                        {
                            to.Action.Enabled = false;
                        }
                    }
                    // The import's id is taken when it differs and is non-empty, except that an id
                    // containing "_" is never replaced by one without it. With to "abc_1": from
                    // "abc" keeps "abc_1", while from "abc_2" replaces it. This alone does not set
                    // the flag, so it reaches the Tag only through the final comparison.
                    if (fromData.GoogleId != toData.GoogleId && fromData.GoogleId.Length > 0)
                    {
                        if (!toData.GoogleId.Contains("_") || fromData.GoogleId.Contains("_"))
                            toData.GoogleId = fromData.GoogleId;
                    }
                    if (toData.Completed)
                    {
                        // There are three looks for a completed appointment. Fade keeps normal
                        // text and draws background and border at alpha level 140. Strikethrough
                        // strikes the text at full alpha, 255. Any other setting restores the
                        // defaults. Each property is assigned only when it differs.
                        switch (ProgramSettings.CompletedEventAppearance)
                        {
                            case CompletedEventAppearanceType.Fade:
                                if (to.Appearance.FontData.Strikeout != Infragistics.Win.DefaultableBoolean.Default)
                                {
                                    to.Appearance.FontData.Strikeout = Infragistics.Win.DefaultableBoolean.Default;
                                }
                                if (to.Appearance.BackColorAlpha != Infragistics.Win.Alpha.UseAlphaLevel)
                                {
                                    to.Appearance.BackColorAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
                                }
                                if (to.Appearance.BorderAlpha != Infragistics.Win.Alpha.UseAlphaLevel)
                                {
                                    to.Appearance.BorderAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
                                }
                                if (to.Appearance.AlphaLevel != 140)
                                {
                                    to.Appearance.AlphaLevel = 140;
                                }
                                break;
                            case CompletedEventAppearanceType.Strikethrough:
                                if (to.Appearance.FontData.Strikeout != Infragistics.Win.DefaultableBoolean.True)
                                {
                                    to.Appearance.FontData.Strikeout = Infragistics.Win.DefaultableBoolean.True;
                                }
                                if (to.Appearance.BackColorAlpha != Infragistics.Win.Alpha.Default)
                                {
                                    to.Appearance.BackColorAlpha = Infragistics.Win.Alpha.Default;
                                }
                                if (to.Appearance.BorderAlpha != Infragistics.Win.Alpha.Default)
                                {
                                    to.Appearance.BorderAlpha = Infragistics.Win.Alpha.Default;
                                }
                                if (to.Appearance.AlphaLevel != 255)
                                {
                                    to.Appearance.AlphaLevel = 255;
                                }
                                break;
                            default:
                                if (to.Appearance.FontData.Strikeout != Infragistics.Win.DefaultableBoolean.Default)
                                {
                                    to.Appearance.FontData.Strikeout = Infragistics.Win.DefaultableBoolean.Default;
                                }
                                if (to.Appearance.BackColorAlpha != Infragistics.Win.Alpha.Default)
                                {
                                    to.Appearance.BackColorAlpha = Infragistics.Win.Alpha.Default;
                                }
                                if (to.Appearance.BorderAlpha != Infragistics.Win.Alpha.Default)
                                {
                                    to.Appearance.BorderAlpha = Infragistics.Win.Alpha.Default;
                                }
                                if (to.Appearance.AlphaLevel != 255)
                                {
                                    to.Appearance.AlphaLevel = 255;
                                }
                                break;
                        }
                        // Completed appointments are hidden here whether or not a reminder was
                        // dismissed, undoing the earlier Visible = true.
                        if (ProgramSettings.HideCompletedEvents && to.Visible)
                        {
                            to.Visible = false;
                        }
                    }

                    // Import Categories
                    toData.Categories.Clear();
                    // After the Clear above, the list is rebuilt from the import, so categories
                    // are replaced rather than merged: an empty import leaves none.
                    foreach (string s in fromData.Categories)
                    {
                        toData.Categories.Add(s);
                    }

                    // These fields are copied unconditionally, including TimeStampTicks and
                    // SequenceNumber, and none of them sets the flag.
                    toData.Published = fromData.Published;

                    toData.Creator = fromData.Creator;
                    toData.Description = fromData.Description;
                    toData.DescriptionIsHTML = fromData.DescriptionIsHTML;
                    toData.Priority = fromData.Priority;
                    toData.ShowOccurrenceNumber = fromData.ShowOccurrenceNumber;
                    toData.TimeStampTicks = fromData.TimeStampTicks;
                    toData.SequenceNumber = fromData.SequenceNumber;
                    // The meeting request is deep-cloned so the two data objects do not share it.
                    // A null on the import clears the target's request.
                    if (fromData.MeetingRequest != null)
                    {
                        toData.MeetingRequest = Serializer.DeepClone(fromData.MeetingRequest);
                    }
                    else if (fromData.MeetingRequest == null)
                    {
                        toData.MeetingRequest = null;

                    }
                    if (updateTimeOnEvent)
                    {
                        // When an edited field changed, the edited copy becomes the Tag, wrapped
                        // in a new SerializableEventData.
                        to.Tag = new VueData.SerializableEventData(toData);
                    }
                    else
                    {
                        // Otherwise the stored data is cloned again and given toData's timestamp
                        // and sequence number, so EventDataIsDifferent ignores those two fields.
                        // An import that only bumps SequenceNumber leaves the Tag untouched, while
                        // a new category or Google id still causes a rewrite.
                        VueData.EventData temp = Serializer.DeepClone(Utilities.GetEventData(to));
                        temp.TimeStampTicks = toData.TimeStampTicks;
                        temp.SequenceNumber = toData.SequenceNumber;
                        if (Utilities.EventDataIsDifferent(temp, toData))
                        {
                            to.Tag = new VueData.SerializableEventData(toData);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is recorded and swallowed, so callers get no signal that the copy
                // failed.
                ErrorHandler.StackError(ex);
            }
        }

        /// <summary>
        /// Returns true when GetDateOfNextOccurrence(date) yields nothing, or yields a date earlier
        /// than date. The pattern and range dates are copied onto a temporary DateRecurrence, which
        /// the using block disposes. Errors are logged and rethrown.
        /// </summary>
        public static bool IsLastOccurrenceBeforeDate(Appointment appointment, DateTime date)
        {
            bool output = false;
            try
            {
                // An open-ended series is never reported as finished, so output stays false.
                if (appointment.Recurrence.RangeLimit != RecurrenceRangeLimit.NoLimit)
                {
                    // RangeStartDate is passed to the constructor and assigned again below, along
                    // with the pattern fields and RangeEndDate.
                    using (DateRecurrence appRecurrence = new DateRecurrence(appointment.Recurrence.RangeStartDate))
                    {
                        appRecurrence.PatternDayOfMonth = appointment.Recurrence.PatternDayOfMonth;
                        appRecurrence.PatternDaysOfWeek = appointment.Recurrence.PatternDaysOfWeek;
                        appRecurrence.PatternFrequency = appointment.Recurrence.PatternFrequency;
                        appRecurrence.PatternInterval = appointment.Recurrence.PatternInterval;
                        appRecurrence.PatternMonthOfYear = appointment.Recurrence.PatternMonthOfYear;
                        appRecurrence.PatternOccurrenceOfDayInMonth = appointment.Recurrence.PatternOccurrenceOfDayInMonth;
                        appRecurrence.PatternType = appointment.Recurrence.PatternType;
                        appRecurrence.RangeEndDate = appointment.Recurrence.RangeEndDate;
                        appRecurrence.RangeStartDate = appointment.Recurrence.RangeStartDate;
                        DateTime? calcDate = appRecurrence.GetDateOfNextOccurrence(date);
                        // A null result means no further occurrence exists, which counts as
                        // finished.
                        if (!calcDate.HasValue)
                        {
                            output = true;
                        }
                        else if (calcDate.Value < date)
                        {
                            output = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                // Unlike CopyAppointment, the error is rethrown after logging.
                throw;
            }
            return output;
        }

        
        /// <summary>
        /// Builds the rule in three steps: frequency and interval, then BYDAY, BYMONTHDAY or
        /// BYMONTH from the pattern, then COUNT or UNTIL from the range limit. A frequency other
        /// than the four handled leaves Frequency unset by this method. Errors are logged and
        /// rethrown.
        /// </summary>
        public static RecurrencePattern GetRecurrencePattern(Appointment appointment)
        {
            RecurrencePattern rp = new RecurrencePattern();
            try
            {
                // Holds the weekday flags. Each day is tested with a bitwise AND because several
                // flags can be set at once.
                RecurrencePatternDaysOfWeek rpDaysOfWeek = RecurrencePatternDaysOfWeek.None;
                AppointmentRecurrence appRecurrence = appointment.Recurrence;
                switch (appRecurrence.PatternFrequency)
                {
                    case RecurrencePatternFrequency.Daily:
                        rp.Frequency = FrequencyType.Daily;
                        // A daily pattern on every weekday becomes FREQ=DAILY with BYDAY Monday
                        // through Friday. PatternInterval is not carried over in this branch.
                        if (appRecurrence.PatternDaysOfWeek == RecurrencePatternDaysOfWeek.WeekDays)
                        {
                            rp.ByDay.Add(new WeekDay(DayOfWeek.Monday));
                            rp.ByDay.Add(new WeekDay(DayOfWeek.Tuesday));
                            rp.ByDay.Add(new WeekDay(DayOfWeek.Wednesday));
                            rp.ByDay.Add(new WeekDay(DayOfWeek.Thursday));
                            rp.ByDay.Add(new WeekDay(DayOfWeek.Friday));
                        }
                        else
                        {
                            rp.Interval = appRecurrence.PatternInterval;
                        }
                        break;
                    case RecurrencePatternFrequency.Weekly:
                        // Selected days are added in Sunday-to-Saturday order. Monday and
                        // Wednesday every two weeks gives FREQ=WEEKLY;INTERVAL=2;BYDAY=MO,WE. With
                        // no day flags, ByDay stays empty.
                        rp.Frequency = FrequencyType.Weekly;
                        rp.Interval = appRecurrence.PatternInterval;
                        rpDaysOfWeek = appRecurrence.PatternDaysOfWeek;
                        if ((rpDaysOfWeek & RecurrencePatternDaysOfWeek.Sunday) != 0)
                        {
                            rp.ByDay.Add(new WeekDay(DayOfWeek.Sunday));
                        }
                        if ((rpDaysOfWeek & RecurrencePatternDaysOfWeek.Monday) != 0)
                        {
                            rp.ByDay.Add(new WeekDay(DayOfWeek.Monday));
                        }
                        if ((rpDaysOfWeek & RecurrencePatternDaysOfWeek.Tuesday) != 0)
                        {
                            rp.ByDay.Add(new WeekDay(DayOfWeek.Tuesday));
                        }
                        if ((rpDaysOfWeek & RecurrencePatternDaysOfWeek.Wednesday) != 0)
                        {
                            rp.ByDay.Add(new WeekDay(DayOfWeek.Wednesday));
                        }
                        if ((rpDaysOfWeek & RecurrencePatternDaysOfWeek.Thursday) != 0)
                        {
                            rp.ByDay.Add(new WeekDay(DayOfWeek.Thursday));
                        }
                        if ((rpDaysOfWeek & RecurrencePatternDaysOfWeek.Friday) != 0)
                        {
                            rp.ByDay.Add(new WeekDay(DayOfWeek.Friday));
                        }
                        if ((rpDaysOfWeek & RecurrencePatternDaysOfWeek.Saturday) != 0)
                        {
                            rp.ByDay.Add(new WeekDay(DayOfWeek.Saturday));
                        }
                        break;
                    case RecurrencePatternFrequency.Monthly:
                        rp.Frequency = FrequencyType.Monthly;
                        // Monthly by day number: the 15th every three months gives BYMONTHDAY=15
                        // and INTERVAL=3.
                        if (appRecurrence.PatternType == RecurrencePatternType.DayOfMonth)
                        {
                            rp.ByMonthDay.Add(appRecurrence.PatternDayOfMonth);
                            rp.Interval = appRecurrence.PatternInterval;
                        }
                        else
                        {
                            // The five Infragistics ordinals map one-to-one. Any other value
                            // leaves occurrence at None, which the AllDays branch writes as -1.
                            FrequencyOccurrence occurrence = FrequencyOccurrence.None;
                            switch (appRecurrence.PatternOccurrenceOfDayInMonth)
                            {
                                case RecurrencePatternOccurrenceOfDayInMonth.First:
                                    occurrence = FrequencyOccurrence.First;
                                    break;
                                case RecurrencePatternOccurrenceOfDayInMonth.Second:
                                    occurrence = FrequencyOccurrence.Second;
                                    break;
                                case RecurrencePatternOccurrenceOfDayInMonth.Third:
                                    occurrence = FrequencyOccurrence.Third;
                                    break;
                                case RecurrencePatternOccurrenceOfDayInMonth.Fourth:
                                    occurrence = FrequencyOccurrence.Fourth;
                                    break;
                                case RecurrencePatternOccurrenceOfDayInMonth.Last:
                                    occurrence = FrequencyOccurrence.Last;
                                    break;
                            }
                            rp.Interval = appRecurrence.PatternInterval;
                            rpDaysOfWeek = appRecurrence.PatternDaysOfWeek;
                            // With all days selected the item is written as the chosen day of the
                            // month, with -1 for the last day.
                            if (rpDaysOfWeek == RecurrencePatternDaysOfWeek.AllDays)
                            {
                                rp.ByMonthDay.Add(occurrence == FrequencyOccurrence.None ? -1 : (int)occurrence);
                            }
                            else
                            {
                                // Each selected weekday carries the ordinal, so a second-Tuesday
                                // pattern corresponds to BYDAY=2TU and a last-Friday pattern to
                                // BYDAY=-1FR.
                                if ((rpDaysOfWeek & RecurrencePatternDaysOfWeek.Sunday) != 0)
                                {
                                    rp.ByDay.Add(new WeekDay(DayOfWeek.Sunday, occurrence));
                                }
                                if ((rpDaysOfWeek & RecurrencePatternDaysOfWeek.Monday) != 0)
                                {
                                    rp.ByDay.Add(new WeekDay(DayOfWeek.Monday, occurrence));
                                }
                                if ((rpDaysOfWeek & RecurrencePatternDaysOfWeek.Tuesday) != 0)
                                {
                                    rp.ByDay.Add(new WeekDay(DayOfWeek.Tuesday, occurrence));
                                }
                                if ((rpDaysOfWeek & RecurrencePatternDaysOfWeek.Wednesday) != 0)
                                {
                                    rp.ByDay.Add(new WeekDay(DayOfWeek.Wednesday, occurrence));
                                }
                                if ((rpDaysOfWeek & RecurrencePatternDaysOfWeek.Thursday) != 0)
                                {
                                    rp.ByDay.Add(new WeekDay(DayOfWeek.Thursday, occurrence));
                                }
                                if ((rpDaysOfWeek & RecurrencePatternDaysOfWeek.Friday) != 0)
                                {
                                    rp.ByDay.Add(new WeekDay(DayOfWeek.Friday, occurrence));
                                }
                                if ((rpDaysOfWeek & RecurrencePatternDaysOfWeek.Saturday) != 0)
                                {
                                    rp.ByDay.Add(new WeekDay(DayOfWeek.Saturday, occurrence));
                                }
                            }
                        }
                        break;
                    case RecurrencePatternFrequency.Yearly:
                        rp.Frequency = FrequencyType.Yearly;
                        // Yearly by date writes only the month and the interval.
                        if (appRecurrence.PatternType == RecurrencePatternType.DayOfMonth)
                        {
                            rp.ByMonth.Add(appRecurrence.PatternMonthOfYear);
                            rp.Interval = appRecurrence.PatternInterval;
                        }
                        else
                        {
                            // Same ordinal mapping as the monthly case, plus BYMONTH from
                            // PatternMonthOfYear. There is no AllDays special case here, so every
                            // set weekday flag gets its own ordinal BYDAY entry.
                            FrequencyOccurrence occurrence = FrequencyOccurrence.None;
                            switch (appRecurrence.PatternOccurrenceOfDayInMonth)
                            {
                                case RecurrencePatternOccurrenceOfDayInMonth.First:
                                    occurrence = FrequencyOccurrence.First;
                                    break;
                                case RecurrencePatternOccurrenceOfDayInMonth.Second:
                                    occurrence = FrequencyOccurrence.Second;
                                    break;
                                case RecurrencePatternOccurrenceOfDayInMonth.Third:
                                    occurrence = FrequencyOccurrence.Third;
                                    break;
                                case RecurrencePatternOccurrenceOfDayInMonth.Fourth:
                                    occurrence = FrequencyOccurrence.Fourth;
                                    break;
                                case RecurrencePatternOccurrenceOfDayInMonth.Last:
                                    occurrence = FrequencyOccurrence.Last;
                                    break;
                            }
                            rp.Interval = appRecurrence.PatternInterval;
                            rpDaysOfWeek = appRecurrence.PatternDaysOfWeek;
                            rp.ByMonth.Add(appRecurrence.PatternMonthOfYear);
                            if ((rpDaysOfWeek & RecurrencePatternDaysOfWeek.Sunday) != 0)
                            {
                                rp.ByDay.Add(new WeekDay(DayOfWeek.Sunday, occurrence));
                            }
                            if ((rpDaysOfWeek & RecurrencePatternDaysOfWeek.Monday) != 0)
                            {
                                rp.ByDay.Add(new WeekDay(DayOfWeek.Monday, occurrence));
                            }
                            if ((rpDaysOfWeek & RecurrencePatternDaysOfWeek.Tuesday) != 0)
                            {
                                rp.ByDay.Add(new WeekDay(DayOfWeek.Tuesday, occurrence));
                            }
                            if ((rpDaysOfWeek & RecurrencePatternDaysOfWeek.Wednesday) != 0)
                            {
                                rp.ByDay.Add(new WeekDay(DayOfWeek.Wednesday, occurrence));
                            }
                            if ((rpDaysOfWeek & RecurrencePatternDaysOfWeek.Thursday) != 0)
                            {
                                rp.ByDay.Add(new WeekDay(DayOfWeek.Thursday, occurrence));
                            }
                            if ((rpDaysOfWeek & RecurrencePatternDaysOfWeek.Friday) != 0)
                            {
                                rp.ByDay.Add(new WeekDay(DayOfWeek.Friday, occurrence));
                            }
                            if ((rpDaysOfWeek & RecurrencePatternDaysOfWeek.Saturday) != 0)
                            {
                                rp.ByDay.Add(new WeekDay(DayOfWeek.Saturday, occurrence));
                            }
                        }
                        break;
                }
                // A limit by count becomes COUNT and a limit by date becomes UNTIL. NoLimit sets
                // neither, leaving the rule open-ended.
                switch (appRecurrence.RangeLimit)
                {
                    case RecurrenceRangeLimit.LimitByNumberOfOccurrences:
                        rp.Count = appRecurrence.RangeMaxOccurrences;
                        break;
                    case RecurrenceRangeLimit.LimitByDate:
                        rp.Until = appRecurrence.RangeEndDate;
                        break;
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                // The error is logged and rethrown, so callers never receive a half-built pattern.
                throw;
            }
            return rp;
        }
    }
}
