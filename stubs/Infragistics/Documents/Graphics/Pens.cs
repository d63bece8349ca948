// Stand-in for the missing rest of the control library: named document pens.
namespace Infragistics.Documents.Graphics
{
	/// <summary>
	/// Named pens.
	/// </summary>
	public static class Pens
	{
		/// <summary>Black, one point.</summary>
		public static readonly Pen Black = new Pen( Colors.Black );
	}
}
