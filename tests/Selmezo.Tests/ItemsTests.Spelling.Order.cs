using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using Pribedex.Applications.Selmezo;
using Xunit;

namespace Selmezo.Tests
{
    /// <summary>The order and case of the spell check's suggestions: the one the dialog pre-fills is what Change writes.</summary>
    public partial class ItemsJobsTests
    {
        [Fact]
        public void EventEditor_SpellCheckPreFillsTheNearestWordInTheCaseOfTheWordItReplaces()
        {
            ProgramSettings.DictionaryFile = "";
            ItemsEditorsTests.WithDescription((editor, formatted, html) =>
            {
                html.BodyHtml = "<p>Teh brwon fox met john in paris.</p>";
                List<string> preFilled = new List<string>();
                WithDialog<FormSpellChecker>(dialog =>
                {
                    // Change each flagged word to what the dialog offers first.
                    for (int i = 0; i < 5 && dialog.Visible && dialog.Context != null; i++)
                    {
                        preFilled.Add(dialog.Context.CurrentWord + " > " + Field<UltraTextEditor>(dialog, "ultraTextEditorChangeTo").Text);
                        Call(dialog, "ultraButtonChange_Click", dialog, EventArgs.Empty);
                        Application.DoEvents();
                    }
                }, () => Call(Field<UltraToolbarsManager>(formatted, "ultraToolbarsManager").Tools["Run Spell Checker"], "OnClick"), editor);
                Assert.Equal(new[] { "Teh > The", "brwon > brown", "paris > Paris" }, preFilled);
                Assert.Contains("The brown fox met john in Paris.", html.BodyHtml);
            });
        }
    }
}
