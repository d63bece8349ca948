// Stand-in for the missing rest of the control library: the area at a side of a form where toolbars are docked.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>
	/// The area at one side of a form that shows the toolbars of a manager docked there, each as a
	/// strip of its tools.
	/// </summary>
	public class UltraToolbarsDockArea : Control
	{
		private UltraToolbarsManager manager;
		private DockedPosition dockedPosition = DockedPosition.Top;

		/// <summary>Creates an empty dock area (its back colour may be transparent, as forms' designers set it).</summary>
		public UltraToolbarsDockArea() { this.SetStyle(ControlStyles.SupportsTransparentBackColor, true); }

		/// <summary>The manager whose toolbars the area shows.</summary>
		public UltraToolbarsManager ToolbarsManager
		{
			get { return this.manager; }
			set
			{
				if (this.manager == value)
					return;
				if (this.manager != null)
					this.manager.dockAreas.Remove(this);
				this.manager = value;
				if (value != null)
				{
					value.dockAreas.Add(this);
					value.DirtyToolbars();
				}
			}
		}

		/// <summary>The side the area is docked at.</summary>
		public DockedPosition DockedPosition
		{
			get { return this.dockedPosition; }
			set
			{
				this.dockedPosition = value;
				switch (value)
				{
					case DockedPosition.Top: this.Dock = DockStyle.Top; break;
					case DockedPosition.Bottom: this.Dock = DockStyle.Bottom; break;
					case DockedPosition.Left: this.Dock = DockStyle.Left; break;
					case DockedPosition.Right: this.Dock = DockStyle.Right; break;
				}
			}
		}

		/// <summary>Whether the application style applies.</summary>
		public bool UseAppStyling { get; set; }

		/// <summary>The style library used.</summary>
		public string StyleLibraryName { get; set; }

		/// <summary>Draws the dock area's frame again (the stand-in's dock areas have no frame of their own: the whole area).</summary>
		internal void InvalidateNonClientAreas() { this.Invalidate(); }

		/// <summary>Draws the dock area again after its elements changed.</summary>
		internal void DirtyChildElements() { this.Invalidate(); }

		/// <summary>Shows the toolbars of the manager docked at this side.</summary>
		internal void Rebuild()
		{
			this.SuspendLayout();
			foreach (Control c in new List<Control>(System.Linq.Enumerable.Cast<Control>(this.Controls)))
			{
				if (c is ToolStrip)
					ToolBase.ForgetItems(((ToolStrip)c).Items);
				this.Controls.Remove(c);
				c.Dispose();
			}
			bool vertical = this.dockedPosition == DockedPosition.Left || this.dockedPosition == DockedPosition.Right;
			int extent = 0;
			if (this.manager != null && this.manager.Visible)
			{
				List<UltraToolbar> toolbars = new List<UltraToolbar>();
				foreach (UltraToolbar toolbar in this.manager.Toolbars)
					if (toolbar.Visible && toolbar.DockedPosition == this.dockedPosition)
						toolbars.Add(toolbar);
				toolbars.Sort(delegate(UltraToolbar a, UltraToolbar b)
				{
					int r = a.DockedRow.CompareTo(b.DockedRow);
					return r != 0 ? r : a.DockedColumn.CompareTo(b.DockedColumn);
				});
				// Controls docked later stand nearer the edge, so the first row is added last.
				for (int i = toolbars.Count - 1; i >= 0; i--)
				{
					ToolStrip strip = this.CreateStrip(toolbars[i], vertical);
					this.Controls.Add(strip);
					extent += vertical ? strip.PreferredSize.Width : strip.PreferredSize.Height;
				}
				// The navigation toolbar stands in the top area, above the other toolbars.
				if (this.dockedPosition == DockedPosition.Top && this.manager.HasNavigationToolbar)
				{
					ToolStrip strip = this.CreateNavigationStrip(this.manager.NavigationToolbar);
					this.Controls.Add(strip);
					extent += strip.PreferredSize.Height;
				}
			}
			if (vertical)
				this.Width = extent;
			else
				this.Height = extent;
			this.ResumeLayout(true);
		}

		private ToolStrip CreateStrip(UltraToolbar toolbar, bool vertical)
		{
			ToolStrip strip = toolbar.IsMainMenuBar ? new MenuStrip() : new ToolStrip();
			strip.Tag = toolbar;
			strip.Text = toolbar.Text;
			strip.GripStyle = ToolStripGripStyle.Hidden;
			strip.Dock = vertical ? (this.dockedPosition == DockedPosition.Left ? DockStyle.Left : DockStyle.Right) : DockStyle.Top;
			if (vertical)
				strip.LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow;
			if (this.manager.ImageSizeSmall.Width > 0)
				strip.ImageScalingSize = this.manager.ImageSizeSmall;
			foreach (ToolBase tool in toolbar.Tools)
			{
				if (tool.InstanceProps.IsFirstInGroup && strip.Items.Count > 0)
					strip.Items.Add(new ToolStripSeparator());
				ToolStripItem item = tool.GetItem(toolbar.IsMainMenuBar);
				if (tool.InstanceProps.Spring == DefaultableBoolean.True || tool.SharedProps.Spring)
					item.Overflow = ToolStripItemOverflow.Never;
				strip.Items.Add(item);
			}
			return strip;
		}

		/// <summary>Shows the navigation toolbar: back and forward buttons (moving through its history), then its tools.</summary>
		private ToolStrip CreateNavigationStrip(NavigationToolbar toolbar)
		{
			ToolStrip strip = new ToolStrip();
			strip.Tag = toolbar;
			strip.GripStyle = ToolStripGripStyle.Hidden;
			strip.Dock = DockStyle.Top;
			ToolStripButton back = new ToolStripButton("\u25C4");
			back.Name = "Back";
			back.Click += delegate { toolbar.NavigateBack(1); };
			ToolStripButton forward = new ToolStripButton("\u25BA");
			forward.Name = "Forward";
			forward.Click += delegate { toolbar.NavigateForward(1); };
			strip.Items.Add(back);
			strip.Items.Add(forward);
			foreach (ToolBase tool in toolbar.Tools)
			{
				if (tool.InstanceProps.IsFirstInGroup)
					strip.Items.Add(new ToolStripSeparator());
				strip.Items.Add(tool.GetItem(false));
			}
			return strip;
		}

		/// <summary>Leaves the manager when the area goes.</summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.manager != null)
				this.manager.dockAreas.Remove(this);
			base.Dispose(disposing);
		}
	}
}
