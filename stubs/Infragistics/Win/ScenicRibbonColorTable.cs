// Stand-in for the missing rest of the control library: the colours of the scenic (Windows 7) ribbon.
using System.Drawing;

namespace Infragistics.Win
{
	/// <summary>The colours of the scenic (Windows 7) ribbon.</summary>
	public static class ScenicRibbonColorTable
	{
		/// <summary>The colours of the scheme.</summary>
		public static ScenicRibbonColors Colors { get; } = new ScenicRibbonColors();

		/// <summary>The colours of the scenic ribbon.</summary>
		public sealed class ScenicRibbonColors
		{
			/// <summary>The lightened fill of a highlighted button.</summary>
			public Color ButtonHighlightLightenColor { get { return Color.FromArgb(232, 241, 252); } }

			/// <summary>The border of a hot or pressed button.</summary>
			public Color ButtonBorderColor { get { return Color.FromArgb(142, 162, 186); } }
		}
	}
}
