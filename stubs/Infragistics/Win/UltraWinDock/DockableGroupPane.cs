// Stand-in for the missing rest of the control library: a pane that holds other panes.
using System;

namespace Infragistics.Win.UltraWinDock
{
	/// <summary>A pane that holds other panes.</summary>
	public class DockableGroupPane : DockablePaneBase
	{
		private DockablePanesCollection panes;

		/// <summary>Creates a group.</summary>
		public DockableGroupPane() { }

		/// <summary>Creates a group with an id.</summary>
		public DockableGroupPane(Guid id) : base(id) { }

		/// <summary>The panes of the group.</summary>
		public DockablePanesCollection Panes { get { return this.panes ?? (this.panes = new DockablePanesCollection(this)); } }

		/// <summary>How the child panes are arranged.</summary>
		public ChildPaneStyle ChildPaneStyle { get; set; }

		/// <summary>Whether the group holds panes.</summary>
		internal bool HasChildPanes() { return this.panes != null && this.panes.Count > 0; }

		/// <summary>The control that holds the group's panes: the container of its dock area.</summary>
		internal System.Windows.Forms.Control ContainingControl
		{
			get
			{
				DockAreaPane area = this.DockAreaPane;
				return area != null ? area.Container : null;
			}
		}

		/// <summary>Whether one of the group's panes is the manager's active pane.</summary>
		public override bool IsActive
		{
			get
			{
				if (this.panes != null)
					foreach (DockablePaneBase pane in this.panes)
						if (pane.IsActive)
							return true;
				return false;
			}
		}

		/// <summary>Shows the group and activates its first visible pane.</summary>
		public override void Activate()
		{
			base.Activate();
			DockablePaneBase first = this.GetNextVisiblePane(null);
			if (first != null)
				first.Activate();
		}

		/// <summary>The first visible pane after a pane of the group (null: from the start), or null.</summary>
		internal DockablePaneBase GetNextVisiblePane(DockablePaneBase pane)
		{
			if (this.panes == null)
				return null;
			int start = pane == null ? 0 : this.panes.IndexOf(pane) + 1;
			for (int i = start; i < this.panes.Count; i++)
				if (this.panes[i].IsVisible)
					return this.panes[i];
			return null;
		}

		/// <summary>The last visible pane before a pane of the group, or null.</summary>
		internal DockablePaneBase GetPreviousVisiblePane(DockablePaneBase pane)
		{
			if (this.panes == null)
				return null;
			int start = pane == null ? this.panes.Count - 1 : this.panes.IndexOf(pane) - 1;
			for (int i = start; i >= 0; i--)
				if (this.panes[i].IsVisible)
					return this.panes[i];
			return null;
		}
	}
}
