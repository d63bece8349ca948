// Stand-in for the missing rest of the control library: moving tools with Alt+drag.
namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>Moving tools with Alt+drag (the stand-in does not move tools, so it never starts).</summary>
	internal static class QuickToolCustomizer
	{
		/// <summary>Starts moving the tool; true when started (never here).</summary>
		internal static bool EnterQuickCustomizeMode(ToolBase tool) { return false; }
	}
}
