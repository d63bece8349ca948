// Stand-in for the missing rest of the control library: where the user can resize owner rows of the timeline view.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Where the user can resize owner rows of the timeline view.</summary>
	public enum TimelineViewOwnerSizing
	{
		/// <summary>None.</summary>
		None = 0,
		/// <summary>Header.</summary>
		Header = 1,
		/// <summary>Row.</summary>
		Row = 2,
		/// <summary>HeaderOrRow.</summary>
		HeaderOrRow = 3,
	}
}
