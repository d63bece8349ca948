// Stand-in for the missing rest of the control library: the element showing the start or end time of a multi-day appointment in the month view.
namespace Infragistics.Win.UltraWinSchedule.MonthViewSingle
{
	/// <summary>The element showing the start or end time of a multi-day appointment.</summary>
	public class MultiDayAppointmentTimeUIElement : AppointmentTimeTextUIElement
	{
		/// <summary>Creates the element with the time text.</summary>
		public MultiDayAppointmentTimeUIElement(UIElement parent, string text) : base(parent, text)
		{
		}
	}
}
