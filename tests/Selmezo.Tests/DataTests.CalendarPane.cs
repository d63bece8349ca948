// The calendar list pane of the main window (ControlCalendarItems, FormMain.Panes.cs): calendars in
// the tree with their checks and selection, adding, renaming and deleting a calendar, and undo.
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinTree;
using Pribedex.Applications.Selmezo;
using Pribedex.Applications.Selmezo.Data;
using Xunit;

namespace Selmezo.Tests
{
    public class DataCalendarPaneTests
    {
        /// <summary>
        /// Builds a fresh main window, registers it as Utilities.MainForm, and deletes every
        /// calendar that carries a Tag so each test starts empty. The undo stack is replaced again
        /// after the deletes so a test cannot undo them.
        /// </summary>
        private static FormMain NewMainForm()
        {
            Utilities.UndoStack = new UndoStack();
            FormMain form = new FormMain();
            Utilities.MainForm = form;
            Assert.NotNull(form.ControlCalendarItems);
            // Each test starts from no calendars (the window loads those earlier tests saved).
            foreach (Owner saved in form.CalendarInfo.Owners.Cast<Owner>().Where(o => o.Tag != null).ToList())
                form.DeleteCalendar(saved, false, false);
            Utilities.UndoStack = new UndoStack();
            return form;
        }

        [Fact]
        public void PaneShowsEachCalendarCheckedWhenVisibleAndFollowsTheSelection()
        {
            FormMain form = NewMainForm();
            Owner work = form.CreateNewCalendar("Work", "", false, false, false);
            Owner home = form.CreateNewCalendar("Home", "", false, false, false);
            ControlCalendarItems pane = form.ControlCalendarItems;

            UltraTreeNode workNode = pane.GetCalendarNode(work);
            UltraTreeNode homeNode = pane.GetCalendarNode(home);
            Assert.NotNull(workNode);
            Assert.Equal("Work", workNode.Text);
            // Calendars are grouped in the tree: each node's parent is the group named in the
            // calendar's data.
            Assert.Equal(Utilities.GetCalendarData(work).GroupName, workNode.Parent.Text);
            // A new calendar is visible, so its node starts checked.
            Assert.Equal(CheckState.Checked, homeNode.CheckedState);

            // Unchecking a calendar hides it.
            homeNode.CheckedState = CheckState.Unchecked;
            Assert.False(home.Visible);
            Assert.True(work.Visible);

            pane.SelectedCalendar = work;
            Assert.Same(work, pane.SelectedCalendar);

            // Selecting another calendar in the tree makes it the selected calendar.
            int changes = 0;
            pane.SelectedCalendarChanged += delegate { changes++; };
            // The tree's selection is cleared first, so setting Selected leaves the home node as
            // the only selected node.
            homeNode.Control.SelectedNodes.Clear();
            homeNode.Selected = true;
            Assert.Same(home, pane.SelectedCalendar);
            // Exactly one change event is raised for the switch from work to home.
            Assert.Equal(1, changes);
        }

        [Fact]
        public void SelectingAnotherCalendarInCodeReplacesTheSelectedCalendar()
        {
            FormMain form = NewMainForm();
            Owner work = form.CreateNewCalendar("Work", "", false, false, false);
            Owner home = form.CreateNewCalendar("Home", "", false, false, false);
            ControlCalendarItems pane = form.ControlCalendarItems;

            pane.SelectedCalendar = work;
            // Setting a second calendar in code must replace the selection, not add to it.
            pane.SelectedCalendar = home;

            Assert.Same(home, pane.SelectedCalendar);
        }

        [Fact]
        public void CalendarAddedRenamedAndDeletedInThePaneIsPutBackByUndo()
        {
            FormMain form = NewMainForm();
            ControlCalendarItems pane = form.ControlCalendarItems;

            // Adding from the pane creates the calendar, selects it and records the addition for
            // undo, as the last Undo shows.
            Owner added = form.AddCalendarFromPane();
            // The id is kept because the calendar is looked up again by id after the delete and
            // its undo.
            string id = Utilities.GetCalendarId(added);
            Assert.NotNull(pane.GetCalendarNode(added));
            Assert.Same(added, pane.SelectedCalendar);

            // Rename through the tree's label edit.
            UltraTreeNode node = pane.GetCalendarNode(added);
            string oldName = added.Name;
            node.BeginEdit();
            // While editing, the tree hosts a single TextBox. Typing into it and ending the edit
            // without cancelling commits the new name.
            node.Control.Controls.OfType<TextBox>().Single().Text = "Garden";
            node.EndEdit(false);
            Assert.Equal("Garden", added.Name);
            // Undo reverts only the most recent action, the rename.
            form.Undo();
            Assert.Equal(oldName, added.Name);

            // Delete the selected calendar with an event in it, then undo.
            Appointment appointment = new Appointment(new System.DateTime(2030, 3, 4, 9, 0, 0), new System.DateTime(2030, 3, 4, 10, 0, 0), "Plant");
            appointment.Owner = added;
            appointment.Tag = new SerializableEventData(new EventData { UID = "plant-1" });
            form.CalendarInfo.Appointments.Add(appointment);
            pane.SelectedCalendar = added;
            // DeleteSelectedCalendar acts on the pane's selection, which is why the calendar is
            // selected explicitly just before.
            Assert.True(form.DeleteSelectedCalendar(false));
            Assert.Null(Utilities.GetCalendar(form.CalendarInfo, id));
            Assert.Null(pane.GetCalendarNode(added));

            form.Undo();
            // Undo brings back a calendar with the same id, the name it had and its event.
            Owner restored = Utilities.GetCalendar(form.CalendarInfo, id);
            Assert.NotNull(restored);
            Assert.Equal(oldName, restored.Name);
            Assert.NotNull(pane.GetCalendarNode(restored));
            Assert.Contains(form.CalendarInfo.Appointments.Cast<Appointment>(), a => a.Owner == restored && a.Subject == "Plant");

            // Undoing the addition takes the calendar away again.
            form.Undo();
            Assert.Null(Utilities.GetCalendar(form.CalendarInfo, id));
        }

        [Fact]
        public void CategoryEditorKeepsTheChecksAndADeletedCategoryComesBackByUndo()
        {
            FormMain form = NewMainForm();
            Categories categories = form.Categories;
            categories.AddCategory("Garden");
            categories.AddCategory("Office");

            using (FormCategories editor = new FormCategories(categories, "Office; Missing", true, false))
            {
                // Only categories that exist are given back as checked.
                Assert.Equal("Office", editor.SelectedCategories);

                editor.DeleteCategory("Office");
                Assert.False(categories.CategoryExists("Office"));
                // Deleting a checked category also unchecks it, which leaves an empty selection.
                Assert.Equal("", editor.SelectedCategories);
            }

            // The deletion made in the editor goes on the main window's undo stack, so undoing
            // after the editor is disposed brings the category back.
            form.Undo();
            Assert.True(categories.CategoryExists("Office"));
        }
    }
}
