// Stand-in for the missing rest of the control library: the window of an open popup menu.
namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>The window of an open popup menu.</summary>
	public class PopupMenuControl : PopupControlBase
	{
	}
}
