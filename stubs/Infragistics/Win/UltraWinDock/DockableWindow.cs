// Stand-in for the missing rest of the control library: the window that shows the control of a pane.
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinDock
{
	/// <summary>The stand-in for the window that shows the control of a pane.</summary>
	public class DockableWindow : Panel
	{
		/// <summary>The dock manager this control belongs to.</summary>
		public UltraDockManager Owner { get; set; }

		/// <summary>Whether the pane of the window is closed.</summary>
		internal bool PaneClosed { get; set; }
	}
}
