// Stand-in for the missing rest of the control library: gathers the headings of a report.
using Infragistics.Documents.Report.Headings;

namespace Infragistics.Documents.Report.Collectors
{
	/// <summary>Walks a report and gathers its headings in order.</summary>
	internal class HeadingCollector : Visitor
	{
		private HeadingCollection headings = new HeadingCollection();

		/// <summary>The headings found.</summary>
		public HeadingCollection Headings { get { return this.headings; } }

		/// <summary>Gathers the section's headings.</summary>
		public override void Process( Section.Section section )
		{
			this.headings.AddRange( section.GetHeadings() );
		}
	}
}
