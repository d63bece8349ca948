/*
 * Each test opens one of the program's editors on a fresh main window supplied by WithMainForm,
 * which lives in the other part of ItemsEditorsTests together with the Field, Call, Pump and ANY
 * helpers. Fields and handlers are reached by reflection, so the test does what a user would do
 * without going through the mouse. Save is a private method that returns Task<bool>, so each test
 * pumps window messages until that task completes before it checks the event data. Message boxes
 * that would block the thread are read and closed from a WinForms timer, which ticks while the
 * test is pumping.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinSchedule;
using Pribedex.Applications.Selmezo;
using Pribedex.Applications.Selmezo.Data;
using Pribedex.Applications.Selmezo.GUI_Layer.Controls;
using Xunit;

namespace Selmezo.Tests
{
    /// <summary>
    /// What a user sets in an event or a contact is kept and acted on: an event's own appearance,
    /// a time that cannot be read, a birthday added before any event calendar exists, and an
    /// attached file opened from the Files tab.
    /// </summary>
    public partial class ItemsEditorsTests
    {
        [Fact]
        public void EventAppearance_ItsOwnFillColourIsSavedAndShownAgain()
        {
            WithMainForm(main =>
            {
                Appointment appointment = main.CreateNewEvent(main.CreateNewCalendar("Own look", string.Empty, false, true, false));
                main.CalendarInfo.Appointments.Add(appointment);
                // The third argument is true here and false in the start-time test.
                using (FormEvent editor = new FormEvent(main, appointment, true, ""))
                {
                    editor.Show();
                    // Appearance tab: "Use its own appearance", then a fill colour.
                    Field<UltraCheckEditor>(editor, "ultraCheckEditorEventAppearanceOverride").Checked = true;
                    ControlAppearanceProperties look = Field<ControlAppearanceProperties>(editor, "controlAppearanceProperties");
                    Field<ControlColorPicker>(look, "controlColorPickerBack1").CurrentColor = Color.Red;
                    // Save is private, so it is called by reflection and its task is cast back.
                    // Pump gives up after about 3 seconds without failing, so the checks that
                    // follow catch a save that never finished.
                    Task<bool> save = (Task<bool>)Call(editor, "Save");
                    Pump(() => save.IsCompleted);
                }
                // Colours are compared as ARGB values because Color equality also compares names,
                // and Color.Red would not equal the same colour built from numbers.
                Assert.Equal(Color.Red.ToArgb(), Utilities.GetEventData(appointment).CustomAppearance.BackColorArgb1);
                Assert.Equal(Color.Red.ToArgb(), appointment.Appearance.BackColor.ToArgb());
                using (FormEvent reopened = new FormEvent(main, appointment, true, ""))
                {
                    reopened.Show();
                    // A new editor on the same appointment reads the override back, so the setting
                    // was stored with the event and not only kept in the first editor.
                    Assert.True(Field<UltraCheckEditor>(reopened, "ultraCheckEditorEventAppearanceOverride").Checked);
                }
            });
        }

        [Fact]
        public void EventAppearance_ItsOwnFillColourComesBackAfterARestart()
        {
            WithMainForm(main =>
            {
                Appointment appointment = main.CreateNewEvent(main.CreateNewCalendar("Kept look", string.Empty, false, true, false));
                main.CalendarInfo.Appointments.Add(appointment);
                using (FormEvent editor = new FormEvent(main, appointment, true, ""))
                {
                    editor.Show();
                    Field<UltraCheckEditor>(editor, "ultraCheckEditorEventAppearanceOverride").Checked = true;
                    Field<ControlColorPicker>(Field<ControlAppearanceProperties>(editor, "controlAppearanceProperties"), "controlColorPickerBack1").CurrentColor = Color.Red;
                    Task<bool> save = (Task<bool>)Call(editor, "Save");
                    Pump(() => save.IsCompleted);
                }
                string file = Path.Combine(main.DataFolder, FormMain.CALENDAR_INFO_FILE);
                // The file's old bytes are kept so that the finally block can write them back, or
                // delete the file if it did not exist before.
                byte[] before = File.Exists(file) ? File.ReadAllBytes(file) : null;
                // Writes every category to the file so that the second window loads the colour
                // that was just saved.
                main.CalendarInfo.Save(file, CalendarInfoCategories.All);
                try
                {
                    // The program is started again: the new main window loads the saved calendar file.
                    using (FormMain restarted = new FormMain())
                    {
                        // The loaded appointment is a different object in a new calendar
                        // collection, so it is matched by item ID.
                        Appointment loaded = restarted.CalendarInfo.Appointments.Cast<Appointment>().Single(a => Utilities.GetItemId(a) == Utilities.GetItemId(appointment));
                        Assert.Equal(Color.Red.ToArgb(), loaded.Appearance.BackColor.ToArgb());
                    }
                }
                finally
                {
                    // The restarted window has been disposed by this point, so MainForm is pointed
                    // back at the window the test is still using.
                    Utilities.MainForm = main;
                    if (before != null)
                        File.WriteAllBytes(file, before);
                    else
                        File.Delete(file);
                }
            });
        }

        [Fact]
        public void EventEditor_AStartTimeThatCannotBeReadIsReportedOnSave()
        {
            WithMainForm(main =>
            {
                Appointment appointment = main.CreateNewEvent(main.CreateNewCalendar("Times", string.Empty, false, true, false));
                using (FormEvent editor = new FormEvent(main, appointment, false, ""))
                using (Timer answer = new Timer { Interval = 50 })
                {
                    editor.Show();
                    ControlTimePickerDropDown start = Field<ControlTimePickerDropDown>(editor, "controlTimePickerDropDownStartTime");
                    // The inner text box of the time picker gets a time that cannot exist (hour
                    // 25, minute 99); Save has to report it in a message box that contains that
                    // text.
                    Field<UltraTextEditor>(start, "ultraTextEditor").Text = "25:99";
                    string shown = null;
                    answer.Tick += delegate
                    {
                        FormMessageBox box = Application.OpenForms.OfType<FormMessageBox>().FirstOrDefault(f => f.Visible);
                        if (box != null)
                        {
                            // Message is read by reflection and the box is closed, which lets Save
                            // go on. If no box appears, shown stays null and the assertion fails.
                            shown = (string)typeof(FormMessageBox).GetProperty("Message", ANY).GetValue(box);
                            box.Close();
                        }
                    };
                    answer.Start();
                    Task<bool> save = (Task<bool>)Call(editor, "Save");
                    Pump(() => save.IsCompleted);
                    Assert.Contains("25:99", shown);
                }
            });
        }

        [Fact]
        public void ContactEditor_AddBirthdayMakesAnEventCalendarWhenThereIsNone()
        {
            WithMainForm(main =>
            {
                // As after the configuration wizard: no event calendar yet.
                foreach (Owner calendar in main.CalendarInfo.Owners.Cast<Owner>().Where(o => o.Tag is SerializableCalendarData).ToList())
                    main.CalendarInfo.Owners.Remove(calendar);
                ContactData contact = ContactList.CreateNewContact();
                try
                {
                    using (FormContactEditor editor = new FormContactEditor(main, main.Contacts, contact))
                    {
                        editor.Show();
                        ControlContactEditor fields = Field<ControlContactEditor>(editor, "controlContactEditor");
                        fields.FileAs = "Ann Smith";
                        fields.Birthday = new DateTime(1990, 3, 14);
                        // The click handler is called directly, with the editor as the sender.
                        Call(editor, "ultraButtonAddBirthday_Click", editor, EventArgs.Empty);
                    }
                    // The birthday is found through its link to the contact's UID. SingleOrDefault
                    // also fails the test if more than one event links to the contact.
                    Appointment birthday = main.CalendarInfo.Appointments.Cast<Appointment>()
                        .SingleOrDefault(a => a.Tag is SerializableEventData && Utilities.GetEventData(a).ItemLinks.ContactIds.Contains(contact.UID));
                    Assert.NotNull(birthday);
                    // The calendar created for the birthday must become the default unlocked event
                    // calendar.
                    Assert.Same(main.DefaultUnlockedEventCalendar, birthday.Owner);
                }
                finally
                {
                    // Any event editor still open after the click is disposed, so that no window
                    // outlives the test.
                    foreach (FormEvent open in Application.OpenForms.OfType<FormEvent>().ToList())
                        open.Dispose();
                }
            });
        }

        [Fact]
        public void FileList_DoubleClickOpensAFileWhosePathHasSpaces()
        {
            // The attached file is a script that leaves a mark when it is opened (run).
            string dir = Path.Combine(Path.GetTempPath(), "Selmezo files " + Guid.NewGuid().ToString("N"));
            // Both the folder and the file name contain spaces, so opening the file works only if
            // the path reaches the opener as a single argument.
            Directory.CreateDirectory(dir);
            string mark = Path.Combine(dir, "opened");
            string file = Path.Combine(dir, "open me.sh");
            // When the script runs it creates the mark file. chmod makes it executable, and the
            // test waits for chmod to finish before it continues, which needs sh and chmod to be
            // on the machine.
            File.WriteAllText(file, "#!/bin/sh\ntouch \"" + mark + "\"\n");
            System.Diagnostics.Process.Start("chmod", "+x \"" + file + "\"").WaitForExit();
            using (ControlFileList files = new ControlFileList())
            {
                files.Filenames = new List<string> { file };
                UltraListView view = Field<UltraListView>(files, "ultraListViewFiles");
                // The double-click handler is called directly with event arguments for the only
                // item in the list.
                Call(files, "ultraListViewFiles_ItemDoubleClick", view, new ItemDoubleClickEventArgs(view.Items[0]));
            }
            // Opening the file starts a separate process, so the test polls for the mark for up to
            // about 3 seconds.
            Pump(() => File.Exists(mark));
            Assert.True(File.Exists(mark));
        }
    }
}
