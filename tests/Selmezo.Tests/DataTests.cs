/*
 * Tests the calendar program's data layer. It covers round trips for events, calendars and pending
 * transactions, and conversion of an older calendar format. It also covers password encryption,
 * the licence contract check, the location list with its rename event and file, the undo stack and
 * palette colour matching. File-based tests get a fresh folder from TempFile, so they share no
 * files. The undo test swaps the shared Utilities.MainForm and puts the earlier value back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using Pribedex.Applications.Selmezo;
using Pribedex.Applications.Selmezo.Data;
using Pribedex.Utilities.Licensing;
using Xunit;

namespace Selmezo.Tests
{
    public class DataTests
    {
        /// <summary>
        /// A GUID-named folder per call keeps each test's file apart from other runs and tests; the
        /// folder is not removed afterwards.
        /// </summary>
        private static string TempFile(string name)
        {
            string dir = Path.Combine(Path.GetTempPath(), "SelmezoDataTests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return Path.Combine(dir, name);
        }

        [Fact]
        public void EventDataInAnAppointmentTagSurvivesSavingTheCalendar()
        {
            EventData data = new EventData { UID = "e1", Description = "<b>Dentist</b>", DescriptionIsHTML = true, Priority = 3 };
            data.Categories.Add("Health");
            data.Reminder.Popup = new PopupReminderSettings { ShowReminderWhen = "15 minutes" };
            data.Reminder.Popup.Status.Add(new ReminderStatus { UserName = "ann", Dismissed = true });
            data.ItemLinks = new ItemLinkData();
            data.ItemLinks.ContactIds.Add("c7");

            BinaryFormatter formatter = new BinaryFormatter();
            MemoryStream stream = new MemoryStream();
            // The event goes through its binary-serializable wrapper, and the wrapper read back
            // exposes the rebuilt event as Data.
            formatter.Serialize(stream, new SerializableEventData(data));
            stream.Position = 0;
            EventData read = ((SerializableEventData)formatter.Deserialize(stream)).Data;

            Assert.Equal("e1", read.UID);
            Assert.True(read.DescriptionIsHTML);
            Assert.Equal(3, read.Priority);
            Assert.Equal(new List<string> { "Health" }, read.Categories);
            Assert.Equal("15 minutes", read.Reminder.Popup.ShowReminderWhen);
            Assert.True(read.Reminder.Popup.Status[0].Dismissed);
            // Only a popup reminder was set, so the email reminder comes back null rather than as
            // an empty object.
            Assert.Null(read.Reminder.Email);
            Assert.Equal("c7", read.ItemLinks.ContactIds[0]);
        }

        [Fact]
        public void CalendarDataKeepsDefaultsThatAreNotZero()
        {
            CalendarData data = new CalendarData { CalendarID = "cal", Visible = false };
            data.EventDefaults.ShowConflictWarningLabel = false;

            // DeepClone round-trips through the protobuf format. Visible and
            // ShowConflictWarningLabel are set to false so the test checks that these values come
            // back as set. GroupName is never set and must come back as the value the type
            // supplies itself.
            CalendarData read = ProtoBuf.Serializer.DeepClone(data);

            Assert.False(read.Visible);
            Assert.False(read.EventDefaults.ShowConflictWarningLabel);
            Assert.Equal("My Calendars", read.GroupName);
        }

        [Fact]
        public void ConvertedCalendarKeepsConflictWarningChoicesWithoutARunProgram()
        {
            ExtendedCalendarData old = new ExtendedCalendarData { ShowConflictWarningLabel = false, ShowConflictWarningPopup = true };

            // One flag is false and the other true, so the test shows each is copied into
            // EventDefaults rather than left at a default.
            CalendarData converted = old.ConvertToCalendarData();

            Assert.False(converted.EventDefaults.ShowConflictWarningLabel);
            Assert.True(converted.EventDefaults.ShowConflictWarningPopup);
        }

        [Fact]
        public void PendingTransactionsAreSavedAndReadBackFromTheirFile()
        {
            TransactionDataList list = new TransactionDataList();
            list.Transactions.Add(new TransactionData { ItemId = "e1", TransactionType = TransactionType.EventModified });
            list.Transactions.Add(new TransactionData { ItemId = "c1", TransactionType = TransactionType.CalendarRemoved });
            string file = TempFile("pending.transactions");

            using (FileStream stream = File.Create(file))
            {
                ProtoBuf.Serializer.Serialize(stream, list);
            }
            TransactionDataList read;
            using (FileStream stream = File.OpenRead(file))
            {
                read = ProtoBuf.Serializer.Deserialize<TransactionDataList>(stream);
            }

            Assert.Equal(2, read.Transactions.Count);
            // Order is kept: the second entry read back is the CalendarRemoved one added second.
            Assert.Equal(TransactionType.CalendarRemoved, read.Transactions[1].TransactionType);
        }

        [Fact]
        public void EncryptedPasswordDecryptsOnlyWithItsKey()
        {
            // The same call encrypts with true and decrypts with false under the same key. A
            // different key gives text other than the original, and an empty input stays empty.
            string encrypted = Encryption.EncryptDecrypt("s3cret", "system-key", true);

            Assert.NotEqual("s3cret", encrypted);
            Assert.Equal("s3cret", Encryption.EncryptDecrypt(encrypted, "system-key", false));
            Assert.NotEqual("s3cret", Encryption.EncryptDecrypt(encrypted, "other-key", false));
            Assert.Equal("", Encryption.EncryptDecrypt("", "system-key", true));
        }

        [Fact]
        public void NoServiceContractIsAcceptedWithoutAKey()
        {
            LicenseUtil licence = new LicenseUtil(1);
            DateTime expiration = new DateTime(2000, 1, 1);

            // The contract is refused, and the ref expiration keeps the value it had on entry.
            Assert.False(licence.GetContractExpiration("ANY-CONTRACT", ref expiration));
            Assert.Equal(new DateTime(2000, 1, 1), expiration);
        }

        [Fact]
        public void LocationsAreRenamedSavedAndLoaded()
        {
            string file = TempFile("locations.dat");
            EventLocations locations = new EventLocations { FileName = file };
            List<string> renamed = new List<string>();
            locations.LocationRenamedEvent += (s, e) => renamed.Add(e.OldName + ">" + e.NewName);
            EventLocation office = new EventLocation { Name = "Office" };
            office.Appearance.BackColorArgb1 = -16776961;
            locations.AddLocation(office);
            // This name differs from Office only in case; the single location after loading shows
            // it does not become a second entry.
            locations.AddLocation(new EventLocation { Name = "office" });

            // Renaming raises LocationRenamedEvent with the old and new names. The list loaded
            // from FileName afterwards holds the renamed location, so the rename reached the file.
            Assert.True(locations.RenameLocation("Office", "Head office"));
            EventLocations loaded = new EventLocations();
            Assert.True(loaded.Load(file));

            Assert.Equal(new List<string> { "Office>Head office" }, renamed);
            Assert.Single(loaded.LocationValues);
            // The lookup ignores case, and the loaded location keeps the original's UID.
            EventLocation read = loaded.GetLocation("head OFFICE");
            Assert.Equal(office.UID, read.UID);
            Assert.Equal(255, read.BackColorB);
        }

        /// <summary>
        /// Captures the value under key when constructed, that is when it is handed to BeginEdit,
        /// and Undo writes that captured value back.
        /// </summary>
        private class RecordingUndo : UndoOperation
        {
            private readonly Dictionary<string, string> m_values;
            private readonly string m_key;
            private readonly string m_before;

            public RecordingUndo(Dictionary<string, string> values, string key) : base("EDIT")
            {
                m_values = values;
                m_key = key;
                m_before = values[key];
            }

            public override void Undo()
            {
                m_values[m_key] = m_before;
            }
        }

        [Fact]
        public void UndoStackRevertsTheLastFinishedEdit()
        {
            // The half-built main window below must not outlive the test: later tests dispose their
            // windows against Utilities.MainForm.
            FormMain previous = Utilities.MainForm;
            // The first edit runs with no main window set.
            Utilities.MainForm = null;
            UndoStack stack = new UndoStack();
            Dictionary<string, string> item = new Dictionary<string, string> { { "Title", "Lunch" } };
            int changes = 0;
            stack.EnableUndoChanged += (s, e) => changes++;

            stack.BeginEdit(new RecordingUndo(item, "Title"));
            item["Title"] = "Dinner";
            // A cancelled edit leaves nothing to undo and does not revert the change made during
            // it, so Dinner stays.
            stack.CancelEdit();
            Assert.False(stack.UndoEnabled);

            // The main window's constructor builds its menus and views; the undo stack only
            // asks it whether it is closing, so an instance without them is enough here.
            Utilities.MainForm = (FormMain)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(FormMain));
            stack.BeginEdit(new RecordingUndo(item, "Title"));
            item["Title"] = "Brunch";
            // The second edit captured Dinner, and EndEdit makes it undoable under the operation
            // name given to its constructor.
            stack.EndEdit();
            Assert.True(stack.UndoEnabled);
            Assert.Equal("EDIT", stack.UndoInfo.Operation);

            stack.Undo();

            // The earlier main window is put back before the assertions, so a failing check does
            // not leave the uninitialized window in place.
            Utilities.MainForm = previous;
            Assert.Equal("Dinner", item["Title"]);
            Assert.False(stack.UndoEnabled);
            // UndoEnabled changed twice, to true after EndEdit and back to false after Undo,
            // matching the two events counted.
            Assert.Equal(2, changes);
        }

        [Fact]
        public void CalendarColourIsMatchedToTheNearestPaletteColour()
        {
            bool exact = false;
            Assert.Equal("3", GoogleColorTable.GetCalendarColorId(System.Drawing.ColorTranslator.FromHtml("#f83a22"), ref exact));
            // An exact palette colour returns its id and sets exact.
            Assert.True(exact);

            exact = false;
            Assert.Equal("3", GoogleColorTable.GetCalendarColorId(System.Drawing.ColorTranslator.FromHtml("#f53a25"), ref exact));
            // A nearby colour maps to the same nearest id but leaves exact false; exact is reset
            // before each call because it is passed by ref.
            Assert.False(exact);
        }
    }
}
