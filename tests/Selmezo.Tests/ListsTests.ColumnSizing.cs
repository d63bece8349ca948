/*
 * Drives the note list grid's layout element with made-up mouse events, as a user would. A click
 * in the middle of the Category header sorts by category. A move with no button pressed, just
 * inside the header's right edge, shows the sizing cursor, and a 60-pixel drag from there widens
 * the column by 60. The test then checks that each column's sort arrow is as it was before the
 * drag.
 */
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
    /// A drag on the right edge of a list's column header sizes that column (where the layout allows sizing).
    /// </summary>
    public class ListsColumnSizingTests
    {
        public ListsColumnSizingTests()
        {
            TestLanguage.UseEnglish();
        }

        [Fact]
        public void DraggingTheCategoryHeadersRightEdgeInTheNoteListWidensTheCategoryColumnAndSortsNothing()
        {
            TrayTests.WithMain(main =>
            {
                main.Show();
                ListsTests.ClickTool(main, "Note List");
                UltraGrid grid = TrayTests.Field<UltraGrid>(main.NoteListView.ListView, "ultraGridNotes");
                UltraGridColumn category = grid.Rows.Band.Columns["Category"];
                // The header rectangle is read again after each change, because HeaderRect
                // refreshes the grid first.
                Func<Rectangle> header = () => ListsColumnScrollTests.HeaderRect(grid, "Category");
                // The columns and their sort arrows.
                PropertyInfo arrow = typeof(UltraGridColumn).GetProperty("SortIndicator", BindingFlags.Instance | BindingFlags.NonPublic);
                // Each column's key is paired with its non-public SortIndicator value, so
                // comparing two snapshots detects a sort change on any column.
                Func<string[]> sorted = () => grid.Rows.Band.Columns.Cast<UltraGridColumn>().Select(c => c.Key + " " + arrow.GetValue(c)).ToArray();
                Rectangle before = header();

                // The user clicks the Category header (a sort by category), then points at its right edge (the sizing cursor shows), presses there, drags 60 pixels to the right and lets go.
                Point middle = new Point(before.Left + before.Width / 2, before.Top + 5);
                // A press and a click in the middle of the header sort by that column, which the
                // next assertion confirms.
                grid.DisplayLayout.UIElement.ProcessMouseDown(new MouseEventArgs(MouseButtons.Left, 1, middle.X, middle.Y, 0));
                grid.DisplayLayout.UIElement.ProcessClick(middle);
                string[] sortedBefore = sorted();
                Assert.Contains("Category Ascending", sortedBefore);
                // Right minus 1 is the last pixel inside the header; the release point is 60
                // pixels to the right.
                Point down = new Point(before.Right - 1, before.Top + 5), up = new Point(down.X + 60, down.Y);
                // OnMouseMove is called on the control with no button pressed, so the grid sets
                // its cursor as for hovering; VSplit means the point is on the sizing edge.
                typeof(Control).GetMethod("OnMouseMove", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { new MouseEventArgs(MouseButtons.None, 0, down.X, down.Y, 0) });
                Assert.Equal(Cursors.VSplit, grid.Cursor);
                grid.DisplayLayout.UIElement.ProcessMouseDown(new MouseEventArgs(MouseButtons.Left, 1, down.X, down.Y, 0));
                grid.DisplayLayout.UIElement.ProcessMouseMove(new MouseEventArgs(MouseButtons.Left, 0, up.X, up.Y, 0));
                grid.DisplayLayout.UIElement.ProcessMouseUp(new MouseEventArgs(MouseButtons.Left, 1, up.X, up.Y, 0));
                // The click that follows a real release is sent too; the final sort comparison
                // shows it sorted nothing.
                grid.DisplayLayout.UIElement.ProcessClick(down);

                // Both the column's non-public Width and the drawn header width must grow by
                // exactly the 60 dragged pixels.
                Assert.Equal(before.Width + 60, typeof(UltraGridColumn).GetProperty("Width", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(category));
                Assert.Equal(before.Width + 60, header().Width);
                Assert.Equal(sortedBefore, sorted());
            });
        }
    }
}
