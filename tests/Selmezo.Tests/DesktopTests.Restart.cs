// The desktop calendar as the main window opens it: set up once shown, back at start as it was at the last exit,
// and its hosted controls disposed of on the window's thread when the main window goes (as the drop-downs of
// other windows are with theirs), not left to the finalizer.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinToolbars;
using Pribedex.Applications.Selmezo;
using Xunit;

namespace Selmezo.Tests
{
    public class DesktopRestartTests
    {
        [Fact]
        public void DesktopCalendarShownFromTheMainWindowTakesItsDayCountAndSavesItsView()
        {
            int dayCount = ProgramSettings.DesktopDayViewDayCount;
            bool dayActive = ProgramSettings.DayViewIsActiveDesktop, weekActive = ProgramSettings.WeekViewIsActiveDesktop;
            FormMain form = DesktopTests.NewMainForm();
            try
            {
                form.ShowDesktopCalendar(false);
                FormDesktopCalendar desktop = form.DesktopCalendar;
                TestWait.Until(() => false, 1);

                // Day > Settings > 3 Days.
                ToolBase threeDays = DesktopTests.Field<UltraToolbarsManager>(desktop, "ultraToolbarsManager").Tools["3 Days"];
                typeof(ToolBase).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(threeDays, null);
                Assert.Equal(3, ProgramSettings.DesktopDayViewDayCount);
                Assert.Equal(3, DesktopTests.Field<FormDayView>(desktop, "m_formDayView").DayView.VisibleDays.Count);

                // The Week tab: the view the desktop calendar opens on next time.
                desktop.ShowWeek();
                Assert.True(ProgramSettings.WeekViewIsActiveDesktop);
                Assert.False(ProgramSettings.DayViewIsActiveDesktop);
            }
            finally
            {
                form.Dispose();
                ProgramSettings.DesktopDayViewDayCount = dayCount;
                ProgramSettings.DayViewIsActiveDesktop = dayActive;
                ProgramSettings.WeekViewIsActiveDesktop = weekActive;
            }
        }

        [Fact]
        public void MiniDesktopCalendarOpenAtExitComesBackAtStart()
        {
            bool wizard = ProgramSettings.WizardExecuted, updates = ProgramSettings.CheckForUpdates;
            bool enabled = ProgramSettings.DesktopCalendarEnabled, mini = ProgramSettings.DesktopCalendarMiniMode;
            ProgramSettings.WizardExecuted = true;
            ProgramSettings.CheckForUpdates = false;
            // Open in mini mode when the program last closed.
            FormMain first = DesktopTests.NewMainForm();
            first.ShowDesktopCalendar(true);
            first.Dispose();
            FormMain form = DesktopTests.NewMainForm();
            try
            {
                // The start, as the program runs it once the main window is shown.
                form.Show();
                form.RunStartScreens();
                Assert.True(TestWait.Until(() => form.MiniDesktopCalendar.Visible, 5));
                Assert.False(form.DesktopCalendar.Visible);
            }
            finally
            {
                form.Dispose();
                ProgramSettings.WizardExecuted = wizard;
                ProgramSettings.CheckForUpdates = updates;
                ProgramSettings.DesktopCalendarEnabled = enabled;
                ProgramSettings.DesktopCalendarMiniMode = mini;
            }
        }
    }
}
