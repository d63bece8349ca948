/*
 * Checks that the main window's lists and the dialogs their commands open work together. Custom
 * fields added in code or loaded from the saved file become grid columns, the column chooser's
 * choice survives switching lists, and the options' password box asks for and verifies the
 * password. It also checks that moving a task between calendars asks about defaults and that
 * unticking a calendar hides its events. Modal dialogs are answered by Answer, which polls from a
 * WinForms timer while the opening call blocks. The constructor and Dispose set and restore the
 * shared error, MainForm and settings state around every test.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinToolbars;
using Pribedex.Applications.Selmezo;
using Pribedex.Applications.Selmezo.Data;
using Xunit;

namespace Selmezo.Tests
{
    /// <summary>
    /// The main window's lists follow the calendars shown and the custom fields, and the windows
    /// their commands open (column chooser, password check, task defaults question) open.
    /// </summary>
    public class ListsColumnsTests : IDisposable
    {
        /// <summary>
        /// The reflected methods called here differ in visibility, so both public and non-public
        /// instance members are searched.
        /// </summary>
        private const BindingFlags ANY = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
        /// <summary>
        /// The order matches the grids in ListColumns: event, task, note, contact. Index i pairs
        /// each grid with its type.
        /// </summary>
        private static readonly DataType[] TYPES = { DataType.DATA_EVENT, DataType.DATA_TASK, DataType.DATA_NOTE, DataType.DATA_CONTACT };
        /// <summary>
        /// xUnit creates a new instance for each test and disposes it afterwards, so these
        /// initializers record the shared state before the constructor changes it.
        /// </summary>
        private readonly bool m_wasSilent = ErrorHandler.Silent;
        private readonly FormMain m_previous = Utilities.MainForm;

        /// <summary>A window that fails to open leaves its error unshown, so no test waits on it.</summary>
        public ListsColumnsTests()
        {
            TestLanguage.UseEnglish();
            ErrorHandler.Silent = true;
        }

        public void Dispose()
        {
            ErrorHandler.Silent = m_wasSilent;
            Utilities.MainForm = m_previous;
        }

        /// <summary>Answers the window of the given kind once it shows while <paramref name="open"/> runs; whether it showed.</summary>
        internal static bool Answer<T>(Action<T> answer, Action open) where T : Form
        {
            // The WinForms timer ticks only while a message loop runs on this thread. It fires
            // during open() when open() shows a modal window. If open() never pumps messages, no
            // tick fires and false is returned.
            bool shown = false;
            int ticks = 0;
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
                    // Only a visible window is answered, so a dialog that has been created but not
                    // yet shown is left to a later tick.
                    T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                    if (form != null)
                    {
                        timer.Stop();
                        shown = true;
                        answer(form);
                    }
                    else if (++ticks > 100)
                    {
                        timer.Stop();
                    }
                };
                timer.Start();
                open();
                timer.Stop();
            }
            return shown;
        }

        /// <summary>The custom field columns of the event, task, note and contact lists, by key.</summary>
        private static UltraGridColumn[] ListColumns(FormMain main, string key)
        {
            UltraGrid[] grids =
            {
                ListsFollowTests.Field<UltraGrid>(main.EventListView.ListView, "ultraGridEvents"),
                ListsFollowTests.Field<UltraGrid>(main.TaskListView.ListView, "ultraGridTasks"),
                ListsFollowTests.Field<UltraGrid>(main.NoteListView.ListView, "ultraGridNotes"),
                ListsFollowTests.Field<UltraGrid>(main.ContactListView.ListViewContacts, "ultraGridContacts"),
            };
            // A custom field's column key is the field UID plus the type, matching AddFields. For
            // example "abc" with DATA_TASK gives "abcDATA_TASK". A missing column becomes null, so
            // the NotNull check shows which list lacks it.
            return grids.Select((g, i) => g.Rows.Band.Columns.Exists(key + TYPES[i]) ? g.Rows.Band.Columns[key + TYPES[i]] : null).ToArray();
        }

        private static void AddFields(FormMain main, string key)
        {
            // Each type gets its own field, keyed by the test's GUID, so parallel or repeated runs
            // don't collide.
            foreach (DataType type in TYPES)
                main.CustomFields.AddCustomField(type, new CustomField { UID = key + type, Name = "Room", Type = CustomFieldTypeEnum.Text });
        }

        private static void DeleteFields(FormMain main, string key)
        {
            foreach (DataType type in TYPES)
                main.CustomFields.DeleteCustomField(type, key + type);
        }

        [Fact]
        public void CustomFieldsOfTheCustomFieldsWindowBecomeHiddenColumnsOfTheLists()
        {
            string key = Guid.NewGuid().ToString("N");
            using (FormMain main = new FormMain())
            {
                Utilities.MainForm = main;
                AddFields(main, key);
                try
                {
                    // The custom fields window is modal, so the timer answers it by clicking OK,
                    // and closing it with OK is what updates the lists.
                    Assert.True(Answer<FormCustomFields>(dialog => ListsFollowTests.Field<Button>(dialog, "ultraButtonOK").PerformClick(), main.ShowCustomFields));

                    UltraGridColumn[] columns = ListColumns(main, key);
                    Assert.All(columns, c => Assert.NotNull(c));
                    // The contact list shows its new columns; the others keep them hidden until chosen.
                    Assert.All(columns.Take(3), c => Assert.True(c.Hidden));
                }
                finally
                {
                    // The fields are deleted even on failure, so a later test or run never sees
                    // them.
                    DeleteFields(main, key);
                }
            }
        }

        [Fact]
        public void SavedCustomFieldsAreColumnsOfTheListsFromTheStart()
        {
            string key = Guid.NewGuid().ToString("N");
            using (FormMain first = new FormMain())
            {
                AddFields(first, key);
                // The fields are saved to the data folder's file and then removed from the first
                // window's memory, so the second window can only get them by loading the file.
                first.CustomFields.Save(Path.Combine(first.DataFolder, FormMain.CUSTOM_FIELDS_FILE));
                DeleteFields(first, key);
            }
            using (FormMain second = new FormMain())
            {
                Utilities.MainForm = second;
                try
                {
                    UltraGridColumn[] columns = ListColumns(second, key);
                    Assert.All(columns, c => Assert.NotNull(c));
                    Assert.All(columns.Take(3), c => Assert.True(c.Hidden));
                }
                finally
                {
                    DeleteFields(second, key);
                    // Saving again after deleting writes the file without this test's fields.
                    second.CustomFields.Save(Path.Combine(second.DataFolder, FormMain.CUSTOM_FIELDS_FILE));
                }
            }
        }

        [Fact]
        public void ColumnShownInTheColumnChooserStaysShownAfterSwitchingLists()
        {
            // The column chooser writes this setting, so it is restored in finally to keep other
            // tests starting from the same columns.
            StringCollection visible = ProgramSettings.EventListVisibleColumnNames;
            try
            {
                using (FormMain main = new FormMain())
                {
                    Utilities.MainForm = main;
                    ControlEventList list = main.EventListView.ListView;
                    UltraGridColumn column = ListsFollowTests.Field<UltraGrid>(list, "ultraGridEvents").Rows.Band.Columns["Description"];
                    Assert.True(column.Hidden);
                    UltraToolbarsManager manager = ListsFollowTests.Field<UltraToolbarsManager>(list, "ultraToolbarsManager");

                    Assert.True(Answer<FormShowColumns>(dialog =>
                    {
                        ListsFollowTests.Field<UltraListView>(dialog, "ultraListViewColumns").Items["Description"].CheckState = CheckState.Checked;
                        ListsFollowTests.Field<Button>(dialog, "ultraButtonOK").PerformClick();
                    }, () => typeof(UltraToolbarsManager).GetMethod("OnToolClick", ANY).Invoke(manager, new object[] { new ToolClickEventArgs(manager.Tools["Column Chooser"], null) })));

                    Assert.False(column.Hidden);
                    MethodInfo listCommand = typeof(FormMain).GetMethod("ProcessListToolClick", ANY);
                    // Switching to the task list and back rebuilds the event list's view. The
                    // column must stay shown, and the setting must now hold its name.
                    listCommand.Invoke(main, new object[] { "Task List" });
                    listCommand.Invoke(main, new object[] { "Event List" });
                    Assert.False(column.Hidden);
                    Assert.Contains("Description", ProgramSettings.EventListVisibleColumnNames.Cast<string>());
                }
            }
            finally
            {
                ProgramSettings.EventListVisibleColumnNames = visible;
            }
        }

        [Fact]
        public void PasswordBoxOfTheOptionsAsksForTheCurrentPassword()
        {
            using (FormMain main = new FormMain())
            {
                Utilities.MainForm = main;
                // The Tag holds the stored password and is shared by the window, so it is restored
                // in finally.
                object password = main.CalendarInfo.Tag;
                // The Tag is set to the encryption of the same text that the dialog is given
                // below, so the check should succeed.
                main.CalendarInfo.Tag = Pribedex.Utilities.Licensing.Encryption.EncryptDecrypt("secret1", "{ENCRYPTION-KEY-PLACEHOLDER}", true);
                try
                {
                    using (FormOptions options = new FormOptions(main.CalendarInfo, string.Empty))
                    {
                        options.Show();
                        System.ComponentModel.CancelEventArgs e = new System.ComponentModel.CancelEventArgs();
                        Assert.True(Answer<FormConnectToData>(dialog =>
                        {
                            ListsFollowTests.Field<Control>(dialog, "ultraTextEditorPassword").Text = "secret1";
                            Button ok = ListsFollowTests.Field<Button>(dialog, "ultraButtonOK");
                            (ok.Enabled ? ok : ListsFollowTests.Field<Button>(dialog, "ultraButtonCancel")).PerformClick();
                        }, () => typeof(FormOptions).GetMethod("ultraTextEditorDataPassword_BeforeEnterEditMode", ANY).Invoke(options, new object[] { options, e })));
                        Assert.False(e.Cancel);
                        Assert.True(ListsFollowTests.Field<bool>(options, "m_passwordVerified"));
                    }
                }
                finally
                {
                    main.CalendarInfo.Tag = password;
                }
            }
        }

        [Fact]
        public void TaskMovedToAnotherCalendarInItsEditorIsAskedAboutItsDefaults()
        {
            bool prompt = ProgramSettings.ShowApplyDefaultsPrompt;
            // The question only shows with this setting on, so it is forced on here and restored
            // in finally.
            ProgramSettings.ShowApplyDefaultsPrompt = true;
            using (FormMain main = new FormMain())
            {
                Utilities.MainForm = main;
                Owner home = main.CreateNewTaskCalendar("Home " + Guid.NewGuid().ToString("N"), string.Empty, false, false, false);
                Owner work = main.CreateNewTaskCalendar("Work " + Guid.NewGuid().ToString("N"), string.Empty, false, false, false);
                try
                {
                    Appointment task = new Appointment(DateTime.Today, DateTime.Today);
                    task.Owner = home;
                    using (FormTask editor = new FormTask(main, task, false))
                    {
                        editor.Show();
                        Control calendar = ListsFollowTests.Field<Control>(editor, "ultraComboEditorCalendar");
                        // Setting the calendar combo's text to the other calendar's name triggers
                        // the defaults question, which the timer answers with No.
                        Assert.True(Answer<FormApplyDefaults>(dialog => ListsFollowTests.Field<Button>(dialog, "ultraButtonNo").PerformClick(), () => calendar.Text = work.Name));
                    }
                }
                finally
                {
                    ProgramSettings.ShowApplyDefaultsPrompt = prompt;
                    main.DeleteCalendar(home, false, false);
                    main.DeleteCalendar(work, false, false);
                }
            }
        }

        [Fact]
        public void UntickedCalendarsEventsLeaveTheEventList()
        {
            using (FormMain main = new FormMain())
            {
                Utilities.MainForm = main;
                Owner calendar = main.CreateNewCalendar("Hidden " + Guid.NewGuid().ToString("N"), string.Empty, false, true, false);
                try
                {
                    Appointment appointment = main.CreateNewEvent(calendar);
                    main.CalendarInfo.Appointments.Add(appointment);
                    // All dates are listed, so the event shows whatever its date.
                    main.EventListView.ListView.SetListOptions("All dates");
                    main.UpdateCalendarList();
                    // The list refreshes later, so the test polls until the row exists and is
                    // visible before unticking.
                    Assert.True(TestWait.Until(() => ListsFollowTests.EventListRow(main, appointment) != null && !ListsFollowTests.EventListRow(main, appointment).Hidden));

                    // Unticking the node in the calendar tree is what hides the calendar; the next
                    // line checks the calendar object itself.
                    main.ControlCalendarItems.GetCalendarNode(calendar).CheckedState = CheckState.Unchecked;

                    Assert.False(calendar.Visible);
                    // The list's refresh follows the calendar hidden.
                    Assert.True(TestWait.Until(() => ListsFollowTests.EventListRow(main, appointment).Hidden));
                }
                finally
                {
                    main.DeleteCalendar(calendar, false, false);
                }
            }
        }
    }
}
