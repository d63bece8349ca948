// Stand-in for the missing rest of the control library: how a document shape is painted.
namespace Infragistics.Documents.Graphics
{
	/// <summary>How a shape is painted: outlined with the pen, filled with the brush, or both.</summary>
	public enum PaintMode
	{
		/// <summary>Outlined.</summary>
		Stroke,
		/// <summary>Filled.</summary>
		Fill,
		/// <summary>Filled and outlined.</summary>
		FillStroke,
	}
}
