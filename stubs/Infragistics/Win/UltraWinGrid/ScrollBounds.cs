// Stand-in for the missing rest of the control library: grid enumeration ScrollBounds (how far the grid scrolls).
namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>how far the grid scrolls</summary>
	public enum ScrollBounds
	{
		/// <summary>ScrollToLastItem.</summary>
		ScrollToLastItem,
		/// <summary>ScrollToFill.</summary>
		ScrollToFill,
	}
}
