// Stand-in for the missing rest of the control library: the laid-out pages of a report.
using System.Collections.Generic;

namespace Infragistics.Documents.Report.Projection
{
	/// <summary>The laid-out pages of a report in order.</summary>
	internal class ProjectionPageCollection : List<ProjectionPage>, IProjectionPageCollection
	{
	}
}
