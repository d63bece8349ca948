/*
 * Prints the weekly style's "This week" with weeks starting on Monday and checks that the whole
 * week, Sunday included, fits on one page. A page is rendered first without and then with an event
 * on the week's Sunday. The difference between the two first pages shows whether Sunday was drawn.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinSchedule;
using Pribedex.Applications.Selmezo;
using Xunit;

namespace Selmezo.Tests
{
    /// <summary>The printed week by the calendar's first day of the week (Tools > Options).</summary>
    public partial class PrintTests
    {
        [Fact]
        public void WeeklyStyle_ThisWeekRunsFromTheCalendarsFirstDayOfWeek()
        {
            int pages = 0, drawn = 0;
            WithPrintStyle(FormPrint.PrintStyleType.WEEKLY, DateTime.Today, DateTime.Today, delegate (FormMain main, Owner calendar, UltraSchedulePrintDocument document)
            {
                FirstDayOfWeek firstDay = main.CalendarInfo.FirstDayOfWeek;
                main.CalendarInfo.FirstDayOfWeek = FirstDayOfWeek.Monday;
                // The Sunday that ends this week when weeks start on Monday.
                DateTime sunday = DateTime.Today.AddDays(6 - ((int)DateTime.Today.DayOfWeek + 6) % 7);
                Appointment brunch = new Appointment(sunday.AddHours(9), sunday.AddHours(10), "Brunch");
                brunch.Owner = calendar;
                try
                {
                    Field<UltraComboEditor>(Application.OpenForms.OfType<FormPrint>().First(), "ultraComboEditorShowRange").Value = "This week";
                    Bitmap[] empty = RenderPages(document);
                    pages = empty.Length;
                    main.CalendarInfo.Appointments.Add(brunch);
                    DiffCentre(empty[0], RenderPages(document)[0], out drawn);
                }
                finally
                {
                    main.CalendarInfo.Appointments.Remove(brunch);
                    // The first day of the week is put back so later tests see the calendar's own
                    // setting.
                    main.CalendarInfo.FirstDayOfWeek = firstDay;
                }
            });
            // Monday to Sunday on one page, the Sunday's event on it.
            Assert.Equal(1, pages);
            Assert.True(drawn > 0, "The week's Sunday is not on the page");
        }
    }
}
