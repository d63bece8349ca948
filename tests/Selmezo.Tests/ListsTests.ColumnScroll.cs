using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Pribedex.Applications.Selmezo;
using Xunit;

namespace Selmezo.Tests
{
    /// <summary>
    /// A list whose columns are wider than it scrolls them sideways, so the last column's right edge can be reached and
    /// dragged; the list's fit of its last column to its width comes back after a restart.
    /// </summary>
    public class ListsColumnScrollTests
    {
        private static readonly PropertyInfo WIDTH = typeof(UltraGridColumn).GetProperty("Width", BindingFlags.Instance | BindingFlags.NonPublic);

        public ListsColumnScrollTests()
        {
            TestLanguage.UseEnglish();
        }

        /// <summary>The bounds of the column's header as the grid shows it now.</summary>
        internal static Rectangle HeaderRect(UltraGrid grid, string key)
        {
            grid.Refresh();
            return grid.DisplayLayout.UIElement.GetDescendant(typeof(HeaderUIElement), grid.Rows.Band.Columns[key].Header).Rect;
        }

        [Fact]
        public void ScrollingTheNoteListRightBringsTheNoteHeadersRightEdgeIntoTheListWhereADragWidensIt()
        {
            TrayTests.WithMain(main =>
            {
                main.Show();
                ListsTests.ClickTool(main, "Note List");
                UltraGrid grid = TrayTests.Field<UltraGrid>(main.NoteListView.ListView, "ultraGridNotes");
                int inside = grid.DisplayLayout.UIElement.RectInsideBorders.Right;
                Assert.True(HeaderRect(grid, "Note").Right > inside);

                // The columns are wider than the list: a scroll bar shows below it; the user scrolls it all the way right.
                HScrollBar bar = grid.Controls.OfType<HScrollBar>().Single(b => b.Visible);
                int end = bar.Maximum - bar.LargeChange + 1;
                typeof(ScrollBar).GetMethod("OnScroll", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(bar, new object[] { new ScrollEventArgs(ScrollEventType.ThumbPosition, end) });
                Rectangle note = HeaderRect(grid, "Note");
                Assert.InRange(note.Right, inside - 30, inside);

                // The user drags the Note header's right edge 60 pixels to the right.
                Point down = new Point(note.Right - 1, note.Top + 5), up = new Point(down.X + 60, down.Y);
                grid.DisplayLayout.UIElement.ProcessMouseDown(new MouseEventArgs(MouseButtons.Left, 1, down.X, down.Y, 0));
                grid.DisplayLayout.UIElement.ProcessMouseMove(new MouseEventArgs(MouseButtons.Left, 0, up.X, up.Y, 0));
                grid.DisplayLayout.UIElement.ProcessMouseUp(new MouseEventArgs(MouseButtons.Left, 1, up.X, up.Y, 0));
                Assert.Equal(note.Width + 60, WIDTH.GetValue(grid.Rows.Band.Columns["Note"]));
            });
        }

        [Fact]
        public void TheNoteListsLastColumnStillFillsTheListAfterARestart()
        {
            ListsLayoutTests.KeepingFiles(new[] { FormMain.NOTE_LIST_LAYOUT_FILE }, delegate
            {
                // From the designer's layout (a layout saved before the fit was kept would bring no fit back), the user
                // narrows the Date column so that the columns are narrower than the list, and quits.
                System.IO.File.Delete(System.IO.Path.Combine(ProgramSettings.SettingsFolder, FormMain.NOTE_LIST_LAYOUT_FILE));
                TrayTests.WithMain(main =>
                {
                    WIDTH.SetValue(TrayTests.Field<UltraGrid>(main.NoteListView.ListView, "ultraGridNotes").Rows.Band.Columns["Date"], 50);
                    main.SaveSettingsAndData();
                });

                // At the next start the Note column still stretches to the list's right side.
                TrayTests.WithMain(main =>
                {
                    main.Show();
                    ListsTests.ClickTool(main, "Note List");
                    UltraGrid grid = TrayTests.Field<UltraGrid>(main.NoteListView.ListView, "ultraGridNotes");
                    Assert.Equal(50, WIDTH.GetValue(grid.Rows.Band.Columns["Date"]));
                    Assert.Equal(grid.DisplayLayout.UIElement.RectInsideBorders.Right, HeaderRect(grid, "Note").Right);
                });
            });
        }
    }
}
