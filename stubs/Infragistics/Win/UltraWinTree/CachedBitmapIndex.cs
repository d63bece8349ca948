// Stand-in for the missing rest of the control library: the images the tree draws once and keeps.
namespace Infragistics.Win.UltraWinTree
{
	/// <summary>The images the tree draws once and keeps.</summary>
	internal enum CachedBitmapIndex
	{
		/// <summary>The collapsed indicator of the Windows Vista look.</summary>
		WindowsVistaExpansionIndicatorCollapsed,
		/// <summary>The expanded indicator of the Windows Vista look.</summary>
		WindowsVistaExpansionIndicatorExpanded,
		/// <summary>The collapsed indicator of the Windows Vista look under the mouse.</summary>
		WindowsVistaExpansionIndicatorCollapsedHotTracked,
		/// <summary>The expanded indicator of the Windows Vista look under the mouse.</summary>
		WindowsVistaExpansionIndicatorExpandedHotTracked
	}
}
