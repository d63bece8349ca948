// Stand-in for the missing rest of the control library: a heading of a report.
namespace Infragistics.Documents.Report.Headings
{
	/// <summary>A heading found in a report: its level (1 is top) and its text.</summary>
	internal class Heading
	{
		/// <summary>Creates the heading.</summary>
		public Heading( int level, IHeadingText text )
		{
			this.Level = level;
			this.Text = text;
		}

		/// <summary>Level, 1 for the top.</summary>
		public int Level { get; private set; }
		/// <summary>The heading's content.</summary>
		public IHeadingText Text { get; private set; }
	}
}
