// Stand-in for the missing rest of the control library: the part of a navigation bar location under the mouse.
namespace Infragistics.Win.Misc.UltraWinNavigationBar
{
	/// <summary>The part of a location a tooltip is shown for.</summary>
	public enum LocationElementKind
	{
		/// <summary>The location's text button.</summary>
		TextButton,
		/// <summary>The location's drop-down button.</summary>
		DropDownButton,
		/// <summary>The location's image.</summary>
		Image,
		/// <summary>ListItem.</summary>
		ListItem,
	}
}
