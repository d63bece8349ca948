using System;
using System.Collections.Specialized;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinToolbars;
using Pribedex.Applications.Selmezo;
using Xunit;

namespace Selmezo.Tests
{
    /// <summary>
    /// The event list's column chooser lists the columns in the grid's order, and what is chosen in it
    /// (order, shown columns) is laid out in the grid at once; a right-click on a header leaves the sort.
    /// </summary>
    public class ColumnChooserTests : IDisposable
    {
        private const BindingFlags ANY = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
        private readonly bool m_wasSilent = ErrorHandler.Silent;
        private readonly FormMain m_previous = Utilities.MainForm;
        private readonly StringCollection m_visible = ProgramSettings.EventListVisibleColumnNames;

        public ColumnChooserTests()
        {
            TestLanguage.UseEnglish();
            ErrorHandler.Silent = true;
        }

        public void Dispose()
        {
            ErrorHandler.Silent = m_wasSilent;
            Utilities.MainForm = m_previous;
            ProgramSettings.EventListVisibleColumnNames = m_visible;
        }

        /// <summary>The event list's grid, laid out over its client area.</summary>
        private static UltraGrid EventGrid(FormMain main)
        {
            UltraGrid grid = ListsFollowTests.Field<UltraGrid>(main.EventListView.ListView, "ultraGridEvents");
            grid.DisplayLayout.UIElement.Rect = grid.ClientRectangle;
            return grid;
        }

        /// <summary>The header element the grid shows for the column, or null.</summary>
        private static Infragistics.Win.UIElement HeaderOf(UltraGrid grid, string key)
        {
            return grid.DisplayLayout.UIElement.GetDescendant(typeof(HeaderUIElement), grid.Rows.Band.Columns[key].Header);
        }

        /// <summary>Opens the event list's column chooser (its header menu's command) and answers it.</summary>
        private static void ChooseColumns(FormMain main, Action<FormShowColumns> answer)
        {
            UltraToolbarsManager manager = ListsFollowTests.Field<UltraToolbarsManager>(main.EventListView.ListView, "ultraToolbarsManager");
            Assert.True(ListsColumnsTests.Answer(answer, () => typeof(UltraToolbarsManager).GetMethod("OnToolClick", ANY)
                .Invoke(manager, new object[] { new ToolClickEventArgs(manager.Tools["Column Chooser"], null) })));
        }

        [Fact]
        public void ChooserListsTheGridsOrderAndMoveUpReordersTheGrid()
        {
            using (FormMain main = new FormMain())
            {
                Utilities.MainForm = main;
                UltraGrid grid = EventGrid(main);
                string[] listed = null, shown = null;
                ChooseColumns(main, dialog =>
                {
                    UltraListView list = ListsFollowTests.Field<UltraListView>(dialog, "ultraListViewColumns");
                    listed = list.Items.Cast<UltraListViewItem>().Select(i => i.Key).Where(k => HeaderOf(grid, k) != null).ToArray();
                    shown = listed.OrderBy(k => HeaderOf(grid, k).Rect.Left).ToArray();
                    list.SelectedItems.Clear();
                    list.SelectedItems.Add(list.Items["Location"]);
                    // The selection enables Move Up once the list reports it.
                    Button moveUp = ListsFollowTests.Field<Button>(dialog, "ultraButtonMoveUp");
                    TestWait.Until(() => moveUp.Enabled);
                    moveUp.PerformClick();
                    ListsFollowTests.Field<Button>(dialog, "ultraButtonOK").PerformClick();
                });

                // The shown columns were listed as the grid showed them, left to right (Title just before Location).
                Assert.Equal(shown, listed);
                Assert.Equal(Array.IndexOf(listed, "Title") + 1, Array.IndexOf(listed, "Location"));
                // Location, moved up, is now shown before Title.
                Assert.True(HeaderOf(grid, "Location").Rect.Left < HeaderOf(grid, "Title").Rect.Left);
            }
        }

        [Fact]
        public void ColumnTickedInTheChooserIsShownInTheGridAtOnce()
        {
            using (FormMain main = new FormMain())
            {
                Utilities.MainForm = main;
                UltraGrid grid = EventGrid(main);
                // A first OK puts the columns in the chooser's order, so the next one moves none of them.
                ChooseColumns(main, dialog => ListsFollowTests.Field<Button>(dialog, "ultraButtonOK").PerformClick());
                Assert.Null(HeaderOf(grid, "Description"));

                ChooseColumns(main, dialog =>
                {
                    ListsFollowTests.Field<UltraListView>(dialog, "ultraListViewColumns").Items["Description"].CheckState = CheckState.Checked;
                    ListsFollowTests.Field<Button>(dialog, "ultraButtonOK").PerformClick();
                });

                Assert.NotNull(HeaderOf(grid, "Description"));
            }
        }

        [Fact]
        public void RightClickOnAColumnHeaderLeavesTheSort()
        {
            using (FormMain main = new FormMain())
            {
                Utilities.MainForm = main;
                UltraGrid grid = EventGrid(main);
                UltraGridColumn title = grid.Rows.Band.Columns["Title"];
                Rectangle header = HeaderOf(grid, "Title").Rect;
                Point p = new Point(header.Left + 5, header.Top + 5);

                grid.DisplayLayout.UIElement.ProcessMouseDown(new MouseEventArgs(MouseButtons.Right, 1, p.X, p.Y, 0));
                grid.DisplayLayout.UIElement.ProcessClick(p);

                Assert.DoesNotContain(title, grid.Rows.Band.SortedColumns);
            }
        }
    }
}
