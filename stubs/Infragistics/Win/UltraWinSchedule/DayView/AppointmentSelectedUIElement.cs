// Stand-in for the missing rest of the control library: the frame drawn around a selected appointment in the day view.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule;

namespace Infragistics.Win.UltraWinSchedule.DayView
{
	/// <summary>The frame drawn around a selected appointment in the day view.</summary>
	public class AppointmentSelectedUIElement : UIElement
	{
		private Appointment appointment;

		/// <summary>Creates the frame of an appointment.</summary>
		public AppointmentSelectedUIElement( UIElement parent, Appointment appointment ) : base( parent )
		{
			this.appointment = appointment;
			this.PrimaryContext = appointment;
		}

		/// <summary>The appointment.</summary>
		internal Appointment Appointment
		{
			get { return this.appointment; }
			set { this.appointment = value; this.PrimaryContext = value; }
		}

		/// <summary>The appointment, so a press on the frame selects and drags it.</summary>
		public override ISelectableItem SelectableItem
		{
			get { return this.appointment; }
		}

		/// <summary>Draws a thick frame.</summary>
		protected override void DrawForeground( ref UIElementDrawParams drawParams )
		{
			Rectangle rect = this.Rect;
			rect.Width -= 1;
			rect.Height -= 1;
			using ( Pen pen = new Pen( SystemColors.Highlight, 2 ) )
				drawParams.Graphics.DrawRectangle( pen, rect );
		}
	}
}
