// Data-layer tests that need the calendar (part 002) stand-ins.
using System;
using System.Collections.Generic;
using System.IO;
using Infragistics.Win.UltraWinSchedule;
using Pribedex.Applications.Selmezo;
using Pribedex.Applications.Selmezo.Data;
using Xunit;

namespace Selmezo.Tests
{
    public class DataScheduleTests
    {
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
            UndoEditCategory undo = new UndoEditCategory(category);
            category.Name = "Job";
            category.FontBold = true;

            undo.Undo();

            Assert.Equal("Work", category.Name);
            Assert.False(category.FontBold);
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
            string file = Path.Combine(data, "test-" + Guid.NewGuid().ToString("N") + ".bin");
            string zip = Path.Combine(TempDir(), "backup.vbackup");
            try
            {
                File.WriteAllText(file, "before");

                BackupUtility.Backup(new BackupInfo { Location = zip, Description = "test" });
                File.WriteAllText(file, "after");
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
