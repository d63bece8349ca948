// Stand-in for the missing rest of the control library: a component that shows a control in a drop-down window.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
	/// <summary>
	/// Shows <see cref="PopupControl"/> in a drop-down window.
	/// </summary>
	public class UltraPopupControlContainer : Component
	{
		private ToolStripDropDown dropDown;

		/// <summary>Creates a container.</summary>
		public UltraPopupControlContainer() { }

		/// <summary>Creates a container in a component container.</summary>
		public UltraPopupControlContainer(IContainer container) { if (container != null) container.Add(this); }

		/// <summary>Raised when the popup window closes.</summary>
		public event EventHandler Closed;

		/// <summary>Raised before the popup window opens.</summary>
		public event CancelEventHandler Opening;

		/// <summary>Gets or sets the control shown in the popup window.</summary>
		public Control PopupControl { get; set; }

		/// <summary>Gets whether the popup window is shown.</summary>
		public bool IsDisplayed
		{
			get { return this.dropDown != null && this.dropDown.Visible; }
		}

		/// <summary>Shows the popup control under a point of an owner control.</summary>
		public void Show(Control owner, Point location)
		{
			if (this.PopupControl == null)
				return;
			if (this.Opening != null)
			{
				CancelEventArgs e = new CancelEventArgs();
				this.Opening(this, e);
				if (e.Cancel)
					return;
			}
			this.Close();
			// one drop-down (with the host of the control), made on the first show and disposed of with the container
			if (this.dropDown == null)
			{
				this.dropDown = new ToolStripDropDown();
				this.dropDown.Padding = Padding.Empty;
				ToolStripControlHost host = new ToolStripControlHost(this.PopupControl);
				host.Margin = Padding.Empty;
				host.Padding = Padding.Empty;
				this.dropDown.Items.Add(host);
				this.dropDown.Closed += delegate
				{
					if (this.Closed != null)
						this.Closed(this, EventArgs.Empty);
				};
			}
			// the popup control is kept hidden on its form until it drops down
			this.PopupControl.Visible = true;
			this.dropDown.Show(owner, location);
		}

		/// <summary>Disposes of the drop-down, its host and the control with the container (its form's components, on the window's thread).</summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.dropDown != null)
				this.dropDown.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>Shows the popup control at the cursor.</summary>
		public void Show()
		{
			this.Show(null, Cursor.Position);
		}

		/// <summary>Closes the popup window.</summary>
		public void Close()
		{
			if (this.dropDown != null && this.dropDown.Visible)
				this.dropDown.Close();
		}
	}
}
