// Stand-in for the missing rest of the control library: moves focus off a control and back so it updates its focused look.
using System;
using System.Windows.Forms;

namespace Infragistics.Win
{
	/// <summary>Moves focus off a control and back, so the control draws its focused state again.</summary>
	internal sealed class FocusHelper : IDisposable
	{
		private Control parkingControl;

		/// <summary>Takes focus from a control (to a hidden control on its form) and gives it back.</summary>
		internal void ToggleFocus(Control control)
		{
			if (control == null || !control.CanFocus)
				return;
			Form form = control.FindForm();
			if (form != null)
			{
				if (this.parkingControl == null)
				{
					this.parkingControl = new Button();
					this.parkingControl.Bounds = new System.Drawing.Rectangle(-100, -100, 1, 1);
					form.Controls.Add(this.parkingControl);
				}
				this.parkingControl.Focus();
			}
			control.Focus();
		}

		/// <summary>Takes the hidden control away again.</summary>
		public void Dispose()
		{
			if (this.parkingControl != null)
			{
				if (this.parkingControl.Parent != null)
					this.parkingControl.Parent.Controls.Remove(this.parkingControl);
				this.parkingControl.Dispose();
				this.parkingControl = null;
			}
		}
	}
}
