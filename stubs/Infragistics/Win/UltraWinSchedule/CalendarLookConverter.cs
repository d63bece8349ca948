// Stand-in for the missing rest of the control library: the type converter of a control's CalendarLook property.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>The type converter of a control's CalendarLook property (shows its properties).</summary>
	public class CalendarLookConverter : System.ComponentModel.ExpandableObjectConverter
	{
	}
}
