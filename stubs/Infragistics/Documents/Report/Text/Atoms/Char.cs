// Stand-in for the missing rest of the control library: a character of report text.
namespace Infragistics.Documents.Report.Text.Atoms
{
	/// <summary>A character.</summary>
	internal class Char : Atom
	{
		/// <summary>Creates the piece.</summary>
		public Char( char value, Style style, Hyperlink hyperlink )
			: base( style, hyperlink )
		{
			this.Value = value;
		}

		/// <summary>The character.</summary>
		public char Value { get; private set; }
		/// <summary>Char.</summary>
		public override AtomType Type { get { return AtomType.Char; } }
	}
}
