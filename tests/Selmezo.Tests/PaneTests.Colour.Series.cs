/*
 * Checks that a colour set in the calendar properties window reaches the generated occurrences of
 * a recurring event. A daily series is saved in a new calendar and an occurrence is looked up by
 * date. PaneColourTests' shared helper then drives the properties window to orange, and the
 * occurrence's back colour is read again. Utilities.MainForm is swapped for the new form and put
 * back at the end.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinSchedule;
using Pribedex.Applications.Selmezo;
using Xunit;

namespace Selmezo.Tests
{
    /// <summary>A colour chosen in a calendar's properties shows on the occurrences of its recurring events.</summary>
    public class PaneColourSeriesTests
    {
        [Fact]
        public void CalendarPropertiesColourShowsOnTheOccurrencesOfItsRecurringEvents()
        {
            TestLanguage.UseEnglish();
            FormMain previous = Utilities.MainForm;
            try
            {
                using (FormMain main = new FormMain())
                using (Timer timer = new Timer { Interval = 50 })
                {
                    Utilities.MainForm = main;
                    Owner calendar = main.CreateNewCalendar("Series " + Guid.NewGuid().ToString("N"), string.Empty, false, false, false);
                    try
                    {
                        // A daily event saved in the calendar, shown in a view (its occurrence made).
                        Appointment series = main.CreateNewEvent(calendar);
                        series.Recurrence = new AppointmentRecurrence();
                        series.Recurrence.PatternFrequency = RecurrencePatternFrequency.Daily;
                        main.CalendarInfo.Appointments.Add(series);
                        main.UpdateAppointmentAppearance(series);
                        // Two days after the start falls on an occurrence rather than on the
                        // series' own first day.
                        DateTime day = series.StartDateTime.Date.AddDays(2);
                        // Midnight to one tick before the next midnight covers exactly that day,
                        // and Single fails unless this calendar has exactly one appointment there.
                        // The lambda fetches the occurrence afresh after the colour change.
                        Func<Appointment> occurrence = () => main.CalendarInfo.GetAppointmentsInRange(day, day.AddDays(1).AddTicks(-1)).Cast<Appointment>().Single(a => a.Owner == calendar);
                        Assert.True(occurrence().IsOccurrence);
                        PaneColourTests.ChooseOrangeInCalendarProperties(main, calendar, timer);

                        Assert.Equal(Color.Orange, occurrence().Appearance.BackColor);
                    }
                    finally
                    {
                        main.DeleteCalendar(calendar, false, true);
                    }
                }
            }
            finally
            {
                Utilities.MainForm = previous;
            }
        }
    }
}
