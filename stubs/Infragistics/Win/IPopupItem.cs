// Stand-in for the missing rest of the control library: an item (popup menu, popup control container) that a drop-down button can show.
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
	/// <summary>An item that a drop-down button shows when it drops down.</summary>
	public interface IPopupItem
	{
		/// <summary>Shows the item at a screen location for an owner control.</summary>
		void ShowPopup(Point screenLocation, Control owner);
	}
}
