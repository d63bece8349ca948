/*
 * Drives the program's item screens and editors inside a fresh main window and checks what their
 * handlers leave in the main window's collections. WithMainForm sets up the language, a private
 * settings file and silent error handling, and registers the window as Utilities.MainForm; it puts
 * back the previous form and flag afterwards. Field and Call reach private controls and handlers
 * by reflection, so tests click buttons and raise events without user input. WithDialog runs an
 * action that blocks in a modal dialog while a UI-thread timer finds that dialog, hands it to the
 * test and closes it. Most tests build items through the main window, Show a screen, invoke one
 * handler and assert.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinToolbars;
using Pribedex.Applications.Selmezo;
using Xunit;

namespace Selmezo.Tests
{
    /// <summary>
    /// The item jobs of the Tools menu and the editors, each run as the main window starts it:
    /// categories, locations, priorities, contact groups, duplicates, notes, subtasks, merging,
    /// and the appointment collection faults they ran into.
    /// </summary>
    public partial class ItemsJobsTests
    {
        /// <summary>
        /// Public and non-public instance members only; static members are not found by Field or
        /// Call with these flags.
        /// </summary>
        private const BindingFlags ANY = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        /// <summary>Runs a test on a new main window (with its own settings file) that the program's pieces reach as theirs.</summary>
        internal static void WithMainForm(Action<FormMain> test)
        {
            // The screens fill their lists from the language the program loads at start (as in ItemsTests).
            TestLanguage.UseEnglish();
            // Each run gets its own folder under the temp path, named by a 32-hex-digit GUID ("N"
            // format), so no two runs share a settings file; the folder is left in place.
            string dir = Path.Combine(Path.GetTempPath(), "SelmezoItemsJobsTests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            ProgramSettings.SetSettingsFile(Path.Combine(dir, "ProgramSettings.xml"));
            // The earlier flag is kept so the finally block can restore it even when the test
            // throws; later tests see the flag as it was before.
            bool wasSilent = ErrorHandler.Silent;
            ErrorHandler.Silent = true;
            // Kept so the registration can be undone for whatever ran before this window existed.
            FormMain previous = Utilities.MainForm;
            using (FormMain form = new FormMain())
            {
                // Registered only after the constructor has run, so code reached from the FormMain
                // constructor still sees the previous main form.
                Utilities.MainForm = form;
                try
                {
                    test(form);
                }
                finally
                {
                    // Restored before the using block disposes the form, so Utilities.MainForm
                    // never points at a disposed window once this returns.
                    Utilities.MainForm = previous;
                    ErrorHandler.Silent = wasSilent;
                }
            }
        }

        private static T Field<T>(object target, string name)
        {
            // Searches only the runtime type's own fields; a wrong name makes GetField return null
            // and GetValue throw, and a wrong T throws on the cast.
            return (T)target.GetType().GetField(name, ANY).GetValue(target);
        }

        internal static object Call(object target, string name, params object[] args)
        {
            // Takes the first method with that name and argument count whose parameter types
            // accept every argument, a null argument matching any parameter; for example, a single
            // KeyEventArgs selects a one-parameter OnKeyDown. If none matches, First throws
            // InvalidOperationException.
            MethodInfo method = target.GetType().GetMethods(ANY).First(m => m.Name == name && m.GetParameters().Length == args.Length &&
                m.GetParameters().Select((p, i) => args[i] == null || p.ParameterType.IsInstanceOfType(args[i])).All(ok => ok));
            // Exceptions thrown inside the invoked method arrive wrapped in
            // TargetInvocationException.
            return method.Invoke(target, args);
        }

        /// <summary>
        /// Runs the action while a timer hands the first dialog of type T that opens (other than
        /// <paramref name="except"/>) to <paramref name="drive"/> and closes it, and answers with OK
        /// the message boxes that open after it (so no modal window is left waiting).
        /// </summary>
        internal static void WithDialog<T>(Action<T> drive, Action action, Form except = null) where T : Form
        {
            // Set once a dialog has been handed to drive; from then on ticks only dismiss message
            // boxes, so a second T that opens later is left alone.
            bool driven = false;
            // A Windows Forms timer ticks on the UI thread, and it keeps ticking while action
            // waits in a modal dialog, because that dialog's loop pumps messages; that is how the
            // handler reaches a window the action is blocked on.
            using (Timer timer = new Timer())
            {
                timer.Interval = 100;
                timer.Tick += delegate
                {
                    // ToList copies the visible boxes before any is closed, since closing changes
                    // Application.OpenForms mid-enumeration; boxes are answered before the dialog
                    // search, so one opening ahead of the dialog cannot block it.
                    foreach (FormMessageBox box in Application.OpenForms.OfType<FormMessageBox>().Where(f => f.Visible).ToList())
                    {
                        box.DialogResult = DialogResult.OK;
                        box.Close();
                    }
                    // except skips a form of the same type that is already open, such as the task
                    // editor itself when a child FormTask is expected.
                    T dialog = driven ? null : Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && f != except);
                    if (dialog == null)
                        return;
                    driven = true;
                    try
                    {
                        drive(dialog);
                    }
                    finally
                    {
                        // Closed even when drive throws or leaves it open, so the action's modal
                        // call returns and the test can continue.
                        if (dialog.Visible)
                            dialog.Close();
                    }
                };
                timer.Start();
                // Runs on this thread; an action that shows nothing modal returns before any tick
                // can fire, and the assertion below then fails.
                action();
            }
            // Checked after the timer is disposed, so the result is final.
            Assert.True(driven, typeof(T).Name + " was not shown");
        }

        /// <summary>
        /// The dialog must preview keys, so Escape reaches the form's own OnKeyDown before its
        /// controls; hidden with Cancel is the expected result.
        /// </summary>
        [Fact]
        public void Categories_EscapeClosesTheDialog()
        {
            WithMainForm(main =>
            {
                using (FormCategories form = new FormCategories(main.Categories, string.Empty, false, false))
                {
                    form.Show();
                    Assert.True(form.KeyPreview);
                    Call(form, "OnKeyDown", new KeyEventArgs(Keys.Escape));
                    Assert.False(form.Visible);
                    Assert.Equal(DialogResult.Cancel, form.DialogResult);
                }
            });
        }

        /// <summary>
        /// The category button's click is raised by invoking the combo's stored event delegate
        /// directly, and the picked categories must come back as the combo's text and checked
        /// items.
        /// </summary>
        [Fact]
        public void EventEditor_CategoryButtonTakesTheCategoriesCheckedInTheDialog()
        {
            WithMainForm(main =>
            {
                Appointment appointment = main.CreateNewEvent(main.CreateNewCalendar("Work", string.Empty, false, true, false));
                using (FormEvent editor = new FormEvent(main, appointment, false, ""))
                {
                    editor.Show();
                    UltraComboEditor combo = Field<UltraComboEditor>(editor, "ultraComboEditorCategories");
                    // Reads the delegate held in a field named EditorButtonClick on
                    // UltraComboEditor; a null here means the editor never subscribed, which the
                    // next assertion reports.
                    EditorButtonEventHandler click = (EditorButtonEventHandler)typeof(UltraComboEditor).GetField("EditorButtonClick", ANY).GetValue(combo);
                    Assert.NotNull(click);
                    string chosen = null;
                    string[] names = null;
                    WithDialog<FormCategories>(dialog =>
                    {
                        ListView list = Field<ListView>(dialog, "listViewCategories");
                        // The first two non-empty names other than the default category; with
                        // fewer available, Take returns fewer and the count assertion below fails.
                        ListViewItem[] items = list.Items.Cast<ListViewItem>().Where(i => i.Text.Length > 0 && i.Text != main.Categories.DefaultCategory.Name).Take(2).ToArray();
                        foreach (ListViewItem item in items)
                            item.Checked = true;
                        names = items.Select(i => i.Text).ToArray();
                        // Read while the dialog is still open and after the checks, so it shows
                        // what the dialog reports for them.
                        chosen = dialog.SelectedCategories;
                        Field<Button>(dialog, "buttonClose").PerformClick();
                    }, () => click(combo, null));
                    // Two checked names "A" and "B" are expected as "A; B", in list order.
                    Assert.Equal(string.Join("; ", names), chosen);
                    // Parsing the combo's text back into names must give the same names in the
                    // same order.
                    Assert.Equal(names, Utilities.CategoryNamesFromString(combo.Text).ToArray());
                    Assert.Equal(2, combo.CheckedItems.Count);
                }
            });
        }

        /// <summary>
        /// Counted after the form is disposed, so the new location must be in main.Locations and
        /// not only on the screen.
        /// </summary>
        [Fact]
        public void Locations_AddMakesANewLocation()
        {
            WithMainForm(main =>
            {
                int before = main.Locations.LocationValues.Length;
                using (FormLocations form = new FormLocations(main.Locations, string.Empty, false, false))
                {
                    form.Show();
                    Call(form, "ultraButtonAdd_Click", form, EventArgs.Empty);
                }
                Assert.Equal(before + 1, main.Locations.LocationValues.Length);
            });
        }

        [Fact]
        public void Priorities_AddMakesANewPriority()
        {
            WithMainForm(main =>
            {
                // The list holds at most ten; earlier runs may have filled it.
                if (main.Priorities.PriorityValues.Length >= Priorities.MAX_PRIORITIES)
                    main.Priorities.RemovePriority(main.Priorities.PriorityValues.First(p => p.ID != Priorities.MAX_PRIORITIES));
                // The rows of the screen's list are counted, not main.Priorities.
                using (FormPriorities form = new FormPriorities(main.Priorities, null, false, false))
                {
                    form.Show();
                    Infragistics.Win.UltraWinListView.UltraListView list = Field<Infragistics.Win.UltraWinListView.UltraListView>(form, "ultraListViewPriorities");
                    int before = list.Items.Count;
                    Call(form, "ultraButtonAdd_Click", form, EventArgs.Empty);
                    Assert.Equal(before + 1, list.Items.Count);
                }
            });
        }

        [Fact]
        public void ContactGroups_AddPutsANewGroupInTheContacts()
        {
            WithMainForm(main =>
            {
                // Counted again after the form is disposed, so the new group must reach the
                // contacts held by the main window.
                int before = main.Contacts.Groups.Count;
                using (FormContactGroups form = new FormContactGroups())
                {
                    form.Show();
                    Call(form, "ultraButtonAdd_Click", form, EventArgs.Empty);
                }
                Assert.Equal(before + 1, main.Contacts.Groups.Count);
            });
        }

        /// <summary>Puts the main window on an empty contact book (no contacts, no groups yet), as on a first run.</summary>
        private static void FreshContactBook(FormMain main)
        {
            // A zero-byte file under the temp folder, left behind after the test.
            string empty = Path.Combine(Path.GetTempPath(), "SelmezoItemsJobsTests", Guid.NewGuid().ToString("N") + ".bin");
            File.WriteAllBytes(empty, new byte[0]);
            // Loading the empty file must succeed and leave no groups at all, so later assertions
            // start from a first-run contact book.
            Assert.True(main.Contacts.Load(empty));
            Assert.Empty(main.Contacts.List.Groups);
        }

        [Fact]
        public void NewContact_OnAFreshContactBookGoesIntoTheDefaultGroup()
        {
            WithMainForm(main =>
            {
                FreshContactBook(main);

                Pribedex.Applications.Selmezo.Data.ContactData contact = ContactList.CreateNewContact();

                // The group must be set and be the default one, and the default must now be
                // listed, although the book began with no groups.
                Assert.NotEqual("", contact.Group);
                Assert.Equal(main.Contacts.DefaultGroup, contact.Group);
                Assert.Contains(contact.Group, main.Contacts.Groups);
            });
        }

        [Fact]
        public void ContactGroups_RenamingAGroupMovesItsContactsAndLeavesNoGroupOfTheOldName()
        {
            WithMainForm(main =>
            {
                FreshContactBook(main);
                Pribedex.Applications.Selmezo.Data.ContactData anna = ContactList.CreateNewContact();
                anna.FileAs = "Brown, Anna";
                anna.Group = "Club";
                // The contact's group "Club" is expected to show on the group screen from this
                // update.
                main.Contacts.UpdateContactFromId(anna.UID, anna);
                using (FormContactGroups form = new FormContactGroups())
                {
                    form.Show();
                    // The user renames "Club" in place; the list raises ExitedEditMode with the new text.
                    UltraListView list = Field<UltraListView>(form, "ultraListViewContactGroups");
                    // Single throws unless exactly one row reads "Club".
                    UltraListViewItem club = list.Items.Cast<UltraListViewItem>().Single(i => i.Text == "Club");
                    // The new text goes into the item's Value before the handler runs, as an edit
                    // in place leaves it.
                    club.Value = "Friends";
                    Call(form, "ultraListViewContactGroups_ItemExitedEditMode", list, new ItemExitedEditModeEventArgs(club));
                }
                // The contact is read afresh by UID after the form has closed, so the move must be
                // stored in the contacts and not only on screen.
                Assert.Equal("Friends", main.Contacts.GetContactFromId(anna.UID).Group);
                Assert.Contains("Friends", main.Contacts.Groups);
                Assert.DoesNotContain("Club", main.Contacts.Groups);
            });
        }

        [Fact]
        public void RemoveDuplicates_ListsTheSecondOfTwoEqualEvents()
        {
            WithMainForm(main =>
            {
                Owner calendar = main.CreateNewCalendar("Dups", string.Empty, false, true, false);
                // Two appointments on one calendar with the same subject, start and end: 9:00 to
                // 10:00 today.
                for (int i = 0; i < 2; i++)
                {
                    Appointment appointment = main.CreateNewEvent(calendar);
                    appointment.Subject = "Dentist";
                    appointment.StartDateTime = DateTime.Today.AddHours(9);
                    appointment.EndDateTime = DateTime.Today.AddHours(10);
                    // Each new event is added to the collection here, so both are in it before the
                    // screen opens.
                    main.CalendarInfo.Appointments.Add(appointment);
                }
                using (FormRemoveDuplicates form = new FormRemoveDuplicates())
                {
                    form.Show();
                    // Choosing the calendar in the combo is expected to run the search by itself,
                    // with no button pressed.
                    Field<UltraComboEditor>(form, "ultraComboEditorCalendar").Value = calendar;
                    Infragistics.Win.UltraWinListView.UltraListView list = Field<Infragistics.Win.UltraWinListView.UltraListView>(form, "ultraListViewDuplicates");
                    // One row: only the second of the equal pair is listed, the first being kept.
                    Assert.Equal(1, list.Items.Count);
                    Assert.Equal("Dentist", list.Items[0].Text);
                }
            });
        }

        /// <summary>
        /// Same two equal events; here the state of the buttons after listing is checked.
        /// </summary>
        [Fact]
        public void RemoveDuplicates_ListingADuplicateOffersSelectAllAndRemove()
        {
            WithMainForm(main =>
            {
                Owner calendar = main.CreateNewCalendar("Dups", string.Empty, false, true, false);
                for (int i = 0; i < 2; i++)
                {
                    Appointment appointment = main.CreateNewEvent(calendar);
                    appointment.Subject = "Dentist";
                    appointment.StartDateTime = DateTime.Today.AddHours(9);
                    appointment.EndDateTime = DateTime.Today.AddHours(10);
                    main.CalendarInfo.Appointments.Add(appointment);
                }
                using (FormRemoveDuplicates form = new FormRemoveDuplicates())
                {
                    form.Show();
                    Field<UltraComboEditor>(form, "ultraComboEditorCalendar").Value = calendar;
                    // The listing ran to its end: the buttons follow the listed duplicate.
                    Assert.True(Field<Infragistics.Win.Misc.UltraButton>(form, "ultraButtonRemove").Enabled);
                    // Select All must be enabled as well as Remove once a duplicate is listed.
                    Assert.True(Field<Infragistics.Win.Misc.UltraButton>(form, "ultraButtonSelectAll").Enabled);
                }
            });
        }

        /// <summary>
        /// Runs on a bare calendar info with no main window, to check the collection itself.
        /// </summary>
        [Fact]
        public void AppointmentsCollection_ASeriesRemovedAndAddedAgainWithoutAnOwnerIsKept()
        {
            UltraCalendarInfo info = new UltraCalendarInfo();
            Appointment series = new Appointment(DateTime.Today.AddHours(9), DateTime.Today.AddHours(10));
            series.Recurrence = new AppointmentRecurrence();
            series.Recurrence.PatternFrequency = RecurrencePatternFrequency.Daily;
            // The daily recurrence is saved before the series is added, and the saved form later
            // rebuilds an equal recurrence for an appointment with no Owner.
            object saved = series.Recurrence.Save(true);
            info.Appointments.Add(series);
            // Removed straight after adding, so the second add meets a collection that has just
            // held an equal series.
            info.Appointments.Remove(series);

            Appointment again = new Appointment(DateTime.Today.AddHours(9), DateTime.Today.AddHours(10));
            again.Recurrence = AppointmentRecurrence.Load(saved);
            info.Appointments.Add(again);
            // The re-added series must be in the collection.
            Assert.Contains(again, info.Appointments.Cast<Appointment>());
        }

        [Fact]
        public void Subtasks_AddNewSavesTheParentAndListsTheNewSubtask()
        {
            WithMainForm(main =>
            {
                // The task lists refresh while the desktop calendar is on (ControlTasks.timerRefresh_Tick).
                bool desktopCalendar = ProgramSettings.DesktopCalendarEnabled;
                // The setting is changed for this test only and restored in finally, whatever the
                // outcome.
                ProgramSettings.DesktopCalendarEnabled = true;
                try
                {
                    // A task whose start and end are both today, owned by a new task calendar.
                    Appointment parent = new Appointment(DateTime.Today, DateTime.Today);
                    parent.Owner = main.CreateNewTaskCalendar("Tasks", string.Empty, false, false, false);
                    using (FormTask editor = new FormTask(main, parent, false))
                    {
                        editor.Show();
                        Field<UltraTextEditor>(editor, "ultraTextEditorTitle").Text = "Parent";
                        ControlChildTasks children = Field<ControlChildTasks>(editor, "controlChildTasks");
                        // The parent editor is passed as except, since it is also a visible
                        // FormTask and would otherwise be driven in place of the child editor.
                        WithDialog<FormTask>(child =>
                        {
                            Field<UltraTextEditor>(child, "ultraTextEditorTitle").Text = "Child";
                            Call(child, "Save");
                        }, () => Call(Field<UltraToolbarsManager>(children, "ultraToolbarsManager").Tools["Add New..."], "OnClick"), editor);
                        // Adding a subtask must have saved the parent into the collection.
                        Assert.Contains(parent, main.CalendarInfo.Appointments.Cast<Appointment>());
                        string parentId = Utilities.GetTaskData(parent).UID;
                        // The child is found by subject and must carry the parent's UID as its
                        // ParentId.
                        Assert.Contains(main.CalendarInfo.Appointments.Cast<Appointment>(), a => a.Subject == "Child" && Utilities.GetTaskData(a).ParentId == parentId);
                        // The list is rebuilt a second after the last change (its refresh timer).
                        for (int i = 0; i < 60 && !children.HasChildTasks; i++)
                        {
                            // At most 60 rounds of 50 ms, about three seconds, pumping messages so
                            // the list's refresh timer can tick.
                            Application.DoEvents();
                            System.Threading.Thread.Sleep(50);
                        }
                        Assert.True(children.HasChildTasks);
                    }
                }
                finally
                {
                    ProgramSettings.DesktopCalendarEnabled = desktopCalendar;
                }
            });
        }

        /// <summary>
        /// Two calendars named "From" and "Into" are made first, so both lists on the screen show
        /// them.
        /// </summary>
        [Fact]
        public void MergeCalendars_ListsTheCalendarsAndOffersMergeOnceSourceAndDestinationAreChecked()
        {
            WithMainForm(main =>
            {
                main.CreateNewCalendar("From", string.Empty, false, false, false);
                main.CreateNewCalendar("Into", string.Empty, false, false, false);
                using (FormMergeCalendars form = new FormMergeCalendars())
                {
                    form.Show();
                    Infragistics.Win.UltraWinListView.UltraListView sources = Field<Infragistics.Win.UltraWinListView.UltraListView>(form, "ultraListViewSourceCalendars");
                    Infragistics.Win.UltraWinListView.UltraListView destinations = Field<Infragistics.Win.UltraWinListView.UltraListView>(form, "ultraListViewDestinationCalendar");
                    Button merge = Field<Button>(form, "ultraButtonMerge");
                    // With nothing checked, Merge is disabled.
                    Assert.False(merge.Enabled);
                    sources.Items.Cast<Infragistics.Win.UltraWinListView.UltraListViewItem>().First(i => i.Text == "From").CheckState = CheckState.Checked;
                    destinations.Items.Cast<Infragistics.Win.UltraWinListView.UltraListViewItem>().First(i => i.Text == "Into").CheckState = CheckState.Checked;
                    // Checking one source and one destination must enable Merge through the lists'
                    // check handling alone.
                    Assert.True(merge.Enabled);
                }
            });
        }

        [Fact]
        public void DateColors_OkKeepsTheColourChosenForADay()
        {
            WithMainForm(main =>
            {
                using (FormDateColors form = new FormDateColors())
                {
                    form.Show();
                    Infragistics.Win.UltraWinDataSource.UltraDataSource days = Field<Infragistics.Win.UltraWinDataSource.UltraDataSource>(form, "ultraDataSourceDays");
                    // The first row of the days source is expected to be Sunday; its Color cell is
                    // set as the colour picker would set it.
                    days.Rows[0].SetCellValue("Color", System.Drawing.Color.Gold);
                    Call(form, "ultraButtonOK_Click", form, EventArgs.Empty);
                }
                // Read from the static SundayColor after the form is disposed, so OK must have
                // stored it beyond the form.
                Assert.Equal(System.Drawing.Color.Gold, FormDateColors.SundayColor);
            });
        }

        [Fact]
        public void TaskEditor_CategoryButtonChecksEveryCategoryChosen()
        {
            WithMainForm(main =>
            {
                Appointment task = new Appointment(DateTime.Today, DateTime.Today);
                task.Owner = main.CreateNewTaskCalendar("Tasks", string.Empty, false, false, false);
                using (FormTask editor = new FormTask(main, task, false))
                {
                    editor.Show();
                    // The task editor owns the categories combo and its handler directly, so it is
                    // passed as both.
                    AssertCategoryButtonChecksEveryCategoryChosen(main, editor, editor);
                }
            });
        }

        [Fact]
        public void ContactEditor_CategoryButtonChecksEveryCategoryChosen()
        {
            WithMainForm(main =>
            {
                using (FormContactEditor editor = new FormContactEditor(main, main.Contacts, ContactList.CreateNewContact()))
                {
                    editor.Show();
                    Pribedex.Applications.Selmezo.GUI_Layer.Controls.ControlContactEditor fields = Field<Pribedex.Applications.Selmezo.GUI_Layer.Controls.ControlContactEditor>(editor, "controlContactEditor");
                    // In the contact editor the combo and its handler sit in an inner control, so
                    // that control is passed as fields.
                    AssertCategoryButtonChecksEveryCategoryChosen(main, editor, fields);
                }
            });
        }

        // Checks two categories in the dialog that the categories combo's button opens, and expects
        // both checked in the combo once the dialog closes.
        private static void AssertCategoryButtonChecksEveryCategoryChosen(FormMain main, Form editor, object fields)
        {
            // fields is whichever object declares both the combo and its button handler.
            UltraComboEditor combo = Field<UltraComboEditor>(fields, "ultraComboEditorCategories");
            string[] names = null;
            WithDialog<FormCategories>(dialog =>
            {
                // The first two non-empty names other than the default category.
                ListViewItem[] items = Field<ListView>(dialog, "listViewCategories").Items.Cast<ListViewItem>().Where(i => i.Text.Length > 0 && i.Text != main.Categories.DefaultCategory.Name).Take(2).ToArray();
                foreach (ListViewItem item in items)
                    item.Checked = true;
                names = items.Select(i => i.Text).ToArray();
                Field<Button>(dialog, "buttonClose").PerformClick();
            }, () => Call(fields, "ultraComboEditorCategories_EditorButtonClick", combo, null), editor);
            // The checked items' values must match the chosen names in the same order.
            Assert.Equal(names, combo.CheckedItems.Select(i => i.DataValue.ToString()).ToArray());
        }

        [Fact]
        public void EventEditor_SpellCheckerOfTheDescriptionShowsTheSpellingDialog()
        {
            WithMainForm(main =>
            {
                Appointment appointment = main.CreateNewEvent(main.CreateNewCalendar("Work", string.Empty, false, true, false));
                using (FormEvent editor = new FormEvent(main, appointment, false, ""))
                {
                    editor.Show();
                    // Two levels down: the description control, then the formatted text editor
                    // inside it, which holds the HTML editor and the toolbar.
                    object formatted = Field<object>(Field<object>(editor, "controlTextEditorDescription"), "controlFormattedTextEditor");
                    SpiceLogic.WinHTMLEditor.WinForm.WinFormHtmlEditor html = Field<SpiceLogic.WinHTMLEditor.WinForm.WinFormHtmlEditor>(formatted, "winFormHtmlEditor");
                    // A dictionary file as the dictionary screen sets it (FormSpellCheckerDictionary).
                    string dictionary = Path.GetTempFileName();
                    // A dictionary with only "Hello" and "world", so "Helo" is the first word not
                    // found.
                    File.WriteAllLines(dictionary, new[] { "Hello", "world" });
                    html.SpellCheckOptions.DictionaryFilePath = dictionary;
                    html.BodyHtml = "<p>Helo world</p>";
                    string word = null;
                    WithDialog<FormSpellChecker>(dialog =>
                    {
                        // A missing context records null, so the assertion fails instead of the
                        // tick handler throwing.
                        word = dialog.Context == null ? null : dialog.Context.CurrentWord;
                        dialog.Close(true);
                    }, () => Call(Field<UltraToolbarsManager>(formatted, "ultraToolbarsManager").Tools["Run Spell Checker"], "OnClick"), editor);
                    Assert.Equal("Helo", word);
                }
            });
        }

        [Fact]
        public void EventEditor_AttachedFileAndLinkedNewNoteAreKept()
        {
            WithMainForm(main =>
            {
                string file = Path.GetTempFileName();
                // The note count before the New Note tool runs, to show it adds exactly one.
                int notes = main.GetAllNotes().Count;
                Appointment appointment = main.CreateNewEvent(main.CreateNewCalendar("Work", string.Empty, false, true, false));
                // On a day no event of an earlier test is on, so saving asks nothing about conflicts.
                appointment.StartDateTime = DateTime.Today.AddDays(new Random().Next(1000, 100000)).AddHours(9);
                appointment.EndDateTime = appointment.StartDateTime.AddHours(1);
                using (FormEvent editor = new FormEvent(main, appointment, false, ""))
                {
                    editor.Show();
                    // The string array is wrapped in object[] so params passes it as one argument
                    // and not as a list of strings.
                    Call(Field<object>(editor, "controlFileList"), "AddFileLink", new object[] { new[] { file } });
                    object links = Field<object>(editor, "controlItemLinks");
                    Call(Field<UltraToolbarsManager>(links, "ultraToolbarsManager").Tools["New Note"], "OnClick");
                    Assert.Equal(notes + 1, main.GetAllNotes().Count);
                    // The new note must appear as the editor's only link.
                    Assert.Equal(1, Utilities.GetLinkCount(((ControlItemLinks)links).LinkData));
                    Call(editor, "SaveWithErrorHandling");
                    // At most 40 rounds of 50 ms, about two seconds, for the save to put the
                    // appointment in the collection; the file link is checked after the loop
                    // either way.
                    for (int i = 0; i < 40 && !main.CalendarInfo.Appointments.Cast<Appointment>().Contains(appointment); i++)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(50);
                    }
                }
                Assert.Contains(file, Utilities.GetEventData(appointment).FileLinks);
            });
        }

        [Fact]
        public void Priorities_RenamingThePriorityTakesTheNewName()
        {
            WithMainForm(main =>
            {
                // Any priority whose ID is not MAX_PRIORITIES.
                Priority selected = main.Priorities.PriorityValues.First(p => p.ID != Priorities.MAX_PRIORITIES);
                using (FormPriorities form = new FormPriorities(main.Priorities, selected, false, false))
                {
                    form.Show();
                    // The ID in the name keeps it different for each priority, for example "Urgent
                    // 3".
                    Field<UltraTextEditor>(form, "ultraTextEditorName").Text = "Urgent " + selected.ID;
                    // Validation alone must store the new name, before any OK is pressed.
                    Call(form, "ultraTextEditorName_Validating", form, new System.ComponentModel.CancelEventArgs());
                    Assert.Equal("Urgent " + selected.ID, main.Priorities.PriorityValues.First(p => p.ID == selected.ID).Name);
                }
            });
        }

        [Fact]
        public void Priorities_TheListOpensOnTheCurrentPriorityAlone()
        {
            WithMainForm(main =>
            {
                // As the "..." button of an editor whose priority is not the first in the list.
                Priority current = main.Priorities.PriorityValues.ElementAt(1);
                // The priority passed in is the second in the list, so the first row being
                // selected by default would show up below.
                using (FormPriorities form = new FormPriorities(main.Priorities, current, false, true))
                {
                    form.Show();
                    // Ten rounds of message pumping let queued selection changes run before the
                    // check.
                    for (int i = 0; i < 10; i++)
                        Application.DoEvents();
                    Assert.Equal(1, Field<UltraListView>(form, "ultraListViewPriorities").SelectedItems.Count);
                    // Same reference, not just an equal name.
                    Assert.Same(current, form.SelectedPriority);
                }
            });
        }

        [Fact]
        public void DistributionListEditor_OkAddsTheNewListToTheContacts()
        {
            WithMainForm(main =>
            {
                // A GUID in the name keeps it unique, so an older list of the same name cannot
                // satisfy the lookup.
                string name = "Team " + Guid.NewGuid().ToString("N");
                using (FormDistributionListEditor editor = new FormDistributionListEditor(new Pribedex.Applications.Selmezo.Data.DistributionList()))
                {
                    editor.Show();
                    Field<UltraTextEditor>(editor, "ultraTextEditorTitle").Text = name;
                    Call(editor, "ultraButtonOK_Click", editor, EventArgs.Empty);
                }
                // Looked up after the editor is disposed, so OK must have added the list to the
                // contacts.
                Assert.NotNull(main.Contacts.GetDistributionList(name));
            });
        }
    }
}
