// Stand-in for the missing rest of the control library: a page number in report text.
namespace Infragistics.Documents.Report.Text.Atoms
{
	/// <summary>The number of the page the text is on.</summary>
	internal class PageNumber : Atom
	{
		/// <summary>Creates the piece.</summary>
		public PageNumber( PageNumberFormat format, Style style, Hyperlink hyperlink )
			: base( style, hyperlink )
		{
			this.Format = format;
		}

		/// <summary>How it is written.</summary>
		public PageNumberFormat Format { get; private set; }
		/// <summary>PageNumber.</summary>
		public override AtomType Type { get { return AtomType.PageNumber; } }
	}
}
