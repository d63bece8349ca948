// Stand-in for the missing rest of the control library: the date and time in report text.
namespace Infragistics.Documents.Report.Text.Atoms
{
	/// <summary>The date and time of the layout, written with a format.</summary>
	internal class DateTime : Atom
	{
		/// <summary>Creates the piece.</summary>
		public DateTime( string format, Style style, Hyperlink hyperlink )
			: base( style, hyperlink )
		{
			this.Format = format;
		}

		/// <summary>The format.</summary>
		public string Format { get; private set; }
		/// <summary>DateTime.</summary>
		public override AtomType Type { get { return AtomType.DateTime; } }
	}
}
