using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinSchedule;
using Pribedex.Applications.Selmezo;
using Pribedex.Applications.Selmezo.GUI_Layer.Controls;
using Xunit;

namespace Selmezo.Tests
{
    /// <summary>
    /// A formatted text opened and saved again comes back as it was: no empty line is added after its
    /// last paragraph, and its text gets no background colour that was not chosen.
    /// </summary>
    public partial class ItemsEditorsTests
    {
        [Fact]
        public void NoteList_TextTypedAtTheEndOfAReopenedNoteJoinsItsLastLine()
        {
            ListsNoteTextTests.WithNoteList((main, list, timer) =>
            {
                // Each note editor that shows gets the keys: Ctrl+End, then the text; then it is closed.
                string typed = "Note line one";
                timer.Tick += delegate
                {
                    Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Controls.OfType<ControlNoteEditor>().Any());
                    if (form == null)
                        return;
                    RichTextBox box = NoteBox(form);
                    box.Select(box.TextLength, 0);
                    box.SelectedText = typed;
                    form.Close();
                };
                timer.Start();
                ListsTests.ClickTool(list, "New Note");
                Appointment note = main.GetAllNotes().Single(n => n.Description == "Note line one");

                typed = " more";
                SearchTests.FireDoubleClickRow(Field<UltraGrid>(list, "ultraGridNotes"), ListsNoteTextTests.RowOfNote(list, note));
                Assert.True(TestWait.Until(() => note.Description != "Note line one", 5));
                timer.Stop();

                Assert.Equal("Note line one more", note.Description);
                main.CalendarInfo.Appointments.Remove(note);
            });
        }

        [Fact]
        public void EventDescription_OpenedAndSavedWithNoChangeIsStoredAsItWas()
        {
            // Ctrl+End in the description, then Save.
            Assert.Equal("<p>Line one</p>", DescriptionSaved("<p>Line one</p>", box => box.Select(box.TextLength, 0)));
        }

        [Fact]
        public void EventDescription_TypedTextIsStoredWithNoBackgroundColour()
        {
            string saved = DescriptionSaved(null, box => box.SelectedText = "Line one");
            Assert.Contains("Line one", saved);
            Assert.DoesNotContain("background-color", saved);
        }

        /// <summary>The description an event's editor saves after an edit of its box, the event holding a stored description.</summary>
        private static string DescriptionSaved(string stored, Action<RichTextBox> edit)
        {
            string saved = null;
            WithMainForm(main =>
            {
                Appointment appointment = main.CreateNewEvent(main.CreateNewCalendar("Rounds", string.Empty, false, true, false));
                main.CalendarInfo.Appointments.Add(appointment);
                if (stored != null)
                    Utilities.GetEventData(appointment).Description = stored;
                using (FormEvent editor = new FormEvent(main, appointment, true, ""))
                {
                    editor.Show();
                    edit(DescriptionBox(editor));
                    Task<bool> save = (Task<bool>)Call(editor, "Save");
                    Pump(() => save.IsCompleted);
                }
                saved = Utilities.GetEventData(appointment).Description;
            });
            return saved;
        }

        private static RichTextBox NoteBox(Form form)
        {
            ControlFormattedTextEditor text = Field<ControlFormattedTextEditor>(form.Controls.OfType<ControlNoteEditor>().Single(), "controlFormattedTextEditor");
            return Field<SpiceLogic.WinHTMLEditor.WinForm.WinFormHtmlEditor>(text, "winFormHtmlEditor").Controls.OfType<RichTextBox>().Single();
        }

        /// <summary>The description's box of a shown event editor, once the box has its window and the description is in it.</summary>
        private static RichTextBox DescriptionBox(FormEvent editor)
        {
            object formatted = Field<object>(Field<object>(editor, "controlTextEditorDescription"), "controlFormattedTextEditor");
            RichTextBox box = Field<SpiceLogic.WinHTMLEditor.WinForm.WinFormHtmlEditor>(formatted, "winFormHtmlEditor").Controls.OfType<RichTextBox>().Single();
            Pump(() => box.IsHandleCreated);
            Application.DoEvents();
            return box;
        }
    }
}
