// Stand-in for the missing rest of the control library: the standard check box and radio button glyphs.
using System.Drawing;

namespace Infragistics.Win
{
	public partial struct UIElementDrawParams
	{
		/// <summary>The standard check box glyph.</summary>
		private static GlyphInfoBase standardCheckBoxGlyphInfo;
		/// <summary>The glyph (created on first use).</summary>
		public static GlyphInfoBase StandardCheckBoxGlyphInfo { get { return standardCheckBoxGlyphInfo ?? (standardCheckBoxGlyphInfo = new StandardGlyphInfo(GlyphType.CheckBox)); } }
		/// <summary>The standard radio button glyph.</summary>
		private static GlyphInfoBase standardRadioButtonGlyphInfo;
		/// <summary>The glyph (created on first use).</summary>
		public static GlyphInfoBase StandardRadioButtonGlyphInfo { get { return standardRadioButtonGlyphInfo ?? (standardRadioButtonGlyphInfo = new StandardGlyphInfo(GlyphType.RadioButton)); } }
		/// <summary>The Office 2007 check box glyph (drawn as the standard one).</summary>
		private static GlyphInfoBase office2007CheckBoxGlyphInfo;
		/// <summary>The glyph (created on first use).</summary>
		public static GlyphInfoBase Office2007CheckBoxGlyphInfo { get { return office2007CheckBoxGlyphInfo ?? (office2007CheckBoxGlyphInfo = new StandardGlyphInfo(GlyphType.CheckBox)); } }
		/// <summary>The Office 2007 radio button glyph (drawn as the standard one).</summary>
		private static GlyphInfoBase office2007RadioButtonGlyphInfo;
		/// <summary>The glyph (created on first use).</summary>
		public static GlyphInfoBase Office2007RadioButtonGlyphInfo { get { return office2007RadioButtonGlyphInfo ?? (office2007RadioButtonGlyphInfo = new StandardGlyphInfo(GlyphType.RadioButton)); } }
		/// <summary>The scenic ribbon check box glyph (drawn as the standard one).</summary>
		private static GlyphInfoBase scenicRibbonCheckBoxGlyphInfo;
		/// <summary>The glyph (created on first use).</summary>
		public static GlyphInfoBase ScenicRibbonCheckBoxGlyphInfo { get { return scenicRibbonCheckBoxGlyphInfo ?? (scenicRibbonCheckBoxGlyphInfo = new StandardGlyphInfo(GlyphType.CheckBox)); } }
		/// <summary>The scenic ribbon radio button glyph (drawn as the standard one).</summary>
		private static GlyphInfoBase scenicRibbonRadioButtonGlyphInfo;
		/// <summary>The glyph (created on first use).</summary>
		public static GlyphInfoBase ScenicRibbonRadioButtonGlyphInfo { get { return scenicRibbonRadioButtonGlyphInfo ?? (scenicRibbonRadioButtonGlyphInfo = new StandardGlyphInfo(GlyphType.RadioButton)); } }

		/// <summary>The size of the standard glyph of the type.</summary>
		public static Size GetGlyphSize(GlyphType glyphType, UIElement element)
		{
			return GlyphInfoBase.DefaultGlyphSize;
		}
	}
}
