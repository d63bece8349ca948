// Stand-in for the missing rest of the control library: a tool that hosts a control.
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>A tool that shows a control on a toolbar or menu.</summary>
	public class ControlContainerTool : ToolBase
	{
		private Control control;
		private ToolStripControlHost host;

		/// <summary>Creates a control container tool with a key.</summary>
		public ControlContainerTool(string key) : base(key) { }

		/// <summary>The control shown by the tool.</summary>
		public Control Control
		{
			get
			{
				if (this.control != null)
					return this.control;
				ControlContainerTool root = this.RootTool as ControlContainerTool;
				if (root != null && root != this)
					return root.Control;
				UltraToolbarsManager manager = this.ToolbarsManager;
				if (!string.IsNullOrEmpty(this.ControlName) && manager != null && manager.DockWithinContainer != null)
				{
					Control[] found = manager.DockWithinContainer.Controls.Find(this.ControlName, true);
					if (found.Length > 0)
						this.control = found[0];
				}
				return this.control;
			}
			set { this.control = value; }
		}

		/// <summary>The name of the control shown by the tool.</summary>
		public string ControlName { get; set; }

		internal override void OnClick()
		{
		}

		internal override ToolStripItem CreateItem(bool inMenu)
		{
			Control c = this.Control;
			if (c == null)
				return new ToolStripLabel();
			// the control may be kept hidden on its form: it shows on the tool
			c.Visible = true;
			// one host moves from strip to strip as the toolbars are rebuilt and goes with the last strip on the
			// window's thread (a host let go would dispose of the control from the finalizer thread)
			if (this.host == null || this.host.IsDisposed || this.host.Control != c)
				this.host = new ToolStripControlHost(c);
			return this.host;
		}

		internal override void UpdateItem(ToolStripItem item)
		{
			item.Enabled = this.SharedProps.Enabled;
			item.Visible = this.SharedProps.Visible;
			if (item is ToolStripLabel)
				item.Text = this.SharedProps.Caption;
		}
	}
}
