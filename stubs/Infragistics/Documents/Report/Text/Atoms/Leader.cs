// Stand-in for the missing rest of the control library: a leader in report text.
namespace Infragistics.Documents.Report.Text.Atoms
{
	/// <summary>A leader: the rest of the line filled with a character.</summary>
	internal class Leader : Atom
	{
		/// <summary>Creates the piece.</summary>
		public Leader( LeaderFormat format, Style style, Hyperlink hyperlink )
			: base( style, hyperlink )
		{
			this.Format = format;
		}

		/// <summary>What fills it.</summary>
		public LeaderFormat Format { get; private set; }
		/// <summary>Leader.</summary>
		public override AtomType Type { get { return AtomType.Leader; } }
	}
}
