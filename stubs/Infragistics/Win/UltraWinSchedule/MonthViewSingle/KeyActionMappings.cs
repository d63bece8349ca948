// Stand-in for the missing rest of the control library: the keys of the single-month view and the states in which its actions may run.
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule.MonthViewSingle
{
	/// <summary>The keys of the single-month view and the states in which its actions may run.</summary>
	public class KeyActionMappings : KeyActionMappingsBase
	{
		private const UltraMonthViewSingleState None = 0;
		private const UltraMonthViewSingleState Editing = UltraMonthViewSingleState.IsInEditMode;
		private const SpecialKeys AllKeys = SpecialKeys.Ctrl | SpecialKeys.Shift | SpecialKeys.Alt;

		/// <summary>Creates the mappings (the defaults are loaded on first use).</summary>
		public KeyActionMappings() : base(24)
		{
		}

		/// <summary>Loads the default keys: arrows move the active day, Home/End go to the ends of the week,
		/// Page Up/Down scroll, Tab walks the activities, F2/Enter/Escape edit, Delete removes, Enter opens or adds.</summary>
		public override void LoadDefaultMappings()
		{
			KeyActionMapping[] defaults = new KeyActionMapping[] {
				new KeyActionMapping(Keys.Left, UltraMonthViewSingleAction.PreviousDay, Editing, UltraMonthViewSingleState.HasActiveDay, AllKeys, SpecialKeys.None),
				new KeyActionMapping(Keys.Right, UltraMonthViewSingleAction.NextDay, Editing, UltraMonthViewSingleState.HasActiveDay, AllKeys, SpecialKeys.None),
				new KeyActionMapping(Keys.Up, UltraMonthViewSingleAction.SameDayOfWeekInPreviousWeek, Editing, UltraMonthViewSingleState.HasActiveDay, AllKeys, SpecialKeys.None),
				new KeyActionMapping(Keys.Down, UltraMonthViewSingleAction.SameDayOfWeekInNextWeek, Editing, UltraMonthViewSingleState.HasActiveDay, AllKeys, SpecialKeys.None),
				new KeyActionMapping(Keys.Home, UltraMonthViewSingleAction.FirstDayInWeek, Editing, UltraMonthViewSingleState.HasActiveDay, AllKeys, SpecialKeys.None),
				new KeyActionMapping(Keys.End, UltraMonthViewSingleAction.LastDayInWeek, Editing, UltraMonthViewSingleState.HasActiveDay, AllKeys, SpecialKeys.None),
				new KeyActionMapping(Keys.Prior, UltraMonthViewSingleAction.ScrollUpByLargeChange, Editing, None, AllKeys, SpecialKeys.None),
				new KeyActionMapping(Keys.Next, UltraMonthViewSingleAction.ScrollDownByLargeChange, Editing, None, AllKeys, SpecialKeys.None),
				new KeyActionMapping(Keys.Tab, UltraMonthViewSingleAction.NextActivityByTab, Editing, None, AllKeys, SpecialKeys.None),
				new KeyActionMapping(Keys.Tab, UltraMonthViewSingleAction.PreviousActivityByTab, Editing, None, SpecialKeys.Ctrl | SpecialKeys.Alt, SpecialKeys.Shift),
				new KeyActionMapping(Keys.Space, UltraMonthViewSingleAction.ToggleDaySelection, Editing, UltraMonthViewSingleState.IsPivotItemADay, SpecialKeys.Shift | SpecialKeys.Alt, SpecialKeys.Ctrl),
				new KeyActionMapping(Keys.F2, UltraMonthViewSingleAction.EnterEditMode, Editing | UltraMonthViewSingleState.IsAppointmentLocked, UltraMonthViewSingleState.HasSelectedActivities, AllKeys, SpecialKeys.None),
				new KeyActionMapping(Keys.Return, UltraMonthViewSingleAction.ExitEditModeAndSaveChanges, None, Editing, AllKeys, SpecialKeys.None),
				new KeyActionMapping(Keys.F2, UltraMonthViewSingleAction.ExitEditModeAndSaveChanges, None, Editing, AllKeys, SpecialKeys.None),
				new KeyActionMapping(Keys.Escape, UltraMonthViewSingleAction.ExitEditModeAndCancelChanges, None, Editing, AllKeys, SpecialKeys.None),
				new KeyActionMapping(Keys.Delete, UltraMonthViewSingleAction.RemoveSelectedActivities, Editing | UltraMonthViewSingleState.IsAppointmentLocked, UltraMonthViewSingleState.HasSelectedActivities, AllKeys, SpecialKeys.None),
				new KeyActionMapping(Keys.Return, UltraMonthViewSingleAction.DisplayAppointmentDialog, Editing, UltraMonthViewSingleState.HasSelectedActivities | UltraMonthViewSingleState.AutoAppointmentDialog, AllKeys, SpecialKeys.None),
				new KeyActionMapping(Keys.Return, UltraMonthViewSingleAction.AddNewAppointment, Editing, UltraMonthViewSingleState.HasNoSelectedActivities | UltraMonthViewSingleState.HasActiveDay, AllKeys, SpecialKeys.None),
			};
			foreach (KeyActionMapping mapping in defaults)
				base.Add(mapping);
		}

		/// <summary>The states in which each action may run: the navigation and scrolling actions not while editing,
		/// the edit-ending actions only while editing, removing and editing only with a selection.</summary>
		protected override ActionStateMappingsCollection CreateActionStateMappingsCollection()
		{
			return new ActionStateMappingsCollection(new ActionStateMapping[] {
				new ActionStateMapping(UltraMonthViewSingleAction.PreviousDay, (long)Editing, (long)UltraMonthViewSingleState.HasActiveDay),
				new ActionStateMapping(UltraMonthViewSingleAction.NextDay, (long)Editing, (long)UltraMonthViewSingleState.HasActiveDay),
				new ActionStateMapping(UltraMonthViewSingleAction.SameDayOfWeekInPreviousWeek, (long)Editing, (long)UltraMonthViewSingleState.HasActiveDay),
				new ActionStateMapping(UltraMonthViewSingleAction.SameDayOfWeekInNextWeek, (long)Editing, (long)UltraMonthViewSingleState.HasActiveDay),
				new ActionStateMapping(UltraMonthViewSingleAction.FirstDayInWeek, (long)Editing, (long)UltraMonthViewSingleState.HasActiveDay),
				new ActionStateMapping(UltraMonthViewSingleAction.LastDayInWeek, (long)Editing, (long)UltraMonthViewSingleState.HasActiveDay),
				new ActionStateMapping(UltraMonthViewSingleAction.ScrollUpByLargeChange, (long)Editing, 0),
				new ActionStateMapping(UltraMonthViewSingleAction.ScrollDownByLargeChange, (long)Editing, 0),
				new ActionStateMapping(UltraMonthViewSingleAction.EnterEditMode, (long)(Editing | UltraMonthViewSingleState.IsAppointmentLocked), (long)UltraMonthViewSingleState.HasSelectedActivities),
				new ActionStateMapping(UltraMonthViewSingleAction.ExitEditModeAndSaveChanges, 0, (long)Editing),
				new ActionStateMapping(UltraMonthViewSingleAction.ExitEditModeAndCancelChanges, 0, (long)Editing),
				new ActionStateMapping(UltraMonthViewSingleAction.RemoveSelectedActivities, (long)(Editing | UltraMonthViewSingleState.IsAppointmentLocked), (long)UltraMonthViewSingleState.HasSelectedActivities),
			});
		}
	}
}
