// Stand-in for the missing rest of the control library: where a dock area is docked.
namespace Infragistics.Win.UltraWinDock
{
	/// <summary>where a dock area is docked.</summary>
	public enum DockedLocation { Floating, DockedLeft, DockedRight, DockedTop, DockedBottom }
}
