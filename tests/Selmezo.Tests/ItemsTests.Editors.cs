/*
 * The helpers in this part drive the program the way a user would, but from code. WithMainForm
 * builds a main window with its own settings file and registers it as Utilities.MainForm, and
 * afterwards it puts back the previous window and the ErrorHandler.Silent setting. Field and Call
 * reach private fields and handlers by reflection. WithDialog starts a timer before running an
 * action that may block in a modal dialog; each tick hands that dialog to the test and answers
 * message boxes. Pump runs window messages until a condition holds or about 3 seconds have passed.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinToolbars;
using Pribedex.Applications.Selmezo;
using Xunit;

namespace Selmezo.Tests
{
    /// <summary>
    /// The editors' own lists and tools as a user runs them from the main window: subtasks of a task,
    /// contact groups, day backgrounds, the description's formatting and links, files and item links.
    /// </summary>
    public partial class ItemsEditorsTests
    {
        /// <summary>
        /// Covers instance members of any visibility; static members are not included.
        /// </summary>
        private const BindingFlags ANY = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        /// <summary>Runs a test on a new main window (with its own settings file) that the program's pieces reach as theirs.</summary>
        private static void WithMainForm(Action<FormMain> test)
        {
            TestLanguage.UseEnglish();
            // Each run gets a new folder and settings file, so settings changed by one test do not
            // reach the next.
            string dir = Path.Combine(Path.GetTempPath(), "SelmezoItemsEditorsTests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            ProgramSettings.SetSettingsFile(Path.Combine(dir, "ProgramSettings.xml"));
            // The caller's Silent value is kept so that the finally block can put it back.
            bool wasSilent = ErrorHandler.Silent;
            ErrorHandler.Silent = true;
            FormMain previous = Utilities.MainForm;
            // The form is disposed only after the finally block has restored the globals, so no
            // code that runs later finds a disposed window in MainForm.
            using (FormMain form = new FormMain())
            {
                Utilities.MainForm = form;
                try
                {
                    test(form);
                }
                finally
                {
                    Utilities.MainForm = previous;
                    ErrorHandler.Silent = wasSilent;
                }
            }
        }

        private static T Field<T>(object target, string name)
        {
            // GetField with NonPublic does not return private fields declared in a base class. The
            // cast throws if the field's value is not a T.
            return (T)target.GetType().GetField(name, ANY).GetValue(target);
        }

        private static object Call(object target, string name, params object[] args)
        {
            // Takes the first method whose name matches, whose parameter count equals the argument
            // count, and whose parameters each accept the matching argument, where a null argument
            // fits any parameter. For example, Call(editor, "Save") with no arguments picks the
            // parameterless Save.
            MethodInfo method = target.GetType().GetMethods(ANY).First(m => m.Name == name && m.GetParameters().Length == args.Length &&
                m.GetParameters().Select((p, i) => args[i] == null || p.ParameterType.IsInstanceOfType(args[i])).All(ok => ok));
            // The return value comes back as object (Save gives a Task<bool>). An exception thrown
            // inside the method arrives wrapped in a TargetInvocationException.
            return method.Invoke(target, args);
        }

        /// <summary>
        /// Runs the action while a timer hands the first dialog of type T that opens (other than
        /// <paramref name="except"/>) to <paramref name="drive"/> and closes it, and answers with OK
        /// the message boxes that open after it (so no modal window is left waiting).
        /// </summary>
        private static void WithDialog<T>(Action<T> drive, Action action, Form except = null) where T : Form
        {
            // Once set, later dialogs of type T are ignored, but message boxes are still answered
            // on every tick.
            bool driven = false;
            using (Timer timer = new Timer())
            {
                timer.Interval = 100;
                timer.Tick += delegate
                {
                    // The list is copied first because closing a form changes
                    // Application.OpenForms.
                    foreach (FormMessageBox box in Application.OpenForms.OfType<FormMessageBox>().Where(f => f.Visible).ToList())
                    {
                        box.DialogResult = DialogResult.OK;
                        box.Close();
                    }
                    // except leaves out the form that started the action when it has the same type
                    // T, as the parent FormTask does in the subtasks test.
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
                        // The dialog is closed only if drive left it visible.
                        if (dialog.Visible)
                            dialog.Close();
                    }
                };
                timer.Start();
                // The action runs on this thread, so the timer ticks only while the action pumps
                // messages, for example inside a modal dialog's loop.
                action();
            }
            Assert.True(driven, typeof(T).Name + " was not shown");
        }

        private static void Pump(Func<bool> done)
        {
            // At most 60 passes of 50 ms, about 3 seconds. A timeout returns without failing, so
            // each caller checks the condition again.
            for (int i = 0; i < 60 && !done(); i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
        }

        [Fact]
        public void Subtasks_ANewSubtaskIsListedWithTheDesktopCalendarOff()
        {
            WithMainForm(main =>
            {
                // The setting is kept and put back in the finally block, so the test changes it
                // only while it runs.
                bool desktopCalendar = ProgramSettings.DesktopCalendarEnabled;
                ProgramSettings.DesktopCalendarEnabled = false;
                try
                {
                    Appointment parent = new Appointment(DateTime.Today, DateTime.Today);
                    // The parent task starts and ends today and belongs to a new task calendar.
                    parent.Owner = main.CreateNewTaskCalendar("Tasks", string.Empty, false, false, false);
                    using (FormTask editor = new FormTask(main, parent, false))
                    {
                        editor.Show();
                        Field<UltraTextEditor>(editor, "ultraTextEditorTitle").Text = "Parent";
                        ControlChildTasks children = Field<ControlChildTasks>(editor, "controlChildTasks");
                        // The child editor is also a FormTask, so the parent editor is passed as
                        // except; the child is given a title and saved by reflection.
                        WithDialog<FormTask>(child =>
                        {
                            Field<UltraTextEditor>(child, "ultraTextEditorTitle").Text = "Child";
                            Call(child, "Save");
                        }, () => Call(Field<UltraToolbarsManager>(children, "ultraToolbarsManager").Tools["Add New..."], "OnClick"), editor);
                        // The child list fills in after the child's save has run, so the test
                        // pumps until it shows a child task.
                        Pump(() => children.HasChildTasks);
                        Assert.True(children.HasChildTasks);
                    }
                }
                finally
                {
                    ProgramSettings.DesktopCalendarEnabled = desktopCalendar;
                }
            });
        }
        [Fact]
        public void WeekView_TheDeleteKeyDeletesTheSelectedOccurrence()
        {
            WithMainForm(main =>
            {
                main.Show();
                UltraCalendarInfo info = main.CalendarInfo;
                Appointment root = new Appointment(DateTime.Today.AddHours(10), DateTime.Today.AddHours(11));
                root.Owner = main.CreateNewCalendar("Daily", string.Empty, false, false, false);
                root.Recurrence = new AppointmentRecurrence();
                root.Recurrence.PatternFrequency = RecurrencePatternFrequency.Daily;
                info.Appointments.Add(root);
                // The daily series has no end limit, so tomorrow has exactly one occurrence, found
                // through its link to the root.
                Appointment occurrence = info.GetAppointmentsInRange(DateTime.Today.AddDays(1), DateTime.Today.AddDays(2).AddTicks(-1)).Cast<Appointment>().Single(a => a.RecurringAppointmentRoot == root);
                info.SelectedAppointments.Add(occurrence);
                // The week view comes from the main window's private week-view form.
                UltraWeekView view = Field<FormWeekView>(main, "m_formWeekView").WeekViewGrid;
                bool prompt = ProgramSettings.ShowDeletionPrompt;
                ProgramSettings.ShowDeletionPrompt = false;
                // Invoking Control's OnKeyDown on the view runs the view's own override, as for a
                // real Delete key press. The dialog's OK button is clicked from the timer while
                // the key handling waits in the dialog.
                try
                {
                    // The program asks which to delete ("this occurrence only" is checked first).
                    WithDialog<FormRecurringEventAction>(d => Field<Button>(d, "ultraButtonOK").PerformClick(),
                        () => typeof(Control).GetMethod("OnKeyDown", ANY).Invoke(view, new object[] { new KeyEventArgs(Keys.Delete) }));
                }
                finally
                {
                    ProgramSettings.ShowDeletionPrompt = prompt;
                }
                // Tomorrow's occurrence is gone or marked as removed, while the root is still in
                // the collection, so only that one occurrence was deleted.
                Assert.Empty(info.GetAppointmentsInRange(DateTime.Today.AddDays(1), DateTime.Today.AddDays(2).AddTicks(-1)).Cast<Appointment>().Where(a => !a.IsRemoved));
                Assert.Contains(root, info.Appointments.Cast<Appointment>());
            });
        }

            [Fact]
        public void ContactGroups_TheAddedGroupIsRenamedInPlace()
        {
            WithMainForm(main =>
            {
                // The GUID makes the name unique, so the contains check cannot match a group left
                // over from another test.
                string name = "Family " + Guid.NewGuid().ToString("N");
                int before = main.Contacts.Groups.Count;
                using (FormContactGroups form = new FormContactGroups())
                {
                    form.Show();
                    // The Add handler appends a group and opens the last list item for editing its
                    // name.
                    Call(form, "ultraButtonAdd_Click", form, EventArgs.Empty);
                    Infragistics.Win.UltraWinListView.UltraListView list = Field<Infragistics.Win.UltraWinListView.UltraListView>(form, "ultraListViewContactGroups");
                    // The new group is open for its name (in-place edit), which the user commits.
                    Assert.True(list.LabelEdit);
                    // The edit is committed with the new name on the last item, the one that was
                    // just added; after that the list is no longer in edit mode.
                    Call(list, "OnAfterLabelEdit", new LabelEditEventArgs(list.Items.Count - 1, name));
                    Assert.False(list.LabelEdit);
                }
                Assert.Contains(name, main.Contacts.Groups);
                // The new group was renamed, not added a second time.
                Assert.Equal(before + 1, main.Contacts.Groups.Count);
            });
        }

        /// <summary>Runs a test on the description editor of a new event's editor.</summary>
        internal static void WithDescription(Action<FormEvent, object, SpiceLogic.WinHTMLEditor.WinForm.WinFormHtmlEditor> test)
        {
            // The description editor sits inside two wrappers, which are read as object, and the
            // HTML editor is taken from the inner one.
            WithMainForm(main =>
            {
                Appointment appointment = main.CreateNewEvent(main.CreateNewCalendar("Work", string.Empty, false, true, false));
                using (FormEvent editor = new FormEvent(main, appointment, false, ""))
                {
                    editor.Show();
                    object formatted = Field<object>(Field<object>(editor, "controlTextEditorDescription"), "controlFormattedTextEditor");
                    test(editor, formatted, Field<SpiceLogic.WinHTMLEditor.WinForm.WinFormHtmlEditor>(formatted, "winFormHtmlEditor"));
                }
            });
        }

        [Fact]
        public void EventDescription_TheSymbolPickedIsInserted()
        {
            WithDescription((editor, formatted, html) =>
            {
                html.BodyHtml = "<p>Price</p>";
                WithDialog<FormSymbols>(dialog =>
                {
                    // The symbol buttons sit on the dialog's first child control; the one whose
                    // text is € is clicked.
                    Control panel = dialog.Controls[0];
                    panel.Controls.OfType<Button>().First(b => b.Text == "€").PerformClick();
                }, () => Call(Field<UltraToolbarsManager>(formatted, "ultraToolbarsManager").Tools["Insert Symbols"], "OnClick"), editor);
                // The HTML is decoded so the check passes whether € is stored as the character
                // itself or as an HTML entity.
                Assert.Contains("€", System.Net.WebUtility.HtmlDecode(html.BodyHtml));
            });
        }

        [Fact]
        public void EventDescription_TheHyperlinkDialogInsertsALink()
        {
            WithDescription((editor, formatted, html) =>
            {
                html.BodyHtml = "<p>See</p>";
                WithDialog<FormHyperlink>(dialog =>
                {
                    // After the address and display text are filled in, setting DialogResult to OK
                    // accepts the dialog.
                    Field<UltraTextEditor>(dialog, "ultraTextEditorURL").Text = "http://example.org/";
                    Field<UltraTextEditor>(dialog, "ultraTextEditorDisplayText").Text = "Example";
                    dialog.DialogResult = DialogResult.OK;
                }, () => Call(Field<UltraToolbarsManager>(formatted, "ultraToolbarsManager").Tools["Hyperlink"], "OnClick"), editor);
                Assert.Contains("href=\"http://example.org/\"", html.BodyHtml);
                Assert.Contains("Example", html.BodyHtml);
            });
        }

        [Fact]
        public void EventDescription_TheCellDialogKeepsTheBorderAndTheVerticalAlignmentApart()
        {
            WithDescription((editor, formatted, html) =>
            {
                // The cell's CSS style is read inside the dialog after both values are set. The
                // handler is called with a null sender. The expected text has a 1px solid border,
                // then "; " and the vertical alignment, so the border value must not run into the
                // alignment.
                string style = null;
                WithDialog<FormTableCellProperties>(dialog =>
                {
                    Field<UltraNumericEditor>(dialog, "ultraNumericEditorBorderSize").Value = 1;
                    Field<UltraComboEditor>(dialog, "ultraComboEditorVerticalAlignment").Value = "Top";
                    style = dialog.Element.CSSStyle;
                    dialog.DialogResult = DialogResult.OK;
                }, () => Call(formatted, "contextMenuItem_cellProperties_Click", null, EventArgs.Empty), editor);
                Assert.Contains("1px solid; VERTICAL-ALIGN: top", style);
            });
        }
    }
}
