// Stand-in for the missing rest of the control library: a word of report text in several styles.
namespace Infragistics.Documents.Report.Text.Blocks
{
	/// <summary>A word whose parts (bricks) have styles or links of their own.</summary>
	internal class MixedWord : Word
	{
		private System.Collections.Generic.List<Brick> bricks = new System.Collections.Generic.List<Brick>();

		/// <summary>Creates an empty word.</summary>
		public MixedWord( Style style, Hyperlink hyperlink )
			: base( style, hyperlink )
		{
		}

		/// <summary>Creates the word with its characters so far.</summary>
		public MixedWord( Style style, Hyperlink hyperlink, CharList text )
			: base( style, hyperlink, text )
		{
		}

		/// <summary>The parts in order.</summary>
		public System.Collections.Generic.List<Brick> Bricks { get { return this.bricks; } }
		/// <summary>MixedWord.</summary>
		public override UnitType Type { get { return UnitType.MixedWord; } }

		/// <summary>A part of the word in one style and link.</summary>
		internal class Brick
		{
			/// <summary>Creates an empty part.</summary>
			public Brick( Style style, Hyperlink hyperlink )
				: this( style, hyperlink, new CharList() )
			{
			}

			/// <summary>Creates the part with its characters.</summary>
			public Brick( Style style, Hyperlink hyperlink, CharList text )
			{
				this.Style = style;
				this.Hyperlink = hyperlink;
				this.Text = text;
			}

			/// <summary>The style.</summary>
			public Style Style { get; private set; }
			/// <summary>The link, or null.</summary>
			public Hyperlink Hyperlink { get; private set; }
			/// <summary>The characters.</summary>
			public CharList Text { get; private set; }
			/// <summary>Width.</summary>
			public float Width { get; set; }
			/// <summary>Height.</summary>
			public float Height { get; set; }
			/// <summary>Height above the base line.</summary>
			public float Ascent { get; set; }
		}
	}
}
