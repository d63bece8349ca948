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

		/// <summary>The strips of the docked toolbars, first row first.</summary>
		private readonly List<ToolStrip> strips = new List<ToolStrip>();
		private Control watchedParent;

		/// <summary>Shows the toolbars of the manager docked at this side.</summary>
		internal void Rebuild()
		{
			this.SuspendLayout();
			foreach (Control c in new List<Control>(System.Linq.Enumerable.Cast<Control>(this.Controls)))
			{
				if (c is ToolStrip)
				{
					ToolBase.ForgetItems(((ToolStrip)c).Items);
					// the controls of control container tools are the form's own: their hosts leave the strip
					// before it is disposed, so that the controls are hosted again and not disposed with it
					foreach (ToolStripItem item in new List<ToolStripItem>(System.Linq.Enumerable.Cast<ToolStripItem>(((ToolStrip)c).Items)))
						if (item is ToolStripControlHost && item.Tag is ControlContainerTool)
							((ToolStrip)c).Items.Remove(item);
				}
				this.Controls.Remove(c);
				c.Dispose();
			}
			this.strips.Clear();
			bool vertical = this.dockedPosition == DockedPosition.Left || this.dockedPosition == DockedPosition.Right;
			if (this.manager != null && this.manager.Visible)
			{
				// The navigation toolbar stands in the top area, above the other toolbars.
				if (this.dockedPosition == DockedPosition.Top && this.manager.HasNavigationToolbar)
					this.strips.Add(this.CreateNavigationStrip(this.manager.NavigationToolbar));
				List<UltraToolbar> toolbars = new List<UltraToolbar>();
				foreach (UltraToolbar toolbar in this.manager.Toolbars)
					if (toolbar.Visible && toolbar.DockedPosition == this.dockedPosition)
						toolbars.Add(toolbar);
				toolbars.Sort(delegate(UltraToolbar a, UltraToolbar b)
				{
					int r = a.DockedRow.CompareTo(b.DockedRow);
					return r != 0 ? r : a.DockedColumn.CompareTo(b.DockedColumn);
				});
				foreach (UltraToolbar toolbar in toolbars)
					this.strips.Add(this.CreateStrip(toolbar, vertical));
				// Each strip is placed by the area itself (OnLayout), in its own row, at the height its tools need.
				foreach (ToolStrip strip in this.strips)
				{
					strip.Dock = DockStyle.None;
					strip.AutoSize = false;
					strip.LayoutStyle = vertical ? ToolStripLayoutStyle.VerticalStackWithOverflow : ToolStripLayoutStyle.Flow;
					strip.Layout += this.OnStripLayout;
					this.Controls.Add(strip);
				}
			}
			this.ResumeLayout(false);
			this.PerformLayout();
			this.Invalidate(true);
		}

		/// <summary>
		/// Stacks the toolbars one row (or column) after the other, each as high (wide) as its tools need at the
		/// area's width (a toolbar's tools wrap onto further lines of its own row), and sizes the area to hold them.
		/// </summary>
		protected override void OnLayout(LayoutEventArgs e)
		{
			base.OnLayout(e);
			if (this.inLayout)
				return;
			this.inLayout = true;
			try
			{
				// Sizing the area makes its container lay out again, which may give it another width (height): then once more.
				for (int i = 0; i < 3; i++)
				{
					Size size = this.Size;
					this.LayoutStrips();
					if (this.Size == size)
						break;
				}
			}
			finally
			{
				this.inLayout = false;
			}
		}

		private bool inLayout;

		private void LayoutStrips()
		{
			bool vertical = this.dockedPosition == DockedPosition.Left || this.dockedPosition == DockedPosition.Right;
			int extent = 0;
			foreach (ToolStrip strip in this.strips)
			{
				if (vertical)
				{
					int width = strip.GetPreferredSize(new Size(0, this.Height)).Width;
					strip.SetBounds(extent, 0, width, this.Height);
					extent += width;
				}
				else
				{
					this.SizeSprings(strip);
					int height = this.Width > 0 ? strip.GetPreferredSize(new Size(this.Width, 0)).Height : strip.PreferredSize.Height;
					strip.SetBounds(0, extent, this.Width, height);
					extent += height;
				}
			}
			if (vertical && this.Width != extent)
				this.Width = extent;
			else if (!vertical && this.Height != extent)
				this.Height = extent;
		}

		/// <summary>True if the tool takes a share of its row's free room (its instance or shared Spring).</summary>
		private static bool IsSpring(ToolBase tool)
		{
			return tool.InstanceProps.Spring == DefaultableBoolean.True || tool.SharedProps.Spring;
		}

		/// <summary>Gives the free room of a horizontal toolbar to its spring tools, in equal shares over the widths their contents need
		/// (a row too narrow for its tools takes the shortfall from them, so the tools after them stay on the row).</summary>
		private void SizeSprings(ToolStrip strip)
		{
			List<ToolStripItem> springs = new List<ToolStripItem>();
			foreach (ToolStripItem item in strip.Items)
			{
				ToolBase tool = item.Tag as ToolBase;
				if (item.Available && tool != null && IsSpring(tool))
				{
					springs.Add(item);
					item.AutoSize = true;
				}
			}
			if (springs.Count == 0)
				return;
			// The strip lays its tools out at their own widths first; what the row leaves is shared out.
			strip.Width = this.Width;
			strip.PerformLayout();
			int free = this.Width - strip.Padding.Horizontal - 1;
			foreach (ToolStripItem item in strip.Items)
				if (item.Available)
					free -= item.Width + item.Margin.Horizontal;
			foreach (ToolStripItem item in springs)
			{
				int width = item.Width;
				item.AutoSize = false;
				item.Width = System.Math.Max(0, width + free / springs.Count);
			}
			strip.PerformLayout();
		}

		/// <summary>A toolbar's tools changed (a caption, an image, a tool shown or hidden): the rows are laid out again if it needs another size.</summary>
		private void OnStripLayout(object sender, LayoutEventArgs e)
		{
			ToolStrip strip = (ToolStrip)sender;
			if (this.inLayout)
				return;
			bool vertical = this.dockedPosition == DockedPosition.Left || this.dockedPosition == DockedPosition.Right;
			Size preferred = strip.GetPreferredSize(vertical ? new Size(0, this.Height) : new Size(this.Width, 0));
			if (vertical ? preferred.Width != strip.Width : preferred.Height != strip.Height)
				this.PerformLayout();
		}

		/// <summary>A new size (the container was resized): the toolbars are laid out and drawn again.</summary>
		protected override void OnSizeChanged(System.EventArgs e)
		{
			base.OnSizeChanged(e);
			this.PerformLayout();
			this.Invalidate(true);
		}

		/// <summary>Watches the resizing of the container the area is docked in.</summary>
		protected override void OnParentChanged(System.EventArgs e)
		{
			if (this.watchedParent != null)
				this.watchedParent.Resize -= this.OnParentResize;
			this.watchedParent = this.Parent;
			if (this.watchedParent != null)
				this.watchedParent.Resize += this.OnParentResize;
			base.OnParentChanged(e);
		}

		private void OnParentResize(object sender, System.EventArgs e)
		{
			this.PerformLayout();
			this.Invalidate(true);
		}

		private ToolStrip CreateStrip(UltraToolbar toolbar, bool vertical)
		{
			ToolStrip strip = toolbar.IsMainMenuBar ? new MenuStrip() : new ToolStrip();
			strip.Tag = toolbar;
			strip.Text = toolbar.Text;
			strip.GripStyle = ToolStripGripStyle.Hidden;
			ToolbarSettings settings = toolbar.Settings;
			if (settings.PaddingLeft > 0 || settings.PaddingTop > 0 || settings.PaddingRight > 0 || settings.PaddingBottom > 0)
				strip.Padding = new Padding(settings.PaddingLeft, settings.PaddingTop, settings.PaddingRight, settings.PaddingBottom);
			if (this.manager.ImageSizeSmall.Width > 0)
				strip.ImageScalingSize = this.manager.ImageSizeSmall;
			if (!toolbar.IsMainMenuBar)
				strip.Font = this.ToolFont(settings);
			foreach (ToolBase tool in toolbar.Tools)
			{
				if (tool.InstanceProps.IsFirstInGroup && strip.Items.Count > 0)
					strip.Items.Add(new ToolStripSeparator());
				ToolStripItem item = tool.GetItem(toolbar.IsMainMenuBar);
				if (IsSpring(tool))
					item.Overflow = ToolStripItemOverflow.Never;
				strip.Items.Add(item);
			}
			return strip;
		}

		/// <summary>
		/// The font a toolbar's tools show in (a main menu bar keeps the menu font of its menus): the font of the area
		/// (its container's, as the form was laid out for), with the font of the toolbar's tool appearance over it.
		/// </summary>
		private Font ToolFont(ToolbarSettings settings)
		{
			Infragistics.Win.Appearance tools = settings.ToolAppearance;
			return tools != null && tools.HasFontData ? tools.FontData.CreateFont(this.Font) : this.Font;
		}

		/// <summary>The container's font changed: the toolbars show in the new one.</summary>
		protected override void OnFontChanged(System.EventArgs e)
		{
			base.OnFontChanged(e);
			if (this.strips.Count > 0)
				this.Rebuild();
		}

		/// <summary>Shows the navigation toolbar: back and forward buttons (moving through its history), then its tools.</summary>
		private ToolStrip CreateNavigationStrip(NavigationToolbar toolbar)
		{
			ToolStrip strip = new ToolStrip();
			strip.Tag = toolbar;
			strip.GripStyle = ToolStripGripStyle.Hidden;
			strip.Font = this.ToolFont(toolbar.Settings);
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
			if (disposing && this.watchedParent != null)
				this.watchedParent.Resize -= this.OnParentResize;
			if (disposing && this.manager != null)
				this.manager.dockAreas.Remove(this);
			base.Dispose(disposing);
		}
	}
}
