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
            // These settings are program-wide and shared with other tests, so their values are
            // kept here and restored in the finally.
            int dayCount = ProgramSettings.DesktopDayViewDayCount;
            bool dayActive = ProgramSettings.DayViewIsActiveDesktop, weekActive = ProgramSettings.WeekViewIsActiveDesktop;
            FormMain form = DesktopTests.NewMainForm();
            try
            {
                form.ShowDesktopCalendar(false);
                FormDesktopCalendar desktop = form.DesktopCalendar;
                // The condition is never true, so the call only waits out its limit while the
                // shown window settles; its result is ignored.
                TestWait.Until(() => false, 1);

                // Day > Settings > 3 Days.
                ToolBase threeDays = DesktopTests.Field<UltraToolbarsManager>(desktop, "ultraToolbarsManager").Tools["3 Days"];
                // OnClick is protected, so reflection clicks the "3 Days" tool.
                typeof(ToolBase).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(threeDays, null);
                Assert.Equal(3, ProgramSettings.DesktopDayViewDayCount);
                // The saved setting and the desktop day view's visible days must both change to 3.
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
        public void DesktopCalendarOpensOnTheTabActiveAtTheLastExit()
        {
            bool dayActive = ProgramSettings.DayViewIsActiveDesktop, weekActive = ProgramSettings.WeekViewIsActiveDesktop;
            bool monthActive = ProgramSettings.MonthViewIsActiveDesktop;
            // The Day tab was active when the program last closed.
            ProgramSettings.DayViewIsActiveDesktop = true;
            ProgramSettings.WeekViewIsActiveDesktop = false;
            ProgramSettings.MonthViewIsActiveDesktop = false;
            // With only the Day flag set, the calendar must open on the Day tab and keep the flag
            // set rather than reset it while loading.
            FormMain form = DesktopTests.NewMainForm();
            try
            {
                form.ShowDesktopCalendar(false);
                TestWait.Until(() => false, 1);
                Assert.True(form.DesktopCalendar.IsDayViewActive);
                Assert.False(form.DesktopCalendar.IsMonthViewActive);
                Assert.True(ProgramSettings.DayViewIsActiveDesktop);
            }
            finally
            {
                form.Dispose();
                ProgramSettings.DayViewIsActiveDesktop = dayActive;
                ProgramSettings.WeekViewIsActiveDesktop = weekActive;
                ProgramSettings.MonthViewIsActiveDesktop = monthActive;
            }
        }

        [Fact]
        public void MiniDesktopCalendarOpenAtExitComesBackAtStart()
        {
            // These flags are set before any form is made, and their former values, along with the
            // two desktop calendar flags the first form changes, go back in the finally.
            bool wizard = ProgramSettings.WizardExecuted, updates = ProgramSettings.CheckForUpdates;
            bool enabled = ProgramSettings.DesktopCalendarEnabled, mini = ProgramSettings.DesktopCalendarMiniMode;
            ProgramSettings.WizardExecuted = true;
            ProgramSettings.CheckForUpdates = false;
            // Open in mini mode when the program last closed.
            FormMain first = DesktopTests.NewMainForm();
            // Showing the mini calendar and then disposing the form leaves the settings as they
            // are at an exit with it open, and the second form reads them.
            first.ShowDesktopCalendar(true);
            first.Dispose();
            FormMain form = DesktopTests.NewMainForm();
            try
            {
                // The start, as the program runs it once the main window is shown.
                form.Show();
                // RunStartScreens is called after Show, in that order, as the program does at
                // start.
                form.RunStartScreens();
                // The mini calendar must become visible within the wait, while the full desktop
                // calendar stays hidden.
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

        [Fact]
        public void ClosingTheMainWindowDisposesTheDesktopCalendarsHostedControlsOnItsThread()
        {
            FormMain form = DesktopTests.NewMainForm();
            // The calendar file and the two desktop calendar flags are kept, because this test can
            // change both.
            string file = Path.Combine(form.DataFolder, FormMain.CALENDAR_INFO_FILE);
            byte[] before = File.Exists(file) ? File.ReadAllBytes(file) : null;
            bool enabled = ProgramSettings.DesktopCalendarEnabled, mini = ProgramSettings.DesktopCalendarMiniMode;
            try
            {
                form.Show();
                // The desktop calendar already exists once the main form is shown, before
                // ShowDesktopCalendar is ever called.
                FormDesktopCalendar desktop = form.DesktopCalendar;
                // The status bar's link and the toolbar's opacity slider stand in tool strip items: those of the
                // window as made, and as shown (its toolbars are built again as it is shown).
                Control top = DesktopTests.Field<Control>(desktop, "_FormDesktopCalendar_Toolbars_Dock_Area_Top");
                // This collects every ToolStripControlHost from the status bar and from each tool
                // strip in the top dock area; ToList takes a snapshot, because showing the window
                // builds its toolbars again.
                Func<IEnumerable<ToolStripControlHost>> shownHosts = () => DesktopTests.Field<UltraStatusBar>(desktop, "ultraStatusBar").Items.OfType<ToolStripControlHost>()
                    .Concat(top.Controls.OfType<ToolStrip>().SelectMany(s => s.Items.OfType<ToolStripControlHost>())).ToList();
                List<ToolStripControlHost> hosts = shownHosts().ToList();
                form.ShowDesktopCalendar(false);
                TestWait.Until(() => false, 1);
                // Hosts from the window as made and from the window as shown are both kept, so the
                // hosts that the rebuild replaced are checked as well.
                hosts.AddRange(shownHosts());

                // The user closes the main window.
                form.Close();
                Assert.True(form.IsDisposed);
                // Every collected host, old and new, must be disposed; the name of its hosted
                // control labels any failure.
                Assert.All(hosts, host => Assert.True(host.IsDisposed, host.Control.Name));
                Assert.True(desktop.IsDisposed);
            }
            finally
            {
                // Disposing again in the finally covers a failure that happens before Close.
                form.Dispose();
                DesktopTests.PutBack(file, before);
                ProgramSettings.DesktopCalendarEnabled = enabled;
                ProgramSettings.DesktopCalendarMiniMode = mini;
            }
        }

        [Fact]
        public void ClosingTheContactEditorDisposesItsAddressDropDown()
        {
            FormMain form = DesktopTests.NewMainForm();
            try
            {
                // The editor is made for a fresh contact and shown, so that its address drop-down
                // can open.
                FormContactEditor editor = new FormContactEditor(form, form.Contacts, ContactList.CreateNewContact());
                editor.Show();
                UltraDropDownButton button = (UltraDropDownButton)editor.Controls.Find("ultraDropDownButtonAddress", true).Single();
                // DropDown opens the address popup, and DoEvents lets it be shown before it is
                // closed again.
                button.DropDown();
                Application.DoEvents();
                UltraPopupControlContainer popup = (UltraPopupControlContainer)button.PopupItem;
                popup.Close();
                // The popup was already closed, yet disposing the editor must still dispose the
                // popup's control.
                editor.Dispose();
                Assert.True(popup.PopupControl.IsDisposed);
            }
            finally
            {
                form.Dispose();
            }
        }

        [Fact]
        public void DesktopDayViewGroupedByDateFromItsSettingsGroupsByDate()
        {
            // Single overlay and grouping by date are both turned off, so the click moves grouping
            // from not-by-date to by date; all three settings go back in the finally.
            bool overlay = ProgramSettings.DesktopSingleOverlayInDayView, byDate = ProgramSettings.DesktopDayViewGroupByDate, byCalendar = ProgramSettings.DesktopDayViewGroupByCalendar;
            ProgramSettings.DesktopSingleOverlayInDayView = false;
            ProgramSettings.DesktopDayViewGroupByDate = false;
            FormMain form = DesktopTests.NewMainForm();
            try
            {
                form.ShowDesktopCalendar(false);
                FormDesktopCalendar desktop = form.DesktopCalendar;
                TestWait.Until(() => false, 1);

                // Day > Settings > group by date.
                ToolBase groupByDate = DesktopTests.Field<UltraToolbarsManager>(desktop, "ultraToolbarsManager").Tools["Day View Group By Date"];
                // OnClick is protected, so reflection clicks the "Day View Group By Date" tool.
                typeof(ToolBase).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(groupByDate, null);
                Assert.True(ProgramSettings.DesktopDayViewGroupByDate);
                // Grouping by date must set the desktop day view's style to OwnerWithinDate, with
                // calendars grouped inside each date.
                Assert.Equal(Infragistics.Win.UltraWinSchedule.DayViewGroupingStyle.OwnerWithinDate, DesktopTests.Field<FormDayView>(desktop, "m_formDayView").DayView.GroupingStyle);
            }
            finally
            {
                form.Dispose();
                ProgramSettings.DesktopSingleOverlayInDayView = overlay;
                ProgramSettings.DesktopDayViewGroupByDate = byDate;
                ProgramSettings.DesktopDayViewGroupByCalendar = byCalendar;
            }
        }
    }
}
