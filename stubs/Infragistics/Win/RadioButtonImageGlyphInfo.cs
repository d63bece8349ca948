// Stand-in for the missing rest of the control library: a radio button glyph drawn from images.
using System.Drawing;

namespace Infragistics.Win
{
	/// <summary>A radio button glyph drawn from a strip of images (one per state).</summary>
	public class RadioButtonImageGlyphInfo : ImageGlyphInfo
	{
		/// <summary>Creates the glyph from a combined image strip.</summary>
		public RadioButtonImageGlyphInfo(Bitmap combinedGlyphImage, string description)
			: base(GlyphType.RadioButton, CalculateGlyphSizeFromCombinedGlyphImage(GlyphType.RadioButton, combinedGlyphImage), combinedGlyphImage, description)
		{
		}
	}
}
