// Stand-in for the missing rest of the control library: the appearances a timeline control merges for its parts.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>The appearances a timeline control merges for its parts.</summary>
	public enum TimelineAppearance
	{
		/// <summary>Main.</summary>
		Main = 0,
		/// <summary>DateTimeIntervalColumnHeader.</summary>
		DateTimeIntervalColumnHeader = 1,
		/// <summary>TimeSlotWorkingHour.</summary>
		TimeSlotWorkingHour = 2,
		/// <summary>TimeSlotNonWorkingHour.</summary>
		TimeSlotNonWorkingHour = 3,
	}
}
