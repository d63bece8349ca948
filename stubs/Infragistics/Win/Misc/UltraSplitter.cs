// Stand-in for the missing rest of the control library: a splitter, a WinForms Splitter that can collapse its neighbour.
using System;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
	/// <summary>
	/// A splitter; when <see cref="Collapsed"/> the control it sizes is hidden.
	/// </summary>
	public class UltraSplitter : Splitter, System.ComponentModel.ISupportInitialize
	{
		private bool collapsed;

		/// <summary>Gets or sets the size the neighbour gets back when the splitter is expanded.</summary>
		public int RestoreExtent { get; set; }

		/// <summary>Gets or sets whether the neighbour control is collapsed (hidden).</summary>
		public bool Collapsed
		{
			get { return this.collapsed; }
			set
			{
				if (this.collapsed == value)
					return;
				this.collapsed = value;
				Control target = this.FindTarget();
				if (target == null)
					return;
				if (value)
				{
					this.RestoreExtent = this.Dock == DockStyle.Left || this.Dock == DockStyle.Right ? target.Width : target.Height;
					target.Visible = false;
				}
				else
				{
					target.Visible = true;
					if (this.RestoreExtent > 0)
					{
						if (this.Dock == DockStyle.Left || this.Dock == DockStyle.Right)
							target.Width = this.RestoreExtent;
						else
							target.Height = this.RestoreExtent;
					}
				}
			}
		}

		/// <summary>The control docked on the same side just before the splitter.</summary>
		private Control FindTarget()
		{
			if (this.Parent == null)
				return null;
			int index = this.Parent.Controls.GetChildIndex(this);
			for (int i = index + 1; i < this.Parent.Controls.Count; i++)
			{
				Control c = this.Parent.Controls[i];
				if (c.Dock == this.Dock)
					return c;
			}
			return null;
		}

		/// <summary>Starts initialization.</summary>
		public void BeginInit() { }

		/// <summary>Ends initialization.</summary>
		public void EndInit() { }
	}
}
