// Stand-in for the missing rest of the control library: the grab handle of a toolbar (GrabHandleStyle).
namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>The grab handle of a toolbar.</summary>
	public enum GrabHandleStyle { Default, None, Standard, Hidden, NotDraggable }
}
