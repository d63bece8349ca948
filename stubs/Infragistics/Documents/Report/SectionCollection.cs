// Stand-in for the missing rest of the control library: the sections of a report.
using System.Collections.Generic;

namespace Infragistics.Documents.Report
{
	/// <summary>The sections of a report in order.</summary>
	internal class SectionCollection : List<Section.Section>
	{
	}
}
