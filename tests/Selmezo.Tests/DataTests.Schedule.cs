// Data-layer tests that need the calendar stand-ins (stubs/Infragistics/Win/UltraWinSchedule/).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Infragistics.Win.UltraWinSchedule;
using Pribedex.Applications.Selmezo;
using Pribedex.Applications.Selmezo.Data;
using Xunit;

namespace Selmezo.Tests
{
    public class DataScheduleTests
    {
        /// <summary>
        /// Each call makes a fresh, uniquely named folder under the system temp path, so tests
        /// never share files, and returns its path; nothing here deletes it.
        /// </summary>
        private static string TempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "SelmezoDataTests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public void UndoPutsBackAnEditedCategory()
        {
            Category category = new Category { Name = "Work", FontBold = false };
            // The undo is built before the edits, so it holds the category as it was then; the
            // assertions expect both Name and FontBold to return to that state.
            UndoEditCategory undo = new UndoEditCategory(category);
            category.Name = "Job";
            category.FontBold = true;

            undo.Undo();

            Assert.Equal("Work", category.Name);
            Assert.False(category.FontBold);
        }

        [Fact]
        public void ServiceCalendarIsMatchedToItsLocalCopyAndItsDirection()
        {
            UltraCalendarInfo info = new UltraCalendarInfo();
            // Utilities.CalendarInfo is static, shared state; GetLocalCalendar is expected to
            // search the owners of this instance, so it is set before any owner is added or looked
            // up.
            Utilities.CalendarInfo = info;
            Owner plain = info.Owners.Add("plain", "Plain");
            // This owner's calendar data has no GoogleSync settings, which is what makes
            // IsGoogleCalendar false for it below.
            plain.Tag = new SerializableCalendarData(new CalendarData { CalendarID = "plain" });
            Owner linked = info.Owners.Add("linked", "Linked");
            CalendarData data = new CalendarData { CalendarID = "linked" };
            // The direction comes through StringToSyncDir from the one-way-from-service constant;
            // that direction is what the read-only check below is expected to report as true for
            // this owner.
            data.GoogleSync = new GoogleSyncSettings { CalendarAddress = "team@group.example", SyncDirection = GoogleCalendar.StringToSyncDir(GoogleCalendar.ONE_WAY_FROM_GOOGLE) };
            linked.Tag = new SerializableCalendarData(data);

            // The list entry's Id is matched against the CalendarAddress in an owner's sync
            // settings; an Id that no owner carries gives null.
            Assert.Same(linked, GoogleCalendar.GetLocalCalendar(new Google.Apis.Calendar.v3.Data.CalendarListEntry { Id = "team@group.example" }));
            Assert.Null(GoogleCalendar.GetLocalCalendar(new Google.Apis.Calendar.v3.Data.CalendarListEntry { Id = "other@group.example" }));
            Assert.True(GoogleCalendar.IsGoogleCalendar(linked));
            Assert.False(GoogleCalendar.IsGoogleCalendar(plain));
            Assert.True(GoogleCalendar.IsCalendarReadOnly(linked));
            // For a service list entry the answer comes from AccessRole: "reader" counts as
            // read-only, "writer" does not.
            Assert.True(GoogleCalendar.IsCalendarReadOnly(new Google.Apis.Calendar.v3.Data.CalendarListEntry { AccessRole = "reader" }));
            Assert.False(GoogleCalendar.IsCalendarReadOnly(new Google.Apis.Calendar.v3.Data.CalendarListEntry { AccessRole = "writer" }));
            Assert.Equal(GoogleSyncSettings.SyncDirectionType.ShareToGoogle, GoogleCalendar.StringToSyncDir(GoogleCalendar.ONE_WAY_TO_GOOGLE));
            // A string that is neither one-way constant, "2-way" here, maps to TwoWay.
            Assert.Equal(GoogleSyncSettings.SyncDirectionType.TwoWay, GoogleCalendar.StringToSyncDir("2-way"));
        }

