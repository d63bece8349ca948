// Stand-in for the missing rest of the control library: the output preferences of a report.
namespace Infragistics.Documents.Report.Preferences
{
	/// <summary>The output preferences of a report, per format.</summary>
	public interface IPreferences
	{
		/// <summary>PDF output.</summary>
		PDF.PdfPreferences PDF { get; }
		/// <summary>XPS output.</summary>
		XPS.XpsPreferences XPS { get; }
	}
}
