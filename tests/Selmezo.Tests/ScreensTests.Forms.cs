/*
 * Drives the program's print window, task editor, calendar properties window and email settings
 * page through their private controls, then checks what reaches the print document, a task's data
 * or a calendar's data. Controls are reached by field name through reflection (Field), private
 * handlers are called directly (CallPrivate), and toolbar items are found by walking every
 * ToolStrip under a form. Most tests save ErrorHandler.Silent, install a fresh FormMain as
 * Utilities.MainForm, add a throwaway calendar with a random name and undo all of it in a finally
 * block; WithTask packages that sequence. Windows that the code under test opens and waits on are
 * answered or closed by a WinForms timer that polls Application.OpenForms.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinSchedule;
using Pribedex.Applications.Selmezo;
using Pribedex.Applications.Selmezo.Data;
using Xunit;

namespace Selmezo.Tests
{
    /// <summary>
    /// The print window, the task editor, the calendar properties window and the email settings page.
    /// </summary>
    public partial class ScreensFormsTests
    {
        /// <summary>
        /// The program loads its language at start, and the task editor's and the calendar
        /// properties' action lists are filled from it; the test host runs elsewhere, so the
        /// English file beside the tests is loaded here (test classes run in random order).
        /// </summary>
        public ScreensFormsTests()
        {
            // xUnit makes a new instance of the class for every test, so this runs before each
            // test, and the English captions the tests search for are always in place.
            TestLanguage.UseEnglish();
        }

        /// <summary>
        /// Looks the field up on the object's runtime type, so only fields declared on that exact
        /// type are found, not private fields of a base class. The NotNull assertion makes a
        /// renamed control fail with a clear message instead of a NullReferenceException, and the
        /// cast throws if the field holds some other type.
        /// </summary>
        private static T Field<T>(object owner, string name)
        {
            FieldInfo field = owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
            Assert.NotNull(field);
            return (T)field.GetValue(owner);
        }

        /// <summary>
        /// Depth-first and lazy: yields every ToolStrip at any depth below parent, never parent
        /// itself, and keeps searching inside a ToolStrip's own child controls too.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<ToolStrip> ToolStripsOf(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                if (child is ToolStrip)
                    yield return (ToolStrip)child;
                foreach (ToolStrip inner in ToolStripsOf(child))
                    yield return inner;
            }
        }

        /// <summary>
        /// The method's return value is discarded. GetMethod throws if the name is overloaded, and
        /// an exception thrown inside the method reaches the test wrapped in a
        /// TargetInvocationException.
        /// </summary>
        private static void CallPrivate(object owner, string method, params object[] args)
        {
            MethodInfo info = owner.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance);
            Assert.NotNull(info);
            info.Invoke(owner, args);
        }

        [Fact]
        public void PrintWindow_TheChosenTitleAndColourReachThePrintDocument()
        {
            // The current value is kept so that it can be put back once the test ends, because the
            // flag is shared by every test in the process.
            bool wasSilent = ErrorHandler.Silent;
            ErrorHandler.Silent = true;
            using (FormMain main = new FormMain())
            using (FormPrint form = new FormPrint(main, false, ""))
            {
                Field<UltraTextEditor>(form, "ultraTextEditorTitle").Text = "Family calendar";
                UltraCheckEditor color = Field<UltraCheckEditor>(form, "ultraCheckEditorColor");
                // Ticking and then unticking makes the editor report a change that ends in the
                // unticked state even when it starts unticked; the assertion below expects that
                // state to become grayscale printing.
                color.Checked = true;
                color.Checked = false;

                // The document is read only after all the edits, so it has to reflect the window's
                // current choices: the monthly style, the typed title in the centre of the header
                // and grayscale colour.
                UltraSchedulePrintDocument document = form.SchedulePrintDocument;
                Assert.Equal(SchedulePrintStyle.Monthly, document.PrintStyle);
                Assert.Equal("Family calendar", document.Header.TextCenter);
                Assert.Equal(Infragistics.Win.ColorRenderMode.GrayScale, document.PrintColorStyle);
            }
            ErrorHandler.Silent = wasSilent;
        }

        [Fact]
        public void PrintWindow_ARangeOfDatesTypedInIsTheDocumentsRange()
        {
            bool wasSilent = ErrorHandler.Silent;
            ErrorHandler.Silent = true;
            using (FormMain main = new FormMain())
            using (FormPrint form = new FormPrint(main, false, ""))
            {
                UltraCalendarCombo start = Field<UltraCalendarCombo>(form, "ultraCalendarComboStartDate");
                UltraCalendarCombo end = Field<UltraCalendarCombo>(form, "ultraCalendarComboEndDate");
                // Only the two dates are set. The assertion on the range combo shows that typing
                // dates on their own is expected to switch the range choice to a range of dates.
                end.Value = new DateTime(2031, 5, 20);
                start.Value = new DateTime(2031, 5, 3);

                UltraSchedulePrintDocument document = form.SchedulePrintDocument;
                Assert.Equal("A range of dates", Field<UltraComboEditor>(form, "ultraComboEditorShowRange").Value);
                // Only the day is compared, so any time of day the document adds to its start or
                // end is ignored.
                Assert.Equal(new DateTime(2031, 5, 3), document.StartDate.Date);
                Assert.Equal(new DateTime(2031, 5, 20), document.EndDate.Date);
            }
            ErrorHandler.Silent = wasSilent;
        }

        [Fact]
        public void TaskEditor_SavesTheTypedFieldsIntoANewTaskOfTheCalendar()
        {
            bool wasSilent = ErrorHandler.Silent;
            ErrorHandler.Silent = true;
            using (FormMain main = new FormMain())
            {
                // Utilities.MainForm is a shared static that the editor code reads, so it points
                // at this window for the test and the old value is put back in finally.
                FormMain previous = Utilities.MainForm;
                Utilities.MainForm = main;
                // A GUID in the "N" format (32 hex digits, no hyphens) makes the calendar's name
                // unique on every run.
                Owner calendar = main.CreateNewTaskCalendar("Tasks " + Guid.NewGuid().ToString("N"), string.Empty, false, false, false);
                // The task starts and ends today and is not yet in the calendar's appointments;
                // the assertions afterwards check that saving adds it.
                Appointment task = new Appointment(DateTime.Today, DateTime.Today);
                task.Owner = calendar;
                try
                {
                    using (FormTask editor = new FormTask(main, task, false))
                    {
                        Field<UltraTextEditor>(editor, "ultraTextEditorTitle").Text = "Buy paint";
                        Field<UltraComboEditor>(editor, "ultraComboEditorStatus").Value = "In progress";
                        Field<UltraNumericEditor>(editor, "ultraNumericEditorPercentComplete").Value = 40;
                        Field<UltraCheckEditor>(editor, "ultraCheckEditorRepeats").Checked = true;
                        // Repeats is ticked before the unit is chosen; the assertions expect the
                        // text "months" to become RepeatValueType.Months.
                        Field<UltraComboEditor>(editor, "ultraComboEditorRepeat").Value = "months";

                        // Save and Close on the editor's toolbar.
                        editor.Show();
                        // The item is matched by its exact English caption, which is why the
                        // constructor loads the English language file.
                        ToolStripItem saveAndClose = ToolStripsOf(editor).SelectMany(strip => strip.Items.Cast<ToolStripItem>())
                            .First(item => item.Text == "Save and Close");
                        saveAndClose.PerformClick();
                        // Closing may either dispose the editor or just hide it, so either outcome
                        // counts.
                        Assert.True(TestWait.Until(() => editor.IsDisposed || !editor.Visible));
                    }

                    Assert.Contains(task, main.CalendarInfo.Appointments.Cast<Appointment>());
                    Assert.Equal("Buy paint", task.Subject);
                    TaskData data = Utilities.GetTaskData(task);
                    Assert.Equal(TaskData.StatusType.InProgress, data.CurrentStatus);
                    Assert.Equal(40, data.PercentComplete);
                    // Forty percent with the status In progress must not mark the task completed.
                    Assert.False(data.Completed);
                    Assert.NotNull(data.Repeat);
                    Assert.Equal(TaskRepeatData.RepeatValueType.Months, data.Repeat.RepeatType);
                }
                finally
                {
                    // Runs even when an assertion fails, so the task and calendar never stay in
                    // the window's shared CalendarInfo.
                    main.CalendarInfo.Appointments.Remove(task);
                    main.CalendarInfo.Owners.Remove(calendar);
                    Utilities.MainForm = previous;
                    ErrorHandler.Silent = wasSilent;
                }
            }
        }

        [Fact]
        public void TaskEditor_ACompletedTaskGetsItsCompletionTime()
        {
            bool wasSilent = ErrorHandler.Silent;
            ErrorHandler.Silent = true;
            using (FormMain main = new FormMain())
            {
                FormMain previous = Utilities.MainForm;
                Utilities.MainForm = main;
                Owner calendar = main.CreateNewTaskCalendar("Tasks " + Guid.NewGuid().ToString("N"), string.Empty, false, false, false);
                Appointment task = new Appointment(DateTime.Today, DateTime.Today);
                task.Owner = calendar;
                try
                {
                    // Captured before the editor exists, so the completion time written during
                    // Save has to fall between this value and the DateTime.Now read at the
                    // assertion.
                    DateTime before = DateTime.Now;
                    using (FormTask editor = new FormTask(main, task, false))
                    {
                        Field<UltraComboEditor>(editor, "ultraComboEditorStatus").Value = "Completed";
                        // Save is called directly, without showing the form, so neither the window
                        // nor its toolbar is involved.
                        CallPrivate(editor, "Save");
                    }

                    TaskData data = Utilities.GetTaskData(task);
                    Assert.True(data.Completed);
                    // Choosing the Completed status alone is expected to raise the percentage to
                    // 100.
                    Assert.Equal(100, data.PercentComplete);
                    // The completion time is stored as ticks and turned back into a DateTime here.
                    // InRange includes both ends, so a time equal to before still passes.
                    Assert.InRange(new DateTime(data.CompletedDateTicks), before, DateTime.Now);
                }
                finally
                {
                    main.CalendarInfo.Appointments.Remove(task);
                    main.CalendarInfo.Owners.Remove(calendar);
                    Utilities.MainForm = previous;
                    ErrorHandler.Silent = wasSilent;
                }
            }
        }

        /// <summary>
        /// Answers the program's deletion prompt (<see cref="FormConfirmDeletion"/>) with a result once it shows.
        /// </summary>
        private sealed class DeletionPromptAnswer : IDisposable
        {
            /// <summary>
            /// This is the WinForms timer, so its Tick runs on the UI thread through whatever
            /// message loop is active, including the loop of a modal prompt, every 50 ms.
            /// </summary>
            private readonly Timer m_timer = new Timer { Interval = 50 };

            public DeletionPromptAnswer(DialogResult answer)
            {
                m_timer.Tick += delegate
                {
                    // Only a visible prompt is answered, and the timer stops before the answer is
                    // set, so a prompt is answered at most once.
                    FormConfirmDeletion box = Application.OpenForms.OfType<FormConfirmDeletion>().FirstOrDefault(f => f.Visible);
                    if (box != null)
                    {
                        m_timer.Stop();
                        Answered = true;
                        // Setting DialogResult on a modal form closes it, and its ShowDialog call
                        // returns this value.
                        box.DialogResult = answer;
                    }
                };
                // The timer starts in the constructor, so the helper must exist before the action
                // that opens the prompt. If no prompt appears, Answered stays false and Dispose
                // simply stops the timer.
                m_timer.Start();
            }

            /// <summary>Gets whether the prompt showed and was answered.</summary>
            public bool Answered { get; private set; }

            public void Dispose()
            {
                m_timer.Dispose();
            }
        }

        /// <summary>
        /// Runs a test on a task of a new task calendar of a new main window.
        /// </summary>
        private static void WithTask(Action<FormMain, Owner, Appointment> test)
        {
            bool wasSilent = ErrorHandler.Silent;
            ErrorHandler.Silent = true;
            using (FormMain main = new FormMain())
            {
                FormMain previous = Utilities.MainForm;
                Utilities.MainForm = main;
                // Same setup as the inline tests, except that the fourth argument to
                // CreateNewTaskCalendar is true here. The task is not added to the appointments;
                // each test adds it where it needs to.
                Owner calendar = main.CreateNewTaskCalendar("Tasks " + Guid.NewGuid().ToString("N"), string.Empty, false, true, false);
                Appointment task = new Appointment(DateTime.Today, DateTime.Today);
                task.Owner = calendar;
                try
                {
                    test(main, calendar, task);
                }
                finally
                {
                    // Removes the task and calendar even when the test throws, then restores the
                    // main window and the error flag in the reverse order of setup.
                    main.CalendarInfo.Appointments.Remove(task);
                    main.CalendarInfo.Owners.Remove(calendar);
                    Utilities.MainForm = previous;
                    ErrorHandler.Silent = wasSilent;
                }
            }
        }

        private static System.Collections.Generic.IEnumerable<Control> Descendants(Control parent)
        {
            // Pre-order over all controls at any depth, each child before its own children, with
            // parent itself left out.
            return parent.Controls.Cast<Control>().SelectMany(child => new[] { child }.Concat(Descendants(child)));
        }

        private static ToolStripItem ToolbarItem(Form form, string text)
        {
            // First throws InvalidOperationException when no item has exactly this caption; the
            // match is on the displayed, case-sensitive text.
            return ToolStripsOf(form).SelectMany(strip => strip.Items.Cast<ToolStripItem>()).First(item => item.Text == text);
        }

        [Fact]
        public void TaskEditor_DeleteRemovesTheTaskOnceTheUserAgrees()
        {
            WithTask((main, calendar, task) =>
            {
                task.Subject = "Old task";
                // A TaskData with a fresh UID in the Tag, together with adding the task to the
                // appointments, makes it look like a task saved earlier.
                task.Tag = new SerializableTaskData(new TaskData { UID = Guid.NewGuid().ToString() });
                main.CalendarInfo.Appointments.Add(task);
                // Makes the deletion prompt appear, so the helper below has a prompt to answer.
                ProgramSettings.ShowDeletionPrompt = true;
                using (FormTask editor = new FormTask(main, task, true))
                using (DeletionPromptAnswer yes = new DeletionPromptAnswer(DialogResult.Yes))
                {
                    editor.Show();
                    ToolbarItem(editor, "Delete").PerformClick();
                    Assert.True(TestWait.Until(() => editor.IsDisposed || !editor.Visible));
                    // Proves that the prompt actually appeared; otherwise the task could have been
                    // removed without asking.
                    Assert.True(yes.Answered);
                }
                Assert.DoesNotContain(task, main.CalendarInfo.Appointments.Cast<Appointment>());
            });
        }

        [Fact]
        public void TaskEditor_EveryPartOfThePopupReminderAndDesktopAlertShowsWhole()
        {
            WithTask((main, calendar, task) =>
            {
                ProgramSettings.FormTaskWidth = 0;
                using (FormTask editor = new FormTask(main, task, false))
                {
                    editor.Show();
                    Infragistics.Win.UltraWinTabControl.UltraTabControl tabs = Field<Infragistics.Win.UltraWinTabControl.UltraTabControl>(editor, "ultraTabControl");
                    // The reminder page is selected so that it is shown and laid out before sizes
                    // are measured.
                    tabs.SelectedTab = tabs.Tabs["REMINDER"];
                    Control page = Field<Control>(editor, "ultraTabPageControlReminder");
                    ControlEventActions actions = Field<ControlEventActions>(editor, "controlEventActions");
                    // Both actions are ticked in turn, and the first one stays ticked while the
                    // second is checked.
                    foreach (string key in new[] { "POPUP", "ALERT" })
                    {
                        // The user ticks the action: its settings show beside the list.
                        Field<Infragistics.Win.UltraWinListView.UltraListView>(actions, "ultraListViewAction").Items[key].CheckState = CheckState.Checked;
                        // Processes pending messages so the layout and visibility changes caused
                        // by the tick are applied before anything is measured.
                        Application.DoEvents();
                        Control action = Field<Control>(actions, key == "POPUP" ? "controlEventActionPopupReminder" : "controlEventActionDesktopAlert");
                        Assert.True(action.Visible);
                        // The page's client area in screen coordinates; every visible control of
                        // the action must lie wholly inside it. Visible is false for a control
                        // whose parent is hidden, so hidden parts are skipped.
                        Rectangle shown = page.RectangleToScreen(page.ClientRectangle);
                        foreach (Control part in Descendants(action).Where(part => part.Visible))
                            Assert.True(shown.Contains(part.RectangleToScreen(part.ClientRectangle)), part.Name + " " + part.Text + " is cut off");
                    }
                }
            });
        }

        [Fact]
        public void TaskEditor_AReopenedTaskWithBothActionsShowsTheClickedActionAlone()
        {
            WithTask((main, calendar, task) =>
            {
                using (FormTask editor = new FormTask(main, task, false))
                {
                    // Ticking both actions and saving stores both in the task, so the reopened
                    // editor starts with both checked.
                    foreach (string key in new[] { "POPUP", "ALERT" })
                        Field<Infragistics.Win.UltraWinListView.UltraListView>(Field<ControlEventActions>(editor, "controlEventActions"), "ultraListViewAction").Items[key].CheckState = CheckState.Checked;
                    CallPrivate(editor, "Save");
                }
                using (FormTask editor = new FormTask(main, task, true))
                {
                    editor.Show();
                    Infragistics.Win.UltraWinTabControl.UltraTabControl tabs = Field<Infragistics.Win.UltraWinTabControl.UltraTabControl>(editor, "ultraTabControl");
                    tabs.SelectedTab = tabs.Tabs["REMINDER"];
                    ControlEventActions actions = Field<ControlEventActions>(editor, "controlEventActions");
                    Infragistics.Win.UltraWinListView.UltraListView list = Field<Infragistics.Win.UltraWinListView.UltraListView>(actions, "ultraListViewAction");
                    // The user clicks the desktop alert: the single-selection list drops the popup reminder.
                    list.Items["ALERT"].Selected = true;
                    Application.DoEvents();
                    // Assert.Equal compares the sequences element by element, so exactly one
                    // selected key, ALERT, is allowed.
                    Assert.Equal(new[] { "ALERT" }, list.SelectedItems.Cast<Infragistics.Win.UltraWinListView.UltraListViewItem>().Select(item => item.Key));
                    Assert.True(Field<Control>(actions, "controlEventActionDesktopAlert").Visible);
                    Assert.False(Field<Control>(actions, "controlEventActionPopupReminder").Visible);
                }
            });
        }

        [Fact]
        public void TaskEditor_ASavedTaskReopensWithItsStartAndDueDates()
        {
            WithTask((main, calendar, task) =>
            {
                using (FormTask editor = new FormTask(main, task, false))
                {
                    Field<UltraComboEditor>(editor, "ultraComboEditorStart").Value = "On date";
                    // Start and due dates are two days apart; the start choice is set to On date
                    // first, so the start date is the one that gets used.
                    Field<ControlCalendarCombo>(editor, "controlCalendarComboStartDate").Value = new DateTime(2031, 3, 4);
                    Field<ControlCalendarCombo>(editor, "controlCalendarComboDueDate").Value = new DateTime(2031, 3, 6);
                    CallPrivate(editor, "Save");
                }
                // Save has to copy the start date into the appointment itself. Only the day is
                // compared.
                Assert.Equal(new DateTime(2031, 3, 4), task.StartDateTime.Date);

                using (FormTask editor = new FormTask(main, task, true))
                {
                    Assert.Equal("On date", Field<UltraComboEditor>(editor, "ultraComboEditorStart").Value);
                    // The due choice is never set in this test, so the reopened editor has to
                    // derive On date from the stored due date.
                    Assert.Equal("On date", Field<UltraComboEditor>(editor, "ultraComboEditorDue").Value);
                    Assert.Equal(new DateTime(2031, 3, 6), ((DateTime)Field<ControlCalendarCombo>(editor, "controlCalendarComboDueDate").Value).Date);
                }
            });
        }

        [Fact]
        public void TaskEditor_TheDueDateShowsAgainWhenTheStartGoesBackFromAnotherTaskToADate()
        {
            WithTask((main, calendar, task) =>
            {
                using (FormTask editor = new FormTask(main, task, false))
                {
                    editor.Show();
                    Infragistics.Win.UltraWinTabControl.UltraTabControl tabs = Field<Infragistics.Win.UltraWinTabControl.UltraTabControl>(editor, "ultraTabControl");
                    tabs.SelectedTab = tabs.Tabs["START_DUE"];
                    UltraComboEditor start = Field<UltraComboEditor>(editor, "ultraComboEditorStart");
                    // The order matters: the start goes to a date, then to waiting on another
                    // task, then back to a date. The check is that the due controls come back.
                    start.Value = "On date";
                    // A preceding task is already linked, so no task picker opens.
                    Field<UltraTextEditor>(editor, "ultraTextEditorPrecedingTask").Text = "Order tiles";
                    start.Value = "When another task is completed";
                    start.Value = "On date";
                    // Lets the visibility changes triggered by the combo switches be applied
                    // before Visible is checked.
                    Application.DoEvents();
                    Assert.Equal("On date", Field<UltraComboEditor>(editor, "ultraComboEditorDue").Value);
                    Assert.True(Field<UltraComboEditor>(editor, "ultraComboEditorDue").Visible);
                    Assert.True(Field<ControlCalendarCombo>(editor, "controlCalendarComboDueDate").Visible);
                }
            });
        }

        [Fact]
        public void TaskEditor_LoadFromDefaultsTakesTheSavedTaskDefaults()
        {
            WithTask((main, calendar, task) =>
            {
                // The defaults are stored on the main window's default task calendar, not on the
                // calendar that owns this task.
                TaskCalendarData calendarData = Utilities.GetTaskCalendarData(main.DefaultTaskCalendar);
                calendarData.DefaultTaskSettings = new TaskData
                {
                    CurrentStatus = TaskData.StatusType.Waiting,
                    PercentComplete = 30,
                    Repeat = new TaskRepeatData { RepeatValue = 2, RepeatType = TaskRepeatData.RepeatValueType.Weeks }
                };
                using (FormTask editor = new FormTask(main, task, false))
                {
                    // The title is typed before the defaults are loaded, and the assertions expect
                    // it to survive loading.
                    Field<UltraTextEditor>(editor, "ultraTextEditorTitle").Text = "Water plants";
                    editor.Show();
                    ToolbarItem(editor, "Load From Defaults").PerformClick();
                    CallPrivate(editor, "Save");
                }

                TaskData data = Utilities.GetTaskData(task);
                Assert.Equal("Water plants", task.Subject);
                Assert.Equal(TaskData.StatusType.Waiting, data.CurrentStatus);
                Assert.Equal(30, data.PercentComplete);
                Assert.NotNull(data.Repeat);
                // The repeat of every 2 weeks has to come through as both the value and the unit.
                Assert.Equal(2, data.Repeat.RepeatValue);
                Assert.Equal(TaskRepeatData.RepeatValueType.Weeks, data.Repeat.RepeatType);
            });
        }

        [Fact]
        public void TaskEditor_OpenParentShowsTheParentTaskInAnEditor()
        {
            WithTask((main, calendar, task) =>
            {
                Appointment parent = new Appointment(DateTime.Today, DateTime.Today);
                parent.Owner = calendar;
                parent.Subject = "Renovate kitchen";
                parent.Tag = new SerializableTaskData(new TaskData { UID = Guid.NewGuid().ToString() });
                main.CalendarInfo.Appointments.Add(parent);
                // The child points to its parent by UID through ParentId, not by holding the
                // Appointment itself.
                task.Tag = new SerializableTaskData(new TaskData { UID = Guid.NewGuid().ToString(), ParentId = Utilities.GetTaskData(parent).UID });
                main.CalendarInfo.Appointments.Add(task);
                try
                {
                    // Set by the timer when the parent's editor appears, and read after the using
                    // block.
                    Appointment shown = null;
                    using (FormTask editor = new FormTask(main, task, true))
                    using (Timer closer = new Timer { Interval = 50 })
                    {
                        // The parent box is filled when the editor opens, by resolving ParentId to
                        // the parent's subject.
                        Assert.Equal("Renovate kitchen", Field<UltraTextEditor>(editor, "ultraTextEditorParent").Text);
                        closer.Tick += delegate
                        {
                            // Any visible task editor other than the one under test is taken to be
                            // the parent's editor; its task is recorded before it is closed.
                            FormTask other = Application.OpenForms.OfType<FormTask>().FirstOrDefault(f => f != editor && f.Visible);
                            if (other != null)
                            {
                                closer.Stop();
                                shown = other.Task;
                                other.Close();
                            }
                        };
                        closer.Start();
                        // The test passes only if the parent's editor shows while this call is
                        // still running, because the timer is disposed as soon as the using block
                        // ends.
                        CallPrivate(editor, "OpenParentTask");
                    }
                    // Checks reference identity: the editor must hold the very parent Appointment,
                    // not a copy.
                    Assert.Same(parent, shown);
                }
                finally
                {
                    // Only the parent is removed here; WithTask removes the child task and the
                    // calendar.
                    main.CalendarInfo.Appointments.Remove(parent);
                }
            });
        }

        [Fact]
        public void TaskEditor_ANewTaskIsSavedBeforeASubtaskIsAdded()
        {
            WithTask((main, calendar, task) =>
            {
                using (FormTask editor = new FormTask(main, task, false))
                {
                    editor.Show();
                    Field<UltraTextEditor>(editor, "ultraTextEditorTitle").Text = "Move house";
                    // The add-subtask handler is called directly with the editor as sender, on a
                    // task that has never been saved.
                    CallPrivate(editor, "controlChildTasks_AddChildCommanded", editor, EventArgs.Empty);
                }
                Assert.Contains(task, main.CalendarInfo.Appointments.Cast<Appointment>());
                Assert.Equal("Move house", task.Subject);
                // A non-empty UID shows that the task went through saving before the subtask step,
                // since a parent link needs the UID.
                Assert.NotEqual("", Utilities.GetTaskData(task).UID);
            });
        }

        [Fact]
        public void CalendarProperties_OkStoresTheNameAndTheEventDefaults()
        {
            bool wasSilent = ErrorHandler.Silent;
            ErrorHandler.Silent = true;
            using (FormMain main = new FormMain())
            {
                FormMain previous = Utilities.MainForm;
                Utilities.MainForm = main;
                // An event calendar is created here, unlike the task calendars used by the other
                // tests.
                Owner calendar = main.CreateNewCalendar("Calendar " + Guid.NewGuid().ToString("N"), string.Empty, false, false, false);
                string name = "Renamed " + Guid.NewGuid().ToString("N");
                try
                {
                    using (FormCalendarProperties form = new FormCalendarProperties(main, calendar))
                    {
                        Field<UltraTextEditor>(form, "ultraTextEditorCalendarName").Text = name;
                        Field<UltraTextEditor>(form, "ultraTextEditorDefaultTitle").Text = "Meeting";
                        Field<UltraComboEditor>(form, "ultraComboEditorDuration").Value = "30 minutes";
                        // The OK handler runs directly on a window that is never shown; it is
                        // expected to store the values and set DialogResult to OK.
                        CallPrivate(form, "ultraButtonOK_Click", form, EventArgs.Empty);
                        Assert.Equal(DialogResult.OK, form.DialogResult);
                    }

                    Assert.Equal(name, calendar.Name);
                    CalendarData data = Utilities.GetCalendarData(calendar);
                    Assert.Equal("Meeting", data.EventDefaults.Title);
                    // The duration is stored as the same text the combo shows.
                    Assert.Equal("30 minutes", data.EventDefaults.EventLength);
                }
                finally
                {
                    main.CalendarInfo.Owners.Remove(calendar);
                    Utilities.MainForm = previous;
                    ErrorHandler.Silent = wasSilent;
                }
            }
        }

        [Fact]
        public void EmailSettings_TheSendersNameBoxHasItsLabel()
        {
            // The page is built on its own with no parent form; the caption comes from the English
            // language file loaded in the constructor.
            using (ControlEmailSettings page = new ControlEmailSettings())
                Assert.Equal("Name:", Field<UltraLabel>(page, "ultraLabelName").Text);
        }
    }
}
