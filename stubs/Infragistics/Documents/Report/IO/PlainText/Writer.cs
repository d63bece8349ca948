// Stand-in for the missing rest of the control library: writes a report as plain text.
using System.IO;
using System.Text;

namespace Infragistics.Documents.Report.IO.PlainText
{
	/// <summary>Writes the text of a report's sections, one paragraph a line, in UTF-8.</summary>
	internal class Writer
	{
		private Report report;

		/// <summary>Creates the writer of the report.</summary>
		public Writer( Report report )
		{
			this.report = report;
		}

		/// <summary>Writes the text to the stream.</summary>
		public void Write( Stream stream )
		{
			StringBuilder sb = new StringBuilder();
			foreach ( Section.Section section in this.report.Sections )
			{
				foreach ( FlowElement item in section.Items )
					item.AppendText( sb );
			}
			byte[] bytes = new UTF8Encoding( false ).GetBytes( sb.ToString() );
			stream.Write( bytes, 0, bytes.Length );
		}
	}
}
