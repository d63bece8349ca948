// Stand-in for the missing rest of the control library: a text style of a report.
namespace Infragistics.Documents.Report.Text
{
	/// <summary>A text style: font, brush, spacing, variant and highlight.</summary>
	public class Style
	{
		/// <summary>Creates the style.</summary>
		public Style( Infragistics.Documents.Graphics.Font font, Infragistics.Documents.Graphics.Brush brush )
		{
			this.Font = font;
			this.Brush = brush;
		}

		/// <summary>The font.</summary>
		public Infragistics.Documents.Graphics.Font Font { get; set; }
		/// <summary>The brush the text is drawn with.</summary>
		public Infragistics.Documents.Graphics.Brush Brush { get; set; }
		/// <summary>Extra space between characters, in points.</summary>
		public float CharSpacing { get; set; }
		/// <summary>The width of a space between words, in points (0 for the font's own).</summary>
		public float WordSpacing { get; set; }
		/// <summary>Sub-, superscript, small or all capitals.</summary>
		public FontVariant FontVariant { get; set; }
		/// <summary>The brush filled behind the text, or null.</summary>
		public Infragistics.Documents.Graphics.Brush Highlight { get; set; }

		/// <summary>The font the text is drawn with: smaller for sub- and superscript and for small capitals.</summary>
		public Infragistics.Documents.Graphics.Font GetFont()
		{
			if ( this.Font == null )
				return null;
			float scale;
			switch ( this.FontVariant )
			{
				case FontVariant.Subscript:
				case FontVariant.Superscript:
					scale = 0.6f;
					break;
				case FontVariant.SmallCaps:
					scale = 0.8f;
					break;
				default:
					return this.Font;
			}
			return new Infragistics.Documents.Graphics.Font( this.Font.Name, this.Font.Size * scale, this.Font.Bold, this.Font.Italic );
		}

		/// <summary>A copy.</summary>
		public Style Clone()
		{
			return (Style)this.MemberwiseClone();
		}
	}
}
