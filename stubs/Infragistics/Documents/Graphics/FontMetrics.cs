// Stand-in for the missing rest of the control library: the vertical measures of a document font.
namespace Infragistics.Documents.Graphics
{
	/// <summary>The vertical measures of a font in points: height above the base line, below it, and of a line.</summary>
	public class FontMetrics
	{
		/// <summary>The measures of the font (the base line lies 0.8 of the size below the top, as DrawString places it).</summary>
		public FontMetrics( Font font )
		{
			float size = font != null ? font.Size : 12f;
			this.Ascent = 0.8f * size;
			this.Descent = 0.25f * size;
			this.Height = 1.15f * size;
		}

		/// <summary>Above the base line.</summary>
		public float Ascent { get; private set; }
		/// <summary>Below the base line.</summary>
		public float Descent { get; private set; }
		/// <summary>Line height.</summary>
		public float Height { get; private set; }
	}
}
