// Stand-in for the missing rest of the control library: a named place in report text.
namespace Infragistics.Documents.Report.Text.Atoms
{
	/// <summary>A named place in the text that links and the index go to.</summary>
	internal class Target : Atom
	{
		/// <summary>Creates the piece.</summary>
		public Target( Targets.ReportTarget value )
			: base( null, null )
		{
			this.Value = value;
		}

		/// <summary>The report's target.</summary>
		public Targets.ReportTarget Value { get; private set; }
		/// <summary>Target.</summary>
		public override AtomType Type { get { return AtomType.Target; } }
	}
}
