// Stand-in for the missing rest of the control library: a tool tip window that a control shows near the mouse.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
	/// <summary>
	/// A tool tip window of a control: a small label shown over the owner, hidden on demand.
	/// </summary>
	public class ToolTip : IDisposable
	{
		private readonly Control owner;
		private readonly Label label;

		/// <summary>Creates the tool tip of the owner control.</summary>
		public ToolTip( Control owner )
		{
			this.owner = owner;
			this.label = new Label();
			this.label.AutoSize = true;
			this.label.Visible = false;
			this.label.BorderStyle = BorderStyle.FixedSingle;
			this.label.BackColor = SystemColors.Info;
			this.label.ForeColor = SystemColors.InfoText;
		}

		/// <summary>The control that shows the tip.</summary>
		public Control Control { get { return this.label; } }

		/// <summary>The font of the tip text.</summary>
		public Font Font
		{
			get { return this.label.Font; }
			set { this.label.Font = value; }
		}

		/// <summary>The tip text.</summary>
		public string ToolTipText
		{
			get { return this.label.Text; }
			set { this.label.Text = value; }
		}

		/// <summary>Shows the tip at the point (in owner coordinates).</summary>
		public void Show( Point location )
		{
			if ( this.owner == null )
				return;
			if ( this.label.Parent != this.owner )
				this.owner.Controls.Add( this.label );
			this.label.Location = location;
			this.label.Visible = true;
			this.label.BringToFront();
		}

		/// <summary>Hides the tip.</summary>
		public void Hide()
		{
			this.label.Visible = false;
		}

		/// <summary>Releases the tip window.</summary>
		public void Dispose()
		{
			this.label.Dispose();
		}
	}
}
