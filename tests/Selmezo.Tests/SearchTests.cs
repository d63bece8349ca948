/*
 * Runs the program's search windows, description editor and translation editor through their own
 * controls and non-public members, then checks which items the lists show and which texts the
 * language files give. Most tests run inside WithMain. It makes a fresh main window the program's
 * main window, silences the error handler, and restores both afterwards. Items go straight into
 * the main window's calendar data through AddEvent and AddTask. A search runs either from a search
 * window or through Search. The result rows are read back through the list's own row walker with
 * Rows and Objects. Private members are reached by reflection, so renaming them breaks these tests
 * only at run time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinSchedule;
using Pribedex.Applications.Selmezo;
using Pribedex.Applications.Selmezo.Data;
using Xunit;

namespace Selmezo.Tests
{
    /// <summary>
    /// The search window of the main window (Lists, Search) and the language files with their
    /// translation editor (Tools, Translation Editor).
    /// </summary>
    public partial class SearchTests
    {
        [Fact]
        public void SearchFromTheListsMenu_ShowsTheMatchingEventAndOpensItsEditor()
        {
            WithMain(main =>
            {
                // The search range is a shared program setting; setting it to all dates keeps
                // today's events from depending on the day's range.
                ProgramSettings.ViewEventSearchRange = "All dates";
                // A new calendar with a random name keeps items from other tests' shared data
                // apart from the ones made here.
                Owner calendar = main.CreateNewCalendar("Search " + Guid.NewGuid().ToString("N"), string.Empty, false, false, false);
                // A Guid in N format is 32 lower-case hex characters, so only the events made here
                // can hold it.
                string word = Guid.NewGuid().ToString("N");
                Appointment match = AddEvent(main, calendar, "Dentist " + word);
                // Lunch lacks the word and must stay out of the results.
                Appointment other = AddEvent(main, calendar, "Lunch");

                // The user types the text in the search window and presses Find.
                bool searched = false;
                // The handler is queued before the click. The search window's message loop runs
                // during PerformClick, and the timer fires inside it, so searched is already true
                // when the click returns.
                RunWhenShown<FormSearchPro>(search =>
                {
                    // The upper-case text checks that matching ignores case, since the subjects
                    // hold the word in lower case.
                    Find<UltraComboEditor>(search, "ultraComboEditorText").Text = word.ToUpper();
                    Find<UltraButton>(search, "ultraButtonFindEvents").PerformClick();
                    searched = true;
                });
                // FindMenuItem compares captions with their & markers removed, so Search is found
                // whatever letter is underlined.
                ToolStripItem item = FindMenuItem(main, "Search");
                Assert.NotNull(item);
                item.PerformClick();
                Assert.True(searched, "The search window did not open");

                ControlEventList list = main.EventListView.ListView;
                // GetEventRows is the list's private walker; Rows passes it the grid's rows and an
                // empty list that it fills.
                List<UltraGridRow> rows = Rows(list, "ultraGridEvents", "GetEventRows");
                // Each row holds its appointment in the Object column, which is compared with the
                // Appointment objects added above.
                Assert.Contains(match, rows.Select(r => r.GetCellValue("Object")));
                Assert.DoesNotContain(other, rows.Select(r => r.GetCellValue("Object")));

                // Double-clicking the result opens the event editor on it.
                UltraGridRow found = rows.First(r => r.GetCellValue("Object") == match);
                // DoubleClickRow is raised through the grid's non-public FireEvent, so no mouse
                // input or on-screen row is needed.
                FireDoubleClickRow(Field<UltraGrid>(list, "ultraGridEvents"), found);
                // SingleOrDefault throws if more than one event editor is open, failing the test.
                FormEvent editor = Application.OpenForms.OfType<FormEvent>().SingleOrDefault();
                Assert.NotNull(editor);
                try
                {
                    // m_appointment is the appointment the editor works on; Assert.Same requires
                    // the very instance that was found.
                    Assert.Same(match, Field<Appointment>(editor, "m_appointment"));
                }
                finally
                {
                    // Disposed even when the assertion fails, so the editor does not stay in
                    // Application.OpenForms for later tests.
                    editor.Dispose();
                }
            });
        }

        [Fact]
        public void SearchOnAllDates_FindsEventsOutsideToday()
        {
            WithMain(main =>
            {
                ProgramSettings.ViewEventSearchRange = "All dates";
                Owner calendar = main.CreateNewCalendar("Search " + Guid.NewGuid().ToString("N"), string.Empty, false, false, false);
                string word = Guid.NewGuid().ToString("N");
                Appointment later = AddEvent(main, calendar, "Later " + word);
                // Forty days ahead puts this event well outside today, so only an all-dates search
                // can return it together with the one below.
                later.StartDateTime = DateTime.Today.AddDays(40).AddHours(9);
                later.EndDateTime = later.StartDateTime.AddHours(1);
                // This one keeps AddEvent's times of 9 to 10 today.
                Appointment today = AddEvent(main, calendar, "Today " + word);

                // The user finds the text on all dates in the search window.
                using (FormSearchPro search = new FormSearchPro(main, "Events"))
                {
                    search.Show();
                    // The range combo takes its value from the shared setting set above.
                    Assert.Equal("All dates", Find<UltraComboEditor>(search, "ultraComboEditorSearchRangeEvents").Value);
                    Find<UltraComboEditor>(search, "ultraComboEditorText").Text = word;
                    Find<UltraButton>(search, "ultraButtonFindEvents").PerformClick();
                    // The values the window holds after Find are passed to main.Search, the call
                    // that fills the event list read below.
                    main.Search(search.SearchText, search.SearchField, search.SearchType);
                }

                // Objects leaves out hidden rows, so only items the list shows are counted.
                List<object> found = Objects(main.EventListView.ListView, "ultraGridEvents", "GetEventRows");
                Assert.Contains(today, found);
                Assert.Contains(later, found);
            });
        }

        [Fact]
        public void TaskSearch_LooksOnlyInTheChosenField()
        {
            WithMain(main =>
            {
                Owner calendar = main.CreateNewTaskCalendar("Tasks " + Guid.NewGuid().ToString("N"), string.Empty, false, false, false);
                string word = Guid.NewGuid().ToString("N");
                // The word sits in the subject of one task and in the details of the other, so
                // each single-field choice must find exactly one of them.
                Appointment inTitle = AddTask(main, calendar, "Invoice " + word, "nothing");
                Appointment inDetails = AddTask(main, calendar, "Other", "see invoice " + word);

                // The field values are those of the search window's Tasks tab.
                string[] fields = FieldValues(new FormSearchPro(main, "Tasks"), "ultraComboEditorFieldTasks");
                // Three values are used below: index 0 finds both tasks, 1 only the one with the
                // word in its title, and 2 only the one with it in its details.
                Assert.Equal(3, fields.Length);

                // The first task search (its tab just added) reports no error.
                using (System.Diagnostics.TextWriterTraceListener traced = new System.Diagnostics.TextWriterTraceListener(new StringWriter()))
                {
                    // The listener catches all Trace output written during this first search into
                    // its StringWriter.
                    System.Diagnostics.Trace.Listeners.Add(traced);
                    main.Search(word, fields[1], "Tasks");
                    // Removed right after the search so trace output from later steps and tests is
                    // not caught.
                    System.Diagnostics.Trace.Listeners.Remove(traced);
                    // Flush moves buffered text into the StringWriter before it is read.
                    traced.Flush();
                    Assert.DoesNotContain("NullReferenceException", traced.Writer.ToString());
                }
                List<object> byTitle = Objects(main.TaskListView.ListView, "ultraGridTasks", "GetTaskRows");
                Assert.Contains(inTitle, byTitle);
                Assert.DoesNotContain(inDetails, byTitle);

                // Index 2 is the details field: only the task whose details hold the word may
                // appear.
                main.Search(word, fields[2], "Tasks");
                List<object> byDetails = Objects(main.TaskListView.ListView, "ultraGridTasks", "GetTaskRows");
                Assert.Contains(inDetails, byDetails);
                Assert.DoesNotContain(inTitle, byDetails);

                // Index 0 matches the word in any field, so both tasks appear.
                main.Search(word, fields[0], "Tasks");
                List<object> anyField = Objects(main.TaskListView.ListView, "ultraGridTasks", "GetTaskRows");
                Assert.Contains(inTitle, anyField);
                Assert.Contains(inDetails, anyField);
            });
        }

        [Fact]
        public void EnterInTheSearchTextOnTheTasksTab_SearchesTheChosenTaskField()
        {
            WithMain(main =>
            {
                using (FormSearchPro search = new FormSearchPro(main, "Tasks"))
                {
                    search.Show();
                    // DoEvents lets the shown window handle its pending messages before its combos
                    // are set.
                    Application.DoEvents();
                    UltraComboEditor field = Find<UltraComboEditor>(search, "ultraComboEditorFieldTasks");
                    // The item's DataValue is what SearchField must hold, so it is taken from the
                    // combo, not written out here.
                    string title = field.Items[1].DataValue.ToString();
                    field.Value = title;
                    UltraComboEditor text = Find<UltraComboEditor>(search, "ultraComboEditorText");
                    text.Text = "invoice";
                    // PressKey comes from ListsTests. Enter in the text box must record both the
                    // text and the chosen task field, as Find would.
                    ListsTests.PressKey(text, new KeyEventArgs(Keys.Enter));
                    Assert.Equal("invoice", search.SearchText);
                    Assert.Equal(title, search.SearchField);
                }
            });
        }

        [Fact]
        public void SearchType_PicksTheListThatIsSearchedAndBroughtToTheFront()
        {
            WithMain(main =>
            {
                string word = Guid.NewGuid().ToString("N");
                Owner notes = main.CreateNewNoteCalendar("Notes " + Guid.NewGuid().ToString("N"), string.Empty, false, false, false);
                // Both times are DateTime.MinValue; the note search range is set to all dates
                // below so the date does not keep the note out.
                Appointment note = new Appointment(DateTime.MinValue, DateTime.MinValue);
                note.Owner = notes;
                // The word is only in the note's Details, so the note search must look into the
                // note data.
                note.Tag = new SerializableNoteData(new NoteData { UID = Guid.NewGuid().ToString(), Details = "Stamps " + word });
                main.CalendarInfo.Appointments.Add(note);
                ContactData contact = ContactList.CreateNewContact();
                contact.FileAs = "Zed " + word;
                main.Contacts.AddContact(contact);
                ProgramSettings.ViewNoteSearchRange = "All dates";
                try
                {
                    // An empty field means no field is chosen; the search type Notes picks the
                    // note list.
                    main.Search(word, string.Empty, "Notes");
                    Assert.Contains(note, Objects(main.NoteListView.ListView, "ultraGridNotes", "GetNoteRows"));
                    // FrontWindow reads the MDI client's first child, the window that was brought
                    // to the front.
                    Assert.Same(main.NoteListView, FrontWindow(main));

                    main.Search(word, string.Empty, "Contacts");
                    // Contact rows hold their contact in the ContactData column rather than
                    // Object.
                    Assert.Contains(contact, Objects(main.ContactListView.ListViewContacts, "ultraGridContacts", "GetContactRows", "ContactData"));
                    Assert.Same(main.ContactListView, FrontWindow(main));
                }
                finally
                {
                    // The contact is removed by its FileAs name even when an assertion fails, so
                    // it does not stay in the shared contact list.
                    main.Contacts.DeleteContact(contact.FileAs, false);
                }
            });
        }

        [Fact]
        public void FindInTheDescriptionEditor_SelectsEachMatchInTurn()
        {
            // There is no main window here, so the error handler is silenced and restored by hand.
            bool wasSilent = ErrorHandler.Silent;
            ErrorHandler.Silent = true;
            using (Form host = new Form())
            {
                ControlFormattedTextEditor text = new ControlFormattedTextEditor();
                host.Controls.Add(text);
                host.Show();
                SpiceLogic.WinHTMLEditor.WinForm.WinFormHtmlEditor html = Field<SpiceLogic.WinHTMLEditor.WinForm.WinFormHtmlEditor>(text, "winFormHtmlEditor");
                // "two" occurs twice at different places, so two Find Next clicks must select two
                // different positions.
                html.BodyHtml = "<p>one two three two</p>";
                // The editor's text box is the first RichTextBox in the depth-first walk of
                // AllControls.
                RichTextBox box = AllControls(html).OfType<RichTextBox>().First();
                // The caret starts at position 0, so the first Find Next finds the first "two".
                box.Select(0, 0);

                // The Find tool of the editor's toolbar opens the program's search dialog.
                Infragistics.Win.UltraWinToolbars.UltraToolbarsManager toolbar = Field<Infragistics.Win.UltraWinToolbars.UltraToolbarsManager>(text, "ultraToolbarsManager");
                // The toolbar's private click handler is invoked with the Find tool, as its
                // ToolClick event would call it.
                typeof(ControlFormattedTextEditor).GetMethod("ultraToolbarsManager_ToolClick", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(text, new object[] { toolbar, new Infragistics.Win.UltraWinToolbars.ToolClickEventArgs(toolbar.Tools["Find"], null) });
                // Only a visible search editor counts, so a hidden one left elsewhere is not
                // taken.
                FormSearchEditor find = Application.OpenForms.OfType<FormSearchEditor>().SingleOrDefault(f => f.Visible);
                Assert.NotNull(find);
                try
                {
                    // TWO in capitals checks that the search ignores case; SelectedText still
                    // shows the text's own lower-case spelling.
                    Find<UltraComboEditor>(find, "ultraComboEditorText").Text = "TWO";
                    UltraButton next = Find<UltraButton>(find, "ultraButtonFindNext");
                    next.PerformClick();
                    Assert.Equal("two", box.SelectedText);
                    int first = box.SelectionStart;
                    next.PerformClick();
                    Assert.Equal("two", box.SelectedText);
                    // The second match must lie after the first, so Find Next goes on from the
                    // current selection instead of starting over.
                    Assert.True(box.SelectionStart > first);
                }
                finally
                {
                    find.Dispose();
                    ErrorHandler.Silent = wasSilent;
                }
            }
        }

        [Fact]
        public void TranslationEditor_FromTheToolsMenu_ListsEveryTextWithItsSource()
        {
            WithMain(main =>
            {
                LanguageFile english = UseEnglish();
                // The caption comes from SR, so it matches the menu in the current language, here
                // English.
                ToolStripItem item = FindMenuItem(main, SR.GetString("TRANSLATION_EDITOR"));
                Assert.NotNull(item);
                item.PerformClick();
                FormTranslationEditor editor = Application.OpenForms.OfType<FormTranslationEditor>().SingleOrDefault();
                Assert.NotNull(editor);
                try
                {
                    UltraDataSource data = Field<UltraDataSource>(editor, "ultraDataSource");
                    // One data-source row per translated string of the English file.
                    Assert.Equal(english.TranslatedStrings.Count, data.Rows.Count);
                    // Single throws if CANCEL is missing or listed twice.
                    UltraDataRow cancel = data.Rows.Cast<UltraDataRow>().Single(r => (string)r.GetCellValue("Key") == "CANCEL");
                    Assert.Equal(SR.GetString("CANCEL"), cancel.GetCellValue("Source Text"));
                    // With English as the current language, the source and translation columns
                    // both show the English text.
                    Assert.Equal(SR.GetString("CANCEL"), cancel.GetCellValue("Translation"));
                }
                finally
                {
                    editor.Dispose();
                }
            });
        }

        [Fact]
        public void LanguageFileInTheDataFolder_IsOfferedSwitchesTheTextsAndSavesItsEdits()
        {
            LanguageFile english = UseEnglish();
            // The search window's date boxes show their months from the program's calendar.
            if (Utilities.CalendarInfo == null) Utilities.CalendarInfo = new UltraCalendarInfo();
            // The program looks for language files in its data folder (and beside itself).
            string folder = ProgramSettings.SaveDataLocation;
            // CreateDirectory does nothing when the folder already exists.
            Directory.CreateDirectory(folder);
            string file = Path.Combine(folder, "language_tx.tsv");
            // Tab-separated rows of key, English text, tx text and two more columns, written
            // without a byte order mark. FIND has an empty tx text, to test the fall back to
            // English. OK is absent, to test the fall back to the English file.
            File.WriteAllText(file,
                "Key\ten\ttx\t\t\r\n" +
                "CURRENT_LANGUAGE\tEnglish\tTestish\tX\t\r\n" +
                "LANGUAGE_NAME\tEnglish\tTestish\tX\t\r\n" +
                "CANCEL\tCancel\tAbbrechen\tX\t\r\n" +
                "FIND\tFind\t\t\t\r\n", new UTF8Encoding(false));
            bool wasSilent = ErrorHandler.Silent;
            ErrorHandler.Silent = true;
            try
            {
                // A new LanguageFileList looks for files now, so the file just written is offered;
                // SingleOrDefault throws on two tx languages.
                LanguageFile testish = new LanguageFileList().AvailableLanguages.SingleOrDefault(l => l.LanguageCode == "tx");
                Assert.NotNull(testish);
                Assert.Equal("Testish", testish.LanguageName);
                Assert.Equal("language_tx.tsv", testish.FileName);

                // The window is made before the switch, to check that open windows take the new
                // texts; it gets no main window.
                using (FormSearchPro open = new FormSearchPro(null, "Events"))
                {
                    SR.CurrentLanguage = testish;

                    // Translated texts, untranslated ones in English, missing ones from the English file;
                    // open windows take the new texts.
                    Assert.Equal("Abbrechen", SR.GetString("CANCEL"));
                    Assert.Equal("Find", SR.GetString("FIND"));
                    // OK is not in the tx file, so it must come from the English file that
                    // UseEnglish set as default.
                    Assert.Equal(english.GetString("OK"), SR.GetString("OK"));
                    Assert.Equal("Abbrechen", Find<UltraButton>(open, "ultraButtonCancelEvents").Text);

                    // The editor saves an edited translation into the data folder.
                    using (FormTranslationEditor editor = new FormTranslationEditor())
                    {
                        editor.Show();
                        UltraDataSource data = Field<UltraDataSource>(editor, "ultraDataSource");
                        UltraDataRow find = data.Rows.Cast<UltraDataRow>().Single(r => (string)r.GetCellValue("Key") == "FIND");
                        Assert.Equal("Find", find.GetCellValue("Source Text"));
                        // Setting the translation and its Validated cell in the data source
                        // matches an edit made in the editor's grid.
                        find.SetCellValue("Translation", "Suchen");
                        find.SetCellValue("Validated", true);
                        // Save is private, so it is invoked by reflection.
                        typeof(FormTranslationEditor).GetMethod("Save", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(editor, null);
                    }
                    // After saving, the current language already gives the new text without a
                    // reload.
                    Assert.Equal("Suchen", SR.GetString("FIND"));
                    // A separate LanguageFile loaded from the same path shows what actually
                    // reached the disk.
                    LanguageFile saved = new LanguageFile { FullFileName = file };
                    saved.Load();
                    Assert.Equal("tx", saved.LanguageCode);
                    Assert.Equal("Suchen", saved.GetString("FIND"));
                    Assert.True(saved.TranslatedStrings["FIND"].IsValid);
                }
            }
            finally
            {
                // English, the error handler and the absence of the tx file are restored, so later
                // tests see no Testish language.
                SR.CurrentLanguage = english;
                ErrorHandler.Silent = wasSilent;
                File.Delete(file);
            }
        }

        #region Helpers

        /// <summary>
        /// Makes a one-hour event from 9 to 10 today in the given calendar, tags it with event data
        /// under a fresh UID and adds it to the appointments that lists and searches read.
        /// </summary>
        private static Appointment AddEvent(FormMain main, Owner calendar, string subject)
        {
            Appointment appointment = new Appointment(DateTime.Today.AddHours(9), DateTime.Today.AddHours(10));
            appointment.Owner = calendar;
            appointment.Subject = subject;
            appointment.Tag = new SerializableEventData(new EventData { UID = Guid.NewGuid().ToString() });
            main.CalendarInfo.Appointments.Add(appointment);
            return appointment;
        }

        /// <summary>
        /// Start and end are both today's midnight; the details go into the TaskData, where a
        /// search on the details field looks.
        /// </summary>
        private static Appointment AddTask(FormMain main, Owner calendar, string subject, string details)
        {
            Appointment task = new Appointment(DateTime.Today, DateTime.Today);
            task.Owner = calendar;
            task.Subject = subject;
            task.Tag = new SerializableTaskData(new TaskData { UID = Guid.NewGuid().ToString(), Details = details });
            main.CalendarInfo.Appointments.Add(task);
            return task;
        }

        /// <summary>Gives the program its English file (beside the tests) as current and default language.</summary>
        private static LanguageFile UseEnglish()
        {
            LanguageFile english = new LanguageFile();
            english.FullFileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "language_en.tsv");
            english.LanguageCode = "en";
            english.LanguageName = "English";
            // m_defaultLanguage is set by reflection; the Testish test relies on texts missing
            // from the current language coming from this file.
            typeof(SR).GetField("m_defaultLanguage", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, english);
            SR.CurrentLanguage = english;
            return english;
        }

        /// <summary>
        /// Reads every combo item's DataValue as a string, then disposes the given form, so a form
        /// passed here can't be used again.
        /// </summary>
        private static string[] FieldValues(Form form, string comboName)
        {
            using (form)
            {
                return Find<UltraComboEditor>(form, comboName).Items.Cast<Infragistics.Win.ValueListItem>().Select(i => i.DataValue.ToString()).ToArray();
            }
        }

        /// <summary>Gets the item rows of a list's grid through the list's own row walker.</summary>
        private static List<UltraGridRow> Rows(Control list, string grid, string walker)
        {
            // The walker takes the grid's rows and a list to fill; after the call the filled list
            // is read back from args[1].
            object[] args = { Field<UltraGrid>(list, grid).Rows, new List<UltraGridRow>() };
            list.GetType().GetMethod(walker, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list, args);
            return (List<UltraGridRow>)args[1];
        }

        /// <summary>
        /// Hidden rows are skipped; the column defaults to Object, where event, task and note rows
        /// keep their appointment.
        /// </summary>
        private static List<object> Objects(Control list, string grid, string walker, string column = "Object")
        {
            return Rows(list, grid, walker).Where(r => !r.Hidden).Select(r => r.GetCellValue(column)).ToList();
        }

        internal static void FireDoubleClickRow(UltraGrid grid, UltraGridRow row)
        {
            MethodInfo fire = typeof(UltraGridBase).GetMethod("FireEvent", BindingFlags.Instance | BindingFlags.NonPublic);
            // Raises DoubleClickRow with a row area of Cells, as a double-click on the row's cells
            // would.
            fire.Invoke(grid, new object[] { GridEventIds.DoubleClickRow, new DoubleClickRowEventArgs(row, RowArea.Cells) });
        }

        /// <summary>Gets the child window in front of the main window's window area.</summary>
        private static Control FrontWindow(FormMain main)
        {
            // In a WinForms control collection index 0 is the front of the z-order. Single throws
            // unless the main window has exactly one MDI client.
            return main.Controls.OfType<MdiClient>().Single().Controls[0];
        }

        /// <summary>
        /// Depth-first and lazy: each control is yielded before its own children.
        /// </summary>
        private static IEnumerable<Control> AllControls(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control inner in AllControls(child))
                    yield return inner;
            }
        }

        private static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches all descendants by Name; Single throws when the name is missing or occurs
            // twice.
            return (T)parent.Controls.Find(name, true).Single();
        }

        private static T Field<T>(object target, string name)
        {
            // GetField finds only fields of the runtime type; private fields of base classes are
            // not returned.
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
        }

        /// <summary>Drives a window of the given type from a timer once it shows (stops after 10 s).</summary>
        private static void RunWhenShown<T>(Action<T> drive) where T : Form
        {
            // A Windows Forms timer ticks on the UI thread, so it runs inside whichever message
            // loop is pumping, including a modal window's.
            Timer timer = new Timer { Interval = 50 };
            int ticks = 0;
            timer.Tick += delegate
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                // 200 ticks of 50 ms make the 10-second limit. After that the timer stops without
                // calling drive.
                if (form != null || ++ticks > 200)
                {
                    timer.Stop();
                    timer.Dispose();
                    if (form != null)
                        drive(form);
                }
            };
            timer.Start();
        }

        internal static ToolStripItem FindMenuItem(Control parent, string text)
        {
            foreach (Control control in parent.Controls)
            {
                ToolStrip strip = control as ToolStrip;
                // ToolStrips have their items searched; any other control is searched through its
                // child controls. The first match in control order wins.
                ToolStripItem item = strip != null ? FindMenuItem(strip.Items, text) : FindMenuItem(control, text);
                if (item != null)
                    return item;
            }
            return null;
        }

        private static ToolStripItem FindMenuItem(ToolStripItemCollection items, string text)
        {
            foreach (ToolStripItem item in items)
            {
                // A null text counts as empty, and & markers are removed before comparing.
                if ((item.Text ?? string.Empty).Replace("&", "") == text)
                    return item;
                ToolStripDropDownItem dropDown = item as ToolStripDropDownItem;
                if (dropDown != null)
                {
                    // The menus fill their items when they open.
                    dropDown.ShowDropDown();
                    // Hidden again at once, so no menu stays open after the search.
                    dropDown.HideDropDown();
                    ToolStripItem found = FindMenuItem(dropDown.DropDownItems, text);
                    if (found != null)
                        return found;
                }
            }
            return null;
        }

        /// <summary>Runs a test on a new main window that is the program's main window meanwhile.</summary>
        private static void WithMain(Action<FormMain> test)
        {
            bool wasSilent = ErrorHandler.Silent;
            ErrorHandler.Silent = true;
            // The previous main window is kept and put back once this one is disposed.
            FormMain previous = Utilities.MainForm;
            // The lists open on all dates (the settings are shared by the tests of this run).
            ProgramSettings.ViewEventListRange = "All dates";
            ProgramSettings.ViewNoteListRange = "All dates";
            try
            {
                using (FormMain main = new FormMain())
                {
                    Utilities.MainForm = main;
                    // The using block disposes the window before the finally restores the previous
                    // one, even when the test throws.
                    test(main);
                }
            }
            finally
            {
                Utilities.MainForm = previous;
                ErrorHandler.Silent = wasSilent;
            }
        }

        #endregion
    }
}
