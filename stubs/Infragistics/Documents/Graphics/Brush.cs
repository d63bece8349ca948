// Stand-in for the missing rest of the control library: a document brush.
namespace Infragistics.Documents.Graphics
{
	/// <summary>
	/// Base of the brushes that fill text and shapes.
	/// </summary>
	public abstract class Brush
	{
		/// <summary>The kind of brush.</summary>
		public abstract BrushType Type { get; }
	}
}
