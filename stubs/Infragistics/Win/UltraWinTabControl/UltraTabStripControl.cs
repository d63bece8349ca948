// Stand-in for the missing rest of the control library: a tab strip whose tabs all show the shared controls.
namespace Infragistics.Win.UltraWinTabControl
{
	/// <summary>A strip of tabs that all show the shared controls.</summary>
	public class UltraTabStripControl : UltraTabControlBase
	{
	}
}
