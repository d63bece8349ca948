// Stand-in for the missing rest of the control library: where the user can resize the columns of the timeline view.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Where the user can resize the columns of the timeline view.</summary>
	public enum TimelineViewColumnSizing
	{
		/// <summary>Header.</summary>
		Header = 0,
		/// <summary>Column.</summary>
		Column = 1,
	}
}
