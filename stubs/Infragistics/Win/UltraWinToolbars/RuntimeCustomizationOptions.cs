// Stand-in for the missing rest of the control library: what the user may customize at run time (RuntimeCustomizationOptions).
namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>What the user may customize at run time.</summary>
	[System.Flags]
	public enum RuntimeCustomizationOptions
	{
		/// <summary>Nothing.</summary>
		None = 0,
		/// <summary>Hiding toolbars.</summary>
		AllowHiding = 1,
		/// <summary>Adding and removing tools.</summary>
		AllowAddRemove = 2,
		/// <summary>Saving the layout.</summary>
		AllowSave = 4,
		/// <summary>Editing images.</summary>
		AllowImageEditing = 8,
		/// <summary>Customizing menus.</summary>
		AllowCustomizeMenus = 16,
		/// <summary>Alt-click dragging of tools.</summary>
		AllowAltClickToolDragging = 32,
		/// <summary>No quick customize.</summary>
		DisableQuickCustomize = 64,
		/// <summary>Reordering tools.</summary>
		ReorderTools = 128,
		/// <summary>User viewing.</summary>
		UserViewing = 256,
		/// <summary>All of them.</summary>
		AllowAll = 511
	}
}
