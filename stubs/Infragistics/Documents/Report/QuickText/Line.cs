// Stand-in for the missing rest of the control library: one laid-out line of quick text.
using System.Collections.Generic;

namespace Infragistics.Documents.Report.QuickText
{
	/// <summary>One laid-out line: its indent, its units, and how many of them and how much width are in use.</summary>
	internal class Line
	{
		private List<Unit> units = new List<Unit>();

		/// <summary>Indent from the left.</summary>
		public float Indent { get; set; }
		/// <summary>True when the line was broken to fit the width.</summary>
		public bool Wrapped { get; set; }
		/// <summary>Width of the units in use.</summary>
		public float ActiveWidth { get; set; }
		/// <summary>Number of units in use (trailing blanks are not).</summary>
		public int ActiveCount { get; set; }
		/// <summary>The units.</summary>
		public List<Unit> Units { get { return this.units; } }
	}
}
