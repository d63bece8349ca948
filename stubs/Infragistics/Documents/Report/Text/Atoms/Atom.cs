// Stand-in for the missing rest of the control library: a piece of the content of report text.
namespace Infragistics.Documents.Report.Text.Atoms
{
	/// <summary>A piece of a text's content, with the style and link it is shown with.</summary>
	internal abstract class Atom
	{
		/// <summary>Creates the piece.</summary>
		protected Atom( Style style, Hyperlink hyperlink )
		{
			this.Style = style;
			this.Hyperlink = hyperlink;
		}

		/// <summary>The kind.</summary>
		public abstract AtomType Type { get; }
		/// <summary>The style, or null.</summary>
		public Style Style { get; private set; }
		/// <summary>The link, or null.</summary>
		public Hyperlink Hyperlink { get; private set; }
	}
}
