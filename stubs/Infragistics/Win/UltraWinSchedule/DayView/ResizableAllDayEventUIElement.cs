// Stand-in for the missing rest of the control library: base of the all-day events of the day view, which can be resized sideways.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule;

namespace Infragistics.Win.UltraWinSchedule.DayView
{
	/// <summary>Base of the all-day events of the day view: they can be resized sideways across days.</summary>
	public abstract class ResizableAllDayEventUIElement : AdjustableUIElement
	{
		private object allDayEvent;

		/// <summary>Creates the element of an all-day event (appointment or holiday).</summary>
		protected ResizableAllDayEventUIElement( UIElement parent, object allDayEvent ) : base( parent, true, false )
		{
			this.allDayEvent = allDayEvent;
		}

		/// <summary>Sets the appointment or holiday shown.</summary>
		protected void Initialize( object allDayEvent )
		{
			this.allDayEvent = allDayEvent;
			this.PrimaryContext = allDayEvent;
		}

		/// <summary>The appointment or holiday.</summary>
		internal object AllDayEvent
		{
			get { return this.allDayEvent; }
			set { this.allDayEvent = value; }
		}

		/// <summary>The day view.</summary>
		internal UltraDayView DayView
		{
			get { return this.Control as UltraDayView; }
		}

		/// <summary>The appointment shown, or null for a holiday.</summary>
		internal Appointment Appointment
		{
			get { return this.allDayEvent as Appointment; }
		}

		/// <summary>The appointment, as the item the selection strategy selects and drags.</summary>
		public override ISelectableItem SelectableItem
		{
			get { return this.allDayEvent as ISelectableItem; }
		}
	}
}
