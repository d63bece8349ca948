using System;
using System.Drawing;
using System.IO;
using System.Text;
using Infragistics.Documents.Report;
using Infragistics.Documents.Report.Section;
using Xunit;

namespace Selmezo.Tests
{
    /// <summary>
    /// The report engine: a Report written as PDF. (Compiled once the report stand-ins, kept as
    /// .cs.pending next to the stubs, join the build together with Report.cs and PdfDocument.cs.)
    /// </summary>
    public partial class GridReportTests
    {
        [Fact]
        public void ReportIsPublishedAsPdfWithItsTextAndPages()
        {
            Report report = new Report();
            ISection section = report.AddSection();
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
                Assert.Contains("(Weekly calendar \\(Selmezo\\)) Tj", pdf);
                Assert.Contains("(Second page) Tj", pdf);
                Assert.Contains("/Type /Pages /Kids [", pdf);
                Assert.Contains("/Count 3 >>", pdf);
                Assert.Contains("/Subtype /Image", pdf);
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
    }
}
