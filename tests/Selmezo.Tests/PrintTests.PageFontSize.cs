/*
 * Checks that ticking the print window's font size box and choosing 11 changes the printed month
 * page and puts more ink on it. The same June 2031 page, with one event, is rendered before and
 * after the box is ticked. The pixel difference and the dark-pixel counts of the two renders are
 * compared once the window is gone.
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
    /// <summary>The font size chosen in the print window, on the printed page.</summary>
    public partial class PrintTests
    {
        [Fact]
        public void MonthlyStyle_PrintsThePageInTheFontSizeTickedInThePrintWindow()
        {
            // The program-wide override is set to -1 for the test and put back in finally, so
            // other tests keep their value.
            int fontSize = ProgramSettings.PrintMonthFontSizeOverride;
            int changed = 0, untickedInk = 0, tickedInk = 0;
            try
            {
                ProgramSettings.PrintMonthFontSizeOverride = -1;
                WithPrintStyle(FormPrint.PrintStyleType.MONTHLY, new DateTime(2031, 6, 1), new DateTime(2031, 6, 30), delegate (FormMain main, Owner calendar, UltraSchedulePrintDocument document)
                {
                    FormPrint print = Application.OpenForms.OfType<FormPrint>().First();
                    Appointment test = new Appointment(new DateTime(2031, 6, 15, 11, 0, 0), new DateTime(2031, 6, 15, 12, 0, 0), "Bold Test");
                    test.Owner = calendar;
                    main.CalendarInfo.Appointments.Add(test);
                    try
                    {
                        Bitmap unticked = RenderPages(document)[0];
                        Field<UltraCheckEditor>(print, "ultraCheckEditorFontSize").Checked = true;
                        Field<UltraComboEditor>(print, "ultraComboEditorFontSize").Value = "11";
                        Bitmap ticked = RenderPages(document)[0];
                        // The counts are captured in locals and asserted after WithPrintStyle
                        // returns, outside the print window's callback.
                        DiffCentre(unticked, ticked, out changed);
                        untickedInk = DarkPixels(unticked);
                        tickedInk = DarkPixels(ticked);
                    }
                    finally
                    {
                        // The event is removed even if a render throws, leaving the calendar as it
                        // was.
                        main.CalendarInfo.Appointments.Remove(test);
                    }
                });
            }
            finally
            {
                ProgramSettings.PrintMonthFontSizeOverride = fontSize;
            }
            Assert.True(changed > 0, "Ticking the font size at 11 left the page as it was");
            // Dates, day names and the event in 11 points take more ink than in the page's own 8.
            Assert.True(tickedInk > untickedInk, "Ink " + untickedInk + " unticked, " + tickedInk + " at 11 points");
        }
    }
}
