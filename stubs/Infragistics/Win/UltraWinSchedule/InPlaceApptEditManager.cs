// Stand-in for the missing rest of the control library: the in-place editing of an appointment's subject in the day view.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule.DayView;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// The in-place editing of an appointment's subject in the day view: it raises
	/// BeforeAppointmentEdited, puts the appointment element's editor into edit mode and ends it.
	/// </summary>
	internal class InPlaceApptEditManager
	{
		private UltraDayView dayView;
		private Appointment appointment;
		private DateTime appointmentDate;
		private bool editInProgress;
		private bool editIsPending;

		internal InPlaceApptEditManager( UltraDayView dayView )
		{
			this.dayView = dayView;
		}

		/// <summary>The appointment being edited.</summary>
		internal Appointment Appointment { get { return this.appointment; } }

		/// <summary>The date of the column the appointment is edited in.</summary>
		internal DateTime AppointmentDate { get { return this.appointmentDate; } }

		/// <summary>Whether an edit is under way.</summary>
		internal bool EditInProgress { get { return this.editInProgress; } }

		/// <summary>Whether an edit is about to start.</summary>
		internal bool EditIsPending { get { return this.editIsPending; } }

		/// <summary>Starts editing an appointment's subject unless a BeforeAppointmentEdited handler cancels.</summary>
		internal void StartEdit( Appointment appointment, DateTime date, bool selectAllText )
		{
			this.StartEdit( appointment, date, selectAllText, false, false );
		}

		/// <summary>Starts editing an appointment's subject unless a BeforeAppointmentEdited handler cancels.</summary>
		internal void StartEdit( Appointment appointment, DateTime date, bool selectAllText, bool isNewAppointment, bool clickToAdd )
		{
			if ( appointment == null || this.editInProgress )
				return;

			CancelableAppointmentEventArgs e = new CancelableAppointmentEventArgs( appointment );
			this.dayView.FireEvent( DayViewEventIds.BeforeAppointmentEdited, e );
			if ( e.Cancel )
				return;

			this.appointment = appointment;
			this.appointmentDate = date.Date;
			this.editIsPending = true;
			try
			{
				this.editInProgress = this.dayView.EnterEditMode( appointment, typeof( AppointmentUIElement ) );
			}
			finally
			{
				this.editIsPending = false;
			}
			if ( !this.editInProgress )
				this.appointment = null;
		}

		/// <summary>Ends the edit under way, keeping or dropping the changes.</summary>
		internal void EndCurrentEdit( bool saveChanges, bool force )
		{
			if ( !this.editInProgress )
				return;
			this.editInProgress = false;
			this.dayView.ExitEditMode( force, saveChanges );
			this.appointment = null;
		}

		/// <summary>Ends an edit under way when the day view goes away.</summary>
		internal void OnDispose()
		{
			this.EndCurrentEdit( false, true );
		}

		/// <summary>Keeps the editor's font no larger than the element being edited can show.</summary>
		internal static void EnsureFontFitsInEditor( ref AppearanceData appearance, UIElement elementBeingEdited )
		{
			if ( elementBeingEdited == null || elementBeingEdited.Rect.Height <= 0 )
				return;
			float maxSize = Math.Max( 1f, elementBeingEdited.Rect.Height * 0.75f - 2f );
			if ( appearance.FontData.SizeInPoints > maxSize )
				appearance.FontData.SizeInPoints = maxSize;
		}
	}
}
