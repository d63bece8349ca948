// Stand-in for the missing rest of the control library: named document colors.
namespace Infragistics.Documents.Graphics
{
	/// <summary>
	/// Named colors.
	/// </summary>
	public static class Colors
	{
		/// <summary>Black.</summary>
		public static readonly Color Black = new Color( 0, 0, 0 );
		/// <summary>White.</summary>
		public static readonly Color White = new Color( 255, 255, 255 );
		/// <summary>Gray.</summary>
		public static readonly Color Gray = new Color( 128, 128, 128 );
	}
}
