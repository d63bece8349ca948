// Stand-in for the missing rest of the control library: the keys of the week view and the states in which its actions may run.
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule.WeekView
{
	/// <summary>The keys of the week view and the states in which its actions may run.</summary>
	public class KeyActionMappings : KeyActionMappingsBase
	{
		private const UltraWeekViewState None = 0;
		private const UltraWeekViewState Editing = UltraWeekViewState.InEditMode;
		private const SpecialKeys AllKeys = SpecialKeys.Ctrl | SpecialKeys.Shift | SpecialKeys.Alt;

		/// <summary>Creates the mappings (the defaults are loaded on first use).</summary>
		public KeyActionMappings() : base(20)
		{
		}

		/// <summary>Loads the default keys: Up/Down move to the next / previous day, Left/Right to the other column,
		/// Home/End to the ends of the week, Page Up/Down scroll, Tab walks the activities, F2/Enter/Escape edit,
		/// Delete removes, Enter opens or adds.</summary>
		public override void LoadDefaultMappings()
		{
			KeyActionMapping[] defaults = new KeyActionMapping[] {
				new KeyActionMapping(Keys.Down, UltraWeekViewAction.NextDay, Editing, UltraWeekViewState.HasActiveDay, AllKeys, SpecialKeys.None),
				new KeyActionMapping(Keys.Up, UltraWeekViewAction.PreviousDay, Editing, UltraWeekViewState.HasActiveDay, AllKeys, SpecialKeys.None),
				new KeyActionMapping(Keys.Left, UltraWeekViewAction.DayToTheLeft, Editing, UltraWeekViewState.HasActiveDay, AllKeys, SpecialKeys.None),
				new KeyActionMapping(Keys.Right, UltraWeekViewAction.DayToTheRight, Editing, UltraWeekViewState.HasActiveDay, AllKeys, SpecialKeys.None),
				new KeyActionMapping(Keys.Home, UltraWeekViewAction.FirstDayInWeek, Editing, UltraWeekViewState.HasActiveDay, AllKeys, SpecialKeys.None),
				new KeyActionMapping(Keys.End, UltraWeekViewAction.LastDayInWeek, Editing, UltraWeekViewState.HasActiveDay, AllKeys, SpecialKeys.None),
				new KeyActionMapping(Keys.Prior, UltraWeekViewAction.ScrollUpByLargeChange, Editing, None, AllKeys, SpecialKeys.None),
				new KeyActionMapping(Keys.Next, UltraWeekViewAction.ScrollDownByLargeChange, Editing, None, AllKeys, SpecialKeys.None),
				new KeyActionMapping(Keys.Tab, UltraWeekViewAction.NextActivityByTab, Editing, None, AllKeys, SpecialKeys.None),
				new KeyActionMapping(Keys.Tab, UltraWeekViewAction.PreviousActivityByTab, Editing, None, SpecialKeys.Ctrl | SpecialKeys.Alt, SpecialKeys.Shift),
				new KeyActionMapping(Keys.Space, UltraWeekViewAction.ToggleDaySelection, Editing, UltraWeekViewState.PivotIsDay, SpecialKeys.Shift | SpecialKeys.Alt, SpecialKeys.Ctrl),
				new KeyActionMapping(Keys.F2, UltraWeekViewAction.EnterEditMode, Editing | UltraWeekViewState.PivotIsLocked, UltraWeekViewState.PivotIsActivity, AllKeys, SpecialKeys.None),
				new KeyActionMapping(Keys.Return, UltraWeekViewAction.ExitEditModeAndSaveChanges, None, Editing, AllKeys, SpecialKeys.None),
				new KeyActionMapping(Keys.Escape, UltraWeekViewAction.ExitEditModeAndCancelChanges, None, Editing, AllKeys, SpecialKeys.None),
				new KeyActionMapping(Keys.Delete, UltraWeekViewAction.RemoveSelectedActivities, Editing | UltraWeekViewState.HasNoActivitiesSelected, None, AllKeys, SpecialKeys.None),
				new KeyActionMapping(Keys.Return, UltraWeekViewAction.DisplayAppointmentDialog, Editing | UltraWeekViewState.HasNoActivitiesSelected, UltraWeekViewState.HasAppointmentsSelected | UltraWeekViewState.AutoAppointmentDialog, AllKeys, SpecialKeys.None),
				new KeyActionMapping(Keys.Return, UltraWeekViewAction.AddNewAppointment, Editing, UltraWeekViewState.HasNoActivitiesSelected | UltraWeekViewState.HasActiveDay, AllKeys, SpecialKeys.None),
			};
			foreach (KeyActionMapping mapping in defaults)
				base.Add(mapping);
		}

		/// <summary>The states in which each action may run: navigation and scrolling not while editing, the
		/// edit-ending actions only while editing, removing only with a selection.</summary>
		protected override ActionStateMappingsCollection CreateActionStateMappingsCollection()
		{
			return new ActionStateMappingsCollection(new ActionStateMapping[] {
				new ActionStateMapping(UltraWeekViewAction.NextDay, (long)Editing, (long)UltraWeekViewState.HasActiveDay),
				new ActionStateMapping(UltraWeekViewAction.PreviousDay, (long)Editing, (long)UltraWeekViewState.HasActiveDay),
				new ActionStateMapping(UltraWeekViewAction.DayToTheLeft, (long)Editing, (long)UltraWeekViewState.HasActiveDay),
				new ActionStateMapping(UltraWeekViewAction.DayToTheRight, (long)Editing, (long)UltraWeekViewState.HasActiveDay),
				new ActionStateMapping(UltraWeekViewAction.FirstDayInWeek, (long)Editing, (long)UltraWeekViewState.HasActiveDay),
				new ActionStateMapping(UltraWeekViewAction.LastDayInWeek, (long)Editing, (long)UltraWeekViewState.HasActiveDay),
				new ActionStateMapping(UltraWeekViewAction.ScrollUpByLargeChange, (long)Editing, 0),
				new ActionStateMapping(UltraWeekViewAction.ScrollDownByLargeChange, (long)Editing, 0),
				new ActionStateMapping(UltraWeekViewAction.EnterEditMode, (long)(Editing | UltraWeekViewState.PivotIsLocked), (long)UltraWeekViewState.PivotIsActivity),
				new ActionStateMapping(UltraWeekViewAction.ExitEditModeAndSaveChanges, 0, (long)Editing),
				new ActionStateMapping(UltraWeekViewAction.ExitEditModeAndCancelChanges, 0, (long)Editing),
				new ActionStateMapping(UltraWeekViewAction.RemoveSelectedActivities, (long)(Editing | UltraWeekViewState.HasNoActivitiesSelected), 0),
			});
		}
	}
}
