// Follow-up checks on what a new user met: the desktop calendar's settings menus, the event editor's
// date drop-down, and the calendar tree's group menu.
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using Pribedex.Applications.Selmezo;
using Xunit;

namespace Selmezo.Tests
{
    public class DesktopFollowTests
    {
        /// <summary>
        /// The captions are asserted against English text such as "Whole month" and "New group", so
        /// every test in the class starts from English.
        /// </summary>
        public DesktopFollowTests()
        {
            TestLanguage.UseEnglish();
        }

        [Fact]
        public void DesktopCalendarSettingsMenusShowTheirCaptions()
        {
            FormMain form = PaneTests.NewMainForm();
            try
            {
                form.ShowDesktopCalendar(false);
                // The toolbar manager is a private field, read by its exact name; if the field is
                // renamed, GetField returns null and the read throws.
                UltraToolbarsManager toolbars = DesktopTests.Field<UltraToolbarsManager>(form.DesktopCalendar, "ultraToolbarsManager");
                // The condition is never true, so the call only waits out its limit, and its
                // result is ignored.
                TestWait.Until(() => false, 1);
                foreach (string key in new[] { "Day View Settings", "Week View Settings", "Month View Settings" })
                {
                    PopupMenuTool menu = (PopupMenuTool)toolbars.Tools[key];
                    // Every tool in each settings menu needs a caption; the tool's key is the
                    // assert message, so a failure names the tool with no caption.
                    Assert.All(menu.Tools.Cast<ToolBase>(), tool => Assert.False(string.IsNullOrEmpty(tool.SharedProps.Caption), tool.Key));
                }
                // The key and the caption differ in case, so this checks the text the user sees
                // rather than the key.
                Assert.Equal("Whole month", toolbars.Tools["Whole Month"].SharedProps.Caption);
            }
            finally
            {
                form.DesktopCalendar.Close();
                form.Dispose();
            }
        }

        [Fact]
        public void EventEditorDateDropDownFitsItsDays()
        {
            FormMain form = PaneTests.NewMainForm();
            try
            {
                form.CreateAndOpenNewEvent();
                // Single fails unless exactly one event editor is open after
                // CreateAndOpenNewEvent.
                FormEvent editor = Application.OpenForms.OfType<FormEvent>().Single();
                UltraCalendarCombo start = DesktopTests.Field<UltraCalendarCombo>(editor, "ultraCalendarComboStartDate");
                // The drop-down's day rows are its font's Height tall; a day's number must fit one to be drawn.
                Font font = start.CalendarFont;
                // The one-pixel bitmap only supplies a Graphics to measure with; nothing is drawn,
                // and "30" stands for a two-digit day number measured without typographic padding.
                using (Bitmap bitmap = new Bitmap(1, 1))
                using (Graphics graphics = Graphics.FromImage(bitmap))
                    Assert.True(graphics.MeasureString("30", font, int.MaxValue, StringFormat.GenericTypographic).Height <= font.Height);
                // The editor is disposed here, so the finally has only the main form left to
                // dispose.
                editor.Dispose();
            }
            finally
            {
                form.Dispose();
            }
        }

        [Fact]
        public void CalendarGroupMenuMakesANewGroupToRename()
        {
            FormMain form = PaneTests.NewMainForm();
            UltraTree tree = DesktopTests.Field<UltraTree>(form.ControlCalendarItems, "ultraTreeCalendars");
            UltraToolbarsManager toolbars = DesktopTests.Field<UltraToolbarsManager>(form, "ultraToolbarsManager");
            PopupMenuTool opened = null;
            // The handler records the popup that is about to drop down and then cancels it, so the
            // right-click yields the menu without leaving a popup open.
            toolbars.BeforeToolDropdown += (s, e) => { opened = (PopupMenuTool)e.Tool; e.Cancel = true; };
            // The selection is cleared first, so the menu is opened with no calendar node
            // selected.
            tree.SelectedNodes.Clear();
            PaneTests.RightClick(tree);
            Assert.NotNull(opened);
            ToolBase newGroup = opened.Tools.Cast<ToolBase>().Single(t => t.Key == "New Group");
            Assert.Equal("New group", newGroup.SharedProps.Caption);

            // OnClick is protected on ToolBase, so reflection invokes it on the shared "New Group"
            // tool to stand in for a click.
            typeof(ToolBase).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(toolbars.Tools["New Group"], null);
            Assert.True(tree.Nodes.Exists("New group"));
            // The new node must be in edit mode so its name can be typed at once; EndEdit closes
            // that editor before the form is disposed.
            Assert.True(tree.Nodes["New group"].IsEditing);
            tree.Nodes["New group"].EndEdit(true);
            form.Dispose();
        }
    }
}
