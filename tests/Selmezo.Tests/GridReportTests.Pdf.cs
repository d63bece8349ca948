/*
 * Publishes small reports to PDF and plain text and inspects the output. The PDF bytes are read as
 * ISO-8859-1, so each byte becomes exactly one character. That lets operators, dictionaries and
 * byte offsets be searched as ordinary text. ReadPdfText gives text in reading order for checks
 * about order. It uses pdftotext when that tool runs, and otherwise collects the strings shown by
 * Tj operators. The tests cover text, rule, image and page objects, long text wrapping onto more
 * pages, text and table order, plain-text output, and table rows continued under a repeated
 * header.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using Infragistics.Documents.Report;
using Infragistics.Documents.Report.QuickTable;
using Infragistics.Documents.Report.Section;
using Xunit;

namespace Selmezo.Tests
{
    /// <summary>
    /// The report engine: a Report written as PDF, with quick text, rules, images, and the part's
    /// own Text and QuickTable laid out in it.
    /// </summary>
    public partial class GridReportTests
    {
        [Fact]
        public void ReportIsPublishedAsPdfWithItsTextAndPages()
        {
            Report report = new Report();
            ISection section = report.AddSection();
            // One section holds a title, a rule with margins, a band with an image, an explicit
            // page break and a second text. The page tree must then count three pages.
            section.AddQuickText("Weekly calendar (Selmezo)");
            section.AddRule().Margins = new VerticalMargins(4, 4);
            section.AddBand().AddQuickImage(new Infragistics.Documents.Graphics.Image(new Bitmap(40, 20)));
            section.AddPage();
            section.AddQuickText("Second page");

            string file = Path.Combine(Path.GetTempPath(), "selmezo-report-" + Guid.NewGuid() + ".pdf");
            try
            {
                report.Publish(file, FileFormat.PDF);
                string pdf = Encoding.GetEncoding("iso-8859-1").GetString(File.ReadAllBytes(file));

                Assert.StartsWith("%PDF-1.4", pdf);
                // Parentheses inside a PDF string are escaped with a backslash, and Tj is the
                // operator that shows a string.
                Assert.Contains("(Weekly calendar \\(Selmezo\\)) Tj", pdf);
                Assert.Contains("(Second page) Tj", pdf);
                Assert.Contains("/Type /Pages /Kids [", pdf);
                Assert.Contains("/Count 3 >>", pdf);
                Assert.Contains("/Subtype /Image", pdf);
                // A line-to followed by a stroke is how the rule shows up in the content stream.
                Assert.Contains(" l S", pdf);
                // startxref points at the cross-reference table.
                int at = pdf.LastIndexOf("startxref\n", StringComparison.Ordinal) + "startxref\n".Length;
                int offset = int.Parse(pdf.Substring(at, pdf.IndexOf('\n', at) - at));
                Assert.Equal("xref", pdf.Substring(offset, 4));
                Assert.EndsWith("%%EOF", pdf);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void LongTextWrapsOntoFurtherPages()
        {
            Report report = new Report();
            ISection section = report.AddSection();
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < 80; i++)
                sb.Append("line ").Append(i).Append('\n');
            section.AddQuickText(sb.ToString());

            MemoryStream ms = new MemoryStream();
            report.Publish(ms, FileFormat.PDF);
            string pdf = Encoding.GetEncoding("iso-8859-1").GetString(ms.ToArray());

            Assert.Contains("/Count 2 >>", pdf);
            Assert.Contains("(line 79) Tj", pdf);
        }

        /// <summary>The text a PDF shows: pdftotext's when it is installed, else the strings of the content streams' Tj operators.</summary>
        private static string ReadPdfText(byte[] pdf)
        {
            string file = Path.Combine(Path.GetTempPath(), "selmezo-text-" + Guid.NewGuid() + ".pdf");
            try
            {
                File.WriteAllBytes(file, pdf);
                // The -layout option keeps the visual order, and the trailing - sends the text to
                // standard output. Output is read before WaitForExit, so a full pipe cannot block
                // the process.
                var start = new System.Diagnostics.ProcessStartInfo("pdftotext", "-layout \"" + file + "\" -")
                {
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                };
                using (var process = System.Diagnostics.Process.Start(start))
                {
                    string text = process.StandardOutput.ReadToEnd();
                    process.WaitForExit();
                    // Only a zero exit code is trusted. Any other exit, or a failed start, falls
                    // through to reading the Tj strings. Runs of whitespace collapse to one space,
                    // so checks do not depend on layout spacing.
                    if (process.ExitCode == 0)
                        return System.Text.RegularExpressions.Regex.Replace(text, "\\s+", " ");
                }
            }
            catch (System.ComponentModel.Win32Exception)
            {
                // pdftotext is not installed: read the content streams.
            }
            finally
            {
                // The temporary file is deleted whether pdftotext ran or not.
                File.Delete(file);
            }
            StringBuilder sb = new StringBuilder();
            string raw = Encoding.GetEncoding("iso-8859-1").GetString(pdf);
            // The pattern matches a parenthesised string before Tj and allows backslash escapes
            // inside it. The inner replace drops each escaping backslash, so \( becomes (. Strings
            // are joined with spaces in file order.
            foreach (System.Text.RegularExpressions.Match m in System.Text.RegularExpressions.Regex.Matches(raw, "\\(((?:\\\\.|[^\\\\)])*)\\) Tj"))
                sb.Append(System.Text.RegularExpressions.Regex.Replace(m.Groups[1].Value, "\\\\(.)", "$1")).Append(' ');
            return sb.ToString();
        }

        [Fact]
        public void TextAndQuickTableAreWrittenToPdfInOrder()
        {
            Report report = new Report();
            ISection section = report.AddSection();
            section.AddText().AddContent("Tasks of the week");
            IQuickTable table = section.AddQuickTable();
            table.AddColumn(200);
            table.AddColumn(80);
            table.Header.AddCell("Subject");
            table.Header.AddCell("Priority");
            IQuickTableRow row = table.AddRow();
            row.AddCell("Call the dentist");
            row.AddCell("2");
            row = table.AddRow();
            row.AddCell("Buy flowers");
            row.AddCell("1");

            MemoryStream ms = new MemoryStream();
            report.Publish(ms, FileFormat.PDF);
            string text = ReadPdfText(ms.ToArray());

            int title = text.IndexOf("Tasks of the week", StringComparison.Ordinal);
            int header = text.IndexOf("Subject", StringComparison.Ordinal);
            int first = text.IndexOf("Call the dentist", StringComparison.Ordinal);
            int second = text.IndexOf("Buy flowers", StringComparison.Ordinal);
            // Positions in the extracted text must rise from the title to the header to the first
            // row to the second. The text is passed as the message, so a failure shows what was
            // read.
            Assert.True(title >= 0 && title < header && header < first && first < second, text);
            Assert.Contains("Priority", text);
        }

        [Fact]
        public void PlainTextHasTheTextThenTheTableRowByRow()
        {
            Report report = new Report();
            ISection section = report.AddSection();
            // The CRLF in the content comes out as a single LF. Table cells are separated by tabs,
            // with the header and each row on their own line.
            section.AddText().AddContent("Tasks\r\nof the week");
            IQuickTable table = section.AddQuickTable();
            table.AddColumn(200);
            table.AddColumn(80);
            table.Header.AddCell("Subject");
            table.Header.AddCell("Priority");
            IQuickTableRow row = table.AddRow();
            row.AddCell("Call the dentist");
            row.AddCell("2");

            MemoryStream ms = new MemoryStream();
            report.Publish(ms, FileFormat.PlainText);

            Assert.Equal("Tasks\nof the week\nSubject\tPriority\nCall the dentist\t2\n", Encoding.UTF8.GetString(ms.ToArray()));
        }

        [Fact]
        public void QuickTableRowsFlowOntoANewPageUnderARepeatedHeader()
        {
            Report report = new Report();
            ISection section = report.AddSection();
            IQuickTable table = section.AddQuickTable();
            table.AddColumn(300);
            table.Header.AddCell("Subject");
            // Eighty rows of a single column overflow one page.
            for (int i = 0; i < 80; i++)
                table.AddRow().AddCell("Task " + i);

            MemoryStream ms = new MemoryStream();
            report.Publish(ms, FileFormat.PDF);
            string pdf = Encoding.GetEncoding("iso-8859-1").GetString(ms.ToArray());
            string text = ReadPdfText(ms.ToArray());

            Assert.Contains("/Count 2 >>", pdf);
            // The search for the second Subject starts one character past the first. That second
            // header must fall between Task 0 and Task 79, and Task 79 must appear only once, so
            // no row is repeated across the break.
            int second = text.IndexOf("Subject", text.IndexOf("Subject", StringComparison.Ordinal) + 1, StringComparison.Ordinal);
            Assert.True(second > text.IndexOf("Task 0", StringComparison.Ordinal), text);
            Assert.True(second < text.IndexOf("Task 79", StringComparison.Ordinal), text);
            Assert.Equal(1, System.Text.RegularExpressions.Regex.Matches(text, "Task 79").Count);
        }
    }
}
