/*
 * Drives the main window's task and contact lists the way a user would and checks what the grids
 * produce: the task list's spreadsheet export, and a right click and an in-place edit on a
 * contact's File As cell. Each test runs inside TrayTests.WithMain. The contact tests also go
 * through WithContactFileAsCell, which adds a contact with a unique name, brings the contact list
 * forward and hands over the File As cell of its row. It deletes the contact afterwards under
 * whatever name it ends up with. ClickCell finds the cell's drawn element and feeds the grid a
 * mouse down, up and click inside it, so the grid's own handlers choose between selecting, editing
 * and opening a menu. Grids, toolbars and columns are looked up by name strings, so renaming them
 * in the program breaks these tests only at run time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Documents.Excel;
using UIElement = Infragistics.Win.UIElement;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinToolbars;
using Pribedex.Applications.Selmezo;
using Pribedex.Applications.Selmezo.Data;
using Xunit;

namespace Selmezo.Tests
{
    /// <summary>
    /// The main window's lists and the contact editor's grids work as the grid library's do: what
    /// is exported, what an in-place edit and the add row write.
    /// </summary>
    public class ListsGridTests
    {
        /// <summary>
        /// xUnit builds a new instance of the class for every test, so the language is switched to
        /// English before each one; the captions and names compared below are English texts.
        /// </summary>
        public ListsGridTests()
        {
            TestLanguage.UseEnglish();
        }

        [Fact]
        public void TaskListExportWritesTheShownColumnsUnderTheirCaptionsAndTheSubtaskBelowItsTask()
        {
            TrayTests.WithMain(main =>
            {
                // The GUID makes the calendar's name unique on every run.
                Owner calendar = main.CreateNewTaskCalendar("Tasks " + Guid.NewGuid().ToString("N"), string.Empty, false, true, false);
                Appointment task = SubtaskBandTests.AddTask(main, calendar, "Move house", string.Empty);
                // The first task's UID is passed as the last argument, which makes "Pack the
                // books" the subtask that is looked for in the export's row 2.
                SubtaskBandTests.AddTask(main, calendar, "Pack the books", Utilities.GetTaskData(task).UID);
                ControlTaskList list = main.TaskListView.ListView;
                // The rows are rebuilt from the calendar before the grid is read, so the two tasks
                // just added have rows.
                list.RefreshTaskList(true);
                UltraGrid grid = TrayTests.Field<UltraGrid>(list, "ultraGridTasks");
                // The Object cell holds the Appointment itself, and == compares references. Single
                // fails the test if no row, or more than one row, holds the task.
                UltraGridRow taskRow = grid.Rows.Single(r => r.GetCellValue("Object") == task);

                // The exporter is the one the list owns (read from its field), not a new one, so
                // whatever setup the list gave it takes part. Only the first worksheet of the
                // fresh workbook is read.
                Worksheet sheet = TrayTests.Field<UltraGridExcelExporter>(list, "ultraGridExcelExporter").Export(grid, new Workbook()).Worksheets[0];

                // The expected header row is the task band's columns that are not hidden, in their
                // visible order. For example, columns at visible positions 0, 1 and 3, with
                // position 2 hidden, give three expected cells in that order.
                List<UltraGridColumn> shown = taskRow.Band.Columns.Cast<UltraGridColumn>().Where(c => !c.Hidden).OrderBy(c => c.Header.VisiblePosition).ToList();
                // Row 0 must hold exactly those captions, cell by cell from column 0. Casting both
                // sides to object gives the two sequences one element type, so Assert.Equal
                // compares them item by item.
                Assert.Equal(shown.Select(c => (object)Caption(c)), Enumerable.Range(0, shown.Count).Select(c => sheet.Rows[0].Cells[c].Value));
                // The helper columns Object and SortableDate must stay hidden, so they never reach
                // the sheet.
                Assert.DoesNotContain(shown, c => c.Key == "Object" || c.Key == "SortableDate");
                // The parent task is the first data row, in the cell whose index Task has among
                // the shown columns.
                Assert.Equal("Move house", sheet.Rows[1].Cells[shown.FindIndex(c => c.Key == "Task")].Value);
                // Row 2 is searched over shown.Count + 1 cells instead of at Task's index, so the
                // check holds wherever the exporter places the subtask's text in that row, up to
                // one cell past the last column.
                Assert.Contains("Pack the books", Enumerable.Range(0, shown.Count + 1).Select(c => sheet.Rows[2].Cells[c].Value));
            });
        }

        [Fact]
        public void ContactListRightClickOnAContactsFileAsOpensItsMenuWithoutEditingTheCell()
        {
            WithContactFileAsCell((main, list, grid, cell) =>
            {
                PopupMenuTool opened = null;
                // The handler records which popup menu is about to drop down and cancels it, so
                // the menu never shows. opened stays null if no menu is asked for.
                TrayTests.Field<UltraToolbarsManager>(list, "ultraToolbarsManager").BeforeToolDropdown += (sender, e) => { opened = (PopupMenuTool)e.Tool; e.Cancel = true; };

                // the user right-clicks the contact's File as cell
                ClickCell(grid, cell, MouseButtons.Right);

                // ContextMenuContact is the contact row's menu. The null-conditional makes a
                // missing menu fail as a mismatch rather than as a null reference.
                Assert.Equal("ContextMenuContact", opened?.Key);
                // The right click must make the clicked row the active one without putting its
                // cell into edit mode.
                Assert.Same(cell.Row, grid.ActiveRow);
                Assert.False(cell.IsInEditMode);
            });
        }

        [Fact]
        public void ContactListFileAsEditedInPlaceRenamesTheContact()
        {
            WithContactFileAsCell((main, list, grid, cell) =>
            {
                // The ContactData cell holds the contact object itself, so the rename can be
                // checked on that object afterwards.
                ContactData contact = (ContactData)cell.Row.GetCellValue("ContactData");
                string renamed = "Renamed " + contact.FileAs;

                // the user clicks the cell twice (the second click edits it), types the new name and leaves the cell
                ClickCell(grid, cell, MouseButtons.Left);
                ClickCell(grid, cell, MouseButtons.Left);
                // The test fails here, before any text is typed, if the second click did not start
                // editing.
                Assert.True(cell.IsInEditMode);
                // While a cell is being edited, the grid hosts a visible TextBox as its child.
                // Setting that box's Text gives the cell the same content typing would.
                grid.Controls.OfType<TextBox>().Single(t => t.Visible).Text = renamed;
                // Leaving edit mode commits the text to the cell, and that commit is what has to
                // write the new name through to the contact.
                grid.PerformAction(UltraGridAction.ExitEditMode);

                Assert.Equal(renamed, contact.FileAs);
                // The store must return the very same object under the new name, which shows its
                // lookup followed the rename instead of holding a copy.
                Assert.Same(contact, main.Contacts.GetContact(renamed));
            });
        }

        /// <summary>
        /// Runs a test on the main window's contact list, shown, holding a new contact, with the File as cell of its row.
        /// </summary>
        internal static void WithContactFileAsCell(Action<FormMain, ControlContactList, UltraGrid, UltraGridCell> test)
        {
            TrayTests.WithMain(main =>
            {
                // The contact comes from the program's own factory and gets a GUID name, so its
                // row cannot be confused with any other contact's row.
                ContactData contact = ContactList.CreateNewContact();
                contact.FileAs = "Contact, P8 " + Guid.NewGuid().ToString("N");
                main.Contacts.AddContact(contact);
                try
                {
                    main.Show();
                    // Calls the main window's non-public list-tool handler with "Contact List",
                    // the same call its list tool makes.
                    main.GetType().GetMethod("ProcessListToolClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(main, new object[] { "Contact List" });
                    // The switch may not be finished when the call returns, so the test waits
                    // (with a limit of 5) until the contact list is the active MDI child, and
                    // fails if it never is.
                    Assert.True(TestWait.Until(() => main.ActiveMdiChild == main.ContactListView, 5));
                    ControlContactList list = main.ContactListView.ListViewContacts;
                    UltraGrid grid = TrayTests.Field<UltraGrid>(list, "ultraGridContacts");
                    UltraGridCell cell = null;
                    // cell is assigned inside the condition, so when the wait succeeds it already
                    // holds the File As cell of the contact's row. The null-conditional keeps the
                    // polling going while that row does not exist yet.
                    Assert.True(TestWait.Until(() => (cell = grid.Rows.FirstOrDefault(r => r.GetCellValue("ContactData") == contact)?.Cells["File As"]) != null, 5));
                    test(main, list, grid, cell);
                }
                finally
                {
                    // Both the test's contact object and whatever the store now holds under its
                    // name are deleted, each only if it can still be found. After a rename both
                    // entries are the same contact: the first pass deletes it and the second finds
                    // nothing, so nothing is deleted twice.
                    foreach (ContactData shown in new[] { contact, main.Contacts.GetContact(contact.FileAs) })
                        if (shown != null && main.Contacts.GetContact(shown.FileAs) != null)
                            main.Contacts.DeleteContact(shown.FileAs, false);
                }
            });
        }

        /// <summary>
        /// Clicks a shown cell of the grid with a mouse button (mouse down, up and click).
        /// </summary>
        internal static void ClickCell(UltraGrid grid, UltraGridCell cell, MouseButtons button)
        {
            // Refresh makes the grid paint, so its UI elements and their rectangles exist and
            // match the current layout before a point is picked.
            grid.Refresh();
            // The element is found by its context, the cell. If no element is drawn for the cell,
            // element is null and the next line throws.
            UIElement element = grid.DisplayLayout.UIElement.GetDescendant(typeof(CellUIElement), cell);
            // The point lies 5 pixels inside the element's top-left corner. For a cell drawn at
            // (100, 40), the click lands at (105, 45).
            MouseEventArgs click = new MouseEventArgs(button, 1, element.Rect.Left + 5, element.Rect.Top + 5, 0);
            // Control's protected OnMouseDown, OnMouseUp and OnClick are invoked in that order, so
            // the grid's overrides see the whole sequence. OnClick takes an EventArgs, so the same
            // MouseEventArgs is passed to it as well.
            foreach (string method in new[] { "OnMouseDown", "OnMouseUp", "OnClick" })
                typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { click });
        }

        private static string Caption(UltraGridColumn column)
        {
            // The Caption property is read by reflection with non-public instance binding. The
            // export's header row is compared against this caption text, not against the column
            // key.
            return (string)column.Header.GetType().GetProperty("Caption", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(column.Header);
        }
    }
}
