// Data-layer tests through Database, CalendarImportExport and Undo.cs. The shared-database test needs a
// MariaDB/MySQL server: SELMEZO_MYSQL_HOST/PORT/USER/PASSWORD (default localhost/3306/selmezo/selmezo),
// the user allowed to create the database SelmeZo (see .ci/run).
using System;
using System.Collections.Generic;
using System.IO;
using Infragistics.Win.UltraWinSchedule;
using Pribedex.Applications.Selmezo;
using Pribedex.Applications.Selmezo.Data;
using Pribedex.Utilities.Licensing;
using Xunit;

namespace Selmezo.Tests
{
    public class DataDatabaseTests
    {
        /// <summary>
        /// Returns a new empty folder under the system temp path with a random name, so tests never
        /// share files. The folders are not removed afterwards.
        /// </summary>
        private static string TempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "SelmezoDataTests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public void EventsExportedToICalendarAreImportedBack()
        {
            UltraCalendarInfo info = new UltraCalendarInfo();
            Utilities.CalendarInfo = info;
            Owner source = info.Owners.Add("source", "Source");
            // Both calendars carry calendar data with their id in the Tag, as calendars the
            // program creates do.
            source.Tag = new SerializableCalendarData(new CalendarData { CalendarID = "source" });
            Owner target = info.Owners.Add("target", "Target");
            target.Tag = new SerializableCalendarData(new CalendarData { CalendarID = "target" });
            DateTime start = new DateTime(2030, 5, 6, 9, 30, 0);
            Appointment meeting = new Appointment(start, start.AddHours(1), "Planning");
            meeting.Owner = source;
            meeting.Tag = new SerializableEventData(new EventData { UID = "meeting-1", Priority = 2 });
            info.Appointments.Add(meeting);
            string file = Path.Combine(TempDir(), "export.ics");

            // The event is written to an .ics file and read back into a different calendar, so the
            // test proves a round trip through the file.
            CalendarImportExport.ExportICalendarEvents(new[] { meeting }, file, true, true);
            List<Appointment> imported = new List<Appointment>();
            // The import is asynchronous, and Wait blocks until the imported events are in the
            // list.
            CalendarImportExport.ImportICalendar(info, target, imported, file, false, true, true, false, false, true, 0, true).Wait();

            Appointment copy = Assert.Single(imported);
            Assert.Equal(target, copy.Owner);
            Assert.Equal("Planning", copy.Subject);
            Assert.Equal(start, copy.StartDateTime);
            // Priority lives in the event data, so this check shows that the custom data survives
            // the file.
            Assert.Equal(2, Utilities.GetEventData(copy).Priority);
        }

        [Fact]
        public void UndoPutsBackAnEventPriorityAndRedoesItOnASecondUndo()
        {
            Utilities.MainForm = new FormMain();
            UltraCalendarInfo info = Utilities.CalendarInfo;
            Owner calendar = info.Owners.Add("cal", "Calendar");
            calendar.Tag = new SerializableCalendarData(new CalendarData { CalendarID = "cal" });
            Appointment meeting = new Appointment(new DateTime(2030, 1, 2, 9, 0, 0), new DateTime(2030, 1, 2, 10, 0, 0), "Meeting");
            meeting.Owner = calendar;
            meeting.Tag = new SerializableEventData(new EventData { UID = "m1", Priority = 2 });
            info.Appointments.Add(meeting);

            UndoPrioritize undo = new UndoPrioritize();
            // The undo step captures the priority before the edit, so it must run before the new
            // data is put in the Tag.
            undo.PrioritizeEvent(meeting);
            EventData edited = Utilities.GetEventData(meeting);
            edited.Priority = 5;
            // The edited data is wrapped in a new serializable object that replaces the Tag.
            meeting.Tag = new SerializableEventData(edited);

            undo.Undo();
            Assert.Equal(2, Utilities.GetEventData(meeting).Priority);
            // A second Undo on the same step swaps back to 5, so the step toggles between the
            // saved value and the current one.
            undo.Undo();
            Assert.Equal(5, Utilities.GetEventData(meeting).Priority);
        }

        /// <summary>
        /// Reads an environment variable, treats unset and empty alike, and falls back to the
        /// default.
        /// </summary>
        private static string Env(string name, string fallback)
        {
            string value = Environment.GetEnvironmentVariable(name);
            return string.IsNullOrEmpty(value) ? fallback : value;
        }

