// Stand-in for the missing rest of the control library: named document brushes.
namespace Infragistics.Documents.Graphics
{
	/// <summary>
	/// Named solid brushes.
	/// </summary>
	public static class Brushes
	{
		/// <summary>Black.</summary>
		public static readonly Brush Black = new SolidColorBrush( Colors.Black );
		/// <summary>White.</summary>
		public static readonly Brush White = new SolidColorBrush( Colors.White );
	}
}
