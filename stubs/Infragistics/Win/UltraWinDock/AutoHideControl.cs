// Stand-in for the missing rest of the control library: the control that slides out unpinned panes.
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinDock
{
	/// <summary>The stand-in for the control that slides out unpinned panes.</summary>
	public class AutoHideControl : Panel
	{
		/// <summary>The dock manager this control belongs to.</summary>
		public UltraDockManager Owner { get; set; }
	}
}
