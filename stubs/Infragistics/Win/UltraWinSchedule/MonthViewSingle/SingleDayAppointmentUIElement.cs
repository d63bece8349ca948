// Stand-in for the missing rest of the control library: the element of an appointment that lies within one day of a month or week view.
using System.Drawing;

namespace Infragistics.Win.UltraWinSchedule.MonthViewSingle
{
	/// <summary>The element of an appointment shown inside one day cell: its time, symbols and subject in a bordered bar.</summary>
	public class SingleDayAppointmentUIElement : AppointmentUIElement
	{
		/// <summary>Creates the element for an appointment in a day element.</summary>
		public SingleDayAppointmentUIElement(UIElement parent, Appointment appointment) : base(parent, appointment)
		{
		}

		/// <summary>A single-day appointment cannot be resized to other days from the day cell.</summary>
		public override bool Adjustable { get { return false; } }

		/// <summary>Lays out the time, symbol, location and subject elements.</summary>
		protected override void PositionChildElements()
		{
			UIElementsCollection oldElements = this.childElementsCollection;
			this.childElementsCollection = null;
			this.PositionChildElementsOffice2007(oldElements ?? new UIElementsCollection());
		}

		/// <summary>The appointment's colours; highlighted when selected.</summary>
		protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			base.InitAppearance(ref appearance, ref requestedProps);
			ActivityAppearanceDefaults.Resolve(this.Appointment, this.Appointment != null && this.Appointment.Selected, ref appearance, ref requestedProps);
		}

		/// <summary>The element is an accessible object.</summary>
		public override bool IsAccessibleElement { get { return true; } }
	}
}
