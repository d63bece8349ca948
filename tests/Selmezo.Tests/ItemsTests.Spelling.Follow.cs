using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Pribedex.Applications.Selmezo;
using Xunit;

namespace Selmezo.Tests
{
    /// <summary>The spell check's suggestions for a misspelt word, as the description's spell check shows them.</summary>
    public partial class ItemsJobsTests
    {
        [Fact]
        public void EventEditor_SpellCheckSuggestsTheWordWithTwoNeighbouringLettersSwapped()
        {
            ProgramSettings.DictionaryFile = "";
            ItemsEditorsTests.WithDescription((editor, formatted, html) =>
            {
                html.BodyHtml = "<p>teh</p>";
                string word = null;
                System.Collections.Generic.List<string> suggestions = null;
                WithDialog<FormSpellChecker>(dialog =>
                {
                    word = dialog.Context.CurrentWord;
                    suggestions = new System.Collections.Generic.List<string>(dialog.Context.Suggestions);
                    dialog.Close(true);
                }, () => Call(Field<UltraToolbarsManager>(formatted, "ultraToolbarsManager").Tools["Run Spell Checker"], "OnClick"), editor);
                Assert.Equal("teh", word);
                Assert.Contains("the", suggestions);
            });
        }
    }
}
