// Stand-in for the missing rest of the control library: design-time converter of a time zone standard name property; edits it as text.
using System.ComponentModel;
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Design-time converter of a time zone standard name property; edits it as text.</summary>
	public class TimeZoneStandardNameTypeConverter : StringConverter
	{
	}
}
