// Stand-in for the missing rest of the control library: the kind of a toolbar.
namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>The kind of a toolbar.</summary>
	public enum ToolbarType
	{
		/// <summary>A toolbar the program made.</summary>
		Normal,
		/// <summary>The toolbar of the quick access tools.</summary>
		QuickAccessToolbar,
		/// <summary>The mini toolbar.</summary>
		MiniToolbar,
	}
}
