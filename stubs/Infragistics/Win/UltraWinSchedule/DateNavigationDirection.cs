// Stand-in for the missing rest of the control library: the directions of the date navigation buttons of the timeline view.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>The directions of the date navigation buttons of the timeline view.</summary>
	public enum DateNavigationDirection
	{
		/// <summary>Backward.</summary>
		Backward = 0,
		/// <summary>Forward.</summary>
		Forward = 1,
	}
}
