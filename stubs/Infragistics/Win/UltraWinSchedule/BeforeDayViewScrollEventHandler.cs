// Stand-in for the missing rest of the control library: handler of the events that carry BeforeDayViewScrollEventArgs.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Handler of the events that carry BeforeDayViewScrollEventArgs.</summary>
	public delegate void BeforeDayViewScrollEventHandler(object sender, BeforeDayViewScrollEventArgs e);
}
