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
		private Control owner;
		private readonly Label label;

		/// <summary>Creates the tool tip of the owner control.</summary>
		public ToolTip( Control owner )
		{
			this.owner = owner;
			this.label = new Label();
			this.label.AutoSize = true;
			this.label.Visible = false;
			this.label.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label.BackColor = SystemColors.Info;
			this.label.ForeColor = SystemColors.InfoText;
		}

		/// <summary>The control the tip is shown over (a form shows it above all its controls).</summary>
		public Control Owner
		{
			get { return this.owner; }
			set { if ( value != null ) this.owner = value; }
		}

		/// <summary>Milliseconds the mouse rests before the tip shows.</summary>
		public int InitialDelay { get; set; } = 500;

		/// <summary>Milliseconds the tip stays (0: until hidden).</summary>
		public int AutoPopDelay { get; set; }

		/// <summary>The drawing style of the tip.</summary>
		public ToolTipDisplayStyle DisplayStyle { get; set; }

		/// <summary>The border of the tip.</summary>
		public ToolTipBorderStyle BorderStyle
		{
			get { return this.borderStyle; }
			set
			{
				this.borderStyle = value;
				this.label.BorderStyle = value == ToolTipBorderStyle.None ? System.Windows.Forms.BorderStyle.None
					: value == ToolTipBorderStyle.Sunken ? System.Windows.Forms.BorderStyle.Fixed3D : System.Windows.Forms.BorderStyle.FixedSingle;
			}
		}
		private ToolTipBorderStyle borderStyle = ToolTipBorderStyle.Solid;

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
		/// <summary>The back colour of the tip.</summary>
		public Color BackColor
		{
			get { return this.label.BackColor; }
			set { this.label.BackColor = value; }
		}

		/// <summary>The text colour of the tip.</summary>
		public Color ForeColor
		{
			get { return this.label.ForeColor; }
			set { this.label.ForeColor = value; }
		}

		/// <summary>The size the tip needs for its text.</summary>
		public Size CalcRequiredSize()
		{
			return this.label.GetPreferredSize( Size.Empty );
		}

		/// <summary>Shows the tip at a rectangle given in screen coordinates.</summary>
		/// <summary>Whether the application style colours the tip.</summary>
		public bool UseAppStyling { get; set; } = true;

		/// <summary>The image the tip shows.</summary>
		public ToolTipImage ToolTipImage { get; set; }

		/// <summary>The image shown when ToolTipImage is Custom; with no text the tip shows this image alone.</summary>
		public Image CustomToolTipImage
		{
			get { return this.label.Image; }
			set
			{
				this.label.Image = value;
				this.label.ImageAlign = ContentAlignment.MiddleLeft;
				if ( value != null && string.IsNullOrEmpty( this.label.Text ) )
				{
					this.label.AutoSize = false;
					this.label.Size = value.Size;
				}
				else
					this.label.AutoSize = true;
			}
		}

		/// <summary>Sets the space between the tip's border and its content.</summary>
		public void SetMargin( int left, int top, int right, int bottom )
		{
			this.label.Padding = new Padding( left, top, right, bottom );
		}

		/// <summary>Shows the tip over a screen rectangle, its text wrapped at maxWidth (0: no wrapping).</summary>
		public void Show( Rectangle screenRect, int maxWidth, bool wrapText, bool adjustToScreen, bool autoPopUp, Rectangle exclusionRect, bool showAboveExclusionRect, bool allowOverlapOnExclusionRect )
		{
			this.label.MaximumSize = maxWidth > 0 && wrapText ? new Size( maxWidth, 0 ) : Size.Empty;
			this.Show( screenRect );
		}

		/// <summary>Shows the tip over a screen rectangle.</summary>
		public void Show( Rectangle screenRect, bool autoPopUp )
		{
			this.Show( screenRect );
		}

		/// <summary>Shows the tip over a screen rectangle.</summary>
		public void Show( Rectangle screenRect )
		{
			if ( this.owner == null )
				return;
			this.Show( this.owner.PointToClient( screenRect.Location ) );
		}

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
