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
	}
}
