// Stand-in for the missing rest of the control library: plain drawing helpers (back colors, borders, text, images).
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace Infragistics.Win
{
	/// <summary>Plain drawing helpers: back colors and gradients, borders, text, images and alignment.</summary>
	public static class DrawUtility
	{
		/// <summary>The width of one border side in the style.</summary>
		/// <summary>The grey of the same brightness as a colour.</summary>
		public static System.Drawing.Color ConvertToGrayScale(System.Drawing.Color color)
		{
			if (color.IsEmpty)
				return color;
			int grey = (int)(color.R * 0.3 + color.G * 0.59 + color.B * 0.11);
			return System.Drawing.Color.FromArgb(color.A, grey, grey, grey);
		}

		public static int GetBorderWidth(UIElementBorderStyle borderStyle)
		{
			switch (borderStyle)
			{
				case UIElementBorderStyle.None:
				case UIElementBorderStyle.Default:
					return 0;
				case UIElementBorderStyle.Inset:
				case UIElementBorderStyle.Raised:
				case UIElementBorderStyle.Etched:
				case UIElementBorderStyle.Rounded4Thick:
				case UIElementBorderStyle.TwoColor:
					return 2;
				default:
					return 1;
			}
		}

		/// <summary>The border widths of the style.</summary>
		public static UIElementBorderWidths CalculateBorderWidths(UIElementBorderStyle borderStyle)
		{
			int w = GetBorderWidth(borderStyle);
			return new UIElementBorderWidths(w, w, w, w);
		}

		/// <summary>The border widths of the style on the given sides.</summary>
		public static UIElementBorderWidths CalculateBorderWidths(UIElementBorderStyle borderStyle, Border3DSide sides, UIElement element)
		{
			int w = GetBorderWidth(borderStyle);
			return new UIElementBorderWidths((sides & Border3DSide.Left) != 0 ? w : 0, (sides & Border3DSide.Top) != 0 ? w : 0,
				(sides & Border3DSide.Right) != 0 ? w : 0, (sides & Border3DSide.Bottom) != 0 ? w : 0);
		}

		/// <summary>The border widths of the style on the given sides.</summary>
		public static UIElementBorderWidths CalculateBorderWidths(UIElementBorderStyle borderStyle, Border3DSide sides)
		{
			return CalculateBorderWidths(borderStyle, sides, (UIElement)null);
		}

		/// <summary>The border widths of the style on the given sides (flat mode draws the same widths here).</summary>
		public static UIElementBorderWidths CalculateBorderWidths(UIElementBorderStyle borderStyle, Border3DSide sides, bool flatMode)
		{
			return CalculateBorderWidths(borderStyle, sides, (UIElement)null);
		}

		/// <summary>The size of a string drawn with the parameters (its width limited by the rectangle's width when set).</summary>
		public static SizeF MeasureString(ref DrawStringParameters parameters)
		{
			Graphics g = parameters.Graphics;
			string text = parameters.Text ?? string.Empty;
			Font font = parameters.Font ?? Control.DefaultFont;
			if (g == null)
			{
				Size size = parameters.Rect.Width > 0
					? TextRenderer.MeasureText(text, font, new Size((int)parameters.Rect.Width, int.MaxValue), TextFormatFlags.WordBreak)
					: TextRenderer.MeasureText(text, font);
				return size;
			}
			return parameters.Rect.Width > 0
				? g.MeasureString(text, font, (int)parameters.Rect.Width, parameters.Format)
				: g.MeasureString(text, font, PointF.Empty, parameters.Format);
		}

		/// <summary>Fills a rectangle with the appearance's back color (as the overload without the application style context).</summary>
		public static void DrawBackColor(Control control, Graphics graphics, ref AppearanceData appearance, Rectangle rect, Rectangle invalidRect, bool enabled, AlphaBlendMode alphaBlendMode, object appContext)
		{
			DrawBackColor(control, graphics, ref appearance, rect, invalidRect, enabled, alphaBlendMode);
		}

		/// <summary>Fills a rectangle with the appearance's back color, its gradient when set.</summary>
		public static void DrawBackColor(Control control, Graphics graphics, ref AppearanceData appearance, Rectangle rect, Rectangle invalidRect, bool enabled, AlphaBlendMode alphaBlendMode)
		{
			if (graphics == null || rect.Width <= 0 || rect.Height <= 0)
				return;
			Color c1 = appearance.GetBackColor(enabled);
			if (c1.IsEmpty || c1 == Color.Transparent)
				return;
			c1 = ApplyAlpha(c1, appearance.BackColorAlpha, appearance.AlphaLevel);
			Color c2 = !enabled && !appearance.BackColorDisabled2.IsEmpty ? appearance.BackColorDisabled2 : appearance.BackColor2;
			GradientStyle style = appearance.BackGradientStyle;
			if (!c2.IsEmpty && style != GradientStyle.None && style != GradientStyle.Default)
			{
				c2 = ApplyAlpha(c2, appearance.BackColorAlpha, appearance.AlphaLevel);
				LinearGradientMode mode = LinearGradientMode.Vertical;
				if (style == GradientStyle.Horizontal || style == GradientStyle.GlassLeft37 || style == GradientStyle.GlassRight37 || style == GradientStyle.HorizontalBump) mode = LinearGradientMode.Horizontal;
				else if (style == GradientStyle.ForwardDiagonal) mode = LinearGradientMode.ForwardDiagonal;
				else if (style == GradientStyle.BackwardDiagonal) mode = LinearGradientMode.BackwardDiagonal;
				using (LinearGradientBrush brush = new LinearGradientBrush(rect, c1, c2, mode))
					graphics.FillRectangle(brush, rect);
				return;
			}
			using (SolidBrush brush = new SolidBrush(c1))
				graphics.FillRectangle(brush, rect);
		}

		private static Color ApplyAlpha(Color color, Alpha alpha, short alphaLevel)
		{
			if (alpha == Alpha.Transparent)
				return Color.FromArgb(0, color);
			if (alpha == Alpha.UseAlphaLevel && alphaLevel > 0)
				return Color.FromArgb(Math.Min(255, (int)alphaLevel), color);
			return color;
		}

		/// <summary>Draws the appearance's background image into the element's rectangle.</summary>
		public static void DrawImageBackground(Graphics graphics, ref AppearanceData appearance, AlphaBlendMode alphaBlendMode, Rectangle invalidRect, UIElement element, object context)
		{
			if (graphics == null || element == null)
				return;
			Image image = appearance.GetImageBackground(element.Enabled);
			if (image == null)
				return;
			Rectangle rect = element.Rect;
			if (appearance.ImageBackgroundStyle == ImageBackgroundStyle.Tiled)
			{
				using (TextureBrush brush = new TextureBrush(image))
					graphics.FillRectangle(brush, rect);
			}
			else if (appearance.ImageBackgroundStyle == ImageBackgroundStyle.Centered)
				graphics.DrawImage(image, rect.X + (rect.Width - image.Width) / 2, rect.Y + (rect.Height - image.Height) / 2, image.Width, image.Height);
			else
				graphics.DrawImage(image, rect);
		}

		/// <summary>Draws borders in the style.</summary>
		public static void DrawBorders(Graphics graphics, Rectangle rect, UIElementBorderStyle borderStyle, Color borderColor, Border3DSide sides)
		{
			if (graphics == null || rect.Width <= 0 || rect.Height <= 0)
				return;
			switch (borderStyle)
			{
				case UIElementBorderStyle.None:
				case UIElementBorderStyle.Default:
					return;
				case UIElementBorderStyle.Inset:
					ControlPaint.DrawBorder3D(graphics, rect, Border3DStyle.Sunken, sides);
					return;
				case UIElementBorderStyle.InsetSoft:
					ControlPaint.DrawBorder3D(graphics, rect, Border3DStyle.SunkenOuter, sides);
					return;
				case UIElementBorderStyle.Raised:
					ControlPaint.DrawBorder3D(graphics, rect, Border3DStyle.Raised, sides);
					return;
				case UIElementBorderStyle.RaisedSoft:
					ControlPaint.DrawBorder3D(graphics, rect, Border3DStyle.RaisedInner, sides);
					return;
				case UIElementBorderStyle.Etched:
					ControlPaint.DrawBorder3D(graphics, rect, Border3DStyle.Etched, sides);
					return;
			}
			using (Pen pen = new Pen(borderColor.IsEmpty ? SystemColors.ControlDark : borderColor))
			{
				if (borderStyle == UIElementBorderStyle.Dashed) pen.DashStyle = DashStyle.Dash;
				else if (borderStyle == UIElementBorderStyle.Dotted || borderStyle == UIElementBorderStyle.Dotted2) pen.DashStyle = DashStyle.Dot;
				int r = rect.Right - 1, b = rect.Bottom - 1;
				if ((sides & Border3DSide.Left) != 0) graphics.DrawLine(pen, rect.Left, rect.Top, rect.Left, b);
				if ((sides & Border3DSide.Top) != 0) graphics.DrawLine(pen, rect.Left, rect.Top, r, rect.Top);
				if ((sides & Border3DSide.Right) != 0) graphics.DrawLine(pen, r, rect.Top, r, b);
				if ((sides & Border3DSide.Bottom) != 0) graphics.DrawLine(pen, rect.Left, b, r, b);
			}
		}

		/// <summary>Moves a rectangle horizontally inside another by the alignment.</summary>
		/// <summary>Draws the rounded border of an Office 2007 ribbon button in its state (none while it is neither hot nor pressed nor checked).</summary>
		public static void DrawOffice2007RibbonButtonBorders(ref UIElementDrawParams drawParams, UIElementButtonState state, bool enabled, Corners roundedCorners)
		{
			if (state == UIElementButtonState.Normal || !enabled)
				return;
			DrawRoundedButtonBorder(ref drawParams, Office2007ColorTable.Colors.ButtonBorderOuter, roundedCorners);
		}

		/// <summary>Draws the rounded border of a scenic ribbon button in its state (none while it is neither hot nor pressed nor checked).</summary>
		public static void DrawScenicRibbonButtonBorders(ref UIElementDrawParams drawParams, UIElementButtonState state, Corners roundedCorners)
		{
			if (state == UIElementButtonState.Normal)
				return;
			DrawRoundedButtonBorder(ref drawParams, ScenicRibbonColorTable.Colors.ButtonBorderColor, roundedCorners);
		}

		/// <summary>Draws the rounded border of a Windows Vista toolbar button.</summary>
		public static void DrawWindowsVistaToolbarButtonBorders(ref UIElementDrawParams drawParams, Corners roundedCorners)
		{
			DrawRoundedButtonBorder(ref drawParams, SystemColors.ControlDark, roundedCorners);
		}

		private static void DrawRoundedButtonBorder(ref UIElementDrawParams drawParams, Color color, Corners roundedCorners)
		{
			Rectangle r = drawParams.Element.Rect;
			r.Width--;
			r.Height--;
			using (Pen pen = new Pen(color))
			using (System.Drawing.Drawing2D.GraphicsPath path = RoundedPath(r, roundedCorners, 2))
				drawParams.Graphics.DrawPath(pen, path);
		}

		/// <summary>The region inside a border of the style with the corners rounded (a rectangle for square styles).</summary>
		public static Region CreateBorderRegion(Rectangle rect, UIElementBorderStyle borderStyle, Corners roundedCorners)
		{
			if (borderStyle != UIElementBorderStyle.RoundedRectangle4 && borderStyle != UIElementBorderStyle.Rounded4)
				return new Region(rect);
			using (System.Drawing.Drawing2D.GraphicsPath path = RoundedPath(rect, roundedCorners, 2))
				return new Region(path);
		}

		private static System.Drawing.Drawing2D.GraphicsPath RoundedPath(Rectangle r, Corners corners, int radius)
		{
			System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
			int d = radius * 2;
			if ((corners & Corners.UpperLeft) != 0) path.AddArc(r.Left, r.Top, d, d, 180, 90); else path.AddLine(r.Left, r.Top, r.Left, r.Top);
			if ((corners & Corners.UpperRight) != 0) path.AddArc(r.Right - d, r.Top, d, d, 270, 90); else path.AddLine(r.Right, r.Top, r.Right, r.Top);
			if ((corners & Corners.LowerRight) != 0) path.AddArc(r.Right - d, r.Bottom - d, d, d, 0, 90); else path.AddLine(r.Right, r.Bottom, r.Right, r.Bottom);
			if ((corners & Corners.LowerLeft) != 0) path.AddArc(r.Left, r.Bottom - d, d, d, 90, 90); else path.AddLine(r.Left, r.Bottom, r.Left, r.Bottom);
			path.CloseFigure();
			return path;
		}

		public static void AdjustHAlign(HAlign hAlign, ref Rectangle rect, Rectangle containerRect)
		{
			switch (hAlign)
			{
				case HAlign.Center: rect.X = containerRect.X + (containerRect.Width - rect.Width) / 2; break;
				case HAlign.Right: rect.X = containerRect.Right - rect.Width; break;
				default: rect.X = containerRect.X; break;
			}
		}

		/// <summary>Moves a rectangle vertically inside another by the alignment.</summary>
		public static void AdjustVAlign(VAlign vAlign, ref Rectangle rect, Rectangle containerRect)
		{
			switch (vAlign)
			{
				case VAlign.Middle: rect.Y = containerRect.Y + (containerRect.Height - rect.Height) / 2; break;
				case VAlign.Bottom: rect.Y = containerRect.Bottom - rect.Height; break;
				default: rect.Y = containerRect.Y; break;
			}
		}

		/// <summary>Measures text.</summary>
		public static SizeF MeasureString(Graphics graphics, string text, Font font)
		{
			return graphics.MeasureString(text ?? string.Empty, font);
		}

		/// <summary>Measures text wrapped at a width.</summary>
		public static SizeF MeasureString(Graphics graphics, string text, Font font, int width)
		{
			return graphics.MeasureString(text ?? string.Empty, font, width);
		}

		/// <summary>Measures text with a format.</summary>
		public static SizeF MeasureString(Graphics graphics, string text, Font font, StringFormat format)
		{
			return graphics.MeasureString(text ?? string.Empty, font, int.MaxValue, format);
		}

		/// <summary>Measures text on one line, for an editor's owner.</summary>
		public static SizeF MeasureString(Graphics graphics, string text, Font font, EmbeddableEditorOwnerBase owner, object ownerContext)
		{
			return graphics.MeasureString(text ?? string.Empty, font);
		}

		/// <summary>Measures text wrapped at a width, for an owner.</summary>
		public static SizeF MeasureString(Graphics graphics, string text, Font font, int width, object owner, object ownerContext)
		{
			return graphics.MeasureString(text ?? string.Empty, font, width);
		}

		/// <summary>Measures text with GDI flags.</summary>
		public static SizeF MeasureString(Graphics graphics, string text, Font font, object gdiFlags)
		{
			return graphics.MeasureString(text ?? string.Empty, font);
		}

		/// <summary>Measures text with a format and GDI flags.</summary>
		public static SizeF MeasureString(Graphics graphics, string text, Font font, StringFormat format, object gdiFlags)
		{
			return graphics.MeasureString(text ?? string.Empty, font, int.MaxValue, format);
		}

		/// <summary>The text rendering flags of an owner (none).</summary>
		public static object GetGdiDrawStringFlags(object owner)
		{
			return null;
		}

		/// <summary>A graphics for measuring on the control (or the screen).</summary>
		public static Graphics GetCachedGraphics(Control control)
		{
			if (control != null && control.IsHandleCreated && !control.IsDisposed)
				return control.CreateGraphics();
			return Graphics.FromImage(new Bitmap(1, 1));
		}

		/// <summary>Releases a graphics from <see cref="GetCachedGraphics"/>.</summary>
		public static void ReleaseCachedGraphics(Graphics graphics)
		{
			if (graphics != null)
				graphics.Dispose();
		}

		/// <summary>Starts graphics caching (no-op).</summary>
		public static void BeginGraphicsCaching() { }

		/// <summary>Ends graphics caching (no-op).</summary>
		public static void EndGraphicsCaching() { }

		/// <summary>Draws text in a rectangle with alignment and trimming.</summary>
		public static void DrawString(Graphics graphics, string text, Font font, Color color, Rectangle rect, HAlign hAlign, VAlign vAlign, bool multiLine, bool wrapText, TextTrimming trimming)
		{
			using (StringFormat format = new StringFormat())
			{
				format.Alignment = hAlign == HAlign.Center ? StringAlignment.Center : hAlign == HAlign.Right ? StringAlignment.Far : StringAlignment.Near;
				format.LineAlignment = vAlign == VAlign.Middle ? StringAlignment.Center : vAlign == VAlign.Bottom ? StringAlignment.Far : StringAlignment.Near;
				if (!wrapText)
					format.FormatFlags |= StringFormatFlags.NoWrap;
				switch (trimming)
				{
					case TextTrimming.Character: format.Trimming = StringTrimming.Character; break;
					case TextTrimming.Word: format.Trimming = StringTrimming.Word; break;
					case TextTrimming.EllipsisWord: format.Trimming = StringTrimming.EllipsisWord; break;
					case TextTrimming.EllipsisPath:
					case TextTrimming.EllipsisPathWithLineLimit: format.Trimming = StringTrimming.EllipsisPath; break;
					default: format.Trimming = StringTrimming.EllipsisCharacter; break;
				}
				if (!multiLine)
					text = text.Replace("\r\n", " ").Replace('\n', ' ');
				using (SolidBrush brush = new SolidBrush(color))
					graphics.DrawString(text, font, brush, rect, format);
			}
		}

		/// <summary>Draws an image part into a rectangle.</summary>
		public static void DrawImage(Graphics graphics, Image image, int alphaLevel, Rectangle destRect, Rectangle sourceRect, Rectangle invalidRect, ImageAttributes attributes, bool preserveAspect, ColorRenderMode colorRenderMode)
		{
			if (graphics == null || image == null)
				return;
			graphics.DrawImage(image, destRect, sourceRect.X, sourceRect.Y, sourceRect.Width, sourceRect.Height, GraphicsUnit.Pixel, attributes);
		}

		/// <summary>Turns an icon into a bitmap.</summary>
		public static Bitmap IconToBitmap(Icon icon)
		{
			return icon != null ? icon.ToBitmap() : null;
		}

		/// <summary>Turns an icon into a bitmap of the given size.</summary>
		public static Bitmap IconToBitmap(Icon icon, Size size)
		{
			if (icon == null)
				return null;
			using (Icon sized = new Icon(icon, size))
				return sized.ToBitmap();
		}
	}
}
