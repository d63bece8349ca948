// Stand-in for the missing rest of the control library: the output preferences of a report.
namespace Infragistics.Documents.Report.Preferences
{
	/// <summary>The output preferences of a report.</summary>
	public class Preferences : IPreferences
	{
		private PDF.PdfPreferences pdf = new PDF.PdfPreferences();
		private XPS.XpsPreferences xps = new XPS.XpsPreferences();

		/// <summary>PDF output.</summary>
		public PDF.PdfPreferences PDF { get { return this.pdf; } }
		/// <summary>XPS output.</summary>
		public XPS.XpsPreferences XPS { get { return this.xps; } }
	}
}
