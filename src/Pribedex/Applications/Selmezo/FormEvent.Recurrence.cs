/*
 * Copies the event dialog's recurrence controls into the Infragistics AppointmentRecurrence of an
 * appointment, reads the dialog's start and end date-time from its date and time text boxes, and
 * builds the window title from the same fields. WriteRecurrenceData is the main path: it calls
 * GetStartDateTime and GetEndDateTime, fills a recurrence object from the selected pattern and
 * range options, attaches it to the appointment, and warns when the start date does not fall on
 * the pattern's first occurrence. The all-day check box is shared state across the file: it snaps
 * the end time to the end of its day, changes how occurrence durations are computed, and changes
 * the title format. GetStartDateTime only reads the controls while m_processEvents is set, whereas
 * GetEndDateTime always reads them.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.Data.Common;

using Microsoft.Win32;

using Google.Apis.Calendar.v3;
using Google.Apis.Calendar.v3.Data;

using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolTip;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.Misc;
using MimeKit;
using MailKit.Security;
using DDay.iCal;
using Pribedex.Applications.Selmezo.Data;
using NodaTime;

namespace Pribedex.Applications.Selmezo
{
	public partial class FormEvent : LocalizableForm
	{
		/// <summary>
		/// Write the recurrence data to the specified appointment
		/// </summary>
        bool WriteRecurrenceData(Appointment appointment, EventData extendedData)
		{
			// Stays true unless an ArgumentOutOfRangeException is caught below; any other
			// exception is rethrown instead of returning false.
			bool okay = true;

			try
			{

                // With the recurrence check box disabled, the appointment's recurrence and the
                // extended data are left exactly as they were, and the call still counts as a
                // success.
                if (!ultraCheckEditorRecurrence.Enabled)
                {
                    return true;
                }

				// An existing recurrence is edited in place; a new object is only created when the
				// appointment has none, and it is attached to the appointment further down.
				AppointmentRecurrence recurrenceData = appointment.Recurrence;

				if (recurrenceData == null)
					recurrenceData = new AppointmentRecurrence();

				// The event is marked to recur
				if (ultraCheckEditorRecurrence.Checked == true)
				{
                    // Each pattern branch below overwrites this, so it only stays false when the
                    // pattern option set has no index from 0 to 3 selected.
                    extendedData.ShowOccurrenceNumber = false;

					// Only the daily and yearly branches use this local; the weekly and monthly
					// branches read their editors directly.
					int interval = 1;

                    DateTime occurrenceTime;
                    DateTime occurrenceEnd;
                    bool gotStart;
                    bool gotEnd;

                    // Errors are not shown here, so a bad date or time only clears the flag; the
                    // flags then decide whether the occurrence start and duration are updated
                    // further down.
                    gotStart = GetStartDateTime(out occurrenceTime, false);
                    gotEnd = GetEndDateTime(out occurrenceEnd, false);

                    // Clamping keeps every duration computed below non-negative: an end before the
                    // start gives a zero-length occurrence.
                    if (occurrenceEnd < occurrenceTime)
                        occurrenceEnd = occurrenceTime;

					// Daily
					if (ultraOptionSetRecurrencePattern.CheckedIndex == 0)
					{

                        // For the daily, weekly and monthly patterns the occurrence numbering
                        // always starts at 1; only the yearly pattern reads a start number from
                        // its editor.
                        extendedData.ShowOccurrenceNumber = ultraCheckEditorDailyShowOccurrence.Checked;
                        extendedData.StartOccurrenceNumber = 1;

						if (recurrenceData.PatternFrequency != RecurrencePatternFrequency.Daily)
							recurrenceData.PatternFrequency = RecurrencePatternFrequency.Daily;

                        // Each property here and below is only assigned when its current value
                        // differs, so an unchanged setting is never rewritten.
                        if (ultraOptionSetDaily.CheckedIndex == 1)  // every weekday
                        {
                            // "Every weekday" ignores the numeric editor: the interval is forced
                            // to 1 and the days to the Weekdays set.
                            if (recurrenceData.PatternInterval != 1)
                                recurrenceData.PatternInterval = 1;

                            if (recurrenceData.PatternDaysOfWeek != (RecurrencePatternDaysOfWeek.Weekdays))
                                recurrenceData.PatternDaysOfWeek = RecurrencePatternDaysOfWeek.Weekdays;
                        }
                        else
                        { // every x days
                            // Convert.ToInt32 accepts whatever numeric type the editor holds,
                            // while the weekly and monthly branches use a direct (int) cast, which
                            // needs a boxed int.
                            interval = Convert.ToInt32(ultraNumericEditorDaily.Value);
                            if (recurrenceData.PatternInterval != interval)
                                recurrenceData.PatternInterval = interval;

                            if (recurrenceData.PatternDaysOfWeek != (RecurrencePatternDaysOfWeek.Everyday))
                                recurrenceData.PatternDaysOfWeek = RecurrencePatternDaysOfWeek.Everyday;
                        }
					}
					// Weekly
					else if (ultraOptionSetRecurrencePattern.CheckedIndex == 1)
					{
                        extendedData.ShowOccurrenceNumber = ultraCheckEditorWeeklyShowOccurrence.Checked;
                        extendedData.StartOccurrenceNumber = 1;

						if (recurrenceData.PatternFrequency != RecurrencePatternFrequency.Weekly)
							recurrenceData.PatternFrequency = RecurrencePatternFrequency.Weekly;

						if (recurrenceData.PatternInterval != (int)ultraNumericEditorWeekly.Value)
							recurrenceData.PatternInterval = (int)ultraNumericEditorWeekly.Value;

						// Starts with no days and ORs in one flag per checked box; for example,
						// Monday and Wednesday checked give Monday | Wednesday. With no box
						// checked, None is stored.
						RecurrencePatternDaysOfWeek patternDaysOfWeek = RecurrencePatternDaysOfWeek.None;
						if (ultraCheckEditorSunday.Checked)
							patternDaysOfWeek |= RecurrencePatternDaysOfWeek.Sunday;
						if (ultraCheckEditorMonday.Checked)
							patternDaysOfWeek |= RecurrencePatternDaysOfWeek.Monday;
						if (ultraCheckEditorTuesday.Checked)
							patternDaysOfWeek |= RecurrencePatternDaysOfWeek.Tuesday;
						if (ultraCheckEditorWednesday.Checked)
							patternDaysOfWeek |= RecurrencePatternDaysOfWeek.Wednesday;
						if (ultraCheckEditorThursday.Checked)
							patternDaysOfWeek |= RecurrencePatternDaysOfWeek.Thursday;
						if (ultraCheckEditorFriday.Checked)
							patternDaysOfWeek |= RecurrencePatternDaysOfWeek.Friday;
						if (ultraCheckEditorSaturday.Checked)
							patternDaysOfWeek |= RecurrencePatternDaysOfWeek.Saturday;

						if (recurrenceData.PatternDaysOfWeek != patternDaysOfWeek)
							recurrenceData.PatternDaysOfWeek = patternDaysOfWeek;
					}
					// Monthly
					else if (ultraOptionSetRecurrencePattern.CheckedIndex == 2)
					{
                        extendedData.ShowOccurrenceNumber = ultraCheckEditorMonthlyShowOccurrence.Checked;
                        extendedData.StartOccurrenceNumber = 1;

						if (recurrenceData.PatternFrequency != RecurrencePatternFrequency.Monthly)
							recurrenceData.PatternFrequency= RecurrencePatternFrequency.Monthly;

						// Day # of every x months/year
						if (ultraOptionSetMonthlyDay.CheckedIndex == 0)
						{
							// Specific type means a fixed day number, for example day 15 every 2
							// months gives PatternDayOfMonth 15 and PatternInterval 2.
							if (recurrenceData.PatternType != RecurrencePatternType.Specific)
								recurrenceData.PatternType = RecurrencePatternType.Specific;

							if (recurrenceData.PatternDayOfMonth != (int)ultraNumericEditorMonthlyDay.Value)
								recurrenceData.PatternDayOfMonth =(int)ultraNumericEditorMonthlyDay.Value;

							if (recurrenceData.PatternInterval != (int)ultraNumericMonthlyDayRecurrence.Value)
								recurrenceData.PatternInterval = (int)ultraNumericMonthlyDayRecurrence.Value;

						}
						// The x day of month/year
						else
						{
							// Calculated type means a relative day, such as the pattern and
							// weekday picked in the two combos, repeated every PatternInterval
							// months.
							if (recurrenceData.PatternType != RecurrencePatternType.Calculated)
								recurrenceData.PatternType = RecurrencePatternType.Calculated;

							RecurrencePatternOccurrenceOfDayInMonth patternOccurrenceOfDayInMonth;
							// The combo's value is turned into text and mapped by Utilities; a
							// null combo value makes ToString throw, which the general handler
							// logs and rethrows.
							patternOccurrenceOfDayInMonth = Utilities.StringToRecurrencePatternOccurrenceOfDayInMonth(ultraComboEditorMonthlyThePattern.Value.ToString());
							if (recurrenceData.PatternOccurrenceOfDayInMonth != patternOccurrenceOfDayInMonth)
								recurrenceData.PatternOccurrenceOfDayInMonth = patternOccurrenceOfDayInMonth;

							RecurrencePatternDaysOfWeek daysOfWeek;
							daysOfWeek = Utilities.StringToRecurrencePatternDaysOfWeek(ultraComboEditorMonthlyTheDay.Value.ToString());
							if (recurrenceData.PatternDaysOfWeek != daysOfWeek)
								recurrenceData.PatternDaysOfWeek = daysOfWeek;

							if (recurrenceData.PatternInterval != (int)ultraNumericEditorMonthlyTheRecurrence.Value)
								recurrenceData.PatternInterval = (int)ultraNumericEditorMonthlyTheRecurrence.Value;
						}
					}
					// Yearly
                    else if (ultraOptionSetRecurrencePattern.CheckedIndex == 3)
					{
                        // The interval comes from whichever of the two yearly options is selected,
                        // so each option keeps its own "every x years" editor.
                        interval = 1;

                        if (ultraOptionSetYearly.CheckedIndex == 0)
                        {
                            interval = Convert.ToInt32(ultraNumericEditorYearly1.Value);
                        }
                        else
                        {
                            interval = Convert.ToInt32(ultraNumericEditorYearly2.Value);
                        }

                        extendedData.ShowOccurrenceNumber = ultraCheckEditorYearlyShowOccurrence.Checked;
                        // Only the yearly pattern lets the user choose the number the occurrence
                        // numbering starts from.
                        extendedData.StartOccurrenceNumber = Convert.ToInt32(ultraNumericEditorStartOccurrenceNumber.Value);
                        
						// Every x years
						if (interval > 1)
						{
							// An interval above one year is stored as a monthly pattern counted in
							// months: every 3 years becomes PatternInterval 3 * 12 = 36.
							if (recurrenceData.PatternFrequency != RecurrencePatternFrequency.Monthly)
								recurrenceData.PatternFrequency = RecurrencePatternFrequency.Monthly;

							// Day # of every month > 1
							if (ultraOptionSetYearly.CheckedIndex == 0)
							{
								if (recurrenceData.PatternType != RecurrencePatternType.Specific)
									recurrenceData.PatternType = RecurrencePatternType.Specific;

								if (recurrenceData.PatternDayOfMonth != (int)ultraNumericEditorYearlyEveryDayOfMonth.Value)
									recurrenceData.PatternDayOfMonth = (int)ultraNumericEditorYearlyEveryDayOfMonth.Value;

								if (recurrenceData.PatternInterval != interval * 12)
									recurrenceData.PatternInterval = interval * 12;
							}

							// The x day of every month > 1
							else
							{
								if (recurrenceData.PatternType != RecurrencePatternType.Calculated)
									recurrenceData.PatternType = RecurrencePatternType.Calculated;

								RecurrencePatternOccurrenceOfDayInMonth patternOccurenceOfDayInMonth;
								patternOccurenceOfDayInMonth = Utilities.StringToRecurrencePatternOccurrenceOfDayInMonth(ultraComboEditorYearlyThePattern.Value.ToString());
								if (recurrenceData.PatternOccurrenceOfDayInMonth != patternOccurenceOfDayInMonth)
									recurrenceData.PatternOccurrenceOfDayInMonth = patternOccurenceOfDayInMonth;

								RecurrencePatternDaysOfWeek daysOfWeek;
								daysOfWeek = Utilities.StringToRecurrencePatternDaysOfWeek(ultraComboEditorYearlyTheDay.Value.ToString());
								if (recurrenceData.PatternDaysOfWeek != daysOfWeek)
									recurrenceData.PatternDaysOfWeek = daysOfWeek;

								if (recurrenceData.PatternInterval != interval * 12)
									recurrenceData.PatternInterval = interval * 12;
							}
						}
						// Year every x years
						else
						{
							// With an interval of 1 or less, the frequency is Yearly with
							// PatternInterval forced to 1, and the month comes from the month
							// combo.
							if (recurrenceData.PatternFrequency != RecurrencePatternFrequency.Yearly)
								recurrenceData.PatternFrequency = RecurrencePatternFrequency.Yearly;

							// Day # of every month
							if (ultraOptionSetYearly.CheckedIndex == 0)
							{
								if (recurrenceData.PatternType != RecurrencePatternType.Specific)
									recurrenceData.PatternType = RecurrencePatternType.Specific;

								// The combo's value is cast straight to int, so its items must
								// carry integer month values.
								if (recurrenceData.PatternMonthOfYear != (int)ultraComboEditorYearlyEveryMonth.Value)
									recurrenceData.PatternMonthOfYear = (int)ultraComboEditorYearlyEveryMonth.Value;

								if (recurrenceData.PatternDayOfMonth != (int)ultraNumericEditorYearlyEveryDayOfMonth.Value)
									recurrenceData.PatternDayOfMonth = (int)ultraNumericEditorYearlyEveryDayOfMonth.Value;

								if (recurrenceData.PatternInterval != 1)
									recurrenceData.PatternInterval = 1;
							}

							// The x day of month
                            else
                            {
                                if (recurrenceData.PatternType != RecurrencePatternType.Calculated)
                                    recurrenceData.PatternType = RecurrencePatternType.Calculated;

                                RecurrencePatternOccurrenceOfDayInMonth patternOccurenceOfDayInMonth;
                                patternOccurenceOfDayInMonth = Utilities.StringToRecurrencePatternOccurrenceOfDayInMonth(ultraComboEditorYearlyThePattern.Value.ToString());
                                if (recurrenceData.PatternOccurrenceOfDayInMonth != patternOccurenceOfDayInMonth)
                                    recurrenceData.PatternOccurrenceOfDayInMonth = patternOccurenceOfDayInMonth;

                                RecurrencePatternDaysOfWeek daysOfWeek;
                                daysOfWeek = Utilities.StringToRecurrencePatternDaysOfWeek(ultraComboEditorYearlyTheDay.Value.ToString());
                                if (recurrenceData.PatternDaysOfWeek != daysOfWeek)
                                    recurrenceData.PatternDaysOfWeek = daysOfWeek;

                                if (recurrenceData.PatternMonthOfYear != (int)ultraComboEditorTheMonth.Value)
                                    recurrenceData.PatternMonthOfYear = (int)ultraComboEditorTheMonth.Value;

                                if (recurrenceData.PatternInterval != 1)
                                    recurrenceData.PatternInterval = 1;
                            }
						}
					}

                    if (recurrenceData == null) // Not recurring
                    {
                        if (gotStart && gotEnd)
                        {
                            if (ultraCheckEditorAllDay.Checked)
                            {               
                                recurrenceData.OccurrenceStartTime = occurrenceTime.Date;
                                recurrenceData.OccurrenceDuration = occurrenceEnd.Date - occurrenceTime.Date + new TimeSpan(0, 23, 59, 59);
                            }
                            else
                            {
                                recurrenceData.OccurrenceStartTime = occurrenceTime;
                                recurrenceData.OccurrenceDuration = occurrenceEnd - occurrenceTime;
                            }

                            if (recurrenceData.OccurrenceDuration.TotalSeconds < 0)
                                recurrenceData.OccurrenceDuration = new TimeSpan(0, 0, 0);
                        }
                    }
                    else if (appointment.RecurringAppointmentRoot == null) // occurrence time shouldn't match event start/end at this point
                    {
                        if (ultraCheckEditorAllDay.Checked)
                        {
                            if (gotStart && gotEnd)
                            {
                                // All-day duration spans whole days plus 23:59:59; for example, a
                                // start on day 3 and an end on day 5 give 2 days 23:59:59.
                                // GetEndDateTime has already moved the end to 23:59:59, so its
                                // Date is still the end day.
                                TimeSpan occurrenceDuration = (occurrenceEnd.Date - occurrenceTime.Date + new TimeSpan(0, 23, 59, 59));

                                // When the appointment already had a recurrence, recurrenceData
                                // was taken from it at the top, so both branches update the same
                                // object in that case.
                                if (appointment.Recurrence != null)  // recurring event, set recurrence properties directly
                                {
                                    if (!appointment.Recurrence.OccurrenceStartTime.Equals(occurrenceTime.Date))
                                        appointment.Recurrence.OccurrenceStartTime = occurrenceTime.Date;

                                    if (!appointment.Recurrence.OccurrenceDuration.Equals(occurrenceDuration))
                                        appointment.Recurrence.OccurrenceDuration = occurrenceDuration;

                                }
                                else
                                { // not a recurring event, appointment and recurrence properties must match
                                    if (!recurrenceData.OccurrenceStartTime.Equals(occurrenceTime.Date))
                                        recurrenceData.OccurrenceStartTime = occurrenceTime.Date;

                                    if (!recurrenceData.OccurrenceDuration.Equals(occurrenceDuration))
                                        recurrenceData.OccurrenceDuration = occurrenceDuration;
                                }

                            }
                        }
                        else if (gotStart && gotEnd)
                        {
                            // This cannot be negative, because the end was clamped to the start
                            // earlier.
                            TimeSpan occurrenceDuration = (occurrenceEnd - occurrenceTime);

                            if (appointment.Recurrence != null)
                            {
                                if (!appointment.Recurrence.OccurrenceStartTime.Equals(occurrenceTime))
                                    appointment.Recurrence.OccurrenceStartTime = occurrenceTime;

                                if (!appointment.Recurrence.OccurrenceDuration.Equals(occurrenceDuration))
                                    appointment.Recurrence.OccurrenceDuration = occurrenceDuration;
                            }
                            else
                            {
                                if (!recurrenceData.OccurrenceStartTime.Equals(occurrenceTime))
                                    recurrenceData.OccurrenceStartTime = occurrenceTime;

                                if (!recurrenceData.OccurrenceDuration.Equals(occurrenceDuration))
                                    recurrenceData.OccurrenceDuration = occurrenceDuration;
                            }

                        }
                    }

					// The current date for recurrence calculation
                    DateTime today = DateTime.Today;
                    // On success, today becomes the full start date-time and becomes the range
                    // start. On failure the range start is not changed, and today holds whatever
                    // GetStartDateTime left, which begins as DateTime.Now. Either way, it is the
                    // lower bound for the end date below.
                    if (GetStartDateTime(out today, false))
                    {
                        if (recurrenceData.RangeStartDate != today)
                            recurrenceData.RangeStartDate = today;
                    }

					// Index 0 never ends, 1 ends after a count, 2 ends on a date; any other index
					// leaves the range limit unchanged.
					switch (ultraOptionSetRecurrenceEnd.CheckedIndex)
					{
						case 0 : // recur never
							if (recurrenceData.RangeLimit != RecurrenceRangeLimit.Forever)
								recurrenceData.RangeLimit = RecurrenceRangeLimit.Forever;
							break;
						case 1 : // end after x occurrences
							// The occurrence count is stored before the limit is switched to
							// MaxOccurrences.
							if (recurrenceData.RangeMaxOccurrences != (int)ultraNumericEditorRecurrenceEnd.Value)
								recurrenceData.RangeMaxOccurrences = (int)ultraNumericEditorRecurrenceEnd.Value;
							if (recurrenceData.RangeLimit != RecurrenceRangeLimit.MaxOccurrences)
								recurrenceData.RangeLimit = RecurrenceRangeLimit.MaxOccurrences;
							break;
						case 2 : // end by
							DateTime rangeEndDate = DateTime.Today;
							// A failed TryParse sets rangeEndDate to DateTime.MinValue, which the
							// next check raises to today; so an empty or unreadable end date makes
							// the range end at the start.
							DateTime.TryParse(ultraCalendarComboRecurrenceEnd.Text, out rangeEndDate);
							if( rangeEndDate < today)
								rangeEndDate = today;

                            if (recurrenceData.RangeEndDate != rangeEndDate)
								recurrenceData.RangeEndDate = rangeEndDate;
                            
							if (recurrenceData.RangeEndDate != rangeEndDate)
								recurrenceData.RangeEndDate = rangeEndDate;
							
							// RangeEndDate is written both before and after the limit changes to
							// EndDate, so the stored end date matches rangeEndDate whichever order
							// the object applies them in.
							if (recurrenceData.RangeLimit != RecurrenceRangeLimit.EndDate)
								recurrenceData.RangeLimit = RecurrenceRangeLimit.EndDate;

							if (recurrenceData.RangeEndDate != rangeEndDate)
								recurrenceData.RangeEndDate = rangeEndDate;
							break;
						default :
							break;
					}

					// The recurrence must be attached before the check below, because that check
					// queries appointment.Recurrence.
					appointment.Recurrence = recurrenceData;

					// Warn users if the start date doesn't jive with the pattern
					DateTime? firstOccurrence = DateTime.Now;
					// Asking for the next occurrence after a very early date gives the first
					// occurrence of the series, which is compared with the appointment's own
					// start.
					firstOccurrence = appointment.Recurrence.GetDateOfNextOccurrence(new DateTime(1800,1,1)); 
					if (firstOccurrence.HasValue)
					{
						// Only the calendar dates are compared, so a difference in time of day
						// alone does not trigger the warning.
						if (appointment.StartDateTime.Date != firstOccurrence.Value.Date)
						{
							// Localized for English
							if (SR.CurrentLanguage.LanguageCode == "en")
							{
								// English users also see the recurrence's own Description between
								// the two localized lines.
								FormMessageBox.Show(this, 
									string.Format(SR.GetString("START_DATE_X_IS_NOT_CONSISTENT_WITH_RECURRENCE"), appointment.StartDateTime.ToLongDateString())
									+ "\n"
									+ appointment.Recurrence.Description
									+ "\n\n"
									+ SR.GetString("FIRST_EVENT_IN_SERIES_MIGHT_NOT_APPEAR"),
									SR.GetString("RECURRENCE_PATTERN_IS_INCONSISTENT"),
									MessageBoxButtons.OK,
									MessageBoxIcon.Information);
							}
							else
							{
								// Other languages get the same warning without the Description
								// text.
								FormMessageBox.Show(this, 
									string.Format(SR.GetString("START_DATE_X_IS_NOT_CONSISTENT_WITH_RECURRENCE"), appointment.StartDateTime.ToLongDateString())
                                    + "\n\n"
									+ SR.GetString("FIRST_EVENT_IN_SERIES_MIGHT_NOT_APPEAR"),
									SR.GetString("RECURRENCE_PATTERN_IS_INCONSISTENT"),
									MessageBoxButtons.OK,
									MessageBoxIcon.Information);
							}
						}
					}
				}
				// The event is not marked to recur
				else
				{
                    // An occurrence that belongs to a series keeps its ShowOccurrenceNumber
                    // setting; only a standalone or root appointment has it turned off.
                    if (appointment.RecurringAppointmentRoot == null)
                    {
                        extendedData.ShowOccurrenceNumber = false;
                    }

					// A null here makes the block below remove the appointment's existing
					// recurrence.
					recurrenceData = null;
				}

				// Assign to event
				if (recurrenceData == null && appointment.Recurrence != null)
				{
					appointment.Recurrence.Dispose();
					appointment.Recurrence = null;
				}
			}
			catch (ArgumentOutOfRangeException ex)
			{
				// An out-of-range argument while setting the recurrence is reported to the user as
				// recurring events overlapping. Then false is returned so the caller can stop.
				ErrorHandler.DisplayError(ex);

				FormMessageBox.Show(this, SR.GetString("EVENT_DURATION_CAUSES_RECURRING_EVENT_OVERLAP"), SR.GetString("RECURRING_EVENTS_OVERLAP"), MessageBoxButtons.OK, MessageBoxIcon.Warning);

				okay = false;
			}
			catch (Exception ex)
			{
				// Any other failure is recorded on the error stack and rethrown to the caller.
				okay = false;
				ErrorHandler.StackError(ex);
				throw;
			}
			return okay;
		}

		/// <summary>
		/// Return the start date/time of the currently dialog
		/// </summary>
		bool GetStartDateTime(out DateTime dateTime, bool showError)
		{
			// Returns false without parsing when m_processEvents is cleared, and also when parsing
			// fails or throws.
			bool okay = false;
			// The out parameter must be set on every path, so it starts as the current time; on
			// failure the caller gets this value unless StringToDateTime changed it first.
			dateTime = DateTime.Now;

			try
			{
                if (m_processEvents)
                {
                    // The date and time come from separate text boxes; showError decides whether
                    // StringToDateTime shows its own error.
                    okay = Utilities.StringToDateTime(ultraCalendarComboStartDate.Text, controlTimePickerDropDownStartTime.Text, ref dateTime, showError);
                }
			}
			catch (Exception ex)
			{
				// Since we're probably not showing the error, just handle locally
				ErrorHandler.DisplayError(ex);
			}

			return okay;
		}

		/// <summary>
		/// Return the end date/time of the currently dialog
		/// </summary>
		bool GetEndDateTime(out DateTime dateTime, bool showError)
		{
            // Unlike GetStartDateTime, this always parses and does not check m_processEvents.
            bool okay = false;
			
            dateTime = DateTime.Now;

			try
			{
                okay = Utilities.StringToDateTime(ultraCalendarComboEndDate.Text, controlTimePickerDropDownEndTime.Text, ref dateTime, showError);

                // For all-day events the end is moved to the last second of its day: an end of
                // 10:00 becomes 23:59:59 on the same date, which is why callers add 23:59:59 to
                // whole-day differences.
                if (okay && ultraCheckEditorAllDay.Checked)
                {
                    dateTime = dateTime.Date;
                    dateTime = dateTime.AddDays(1);
                    dateTime = dateTime.AddSeconds(-1);
                }
           }
			catch (Exception ex)
			{
				// Errors are shown here and false is returned, so callers only see the flag.
				ErrorHandler.DisplayError(ex);
			}

			return okay;
		}

        private void UpdateFormTitle( )
        {
            try
            {
                // The prefix is "Event - " by default and is replaced by the meeting request text
                // when the dialog is a meeting.
                string formTitle = SR.GetString( "EVENT" ) + " - ";

                if ( IsMeeting ) 
                    formTitle = SR.GetString( "MEETING_REQUEST" ) + " - ";

                // An empty title box puts the localized "Untitled" text after the prefix.
                if ( ultraTextEditorTitle.Text.Length > 0 ) 
                    formTitle = formTitle + ultraTextEditorTitle.Text ;
                
                else
                    formTitle = formTitle + SR.GetString( "UNTITLED" ) ;

                // Any exception while adding the date part is swallowed, so the title still shows
                // the prefix and name.
                try
                {
                    // Show entire range
                    if (ultraCheckEditorAllDay.Checked)
                    {

                        // All-day titles show dates only: a single date when start and end match,
                        // otherwise "start - end".
                        if (ultraCalendarComboStartDate.Text == ultraCalendarComboEndDate.Text)
                        {
                            formTitle = formTitle + " (" + ultraCalendarComboStartDate.Text + ")";
                        }
                        else
                        {
                            formTitle = formTitle + " (" + ultraCalendarComboStartDate.Text + " - " + ultraCalendarComboEndDate.Text + ")";
                        }
                    }
                    else
                    {
                        // Timed titles collapse repeated parts: same date and same time show one
                        // date and time, same date shows one date with a time range, different
                        // dates show both date-time pairs.
                        if (ultraCalendarComboStartDate.Text == ultraCalendarComboEndDate.Text)
                        {
                            if (controlTimePickerDropDownStartTime.Text == controlTimePickerDropDownEndTime.Text)
                            {
                                formTitle = formTitle + " (" + ultraCalendarComboStartDate.Text + " " + controlTimePickerDropDownStartTime.Text + ")";
                            }
                            else
                            {
                                formTitle = formTitle + " (" + ultraCalendarComboStartDate.Text + " " + controlTimePickerDropDownStartTime.Text + " - " + controlTimePickerDropDownEndTime.Text + ")";
                            }
                        }
                        else
                        {
                            formTitle = formTitle + " (" + ultraCalendarComboStartDate.Text + " " + controlTimePickerDropDownStartTime.Text + " - " + ultraCalendarComboEndDate.Text + " " + controlTimePickerDropDownEndTime.Text + ")";
                        }
                    }
                }
                catch { } // Ignore invalid start/date time state

                // The built string becomes the form's caption.
                this.Text = formTitle;
			}
			catch ( Exception ex ) 
			{
                // Failures other than in the date part are recorded on the error stack and
                // rethrown.
                ErrorHandler.StackError(ex);
                throw;
			}
		}
	}
}
