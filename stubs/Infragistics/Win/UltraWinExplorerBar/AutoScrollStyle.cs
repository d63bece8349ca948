// Stand-in for the missing rest of the control library: how the explorer bar scrolls to keep the active control in view.
namespace Infragistics.Win.UltraWinExplorerBar
{
	/// <summary>How the explorer bar scrolls to keep the focused control of a container group in view.</summary>
	public enum AutoScrollStyle
	{
		/// <summary>The default (bring the control into view).</summary>
		Default,
		/// <summary>No scrolling.</summary>
		None,
		/// <summary>Scrolls the control into view.</summary>
		BringActiveControlIntoView,
		/// <summary>Scrolls the whole control into view.</summary>
		BringActiveControlFullyIntoView
	}
}
