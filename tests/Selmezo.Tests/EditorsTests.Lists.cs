/*
 * Two tests drive the event list and the contact editor against a real `FormMain` that is
 * installed as `Utilities.MainForm` for the test's length. The statics `Utilities.MainForm` and
 * `ErrorHandler.Silent` are shared by every test in the process, so each test saves them first and
 * puts them back in its `finally` block. Each test makes data with a GUID in its name, so it can't
 * be confused with leftovers, and removes that data afterwards. `ToolStripItemsOf` and `ItemsOf`
 * flatten every toolbar and menu command under a control, so a test can find a command by its text
 * however deeply it is nested.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinSchedule;
using Pribedex.Applications.Selmezo;
using Pribedex.Applications.Selmezo.Data;
using Pribedex.Applications.Selmezo.GUI_Layer.Controls;
using Xunit;

namespace Selmezo.Tests
{
    /// <summary>
    /// The list windows and the contact editor, as the main window uses them.
    /// </summary>
    public partial class EditorsTests
    {
        /// <summary>
        /// Lazily yields every item of every `ToolStrip` found under `parent`, each strip's items
        /// in the order `ItemsOf` gives.
        /// </summary>
        private static IEnumerable<ToolStripItem> ToolStripItemsOf(Control parent)
        {
            foreach (ToolStrip strip in ControlsOf<ToolStrip>(parent))
                foreach (ToolStripItem item in ItemsOf(strip.Items))
                    yield return item;
        }

        /// <summary>
        /// Walks the collection depth first and yields each item before its children. For example,
        /// a drop-down "File" holding "Save" yields File, then Save, then the next top-level item.
        /// The recursion goes as deep as the menus nest.
        /// </summary>
        private static IEnumerable<ToolStripItem> ItemsOf(ToolStripItemCollection items)
        {
            foreach (ToolStripItem item in items)
            {
                yield return item;
                // Only drop-down items (menu items, drop-down and split buttons) carry
                // `DropDownItems`; every other item is a leaf.
                ToolStripDropDownItem dropDown = item as ToolStripDropDownItem;
                if (dropDown != null)
                    foreach (ToolStripItem inner in ItemsOf(dropDown.DropDownItems))
                        yield return inner;
            }
        }

        [Fact]
        public void EventList_ShowsTheEventsOfTheCalendar()
        {
            // The list option "All dates" below is matched by its English text.
            TestLanguage.UseEnglish();
            // The flag is process-wide, so its old value is kept for the `finally` block.
            bool wasSilent = ErrorHandler.Silent;
            ErrorHandler.Silent = true;
            using (FormMain form = new FormMain())
            {
                FormMain previous = Utilities.MainForm;
                Utilities.MainForm = form;
                // The "N" format gives 32 hex digits without hyphens, so the subject matches no
                // other row in the grid.
                string subject = "Listed " + Guid.NewGuid().ToString("N");
                Owner calendar = form.CreateNewCalendar("List " + Guid.NewGuid().ToString("N"), string.Empty, false, false, false);
                Appointment appointment = form.CreateNewEvent(calendar);
                appointment.Subject = subject;
                // The event joins the calendar's data only here; creating it through the form
                // doesn't add it.
                form.CalendarInfo.Appointments.Add(appointment);
                try
                {
                    using (ControlEventList list = new ControlEventList())
                    {
                        // The list is wired to the same form and `CalendarInfo` that the
                        // appointment was added to, so its refresh can see the new event.
                        list.MainForm = form;
                        list.CalendarInfo = form.CalendarInfo;
                        list.LoadLayoutEvents();
                        list.Initialize();
                        list.SetListOptions("All dates");
                        list.ForceRefreshEventList(false, true);

                        // The grid lies on the list's search-result tab strip; it is the list's own field.
                        UltraGrid grid = (UltraGrid)typeof(ControlEventList).GetField("ultraGridEvents", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(list);
                        // Passes when any cell of any row shows the subject as text, whatever
                        // column it falls in.
                        Assert.True(TestWait.Until(() => grid.Rows.Any(row => row.Cells.Any(cell => cell.Value != null && cell.Value.ToString() == subject))));
                    }
                }
                finally
                {
                    // Removes the event before its calendar, then restores the statics in the
                    // reverse order of setting them.
                    form.CalendarInfo.Appointments.Remove(appointment);
                    form.DeleteCalendar(calendar, false, false);
                    Utilities.MainForm = previous;
                    ErrorHandler.Silent = wasSilent;
                }
            }
        }

        [Fact]
        public void ContactEditor_SaveAndClose_AddsTheContactUnderItsFileAsName()
        {
            TestLanguage.UseEnglish();
            bool wasSilent = ErrorHandler.Silent;
            ErrorHandler.Silent = true;
            using (FormMain form = new FormMain())
            {
                FormMain previous = Utilities.MainForm;
                Utilities.MainForm = form;
                string name = "Contact " + Guid.NewGuid().ToString("N");
                // The new contact isn't added to `form.Contacts` here; only the editor's save
                // should put it there.
                ContactData contact = ContactList.CreateNewContact();
                try
                {
                    using (FormContactEditor editor = new FormContactEditor(form, form.Contacts, contact))
                    {
                        editor.Show();
                        // `Single` fails the test unless the editor holds exactly one field
                        // control.
                        ControlContactEditor fields = ControlsOf<ControlContactEditor>(editor).Single();
                        fields.FileAs = name;

                        // Compares against the localized "SAVE_AND_CLOSE" string, ignoring case,
                        // so the lookup follows the language that `UseEnglish` selected.
                        ToolStripItem saveAndClose = ToolStripItemsOf(editor)
                            .First(item => string.Equals(item.Text, SR.GetString("SAVE_AND_CLOSE"), StringComparison.OrdinalIgnoreCase));
                        saveAndClose.PerformClick();

                        // The editor counts as closed whether the click disposed it or only hid
                        // it.
                        Assert.True(TestWait.Until(() => editor.IsDisposed || !editor.Visible));
                        Assert.Equal(DialogResult.OK, editor.DialogResult);
                    }
                    // Looking the contact up by `name` shows that the save stored it under its
                    // `FileAs` value.
                    ContactData saved = form.Contacts.GetContact(name);
                    Assert.NotNull(saved);
                    Assert.Equal(name, saved.FileAs);
                }
                finally
                {
                    // Looks the contact up again because a failed run may never have saved it;
                    // `null` means there is nothing to remove.
                    ContactData saved = form.Contacts.GetContact(name);
                    if (saved != null)
                        form.Contacts.RemoveContact(saved);
                    Utilities.MainForm = previous;
                    ErrorHandler.Silent = wasSilent;
                }
            }
        }
    }
}
