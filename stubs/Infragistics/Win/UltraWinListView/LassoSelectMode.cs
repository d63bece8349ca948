// Stand-in for the missing rest of the control library: whether a lasso selects list view items.
namespace Infragistics.Win.UltraWinListView
{
	/// <summary>Whether dragging a lasso selects items.</summary>
	public enum LassoSelectMode
	{
		/// <summary>Default.</summary>
		Default,
		/// <summary>No lasso.</summary>
		None,
		/// <summary>With the left mouse button.</summary>
		LeftMouseButton,
	}
}
