// The lists' column layouts and the panes' sizes that the main window saves when it saves its
// settings, and reads back at the next start.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinGrid;
using Pribedex.Applications.Selmezo;
using Xunit;

namespace Selmezo.Tests
{
    /// <summary>
    /// Each test changes layouts in one main window and saves its settings. It then disposes that
    /// window and checks that a second, newly built window reads the same values back. KeepingFiles
    /// restores the layout files afterwards, because the settings folder is shared with other
    /// tests.
    /// </summary>
    public class ListsLayoutTests
    {
        /// <summary>
        /// The three properties are looked up once, with non-public instance binding, when the
        /// class is first used; both tests read and set column state through them.
        /// </summary>
        private static readonly PropertyInfo WIDTH = typeof(UltraGridColumn).GetProperty("Width", BindingFlags.Instance | BindingFlags.NonPublic);
        private static readonly PropertyInfo GROUP_BY = typeof(UltraGridColumn).GetProperty("IsGroupByColumn", BindingFlags.Instance | BindingFlags.NonPublic);
        private static readonly PropertyInfo SORT = typeof(UltraGridColumn).GetProperty("SortIndicator", BindingFlags.Instance | BindingFlags.NonPublic);

        /// <summary>Runs the test with the layout files of the settings folder put back afterwards (the folder is shared by the tests).</summary>
        internal static void KeepingFiles(string[] names, Action test)
        {
            // Full paths in the settings folder, one for each name and in the same order.
            string[] files = names.Select(n => Path.Combine(ProgramSettings.SettingsFolder, n)).ToArray();
            // Holds each file's bytes from before the test, or null where the file did not exist.
            // before[i] always belongs to files[i].
            byte[][] before = files.Select(f => File.Exists(f) ? File.ReadAllBytes(f) : null).ToArray();
            try
            {
                test();
            }
            finally
            {
                // The restore runs in finally, so every file is handed back to
                // DesktopTests.PutBack together with its earlier content, or null, even when the
                // test throws.
                for (int i = 0; i < files.Length; i++)
                    DesktopTests.PutBack(files[i], before[i]);
            }
        }

        private static UltraGridColumn Column(System.Windows.Forms.Control list, string grid, string key)
        {
            // Gets the column from the band of the grid's root rows; the grid is found by its
            // field name on the list control. For example, Column(list, "ultraGridTasks", "Task")
            // gives the task list's Task column.
            return DesktopTests.Field<UltraGrid>(list, grid).Rows.Band.Columns[key];
        }

