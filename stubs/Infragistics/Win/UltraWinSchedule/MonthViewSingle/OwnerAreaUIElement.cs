// Stand-in for the missing rest of the control library: the area of a month view that holds the owners' calendars when it groups by owner.
namespace Infragistics.Win.UltraWinSchedule.MonthViewSingle
{
	/// <summary>The area holding the <see cref="OwnerUIElement"/>s when the month view groups its appointments by owner.</summary>
	public class OwnerAreaUIElement : UIElement
	{
		/// <summary>Creates the area.</summary>
		public OwnerAreaUIElement(UIElement parent) : base(parent)
		{
		}
	}
}
