using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Pribedex.Applications.Selmezo;
using Xunit;

namespace Selmezo.Tests
{
    /// <summary>The words added to the spelling dictionary or ignored with Ignore all, known in the checks after it.</summary>
    public partial class ItemsJobsTests
    {
        [Fact]
        public void EventEditor_SpellCheckKnowsTheWordsAddedOrIgnoredInAnEarlierCheck()
        {
            ProgramSettings.DictionaryFile = "";
            ItemsEditorsTests.WithDescription((editor, formatted, html) =>
            {
                html.BodyHtml = "<p>Zorblat met Quixbee at teh door</p>";
                object tool = Field<UltraToolbarsManager>(formatted, "ultraToolbarsManager").Tools["Run Spell Checker"];
                List<string> flagged = new List<string>();
                WithDialog<FormSpellChecker>(dialog =>
                {
                    flagged.Add(dialog.Context.CurrentWord);
                    Call(dialog, "ultraButtonAddToDictionary_Click", dialog, EventArgs.Empty);
                    Application.DoEvents();
                    flagged.Add(dialog.Context.CurrentWord);
                    Call(dialog, "ultraButtonIgnoreAll_Click", dialog, EventArgs.Empty);
                    Application.DoEvents();
                    dialog.Close(true);
                }, () => Call(tool, "OnClick"), editor);
                // The next check starts at the first word neither added nor ignored.
                WithDialog<FormSpellChecker>(dialog =>
                {
                    flagged.Add(dialog.Context.CurrentWord);
                    dialog.Close(true);
                }, () => Call(tool, "OnClick"), editor);
                Assert.Equal(new[] { "Zorblat", "Quixbee", "teh" }, flagged);
            });
        }
    }
}
