// Stand-in for the missing rest of the control library: converts the logical day offset to and from text in the property grid.
using System;
using System.ComponentModel;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Converts the logical day offset to and from text.</summary>
	public class LogicalDayOffsetTypeConverter : TimeSpanConverter
	{
	}
}