        [Fact]
        public void CalendarServiceIsNotReachedWithoutASignIn()
        {
            // Clearing any stored sign-in first keeps the result independent of which tests ran
            // before.
            GoogleCalendar.ResetAuthentication();

            // GetAwaiter().GetResult() runs the async call to completion on this thread and
            // rethrows its exception without an AggregateException wrapper; ThrowsAny accepts any
            // exception type.
            Assert.ThrowsAny<Exception>(() => GoogleCalendar.GetCalendarListAsync().GetAwaiter().GetResult());
        }

        [Fact]
        public void LastSyncIsShownOnlyAfterASync()
        {
            // LastSyncTicks of -1 counts as never synced, so GetLastGoogleSyncLocal returns false.
            GoogleSyncSettings settings = new GoogleSyncSettings { LastSyncTicks = -1 };
            DateTime time;
            Assert.False(Utilities.GetLastGoogleSyncLocal(settings, out time));

            // The stored ticks are read as UTC: 05:06:07 UTC must come back as the same instant in
            // local time, whatever the machine's time zone.
            DateTime synced = new DateTime(2030, 3, 4, 5, 6, 7, DateTimeKind.Utc);
            settings.LastSyncTicks = synced.Ticks;
            Assert.True(Utilities.GetLastGoogleSyncLocal(settings, out time));
            Assert.Equal(synced.ToLocalTime(), time);
        }

        [Fact]
        public void BackupWindowWritesTheBackupItIsGiven()
        {
            // ProgramSettings is pointed at a file in a fresh temp folder, and the data folder it
            // derives is created so the backup has a folder to read.
            ProgramSettings.SetSettingsFile(Path.Combine(TempDir(), "ProgramSettings.xml"));
            Directory.CreateDirectory(ProgramSettings.SaveDataLocation);
            Utilities.MainForm = new FormMain();
            string zip = Path.Combine(TempDir(), "manual.vbackup");
            using (FormBackup form = new FormBackup())
            {
                System.Windows.Forms.TextBox[] boxes = new System.Windows.Forms.TextBox[2];
                // CopyTo fills the array in the order the text boxes appear in Controls: the first
                // is taken as the backup file and the second as its description, and it throws if
                // the form holds more than two.
                form.Controls.OfType<System.Windows.Forms.TextBox>().ToList().CopyTo(boxes);
                boxes[0].Text = zip;
                boxes[1].Text = "before the update";
                form.Show();
                // The dialog must offer a Browse button; clicking its AcceptButton next is what
                // writes the backup and sets DialogResult to OK.
                Assert.Contains(form.Controls.OfType<System.Windows.Forms.Button>(), b => b.Text == "Browse...");
                ((System.Windows.Forms.Button)form.AcceptButton).PerformClick();

                Assert.Equal(System.Windows.Forms.DialogResult.OK, form.DialogResult);
            }

            Assert.True(File.Exists(zip));
            // BackupUtility.BackupList is shared static state; the new backup is expected at index
            // 0, ahead of any made earlier.
            Assert.Equal(zip, BackupUtility.BackupList.Backups[0].Location);
            Assert.Equal("before the update", BackupUtility.BackupList.Backups[0].Description);
        }

        [Fact]
        public void BackupIsRestored()
        {
            // The portable program keeps its data in a Data folder beside the executable.
            ProgramSettings.SetSettingsFile(Path.Combine(TempDir(), "ProgramSettings.xml"));
            string data = ProgramSettings.SaveDataLocation;
            Directory.CreateDirectory(data);
            Utilities.CalendarInfo = new UltraCalendarInfo();
            Utilities.MainForm = new FormMain();
            // A unique file name keeps this test's marker file apart from other data in the
            // folder; the finally block deletes it.
            string file = Path.Combine(data, "test-" + Guid.NewGuid().ToString("N") + ".bin");
            string zip = Path.Combine(TempDir(), "backup.vbackup");
            try
            {
                File.WriteAllText(file, "before");

                // The order matters: the backup captures "before", and the overwrite with "after"
                // proves that Restore really replaces the file.
                BackupUtility.Backup(new BackupInfo { Location = zip, Description = "test" });
                File.WriteAllText(file, "after");
                // Restore returns true on success and is expected to leave the restored zip
                // recorded first in BackupList.
                Assert.True(BackupUtility.Restore(zip));

                Assert.Equal("before", File.ReadAllText(file));
                Assert.Equal(zip, BackupUtility.BackupList.Backups[0].Location);
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
