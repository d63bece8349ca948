// Stand-in for the missing rest of the control library: handler of the events that carry AfterDayViewPerformActionEventArgs.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Handler of the events that carry AfterDayViewPerformActionEventArgs.</summary>
	public delegate void AfterDayViewPerformActionEventHandler(object sender, AfterDayViewPerformActionEventArgs e);
}
