// Stand-in for the missing rest of the control library: whether a pane is docked or floating.
namespace Infragistics.Win.UltraWinDock
{
	/// <summary>whether a pane is docked or floating.</summary>
	public enum DockedState { Docked, Floating, Undocked }
}
