// Stand-in for the missing rest of the control library: the day-of-week text shown in a day's header.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>The day-of-week text shown in a day's header (e.g. "Monday").</summary>
	public class DayOfWeekTextUIElement : TextUIElement
	{
		/// <summary>Creates the element with its text.</summary>
		public DayOfWeekTextUIElement(UIElement parent, string text) : base(parent, text)
		{
		}
	}
}
