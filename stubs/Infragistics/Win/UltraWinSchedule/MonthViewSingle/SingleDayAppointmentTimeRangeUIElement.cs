// Stand-in for the missing rest of the control library: the element showing the time range of a single-day appointment in the month view.
namespace Infragistics.Win.UltraWinSchedule.MonthViewSingle
{
	/// <summary>The element showing the time range of a single-day appointment.</summary>
	public class SingleDayAppointmentTimeRangeUIElement : AppointmentTimeTextUIElement
	{
		/// <summary>Creates the element with the time text.</summary>
		public SingleDayAppointmentTimeRangeUIElement(UIElement parent, string text) : base(parent, text)
		{
		}
	}
}
