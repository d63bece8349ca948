// Stand-in for the missing rest of the control library: where a dock area or toolbar is docked (DockedPosition).
namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>Where a dock area or toolbar is docked.</summary>
	public enum DockedPosition { Top, Bottom, Left, Right, Floating }
}
