// The main window's answers to the calendar list pane (FormMain.Panes.cs): the context menus of
// the Calendars tree and the double-click on a calendar.
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using Pribedex.Applications.Selmezo;
using Pribedex.Applications.Selmezo.Data;
using Xunit;

namespace Selmezo.Tests
{
    /// <summary>
    /// Each test builds its own main form with NewMainForm and acts on the calendar pane through
    /// private members. At the end it deletes its calendar and disposes the form.
    /// </summary>
    public class PaneTests
    {
        /// <summary>
        /// The calendar properties' action lists are filled from the language the program loads
        /// at start; the English file beside the tests is loaded here.
        /// </summary>
        public PaneTests()
        {
            TestLanguage.UseEnglish();
        }

        /// <summary>
        /// Prepares a main form for a test: errors are silenced and the form becomes
        /// Utilities.MainForm. Every owner whose Tag is set is deleted, and a second fresh
        /// UndoStack leaves no record of those deletions.
        /// </summary>
        internal static FormMain NewMainForm()
        {
            ErrorHandler.Silent = true;
            Utilities.UndoStack = new UndoStack();
            FormMain form = new FormMain();
            Utilities.MainForm = form;
            foreach (Owner saved in form.CalendarInfo.Owners.Cast<Owner>().Where(o => o.Tag != null).ToList())
                form.DeleteCalendar(saved, false, false);
            Utilities.UndoStack = new UndoStack();
            return form;
        }

        /// <summary>
        /// Reads the form's private toolbars manager, whose BeforeToolDropdown event reveals which
        /// popup menu the pane asks for.
        /// </summary>
        private static UltraToolbarsManager Toolbars(FormMain form)
        {
            return (UltraToolbarsManager)typeof(FormMain).GetField("ultraToolbarsManager", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>Right-clicks the tree off any node (the selection stays as it is).</summary>
        internal static void RightClick(UltraTree tree)
        {
            // OnMouseDown is protected on Control, so it is invoked by reflection. The point (-5,
            // -5) lies outside the tree's client area, where no node can be hit.
            MethodInfo onMouseDown = typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance);
            onMouseDown.Invoke(tree, new object[] { new MouseEventArgs(MouseButtons.Right, 1, -5, -5, 0) });
        }

        [Fact]
        public void RightClickInTheCalendarsTreeOpensTheMenuOfTheCalendarCommands()
        {
            FormMain form = NewMainForm();
            Owner work = form.CreateNewCalendar("Work", "", false, false, false);
            UltraTreeNode node = form.ControlCalendarItems.GetCalendarNode(work);
            UltraTree tree = node.Control;
            UltraToolbarsManager toolbars = Toolbars(form);
            PopupMenuTool opened = null;
            // The handler records the menu about to drop down and cancels it, so no popup shows
            // and the test is not held up by it.
            toolbars.BeforeToolDropdown += (s, e) => { opened = (PopupMenuTool)e.Tool; e.Cancel = true; };

            tree.SelectedNodes.Clear();
            node.Selected = true;
            RightClick(tree);
            Assert.NotNull(opened);
            Assert.Equal(new[] { "New Calendar", "Calendar Properties", "Merge Calendars", "Delete" }, opened.Tools.Cast<ToolBase>().Select(t => t.Key).ToArray());

            // With nothing selected the group menu opens (the pane raises its event unchecked).
            opened = null;
            tree.SelectedNodes.Clear();
            RightClick(tree);
            Assert.NotNull(opened);
            Assert.Equal(new[] { "New Calendar", "New Group", "Merge Calendars" }, opened.Tools.Cast<ToolBase>().Select(t => t.Key).ToArray());

            form.DeleteCalendar(work, false, false);
            form.Dispose();
        }

        [Fact]
        public void DoubleClickOnACalendarOpensItsProperties()
        {
            FormMain form = NewMainForm();
            Owner home = form.CreateNewCalendar("Home", "", false, false, false);
            form.ControlCalendarItems.SelectedCalendar = home;

            FormCalendarProperties shown = null;
            // Polls every 200 ms on the UI thread until a properties window is open, then stops
            // and closes it. The reference is kept so the assertion can check that a window
            // appeared.
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += delegate
            {
                shown = Application.OpenForms.OfType<FormCalendarProperties>().FirstOrDefault();
                if (shown != null)
                {
                    timer.Stop();
                    shown.Close();
                }
            };
            timer.Start();
            // The pane's double-click on a calendar node.
            EventHandler doubleClick = (EventHandler)typeof(ControlCalendarItems).GetField("DoubleClickCalendar", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form.ControlCalendarItems);
            Assert.NotNull(doubleClick);
            doubleClick(form.ControlCalendarItems, EventArgs.Empty);
            // Stops the timer if no window ever appeared, so it does not tick after the form is
            // disposed.
            timer.Stop();
            Assert.NotNull(shown);

            form.DeleteCalendar(home, false, false);
            form.Dispose();
        }

        [Fact]
        public void DeleteFromTheCalendarMenuDeletesTheSelectedCalendar()
        {
            FormMain form = NewMainForm();
            Owner garden = form.CreateNewCalendar("Garden", "", false, false, false);
            string id = Utilities.GetCalendarId(garden);
            form.ControlCalendarItems.SelectedCalendar = garden;
            // Clearing the selected events leaves the selected calendar as the only selection when
            // Delete runs.
            form.CalendarInfo.SelectedAppointments.Clear();

            MethodInfo click = typeof(FormMain).GetMethod("ProcessToolClick", BindingFlags.NonPublic | BindingFlags.Instance);
            Timer timer = new Timer { Interval = 200 };
            // The handler waits for a FormMessageBox and sets its DialogResult to OK. That closes
            // a form shown with ShowDialog and so confirms the deletion.
            timer.Tick += delegate
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f is FormMessageBox);
                if (box != null)
                {
                    timer.Stop();
                    box.DialogResult = DialogResult.OK;
                }
            };
            timer.Start();
            click.Invoke(form, new object[] { "Delete" });
            timer.Stop();
            // The calendar is looked up again by the id taken before deletion; null means it is
            // gone.
            Assert.Null(Utilities.GetCalendar(form.CalendarInfo, id));
            form.Dispose();
        }
    }
}
