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

		private Control container;
		private bool isInView;

		/// <summary>The control that holds the pane's control: the one set by the manager, else the dockable window.</summary>
		internal Control Container
		{
			get { return this.container ?? this.DockableWindow; }
			set { this.container = value; }
		}

		/// <summary>Whether the pane's control can be seen (the pane and its groups open, the manager visible).</summary>
		internal bool IsInView { get { return this.isInView; } }

		/// <summary>Works out again whether the pane's control can be seen.</summary>
		internal void VerifyIsInViewState()
		{
			UltraDockManager manager = this.Manager;
			this.isInView = this.IsVisible && (manager == null || manager.Visible);
		}

		/// <summary>Whether the pane is the manager's active pane.</summary>
		public override bool IsActive { get { return this.Manager != null && this.Manager.ActivePane == this; } }

		/// <summary>Shows the pane, makes it the manager's active pane and gives its control focus.</summary>
		public override void Activate()
		{
			base.Activate();
			if (this.Manager != null)
				this.Manager.ActivePane = this;
			if (this.control != null && this.control.CanFocus)
				this.control.Focus();
		}

		/// <summary>MDI child panes are always pinned (a document does not slide out).</summary>
		internal void InitializePinnedState(bool isMdiChild)
		{
			if (isMdiChild || this.IsMdiChild)
				this.Pinned = true;
		}

		/// <summary>Docks a floating or undocked pane back at its side, and shows it when asked.</summary>
		public void Dock(bool show)
		{
			this.DockedState = DockedState.Docked;
			if (show)
				this.Closed = false;
		}

		/// <summary>Draws the pane's container again.</summary>
		internal void DirtyUIElement()
		{
			Control c = this.Container;
			if (c != null && !c.IsDisposed)
				c.Invalidate(true);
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
