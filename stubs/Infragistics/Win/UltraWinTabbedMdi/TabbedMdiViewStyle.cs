// Stand-in for the missing rest of the control library: the look of the tabs and splitters of the tabbed MDI manager.
namespace Infragistics.Win.UltraWinTabbedMdi
{
	/// <summary>The look of the tabs and splitters of the tabbed MDI manager.</summary>
	public enum TabbedMdiViewStyle
	{
		/// <summary>The application style's look.</summary>
		Default,
		/// <summary>The standard look.</summary>
		Standard,
		/// <summary>The Office 2007 look.</summary>
		Office2007,
	}
}
