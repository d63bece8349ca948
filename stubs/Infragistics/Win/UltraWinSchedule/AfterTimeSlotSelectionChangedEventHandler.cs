// Stand-in for the missing rest of the control library: handler of the events that carry EventArgs.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Handler of the events that carry EventArgs.</summary>
	public delegate void AfterTimeSlotSelectionChangedEventHandler(object sender, EventArgs e);
}
