/*
 * Tests the main window's task, note, event and contact lists against the program's data. Items
 * added to the calendar or the contact store must show up as rows. Deleting through the list, the
 * Delete key or the Edit menu must remove them after the confirmation, and grouping by calendar
 * must build group rows. Every test runs inside WithMain, which builds a new main window, makes it
 * Utilities.MainForm, and restores the error and prompt settings afterwards; the contact tests add
 * WithContact on top. Dialogs are answered by WinForms timers that poll Application.OpenForms,
 * because timer ticks keep firing while a dialog runs its message loop. The lists' non-public row
 * walkers are called through Call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinToolbars;
using Pribedex.Applications.Selmezo;
using Pribedex.Applications.Selmezo.Data;
using Pribedex.Applications.Selmezo.GUI_Layer.Controls;
using Xunit;

namespace Selmezo.Tests
{
    /// <summary>
    /// The main window's task, note and event lists: what the calendar holds shows in them, and
    /// deleting from a list removes the item from the calendar.
    /// </summary>
    public class ListsTests
    {
        [Fact]
        public void TaskAddedToTheCalendarShowsInTheTaskListAfterRefresh()
        {
            WithMain(main =>
            {
                Appointment task = AddTask(main, "Pay the rent");
                ControlTaskList list = main.TaskListView.ListView;

                // The list is rebuilt from the calendar, and the task only gets a row at this
                // point.
                list.RefreshTaskList(true);

                // TaskRows collects the grid's rows with the list's own GetTaskRows, and RowOf
                // matches them by the Object cell, which holds the Appointment. null means the
                // task got no row.
                UltraGridRow row = RowOf(TaskRows(list), task);
                Assert.NotNull(row);
                // A row that exists but is hidden would not be visible to the user, so Hidden is
                // checked too.
                Assert.False(row.Hidden);
                Assert.Equal("Pay the rent", row.GetCellValue("Task"));
                // The Calendar column shows the owner's name, here the GUID-named calendar that
                // AddTask created.
                Assert.Equal(task.Owner.Name, row.GetCellValue("Calendar"));
            });
        }

        [Fact]
        public void DeleteTasksRemovesTheSelectedTaskAfterTheConfirmation()
        {
            WithMain(main =>
            {
                Appointment task = AddTask(main, "Old task");
                ControlTaskList list = main.TaskListView.ListView;
                list.RefreshTaskList(true);
                // Selecting the row is what feeds SelectedTasks; the assertion confirms the list
                // sees exactly this task before anything is deleted.
                RowOf(TaskRows(list), task).Selected = true;
                Assert.Equal(new[] { task }, list.SelectedTasks);

                // With this setting on, the deletion asks first, giving DeletionPromptAnswer a
                // prompt to answer Yes.
                ProgramSettings.ShowDeletionPrompt = true;
                using (DeletionPromptAnswer answer = new DeletionPromptAnswer(DialogResult.Yes))
                {
                    // The call returns once the prompt has closed. Answered shows that the prompt
                    // really appeared and that the deletion did not go ahead without it.
                    list.DeleteTasks(list.SelectedTasks);
                    Assert.True(answer.Answered);
                }

                // The appointment must be gone from the calendar itself, not only from the grid.
                Assert.DoesNotContain(task, main.CalendarInfo.Appointments.Cast<Appointment>());
                list.RefreshTaskList(true);
                // After another refresh, the list has no row left for the task.
                Assert.Null(RowOf(TaskRows(list), task));
            });
        }

        [Fact]
        public void DeleteKeyOnTheTaskGridDeletesTheSelectedTaskAfterTheConfirmation()
        {
            WithMain(main =>
            {
                Appointment task = AddTask(main, "Task to go");
                ControlTaskList list = main.TaskListView.ListView;
                list.RefreshTaskList(true);
                RowOf(TaskRows(list), task).Selected = true;

                // The same KeyEventArgs object is kept, so its Handled flag can be read after the
                // grid has processed it.
                KeyEventArgs delete = new KeyEventArgs(Keys.Delete);
                using (DeletionPromptAnswer answer = new DeletionPromptAnswer(DialogResult.Yes))
                {
                    // OnKeyDown is invoked directly on the grid, as if Delete were pressed while
                    // the grid has focus.
                    PressKey(Field<UltraGrid>(list, "ultraGridTasks"), delete);
                    Assert.True(answer.Answered);
                }

                // Handled shows that the list's own key handling took the Delete key.
                Assert.True(delete.Handled);
                Assert.DoesNotContain(task, main.CalendarInfo.Appointments.Cast<Appointment>());
            });
        }

        [Fact]
        public void EditDeleteWithTheTaskListInFrontDeletesItsSelectedUndatedTask()
        {
            WithMain(main =>
            {
                Appointment task = AddTask(main, "Someday task");
                // With start and end at DateTime.MinValue the task is undated.
                task.StartDateTime = task.EndDateTime = DateTime.MinValue;
                ControlTaskList list = main.TaskListView.ListView;
                list.RefreshTaskList(true);
                main.Show();
                // Brings the task list forward as the active MDI child, which is the view Edit >
                // Delete has to act on.
                Invoke(main, "ProcessListToolClick", "Task List");
                Assert.True(TestWait.Until(() => main.ActiveMdiChild == main.TaskListView, 5));
                RowOf(TaskRows(list), task).Selected = true;
                // Nothing is selected in the calendar, so the deletion below can only come from
                // the task list's selection.
                Assert.Empty(main.CalendarInfo.SelectedAppointments.Cast<Appointment>());

                using (DeletionPromptAnswer answer = new DeletionPromptAnswer(DialogResult.Yes))
                {
                    // Delete is the key that the main window's Delete tool passes to its tool
                    // handler.
                    Invoke(main, "ProcessToolClick", "Delete");
                    Assert.True(answer.Answered);
                }

                Assert.DoesNotContain(task, main.CalendarInfo.Appointments.Cast<Appointment>());
            });
        }

        [Fact]
        public void ClickingTheCompletedBoxOfATaskRowCompletesTheTask()
        {
            WithMain(main =>
            {
                Appointment task = AddTask(main, "Post the letter");
                ControlTaskList list = main.TaskListView.ListView;
                list.RefreshTaskList(true);
                UltraGrid grid = Field<UltraGrid>(list, "ultraGridTasks");
                UltraGridRow row = RowOf(TaskRows(list), task);

                // The grid's non-public ToggleCheckBoxCell is invoked on its root UI element with
                // the row's Completed cell, flipping the check box as a click on it would.
                typeof(UltraGridUIElement).GetMethod("ToggleCheckBoxCell", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(grid.DisplayLayout.UIElement, new object[] { row.Cells["Completed"] });

                // The task's data must now be marked completed, so the cell's change has to have
                // reached the task itself.
                Assert.True(Utilities.GetTaskData(task).Completed);
            });
        }

        [Fact]
        public void ContactsSavedBeforeTheStartShowInTheContactList()
        {
            // The name is made before either window exists, so both lambdas refer to the same
            // contact.
            string fileAs = "Saved " + Guid.NewGuid().ToString("N");
            // The first window only adds the contact. WithMain disposes it before the second
            // window is built, so the second window can find the contact only in what the program
            // stored.
            WithMain(first =>
            {
                ContactData contact = ContactList.CreateNewContact();
                contact.FileAs = fileAs;
                first.Contacts.AddContact(contact);
            });
            WithMain(main =>
            {
                try
                {
                    // The contact's row is found by its File As text among the rows that
                    // GetContactRows collects.
                    Assert.Contains(ContactRows(main.ContactListView.ListViewContacts), r => (string)r.GetCellValue("File As") == fileAs);
                }
                finally
                {
                    // The contact is deleted in finally, even when the assertion fails, so it does
                    // not carry into later runs.
                    main.Contacts.DeleteContact(fileAs, false);
                }
            });
        }

        [Fact]
        public void ContactListShowsTheContactsInFileAsOrder()
        {
            WithMain(main =>
            {
                // A shared GUID suffix picks out this test's three contacts from any others in the
                // list.
                string tag = Guid.NewGuid().ToString("N");
                // Adding them in the order Mmm, Aaa, Zzz makes a list kept in insertion order fail
                // the check.
                string[] names = { "Mmm " + tag, "Aaa " + tag, "Zzz " + tag };
                try
                {
                    foreach (string name in names)
                    {
                        ContactData contact = ContactList.CreateNewContact();
                        contact.FileAs = name;
                        main.Contacts.AddContact(contact);
                    }

                    List<string> shown = ContactRows(main.ContactListView.ListViewContacts)
                        .Select(r => (string)r.GetCellValue("File As")).Where(n => n.EndsWith(tag)).ToList();
                    // The expected order is Aaa, Mmm, Zzz, which is indexes 1, 0 and 2 of names.
                    Assert.Equal(new[] { names[1], names[0], names[2] }, shown);
                }
                finally
                {
                    // Each name is deleted only if it still exists, so the cleanup also works when
                    // the test failed partway through adding.
                    foreach (string name in names)
                        if (main.Contacts.GetContact(name) != null)
                            main.Contacts.DeleteContact(name, false);
                }
            });
        }

        private static List<UltraGridRow> ContactRows(ControlContactList list)
        {
            // GetContactRows fills this list from the grid's root rows, in the order it reaches
            // them.
            List<UltraGridRow> rows = new List<UltraGridRow>();
            Call(list, "GetContactRows", Field<UltraGrid>(list, "ultraGridContacts").Rows, rows);
            return rows;
        }

        #region Contact list toolbar

        [Fact]
        public void ContactListDeleteToolDeletesTheSelectedContactAfterTheConfirmation()
        {
            WithContact((main, list, contact) =>
            {
                using (DeletionPromptAnswer answer = new DeletionPromptAnswer(DialogResult.Yes))
                {
                    // ClickTool raises the toolbars manager's ToolClick for the list's Delete
                    // tool, which acts on the contact WithContact selected.
                    ClickTool(list, "Delete");
                    Assert.True(answer.Answered);
                }

                // GetContact returns null once no contact with that File As is left.
                Assert.Null(main.Contacts.GetContact(contact.FileAs));
            });
        }

        [Fact]
        public void EditDeleteWithTheContactListInFrontDeletesItsSelectedContact()
        {
            WithContact((main, list, contact) =>
            {
                main.Show();
                // The contact list has to be the active MDI child for the main window's Delete to
                // act on it.
                Invoke(main, "ProcessListToolClick", "Contact List");
                Assert.True(TestWait.Until(() => main.ActiveMdiChild == main.ContactListView, 5));

                using (DeletionPromptAnswer answer = new DeletionPromptAnswer(DialogResult.Yes))
                {
                    Invoke(main, "ProcessToolClick", "Delete");
                    Assert.True(answer.Answered);
                }

                Assert.Null(main.Contacts.GetContact(contact.FileAs));
            });
        }

        [Fact]
        public void ContactListOpenContactToolOpensTheSelectedContactInTheEditor()
        {
            WithContact((main, list, contact) =>
            {
                // Same, not just equal: the editor must hold the very contact object that is
                // selected in the list.
                Assert.Same(contact, ContactShownByEditor(() => ClickTool(list, "Open Contact")));
            });
        }

        [Fact]
        public void ContactListShowsTheEmailAddressWithoutItsLinkMarkup()
        {
            WithContact((main, list, contact) =>
            {
                // The contact's row, found by the ContactData cell, which holds the contact
                // object.
                UltraGridRow row = ContactRows(list).Single(r => r.GetCellValue("ContactData") == contact);
                UltraGridColumn column = row.Cells["Home Email"].Column;
                // the text the cell is drawn with
                string shown = (string)typeof(UltraGridRow).GetMethod("GetCellText", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(row, new object[] { column });

                // Surrounding whitespace is allowed by Trim, but nothing besides the address
                // itself may be left in the cell's text.
                Assert.Equal("zed@example.com", shown.Trim());
            }, contact => contact.EmailAddresses.Add(new EmailAddressData { Type = "Home", EmailAddress = "zed@example.com" }));
        }

        [Fact]
        public void ContactListNewContactToolOpensTheEditorOnANewContact()
        {
            WithContact((main, list, contact) =>
            {
                // The editor is closed without saving, so the contact it showed is returned but
                // never stored.
                ContactData shown = ContactShownByEditor(() => ClickTool(list, "New Contact"));

                Assert.NotNull(shown);
                // A different UID that is not in the store shows the tool opened a new, unsaved
                // contact instead of the selected one.
                Assert.NotEqual(contact.UID, shown.UID);
                Assert.Null(main.Contacts.GetContactFromId(shown.UID));
            });
        }

        /// <summary>
        /// Runs a test on a new main window whose contact list shows a new contact, selected.
        /// </summary>
        private static void WithContact(Action<FormMain, ControlContactList, ContactData> test, Action<ContactData> fill = null)
        {
            WithMain(main =>
            {
                // The GUID name keeps this contact apart from all others.
                ContactData contact = ContactList.CreateNewContact();
                contact.FileAs = "Zed " + Guid.NewGuid().ToString("N");
                // fill runs before AddContact, so the contact's extra data, such as an email
                // address, is in place by the time it is stored.
                fill?.Invoke(contact);
                main.Contacts.AddContact(contact);
                try
                {
                    ControlContactList list = main.ContactListView.ListViewContacts;
                    UltraGridRow row = null;
                    // The row may not exist right after AddContact, so each poll re-reads the
                    // list's rows until the contact's row appears. row is captured so it can be
                    // used after the wait.
                    Assert.True(TestWait.Until(() =>
                    {
                        List<UltraGridRow> rows = new List<UltraGridRow>();
                        Call(list, "GetContactRows", Field<UltraGrid>(list, "ultraGridContacts").Rows, rows);
                        row = rows.FirstOrDefault(r => r.GetCellValue("ContactData") == contact);
                        return row != null;
                    }, 5));
                    // The tools act on the list's selection, and SelectedContacts must report
                    // exactly this contact.
                    row.Selected = true;
                    Assert.Equal(new[] { contact }, list.SelectedContacts);
                    test(main, list, contact);
                }
                finally
                {
                    // Skipped when the test has already deleted the contact, as the delete tests
                    // do.
                    if (main.Contacts.GetContact(contact.FileAs) != null)
                        main.Contacts.DeleteContact(contact.FileAs, false);
                }
            });
        }

        /// <summary>
        /// Clicks a tool of a list's toolbars manager (raises its ToolClick).
        /// </summary>
        internal static void ClickTool(Control owner, string key)
        {
            // The tool is looked up by key in the manager's Tools. OnToolClick is invoked with a
            // ToolClickEventArgs for it, which raises ToolClick; the second argument, a list tool
            // item, is null.
            UltraToolbarsManager manager = Field<UltraToolbarsManager>(owner, "ultraToolbarsManager");
            typeof(UltraToolbarsManager).GetMethod("OnToolClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(manager, new object[] { new ToolClickEventArgs(manager.Tools[key], null) });
        }

        /// <summary>
        /// Does something that opens the contact editor, closes the editor (declining to save) and
        /// returns the contact it showed, or null when none showed.
        /// </summary>
        internal static ContactData ContactShownByEditor(Action open)
        {
            ContactData shown = null;
            // A WinForms timer ticks on the UI thread, so it keeps firing while the editor's own
            // message loop runs inside open().
            using (Timer timer = new Timer { Interval = 50 })
            {
                // On each tick a visible message box is answered No first; the editor's contact is
                // taken only when no message box is open, and only once.
                timer.Tick += delegate
                {
                    FormMessageBox box = Application.OpenForms.OfType<FormMessageBox>().FirstOrDefault(f => f.Visible);
                    FormContactEditor editor = Application.OpenForms.OfType<FormContactEditor>().FirstOrDefault(f => f.Visible);
                    if (box != null)
                        box.DialogResult = DialogResult.No;
                    else if (editor != null && shown == null)
                    {
                        // shown is set only once, so later ticks made while the editor is closing
                        // do not overwrite it.
                        shown = editor.Contact;
                        // Closed after this tick, so that a later tick can answer the save-changes question it may ask.
                        editor.BeginInvoke((MethodInvoker)delegate { editor.DialogResult = DialogResult.Cancel; });
                    }
                };
                timer.Start();
                // The using block disposes the timer as soon as open() returns, which stops any
                // further ticks.
                open();
            }
            // Stays null when no editor became visible while open() ran.
            return shown;
        }

        #endregion

        [Fact]
        public void NoteAddedToTheCalendarShowsInTheNoteListAfterRefresh()
        {
            WithMain(main =>
            {
                Owner calendar = main.CreateNewNoteCalendar("Notes " + Guid.NewGuid().ToString("N"), string.Empty, false, false, false);
                // With start and end at DateTime.MinValue the note is undated.
                Appointment note = new Appointment(DateTime.MinValue, DateTime.MinValue);
                note.Owner = calendar;
                // Details is the note text that the Note column must show.
                note.Tag = new SerializableNoteData(new NoteData { UID = Guid.NewGuid().ToString(), Details = "Buy stamps" });
                main.CalendarInfo.Appointments.Add(note);
                ControlNoteList list = main.NoteListView.ListView;

                list.RefreshNoteList(true);

                List<UltraGridRow> rows = new List<UltraGridRow>();
                // GetNoteRows fills rows from the grid's root rows in place, in the same way as
                // for tasks.
                Call(list, "GetNoteRows", Field<UltraGrid>(list, "ultraGridNotes").Rows, rows);
                UltraGridRow row = RowOf(rows, note);
                Assert.NotNull(row);
                Assert.Equal("Buy stamps", row.GetCellValue("Note"));
                Assert.Equal(calendar.Name, row.GetCellValue("Calendar"));
            });
        }

        [Fact]
        public void RightClickOnADatedNoteOpensTheMainWindowMenuWhoseOpenShowsTheNoteEditor()
        {
            WithMain(main =>
            {
                Owner calendar = main.CreateNewNoteCalendar("Notes " + Guid.NewGuid().ToString("N"), string.Empty, false, false, false);
                // With start and end today, this note is dated.
                Appointment note = new Appointment(DateTime.Today, DateTime.Today);
                note.Owner = calendar;
                note.Tag = new SerializableNoteData(new NoteData { UID = Guid.NewGuid().ToString(), Details = "Pinned" });
                main.CalendarInfo.Appointments.Add(note);
                main.Show();
                Invoke(main, "ProcessListToolClick", "Note List");
                // The note list has to be the active MDI child before its rows are clicked.
                Assert.True(TestWait.Until(() => main.ActiveMdiChild == main.NoteListView, 5));
                ControlNoteList list = main.NoteListView.ListView;
                list.RefreshNoteList(true);
                UltraGrid grid = Field<UltraGrid>(list, "ultraGridNotes");
                List<UltraGridRow> rows = new List<UltraGridRow>();
                Call(list, "GetNoteRows", grid.Rows, rows);
                UltraGridRow row = RowOf(rows, note);
                // Scans y downward from 0, across the grid's height at x = 20, for the first pixel
                // whose UI element belongs to the note's row, so that the click below lands on
                // that row. First throws if no such pixel is found.
                int y = Enumerable.Range(0, grid.Height).First(at => grid.DisplayLayout.UIElement.ElementFromPoint(new System.Drawing.Point(20, at))?.GetContext(typeof(UltraGridRow)) == row);

                // The user right-clicks the note's row: the main window's menu of its commands opens.
                UltraToolbarsManager toolbars = Field<UltraToolbarsManager>(main, "ultraToolbarsManager");
                PopupMenuTool opened = null;
                // The main window's toolbars manager is the one watched here. Recording the menu
                // and then cancelling the drop-down keeps it from showing while its tools can
                // still be checked.
                toolbars.BeforeToolDropdown += (sender, e) => { opened = (PopupMenuTool)e.Tool; e.Cancel = true; };
                // Only OnMouseDown is invoked, with the right button, at the pixel row found
                // above.
                typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(grid, new object[] { new MouseEventArgs(MouseButtons.Right, 1, 20, y, 0) });
                Assert.NotNull(opened);
                // The menu must hold exactly Open and Delete, in that order.
                Assert.Equal(new[] { "Open", "Delete" }, opened.Tools.Cast<ToolBase>().Select(t => t.Key).ToArray());

                // Its Open shows the note in the note editor.
                ControlNoteEditor editor = null;
                // This timer polls for any visible form that hosts a ControlNoteEditor. It records
                // the editor and closes the form, which lets the Open handler return.
                Timer timer = new Timer { Interval = 50 };
                timer.Tick += delegate
                {
                    Form shown = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Controls.OfType<ControlNoteEditor>().Any());
                    if (shown != null)
                    {
                        timer.Stop();
                        editor = shown.Controls.OfType<ControlNoteEditor>().Single();
                        shown.Close();
                    }
                };
                timer.Start();
                // ClickTool also works on the main window, because all it needs is a field named
                // ultraToolbarsManager on the control.
                ClickTool(main, "Open");
                timer.Dispose();
                Assert.NotNull(editor);
                // Opening the note must also make it the details pane's current object.
                Assert.Same(note, main.DetailsPane.CurrentObject);
                main.DeleteCalendar(calendar, false, false);
            });
        }

        [Fact]
        public void SelectingAnUndatedNoteInTheNoteListShowsItInTheDetailsPane()
        {
            WithMain(main =>
            {
                Owner calendar = main.CreateNewNoteCalendar("Notes " + Guid.NewGuid().ToString("N"), string.Empty, false, false, false);
                Appointment note = new Appointment(DateTime.MinValue, DateTime.MinValue);
                note.Owner = calendar;
                note.Tag = new SerializableNoteData(new NoteData { UID = Guid.NewGuid().ToString(), Details = "Call the plumber" });
                main.CalendarInfo.Appointments.Add(note);
                ControlNoteList list = main.NoteListView.ListView;
                list.RefreshNoteList(true);
                List<UltraGridRow> rows = new List<UltraGridRow>();
                Call(list, "GetNoteRows", Field<UltraGrid>(list, "ultraGridNotes").Rows, rows);
                UltraGridRow row = RowOf(rows, note);

                // The row is both selected and activated, as a user's click would do. The details
                // pane must then hold the note itself.
                row.Selected = true;
                row.Activate();

                Assert.Same(note, main.DetailsPane.CurrentObject);
            });
        }

        [Fact]
        public void EventFoundBySearchShowsItsTitleInTheEventList()
        {
            WithMain(main =>
            {
                string subject = "Dentist " + Guid.NewGuid().ToString("N");
                Appointment appointment = new Appointment(DateTime.Today.AddHours(9), DateTime.Today.AddHours(10));
                // The owner is a new events calendar with a GUID name.
                appointment.Owner = main.CreateNewCalendar("Events " + Guid.NewGuid().ToString("N"), string.Empty, false, false, false);
                appointment.Subject = subject;
                appointment.Tag = new SerializableEventData(new EventData { UID = Guid.NewGuid().ToString() });
                main.CalendarInfo.Appointments.Add(appointment);
                ControlEventList list = main.EventListView.ListView;

                // The list options are set to "All dates" before the search, so the list's date
                // range does not leave out today's event.
                list.SetListOptions("All dates");
                // The subject contains a GUID, so searching for its full text in any text field
                // matches only this event.
                list.RefreshEventSearchResults(subject, "Any text field");

                List<UltraGridRow> rows = new List<UltraGridRow>();
                Call(list, "GetEventRows", Field<UltraGrid>(list, "ultraGridEvents").Rows, rows);
                UltraGridRow row = RowOf(rows, appointment);
                Assert.NotNull(row);
                Assert.Equal(subject, row.GetCellValue("Title"));
            });
        }

        [Fact]
        public void GroupingTheTaskListByCalendarShowsAGroupRowPerCalendarAboveItsTasks()
        {
            WithMain(main =>
            {
                Appointment first = AddTask(main, "Water the plants");
                // The second task shares the first one's calendar, while the third gets a new
                // calendar of its own. That gives two groups, with 2 tasks and 1 task.
                Appointment second = AddTask(main, "Feed the cat", first.Owner);
                Appointment other = AddTask(main, "Call the bank");
                ControlTaskList list = main.TaskListView.ListView;
                list.RefreshTaskList(true);
                UltraGrid grid = Field<UltraGrid>(list, "ultraGridTasks");

                // Adding Calendar with groupBy true, the third argument, turns the band's root
                // rows into group rows, one for each calendar name.
                grid.Rows.Band.SortedColumns.Add("Calendar", false, true);

                // Every root row is now a group row; none of them is a task row.
                Assert.All(grid.Rows, r => Assert.IsType<UltraGridGroupByRow>(r));
                UltraGridGroupByRow group = GroupRowOf(grid, first.Owner.Name);
                // the main window's task list took its layout settings: its groups open expanded
                Assert.True(Prop<bool>(group, "Expanded"));
                RowsCollection groupRows = Prop<RowsCollection>(group, "Rows");
                // The order within a group is not asserted, so both sides are sorted by subject
                // before they are compared.
                Assert.Equal(new[] { first, second }.OrderBy(a => a.Subject), groupRows.Select(r => r.GetCellValue("Object")).Cast<Appointment>().OrderBy(a => a.Subject));
                // Every child row must have this group row as its ParentRow.
                Assert.All(groupRows, r => Assert.Same(group, Prop<UltraGridRow>(r, "ParentRow")));
                // The group's description ends with the calendar name followed by the row count in
                // brackets, here (2).
                Assert.EndsWith(first.Owner.Name + " (2)", group.Description);
                // The other calendar's group holds exactly one row, and that row is the third
                // task.
                Assert.Same(other, Assert.Single(Prop<RowsCollection>(GroupRowOf(grid, other.Owner.Name), "Rows")).GetCellValue("Object"));
                // the program's own loops still reach every task under the group rows
                Assert.NotNull(RowOf(TaskRows(list), first));
                Assert.NotNull(RowOf(TaskRows(list), other));

                // Removing Calendar from SortedColumns ungroups the band.
                grid.Rows.Band.SortedColumns.Remove(grid.Rows.Band.Columns["Calendar"]);

                Assert.DoesNotContain(grid.Rows, r => r is UltraGridGroupByRow);
                // With no groups, the task is a root row again with no parent, and the list's
                // walker returns that very row object.
                UltraGridRow row = grid.Rows.Single(r => r.GetCellValue("Object") == first);
                Assert.Null(Prop<UltraGridRow>(row, "ParentRow"));
                Assert.Same(row, RowOf(TaskRows(list), first));
            });
        }

        [Fact]
        public void ACollapsedTaskGroupStaysCollapsedAndGroupedWhenTheTaskListIsRefreshed()
        {
            WithMain(main =>
            {
                Appointment task = AddTask(main, "Mend the fence");
                Appointment other = AddTask(main, "Paint the door");
                ControlTaskList list = main.TaskListView.ListView;
                list.RefreshTaskList(true);
                UltraGrid grid = Field<UltraGrid>(list, "ultraGridTasks");
                // Each task is in a new calendar of its own, so there are two groups.
                grid.Rows.Band.SortedColumns.Add("Calendar", false, true);
                // Expanded is set by reflection. One group is collapsed and the other expanded, so
                // the refresh is checked to keep both states.
                PropertyInfo expanded = typeof(UltraGridRow).GetProperty("Expanded", BindingFlags.Instance | BindingFlags.NonPublic);
                expanded.SetValue(GroupRowOf(grid, task.Owner.Name), false);
                expanded.SetValue(GroupRowOf(grid, other.Owner.Name), true);

                // The refresh must rebuild the rows without losing the grouping or either group's
                // expanded state.
                list.RefreshTaskList(true);

                Assert.False(Prop<bool>(GroupRowOf(grid, task.Owner.Name), "Expanded"));
                Assert.True(Prop<bool>(GroupRowOf(grid, other.Owner.Name), "Expanded"));
                Assert.Same(task, Assert.Single(Prop<RowsCollection>(GroupRowOf(grid, task.Owner.Name), "Rows")).GetCellValue("Object"));
                // the collapsed group's task is not among the rows the grid shows, the other one is
                List<UltraGridRow> shown = ((List<UltraGridRow>)typeof(UltraGridUIElement).GetMethod("GetDisplayedRows", BindingFlags.Static | BindingFlags.NonPublic)
                    .Invoke(null, new object[] { grid })).Where(r => !r.IsGroupByRow).ToList();
                // GetDisplayedRows lists the rows the grid draws. With group rows left out, the
                // collapsed group's task must be missing and the expanded group's task present.
                Assert.Null(RowOf(shown, task));
                Assert.NotNull(RowOf(shown, other));
            });
        }

        [Fact]
        public void GroupingTheEventListByCalendarGroupsItsEventsAndUngroupingShowsThemFlat()
        {
            WithMain(main =>
            {
                Owner calendar = main.CreateNewCalendar("Events " + Guid.NewGuid().ToString("N"), string.Empty, false, false, false);
                List<Appointment> events = new List<Appointment>();
                for (int i = 0; i < 3; i++)
                {
                    // The three events fall today from 9 to 10, 10 to 11 and 11 to 12, all in one
                    // new calendar.
                    Appointment appointment = new Appointment(DateTime.Today.AddHours(9 + i), DateTime.Today.AddHours(10 + i));
                    appointment.Owner = calendar;
                    appointment.Subject = "Meeting " + i;
                    appointment.Tag = new SerializableEventData(new EventData { UID = Guid.NewGuid().ToString() });
                    main.CalendarInfo.Appointments.Add(appointment);
                    events.Add(appointment);
                }
                ControlEventList list = main.EventListView.ListView;
                list.SetListOptions("All dates");
                UltraGrid grid = Field<UltraGrid>(list, "ultraGridEvents");
                // The grouping is set before the list fills, so the refresh has to build the
                // grouped rows itself.
                grid.Rows.Band.SortedColumns.Add("Calendar", false, true);

                list.ForceRefreshEventList(true, true);
                // The group row may appear only after a delay, so the test waits for it (with a
                // limit of 5).
                Assert.True(TestWait.Until(() => grid.Rows.OfType<UltraGridGroupByRow>().Any(g => calendar.Name.Equals(g.Value)), 5));

                UltraGridGroupByRow group = GroupRowOf(grid, calendar.Name);
                // Here the order is asserted: the group's rows must match the events in the order
                // they were added, which is also their time order.
                Assert.Equal(events, Prop<RowsCollection>(group, "Rows").Select(r => r.GetCellValue("Object")).Cast<Appointment>());
                Assert.EndsWith(calendar.Name + " (3)", group.Description);
                List<UltraGridRow> rows = new List<UltraGridRow>();
                // GetEventRows must reach every event below the group rows.
                Call(list, "GetEventRows", grid.Rows, rows);
                Assert.All(events, e => Assert.NotNull(RowOf(rows, e)));

                // Clearing all sorted columns removes the grouping.
                grid.Rows.Band.SortedColumns.Clear();

                Assert.DoesNotContain(grid.Rows, r => r is UltraGridGroupByRow);
                Assert.All(events, e => Assert.Contains(grid.Rows, r => r.GetCellValue("Object") == e));
            });
        }

        private static UltraGridGroupByRow GroupRowOf(UltraGrid grid, string value)
        {
            // Returns the group whose Value equals the calendar name. Single fails when there is
            // no such group, or when two groups share that value.
            return grid.Rows.OfType<UltraGridGroupByRow>().Single(g => value.Equals(g.Value));
        }

        /// <summary>
        /// Reads a property the grid keeps to itself (e.g. a group-by row's rows).
        /// </summary>
        private static T Prop<T>(object target, string name)
        {
            // Searches both public and non-public instance properties of the target's runtime
            // type. For a name that is not found, GetProperty returns null and the call throws.
            return (T)target.GetType().GetProperty(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(target);
        }

        private static Appointment AddTask(FormMain main, string subject, Owner calendar = null)
        {
            // Without a calendar argument, each call creates a new task calendar with a GUID name,
            // so tasks added separately end up in separate groups.
            calendar = calendar ?? main.CreateNewTaskCalendar("Tasks " + Guid.NewGuid().ToString("N"), string.Empty, false, true, false);
            // Start and end are today, so the task is dated.
            Appointment task = new Appointment(DateTime.Today, DateTime.Today);
            task.Owner = calendar;
            task.Subject = subject;
            // The task's own data rides in the Tag, with a new UID.
            task.Tag = new SerializableTaskData(new TaskData { UID = Guid.NewGuid().ToString() });
            main.CalendarInfo.Appointments.Add(task);
            return task;
        }

        private static List<UltraGridRow> TaskRows(ControlTaskList list)
        {
            List<UltraGridRow> rows = new List<UltraGridRow>();
            // GetTaskRows fills this list from the root rows, and it also reaches task rows below
            // group rows, as the grouping test checks.
            Call(list, "GetTaskRows", Field<UltraGrid>(list, "ultraGridTasks").Rows, rows);
            return rows;
        }

        internal static UltraGridRow RowOf(List<UltraGridRow> rows, Appointment item)
        {
            // Matches by reference on the Object cell and returns null when no row holds the item.
            return rows.FirstOrDefault(r => r.GetCellValue("Object") == item);
        }

        private static T Field<T>(object target, string name)
        {
            // Reads a non-public instance field of the target's runtime type by name, such as a
            // list's ultraGridTasks.
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
        }

        /// <summary>
        /// Raises a control's KeyDown handling (its OnKeyDown) for a key.
        /// </summary>
        internal static void PressKey(Control control, KeyEventArgs key)
        {
            // OnKeyDown is protected on Control, so it is reached by reflection; the control's
            // override then runs as it would for a real key press.
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { key });
        }

        /// <summary>
        /// Calls a private method with one string argument.
        /// </summary>
        private static void Invoke(object target, string name, string argument)
        {
            // Finds the method by name on the runtime type, with non-public instance binding, and
            // passes it one string, for example ProcessToolClick with Delete.
            target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, new object[] { argument });
        }

        /// <summary>
        /// Calls a private method that fills a list passed by reference.
        /// </summary>
        internal static void Call(object target, string name, RowsCollection rows, List<UltraGridRow> result)
        {
            // The arguments sit in an array, so a method that takes the list by ref would write
            // back into args. Either way the list object is filled in place, so result holds the
            // rows afterwards.
            object[] args = { rows, result };
            target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, args);
        }

        /// <summary>
        /// Runs a test on a new main window that is the program's main window meanwhile (deletions
        /// ask through the deletion prompt).
        /// </summary>
        private static void WithMain(Action<FormMain> test)
        {
            // Each setting changed here is saved first and restored in finally, so one test's
            // values do not carry into the next test.
            bool wasSilent = ErrorHandler.Silent;
            ErrorHandler.Silent = true;
            bool prompted = ProgramSettings.ShowDeletionPrompt;
            // Turning the prompt on makes every deletion ask through FormConfirmDeletion, which
            // DeletionPromptAnswer waits for.
            ProgramSettings.ShowDeletionPrompt = true;
            FormMain previous = Utilities.MainForm;
            try
            {
                using (FormMain main = new FormMain())
                {
                    // The new window serves as the program's main form while the test runs. It is
                    // disposed before the previous main form is put back.
                    Utilities.MainForm = main;
                    test(main);
                }
            }
            finally
            {
                Utilities.MainForm = previous;
                ErrorHandler.Silent = wasSilent;
                ProgramSettings.ShowDeletionPrompt = prompted;
            }
        }

        /// <summary>
        /// Answers the program's deletion prompt (<see cref="FormConfirmDeletion"/>) with a result once it shows.
        /// </summary>
        private sealed class DeletionPromptAnswer : IDisposable
        {
            /// <summary>
            /// Polls every 50 ms on the UI thread. Its ticks keep firing while a dialog's message
            /// loop runs.
            /// </summary>
            private readonly Timer m_timer = new Timer { Interval = 50 };

            public DeletionPromptAnswer(DialogResult answer)
            {
                // The first visible prompt is answered and the timer stops, so one instance
                // answers only one prompt.
                m_timer.Tick += delegate
                {
                    FormConfirmDeletion box = Application.OpenForms.OfType<FormConfirmDeletion>().FirstOrDefault(f => f.Visible);
                    if (box != null)
                    {
                        m_timer.Stop();
                        Answered = true;
                        // Setting DialogResult on a modal form closes it, which hands control back
                        // to the deletion code.
                        box.DialogResult = answer;
                    }
                };
                m_timer.Start();
            }

            /// <summary>Gets whether the prompt showed and was answered.</summary>
            public bool Answered { get; private set; }

            public void Dispose()
            {
                // Disposing stops the timer even when no prompt ever showed, and Answered then
                // stays false.
                m_timer.Dispose();
            }
        }
    }
}