        [Fact]
        public void ListsColumnsAndTheContactListPanesComeBackAfterARestart()
        {
            // All five files this test makes the main window write are restored afterwards: the
            // four lists' column layouts and the contact list's pane layout.
            KeepingFiles(new[] { FormMain.EVENT_LIST_LAYOUT_FILE, FormMain.TASK_LIST_LAYOUT_FILE, FormMain.NOTE_LIST_LAYOUT_FILE, FormMain.CONTACT_LIST_LAYOUT_FILE, FormMain.CONTACT_LIST_PANES_LAYOUT_FILE }, delegate
            {
                // The first window only changes layouts and saves them. It is disposed before the
                // second window is built, so the second window can get the changes only from the
                // files.
                FormMain first = DesktopTests.NewMainForm();
                try
                {
                    // The user shows the event list's group-by box, groups it by location and widens its title, widens the
                    // task and note columns, moves the task column first, sorts the contacts by company alone (descending) and widens the distribution lists pane.
                    UltraGrid events = DesktopTests.Field<UltraGrid>(first.EventListView.ListView, "ultraGridEvents");
                    ((GroupByBox)typeof(UltraGridLayout).GetProperty("GroupByBox", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(events.DisplayLayout)).Hidden = false;
                    // The second argument (false) sorts ascending and the third (true) groups by
                    // the column. The second window must find Location first in SortedColumns and
                    // still marked as a group-by column.
                    events.Rows.Band.SortedColumns.Add("Location", false, true);
                    // The widths 333, 321, 312 and 299 all differ, so a width restored onto the
                    // wrong column or list fails its own assertion.
                    WIDTH.SetValue(Column(first.EventListView.ListView, "ultraGridEvents", "Title"), 333);
                    WIDTH.SetValue(Column(first.TaskListView.ListView, "ultraGridTasks", "Task"), 321);
                    // Moving Task to visible position 0 checks that the column order is saved
                    // along with the widths.
                    Column(first.TaskListView.ListView, "ultraGridTasks", "Task").Header.VisiblePosition = 0;
                    WIDTH.SetValue(Column(first.NoteListView.ListView, "ultraGridNotes", "Note"), 312);
                    SortedColumnsCollection contactsSort = DesktopTests.Field<UltraGrid>(first.ContactListView.ListViewContacts, "ultraGridContacts").Rows.Band.SortedColumns;
                    // The existing sort is cleared so that Company is the only sorted column; the
                    // second window must report exactly that one column.
                    contactsSort.Clear();
                    // true is the descending flag, which the second window must show as
                    // SortIndicator.Descending on the Company column.
                    contactsSort.Add("Company", true);
                    WIDTH.SetValue(Column(first.ContactListView.ListViewContacts, "ultraGridContacts", "File As"), 299);
                    UltraDockManager dock = DesktopTests.Field<UltraDockManager>(first.ContactListView, "ultraDockManager");
                    // The pane at index 0 is resized to 123 by 321, and the second window is
                    // checked at the same index.
                    dock.ControlPanes[0].Size = new System.Drawing.Size(123, 321);
                    // This save writes the layout files; without it, the second window would read
                    // whatever the files held before the test.
                    first.SaveSettingsAndData();
                }
                finally
                {
                    // Dispose runs in finally, so the first window is gone before the second one
                    // exists even when a change above throws.
                    first.Dispose();
                }

                FormMain second = DesktopTests.NewMainForm();
                try
                {
                    UltraGrid events = DesktopTests.Field<UltraGrid>(second.EventListView.ListView, "ultraGridEvents");
                    // the event list's Show Group By Box follows the loaded layout
                    Assert.True(((Infragistics.Win.UltraWinToolbars.StateButtonTool)DesktopTests.Field<Infragistics.Win.UltraWinToolbars.UltraToolbarsManager>(second.EventListView.ListView, "ultraToolbarsManager").Tools["Show Group By Box Events"]).Checked);
                    Assert.Equal("Location", events.Rows.Band.SortedColumns[0].Key);
                    // Being first in SortedColumns is not enough: the column must also still be a
                    // group-by column, not only a sort.
                    Assert.True((bool)GROUP_BY.GetValue(events.Rows.Band.SortedColumns[0]));
                    Assert.Equal(333, WIDTH.GetValue(Column(second.EventListView.ListView, "ultraGridEvents", "Title")));
                    Assert.Equal(321, WIDTH.GetValue(Column(second.TaskListView.ListView, "ultraGridTasks", "Task")));
                    Assert.Equal(0, Column(second.TaskListView.ListView, "ultraGridTasks", "Task").Header.VisiblePosition);
                    Assert.Equal(312, WIDTH.GetValue(Column(second.NoteListView.ListView, "ultraGridNotes", "Note")));
                    UltraGridColumn company = Column(second.ContactListView.ListViewContacts, "ultraGridContacts", "Company");
                    // The whole collection is compared with a one-element array, so any other
                    // sorted column that comes back fails the test.
                    Assert.Equal(new[] { company }, DesktopTests.Field<UltraGrid>(second.ContactListView.ListViewContacts, "ultraGridContacts").Rows.Band.SortedColumns);
                    Assert.Equal(SortIndicator.Descending, SORT.GetValue(company));
                    Assert.Equal(299, WIDTH.GetValue(Column(second.ContactListView.ListViewContacts, "ultraGridContacts", "File As")));
                    // The pane size must come back from the contact list's pane layout file, which
                    // is a separate file from its column layout.
                    Assert.Equal(new System.Drawing.Size(123, 321), DesktopTests.Field<UltraDockManager>(second.ContactListView, "ultraDockManager").ControlPanes[0].Size);
                }
                finally
                {
                    second.Dispose();
                }
            });
        }

        [Fact]
        public void DesktopCalendarPanesComeBackAfterARestart()
        {
            // Only the desktop calendar's layout file is written and restored here.
            KeepingFiles(new[] { FormMain.DESKTOP_CALENDAR_LAYOUT_FILE }, delegate
            {
                FormMain first = DesktopTests.NewMainForm();
                try
                {
                    // The desktop calendar window is shown first, so that its dock manager and the
                    // Events pane can be found.
                    first.ShowDesktopCalendar(false);
                    // The pane is found by its key, Events, and resized to 100 by 222, which is
                    // the size the second window must read back.
                    DesktopTests.Field<UltraDockManager>(first.DesktopCalendar, "ultraDockManager").PaneFromKey("Events").Size = new System.Drawing.Size(100, 222);
                    first.SaveSettingsAndData();
                }
                finally
                {
                    // The calendar window is closed before the main window is disposed, in
                    // finally, so nothing of the first run stays open when the second one starts.
                    first.DesktopCalendar.Close();
                    first.Dispose();
                }

                FormMain second = DesktopTests.NewMainForm();
                try
                {
                    // The second window has to show its own desktop calendar before its panes can
                    // be read.
                    second.ShowDesktopCalendar(false);
                    Assert.Equal(new System.Drawing.Size(100, 222), DesktopTests.Field<UltraDockManager>(second.DesktopCalendar, "ultraDockManager").PaneFromKey("Events").Size);
                }
                finally
                {
                    second.DesktopCalendar.Close();
                    second.Dispose();
                }
            });
        }
    }
}
