// Stand-in for the missing rest of the control library: the appearance resolution of a timeline view's parts (owner headers and rows, appointments, holidays, the selected range).
using System;
using System.Drawing;
using Infragistics.Win;
using Infragistics.Win.AppStyling;

namespace Infragistics.Win.UltraWinSchedule.Timeline
{
	/// <summary>
	/// The appearance resolution of a timeline view's parts: owner headers (the active owner's
	/// header appearance first), owner rows, appointments (their own appearance, selected ones in
	/// the highlight colour), holidays and the selected date and time range.
	/// </summary>
	internal class TimelineViewAppearanceManager : TimelineControlAppearanceManagerBase
	{
		private const int OwnerHeaderIndex = 2;
		private const int SelectedDateTimeRangeIndex = 4;
		private const int ActiveOwnerHeaderIndex = 6;

		private readonly UltraTimelineView control;

		/// <summary>Creates the appearance manager of a timeline view.</summary>
		internal TimelineViewAppearanceManager( UltraTimelineView control ) : base( control )
		{
			this.control = control;
		}

		private void MergeIndex( int index, ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			if ( this.control.GetHasAppearance( index ) )
				Merge( this.control.GetAppearance( index ), ref appearance, ref requestedProps );
		}

		/// <summary>An owner header: the active owner header appearance for the active owner, the owner header appearance, then header colours.</summary>
		internal void ResolveOwnerHeaderAppearance( Owner owner, ref AppearanceData appearance, ref AppearancePropFlags requestedProps, RoleState state, bool forMeasuring )
		{
			if ( ( state & RoleState.Selected ) != 0 )
				this.MergeIndex( ActiveOwnerHeaderIndex, ref appearance, ref requestedProps );
			this.MergeIndex( OwnerHeaderIndex, ref appearance, ref requestedProps );
			this.TimelineControl.MergeAppearance( TimelineAppearance.Main, ref appearance, ref requestedProps );
			FillHeader( ref appearance, ref requestedProps );
		}

		/// <summary>The activity area of an owner row: the control area colours.</summary>
		internal void ResolveOwnerActivityAreaAppearance( Owner owner, ref AppearanceData appearance, ref AppearancePropFlags requestedProps, RoleState state )
		{
			this.ResolveControlAppearanceHelper( ref appearance, ref requestedProps );
		}

		/// <summary>An appointment, for drawing a part of it.</summary>
		internal void ResolveAppointmentAppearance( Appointment appointment, RoleState state, ref AppearanceData appearance, ref AppearancePropFlags requestedProps, AppointmentAppearanceResolutionContext context )
		{
			this.ResolveAppointmentAppearance( appointment, state, ref appearance, ref requestedProps, false );
		}

		/// <summary>An appointment: selected ones in the highlight colour, then its own appearance, then window colours with a dark border.</summary>
		internal void ResolveAppointmentAppearance( Appointment appointment, RoleState state, ref AppearanceData appearance, ref AppearancePropFlags requestedProps, bool forMeasuring )
		{
			if ( ( state & RoleState.Edit ) != 0 )
			{
				Fill( ref appearance, ref requestedProps, AppearancePropFlags.BackColor, SystemColors.Window );
				Fill( ref appearance, ref requestedProps, AppearancePropFlags.ForeColor, SystemColors.WindowText );
			}
			FillSelected( state, ref appearance, ref requestedProps );
			if ( appointment != null && appointment.HasAppearance )
				Merge( appointment.Appearance, ref appearance, ref requestedProps );
			Fill( ref appearance, ref requestedProps, AppearancePropFlags.BackColor, SystemColors.Window );
			Fill( ref appearance, ref requestedProps, AppearancePropFlags.ForeColor, SystemColors.WindowText );
			Fill( ref appearance, ref requestedProps, AppearancePropFlags.BorderColor, SystemColors.ControlDarkDark );
			this.TimelineControl.MergeAppearance( TimelineAppearance.Main, ref appearance, ref requestedProps );
		}

		/// <summary>A holiday (or its name or dates): selected ones in the highlight colour, then its own appearance, then a light header look.</summary>
		internal void ResolveHolidayAppearance( Holiday holiday, RoleState state, HolidayAppearanceResolutionContext context, ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			FillSelected( state, ref appearance, ref requestedProps );
			if ( holiday != null && holiday.HasAppearance )
				Merge( holiday.Appearance, ref appearance, ref requestedProps );
			Fill( ref appearance, ref requestedProps, AppearancePropFlags.BackColor, SystemColors.Info );
			Fill( ref appearance, ref requestedProps, AppearancePropFlags.ForeColor, SystemColors.InfoText );
			Fill( ref appearance, ref requestedProps, AppearancePropFlags.BorderColor, SystemColors.ControlDark );
			this.TimelineControl.MergeAppearance( TimelineAppearance.Main, ref appearance, ref requestedProps );
		}

		/// <summary>The selected date and time range: the control's appearance for it, then the highlight colours.</summary>
		protected override void ResolveSelectedTimeSlotAppearance( RoleState state, ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			if ( ( state & RoleState.Selected ) != 0 )
				this.MergeIndex( SelectedDateTimeRangeIndex, ref appearance, ref requestedProps );
			base.ResolveSelectedTimeSlotAppearance( state, ref appearance, ref requestedProps );
		}
	}
}
