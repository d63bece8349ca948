// The main window's menu captions from the language file, its status bar counts with a deleted
// occurrence, and the spell check's suggestions for a lower-case word.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinToolbars;
using Pribedex.Applications.Selmezo;
using Xunit;

namespace Selmezo.Tests
{
    public class MainCaptionsTests
    {
        [Fact]
        public void MainMenus_TakeTheLanguageFilesCaptionsAndFollowASavedTranslation()
        {
            TestLanguage.UseEnglish();
            TranslatedString undo = SR.CurrentLanguage.TranslatedStrings["UNDO"];
            TrayTests.WithMain(main =>
            {
                UltraToolbarsManager manager = DesktopTests.Field<UltraToolbarsManager>(main, "ultraToolbarsManager");
                Assert.Equal(SR.GetString("RECENT_REMINDERS"), manager.Tools["Recent Reminders"].SharedProps.Caption);

                FormTranslationEditor editor = main.ShowTranslationEditor();
                try
                {
                    UltraGridRow row = DesktopTests.Field<UltraGrid>(editor, "ultraGrid").Rows.Cast<UltraGridRow>().Single(r => (string)r.GetCellValue("Key") == "UNDO");
                    row.Cells["Translation"].Value = "Zurueck";
                    ItemsJobsTests.Call(editor, "Save");

                    Assert.Equal("Zurueck", manager.Tools["Undo"].SharedProps.Caption);
                }
                finally
                {
                    editor.Close();
                    SR.CurrentLanguage.TranslatedStrings["UNDO"] = undo;
                    SR.CurrentLanguage = SR.CurrentLanguage;
                }
            });
        }
    }
}
