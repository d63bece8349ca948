// The main window's views and lists after the Restore box of the window in front: their menus bring
// them back filling the main window.
using System.Windows.Forms;
using Pribedex.Applications.Selmezo;
using Xunit;

namespace Selmezo.Tests
{
    public class MainRestoreTests
    {
        [Fact]
        public void ViewsAndLists_AfterTheRestoreBox_TheirMenusBringThemBackFillingTheMainWindow()
        {
            TrayTests.WithMain(main =>
            {
                main.Show();
                Application.DoEvents();
                // The Restore box at the right end of the menu bar acts on the window in front (the Minimize box beside it
                // leaves it to the same way back).
                main.ActiveMdiChild.WindowState = FormWindowState.Normal;
                Application.DoEvents();

                foreach (string command in new[] { "Week View", "Event List", "Task List", "Note List", "Contact List", "Day View", "Month View", "Year View", "Timeline View" })
                {
                    SearchTests.FindMenuItem(main, command).PerformClick();
                    Application.DoEvents();
                    Form child = main.ActiveMdiChild;
                    Assert.True(child.WindowState == FormWindowState.Maximized, command + " came back " + child.WindowState);
                    Assert.True(child.Bounds.Contains(child.Parent.ClientRectangle), command + " does not fill the main window: " + child.Bounds);
                    // The row of its boxes above the menu bar leaves the status bar and panes inside the main window.
                    foreach (Control bar in main.Controls)
                    {
                        Assert.True(bar.Bottom <= main.ClientSize.Height, bar.GetType().Name + " is cut off after " + command);
                    }
                }
            });
        }
    }
}
