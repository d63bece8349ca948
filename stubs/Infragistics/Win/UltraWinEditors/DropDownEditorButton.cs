// Stand-in for the missing rest of the control library: a button beside an editor that drops down a control.
using System;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
	/// <summary>
	/// A drop-down button beside an editor; a click drops down <see cref="Control"/> under the editor.
	/// </summary>
	public class DropDownEditorButton : EditorButtonBase
	{
		private ToolStripDropDown dropDown;

		/// <summary>Creates a button.</summary>
		public DropDownEditorButton() { }

		/// <summary>Creates a button with a key.</summary>
		public DropDownEditorButton(string key) : base(key) { }

		/// <summary>Raised when the drop-down closes.</summary>
		public event EventHandler AfterCloseUp;

		/// <summary>Gets or sets the control shown in the drop-down.</summary>
		public Control Control { get; set; }

		/// <summary>Gets or sets whether the drop-down is aligned with the editor's right edge.</summary>
		public DefaultableBoolean RightAlignDropDown { get; set; }

		/// <summary>Gets whether the drop-down is shown.</summary>
		public bool IsDroppedDown
		{
			get { return this.dropDown != null && this.dropDown.Visible; }
		}

		/// <summary>Shows <see cref="Control"/> under the owning editor.</summary>
		public void DropDown()
		{
			if (this.Control == null || this.Owner == null)
				return;
			this.CloseUp();
			// one drop-down (with the host of the control), made on the first drop and disposed of with the editor on its thread
			if (this.dropDown == null)
			{
				this.dropDown = new ToolStripDropDown();
				this.dropDown.Padding = Padding.Empty;
				ToolStripControlHost host = new ToolStripControlHost(this.Control);
				host.Margin = Padding.Empty;
				host.Padding = Padding.Empty;
				this.dropDown.Items.Add(host);
				this.dropDown.Closed += delegate
				{
					if (this.AfterCloseUp != null)
						this.AfterCloseUp(this, EventArgs.Empty);
				};
				ToolStripDropDown made = this.dropDown;
				this.Owner.Disposed += delegate { made.Dispose(); };
			}
			int x = this.RightAlignDropDown == DefaultableBoolean.True ? this.Owner.Width - this.Control.Width : 0;
			this.dropDown.Show(this.Owner, new System.Drawing.Point(x, this.Owner.Height));
		}

		/// <summary>Closes the drop-down.</summary>
		public void CloseUp()
		{
			if (this.dropDown != null && this.dropDown.Visible)
				this.dropDown.Close();
		}
	}
}
