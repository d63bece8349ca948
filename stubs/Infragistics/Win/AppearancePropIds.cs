// Stand-in for the missing rest of the control library: ids of appearance property changes.
namespace Infragistics.Win
{
	/// <summary>Ids of appearance property changes.</summary>
	public enum AppearancePropIds
	{
		/// <summary>BackColor.</summary>
		BackColor,
		/// <summary>BackColor2.</summary>
		BackColor2,
		/// <summary>BackColorDisabled.</summary>
		BackColorDisabled,
		/// <summary>BackColorDisabled2.</summary>
		BackColorDisabled2,
		/// <summary>ForeColor.</summary>
		ForeColor,
		/// <summary>ForeColorDisabled.</summary>
		ForeColorDisabled,
		/// <summary>BorderColor.</summary>
		BorderColor,
		/// <summary>BorderColor2.</summary>
		BorderColor2,
		/// <summary>BackGradientStyle.</summary>
		BackGradientStyle,
		/// <summary>BackGradientAlignment.</summary>
		BackGradientAlignment,
		/// <summary>BackHatchStyle.</summary>
		BackHatchStyle,
		/// <summary>BackColorAlpha.</summary>
		BackColorAlpha,
		/// <summary>BorderAlpha.</summary>
		BorderAlpha,
		/// <summary>ForegroundAlpha.</summary>
		ForegroundAlpha,
		/// <summary>ImageAlpha.</summary>
		ImageAlpha,
		/// <summary>ImageBackgroundAlpha.</summary>
		ImageBackgroundAlpha,
		/// <summary>ThemedElementAlpha.</summary>
		ThemedElementAlpha,
		/// <summary>AlphaLevel.</summary>
		AlphaLevel,
		/// <summary>Image.</summary>
		Image,
		/// <summary>ImageBackground.</summary>
		ImageBackground,
		/// <summary>ImageBackgroundDisabled.</summary>
		ImageBackgroundDisabled,
		/// <summary>ImageBackgroundStyle.</summary>
		ImageBackgroundStyle,
		/// <summary>ImageBackgroundOrigin.</summary>
		ImageBackgroundOrigin,
		/// <summary>ImageHAlign.</summary>
		ImageHAlign,
		/// <summary>ImageVAlign.</summary>
		ImageVAlign,
		/// <summary>TextHAlign.</summary>
		TextHAlign,
		/// <summary>TextVAlign.</summary>
		TextVAlign,
		/// <summary>TextTrimming.</summary>
		TextTrimming,
		/// <summary>Cursor.</summary>
		Cursor,
		/// <summary>FontData.</summary>
		FontData,
		/// <summary>Appearance.</summary>
		Appearance,
		/// <summary>Appearances.</summary>
		Appearances,
		/// <summary>Key.</summary>
		Key,
		/// <summary>Tag.</summary>
		Tag,
	}
}
