/*
 * Checks CsvWriter's text output for a DataTable: a header row when asked for, quoting only the
 * fields that hold a comma or a quote, with inner quotes doubled, null written as an empty field,
 * each line ended by a single newline, and every field quoted when the quote-all flag is on.
 */
using System.Data;
using Pribedex.Applications.Selmezo;
using Xunit;

namespace Selmezo.Tests
{
    public class CsvWriterTests
    {
        [Fact]
        public void TableIsWrittenWithHeaderAndQuotedFields()
        {
            DataTable table = new DataTable();
            table.Columns.Add("Subject");
            table.Columns.Add("Size");
            table.Rows.Add("Disk, floppy", "5\" wide");
            table.Rows.Add("Plain", null);

            string csv = CsvWriter.WriteToString(table, true, false);

            Assert.Equal("Subject,Size\n\"Disk, floppy\",\"5\"\" wide\"\nPlain,\n", csv);
        }

        [Fact]
        public void QuoteAllQuotesEveryField()
        {
            DataTable table = new DataTable();
            table.Columns.Add("A");
            table.Rows.Add("x");

            Assert.Equal("\"x\"\n", CsvWriter.WriteToString(table, false, true));
        }
    }
}
