// Stand-in for the missing rest of the control library: the lines of a block of quick text.
using System.Collections.Generic;

namespace Infragistics.Documents.Report.QuickText
{
	/// <summary>The lines of a block of quick text, top to bottom.</summary>
	internal class LineCollection : List<Line>
	{
	}
}
