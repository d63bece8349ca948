// Stand-in for the missing rest of the control library: the window of the ribbon's open application menu.
namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>The window of the ribbon's open application menu.</summary>
	public class ApplicationMenuControl : PopupControlBase
	{
	}
}
