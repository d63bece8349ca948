// Stand-in for the missing rest of the control library: an element that draws a text with its resolved appearance.
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
	/// <summary>An element that draws a text with its resolved font, color and alignment.</summary>
	public class TextUIElement : UIElement
	{
		/// <summary>How an ampersand in the text shows (as a mnemonic underline, hidden or as is).</summary>
		public System.Drawing.Text.HotkeyPrefix HotkeyPrefix { get; set; }

		private string text;
		private bool multiLine;
		private bool wrapText;
		private HAlign textHAlign = HAlign.Default;
		private VAlign textVAlign = VAlign.Default;
		private Padding padding;

		/// <summary>Creates the element with a text.</summary>
		public TextUIElement(UIElement parent, string text) : base(parent)
		{
			this.text = text;
		}

		/// <summary>The text.</summary>
		public virtual string Text
		{
			get { return this.text; }
			set { if (this.text != value) { this.text = value; this.Invalidate(); } }
		}

		/// <summary>True if the text may span lines.</summary>
		public bool MultiLine { get { return this.multiLine; } set { this.multiLine = value; } }

		/// <summary>True if the text wraps.</summary>
		public bool WrapText { get { return this.wrapText; } set { this.wrapText = value; } }

		/// <summary>Horizontal alignment that overrides the appearance (Default: use the appearance).</summary>
		public HAlign TextHAlign { get { return this.textHAlign; } set { this.textHAlign = value; } }

		/// <summary>Vertical alignment that overrides the appearance (Default: use the appearance).</summary>
		public VAlign TextVAlign { get { return this.textVAlign; } set { this.textVAlign = value; } }

		/// <summary>True to draw the text top to bottom.</summary>
		public bool Vertical { get; set; }

		/// <summary>True to draw vertical text turned the other way (bottom to top).</summary>
		public bool Rotated { get; set; }

		/// <summary>Space between the rectangle and the text.</summary>
		public Padding Padding { get { return this.padding; } set { this.padding = value; } }

		/// <summary>The rectangle inside the borders and padding.</summary>
		public Rectangle RectInsidePadding
		{
			get
			{
				Rectangle r = this.RectInsideBorders;
				return new Rectangle(r.X + this.padding.Left, r.Y + this.padding.Top,
					System.Math.Max(0, r.Width - this.padding.Horizontal), System.Math.Max(0, r.Height - this.padding.Vertical));
			}
		}

		/// <summary>The text takes the fore colour its parent resolves (e.g. a header's, set by the control or its style).</summary>
		protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			if ((requestedProps & AppearancePropFlags.ForeColor) == 0 || this.Parent == null)
				return;
			AppearanceData parentData = new AppearanceData();
			AppearancePropFlags parentProps = AppearancePropFlags.ForeColor;
			this.Parent.ResolveAppearance(ref parentData, ref parentProps);
			if (!parentData.ForeColor.IsEmpty)
			{
				appearance.ForeColor = parentData.ForeColor;
				requestedProps &= ~AppearancePropFlags.ForeColor;
			}
		}

		/// <summary>Draws the text.</summary>
		protected override void DrawForeground(ref UIElementDrawParams drawParams)
		{
			if (this.textHAlign != HAlign.Default)
				drawParams.AppearanceData.TextHAlign = this.textHAlign;
			if (this.textVAlign != VAlign.Default)
				drawParams.AppearanceData.TextVAlign = this.textVAlign;
			if (this.Vertical)
			{
				this.DrawVerticalText(ref drawParams);
				return;
			}
			drawParams.DrawString(this.RectInsidePadding, this.Text, this.multiLine, this.wrapText);
		}

		private void DrawVerticalText(ref UIElementDrawParams drawParams)
		{
			Rectangle r = this.RectInsidePadding;
			Graphics g = drawParams.Graphics;
			System.Drawing.Drawing2D.GraphicsState state = g.Save();
			try
			{
				g.TranslateTransform(r.Left + r.Width / 2f, r.Top + r.Height / 2f);
				g.RotateTransform(this.Rotated ? 270 : 90);
				Color color = drawParams.AppearanceData.ForeColor.IsEmpty ? SystemColors.ControlText : drawParams.AppearanceData.ForeColor;
				Control control = this.Control;
				Font font = control != null ? control.Font : Control.DefaultFont;
				using (StringFormat format = new StringFormat())
				using (Brush brush = new SolidBrush(color))
				{
					format.Alignment = StringAlignment.Center;
					format.LineAlignment = StringAlignment.Center;
					g.DrawString(this.Text ?? string.Empty, font, brush, new RectangleF(-r.Height / 2f, -r.Width / 2f, r.Height, r.Width), format);
				}
			}
			finally
			{
				g.Restore(state);
			}
		}
	}
}
