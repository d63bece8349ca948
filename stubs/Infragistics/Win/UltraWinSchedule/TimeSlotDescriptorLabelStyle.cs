// Stand-in for the missing rest of the control library: how the time slot descriptor labels its slots.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>How the time slot descriptor labels its slots.</summary>
	public enum TimeSlotDescriptorLabelStyle
	{
		/// <summary>Default.</summary>
		Default = 0,
		/// <summary>EveryTimeSlot.</summary>
		EveryTimeSlot = 1,
		/// <summary>HourOnly.</summary>
		HourOnly = 2,
		/// <summary>TimeRangeOnly.</summary>
		TimeRangeOnly = 3,
		ShortTime = 4,
	}
}
