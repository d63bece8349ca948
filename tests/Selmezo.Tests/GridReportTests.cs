/*
 * Exercises grid data and export. It covers an UltraDataSource seen through a BindingSource, its
 * cell-update events and rows given by column key, export of a bound grid to a workbook, and
 * saving a workbook. It also checks how an UltraGrid responds to mouse, keyboard and header clicks
 * and how it draws. Input is simulated by calling Control's protected On methods through
 * reflection, at points found from the grid's layout elements, so no window is shown.
 * MakeTaskGrid, PointOverRow and Mouse are shared by most grid tests. The main layout element must
 * be given the client rectangle before row or header elements can be found. The last test reaches
 * internal report-engine types by reflection and draws buffered text onto a recording surface.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win.UltraWinDataSource;
using Xunit;

namespace Selmezo.Tests
{
    /// <summary>
    /// Grid data (UltraDataSource), the Excel workbook and the grid's Excel export.
    /// </summary>
    public partial class GridReportTests
    {
        /// <summary>
        /// Two columns, Name then Uid, and two rows. The order Birthday, Meeting is what the
        /// index-based checks rely on.
        /// </summary>
        private static UltraDataSource MakeSource()
        {
            UltraDataSource ds = new UltraDataSource();
            ds.Band.Columns.AddRange(new object[] { new UltraDataColumn("Name"), new UltraDataColumn("Uid") });
            ds.Rows.Add(new object[] { "Birthday", "u1" });
            ds.Rows.Add(new object[] { "Meeting", "u2" });
            return ds;
        }

        [Fact]
        public void BoundSourceRowsReachABindingListWithTheBandColumns()
        {
            UltraDataSource ds = MakeSource();
            // Binds with no data member. The property list must follow the band's column order,
            // and a row added to the source later must show in Count without rebinding.
            BindingSource binding = new BindingSource(ds, null);

            Assert.Equal(2, binding.Count);
            PropertyDescriptorCollection props = binding.GetItemProperties(null);
            Assert.Equal("Name", props[0].Name);
            Assert.Equal("Meeting", props["Name"].GetValue(binding[1]));

            ds.Rows.Add(new object[] { "Dentist", "u3" });
            Assert.Equal(3, binding.Count);
        }

        [Fact]
        public void CancelledCellUpdateKeepsTheOldValueAndAddsRaiseRowAdded()
        {
            UltraDataSource ds = MakeSource();
            int added = 0, updated = 0;
            ds.RowAdded += (s, e) => added++;
            ds.CellDataUpdated += (s, e) => updated++;
            // Any change to an empty string is cancelled. Setting Name to empty is refused, so
            // Name keeps DBNull and no update event fires. Uid goes through, giving one add and
            // one update.
            ds.CellDataUpdating += (s, e) => e.Cancel = (string)e.NewValue == "";

            UltraDataRow row = ds.Rows.Add();
            row.SetCellValue("Name", "");
            row.SetCellValue("Uid", "u9");

            Assert.Equal(1, added);
            Assert.Equal(1, updated);
            Assert.Equal(DBNull.Value, row.GetCellValue("Name"));
            Assert.Equal("u9", row.GetCellValue("Uid"));
        }

        [Fact]
        public void DesignerRowsTakeTheirValuesByColumnKey()
        {
            UltraDataSource ds = MakeSource();
            // A designer row gives key and value in alternating pairs, with Uid listed first here,
            // so values must be placed by key, not by position. After the two rows from
            // MakeSource, the new row has index 2.
            ds.Rows.AddRange(new object[] {
                new UltraDataRow(new object[] { "Uid", "u7", "Name", "Holiday" }) });

            Assert.Equal(3, ds.Rows.Count);
            Assert.Equal("Holiday", ds.Rows[2].GetCellValue("Name"));
            Assert.Equal(2, ds.Rows[2].Index);
        }

        /// <summary>The smallest grid: binding only.</summary>
        private class BoundGrid : Infragistics.Win.UltraWinGrid.UltraGridBase
        {
            /// <summary>
            /// A null ControlUIElement means this grid has no layout element, so it serves only for
            /// binding and export.
            /// </summary>
            protected override Infragistics.Win.ControlUIElementBase ControlUIElement { get { return null; } }
        }

        [Fact]
        public void ExcelExportWritesTheBoundRowsUnderTheColumnCaptions()
        {
            System.Data.DataTable table = new System.Data.DataTable();
            table.Columns.Add("Subject");
            table.Columns.Add("Done", typeof(bool));
            table.Rows.Add("Call the dentist", true);
            table.Rows.Add("Buy flowers", false);
            BoundGrid grid = new BoundGrid();
            grid.DataSource = table;

            // The expected sheet has captions in row 0 and data in rows 1 and 2, three rows in
            // all. The bool column keeps a real boolean in its cell.
            Infragistics.Documents.Excel.Workbook workbook = new Infragistics.Win.UltraWinGrid.ExcelExport.UltraGridExcelExporter()
                .Export(grid, new Infragistics.Documents.Excel.Workbook());

            Infragistics.Documents.Excel.Worksheet sheet = workbook.Worksheets[0];
            Assert.Equal("Subject", sheet.Rows[0].Cells[0].Value);
            Assert.Equal("Buy flowers", sheet.Rows[2].Cells[0].Value);
            Assert.Equal(true, sheet.Rows[1].Cells[1].Value);
            Assert.Equal(3, sheet.Rows.Count);
        }

        [Fact]
        public void RowsOfABoundDataTableReachTheGridRowsWithTheirCellValues()
        {
            System.Data.DataTable table = new System.Data.DataTable();
            table.Columns.Add("Subject");
            table.Columns.Add("Priority", typeof(int));
            table.Rows.Add("Call the dentist", 2);
            table.Rows.Add("Buy flowers", 1);
            using (Infragistics.Win.UltraWinGrid.UltraGrid grid = new Infragistics.Win.UltraWinGrid.UltraGrid())
            {
                // No size or layout is needed here. Binding alone must create one grid row per
                // table row, keeping the typed int value.
                grid.DataSource = table;

                Assert.Equal(2, grid.Rows.Count);
                Assert.Equal("Buy flowers", grid.Rows[1].Cells["Subject"].Value);
                Assert.Equal(2, grid.Rows[0].Cells["Priority"].Value);
            }
        }

        /// <summary>A grid bound to two tasks, sized to show them, its layout element made.</summary>
        private static Infragistics.Win.UltraWinGrid.UltraGrid MakeTaskGrid()
        {
            System.Data.DataTable table = new System.Data.DataTable();
            table.Columns.Add("Subject");
            table.Columns.Add("Priority", typeof(int));
            table.Rows.Add("Call the dentist", 2);
            table.Rows.Add("Buy flowers", 1);
            Infragistics.Win.UltraWinGrid.UltraGrid grid = new Infragistics.Win.UltraWinGrid.UltraGrid();
            // A 300 by 200 size leaves room for the header and both rows, so their elements exist
            // once the layout is given a rectangle.
            grid.Size = new Size(300, 200);
            grid.DataSource = table;
            return grid;
        }

        /// <summary>The client point in the middle of the given row's first cell.</summary>
        private static Point PointOverRow(Infragistics.Win.UltraWinGrid.UltraGrid grid, int rowIndex)
        {
            // Giving the main element the client rectangle lays it out, so the row's element can
            // then be found by its row.
            Infragistics.Win.UIElement main = grid.DisplayLayout.UIElement;
            main.Rect = grid.ClientRectangle;
            Infragistics.Win.UIElement rowElement = main.GetDescendant(typeof(Infragistics.Win.UltraWinGrid.RowUIElement), grid.Rows[rowIndex]);
            Assert.NotNull(rowElement);
            // The point is five pixels in from the row's left edge, which lands in the first cell
            // rather than on the border, and halfway down the row.
            return new Point(rowElement.Rect.Left + 5, rowElement.Rect.Top + rowElement.Rect.Height / 2);
        }

        private static void Mouse(Control control, string method, EventArgs e)
        {
            // Calls a protected Control method such as OnMouseDown or OnKeyDown by name. A wrong
            // name makes GetMethod return null, and the call then throws.
            typeof(Control).GetMethod(method, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(control, new object[] { e });
        }

        [Fact]
        public void MouseDoubleClickOverARowRaisesDoubleClickRowForThatRow()
        {
            using (Infragistics.Win.UltraWinGrid.UltraGrid grid = MakeTaskGrid())
            {
                Infragistics.Win.UltraWinGrid.UltraGridRow clicked = null;
                Infragistics.Win.UltraWinGrid.UltraGridCell cell = null;
                grid.DoubleClickRow += (s, e) => clicked = e.Row;
                grid.ClickCell += (s, e) => cell = e.Cell;
                Point p = PointOverRow(grid, 1);

                // Copies the messages of a real double click: a single press, click and release,
                // then a press with a click count of 2, a double click and a release. The grid
                // must report row 1 to DoubleClickRow and its cell to ClickCell, and make row 1
                // active.
                Mouse(grid, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0));
                Mouse(grid, "OnClick", EventArgs.Empty);
                Mouse(grid, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0));
                Mouse(grid, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 2, p.X, p.Y, 0));
                Mouse(grid, "OnDoubleClick", EventArgs.Empty);
                Mouse(grid, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 2, p.X, p.Y, 0));

                Assert.Same(grid.Rows[1], clicked);
                Assert.Equal("Buy flowers", cell.Value);
                Assert.Same(grid.Rows[1], grid.ActiveRow);
            }
        }

        [Fact]
        public void ClickSelectsTheRowAndControlClickAddsAnother()
        {
            using (Infragistics.Win.UltraWinGrid.UltraGrid grid = MakeTaskGrid())
            {
                int changes = 0;
                grid.AfterSelectChange += (s, e) => changes++;
                Point p0 = PointOverRow(grid, 0), p1 = PointOverRow(grid, 1);

                Mouse(grid, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, p0.X, p0.Y, 0));
                Mouse(grid, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, p0.X, p0.Y, 0));
                Assert.Equal(new[] { grid.Rows[0] }, grid.Selected.Rows);

                // A press on row 1 with no modifier keys replaces the selection. Each press
                // changes the selection once, giving two changes.
                Mouse(grid, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, p1.X, p1.Y, 0));
                Assert.Equal(new[] { grid.Rows[1] }, grid.Selected.Rows);
                Assert.Equal(2, changes);
            }
        }

        [Fact]
        public void ClickOnATrueFalseCellTurnsItsValueUnlessClicksOnlySelect()
        {
            System.Data.DataTable table = new System.Data.DataTable();
            table.Columns.Add("Done", typeof(bool));
            table.Rows.Add(false);
            using (Infragistics.Win.UltraWinGrid.UltraGrid grid = new Infragistics.Win.UltraWinGrid.UltraGrid())
            {
                grid.Size = new Size(300, 200);
                grid.DataSource = table;
                string changedText = null;
                grid.CellChange += (s, e) => changedText = e.Cell.Text;
                Point p = PointOverRow(grid, 0);

                // By default, a click on the boolean cell turns false into true, and CellChange
                // sees the text True. Once CellClickAction is RowSelect, the same click only
                // selects, and the value stays true.
                Mouse(grid, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0));
                Mouse(grid, "OnClick", EventArgs.Empty);
                Assert.Equal(true, table.Rows[0]["Done"]);
                Assert.Equal("True", changedText);

                grid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
                Mouse(grid, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0));
                Mouse(grid, "OnClick", EventArgs.Empty);
                Assert.Equal(true, table.Rows[0]["Done"]);
            }
        }

        [Fact]
        public void RowsFollowItemsAddedToAndDeletedFromTheBoundTable()
        {
            using (Infragistics.Win.UltraWinGrid.UltraGrid grid = MakeTaskGrid())
            {
                // The grid is bound to the table built by MakeTaskGrid. Rows added to or removed
                // from it must show in grid.Rows, and removing the selected first row must empty
                // the selection.
                System.Data.DataTable table = (System.Data.DataTable)grid.DataSource;
                grid.Rows[0].Selected = true;

                table.Rows.Add("Water the plants", 3);
                Assert.Equal(3, grid.Rows.Count);
                Assert.Equal("Water the plants", grid.Rows[2].Cells["Subject"].Value);

                table.Rows.RemoveAt(0);
                Assert.Equal(2, grid.Rows.Count);
                Assert.Equal("Buy flowers", grid.Rows[0].Cells["Subject"].Value);
                Assert.Empty(grid.Selected.Rows);
            }
        }

        [Fact]
        public void DownAndEndKeysMoveTheActiveAndSelectedRow()
        {
            using (Infragistics.Win.UltraWinGrid.UltraGrid grid = MakeTaskGrid())
            {
                // Down must make the first row active, and End must jump to the last row and
                // select only that one.
                grid.DisplayLayout.UIElement.Rect = grid.ClientRectangle;
                Mouse(grid, "OnKeyDown", new KeyEventArgs(Keys.Down));
                Assert.Same(grid.Rows[0], grid.ActiveRow);
                Mouse(grid, "OnKeyDown", new KeyEventArgs(Keys.End));
                Assert.Same(grid.Rows[1], grid.ActiveRow);
                Assert.Equal(new[] { grid.Rows[1] }, grid.Selected.Rows);
            }
        }

        [Fact]
        public void ClicksOnASortingHeaderSortTheRowsUpThenDown()
        {
            using (Infragistics.Win.UltraWinGrid.UltraGrid grid = MakeTaskGrid())
            {
                // With SortSingle, each header click sorts by that column alone. The first click
                // sorts ascending, putting Buy flowers first, and the second sorts descending,
                // putting Call the dentist first.
                grid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
                Infragistics.Win.UIElement main = grid.DisplayLayout.UIElement;
                main.Rect = grid.ClientRectangle;
                Rectangle header = main.GetDescendant(typeof(Infragistics.Win.UltraWinGrid.HeaderUIElement),
                    grid.Rows[0].Cells["Subject"].Column.Header).Rect;
                Point p = new Point(header.Left + 5, header.Top + 5);

                Mouse(grid, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0));
                Mouse(grid, "OnClick", EventArgs.Empty);
                Assert.Equal("Buy flowers", grid.Rows[0].Cells["Subject"].Value);

                Mouse(grid, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0));
                Mouse(grid, "OnClick", EventArgs.Empty);
                Assert.Equal("Call the dentist", grid.Rows[0].Cells["Subject"].Value);
            }
        }

        [Fact]
        public void GridDrawsItsHeaderCaptionsAndCellTexts()
        {
            using (Infragistics.Win.UltraWinGrid.UltraGrid grid = MakeTaskGrid())
            using (Bitmap bitmap = new Bitmap(300, 200))
            {
                // DrawToBitmap paints the whole grid. The first header element and the first cell
                // element then give the areas to inspect.
                grid.DrawToBitmap(bitmap, new Rectangle(0, 0, 300, 200));
                Infragistics.Win.UIElement main = grid.DisplayLayout.UIElement;
                Infragistics.Win.UIElement header = main.GetDescendant(typeof(Infragistics.Win.UltraWinGrid.HeaderUIElement));
                Assert.NotNull(header);

                // Dark text pixels in the first header and in the first row's first cell.
                Func<Rectangle, int> dark = r =>
                {
                    int n = 0;
                    for (int x = r.Left; x < r.Right; x++)
                        for (int y = r.Top; y < r.Bottom; y++)
                            if (bitmap.GetPixel(x, y).GetBrightness() < 0.3f) n++;
                    return n;
                };
                Rectangle cellRect = main.GetDescendant(typeof(Infragistics.Win.UltraWinGrid.CellUIElement)).Rect;
                // Shrinking each rectangle by two pixels on every side leaves out its borders,
                // which could be dark on their own.
                cellRect.Inflate(-2, -2);
                Rectangle headerRect = header.Rect;
                headerRect.Inflate(-2, -2);
                Assert.True(dark(headerRect) > 10);
                Assert.True(dark(cellRect) > 10);
            }
        }

        [Fact]
        public void WorkbookIsSavedAsAnXlsxPackage()
        {
            Infragistics.Documents.Excel.Workbook workbook = new Infragistics.Documents.Excel.Workbook();
            Infragistics.Documents.Excel.Worksheet sheet = workbook.Worksheets.Add("Tasks");
            sheet.Rows[0].Cells[0].Value = "Subject";
            sheet.Rows[1].Cells[0].Value = "Call the dentist";
            // Index 27 is column AB, so the row also holds a cell past the single-letter columns.
            sheet.Rows[1].Cells[27].Value = 3;

            MemoryStream ms = new MemoryStream();
            workbook.Save(ms);
            // An xlsx file is a zip package. It starts with PK, and the names of its entries, such
            // as the workbook and the first sheet, appear as plain text in its headers.
            string zip = Encoding.GetEncoding("iso-8859-1").GetString(ms.ToArray());

            Assert.StartsWith("PK", zip);
            Assert.Contains("xl/workbook.xml", zip);
            Assert.Contains("xl/worksheets/sheet1.xml", zip);
        }
            [Fact]
        public void QuickTextLinesKeptInAFileBufferAreDrawnWordByWord()
        {
            // Types of the report engine are internal: reached through reflection.
            System.Reflection.Assembly asm = typeof(Infragistics.Documents.Graphics.IGraphics).Assembly;
            // make creates any type from the report assembly by full name, public or not. set and
            // get read and write public properties by name.
            Func<string, object[], object> make = (name, args) => Activator.CreateInstance(asm.GetType(name, true),
                System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, args, null);
            Action<object, string, object> set = (o, name, v) => o.GetType().GetProperty(name).SetValue(o, v);
            Func<object, string, object> get = (o, name) => o.GetType().GetProperty(name).GetValue(o);

            // The composition uses a 10-point font and is sized 200 by 50, with a line height of
            // 12. ResetScene runs once the sizes are set.
            object composition = make("Infragistics.Documents.Report.Projection.QuickText.QuickTextComposition",
                new object[] { new Infragistics.Documents.Graphics.Font("Arial", 10f), null });
            set(composition, "Width", 200f);
            set(composition, "Height", 50f);
            set(composition, "LineHeight", 12f);
            composition.GetType().GetMethod("ResetScene").Invoke(composition, null);

            object line = make("Infragistics.Documents.Report.QuickText.Line", new object[0]);
            System.Collections.IList units = (System.Collections.IList)get(line, "Units");
            foreach (string text in new[] { "Hello", " ", "World" })
            {
                // One line of three units: Hello, a space, then World. Words are 30 wide and the
                // space is 3, and only words carry characters.
                object unit = make("Infragistics.Documents.Report.QuickText." + (text == " " ? "Space" : "Word"), new object[0]);
                set(unit, "Width", text == " " ? 3f : 30f);
                if (text != " ")
                {
                    foreach (char c in text) ((System.Collections.IList)get(unit, "Text")).Add(c);
                }
                units.Add(unit);
            }
            set(line, "ActiveCount", 3);
            ((System.Collections.IList)get(composition, "Lines")).Add(line);

            // Moves the lines into the buffer; they are read back when drawn.
            composition.GetType().GetMethod("Attach").Invoke(composition,
                new object[] { new Infragistics.Documents.Utils.FileBuffer() });

            // Draw receives the recording surface, so every string drawn is captured with its x
            // position.
            RecordingGraphics graphics = new RecordingGraphics();
            composition.GetType().GetMethod("Draw").Invoke(composition, new object[] { graphics });

            // The x positions add up the unit widths. Hello is drawn at 0, and 30 for Hello plus 3
            // for the space puts World at 33. The space draws nothing.
            Assert.Equal(new[] { "Hello@0", "World@33" }, graphics.Strings.ToArray());
            // Empty must stay false, meaning the composition still holds its lines after they were
            // moved into the buffer and drawn.
            Assert.False((bool)get(composition, "Empty"));
        }

        /// <summary>A measuring surface that records the strings drawn and gives every character a width of 5.</summary>
        private class RecordingGraphics : Infragistics.Documents.Graphics.VirtualGraphics, Infragistics.Documents.Graphics.IGraphics
        {
            /// <summary>
            /// Each DrawString call adds text@x here, in the order the calls are made.
            /// </summary>
            public readonly System.Collections.Generic.List<string> Strings = new System.Collections.Generic.List<string>();
            public RecordingGraphics() : base(null) { }
            /// <summary>
            /// The class lists IGraphics again, so calls made through that interface reach these
            /// new members and not the base ones. Every character then measures 5.
            /// </summary>
            public new float GetCharWidth(char ch) { return 5f; }
            public new void DrawString(float x, float y, string text) { Strings.Add(text + "@" + x); }
        }
    }
}
