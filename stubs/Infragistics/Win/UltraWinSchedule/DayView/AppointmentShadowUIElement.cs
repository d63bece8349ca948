// Stand-in for the missing rest of the control library: the shadow drawn beside an appointment in the day view.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule;

namespace Infragistics.Win.UltraWinSchedule.DayView
{
	/// <summary>The shadow drawn along an appointment's right or bottom edge in the day view.</summary>
	public class AppointmentShadowUIElement : UIElement
	{
		private Appointment appointment;
		private UIElementShadowPosition position;

		/// <summary>Creates the shadow of an appointment.</summary>
		public AppointmentShadowUIElement( UIElement parent, Appointment appointment, UIElementShadowPosition position ) : base( parent )
		{
			this.Initialize( appointment, position );
		}

		/// <summary>Sets the appointment and the edge.</summary>
		internal void Initialize( Appointment appointment, UIElementShadowPosition position )
		{
			this.appointment = appointment;
			this.position = position;
			this.PrimaryContext = appointment;
		}

		/// <summary>The rectangle of the shadow of an appointment element along an edge (3 pixels wide, offset by 3).</summary>
		internal static Rectangle GetRect( UIElement appointmentElement, UIElementShadowPosition position )
		{
			const int size = 3;
			Rectangle r = appointmentElement.Rect;
			switch ( position )
			{
				case UIElementShadowPosition.RightEdge:
					return new Rectangle( r.Right, r.Top + size, size, Math.Max( 0, r.Height - size ) );
				case UIElementShadowPosition.BottomEdge:
					return new Rectangle( r.Left + size, r.Bottom, Math.Max( 0, r.Width - size ), size );
				default:
					return new Rectangle( r.Right, r.Bottom, size, size );
			}
		}

		/// <summary>Fills the element grey.</summary>
		protected override void DrawBackColor( ref UIElementDrawParams drawParams )
		{
			using ( Brush brush = new SolidBrush( SystemColors.ControlDark ) )
				drawParams.Graphics.FillRectangle( brush, this.Rect );
		}
	}
}
