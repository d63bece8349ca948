// Stand-in for the missing rest of the control library: a band of a report.
namespace Infragistics.Documents.Report.Band
{
	/// <summary>A band: a container of flowing content in a section.</summary>
	public interface IBand
	{
		/// <summary>Adds a paragraph of text.</summary>
		QuickText.IQuickText AddQuickText( string text );
		/// <summary>Adds an image.</summary>
		QuickImage.IQuickImage AddQuickImage( Infragistics.Documents.Graphics.Image image );
	}
}
