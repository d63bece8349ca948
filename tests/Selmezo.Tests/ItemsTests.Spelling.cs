/*
 * Tests the description editor's spell check with no dictionary file set, run from the formatted
 * editor's Run Spell Checker toolbar tool. In each editor test, the callback passed to WithDialog
 * reads the spell check dialog's Context and its fields, and can press its buttons by calling
 * their click handlers by name. Values are copied out of that callback and asserted only after
 * WithDialog returns. The last test builds a FormSpellChecker directly and sets its Context from a
 * replace handler, before the Change click handler returns.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using Pribedex.Applications.Selmezo;
using SpiceLogic.HtmlEditorControl.FrameworkExtensions.SpellCheck;
using Xunit;

namespace Selmezo.Tests
{
    /// <summary>The description's spell check as a new user runs it: no dictionary chosen (the built-in English one).</summary>
    public partial class ItemsJobsTests
    {
        [Fact]
        public void EventEditor_SpellCheckWithNoDictionaryChosenFlagsMisspeltWordsOneAfterAnother()
        {
            // No dictionary chosen on the Language screen (the built-in English one).
            ProgramSettings.DictionaryFile = "";
            ItemsEditorsTests.WithDescription((editor, formatted, html) =>
            {
                // The text holds two misspellings in order, so the check should stop at "teh"
                // first and at "insurence" after Change.
                html.BodyHtml = "<p>Bring teh insurence card</p>";
                string first = null, next = null;
                bool buttonsEnabled = false;
                WithDialog<FormSpellChecker>(dialog =>
                {
                    first = dialog.Context.CurrentWord;
                    // The Change to box is filled by hand, so the handler has a replacement to
                    // write whatever the dialog pre-filled.
                    Field<UltraTextEditor>(dialog, "ultraTextEditorChangeTo").Text = "the";
                    Call(dialog, "ultraButtonChange_Click", dialog, EventArgs.Empty);
                    // DoEvents runs pending window messages so the dialog's move to the next word
                    // is done before it is read.
                    Application.DoEvents();
                    // Context can be null once the check has nothing left, so it is guarded; a
                    // null here fails the assertion on "insurence" rather than throwing inside the
                    // dialog callback.
                    next = dialog.Context == null ? null : dialog.Context.CurrentWord;
                    buttonsEnabled = Field<Control>(dialog, "ultraButtonIgnoreOnce").Enabled && Field<Control>(dialog, "ultraButtonChange").Enabled;
                    dialog.Close(true);
                }, () => Call(Field<UltraToolbarsManager>(formatted, "ultraToolbarsManager").Tools["Run Spell Checker"], "OnClick"), editor);
                Assert.Equal("teh", first);
                Assert.Equal("insurence", next);
                Assert.True(buttonsEnabled, "The dialog's buttons stay disabled after Change");
            });
        }

        /// <summary>The spell check's suggestions for a misspelt word, as the description's spell check shows them.</summary>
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
                    // The suggestions are copied into a list while the dialog is still open,
                    // before Close.
                    suggestions = new System.Collections.Generic.List<string>(dialog.Context.Suggestions);
                    dialog.Close(true);
                }, () => Call(Field<UltraToolbarsManager>(formatted, "ultraToolbarsManager").Tools["Run Spell Checker"], "OnClick"), editor);
                Assert.Equal("teh", word);
                Assert.Contains("the", suggestions);
            });
        }

        /// <summary>The order and case of the spell check's suggestions: the one the dialog pre-fills is what Change writes.</summary>
        [Fact]
        public void EventEditor_SpellCheckPreFillsTheNearestWordInTheCaseOfTheWordItReplaces()
        {
            ProgramSettings.DictionaryFile = "";
            ItemsEditorsTests.WithDescription((editor, formatted, html) =>
            {
                // Expected trace: "Teh" is pre-filled "The" (capital kept), "brwon" becomes
                // "brown", "john" is not flagged, and "paris" becomes "Paris"; three changes end
                // the check.
                html.BodyHtml = "<p>Teh brwon fox met john in paris.</p>";
                List<string> preFilled = new List<string>();
                WithDialog<FormSpellChecker>(dialog =>
                {
                    // Change each flagged word to what the dialog offers first.
                    for (int i = 0; i < 5 && dialog.Visible && dialog.Context != null; i++)
                    {
                        // Each entry pairs the flagged word with what the Change to box holds,
                        // before Change applies it.
                        preFilled.Add(dialog.Context.CurrentWord + " > " + Field<UltraTextEditor>(dialog, "ultraTextEditorChangeTo").Text);
                        Call(dialog, "ultraButtonChange_Click", dialog, EventArgs.Empty);
                        Application.DoEvents();
                    }
                }, () => Call(Field<UltraToolbarsManager>(formatted, "ultraToolbarsManager").Tools["Run Spell Checker"], "OnClick"), editor);
                // Only three entries: the loop allows five, but it stops once the dialog hides or
                // its Context is null after the last change.
                Assert.Equal(new[] { "Teh > The", "brwon > brown", "paris > Paris" }, preFilled);
                Assert.Contains("The brown fox met john in Paris.", html.BodyHtml);
            });
        }

        /// <summary>The words added to the spelling dictionary or ignored with Ignore all, known in the checks after it.</summary>
        [Fact]
        public void EventEditor_SpellCheckKnowsTheWordsAddedOrIgnoredInAnEarlierCheck()
        {
            ProgramSettings.DictionaryFile = "";
            ItemsEditorsTests.WithDescription((editor, formatted, html) =>
            {
                // "Zorblat" is added to the dictionary and "Quixbee" is ignored with Ignore all,
                // so a second check should first flag "teh".
                html.BodyHtml = "<p>Zorblat met Quixbee at teh door</p>";
                // The same tool object starts both checks.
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
                // Two words from the first check, then "teh" as the first word of the second.
                Assert.Equal(new[] { "Zorblat", "Quixbee", "teh" }, flagged);
            });
        }

        /// <summary>Change and Change All with a handler that hands back the next word before it returns.</summary>
        [Theory]
        [InlineData("ultraButtonChange_Click")]
        [InlineData("ultraButtonChangeAll_Click")]
        public void SpellChecker_ChangeLeavesTheButtonsOnWhenTheNextWordComesAtOnce(string button)
        {
            using (FormSpellChecker dialog = new FormSpellChecker())
            {
                dialog.Show();
                dialog.DocumentText = "Bring teh insurence card";
                // Offset 6 is where "teh" starts in "Bring teh insurence card".
                dialog.Context = new SpellingContext("teh", 6, new[] { "the" });
                // "thee" differs from the suggestion "the", so the assertion on the replacement
                // shows the typed text is sent, not the suggestion.
                Field<UltraTextEditor>(dialog, "ultraTextEditorChangeTo").Text = "thee";
                string replacement = null;
                // The handler sets the next word's Context before the click handler returns.
                // Offset 11 is "insurence" in the changed text.
                EventHandler<ReplaceActionEventArgs> next = (s, a) =>
                {
                    replacement = a.ReplacementWord;
                    dialog.DocumentText = "Bring thee insurence card";
                    dialog.Context = new SpellingContext("insurence", 11, new[] { "insurance" });
                };
                dialog.ReplaceActionRequested += next;
                // One handler serves both events, so either theory case reaches it.
                dialog.ReplaceAllActionRequested += next;
                Call(dialog, button, dialog, EventArgs.Empty);
                Application.DoEvents();
                Assert.Equal("thee", replacement);
                Assert.True(Field<Control>(dialog, "ultraButtonIgnoreOnce").Enabled && Field<Control>(dialog, "ultraButtonChange").Enabled
                    && Field<Control>(dialog, "ultraListViewSuggestions").Enabled, "The dialog's controls stay disabled for the next word");
                // The Change to box is refilled from the new Context's first suggestion.
                Assert.Equal("insurance", Field<UltraTextEditor>(dialog, "ultraTextEditorChangeTo").Text);
            }
        }
    }
}
