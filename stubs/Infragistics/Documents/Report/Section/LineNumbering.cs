// Stand-in for the missing rest of the control library: the line numbering of a report section.
namespace Infragistics.Documents.Report.Section
{
	/// <summary>How a section numbers its lines.</summary>
	public class LineNumbering
	{
		/// <summary>Creates numbering that starts at 1 and continues from the section before.</summary>
		public LineNumbering()
		{
			this.First = 1;
			this.Continue = true;
		}

		/// <summary>Number of the first line.</summary>
		public int First { get; set; }
		/// <summary>Continue from the section before instead of starting at First.</summary>
		public bool Continue { get; set; }
	}
}
