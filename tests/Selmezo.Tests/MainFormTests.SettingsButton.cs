// The Settings button of the main window's day, week and month views: it opens that view's menu of the
// View menu, and a pick there acts as the View menu's does.
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinToolbars;
using Pribedex.Applications.Selmezo;
using Xunit;

namespace Selmezo.Tests
{
    public class MainSettingsButtonTests
    {
        [Fact]
        public void ViewSettingsButton_OpensTheViewsMenuAndItsPickActsAsTheViewMenus()
        {
            string day = ProgramSettings.TimeSlotIntervalDayView, week = ProgramSettings.TimeSlotIntervalWeekView;
            bool wholeMonth = ProgramSettings.MonthViewWholeMonth;
            int weeks = ProgramSettings.MonthViewWeekCount;
            try
            {
                TrayTests.WithMain(main =>
                {
                    main.Show();
                    Application.DoEvents();
                    UltraToolbarsManager toolbars = TrayTests.Field<UltraToolbarsManager>(main, "ultraToolbarsManager");

                    PickInSettingsMenu(main.DayView, toolbars, "Day View Time Slot Length", "Day View Time Slot Length 15 Minutes");
                    PickInSettingsMenu(main.WeekView, toolbars, "Week View Time Slot Length", "Week View Time Slot Length 10 Minutes");
                    PickInSettingsMenu(main.MonthView, toolbars, "Weeks", "3 Weeks");

                    Assert.Equal(TimeSlotInterval.FifteenMinutes, main.DayView.DayView.TimeSlotInterval);
                    Assert.Equal(TimeSlotInterval.TenMinutes, main.WeekView.WeekViewCols.TimeSlotInterval);
                    Assert.Equal(3, main.MonthView.MonthView.VisibleWeeks);
                });
            }
            finally
            {
                ProgramSettings.TimeSlotIntervalDayView = day;
                ProgramSettings.TimeSlotIntervalWeekView = week;
                ProgramSettings.MonthViewWholeMonth = wholeMonth;
                ProgramSettings.MonthViewWeekCount = weeks;
            }
        }

        /// <summary>
        /// Clicks the Settings button of a view, and the command in the menu of the main window that it opens.
        /// </summary>
        private static void PickInSettingsMenu(Form view, UltraToolbarsManager toolbars, string menuKey, string command)
        {
            // As wide as on screen between the main window's panes: the long date range gives up room, so the button stays on its row.
            view.Width = 517;
            Application.DoEvents();
            List<ToolStripItem> tools = ViewsTests.FindAll<ToolStrip>(view).SelectMany(s => s.Items.Cast<ToolStripItem>()).Where(i => i.Tag is ToolBase).ToList();
            ToolStripItem settings = tools.Single(i => ((ToolBase)i.Tag).Key == "Settings");
            Assert.Equal(tools.Single(i => ((ToolBase)i.Tag).Key == "DateRange").Bounds.Top, settings.Bounds.Top);
            settings.PerformClick();
            PopupMenuTool menu = (PopupMenuTool)toolbars.Tools[menuKey];
            Assert.True(menu.IsOpen, "the Settings button of " + view.Name + " opened no " + menuKey + " menu");

            ToolStripItem pick = TrayTests.Field<List<ToolStripItem>>(menu.Tools[command], "items").Single(i => i.Owner is ContextMenuStrip && i.Owner.Visible);
            pick.PerformClick();
            ((ToolStripDropDown)pick.Owner).Close();
        }
    }
}
