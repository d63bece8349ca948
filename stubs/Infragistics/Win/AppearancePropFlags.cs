// Stand-in for the missing rest of the control library: flags naming the appearance properties a resolution asks for or has set.
namespace Infragistics.Win
{
	/// <summary>Flags naming the appearance properties a resolution asks for or has set.</summary>
	[System.Flags]
	public enum AppearancePropFlags : long
	{
		/// <summary>None.</summary>
		None = 0,
		/// <summary>None.</summary>
		Empty = 0,
		/// <summary>BackColor.</summary>
		BackColor = 1L << 0,
		/// <summary>BackColor2.</summary>
		BackColor2 = 1L << 1,
		/// <summary>BackColorDisabled.</summary>
		BackColorDisabled = 1L << 2,
		/// <summary>BackColorDisabled2.</summary>
		BackColorDisabled2 = 1L << 3,
		/// <summary>BackGradientAlignment.</summary>
		BackGradientAlignment = 1L << 4,
		/// <summary>BackGradientStyle.</summary>
		BackGradientStyle = 1L << 5,
		/// <summary>BackHatchStyle.</summary>
		BackHatchStyle = 1L << 6,
		/// <summary>BorderColor.</summary>
		BorderColor = 1L << 7,
		/// <summary>BorderColor2.</summary>
		BorderColor2 = 1L << 8,
		/// <summary>BorderAlpha.</summary>
		BorderAlpha = 1L << 9,
		/// <summary>BackColorAlpha.</summary>
		BackColorAlpha = 1L << 10,
		/// <summary>ForeColor.</summary>
		ForeColor = 1L << 11,
		/// <summary>ForeColorDisabled.</summary>
		ForeColorDisabled = 1L << 12,
		/// <summary>ForeColorAlpha.</summary>
		ForeColorAlpha = 1L << 13,
		/// <summary>AlphaLevel.</summary>
		AlphaLevel = 1L << 14,
		/// <summary>Cursor.</summary>
		Cursor = 1L << 15,
		/// <summary>Image.</summary>
		Image = 1L << 16,
		/// <summary>ImageAlpha.</summary>
		ImageAlpha = 1L << 17,
		/// <summary>ImageHAlign.</summary>
		ImageHAlign = 1L << 18,
		/// <summary>ImageVAlign.</summary>
		ImageVAlign = 1L << 19,
		/// <summary>ImageBackground.</summary>
		ImageBackground = 1L << 20,
		/// <summary>ImageBackgroundAlpha.</summary>
		ImageBackgroundAlpha = 1L << 21,
		/// <summary>ImageBackgroundDisabled.</summary>
		ImageBackgroundDisabled = 1L << 22,
		/// <summary>ImageBackgroundStyle.</summary>
		ImageBackgroundStyle = 1L << 23,
		/// <summary>ImageBackgroundOrigin.</summary>
		ImageBackgroundOrigin = 1L << 24,
		/// <summary>ImageBackgroundGradientStyle.</summary>
		ImageBackgroundGradientStyle = 1L << 25,
		/// <summary>ImageBackgroundOrientation.</summary>
		ImageBackgroundOrientation = 1L << 26,
		/// <summary>DisableImageStretchMargins.</summary>
		DisableImageStretchMargins = 1L << 27,
		/// <summary>TextHAlign.</summary>
		TextHAlign = 1L << 28,
		/// <summary>TextVAlign.</summary>
		TextVAlign = 1L << 29,
		/// <summary>TextTrimming.</summary>
		TextTrimming = 1L << 30,
		/// <summary>TextOrientation.</summary>
		TextOrientation = 1L << 31,
		/// <summary>FontDataBold.</summary>
		FontDataBold = 1L << 32,
		/// <summary>FontDataItalic.</summary>
		FontDataItalic = 1L << 33,
		/// <summary>FontDataName.</summary>
		FontDataName = 1L << 34,
		/// <summary>FontDataSizeInPoints.</summary>
		FontDataSizeInPoints = 1L << 35,
		/// <summary>FontDataStrikeout.</summary>
		FontDataStrikeout = 1L << 36,
		/// <summary>FontDataUnderline.</summary>
		FontDataUnderline = 1L << 37,
		/// <summary>ThemedElementAlpha.</summary>
		ThemedElementAlpha = 1L << 38,
		/// <summary>BorderStyle.</summary>
		BorderStyle = 1L << 39,
		/// <summary>FontBold.</summary>
		FontBold = FontDataBold,
		/// <summary>FontItalic.</summary>
		FontItalic = FontDataItalic,
		/// <summary>FontName.</summary>
		FontName = FontDataName,
		/// <summary>FontSize.</summary>
		FontSize = FontDataSizeInPoints,
		/// <summary>FontSizeInPoints.</summary>
		FontSizeInPoints = FontDataSizeInPoints,
		/// <summary>FontHeight.</summary>
		FontHeight = FontDataSizeInPoints,
		/// <summary>FontStrikeout.</summary>
		FontStrikeout = FontDataStrikeout,
		/// <summary>FontUnderline.</summary>
		FontUnderline = FontDataUnderline,
		/// <summary>FontColor.</summary>
		FontColor = ForeColor,
		/// <summary>GradientStyle.</summary>
		GradientStyle = BackGradientStyle,
		/// <summary>All font data.</summary>
		FontData = FontDataBold | FontDataItalic | FontDataName | FontDataSizeInPoints | FontDataStrikeout | FontDataUnderline,
		/// <summary>Font data.</summary>
		Font = FontData,
		/// <summary>Every property that affects drawing.</summary>
		AllRender = (1L << 40) - 1 & ~Cursor,
		/// <summary>Every property that affects drawing.</summary>
		AllRenderFlags = AllRender,
		/// <summary>Every drawing property and the cursor.</summary>
		AllRenderAndCursor = AllRender | Cursor,
		/// <summary>All.</summary>
		All = (1L << 40) - 1,
	}
}
