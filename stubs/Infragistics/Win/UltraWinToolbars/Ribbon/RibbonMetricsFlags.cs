// Stand-in for the missing rest of the control library: which measures of the ribbon need working out again.
using System;

namespace Infragistics.Win.UltraWinToolbars.Ribbon
{
	/// <summary>Which measures of the ribbon need working out again.</summary>
	[Flags]
	public enum RibbonMetricsFlags
	{
		/// <summary>None.</summary>
		None = 0,
		/// <summary>The height of the caption area.</summary>
		CaptionAreaHeight = 1,
		/// <summary>All measures.</summary>
		All = -1,
	}
}
