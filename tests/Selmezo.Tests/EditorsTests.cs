/*
 * Checks the small helpers that the appointment and task editors depend on. It covers a duration
 * control that must give back the length it was set to, and the conversion between a date's
 * day-of-month occurrence word and the recurrence enumerations. It also covers a list of contact
 * values kept by type, and the search for appointments that overlap an edited one. Each test
 * builds its own objects and disposes of them, so no state passes from one test to another.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using Infragistics.Win.UltraWinSchedule;
using Pribedex.Applications.Selmezo;
using Xunit;

namespace Selmezo.Tests
{
    /// <summary>
    /// The pieces the event and task editors rest on.
    /// </summary>
    public partial class EditorsTests
    {
        /// <summary>
        /// Each length is set and then read straight back. Ninety minutes is not a whole hour, two
        /// hours is a whole number of hours, and seven days is a whole week, so values of different
        /// sizes must all come back unchanged.
        /// </summary>
        [Fact]
        public void DurationEditor_KeepsALengthThroughItsText()
        {
            using (ControlDurationEditor editor = new ControlDurationEditor())
            {
                editor.DurationValue = TimeSpan.FromMinutes(90);
                Assert.Equal(TimeSpan.FromMinutes(90), editor.DurationValue);

                editor.DurationValue = TimeSpan.FromHours(2);
                Assert.Equal(TimeSpan.FromHours(2), editor.DurationValue);

                editor.DurationValue = TimeSpan.FromDays(7);
                Assert.Equal(TimeSpan.FromDays(7), editor.DurationValue);
            }
        }

        /// <summary>
        /// The word made from a date must parse back to the matching occurrence. The last date has
        /// five matching weekdays in its month, and it is both the fifth and the final one, yet it
        /// must read back as Last.
        /// </summary>
        [Fact]
        public void RecurrenceWords_TheDayOfMonthWordReadsBackAsItsOccurrence()
        {
            // 2026-12-03 is the first Thursday, 2026-12-24 the fourth and 2026-12-31 the last.
            Assert.Equal(RecurrencePatternOccurrenceOfDayInMonth.First,
                Utilities.StringToRecurrencePatternOccurrenceOfDayInMonth(Utilities.DateToDayOfMonthOccurrenceString(new DateTime(2026, 12, 3))));
            Assert.Equal(RecurrencePatternOccurrenceOfDayInMonth.Fourth,
                Utilities.StringToRecurrencePatternOccurrenceOfDayInMonth(Utilities.DateToDayOfMonthOccurrenceString(new DateTime(2026, 12, 24))));
            Assert.Equal(RecurrencePatternOccurrenceOfDayInMonth.Last,
                Utilities.StringToRecurrencePatternOccurrenceOfDayInMonth(Utilities.DateToDayOfMonthOccurrenceString(new DateTime(2026, 12, 31))));
            // DayOfWeek.ToString gives the English weekday name, which the days-of-week parser
            // must accept. The lower-case word weekday must give the Weekdays value.
            Assert.Equal(RecurrencePatternDaysOfWeek.Thursday,
                Utilities.StringToRecurrencePatternDaysOfWeek(new DateTime(2026, 12, 31).DayOfWeek.ToString()));
            Assert.Equal(RecurrencePatternDaysOfWeek.Weekdays, Utilities.StringToRecurrencePatternDaysOfWeek("weekday"));
        }

        [Fact]
        public void ContactRepeatingData_KeepsEachValueUnderItsType()
        {
            using (Pribedex.Applications.Selmezo.GUI_Layer.Controls.ControlContactRepeatingData list = new Pribedex.Applications.Selmezo.GUI_Layer.Controls.ControlContactRepeatingData())
            {
                // Rows are indexed from zero in the order AddValue is called. FindValue looks a
                // value up by its type and gives null for a type that was never added.
                list.AddValue("Work", "555-0100");
                list.AddValue("Mobile", "555-0199");

                Assert.Equal(2, list.NumberOfRows);
                Assert.Equal("Mobile", list.GetValueType(1));
                Assert.Equal("555-0199", list.GetValue(1));
                Assert.Equal("555-0100", list.FindValue("Work"));
                Assert.Null(list.FindValue("Home"));
            }
        }

        /// <summary>
        /// Only a real overlap counts. The meeting (10:00 to 11:00) overlaps the edited span (10:30
        /// to 12:00). Lunch starts at 12:00, exactly when the edit ends, so it only touches. The
        /// all-day holiday covers the whole day but is still left out.
        /// </summary>
        [Fact]
        public void Conflicts_OverlappingTimedEventsConflictButAllDayAndTouchingOnesDoNot()
        {
            using (UltraCalendarInfo calendarInfo = new UltraCalendarInfo())
            {
                // All times are offsets from midnight of this one day.
                DateTime day = DateTime.Today.AddDays(10);
                Appointment meeting = calendarInfo.Appointments.Add(day.AddHours(10), day.AddHours(11), "Meeting");
                Appointment holiday = calendarInfo.Appointments.Add(day, day.AddDays(1), "Holiday");
                holiday.AllDayEvent = true;
                Appointment lunch = calendarInfo.Appointments.Add(day.AddHours(12), day.AddHours(13), "Lunch");

                Appointment edited = new Appointment(day.AddHours(10).AddMinutes(30), day.AddHours(12));
                List<Appointment> conflicts = Utilities.GetConflictingAppointments(calendarInfo, edited, edited.StartDateTime, edited.EndDateTime);

                Assert.Equal(new List<Appointment> { meeting }, conflicts);
                Assert.Same(meeting, Utilities.GetConflictingAppointment(calendarInfo, edited, edited.StartDateTime, edited.EndDateTime));
                // Checking the meeting against its own times gives null. It is left out of its own
                // search, the holiday is all-day, and lunch starts an hour after it ends.
                Assert.Null(Utilities.GetConflictingAppointment(calendarInfo, meeting, meeting.StartDateTime, meeting.EndDateTime));
            }
        }
    }
}
