// Stand-in for the missing rest of the control library: p of report text.ictures of a line
namespace Infragistics.Documents.Report.Text.Blocks
{
	/// <summary>Pictures of a line.</summary>
	internal class ImageCollection : System.Collections.Generic.List<Image>
	{
	}
}
