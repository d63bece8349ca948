// The main window's views and lists: child windows that their close box does not destroy, and the view in
// front at exit in front again after a restart.
using System.Windows.Forms;
using Pribedex.Applications.Selmezo;
using Xunit;

namespace Selmezo.Tests
{
    public class MainChildrenTests
    {
        [Fact]
        public void ViewsAndLists_ClosedWithTheirCloseBox_TheirMenusBringThemBack()
        {
            TrayTests.WithMain(main =>
            {
                main.Show();
                foreach (string command in new[] { "Event List", "Task List", "Note List", "Contact List", "Day View", "Week View", "Month View", "Year View", "Timeline View" })
                {
                    // The close box at the top right of the main window closes the window in front.
                    SearchTests.FindMenuItem(main, command).PerformClick();
                    Form child = main.ActiveMdiChild;
                    child.Close();
                    Application.DoEvents();

                    // Another window comes to the front, then the menu brings this one back.
                    SearchTests.FindMenuItem(main, command.EndsWith("List") ? "Month View" : "Event List").PerformClick();
                    SearchTests.FindMenuItem(main, command).PerformClick();
                    Application.DoEvents();
                    Assert.False(child.IsDisposed, command + " was destroyed by its close box");
                    Assert.Same(child, main.ActiveMdiChild);
                }
            });
        }

        [Fact]
        public void DayViewInFrontAtExit_IsInFrontAfterARestart()
        {
            bool day = ProgramSettings.DayViewIsActive, week = ProgramSettings.WeekViewIsActive, month = ProgramSettings.MonthViewIsActive;
            try
            {
                TrayTests.WithMain(main =>
                {
                    main.Show();
                    SearchTests.FindMenuItem(main, "Day View").PerformClick();
                    Application.DoEvents();
                    // Saved as the main window saves when it closes, read as the program reads at its start.
                    main.SaveSettingsAndData();
                    ProgramSettings.Load();
                });
                TrayTests.WithMain(main =>
                {
                    main.Show();
                    Application.DoEvents();
                    Assert.True(main.IsDayViewActive, "the Day view is not in front after a restart");
                });
            }
            finally
            {
                ProgramSettings.DayViewIsActive = day;
                ProgramSettings.WeekViewIsActive = week;
                ProgramSettings.MonthViewIsActive = month;
            }
        }
    }
}
