// Stand-in for the missing rest of the control library: what an element draws with (graphics, resolved appearance, invalid area).
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace Infragistics.Win
{
	/// <summary>What an element draws with: the graphics, its resolved appearance, the area to redraw and helpers for plain drawing.</summary>
	public partial struct UIElementDrawParams
	{
		/// <summary>The resolved appearance of the element.</summary>
		public AppearanceData AppearanceData;

		private UIElement element;
		private Graphics graphics;
		private Rectangle invalidRect;
		private AlphaBlendMode alphaBlendMode;
		private DrawPhase drawPhase;

		/// <summary>Creates the parameters for drawing an element.</summary>
		public UIElementDrawParams(UIElement element, Graphics graphics, Rectangle invalidRect, AlphaBlendMode alphaBlendMode)
		{
			this.AppearanceData = new AppearanceData();
			this.element = element;
			this.graphics = graphics;
			this.invalidRect = invalidRect;
			this.alphaBlendMode = alphaBlendMode;
			this.drawPhase = DrawPhase.None;
		}

		/// <summary>The element being drawn.</summary>
		public UIElement Element { get { return this.element; } }

		/// <summary>The main element of the control.</summary>
		public ControlUIElementBase ControlElement { get { return this.element != null ? this.element.ControlElement : null; } }

		/// <summary>The graphics to draw on.</summary>
		public Graphics Graphics { get { return this.graphics; } }

		/// <summary>The area being redrawn.</summary>
		public Rectangle InvalidRect { get { return this.invalidRect; } }

		/// <summary>How alpha blending is done.</summary>
		public AlphaBlendMode AlphaBlendMode { get { return this.alphaBlendMode; } }

		/// <summary>The phase the draw filter is called for.</summary>
		public DrawPhase DrawPhase { get { return this.drawPhase; } set { this.drawPhase = value; } }

		/// <summary>The alpha level of the phase (1 = opaque).</summary>
		public float DrawPhaseAlphaLevel { get { return 1f; } }

		/// <summary>True if the control draws with system themes.</summary>
		public bool UsesThemes { get { return false; } }

		/// <summary>Context for drawing (unused).</summary>
		public object AppContext { get { return null; } }

		/// <summary>The font to draw text with, from the resolved appearance over the control's font; the caller disposes it.</summary>
		public Font CreateFont()
		{
			Control control = this.element != null ? this.element.Control : null;
			return this.AppearanceData.CreateFont(control != null ? control.Font : Control.DefaultFont);
		}

		/// <summary>A pen for the given kind and color.</summary>
		public Pen GetPen(DrawCache.PenType penType, Color color)
		{
			return DrawCache.GetPen(penType, color);
		}

		/// <summary>A pen for the given kind.</summary>
		public Pen GetPen(DrawCache.PenType penType)
		{
			return DrawCache.GetPen(penType, this.AppearanceData.ForeColor);
		}

		/// <summary>A solid brush of the color.</summary>
		public Brush CreateSolidBrush(Color color)
		{
			return new SolidBrush(color);
		}

		/// <summary>Fills the rectangle with the resolved back color (and gradient).</summary>
		public void DrawBackColor(Rectangle rect)
		{
			DrawUtility.DrawBackColor(this.element != null ? this.element.Control : null, this.graphics, ref this.AppearanceData, rect, this.invalidRect, this.element == null || this.element.Enabled, this.alphaBlendMode);
		}

		/// <summary>Fills the rectangle with the given appearance's back color.</summary>
		public void DrawBackColor(ref AppearanceData appearance, Rectangle rect, Rectangle invalidRect, bool enabled)
		{
			DrawUtility.DrawBackColor(this.element != null ? this.element.Control : null, this.graphics, ref appearance, rect, invalidRect, enabled, this.alphaBlendMode);
		}

		/// <summary>Draws the resolved background image in the rectangle.</summary>
		public void DrawImageBackground(Rectangle rect)
		{
			Image image = this.AppearanceData.GetImageBackground(this.element == null || this.element.Enabled);
			if (image == null)
				return;
			switch (this.AppearanceData.ImageBackgroundStyle)
			{
				case ImageBackgroundStyle.Tiled:
					using (TextureBrush brush = new TextureBrush(image))
						this.graphics.FillRectangle(brush, rect);
					break;
				case ImageBackgroundStyle.Centered:
					this.graphics.DrawImage(image, rect.X + (rect.Width - image.Width) / 2, rect.Y + (rect.Height - image.Height) / 2, image.Width, image.Height);
					break;
				default:
					this.graphics.DrawImage(image, rect);
					break;
			}
		}

		/// <summary>Draws the element's borders with its border style.</summary>
		public void DrawBorders()
		{
			if (this.element != null)
				this.DrawBorders(this.element.BorderStyle, this.element.BorderSides, this.element.Rect);
		}

		/// <summary>Draws borders around the rectangle.</summary>
		public void DrawBorders(UIElementBorderStyle borderStyle, Border3DSide sides, Rectangle rect)
		{
			Color color = this.AppearanceData.BorderColor;
			DrawUtility.DrawBorders(this.graphics, rect, borderStyle, color.IsEmpty ? SystemColors.ControlDark : color, sides);
		}

		/// <summary>Draws borders around the rectangle in the given color.</summary>
		public void DrawBorders(UIElementBorderStyle borderStyle, Border3DSide sides, Color borderColor, Rectangle rect, Rectangle invalidRect)
		{
			DrawUtility.DrawBorders(this.graphics, rect, borderStyle, borderColor, sides);
		}

		/// <summary>Draws an image into the rectangle.</summary>
		public void DrawImage(Image image, Rectangle rect, bool preserveAspectRatio, ImageAttributes attributes)
		{
			if (image == null || rect.Width <= 0 || rect.Height <= 0)
				return;
			if (preserveAspectRatio && image.Width > 0 && image.Height > 0)
			{
				float scale = Math.Min((float)rect.Width / image.Width, (float)rect.Height / image.Height);
				int w = (int)(image.Width * scale), h = (int)(image.Height * scale);
				rect = new Rectangle(rect.X + (rect.Width - w) / 2, rect.Y + (rect.Height - h) / 2, w, h);
			}
			if (attributes != null)
				this.graphics.DrawImage(image, rect, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, attributes);
			else
				this.graphics.DrawImage(image, rect);
		}

		/// <summary>Glyphs drawn with the system's control painting.</summary>
		public enum ControlPaintGlyph
		{
			/// <summary>An unchecked check box.</summary>
			UncheckedCheckBox,
			/// <summary>A checked check box.</summary>
			CheckedCheckBox,
			/// <summary>An indeterminate check box.</summary>
			MixedCheckBox,
			/// <summary>A radio button.</summary>
			RadioButton,
		}

		/// <summary>Draws a check box or radio button glyph.</summary>
		public static void DrawControlPaintGlyph(Graphics graphics, ControlPaintGlyph glyph, Rectangle rect, ButtonState buttonState, short alphaLevel,
			AlphaBlendMode alphaBlendMode, Rectangle invalidRect, ColorRenderMode colorRenderMode, bool flatMode)
		{
			if (graphics == null || rect.Width <= 0 || rect.Height <= 0)
				return;
			if (flatMode)
				buttonState |= ButtonState.Flat;
			switch (glyph)
			{
				case ControlPaintGlyph.CheckedCheckBox:
					ControlPaint.DrawCheckBox(graphics, rect, buttonState | ButtonState.Checked);
					break;
				case ControlPaintGlyph.MixedCheckBox:
					ControlPaint.DrawMixedCheckBox(graphics, rect, buttonState | ButtonState.Checked);
					break;
				case ControlPaintGlyph.RadioButton:
					ControlPaint.DrawRadioButton(graphics, rect, buttonState);
					break;
				default:
					ControlPaint.DrawCheckBox(graphics, rect, buttonState & ~ButtonState.Checked);
					break;
			}
		}

		/// <summary>Draws text into the rectangle with the resolved font, color and alignment.</summary>
		public void DrawString(Rectangle rect, string text, bool multiLine, bool wrapText)
		{
			if (string.IsNullOrEmpty(text))
				return;
			using (Font font = this.CreateFont())
			{
				DrawUtility.DrawString(this.graphics, text, font, this.AppearanceData.GetForeColor(this.element == null || this.element.Enabled), rect,
					this.AppearanceData.TextHAlign, this.AppearanceData.TextVAlign, multiLine, wrapText, this.AppearanceData.TextTrimming);
			}
		}
	}
}
