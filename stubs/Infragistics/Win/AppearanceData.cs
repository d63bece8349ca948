// Stand-in for the missing rest of the control library: the resolved appearance values an element draws with.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Infragistics.Win
{
	/// <summary>
	/// The appearance values an element draws with. Resolution fills it from the most specific appearance
	/// to the least: a value once set is kept; <see cref="Merge(ref AppearanceData, ref AppearanceData, ref AppearancePropFlags)"/>
	/// copies what the target still lacks and clears those flags from the request.
	/// </summary>
	[Serializable]
	public struct AppearanceData
	{
		private AppearancePropFlags setFlags;
		private Color backColor, backColor2, backColorDisabled, backColorDisabled2, foreColor, foreColorDisabled, borderColor, borderColor2;
		private GradientStyle backGradientStyle;
		private GradientAlignment backGradientAlignment;
		private BackHatchStyle backHatchStyle;
		private Alpha backColorAlpha, borderAlpha, foreColorAlpha, imageAlpha, imageBackgroundAlpha, themedElementAlpha;
		private short alphaLevel;
		private object image;
		private Image imageBackground, imageBackgroundDisabled;
		private ImageBackgroundStyle imageBackgroundStyle;
		private ImageBackgroundOrigin imageBackgroundOrigin;
		private HAlign imageHAlign, textHAlign;
		private VAlign imageVAlign, textVAlign;
		private TextTrimming textTrimming;
		[NonSerialized]
		private Cursor cursor;
		private FontData fontData;

		private Color SetColor(ref Color field, Color value, AppearancePropFlags flag)
		{
			field = value;
			if (value.IsEmpty) this.setFlags &= ~flag; else this.setFlags |= flag;
			return value;
		}

		private void Mark(AppearancePropFlags flag, bool set)
		{
			if (set) this.setFlags |= flag; else this.setFlags &= ~flag;
		}

		/// <summary>The back color.</summary>
		public Color BackColor { get { return this.backColor; } set { this.SetColor(ref this.backColor, value, AppearancePropFlags.BackColor); } }
		/// <summary>The second gradient color.</summary>
		public Color BackColor2 { get { return this.backColor2; } set { this.SetColor(ref this.backColor2, value, AppearancePropFlags.BackColor2); } }
		/// <summary>The back color when disabled.</summary>
		public Color BackColorDisabled { get { return this.backColorDisabled; } set { this.SetColor(ref this.backColorDisabled, value, AppearancePropFlags.BackColorDisabled); } }
		/// <summary>The second gradient color when disabled.</summary>
		public Color BackColorDisabled2 { get { return this.backColorDisabled2; } set { this.SetColor(ref this.backColorDisabled2, value, AppearancePropFlags.BackColorDisabled2); } }
		/// <summary>The fore color.</summary>
		public Color ForeColor { get { return this.foreColor; } set { this.SetColor(ref this.foreColor, value, AppearancePropFlags.ForeColor); } }
		/// <summary>The fore color when disabled.</summary>
		public Color ForeColorDisabled { get { return this.foreColorDisabled; } set { this.SetColor(ref this.foreColorDisabled, value, AppearancePropFlags.ForeColorDisabled); } }
		/// <summary>The border color.</summary>
		public Color BorderColor { get { return this.borderColor; } set { this.SetColor(ref this.borderColor, value, AppearancePropFlags.BorderColor); } }
		/// <summary>The second border color.</summary>
		public Color BorderColor2 { get { return this.borderColor2; } set { this.SetColor(ref this.borderColor2, value, AppearancePropFlags.BorderColor2); } }
		/// <summary>The gradient style.</summary>
		public GradientStyle BackGradientStyle { get { return this.backGradientStyle; } set { this.backGradientStyle = value; this.Mark(AppearancePropFlags.BackGradientStyle, value != GradientStyle.Default); } }
		/// <summary>The gradient alignment.</summary>
		public GradientAlignment BackGradientAlignment { get { return this.backGradientAlignment; } set { this.backGradientAlignment = value; this.Mark(AppearancePropFlags.BackGradientAlignment, value != GradientAlignment.Default); } }
		/// <summary>The hatch style.</summary>
		public BackHatchStyle BackHatchStyle { get { return this.backHatchStyle; } set { this.backHatchStyle = value; this.Mark(AppearancePropFlags.BackHatchStyle, value != BackHatchStyle.Default); } }
		/// <summary>How alpha applies to the back color.</summary>
		public Alpha BackColorAlpha { get { return this.backColorAlpha; } set { this.backColorAlpha = value; this.Mark(AppearancePropFlags.BackColorAlpha, value != Alpha.Default); } }
		/// <summary>How alpha applies to the border.</summary>
		public Alpha BorderAlpha { get { return this.borderAlpha; } set { this.borderAlpha = value; this.Mark(AppearancePropFlags.BorderAlpha, value != Alpha.Default); } }
		/// <summary>How alpha applies to the fore color.</summary>
		public Alpha ForegroundAlpha { get { return this.foreColorAlpha; } set { this.foreColorAlpha = value; this.Mark(AppearancePropFlags.ForeColorAlpha, value != Alpha.Default); } }
		/// <summary>How alpha applies to the image.</summary>
		public Alpha ImageAlpha { get { return this.imageAlpha; } set { this.imageAlpha = value; this.Mark(AppearancePropFlags.ImageAlpha, value != Alpha.Default); } }
		/// <summary>How alpha applies to the background image.</summary>
		public Alpha ImageBackgroundAlpha { get { return this.imageBackgroundAlpha; } set { this.imageBackgroundAlpha = value; this.Mark(AppearancePropFlags.ImageBackgroundAlpha, value != Alpha.Default); } }
		/// <summary>How alpha applies to themed parts.</summary>
		public Alpha ThemedElementAlpha { get { return this.themedElementAlpha; } set { this.themedElementAlpha = value; this.Mark(AppearancePropFlags.ThemedElementAlpha, value != Alpha.Default); } }
		/// <summary>The alpha level (0-255) used where alpha is UseAlphaLevel.</summary>
		public short AlphaLevel { get { return this.alphaLevel; } set { this.alphaLevel = value; this.Mark(AppearancePropFlags.AlphaLevel, value != 0); } }
		/// <summary>The image (an Image or an image list index or key).</summary>
		public object Image { get { return this.image; } set { this.image = value; this.Mark(AppearancePropFlags.Image, value != null); } }
		/// <summary>The background image.</summary>
		public Image ImageBackground { get { return this.imageBackground; } set { this.imageBackground = value; this.Mark(AppearancePropFlags.ImageBackground, value != null); } }
		/// <summary>The background image when disabled.</summary>
		public Image ImageBackgroundDisabled { get { return this.imageBackgroundDisabled; } set { this.imageBackgroundDisabled = value; this.Mark(AppearancePropFlags.ImageBackgroundDisabled, value != null); } }
		/// <summary>How the background image is drawn.</summary>
		public ImageBackgroundStyle ImageBackgroundStyle { get { return this.imageBackgroundStyle; } set { this.imageBackgroundStyle = value; this.Mark(AppearancePropFlags.ImageBackgroundStyle, value != ImageBackgroundStyle.Default); } }
		/// <summary>What the background image is aligned to.</summary>
		public ImageBackgroundOrigin ImageBackgroundOrigin { get { return this.imageBackgroundOrigin; } set { this.imageBackgroundOrigin = value; this.Mark(AppearancePropFlags.ImageBackgroundOrigin, value != ImageBackgroundOrigin.Default); } }
		/// <summary>Horizontal image alignment.</summary>
		public HAlign ImageHAlign { get { return this.imageHAlign; } set { this.imageHAlign = value; this.Mark(AppearancePropFlags.ImageHAlign, value != HAlign.Default); } }
		/// <summary>Vertical image alignment.</summary>
		public VAlign ImageVAlign { get { return this.imageVAlign; } set { this.imageVAlign = value; this.Mark(AppearancePropFlags.ImageVAlign, value != VAlign.Default); } }
		/// <summary>Horizontal text alignment.</summary>
		public HAlign TextHAlign { get { return this.textHAlign; } set { this.textHAlign = value; this.Mark(AppearancePropFlags.TextHAlign, value != HAlign.Default); } }
		/// <summary>Vertical text alignment.</summary>
		public VAlign TextVAlign { get { return this.textVAlign; } set { this.textVAlign = value; this.Mark(AppearancePropFlags.TextVAlign, value != VAlign.Default); } }
		/// <summary>Text trimming.</summary>
		public TextTrimming TextTrimming { get { return this.textTrimming; } set { this.textTrimming = value; this.Mark(AppearancePropFlags.TextTrimming, value != TextTrimming.Default); } }
		/// <summary>The cursor.</summary>
		public Cursor Cursor { get { return this.cursor; } set { this.cursor = value; this.Mark(AppearancePropFlags.Cursor, value != null); } }

		/// <summary>The font settings.</summary>
		public FontData FontData
		{
			get
			{
				if (this.fontData == null)
					this.fontData = new FontData();
				return this.fontData;
			}
		}

		/// <summary>True if font settings were made.</summary>
		public bool HasFontData { get { return this.fontData != null && !this.fontData.IsEmpty; } }

		/// <summary>Whether the other appearance sets the same font (name, size, bold, italic, underline, strikeout).</summary>
		public bool IsSameFont(ref AppearanceData other)
		{
			FontData a = this.HasFontData ? this.fontData : null, b = other.HasFontData ? other.fontData : null;
			if (a == null || b == null)
				return a == b;
			return a.Name == b.Name && a.SizeInPoints == b.SizeInPoints && a.Bold == b.Bold && a.Italic == b.Italic
				&& a.Underline == b.Underline && a.Strikeout == b.Strikeout;
		}

		/// <summary>The flags of every value that is set.</summary>
		public AppearancePropFlags NonDefaultSettings
		{
			get { return this.setFlags | (this.fontData != null ? this.fontData.SetFlags : AppearancePropFlags.None); }
		}

		/// <summary>True if all the given properties are set.</summary>
		public bool HasPropertyBeenSet(AppearancePropFlags flags)
		{
			return (this.NonDefaultSettings & flags) == flags && flags != 0;
		}

		/// <summary>True if any of the given properties is set.</summary>
		public bool HavePropertiesBeenSet(AppearancePropFlags flags)
		{
			return (this.NonDefaultSettings & flags) != 0;
		}

		/// <summary>The fore color to draw with.</summary>
		public Color GetForeColor(bool enabled)
		{
			if (!enabled && !this.foreColorDisabled.IsEmpty)
				return this.foreColorDisabled;
			if (!enabled)
				return SystemColors.GrayText;
			return this.foreColor.IsEmpty ? SystemColors.ControlText : this.foreColor;
		}

		/// <summary>The back color to draw with.</summary>
		public Color GetBackColor(bool enabled)
		{
			if (!enabled && !this.backColorDisabled.IsEmpty)
				return this.backColorDisabled;
			return this.backColor;
		}

		/// <summary>The image to draw: an Image, or one from the image list.</summary>
		public Image GetImage(ImageList imageList)
		{
			Image img = this.image as Image;
			if (img != null)
				return img;
			if (imageList != null && this.image != null)
			{
				if (this.image is int && (int)this.image >= 0 && (int)this.image < imageList.Images.Count)
					return imageList.Images[(int)this.image];
				if (this.image is string && imageList.Images.ContainsKey((string)this.image))
					return imageList.Images[(string)this.image];
			}
			return null;
		}

		/// <summary>The background image to draw.</summary>
		public Image GetImageBackground(bool enabled)
		{
			return !enabled && this.imageBackgroundDisabled != null ? this.imageBackgroundDisabled : this.imageBackground;
		}

		/// <summary>Creates the font to draw with on top of a base font; the caller disposes it.</summary>
		public Font CreateFont(Font baseFont)
		{
			return this.FontData.CreateFont(baseFont);
		}

		/// <summary>Copies into the target the requested values set in the source and not yet set in the target; clears the copied flags from the request.</summary>
		public static void Merge(ref AppearanceData target, ref AppearanceData source, ref AppearancePropFlags requestedProps)
		{
			MergeValues(ref target, ref source, ref requestedProps);
		}

		/// <summary>Copies into the target the requested values set in the source and not yet set in the target.</summary>
		public static void Merge(ref AppearanceData target, ref AppearanceData source, AppearancePropFlags requestedProps)
		{
			MergeValues(ref target, ref source, ref requestedProps);
		}

		internal static void MergeValues(ref AppearanceData target, ref AppearanceData source, ref AppearancePropFlags requested)
		{
			AppearancePropFlags take = requested & source.NonDefaultSettings & ~target.NonDefaultSettings;
			if (take == 0)
				return;
			if ((take & AppearancePropFlags.BackColor) != 0) target.BackColor = source.backColor;
			if ((take & AppearancePropFlags.BackColor2) != 0) target.BackColor2 = source.backColor2;
			if ((take & AppearancePropFlags.BackColorDisabled) != 0) target.BackColorDisabled = source.backColorDisabled;
			if ((take & AppearancePropFlags.BackColorDisabled2) != 0) target.BackColorDisabled2 = source.backColorDisabled2;
			if ((take & AppearancePropFlags.ForeColor) != 0) target.ForeColor = source.foreColor;
			if ((take & AppearancePropFlags.ForeColorDisabled) != 0) target.ForeColorDisabled = source.foreColorDisabled;
			if ((take & AppearancePropFlags.BorderColor) != 0) target.BorderColor = source.borderColor;
			if ((take & AppearancePropFlags.BorderColor2) != 0) target.BorderColor2 = source.borderColor2;
			if ((take & AppearancePropFlags.BackGradientStyle) != 0) target.BackGradientStyle = source.backGradientStyle;
			if ((take & AppearancePropFlags.BackGradientAlignment) != 0) target.BackGradientAlignment = source.backGradientAlignment;
			if ((take & AppearancePropFlags.BackHatchStyle) != 0) target.BackHatchStyle = source.backHatchStyle;
			if ((take & AppearancePropFlags.BackColorAlpha) != 0) target.BackColorAlpha = source.backColorAlpha;
			if ((take & AppearancePropFlags.BorderAlpha) != 0) target.BorderAlpha = source.borderAlpha;
			if ((take & AppearancePropFlags.ForeColorAlpha) != 0) target.ForegroundAlpha = source.foreColorAlpha;
			if ((take & AppearancePropFlags.ImageAlpha) != 0) target.ImageAlpha = source.imageAlpha;
			if ((take & AppearancePropFlags.ImageBackgroundAlpha) != 0) target.ImageBackgroundAlpha = source.imageBackgroundAlpha;
			if ((take & AppearancePropFlags.ThemedElementAlpha) != 0) target.ThemedElementAlpha = source.themedElementAlpha;
			if ((take & AppearancePropFlags.AlphaLevel) != 0) target.AlphaLevel = source.alphaLevel;
			if ((take & AppearancePropFlags.Image) != 0) target.Image = source.image;
			if ((take & AppearancePropFlags.ImageBackground) != 0) target.ImageBackground = source.imageBackground;
			if ((take & AppearancePropFlags.ImageBackgroundDisabled) != 0) target.ImageBackgroundDisabled = source.imageBackgroundDisabled;
			if ((take & AppearancePropFlags.ImageBackgroundStyle) != 0) target.ImageBackgroundStyle = source.imageBackgroundStyle;
			if ((take & AppearancePropFlags.ImageBackgroundOrigin) != 0) target.ImageBackgroundOrigin = source.imageBackgroundOrigin;
			if ((take & AppearancePropFlags.ImageHAlign) != 0) target.ImageHAlign = source.imageHAlign;
			if ((take & AppearancePropFlags.ImageVAlign) != 0) target.ImageVAlign = source.imageVAlign;
			if ((take & AppearancePropFlags.TextHAlign) != 0) target.TextHAlign = source.textHAlign;
			if ((take & AppearancePropFlags.TextVAlign) != 0) target.TextVAlign = source.textVAlign;
			if ((take & AppearancePropFlags.TextTrimming) != 0) target.TextTrimming = source.textTrimming;
			if ((take & AppearancePropFlags.Cursor) != 0) target.Cursor = source.cursor;
			if ((take & AppearancePropFlags.FontData) != 0 && source.fontData != null)
				source.fontData.MergeInto(target.FontData, take);
			requested &= ~take;
		}

		/// <summary>Fills the requested values still unset with the control's (or the system's) defaults.</summary>
		public static void ResolveDefaults(ref AppearanceData appearance, AppearancePropFlags requestedProps, Control control)
		{
			if ((requestedProps & AppearancePropFlags.ForeColor) != 0 && appearance.foreColor.IsEmpty)
				appearance.ForeColor = control != null ? control.ForeColor : SystemColors.ControlText;
			if ((requestedProps & AppearancePropFlags.BorderColor) != 0 && appearance.borderColor.IsEmpty)
				appearance.BorderColor = SystemColors.ControlDark;
		}

		/// <summary>Resolves requested values still unset from the given appearance.</summary>
		public static void ResolveAppearance(ref AppearanceData appearance, AppearanceBase source, ref AppearancePropFlags requestedProps)
		{
			if (source != null)
				source.MergeData(ref appearance, ref requestedProps);
		}

		/// <summary>Draws the borders of a rectangle in the given style.</summary>
		public static void DrawBorders(UIElementBorderStyle borderStyle, Border3DSide sides, Color borderColor, Rectangle rect, Graphics graphics)
		{
			DrawUtility.DrawBorders(graphics, rect, borderStyle, borderColor, sides);
		}

		/// <summary>The set values as text.</summary>
		public override string ToString()
		{
			return "AppearanceData: " + this.NonDefaultSettings;
		}
	}
}