        [Fact]
        public void SharedDatabaseOnTheServerKeepsWhatIsWritten()
        {
            // Settings and data go to fresh temp folders, so the test neither reads nor overwrites
            // the files of a real installation.
            ProgramSettings.SetSettingsFile(Path.Combine(TempDir(), "ProgramSettings.xml"));
            ProgramSettings.SaveDataLocation = TempDir();
            Utilities.CalendarInfo = new UltraCalendarInfo();
            Utilities.MainForm = new FormMain();
            Utilities.LicenseUtil = new LicenseUtil(1) { SystemKey = "test-system-key" };
            ProgramSettings.DatabaseServerName = Env("SELMEZO_MYSQL_HOST", "localhost");
            ProgramSettings.DatabaseServerPort = uint.Parse(Env("SELMEZO_MYSQL_PORT", "3306"));
            ProgramSettings.DatabaseUsername = Env("SELMEZO_MYSQL_USER", "selmezo");
            // The password is encrypted with the same system key given to the licence util, so the
            // program can decrypt it again.
            ProgramSettings.DatabaseEncryptedPassword = Encryption.EncryptDecrypt(Env("SELMEZO_MYSQL_PASSWORD", "selmezo"), "test-system-key", true);
            // A unique user id keeps repeated runs from colliding on a shared server.
            string userId = "user-" + Guid.NewGuid().ToString("N");

            // Reconnect reports failure as false, and its connection error becomes the assertion
            // message.
            Assert.True(Database.Instance.Reconnect(), Database.Instance.ConnectionError);
            Database.Instance.InsertRemoteUser(userId, "Ann Tester");

            Assert.Contains(Database.Instance.GetAllUsers(), u => u.UserId == userId && u.Name == "Ann Tester");

            // A category goes to the server on the next poll; only changes made from now on are pulled back.
            ProgramSettings.DatabaseLastTransaction = Convert.ToInt64(Scalar("SELECT IFNULL(MAX(TransactionId), 0) FROM Transactions", null));
            string name = "Cat " + Guid.NewGuid().ToString("N");
            Category category = Utilities.MainForm.Categories.AddCategory(name);
            Database.Instance.UpdateRemoteCategories();
            string uid = category.UID;
            Assert.False(string.IsNullOrEmpty(uid));
            DateTime until = DateTime.Now.AddSeconds(60);
            object remoteId = null;
            // The category is sent asynchronously, so the loop pumps Windows messages and polls
            // the server every 100 ms for up to 60 seconds.
            while (remoteId == null && DateTime.Now < until)
            {
                System.Windows.Forms.Application.DoEvents();
                System.Threading.Thread.Sleep(100);
                remoteId = Scalar("SELECT CategoryId FROM Categories WHERE CategoryName = @name", name);
            }
            // The server row must hold the same id that the category got locally.
            Assert.Equal(uid, remoteId);

            // A category that lost its id takes the one the server holds for its name.
            category.UID = "";
            Database.Instance.UpdateRemoteCategories();
            // With its id cleared, the category takes the id stored on the server under the same
            // name.
            Assert.Equal(uid, category.UID);

            // Changes not yet sent are kept in a file beside the data when the program stops.
            Database.Instance.Shutdown();
            TransactionDataList pending;
            // Shutdown writes unsent transactions to PendingSync.bin in the data folder, and they
            // are read back here with protobuf.
            using (FileStream stream = File.OpenRead(Path.Combine(ProgramSettings.SaveDataLocation, "PendingSync.bin")))
            {
                pending = ProtoBuf.Serializer.Deserialize<TransactionDataList>(stream);
            }
            // At least one pending transaction must be the category update carrying its id.
            Assert.Contains(pending.Transactions, t => t.ItemId == uid && t.TransactionType == TransactionType.UpdateCategory);
        }

        private static object Scalar(string sql, string name)
        {
            MySql.Data.MySqlClient.MySqlConnectionStringBuilder builder = new MySql.Data.MySqlClient.MySqlConnectionStringBuilder
            {
                Server = Env("SELMEZO_MYSQL_HOST", "localhost"),
                Port = uint.Parse(Env("SELMEZO_MYSQL_PORT", "3306")),
                UserID = Env("SELMEZO_MYSQL_USER", "selmezo"),
                Password = Env("SELMEZO_MYSQL_PASSWORD", "selmezo"),
                Database = "SelmeZo",
            };
            using (MySql.Data.MySqlClient.MySqlConnection connection = new MySql.Data.MySqlClient.MySqlConnection(builder.ConnectionString))
            using (MySql.Data.MySqlClient.MySqlCommand command = connection.CreateCommand())
            {
                connection.Open();
                command.CommandText = sql;
                command.Parameters.AddWithValue("@name", name);
                object value = command.ExecuteScalar();
                return value is DBNull ? null : value;
            }
        }
    }
}
