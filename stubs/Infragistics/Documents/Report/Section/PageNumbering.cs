// Stand-in for the missing rest of the control library: the page numbering of a report section.
namespace Infragistics.Documents.Report.Section
{
	/// <summary>How a section numbers its pages.</summary>
	public class PageNumbering
	{
		/// <summary>Creates numbering that starts at 1 and continues from the section before.</summary>
		public PageNumbering()
		{
			this.First = 1;
			this.Continue = true;
		}

		/// <summary>Number of the first page.</summary>
		public int First { get; set; }
		/// <summary>Continue from the section before instead of starting at First.</summary>
		public bool Continue { get; set; }
	}
}
