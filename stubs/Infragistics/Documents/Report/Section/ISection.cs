// Stand-in for the missing rest of the control library: a section of a report.
namespace Infragistics.Documents.Report.Section
{
	/// <summary>A section of a report: flowing content laid out on pages of one size.</summary>
	public interface ISection
	{
		/// <summary>Adds a band, a container of flowing content.</summary>
		Band.IBand AddBand();
		/// <summary>Adds a paragraph of text.</summary>
		QuickText.IQuickText AddQuickText( string text );
		/// <summary>Adds an image.</summary>
		QuickImage.IQuickImage AddQuickImage( Infragistics.Documents.Graphics.Image image );
		/// <summary>Adds a horizontal line across the content width.</summary>
		IRule AddRule();
		/// <summary>Adds a formatted text.</summary>
		Text.IText AddText();
		/// <summary>Adds a table of fixed-width columns.</summary>
		QuickTable.IQuickTable AddQuickTable();
		/// <summary>Adds a page of its own: content added after it starts on the next page.</summary>
		ISectionPage AddPage();
	}
}
