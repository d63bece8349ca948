// Stand-in for the missing rest of the control library: what the day view scrolled.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>What the day view scrolled.</summary>
	public enum DayViewScrollType
	{
		/// <summary>Column.</summary>
		Column = 0,
		/// <summary>Group.</summary>
		Group = 1,
	}
}
