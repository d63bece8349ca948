/*
 * Drives the print window through its preview and through its daily and weekly styles. The preview
 * test opens the window from the Print Preview command, then checks through XplatUI that the
 * preview takes input and that its Zoom In button raises the zoom. The daily test renders a day
 * with one event three times, comparing each render with the one before. It starts with both boxes
 * off, then turns times on, then descriptions too. The weekly test checks which layout controls
 * are visible. Values read inside callbacks are asserted once the windows have closed.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.Printing;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinSchedule;
using Pribedex.Applications.Selmezo;
using Xunit;

namespace Selmezo.Tests
{
    /// <summary>
    /// The preview window's toolbar while the print window is open, and the daily style's show
    /// times and show descriptions boxes.
    /// </summary>
    public partial class PrintTests
    {
        [Fact]
        public void PrintPreview_ToolbarTakesClicksAndZoomsInWhileThePrintWindowIsOpen()
        {
            // Errors are silenced and Utilities.MainForm is replaced for the test; both are
            // restored in finally.
            bool wasSilent = ErrorHandler.Silent;
            ErrorHandler.Silent = true;
            FormMain previousMain = Utilities.MainForm;
            bool enabled = false;
            double shown = 0, zoomed = 0;
            using (FormMain main = new FormMain())
            {
                Utilities.MainForm = main;
                try
                {
                    // ClickAndDrive runs the command and hands the open FormPrint to this
                    // callback. The values the callback reads are kept in outer locals.
                    ClickAndDrive(main, "Print Preview", delegate (FormPrint print)
                    {
                        UltraPrintPreviewDialog preview = Field<UltraPrintPreviewDialog>(print, "ultraPrintPreviewDialog");
                        ShownPageCount(preview);
                        // Pending messages are handled before the enabled state is read.
                        Application.DoEvents();
                        // Mono's own record of whether the window takes input (a modal window's loop disables the others).
                        MethodInfo isEnabled = typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUI").GetMethod("IsEnabled", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
                        // IsEnabled is found on the internal XplatUI type by reflection and called
                        // with the preview's window handle.
                        enabled = (bool)isEnabled.Invoke(null, new object[] { preview.Handle });
                        // The zoom before the click is the baseline: the assertion needs it above
                        // zero and the later value above it.
                        shown = preview.PrintPreviewControl.Zoom;
                        ToolStrip toolStrip = preview.Controls.OfType<ToolStrip>().First();
                        // The button is found by its text and clicked in code, as a user's click
                        // on the toolbar would.
                        toolStrip.Items.Cast<ToolStripItem>().First(item => item.Text == "Zoom In").PerformClick();
                        zoomed = preview.PrintPreviewControl.Zoom;
                    });
                }
                finally
                {
                    Utilities.MainForm = previousMain;
                    ErrorHandler.Silent = wasSilent;
                }
            }
            Assert.True(enabled, "The preview window takes no input");
            Assert.True(shown > 0 && zoomed > shown, "Zoom " + shown + " then " + zoomed);
        }

        [Fact]
        public void DailyStyle_PrintsTimesAndDescriptionsAsTheirBoxesSay()
        {
            // Both print settings are saved here and restored in finally around the box changes.
            bool times = ProgramSettings.PrintDayTimes, descriptions = ProgramSettings.PrintDayDescriptions;
            int timesDrawn = 0, descriptionsDrawn = 0;
            try
            {
                WithPrintStyle(FormPrint.PrintStyleType.DAILY, new DateTime(2031, 6, 10), new DateTime(2031, 6, 10), delegate (FormMain main, Owner calendar, UltraSchedulePrintDocument document)
                {
                    FormPrint print = Application.OpenForms.OfType<FormPrint>().First();
                    UltraCheckEditor showTimes = Field<UltraCheckEditor>(print, "ultraCheckEditorDailyShowTimes");
                    UltraCheckEditor showDescriptions = Field<UltraCheckEditor>(print, "ultraCheckEditorDailyShowDescriptions");
                    Appointment dentist = new Appointment(new DateTime(2031, 6, 10, 9, 0, 0), new DateTime(2031, 6, 10, 12, 0, 0), "Dentist");
                    dentist.Description = "Bring the insurance card";
                    dentist.Owner = calendar;
                    main.CalendarInfo.Appointments.Add(dentist);
                    try
                    {
                        showTimes.Checked = false;
                        showDescriptions.Checked = false;
                        Bitmap plain = RenderPages(document)[0];
                        showTimes.Checked = true;
                        Bitmap timed = RenderPages(document)[0];
                        showDescriptions.Checked = true;
                        // Each diff compares neighbouring renders. So timesDrawn counts only what
                        // show times added, and descriptionsDrawn only what show descriptions
                        // added on top of it.
                        DiffCentre(plain, timed, out timesDrawn);
                        DiffCentre(timed, RenderPages(document)[0], out descriptionsDrawn);
                    }
                    finally
                    {
                        main.CalendarInfo.Appointments.Remove(dentist);
                    }
                });
            }
            finally
            {
                ProgramSettings.PrintDayTimes = times;
                ProgramSettings.PrintDayDescriptions = descriptions;
            }
            Assert.True(timesDrawn > 0, "Show times changed nothing");
            Assert.True(descriptionsDrawn > 0, "Show descriptions changed nothing");
        }

        [Fact]
        public void WeeklyStyle2_ShowsNoTimesOrDescriptionsBoxes()
        {
            WithPrintStyle(FormPrint.PrintStyleType.WEEKLY, new DateTime(2031, 6, 10), new DateTime(2031, 6, 10), delegate (FormMain main, Owner calendar, UltraSchedulePrintDocument document)
            {
                FormPrint print = Application.OpenForms.OfType<FormPrint>().First();
                // The boxes act only on Style 1, the window opens on Style 2.
                Assert.Equal("Style 2", Field<UltraComboEditor>(print, "ultraComboEditorWeeklyLayoutStyle").Value);
                Assert.True(Field<Control>(print, "ultraGroupBoxWeeklyLayout").Visible);
                Assert.False(Field<UltraCheckEditor>(print, "ultraCheckEditorWeeklyShowTimes").Visible);
                Assert.False(Field<UltraCheckEditor>(print, "ultraCheckEditorWeeklyShowDescriptions").Visible);
            });
        }
    }
}
