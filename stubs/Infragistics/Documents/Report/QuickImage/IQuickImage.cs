// Stand-in for the missing rest of the control library: an image in a report.
namespace Infragistics.Documents.Report.QuickImage
{
	/// <summary>An image placed in the flow.</summary>
	public interface IQuickImage
	{
		/// <summary>The image.</summary>
		Infragistics.Documents.Graphics.Image Image { get; }
	}
}
