// Stand-in for the missing rest of the control library: how a tool shows its image and caption (ToolDisplayStyle).
namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>How a tool shows its image and caption.</summary>
	public enum ToolDisplayStyle { DefaultForToolType, ImageOnlyOnToolbars, ImageAndText, TextOnlyAlways, TextOnlyInMenus, ImageOnlyOnLargeToolbars }
}
