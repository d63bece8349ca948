// Stand-in for the missing rest of the control library: the element of an appointment that spans several days of a week row.
using System;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule.MonthViewSingle
{
	/// <summary>The element of an appointment spanning several days of a week row; its edges resize the appointment.</summary>
	public class MultiDayAppointmentUIElement : AppointmentUIElement
	{
		private bool hasStartDate;
		private bool hasEndDate;

		/// <summary>The first visible date the element covers (set by the week element laying it out).</summary>
		internal DateTime startDate;

		/// <summary>The number of visible days the element spans (set by the week element laying it out).</summary>
		internal int daysSpanned;

		/// <summary>Creates the element; hasStartDate / hasEndDate tell whether the appointment starts / ends within the row.</summary>
		public MultiDayAppointmentUIElement(UIElement parent, Appointment appointment, bool hasStartDate, bool hasEndDate) : base(parent, appointment)
		{
			this.hasStartDate = hasStartDate;
			this.hasEndDate = hasEndDate;
		}

		/// <summary>Re-initializes a reused element.</summary>
		public void Initialize(Appointment appointment, bool hasStartDate, bool hasEndDate)
		{
			this.Initialize(appointment);
			this.hasStartDate = hasStartDate;
			this.hasEndDate = hasEndDate;
			this.DirtyChildElements();
		}

		/// <summary>True if the appointment starts within the row.</summary>
		public bool HasStartDate { get { return this.hasStartDate; } }

		/// <summary>True if the appointment ends within the row.</summary>
		public bool HasEndDate { get { return this.hasEndDate; } }

		/// <summary>Lays out the continuation arrows, times, symbols and subject.</summary>
		protected override void PositionChildElements()
		{
			UIElementsCollection oldElements = this.childElementsCollection;
			this.childElementsCollection = null;
			this.PositionChildElementsOffice2007(oldElements ?? new UIElementsCollection(), !this.hasStartDate, !this.hasEndDate);
		}

		/// <summary>The appointment's colours; highlighted when selected.</summary>
		protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			base.InitAppearance(ref appearance, ref requestedProps);
			ActivityAppearanceDefaults.Resolve(this.Appointment, this.Appointment != null && this.Appointment.Selected, ref appearance, ref requestedProps);
		}

		/// <summary>The element is an accessible object.</summary>
		public override bool IsAccessibleElement { get { return true; } }

		/// <summary>The accessible object of the part of the appointment within one day.</summary>
		public AccessibleObject GetPartialMultiDayAppointmentAccessibleObject(UIElement dayElement)
		{
			return new PartialMultiDayAppointmentAccessibleObject(this, dayElement).AccessibleObject;
		}

		/// <summary>The accessible object of the part of a multi-day appointment within one day.</summary>
		public class PartialMultiDayAppointmentAccessibleObject : UIElementAccessibleObject
		{
			private readonly UIElement dayElement;

			/// <summary>Creates the accessible object.</summary>
			public PartialMultiDayAppointmentAccessibleObject(MultiDayAppointmentUIElement element, UIElement dayElement) : base(element)
			{
				this.dayElement = dayElement;
			}

			/// <summary>This object.</summary>
			public AccessibleObject AccessibleObject { get { return this; } }

			/// <summary>The appointment's subject.</summary>
			public override string Name
			{
				get
				{
					Appointment a = ((MultiDayAppointmentUIElement)this.UIElement).Appointment;
					return a != null ? a.Subject : string.Empty;
				}
				set { }
			}
		}
	}
}
