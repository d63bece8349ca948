// Stand-in for the missing rest of the control library: a hyperlink of a report.
namespace Infragistics.Documents.Report.Text
{
	/// <summary>A link: an address, or "#name" / "#Page:n[,y | ,x,y]" within the report.</summary>
	public class Hyperlink
	{
		/// <summary>Creates the link.</summary>
		public Hyperlink( string url )
		{
			this.Url = url;
		}

		/// <summary>The address.</summary>
		public string Url { get; set; }
		/// <summary>The address (as the text engine reads it).</summary>
		public string Reference { get { return this.Url; } }
	}
}
