// Stand-in for the missing rest of the control library: design-time converter of a time zone offset property.
using System.ComponentModel;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Design-time converter of a time zone offset property (a time span).</summary>
	public class TimeZoneUtcOffsetTypeConverter : TimeSpanConverter
	{
	}
}
