// Stand-in for the missing rest of the control library: the area at a side of the host that holds dockable windows.
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinDock
{
	/// <summary>The stand-in for the area at a side of the host that holds dockable windows.</summary>
	public class WindowDockingArea : DockControlBase
	{
		private DockAreaPane dockAreaPane;

		/// <summary>The dock manager this control belongs to.</summary>
		public UltraDockManager Owner { get; set; }

		/// <summary>The dock area the control shows; the area takes the control as its container.</summary>
		internal DockAreaPane DockAreaPane
		{
			get { return this.dockAreaPane; }
			set
			{
				this.dockAreaPane = value;
				if (value != null)
					value.Container = this;
			}
		}
	}
}
