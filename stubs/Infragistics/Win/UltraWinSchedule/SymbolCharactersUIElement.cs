// Stand-in for the missing rest of the control library: the symbols (reminder bell, recurrence arrows) shown in an appointment.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>The symbols shown in an appointment: a bell when it has a reminder and arrows when it recurs.</summary>
	public class SymbolCharactersUIElement : UIElement
	{
		private Appointment appointment;

		/// <summary>Creates the element for an appointment.</summary>
		public SymbolCharactersUIElement( UIElement parent, Appointment appointment ) : base( parent )
		{
			this.Initialize( appointment, null );
		}

		/// <summary>Sets the appointment.</summary>
		internal void Initialize( Appointment appointment, object context )
		{
			this.appointment = appointment;
			this.PrimaryContext = appointment;
		}

		private string Symbols
		{
			get
			{
				if ( this.appointment == null )
					return string.Empty;
				string text = string.Empty;
				if ( this.appointment.Reminder != null && this.appointment.Reminder.Enabled )
					text += "\u266A";
				if ( this.appointment.IsRecurringAppointmentRoot || this.appointment.IsOccurrence )
					text += "\u21BB";
				return text;
			}
		}

		/// <summary>The size the symbols need.</summary>
		internal Size GetSize()
		{
			string text = this.Symbols;
			if ( text.Length == 0 )
				return Size.Empty;
			Control control = this.Control;
			return TextRenderer.MeasureText( text, control != null ? control.Font : Control.DefaultFont );
		}

		/// <summary>Draws the symbols.</summary>
		protected override void DrawForeground( ref UIElementDrawParams drawParams )
		{
			string text = this.Symbols;
			if ( text.Length == 0 )
				return;
			Control control = this.Control;
			TextRenderer.DrawText( drawParams.Graphics, text, control != null ? control.Font : Control.DefaultFont, this.Rect, drawParams.AppearanceData.ForeColor.IsEmpty ? Color.Black : drawParams.AppearanceData.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.NoPadding );
		}
	}
}
