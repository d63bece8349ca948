// Stand-in for the missing rest of the control library: the key to action mappings of the day view.
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>The key to action mappings of the day view, loaded with the default keys on first use.</summary>
	public class UltraDayViewKeyActionMappings : KeyActionMappingsBase
	{
		/// <summary>Creates the collection.</summary>
		public UltraDayViewKeyActionMappings()
			: base( 20 )
		{
		}

		/// <summary>Loads the default keys: arrows move through time slots and columns, Enter and F2 edit, Escape cancels, Delete deletes.</summary>
		public override void LoadDefaultMappings()
		{
			const SpecialKeys all = SpecialKeys.Ctrl | SpecialKeys.Shift | SpecialKeys.Alt;
			UltraDayViewState editing = UltraDayViewState.AppointmentInEdit;
			UltraDayViewKeyActionMapping[] defaults = new UltraDayViewKeyActionMapping[] {
				new UltraDayViewKeyActionMapping( Keys.Down, UltraDayViewAction.NextTimeSlot, editing | UltraDayViewState.AppointmentsSelected, UltraDayViewState.None, SpecialKeys.Ctrl | SpecialKeys.Alt, SpecialKeys.None ),
				new UltraDayViewKeyActionMapping( Keys.Up, UltraDayViewAction.PreviousTimeSlot, editing | UltraDayViewState.AppointmentsSelected, UltraDayViewState.None, SpecialKeys.Ctrl | SpecialKeys.Alt, SpecialKeys.None ),
				new UltraDayViewKeyActionMapping( Keys.Down, UltraDayViewAction.NextTimeSlotForLastSelectedAppointment, editing, UltraDayViewState.AppointmentsSelected, all, SpecialKeys.None ),
				new UltraDayViewKeyActionMapping( Keys.Up, UltraDayViewAction.PreviousTimeSlotForFirstSelectedAppointment, editing, UltraDayViewState.AppointmentsSelected, all, SpecialKeys.None ),
				new UltraDayViewKeyActionMapping( Keys.Right, UltraDayViewAction.SameTimeSlotNextColumn, editing | UltraDayViewState.AppointmentsSelected, UltraDayViewState.None, SpecialKeys.Ctrl | SpecialKeys.Alt, SpecialKeys.None ),
				new UltraDayViewKeyActionMapping( Keys.Left, UltraDayViewAction.SameTimeSlotPreviousColumn, editing | UltraDayViewState.AppointmentsSelected, UltraDayViewState.None, SpecialKeys.Ctrl | SpecialKeys.Alt, SpecialKeys.None ),
				new UltraDayViewKeyActionMapping( Keys.Right, UltraDayViewAction.SameTimeSlotsNextDayForSelectedAppointments, editing, UltraDayViewState.AppointmentsSelected, all, SpecialKeys.None ),
				new UltraDayViewKeyActionMapping( Keys.Left, UltraDayViewAction.SameTimeSlotsPreviousDayForSelectedAppointments, editing, UltraDayViewState.AppointmentsSelected, all, SpecialKeys.None ),
				new UltraDayViewKeyActionMapping( Keys.Next, UltraDayViewAction.PageDown, editing, UltraDayViewState.None, all, SpecialKeys.None ),
				new UltraDayViewKeyActionMapping( Keys.Prior, UltraDayViewAction.PageUp, editing, UltraDayViewState.None, all, SpecialKeys.None ),
				new UltraDayViewKeyActionMapping( Keys.Home, UltraDayViewAction.FirstWorkingHourTimeSlot, editing, UltraDayViewState.None, SpecialKeys.Ctrl | SpecialKeys.Alt, SpecialKeys.None ),
				new UltraDayViewKeyActionMapping( Keys.End, UltraDayViewAction.LastWorkingHourTimeSlot, editing, UltraDayViewState.None, SpecialKeys.Ctrl | SpecialKeys.Alt, SpecialKeys.None ),
				new UltraDayViewKeyActionMapping( Keys.Return, UltraDayViewAction.CreateAppointmentAndEnterEditMode, editing | UltraDayViewState.AppointmentsSelected | UltraDayViewState.ActiveOwnerLocked, UltraDayViewState.TimeSlotSelected, all, SpecialKeys.None ),
				new UltraDayViewKeyActionMapping( Keys.F2, UltraDayViewAction.EnterEditMode, editing, UltraDayViewState.AppointmentsSelected, all, SpecialKeys.None ),
				new UltraDayViewKeyActionMapping( Keys.Return, UltraDayViewAction.EndCurrentEditSaveChanges, UltraDayViewState.None, editing, all, SpecialKeys.None ),
				new UltraDayViewKeyActionMapping( Keys.Escape, UltraDayViewAction.EndCurrentEditDiscardChanges, UltraDayViewState.None, editing, all, SpecialKeys.None ),
				new UltraDayViewKeyActionMapping( Keys.Delete, UltraDayViewAction.DeleteSelectedAppointments, editing, UltraDayViewState.AppointmentsSelected, all, SpecialKeys.None ),
			};
			foreach ( UltraDayViewKeyActionMapping mapping in defaults )
				base.Add( mapping );
		}
	}
}
