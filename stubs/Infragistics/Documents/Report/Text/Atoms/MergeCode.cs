// Stand-in for the missing rest of the control library: a merge code in report text.
namespace Infragistics.Documents.Report.Text.Atoms
{
	/// <summary>A value asked of the report's callback by name.</summary>
	internal class MergeCode : Atom
	{
		/// <summary>Creates the piece.</summary>
		public MergeCode( string name, Style style, Hyperlink hyperlink )
			: base( style, hyperlink )
		{
			this.Name = name;
		}

		/// <summary>The name.</summary>
		public string Name { get; private set; }
		/// <summary>MergeCode.</summary>
		public override AtomType Type { get { return AtomType.MergeCode; } }
	}
}
