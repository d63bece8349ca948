// Stand-in for the missing rest of the control library: a word of report text.
namespace Infragistics.Documents.Report.Text.Blocks
{
	/// <summary>A word in one style.</summary>
	internal class Word : Unit
	{
		private CharList text;

		/// <summary>Creates an empty word.</summary>
		public Word( Style style, Hyperlink hyperlink )
			: this( style, hyperlink, new CharList() )
		{
		}

		/// <summary>Creates the word with its characters.</summary>
		protected Word( Style style, Hyperlink hyperlink, CharList text )
			: base( style, hyperlink )
		{
			this.text = text;
		}

		/// <summary>The characters.</summary>
		public CharList Text { get { return this.text; } }
		/// <summary>Word.</summary>
		public override UnitType Type { get { return UnitType.Word; } }
	}
}
