// Stand-in for the missing rest of the control library: a paragraph of text in a report.
namespace Infragistics.Documents.Report.QuickText
{
	/// <summary>A paragraph of text drawn with one font and brush.</summary>
	public interface IQuickText
	{
		/// <summary>The text.</summary>
		string Text { get; set; }
		/// <summary>The font.</summary>
		Infragistics.Documents.Graphics.Font Font { get; set; }
		/// <summary>The brush.</summary>
		Infragistics.Documents.Graphics.Brush Brush { get; set; }
	}
}
