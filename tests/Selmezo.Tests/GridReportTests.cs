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
            ds.CellDataUpdating += (s, e) => e.Cancel = (string)e.NewValue == "";

            UltraDataRow row = ds.Rows.Add();
            row.SetCellValue("Name", "");
            row.SetCellValue("Uid", "u9");

            Assert.Equal(1, added);
            Assert.Equal(1, updated);
            Assert.Null(row.GetCellValue("Name"));
            Assert.Equal("u9", row.GetCellValue("Uid"));
        }

        [Fact]
        public void DesignerRowsTakeTheirValuesByColumnKey()
        {
            UltraDataSource ds = MakeSource();
            ds.Rows.AddRange(new object[] {
                new UltraDataRow(new object[] { "Uid", "u7", "Name", "Holiday" }) });

            Assert.Equal(3, ds.Rows.Count);
            Assert.Equal("Holiday", ds.Rows[2].GetCellValue("Name"));
            Assert.Equal(2, ds.Rows[2].Index);
        }

        /// <summary>The smallest grid: binding only.</summary>
        private class BoundGrid : Infragistics.Win.UltraWinGrid.UltraGridBase
        {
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
                grid.DataSource = table;

                Assert.Equal(2, grid.Rows.Count);
                Assert.Equal("Buy flowers", grid.Rows[1].Cells["Subject"].Value);
                Assert.Equal(2, grid.Rows[0].Cells["Priority"].Value);
            }
        }

        [Fact]
        public void WorkbookIsSavedAsAnXlsxPackage()
        {
            Infragistics.Documents.Excel.Workbook workbook = new Infragistics.Documents.Excel.Workbook();
            Infragistics.Documents.Excel.Worksheet sheet = workbook.Worksheets.Add("Tasks");
            sheet.Rows[0].Cells[0].Value = "Subject";
            sheet.Rows[1].Cells[0].Value = "Call the dentist";
            sheet.Rows[1].Cells[27].Value = 3;

            MemoryStream ms = new MemoryStream();
            workbook.Save(ms);
            string zip = Encoding.GetEncoding("iso-8859-1").GetString(ms.ToArray());

            Assert.StartsWith("PK", zip);
            Assert.Contains("xl/workbook.xml", zip);
            Assert.Contains("xl/worksheets/sheet1.xml", zip);
        }
    }
}
