// Stand-in for the missing rest of the control library: a ribbon group shown as a popup when the ribbon is narrow.
namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>A ribbon group shown as a popup when the ribbon is narrow.</summary>
	public class PopupRibbonGroupTool : PopupMenuTool
	{
		/// <summary>Creates the tool.</summary>
		public PopupRibbonGroupTool(string key) : base(key) { }
	}
}
