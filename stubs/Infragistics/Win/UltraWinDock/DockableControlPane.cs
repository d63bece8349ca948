// Stand-in for the missing rest of the control library: a pane that shows a control.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinDock
{
	/// <summary>
	/// A pane that shows a control. The control sits in a dockable window of a docking area on the
	/// host form; closing the pane hides that window (and the area once none of its windows show).
	/// </summary>
	public class DockableControlPane : DockablePaneBase
	{
		private Control control;

		/// <summary>Creates a pane.</summary>
		public DockableControlPane() { }

		/// <summary>Creates a pane with a key.</summary>
		public DockableControlPane(string key) { this.Key = key; }

		/// <summary>Creates a pane with a key, a caption and a control.</summary>
		public DockableControlPane(string key, string text, Control control)
		{
			this.Key = key;
			this.Text = text;
			this.control = control;
		}

		/// <summary>Creates a pane as the designer writes it (ids of the pane, its floating and docked parents).</summary>
		public DockableControlPane(Guid id, Guid floatingParentId, int floatingIndex, Guid dockedParentId, int dockedIndex) : base(id) { }

		/// <summary>The control shown by the pane.</summary>
		public Control Control
		{
			get { return this.control; }
			set { this.control = value; }
		}

		/// <summary>The bounds the control had before it was docked.</summary>
		public Rectangle OriginalControlBounds { get; set; }

		/// <summary>The place the pane had among the manager's control panes when it was written out.</summary>
		internal int SerializedControlPaneIndex { get; set; }

		/// <summary>Whether the pane is an MDI child.</summary>
		public bool IsMdiChild { get; set; }

		/// <summary>The dockable window that shows the control, if any.</summary>
		public DockableWindow DockableWindow
		{
			get { return this.control == null ? null : this.control.Parent as DockableWindow; }
		}

		/// <summary>The element of the pane (that of its window).</summary>
		public override UIElement Element { get { return null; } }

		/// <summary>Hides or shows the window of the control.</summary>
		protected override void OnClosedChanged()
		{
			DockableWindow window = this.DockableWindow;
			if (window == null)
			{
				if (this.control != null)
					this.control.Visible = !this.Closed;
				return;
			}
			window.PaneClosed = this.Closed;
			window.Visible = !this.Closed;
			Control area = window.Parent as WindowDockingArea;
			if (area != null)
			{
				bool any = false;
				foreach (Control c in area.Controls)
					if (c is DockableWindow && !((DockableWindow)c).PaneClosed)
						any = true;
				area.Visible = any;
			}
		}
	}
}
