// Stand-in for the missing rest of the control library: what a string is measured or drawn with.
using System.Drawing;

namespace Infragistics.Win
{
	/// <summary>What a string is measured or drawn with: graphics, text, font, brush, rectangle, format, flags and orientation.</summary>
	public struct DrawStringParameters
	{
		/// <summary>The graphics.</summary>
		public Graphics Graphics;
		/// <summary>The text.</summary>
		public string Text;
		/// <summary>The font.</summary>
		public Font Font;
		/// <summary>The brush (null: measuring only).</summary>
		public Brush Brush;
		/// <summary>The layout rectangle (width 0: no limit).</summary>
		public RectangleF Rect;
		/// <summary>The string format.</summary>
		public StringFormat Format;
		/// <summary>How the text is rendered.</summary>
		public GdiDrawStringFlags Flags;
		/// <summary>The text orientation (null: horizontal).</summary>
		public TextOrientationInfo TextOrientation;

		/// <summary>Creates the parameters.</summary>
		public DrawStringParameters(Graphics graphics, string text, Font font, Brush brush, RectangleF rect, StringFormat format, GdiDrawStringFlags flags, TextOrientationInfo textOrientation)
		{
			this.Graphics = graphics;
			this.Text = text;
			this.Font = font;
			this.Brush = brush;
			this.Rect = rect;
			this.Format = format;
			this.Flags = flags;
			this.TextOrientation = textOrientation;
		}
	}
}
