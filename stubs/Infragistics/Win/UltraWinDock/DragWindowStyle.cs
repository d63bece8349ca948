// Stand-in for the missing rest of the control library: how a pane looks while dragged.
namespace Infragistics.Win.UltraWinDock
{
	/// <summary>how a pane looks while dragged.</summary>
	public enum DragWindowStyle { Default, Outline, OutlineWithCornerPoints, LayeredWindow, Docked, Custom }
}
