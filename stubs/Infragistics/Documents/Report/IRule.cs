// Stand-in for the missing rest of the control library: a horizontal line in a report.
namespace Infragistics.Documents.Report
{
	/// <summary>A horizontal line across the content width.</summary>
	public interface IRule
	{
		/// <summary>The pen the line is drawn with.</summary>
		Infragistics.Documents.Graphics.Pen Pen { get; set; }
		/// <summary>The space above and below the line.</summary>
		VerticalMargins Margins { get; set; }
	}
}
