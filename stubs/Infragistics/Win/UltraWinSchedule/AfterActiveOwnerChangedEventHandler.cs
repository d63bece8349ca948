// Stand-in for the missing rest of the control library: handler of the events that carry AfterActiveOwnerChangedEventArgs.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Handler of the events that carry AfterActiveOwnerChangedEventArgs.</summary>
	public delegate void AfterActiveOwnerChangedEventHandler(object sender, AfterActiveOwnerChangedEventArgs e);
}
