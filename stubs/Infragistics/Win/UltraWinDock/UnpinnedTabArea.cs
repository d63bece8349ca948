// Stand-in for the missing rest of the control library: the area at a side of the host that holds the tabs of unpinned panes.
using System.Collections.Generic;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinDock
{
	/// <summary>The stand-in for the area at a side of the host that holds the tabs of unpinned panes.</summary>
	public class UnpinnedTabArea : DockControlBase
	{
		private const int TabAreaThickness = 22;
		private readonly List<DockableControlPane> panes = new List<DockableControlPane>();

		private UltraDockManager owner;

		/// <summary>The dock manager this control belongs to; the manager takes the area for its side.</summary>
		public UltraDockManager Owner
		{
			get { return this.owner; }
			set
			{
				this.owner = value;
				if (value != null)
					value.RegisterTabArea(this);
			}
		}

		/// <summary>The unpinned panes whose tabs the area shows.</summary>
		internal IList<DockableControlPane> Panes { get { return this.panes; } }

		/// <summary>Takes the tab of an unpinned pane.</summary>
		internal void AddUnpinnedPane(DockableControlPane pane)
		{
			if (!this.panes.Contains(pane))
				this.panes.Add(pane);
			this.UpdateSize();
		}

		/// <summary>Shows the area (one tab row thick) while it holds tabs of open panes, and hides it otherwise.</summary>
		internal void UpdateSize()
		{
			bool any = false;
			foreach (DockableControlPane pane in this.panes)
				if (!pane.Closed)
					any = true;
			bool visible = any && (this.Owner == null || this.Owner.Visible);
			if (this.Dock == DockStyle.Left || this.Dock == DockStyle.Right)
				this.Width = visible ? TabAreaThickness : 0;
			else
				this.Height = visible ? TabAreaThickness : 0;
			this.Visible = visible;
			this.Invalidate();
		}
	}
}
