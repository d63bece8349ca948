// Stand-in for the missing rest of the control library: a hyperlink of a report.
namespace Infragistics.Documents.Report.Text
{
	/// <summary>A link to a web address.</summary>
	public class Hyperlink
	{
		/// <summary>Creates the link.</summary>
		public Hyperlink( string url )
		{
			this.Url = url;
		}

		/// <summary>The address.</summary>
		public string Url { get; set; }
	}
}
