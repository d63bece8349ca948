// The description editor on a long first paragraph that wraps: with the caret on its wrapped line, the editor's toolbar
// still shows the paragraph's formatting (reading it once failed there and stopped the editor taking keys).
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Pribedex.Applications.Selmezo;
using Xunit;

namespace Selmezo.Tests
{
    public class EditorWrapTests
    {
        [Fact]
        public void CaretOnTheWrappedLineOfACentredFirstParagraph_TheToolbarShowsItCentred()
        {
            bool wasSilent = ErrorHandler.Silent;
            ErrorHandler.Silent = true;
            try
            {
                using (Form host = new Form { Width = 300 })
                {
                    ControlFormattedTextEditor text = new ControlFormattedTextEditor { Dock = DockStyle.Fill };
                    host.Controls.Add(text);
                    host.Show();
                    SpiceLogic.WinHTMLEditor.WinForm.WinFormHtmlEditor html = TrayTests.Field<SpiceLogic.WinHTMLEditor.WinForm.WinFormHtmlEditor>(text, "winFormHtmlEditor");
                    html.BodyHtml = "<p style=\"text-align:center\">" + string.Concat(Enumerable.Repeat("a long line of words ", 12)) + "</p>";
                    Application.DoEvents();
                    RichTextBox box = ViewsTests.FindAll<RichTextBox>(html).Single();
                    box.Select(box.Text.TrimEnd().Length, 0);
                    Application.DoEvents();

                    Assert.True(TrayTests.Field<StateButtonTool>(text, "m_alignCenterTool").Checked);
                }
            }
            finally
            {
                ErrorHandler.Silent = wasSilent;
            }
        }
    }
}
