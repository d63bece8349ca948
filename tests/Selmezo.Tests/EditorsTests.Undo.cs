/*
 * Deletes a task through the task list and a contact through the main window, calls `form.Undo`,
 * and checks that each item comes back. The task returns to its original calendar; the contact is
 * found again, unmarked and back in the list's data source. `WithMainNoPrompt` builds the main
 * window, installs it as `Utilities.MainForm` and turns the deletion prompt off so that deletes
 * run without a dialog. It restores all three statics even when the test throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinSchedule;
using Pribedex.Applications.Selmezo;
using Pribedex.Applications.Selmezo.Data;
using Xunit;

namespace Selmezo.Tests
{
    /// <summary>
    /// Undo of the deletions the task list and the contact list make through the main window.
    /// </summary>
    public partial class EditorsTests
    {
        /// <summary>Runs a test on a new main window that the program's pieces reach as theirs, with no deletion prompt.</summary>
        private static void WithMainNoPrompt(Action<FormMain> test)
        {
            TestLanguage.UseEnglish();
            bool wasSilent = ErrorHandler.Silent;
            // Saved so that the prompt setting, shared by the whole process, returns to its old
            // value afterwards.
            bool prompt = ProgramSettings.ShowDeletionPrompt;
            ErrorHandler.Silent = true;
            ProgramSettings.ShowDeletionPrompt = false;
            FormMain previous = Utilities.MainForm;
            // The form is disposed after the test, and the statics are restored even if the test
            // throws.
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
                    ProgramSettings.ShowDeletionPrompt = prompt;
                    ErrorHandler.Silent = wasSilent;
                }
            }
        }

        [Fact]
        public void TaskList_DeletedTaskComesBackWithUndo()
        {
            WithMainNoPrompt(form =>
            {
                Owner calendar = form.CreateNewTaskCalendar("Undo " + Guid.NewGuid().ToString("N"), string.Empty, false, false, false);
                // A task lasting only today, owned by the fresh task calendar.
                Appointment task = new Appointment(DateTime.Today, DateTime.Today);
                task.Owner = calendar;
                TaskData data = new TaskData();
                // This UID is the value `GetAppointmentFromId` is asked for below, so the task can
                // be found before and after the undo.
                data.UID = Guid.NewGuid().ToString();
                task.Tag = new SerializableTaskData(data);
                form.CalendarInfo.Appointments.Add(task);

                form.TaskListView.ListView.DeleteTasks(new List<Appointment> { task });
                // `null` here shows that the delete took the task out of the appointments.
                Assert.Null(Utilities.GetAppointmentFromId(data.UID));
                form.Undo();

                Appointment back = Utilities.GetAppointmentFromId(data.UID);
                Assert.NotNull(back);
                // `Same` checks that the undo restored the task into the very calendar object it
                // came from.
                Assert.Same(calendar, back.Owner);
                form.DeleteCalendar(calendar, false, false);
            });
        }

        [Fact]
        public void ContactList_DeletedContactComesBackInTheListWithUndo()
        {
            WithMainNoPrompt(form =>
            {
                ContactData contact = ContactList.CreateNewContact();
                contact.FileAs = "Undo " + Guid.NewGuid().ToString("N");
                form.Contacts.AddContact(contact);
                // Three private hops reach the rows the contact list shows: the form's
                // contact-list view, its `ListViewContacts` list, then that list's
                // `UltraDataSource`.
                object view = typeof(FormMain).GetField("m_formContactListView", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                object list = view.GetType().GetProperty("ListViewContacts").GetValue(view);
                UltraDataSource rows = (UltraDataSource)list.GetType().GetField("ultraDataSourceContacts", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(list);
                // Matches rows by the UID of the `ContactData` in their "ContactData" cell; the
                // `is` test skips cells holding anything else, including `null`.
                Func<bool> listed = () => rows.Rows.Cast<UltraDataRow>().Any(row => row.GetCellValue("ContactData") is ContactData && ((ContactData)row.GetCellValue("ContactData")).UID == contact.UID);

                // The main window reports the deletion as done.
                Assert.True(form.DeleteContacts(new List<ContactData> { contact }));
                Assert.False(listed());
                form.Undo();

                // After the undo, the contact is still found by its UID and is no longer marked
                // deleted.
                Assert.False(form.Contacts.GetContactFromId(contact.UID).Deleted);
                // The undo also puts its row back into the list's data source.
                Assert.True(listed());
                // Removes the test contact, found again by UID, so it doesn't stay behind for
                // other tests.
                form.Contacts.RemoveContact(form.Contacts.GetContactFromId(contact.UID));
            });
        }
    }
}
