// Stand-in for the missing rest of the control library: the window of an open popup of the toolbars manager.
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>The window of an open popup: its element and the agent of the tool it belongs to.</summary>
	public class PopupControlBase : Control
	{
		/// <summary>The main element of the popup.</summary>
		public virtual UIElement ControlElement { get { return null; } }

		/// <summary>The agent of the popup tool shown.</summary>
		public object MenuAgent { get; set; }
	}
}
