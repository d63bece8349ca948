// Stand-in for the missing rest of the control library: how appointments can be dragged in the timeline view.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>How appointments can be dragged in the timeline view.</summary>
	public enum TimelineViewAppointmentDragMode
	{
		/// <summary>Default.</summary>
		Default = 0,
		/// <summary>AcrossOwners.</summary>
		AcrossOwners = 1,
		/// <summary>NotAllowed.</summary>
		NotAllowed = 2,
	}
}
