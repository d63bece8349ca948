// Stand-in for the missing rest of the control library: the drop indicators while a pane is dragged.
namespace Infragistics.Win.UltraWinDock
{
	/// <summary>the drop indicators while a pane is dragged.</summary>
	public enum DragIndicatorStyle { Default, None, VisualStudio2005, RectangularOutlines, AeroFlyout, VisualStudio2008 }
}
