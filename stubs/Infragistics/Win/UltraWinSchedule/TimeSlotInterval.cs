// Stand-in for the missing rest of the control library: the lengths of the time slots of the day view, in minutes.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>The lengths of the time slots of the day view; the value is the number of minutes.</summary>
	public enum TimeSlotInterval
	{
		/// <summary>One minute.</summary>
		OneMinute = 1,
		/// <summary>Two minutes.</summary>
		TwoMinutes = 2,
		/// <summary>Three minutes.</summary>
		ThreeMinutes = 3,
		/// <summary>Four minutes.</summary>
		FourMinutes = 4,
		/// <summary>Five minutes.</summary>
		FiveMinutes = 5,
		/// <summary>Six minutes.</summary>
		SixMinutes = 6,
		/// <summary>Ten minutes.</summary>
		TenMinutes = 10,
		/// <summary>Twelve minutes.</summary>
		TwelveMinutes = 12,
		/// <summary>Fifteen minutes.</summary>
		FifteenMinutes = 15,
		/// <summary>Twenty minutes.</summary>
		TwentyMinutes = 20,
		/// <summary>Thirty minutes.</summary>
		ThirtyMinutes = 30,
		/// <summary>Half an hour.</summary>
		HalfHour = 30,
		/// <summary>Sixty minutes.</summary>
		SixtyMinutes = 60,
	}
}
