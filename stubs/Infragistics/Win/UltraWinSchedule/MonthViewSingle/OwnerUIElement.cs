// Stand-in for the missing rest of the control library: the element of one owner's calendar when a month view groups by owner.
namespace Infragistics.Win.UltraWinSchedule.MonthViewSingle
{
	/// <summary>The element of one owner's month area when the month view groups its appointments by owner.</summary>
	public class OwnerUIElement : UIElement
	{
		/// <summary>Creates the element for an owner.</summary>
		public OwnerUIElement(UIElement parent, Owner owner) : base(parent)
		{
			this.PrimaryContext = owner;
		}

		/// <summary>The owner.</summary>
		public Owner Owner { get { return this.PrimaryContext as Owner; } }
	}
}
