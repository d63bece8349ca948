// Stand-in for the missing rest of the control library: the headings of a report.
using System.Collections.Generic;

namespace Infragistics.Documents.Report.Headings
{
	/// <summary>The headings of a report in document order.</summary>
	internal class HeadingCollection : List<Heading>
	{
	}
}
