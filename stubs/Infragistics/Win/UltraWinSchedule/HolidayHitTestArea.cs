// Stand-in for the missing rest of the control library: the parts of a holiday element of the timeline view a point can fall on.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>The parts of a holiday element of the timeline view a point can fall on.</summary>
	public enum HolidayHitTestArea
	{
		/// <summary>None.</summary>
		None = 0,
		/// <summary>Holiday.</summary>
		Holiday = 1,
		/// <summary>DateStart.</summary>
		DateStart = 2,
		/// <summary>DateEnd.</summary>
		DateEnd = 3,
		/// <summary>DateTimeContinuationIndicatorFrom.</summary>
		DateTimeContinuationIndicatorFrom = 4,
		/// <summary>DateTimeContinuationIndicatorTo.</summary>
		DateTimeContinuationIndicatorTo = 5,
	}
}
