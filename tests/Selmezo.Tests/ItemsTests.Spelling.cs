using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using Pribedex.Applications.Selmezo;
using Xunit;

namespace Selmezo.Tests
{
    /// <summary>The description's spell check as a new user runs it: no dictionary chosen.</summary>
    public partial class ItemsJobsTests
    {
        [Fact]
        public void EventEditor_SpellCheckWithNoDictionaryChosenFlagsMisspeltWordsOneAfterAnother()
        {
            // No dictionary chosen on the Language screen (the built-in English one).
            ProgramSettings.DictionaryFile = "";
            ItemsEditorsTests.WithDescription((editor, formatted, html) =>
            {
                html.BodyHtml = "<p>Bring teh insurence card</p>";
                string first = null, next = null;
                bool buttonsEnabled = false;
                WithDialog<FormSpellChecker>(dialog =>
                {
                    first = dialog.Context.CurrentWord;
                    Field<UltraTextEditor>(dialog, "ultraTextEditorChangeTo").Text = "the";
                    Call(dialog, "ultraButtonChange_Click", dialog, EventArgs.Empty);
                    Application.DoEvents();
                    next = dialog.Context == null ? null : dialog.Context.CurrentWord;
                    buttonsEnabled = Field<Control>(dialog, "ultraButtonIgnoreOnce").Enabled && Field<Control>(dialog, "ultraButtonChange").Enabled;
                    dialog.Close(true);
                }, () => Call(Field<UltraToolbarsManager>(formatted, "ultraToolbarsManager").Tools["Run Spell Checker"], "OnClick"), editor);
                Assert.Equal("teh", first);
                Assert.Equal("insurence", next);
                Assert.True(buttonsEnabled, "The dialog's buttons stay disabled after Change");
            });
        }
    }
}
