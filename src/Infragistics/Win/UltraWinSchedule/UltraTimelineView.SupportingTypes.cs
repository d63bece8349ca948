using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Shared;
using Infragistics.Win.UIActionNotification;
using Infragistics.Win.UltraWinSchedule.TimelineView;

namespace Infragistics.Win.UltraWinSchedule
{
	public partial class UltraTimelineView
	{
		internal partial class _TabNavigationCache
		{
			#region Populate

			/// <summary>
			/// Fills the list with the visible activities in tab-navigation order. The list is
			/// appended to, not cleared.
			/// </summary>
			private void Populate(List<ActivityBase> activities)
			{
				bool separate = control.OwnerGroupingStyleResolved == TimelineViewOwnerGroupingStyle.Separate;

				DateTime visibleStart, visibleEnd;
				control.ScrollManager.GetVisibleDateTimeRange(out visibleStart, out visibleEnd);

				// In Separate grouping, only the owners currently in view are walked. Otherwise
				// one pass covers the single shared activity area.
				int ownerCount = separate ? control.OwnersInView : 1;
				List<Owner> owners = new List<Owner>(ownerCount);

				if (separate)
				{
					VisibleOwnersCollection visibleOwners = control.VisibleOwners;
					// The vertical scroll value is used as the index of the first visible owner.
					// VScrollValue + OwnersInView must not exceed the VisibleOwners count, or the
					// indexer below is out of range.
					int firstIndex = control.ScrollManager.VScrollValue;

					for (int i = firstIndex; i < firstIndex + ownerCount; i++)
						owners.Add(visibleOwners[i]);
				}
				else
				{
					// A null owner stands for the shared area. The same null is used both to find
					// the area element and to gather activities, so every owner's activities fall
					// into one list.
					owners.Add(null);
				}

				UIElement controlElement = control.UIElement;

				foreach (Owner owner in owners)
				{
					ActivityAreaUIElement areaElement = controlElement.GetDescendant(typeof(ActivityAreaUIElement), owner) as ActivityAreaUIElement;

					// An owner whose activity area element is not found contributes no activities,
					// and the remaining owners are still processed.
					if (areaElement == null)
						continue;

					List<ActivityBase> ownerActivities = new List<ActivityBase>();
					// Only activities intersecting the visible date range are gathered. They are
					// filtered by the control's appointment and holiday visibility and its minimum
					// activity duration.
					ActivityPositioningCalculator.GetActivities(control, owner, visibleStart, visibleEnd, control.AppointmentVisibilityResolved, control.HolidayVisibility, control.MinimumActivityDurationResolved, ref ownerActivities);

					int rowCount = 0;
					int firstOutValue, secondOutValue;
					bool truncated = false;
					Dictionary<ActivityBase, ActivityPositioningCalculator.ActivityPositioningHelper> helpers = new Dictionary<ActivityBase, ActivityPositioningCalculator.ActivityPositioningHelper>(ownerActivities.Count);

					// The layout is calculated against the area's interior rectangle, so the
					// rectangles and row indexes here match what is displayed.
					ActivityPositioningCalculator.CalculateLayout(control, ownerActivities, areaElement.RectInsideBorders, ref rowCount, true, out truncated, out helpers, out firstOutValue, out secondOutValue);

					List<ActivityPositionDescriptor> descriptors = new List<ActivityPositionDescriptor>(helpers.Count);

					foreach (KeyValuePair<ActivityBase, ActivityPositioningCalculator.ActivityPositioningHelper> pair in helpers)
					{
						ActivityPositioningCalculator.ActivityPositioningHelper helper = pair.Value;

						// When excludeSmall is set, activities drawn narrower than 20 pixels are
						// left out of the tab order. At exactly 20 pixels an activity is kept.
						if (!excludeSmall || helper.Rect.Width >= 20)
							descriptors.Add(new ActivityPositionDescriptor(pair.Key, helper.Rect.Left, helper.RowIndex));
					}

					// The helpers dictionary yields entries in no defined order, so the
					// descriptors are sorted to fix the tab order. List.Sort is not stable, so the
					// relative order of activities with the same row and left edge is not
					// guaranteed.
					descriptors.Sort(new ActivityPositionComparer());

					// Activities are appended owner by owner in visible order, so tabbing finishes
					// one owner's row-sorted activities before moving to the next owner.
					foreach (ActivityPositionDescriptor descriptor in descriptors)
						activities.Add(descriptor.Activity);
				}
			}

			#endregion // Populate

			#region ActivityPositionDescriptor

			/// <summary>
			/// Pairs an activity with its laid-out position so activities can be ordered for tab
			/// navigation.
			/// </summary>
			internal struct ActivityPositionDescriptor : IComparable<ActivityPositionDescriptor>
			{
				public ActivityBase Activity;
				public Point Position;

				public ActivityPositionDescriptor(ActivityBase activity, int left, int rowIndex)
				{
					this.Activity = activity;
					// X holds the activity's left edge in pixels, but Y holds its row index, not a
					// pixel coordinate. Comparisons therefore order by row number first.
					this.Position = new Point(left, rowIndex);
				}

				int IComparable<ActivityPositionDescriptor>.CompareTo(ActivityPositionDescriptor that)
				{
					// Ordering is by row, then by left edge, which gives reading order for tab
					// navigation. For example, (row 0, left 300) sorts before (row 1, left 10).
					// Equal row and left compare as 0.
					if (this.Position.Y < that.Position.Y)
						return -1;

					if (this.Position.Y > that.Position.Y)
						return 1;

					if (this.Position.X < that.Position.X)
						return -1;

					if (this.Position.X > that.Position.X)
						return 1;

					return 0;
				}
			}

			#endregion // ActivityPositionDescriptor

			#region ActivityPositionComparer

			internal class ActivityPositionComparer : IComparer<ActivityPositionDescriptor>
			{
				/// <summary>
				/// This forwards to the explicitly implemented CompareTo, which is reachable only
				/// through the interface cast. The sort therefore uses the row-then-left rule.
				/// </summary>
				int IComparer<ActivityPositionDescriptor>.Compare(ActivityPositionDescriptor x, ActivityPositionDescriptor y)
				{
					return ((IComparable<ActivityPositionDescriptor>)x).CompareTo(y);
				}
			}

			#endregion // ActivityPositionComparer

			#region ActivityList

			/// <summary>
			/// A list of activities whose lookup treats equivalent appointments as the same entry.
			/// </summary>
			internal class ActivityList : List<ActivityBase>
			{
				/// <summary>
				/// Appointments are matched with IsSameAppointment instead of by reference, so a
				/// different instance representing the same appointment is still found. Returns -1
				/// when nothing matches.
				/// </summary>
				public int IndexOfActivity(ActivityBase activity)
				{
					Appointment appointment = activity as Appointment;

					// Non-appointment activities, and a null activity, use the default List
					// lookup.
					if (appointment == null)
						return base.IndexOf(activity);

					for (int i = 0, count = this.Count; i < count; i++)
					{
						// Entries that are not appointments are skipped when searching for an
						// appointment.
						Appointment current = this[i] as Appointment;

						if (current != null && current.IsSameAppointment(appointment))
							return i;
					}

					return -1;
				}
			}

			#endregion // ActivityList
		}
	}

	#region DateTimeRange

	/// <summary>
	/// Represents a range of date and time values.
	/// </summary>
	public class DateTimeRange : SubObjectBase
	{
		/// <summary>
		/// The default separator placed between the start and end of the range when it is formatted.
		/// </summary>
		public const string Separator = " - ";

		private DateTime startDateTime = DateTime.MinValue;
		private DateTime endDateTime = DateTime.MinValue;

		/// <summary>
		/// Initializes a new <see cref="DateTimeRange"/>.
		/// </summary>
		/// <param name="startDateTime">The start of the range.</param>
		/// <param name="endDateTime">The end of the range.</param>
		public DateTimeRange(DateTime startDateTime, DateTime endDateTime)
		{
			this.Modify(startDateTime, endDateTime, false);
		}

		/// <summary>
		/// Returns the length of the range (read-only).
		/// </summary>
		public TimeSpan Range
		{
			// This is never negative, because Modify always stores the earlier value as the start.
			get { return this.EndDateTime.Subtract(this.StartDateTime); }
		}

		/// <summary>
		/// Returns the start of the range (read-only).
		/// </summary>
		public DateTime StartDateTime
		{
			get { return this.startDateTime; }
		}

		/// <summary>
		/// Returns the end of the range (read-only).
		/// </summary>
		public DateTime EndDateTime
		{
			get { return this.endDateTime; }
		}

		/// <summary>
		/// Determines if the specified date and time lies within the range.
		/// </summary>
		public bool Contains(DateTime dateTime)
		{
			// A single instant is tested as a zero-length range. Both ends are inclusive, so the
			// range's own start and end count as contained.
			return this.Contains(dateTime, dateTime);
		}

		/// <summary>
		/// Determines if the specified start and end lie within the range.
		/// </summary>
		public bool Contains(DateTime start, DateTime end)
		{
			// Both bounds are inclusive, and the arguments are compared as given without
			// reordering.
			return this.startDateTime <= start && this.endDateTime >= end;
		}

		/// <summary>
		/// Determines if the specified range lies within this range.
		/// </summary>
		public bool Contains(DateTimeRange range)
		{
			// Null is rejected here.
			if (range == null)
				throw new ArgumentNullException("range");

			return this.Contains(range.StartDateTime, range.EndDateTime);
		}

		/// <summary>
		/// Determines if the specified range intersects with this range.
		/// </summary>
		public bool IntersectsWith(DateTimeRange range)
		{
			return this.IntersectsWith(range.StartDateTime, range.EndDateTime);
		}

		/// <summary>
		/// Determines if the specified start and end intersect with this range.
		/// </summary>
		public bool IntersectsWith(DateTime start, DateTime end)
		{
			// This uses the calendar's shared intersection rule so it matches how the rest of the
			// schedule decides overlap.
			return UltraCalendarInfo.DoDateRangesIntersect(this.StartDateTime, this.EndDateTime, start, end);
		}

		/// <summary>
		/// Returns the range as a string.
		/// </summary>
		public override string ToString()
		{
			return this.ToString(Separator);
		}

		/// <summary>
		/// Returns the range as a string, using the specified separator.
		/// </summary>
		public string ToString(string separator)
		{
			return this.ToString(separator, true);
		}

		/// <summary>
		/// Returns the range as a string, optionally rounding up an end time that has seconds.
		/// </summary>
		public string ToString(bool adjustEndDateTime)
		{
			return this.ToString(Separator, adjustEndDateTime);
		}

		/// <summary>
		/// Returns the range as a string, using the specified separator and optionally rounding up an end time that has seconds.
		/// </summary>
		public string ToString(string separator, bool adjustEndDateTime)
		{
			return Format(this.startDateTime, this.endDateTime, separator, adjustEndDateTime);
		}

		/// <summary>
		/// Formats the specified start and end using the current culture's short date and time patterns.
		/// </summary>
		public static string Format(DateTime start, DateTime end, string separator, bool adjustEndDateTime)
		{
			string datePattern = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
			string timePattern = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern;

			// The time pattern is stripped of its seconds specifiers in two passes. For example,
			// "h:mm:ss tt" becomes "h:mms tt" after removing ":s", and then "h:mm tt" after
			// removing "s".
			timePattern = timePattern.Replace(":s", string.Empty);
			timePattern = timePattern.Replace("s", string.Empty);

			string dateFormat = string.Format("{0} {1}", datePattern, timePattern);

			return Format(start, end, dateFormat, separator, adjustEndDateTime);
		}

		/// <summary>
		/// Formats the specified start and end using the specified format.
		/// </summary>
		public static string Format(DateTime start, DateTime end, string dateFormat, string separator, bool adjustEndDateTime)
		{
			DateTime adjustedEnd = end;

			// Only an end with a nonzero Second is adjusted. Milliseconds alone leave Second at
			// zero, so 10:29:00.500 is formatted unchanged.
			if (adjustEndDateTime && adjustedEnd.Second > 0)
			{
				// The seconds are dropped and then one minute is added. With that, 10:29:30
				// displays as 10:30 rather than 10:29, so a seconds-free format never shows an end
				// earlier than the real one.
				adjustedEnd = UltraCalendarInfo.RemoveSeconds(adjustedEnd);
				adjustedEnd = adjustedEnd.AddMinutes(1d);
			}

			// Start and end use the same format. Only the end may have been adjusted.
			return string.Format("{0}{1}{2}", start.ToString(dateFormat), separator, adjustedEnd.ToString(dateFormat));
		}

		internal void Modify(DateTime start, DateTime end, bool notify)
		{
			// Reversed input is reordered rather than rejected, so StartDateTime is never later
			// than EndDateTime. For example, (17:00, 15:00) is stored as 15:00 to 17:00. Equal
			// values give a zero-length range.
			this.startDateTime = start <= end ? start : end;
			this.endDateTime = end >= start ? end : start;

			// The constructor passes false, so building a range never raises a property change.
			// Only internal callers that pass true notify listeners of
			// TimelineViewPropertyIds.DateTimeRange.
			if (notify)
				base.NotifyPropChange(TimelineViewPropertyIds.DateTimeRange);
		}
	}

	#endregion // DateTimeRange

	#region TimelineViewEventManager

	/// <summary>
	/// Manages the enabling, disabling and firing of the events of an <see cref="UltraTimelineView"/>.
	/// </summary>
	public class TimelineViewEventManager : EventManagerBase
	{
		private UltraTimelineView control;
		private static int[] beforeEventIndexes;
		private static int[] afterEventIndexes;

		/// <summary>
		/// Creates a new instance of the TimelineViewEventManager class.
		/// </summary>
		/// <param name="control">The associated control.</param>
		public TimelineViewEventManager(UltraTimelineView control)
			: base(Enum.GetValues(typeof(TimelineViewEventIds)).Length)
		{
			this.control = control;
		}

		/// <summary>
		/// Returns the associated <see cref="UltraTimelineView"/> control (read-only).
		/// </summary>
		[Browsable(false)]
		public UltraTimelineView TimelineView
		{
			get { return this.control; }
		}

		#region Enabling/Disabling Events
		/// <summary>
		/// Determines if an event is in the process of being fired.
		/// </summary>
		/// <param name="eventId">Specifies the event of interest.</param>
		public bool InProgress( TimelineViewEventIds eventId )
		{
			return base.InProgress( (int)eventId );
		}

		/// <summary>
		/// Determines if an event is enabled or not.
		/// </summary>
		/// <param name="eventId">Specifies the event of interest.</param>
		public bool IsEnabled( TimelineViewEventIds eventId )
		{
			return base.IsEnabled( (int)eventId );
		}

		/// <summary>
		/// Enables or disables an event.
		/// </summary>
		/// <param name="eventId">Specifies the event of interest.</param>
		/// <param name="enabled">Specifies the new state of the event.</param>
		public void SetEnabled( TimelineViewEventIds eventId, bool enabled )
		{
			base.SetEnabled( (int)eventId, enabled );
		}

		/// <summary>
		/// Determines if all events in a given group are enabled or not.
		/// </summary>
		/// <param name="group">Specifies a group of events.</param>
		public bool IsEnabled( TimelineViewEventGroups group )
		{
			switch ( group )
			{
				case TimelineViewEventGroups.AllEvents:
					// The AllEvents group reflects the base's global switch rather than checking
					// each event.
					return base.AllEventsEnabled;

				case TimelineViewEventGroups.BeforeEvents:
					return this.IsEnabled( BeforeEventIndexes );

				case TimelineViewEventGroups.AfterEvents:
					return this.IsEnabled( AfterEventIndexes );


				// An unrecognised group reports false.
				default:
					return false;
			}
		}

		/// <summary>
		/// Enables or disables all events in a given group.
		/// </summary>
		/// <param name="group">Specifies a group of events.</param>
		/// <param name="enabled">Specifies the new state of the group.</param>
		public void SetEnabled( TimelineViewEventGroups group, bool enabled )
		{
			// An unrecognised group leaves every event unchanged.
			switch ( group )
			{
				case TimelineViewEventGroups.AllEvents:
					base.AllEventsEnabled = enabled;
					break;

				case TimelineViewEventGroups.BeforeEvents:
					base.SetEnabled(this.BeforeEventIndexes, enabled);
					break;

				case TimelineViewEventGroups.AfterEvents:
					base.SetEnabled(this.AfterEventIndexes, enabled);
					break;
			}
		}

		/// <summary>
		/// This array is created on first use and shared by every manager. It holds the int values
		/// of the event ids that make up the after group.
		/// </summary>
		protected int[] AfterEventIndexes
		{
			get
			{
				if (TimelineViewEventManager.afterEventIndexes == null)
					TimelineViewEventManager.afterEventIndexes =
						new int[] { 1, 7, 8, 15, 17, 19, 20 };

				return TimelineViewEventManager.afterEventIndexes;
			}
		}

		/// <summary>
		/// This array is created on first use and shared by every manager. It holds the int values
		/// of the event ids that make up the before group.
		/// </summary>
		protected int[] BeforeEventIndexes
		{
			get
			{
				if (TimelineViewEventManager.beforeEventIndexes == null)
					TimelineViewEventManager.beforeEventIndexes =
						new int[] { 0, 2, 3, 4, 6, 9, 11, 10, 12, 14, 16, 18 };

				return TimelineViewEventManager.beforeEventIndexes;
			}
		}
		#endregion //Enabling/Disabling Events

		/// <summary>
		/// The in-progress count is kept per event id and reported by InProgress.
		/// </summary>
		internal void IncrementInProgress(TimelineViewEventIds eventId)
		{
			base.IncrementInProgress((int)eventId);
		}

		internal void DecrementInProgress(TimelineViewEventIds eventId)
		{
			base.DecrementInProgress((int)eventId);
		}

		#region CanFireEvent
		/// <summary>
		/// Indicates if an event can fire.  It can't fire if it is disabled.
		/// </summary>
		/// <param name="eventId">The event that can fire.</param>
		/// <returns>True if the event is enabled, otherwise false.</returns>
		public bool CanFireEvent(TimelineViewEventIds eventId)
		{
			// Only the enabled state is checked. An event already in progress can still fire
			// again.
			return this.IsEnabled(eventId);
		}
		#endregion //CanFireEvent

		#region FireEvent
		internal void FireEvent(TimelineViewEventIds id, System.EventArgs e)
		{
			// A disabled event returns before anything is counted as in progress.
			if (false == this.CanFireEvent(id))
				return;

			// An id outside the defined values returns without touching the in-progress count.
			if (false == Enum.IsDefined(typeof(TimelineViewEventIds), id))
				return;

			this.IncrementInProgress(id);

			try
			{
				// The arguments are cast with "as". If an argument of the wrong type is passed,
				// the matching On method receives null.
				switch (id)
				{
					case TimelineViewEventIds.ActiveOwnerChanged:
						this.control.OnActiveOwnerChanged(e as ActiveOwnerChangedEventArgs);
						break;
					case TimelineViewEventIds.ActiveOwnerChanging:
						this.control.OnActiveOwnerChanging(e as ActiveOwnerChangingEventArgs);
						break;
					case TimelineViewEventIds.AppointmentToolTipDisplaying:
						this.control.OnAppointmentToolTipDisplaying(e as AppointmentToolTipDisplayingEventArgs);
						break;
					case TimelineViewEventIds.HolidayToolTipDisplaying:
						this.control.OnHolidayToolTipDisplaying(e as HolidayToolTipDisplayingEventArgs);
						break;
					case TimelineViewEventIds.ColumnHeaderInitializing:
						this.control.OnColumnHeaderInitializing(e as ColumnHeaderInitializingEventArgs);
						break;
					case TimelineViewEventIds.DateNavigationButtonClicked:
						this.control.OnDateNavigationButtonClicked(e as DateNavigationButtonClickedEventArgs);
						break;

					case TimelineViewEventIds.PrimaryIntervalChanged:
						this.control.OnPrimaryIntervalChanged(e as PrimaryIntervalChangedEventArgs);
						break;
					case TimelineViewEventIds.SelectedDateTimeRangeChanged:
						this.control.OnSelectedDateTimeRangeChanged(e as SelectedDateTimeRangeChangedEventArgs);
						break;
					case TimelineViewEventIds.SelectedDateTimeRangeChanging:
						this.control.OnSelectedDateTimeRangeChanging(e as SelectedDateTimeRangeChangingEventArgs);
						break;
					case TimelineViewEventIds.ColumnHeaderToolTipDisplaying:
						this.control.OnColumnHeaderToolTipDisplaying(e as ColumnHeaderToolTipDisplayingEventArgs);
						break;
					case TimelineViewEventIds.OwnerHeaderToolTipDisplaying:
						this.control.OnOwnerHeaderToolTipDisplaying(e as OwnerHeaderToolTipDisplayingEventArgs);
						break;
					case TimelineViewEventIds.DateTimeIntervalLabelToolTipDisplaying:
						this.control.OnDateTimeIntervalLabelToolTipDisplaying(e as DateTimeIntervalLabelToolTipDisplayingEventArgs);
						break;
					case TimelineViewEventIds.ActivityScrollButtonToolTipDisplaying:
						this.control.OnActivityScrollButtonToolTipDisplaying(e as ActivityScrollButtonToolTipDisplayingEventArgs);
						break;
					case TimelineViewEventIds.ActivityScrollButtonClicked:
						this.control.OnActivityScrollButtonClicked(e as ActivityScrollButtonClickedEventArgs);
						break;
					case TimelineViewEventIds.AppointmentEnteringEditMode:
						this.control.OnAppointmentEnteringEditMode(e as AppointmentEnteringEditModeEventArgs);
						break;
					case TimelineViewEventIds.AppointmentExitingEditMode:
						this.control.OnAppointmentExitingEditMode(e as AppointmentExitingEditModeEventArgs);
						break;
					case TimelineViewEventIds.AppointmentEditModeEntered:
						this.control.OnAppointmentEditModeEntered(e as AppointmentEditModeEnteredEventArgs);
						break;
					case TimelineViewEventIds.AppointmentEditModeExited:
						this.control.OnAppointmentEditModeExited(e as AppointmentEditModeExitedEventArgs);
						break;

					case TimelineViewEventIds.SelectedAppointmentsDeleting:
						this.control.OnSelectedAppointmentsDeleting(e as SelectedAppointmentsDeletingEventArgs);
						break;
					case TimelineViewEventIds.SelectedAppointmentsDeleted:
						this.control.OnSelectedAppointmentsDeleted(e as SelectedAppointmentsDeletedEventArgs);
						break;

					case TimelineViewEventIds.VisibleDateTimeRangeChanged:
						this.control.OnVisibleDateTimeRangeChanged(e as VisibleDateTimeRangeChangedEventArgs);
						break;
					default:
						return;

				}


			}
			finally
			{
				this.DecrementInProgress(id);
			}

		}
		#endregion //FireEvent
	}

	#endregion // TimelineViewEventManager

	/// <summary>
	/// Event arguments for the <see cref="UltraTimelineView.ActiveOwnerChanging"/> event.</summary>
	public class ActiveOwnerChangingEventArgs : BeforeActiveOwnerChangedEventArgs, IUIActionEventArgs
	{
		/// <summary>
		/// Creates a new instance of the ActiveOwnerChangingEventArgs class.
		/// </summary>
		/// <param name="newActiveOwner">The new active owner.</param>
		public ActiveOwnerChangingEventArgs( Owner newActiveOwner )
			: this(newActiveOwner, default(UIAction))
		{
		}

		#region ClearSelectedDateTimeRange

		/// <summary>
		/// This is true by default, so changing the active owner clears the selected range unless a
		/// handler sets it to false.
		/// </summary>
		private bool clearSelectedDateTimeRange = true;

		/// <summary>
		/// Specifies if the currently selected date time range should be cleared or if the existing selection should be preserved. Default is True.
		/// </summary>
		public bool ClearSelectedDateTimeRange
		{
			get { return this.clearSelectedDateTimeRange; }
			set { this.clearSelectedDateTimeRange = value; }
		}

		#endregion // ClearSelectedDateTimeRange

		#region IUIActionEventArgs Members

		#region Action
		/// <summary>
		/// The UI action is exposed only through the interface. The public constructor stores the
		/// default UIAction.
		/// </summary>
		UIAction IUIActionEventArgs.Action
		{
			get { return this.uiAction; }
		}
		#endregion //Action

		#endregion // IUIActionEventArgs Members

		#region Implementation

		/// <summary>
		/// Internal callers use this overload to record which UI action caused the change.
		/// </summary>
		internal ActiveOwnerChangingEventArgs(Owner newActiveOwner, UIAction uiAction)
			: base(newActiveOwner)
		{
			this.uiAction = uiAction;
		}

		private UIAction uiAction;

		#endregion //Implementation
	}


	/// <summary>
	/// Event arguments for the <see cref="UltraTimelineView.ActiveOwnerChanged"/> event.</summary>
	public class ActiveOwnerChangedEventArgs : AfterActiveOwnerChangedEventArgs, IUIActionEventArgs
	{
		/// <summary>
		/// Creates a new instance of the ActiveOwnerChangedEventArgs class.
		/// </summary>
		/// <param name="newActiveOwner">The new active owner.</param>
		public ActiveOwnerChangedEventArgs( Owner newActiveOwner )
			: this(newActiveOwner, default(UIAction))
		{
		}
		#region IUIActionEventArgs Members

		#region Action
		UIAction IUIActionEventArgs.Action
		{
			get { return this.uiAction; }
		}
		#endregion //Action

		#endregion // IUIActionEventArgs Members

		#region Implementation

		/// <summary>
		/// Internal callers use this overload to record which UI action caused the change.
		/// </summary>
		internal ActiveOwnerChangedEventArgs(Owner newActiveOwner, UIAction uiAction)
			: base(newActiveOwner)
		{
			this.uiAction = uiAction;
		}

		private UIAction uiAction;

		#endregion //Implementation
	}



	/// <summary>
	/// Event arguments for the <see cref="UltraTimelineView.SelectedDateTimeRangeChanging"/> event.</summary>
	public class SelectedDateTimeRangeChangingEventArgs : System.ComponentModel.CancelEventArgs, IUIActionEventArgs
	{
		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="SelectedDateTimeRangeChangingEventArgs"/> class.
		/// </summary>
		/// <param name="range">The new date time range</param>
		/// <param name="isChangingActiveOwner">If true then the active owner has changed, otherwise just sub-activated.</param>
		public SelectedDateTimeRangeChangingEventArgs( DateTimeRange range, bool isChangingActiveOwner )
			: this( range, isChangingActiveOwner, default(UIAction) )
		{
		}

		#endregion //Constructor

		#region Properties

		#region IsChangingActiveOwner
		/// <summary>
		/// Indicates whether or not the active owner is changing.  If false, then only the sub-active selection is changing.
		/// </summary>
		public bool IsChangingActiveOwner
		{
			get { return this.isChangingActiveOwner; }
		}
		#endregion //IsChangingActiveOwner

		#region Range
		/// <summary>
		/// Specifies the new date time range.
		/// </summary>
		public DateTimeRange Range
		{
			get { return this.range; }
		}
		#endregion //Range

		#endregion //Properties

		#region IUIActionEventArgs Members

		UIAction IUIActionEventArgs.Action
		{
			get { return this.uiAction; }
		}

		#endregion

		#region Implementation

		#region Constructor

		/// <summary>
		/// The range is stored as given, without a null check, and is returned by Range unchanged.
		/// </summary>
		internal SelectedDateTimeRangeChangingEventArgs(DateTimeRange range, bool isChangingActiveOwner, UIAction uiAction)
		{
			this.isChangingActiveOwner = isChangingActiveOwner;
			this.range = range;
			this.uiAction = uiAction;
		}

		#endregion //Constructor

		#region Fields

		private bool isChangingActiveOwner;
		private DateTimeRange range;
		private UIAction uiAction;

		#endregion //Fields

		#endregion //Implementation
	}


	/// <summary>
	/// Event arguments for the <see cref="UltraTimelineView.SelectedDateTimeRangeChanged"/> event.
	/// </summary>
	public class SelectedDateTimeRangeChangedEventArgs : System.EventArgs, IUIActionEventArgs
	{
		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="SelectedDateTimeRangeChangedEventArgs"/> class.
		/// </summary>
		/// <param name="range">The new date time range</param>
		/// <param name="isChangingActiveOwner">If true then the active owner has changed, otherwise just sub-activated.</param>
		public SelectedDateTimeRangeChangedEventArgs(DateTimeRange range, bool isChangingActiveOwner)
			: this(range, isChangingActiveOwner, default(UIAction))
		{
		}

		#endregion //Constructor

		#region Properties

		#region IsChangingActiveOwner
		/// <summary>
		/// Indicates whether or not the active owner is changing.  If false, then only the sub-active selection is changing.
		/// </summary>
		public bool IsChangingActiveOwner
		{
			get { return this.isChangingActiveOwner; }
		}
		#endregion //IsChangingActiveOwner

		#region Range
		/// <summary>
		/// Specifies the new date time range.
		/// </summary>
		public DateTimeRange Range
		{
			get { return this.range; }
		}
		#endregion //Range

		#endregion //Properties

		#region IUIActionEventArgs Members

		UIAction IUIActionEventArgs.Action
		{
			get { return this.uiAction; }
		}

		#endregion

		#region Implementation

		#region Constructor

		/// <summary>
		/// The range is stored as given, without a null check, and is returned by Range unchanged.
		/// </summary>
		internal SelectedDateTimeRangeChangedEventArgs(DateTimeRange range, bool isChangingActiveOwner, UIAction uiAction)
		{
			this.isChangingActiveOwner = isChangingActiveOwner;
			this.range = range;
			this.uiAction = uiAction;
		}

		#endregion //Constructor

		#region Fields

		private bool isChangingActiveOwner;
		private DateTimeRange range;
		private UIAction uiAction;

		#endregion //Fields

		#endregion //Implementation
	}

	#region AppointmentToolTipDisplayingEventArgs

	/// <summary>
	/// Event arguments for the <see cref="UltraTimelineView.AppointmentToolTipDisplaying"/> event.
	/// </summary>
	public class AppointmentToolTipDisplayingEventArgs : ToolTipEventArgs
	{
		#region Constructor

		/// <summary>
		/// Creates a new instance of the <see cref="AppointmentToolTipDisplayingEventArgs"/> class.
		/// </summary>
		/// <param name="element">The <see cref="AppointmentUIElement"/> for which the tooltip is being displayed.</param>
		/// <param name="area">The <see cref="AppointmentHitTestArea"/> under the mouse point.</param>
		/// <param name="toolTipInfo">The controls tooltip settings that will be applied to the tooltip if it is displayed (see remarks).</param>
		/// <remarks>
		/// <para class="body">
		/// The ToolTipInfo parameter represents the control's tool tip settings and is provided for consistency with
		/// the tool tip events of the various controls and is provided in case you want to use it to determine how to
		/// handle your custom tool tip. However changing or otherwise modifying the provided instance will have no effect.
		/// </para>
		/// </remarks>
		public AppointmentToolTipDisplayingEventArgs(AppointmentUIElement element, AppointmentHitTestArea area, ToolTipInfo toolTipInfo)
			: base(toolTipInfo)
		{
			// Element is required because Appointment reads through it on every access.
			if (null == element)
				throw new ArgumentNullException("element");

			this.element = element;
			this.area = area;
		}
		#endregion //Constructor

		#region Properties

		#region AppointmentElement
		/// <summary>
		/// Returns the <see cref="AppointmentUIElement"/> for which the <see cref="ToolTip"/> is being displayed (read-only).
		/// </summary>
		public AppointmentUIElement AppointmentElement {get {return this.element;}}
		#endregion //AppointmentElement

		#region Appointment
		/// <summary>
		/// Returns the <see cref="Appointment"/> associated with the <see cref="AppointmentElement"/> (read-only).
		/// </summary>
		public Appointment Appointment {get {return this.element.Appointment;}}
		#endregion //Appointment

		#region Area
		/// <summary>
		/// Returns the <see cref="AppointmentHitTestArea"/> for the associated mouse cursor position.
		/// </summary>
		public AppointmentHitTestArea Area {get {return this.area;}}
		#endregion //Area

		#endregion //Properties

		#region Private Data
		private AppointmentUIElement element;
		private AppointmentHitTestArea area;

		#endregion Private Data
	}

	#endregion //AppointmentToolTipDisplayingEventArgs

	#region HolidayToolTipDisplayingEventArgs

	/// <summary>
	/// Event arguments for the <see cref="UltraTimelineView.HolidayToolTipDisplaying"/> event.
	/// </summary>
	public class HolidayToolTipDisplayingEventArgs : ToolTipEventArgs
	{
		#region Constructor

		/// <summary>
		/// Creates a new instance of the <see cref="HolidayToolTipDisplayingEventArgs"/> class.
		/// </summary>
		/// <param name="element">The <see cref="HolidayUIElement"/> for which the tooltip is being displayed.</param>
		/// <param name="area">The <see cref="HolidayHitTestArea"/> under the mouse point.</param>
		/// <param name="toolTipInfo">The controls tooltip settings that will be applied to the tooltip if it is displayed (see remarks).</param>
		/// <remarks>
		/// <para class="body">
		/// The ToolTipInfo parameter represents the control's tool tip settings and is provided for consistency with
		/// the tool tip events of the various controls and is provided in case you want to use it to determine how to
		/// handle your custom tool tip. However changing or otherwise modifying the provided instance will have no effect.
		/// </para>
		/// </remarks>
		public HolidayToolTipDisplayingEventArgs(HolidayUIElement element, HolidayHitTestArea area, ToolTipInfo toolTipInfo)
			: base(toolTipInfo)
		{
			// Element is required because Holiday reads through it on every access.
			if (null == element)
				throw new ArgumentNullException("element");

			this.element = element;
			this.area = area;
		}
		#endregion //Constructor

		#region Properties

		#region HolidayElement
		/// <summary>
		/// Returns the <see cref="HolidayUIElement"/> for which the <see cref="ToolTip"/> is being displayed (read-only).
		/// </summary>
		public HolidayUIElement HolidayElement { get { return this.element; } }
		#endregion //HolidayElement

		#region Holiday
		/// <summary>
		/// Returns the <see cref="Holiday"/> associated with the <see cref="HolidayElement"/> (read-only).
		/// </summary>
		public Holiday Holiday { get { return this.element.Holiday; } }
		#endregion //Holiday

		#region Area
		/// <summary>
		/// Returns the <see cref="HolidayHitTestArea"/> for the associated mouse cursor position.
		/// </summary>
		public HolidayHitTestArea Area { get { return this.area; } }
		#endregion //Area

		#endregion //Properties

		#region Private Data
		private HolidayUIElement element;
		private HolidayHitTestArea area;

		#endregion Private Data
	}

	#endregion //HolidayToolTipDisplayingEventArgs

	#region ColumnHeaderInitializingEventArgs

	/// <summary>
	/// Provides data for the <see cref="UltraTimelineView.ColumnHeaderInitializing"/> event.
	/// </summary>
	public class ColumnHeaderInitializingEventArgs : System.EventArgs
	{
		#region Constructor
		/// <summary>
		/// Initializes a new <see cref="ColumnHeaderInitializingEventArgs"/>.
		/// </summary>
		public ColumnHeaderInitializingEventArgs(ColumnHeaderUIElement headerElement, DateTime startTime, DateTime endTime, string text)
		{
			this.headerElement = headerElement;
			// HeaderElement must not be null, because its DateTimeInterval is read here. The
			// interval is captured once at construction.
			this.dateTimeInterval = this.headerElement.DateTimeInterval;

			this.startTime = startTime;
			this.endTime = endTime;

			this.text = text;
		}
		#endregion //Constructor

		#region Properties

		#region HeaderElement
		/// <summary>
		/// Returns the <see cref="ColumnHeaderUIElement"/> being initialized (read-only).
		/// </summary>
		public ColumnHeaderUIElement HeaderElement{ get{ return this.headerElement; } }
		#endregion //HeaderElement

		#region Text
		/// <summary>
		/// Gets or sets the displayed text.
		/// </summary>
		public string Text
		{
			get{ return this.text; }
			set{ this.text = value; }
		}
		#endregion //Text

		#region AppearanceData
		/// <summary>
		/// Gets or sets the appearance associated with the header.
		/// </summary>
		public AppearanceData? AppearanceData
		{
			// Null means no appearance has been supplied.
			get{ return this.appearanceData; }
			set{ this.appearanceData = value; }
		}
		#endregion //AppearanceData

		#region DateTimeInterval
		/// <summary>
		/// Returns the <see cref="DateTimeInterval"/> associated with the associated header element (read-only).
		/// </summary>
		public DateTimeInterval DateTimeInterval
		{
			get{ return this.dateTimeInterval; }
		}
		#endregion //DateTimeInterval

		#region DateTimeRange
		/// <summary>
		/// Returns the <see cref="DateTimeRange"/> associated with the associated header element (read-only).
		/// </summary>
		public DateTimeRange DateTimeRange
		{
			get
			{
				// The range is built on first access and cached, so repeated reads return the same
				// instance. Reversed start and end times are reordered by DateTimeRange.
				if (null == this.range)
				{
					this.range = new DateTimeRange(this.startTime, this.endTime);
				}

				return this.range;
			}
		}
		#endregion //DateTimeRange

		#endregion //Properties

		#region Private Vars

		private DateTimeInterval	dateTimeInterval;
		private DateTime			startTime = DateTime.MinValue;
		private DateTime			endTime = DateTime.MinValue;
		private string				text;
		private AppearanceData?		appearanceData;

		private DateTimeRange range = null;
		private ColumnHeaderUIElement headerElement;
		#endregion // Private Vars

	}

	#endregion //ColumnHeaderInitializingEventArgs

	#region DateNavigationButtonClickedEventArgs

	/// <summary>
	/// Provides data for the <see cref="UltraTimelineView.DateNavigationButtonClicked"/> event.
	/// </summary>
	public class DateNavigationButtonClickedEventArgs : EventArgs, IUIActionEventArgs
	{
		#region Constructor
		/// <summary>
		/// Initializes a new <see cref="DateNavigationButtonClickedEventArgs"/>.
		/// </summary>
		public DateNavigationButtonClickedEventArgs(DateTimeInterval dateTimeInterval, DateTime startTime, DateTime endTime, TimelineViewDateNavigationButtonAction buttonAction, DateNavigationDirection navigationDirection, UIAction uiAction)
		{
			this.dateTimeInterval = dateTimeInterval;

			this.startTime = startTime;
			this.endTime = endTime;

			this.buttonAction = buttonAction;
			this.navigationDirection = navigationDirection;

			this.uiAction = uiAction;
		}
		#endregion //Constructor

		#region Properties

		#region DateTimeInterval
		/// <summary>
		/// Returns the <see cref="DateTimeInterval"/> associated with the associated header element. (read-only).
		/// </summary>
		public DateTimeInterval DateTimeInterval
		{
			get{ return this.dateTimeInterval; }
		}
		#endregion //DateTimeInterval
		#region DateTimeRange
		/// <summary>
		/// Returns the <see cref="DateTimeRange"/> associated with the associated header element. (read-only).
		/// </summary>
		public DateTimeRange DateTimeRange
		{
			get
			{
				// The range is built on first access and cached, so repeated reads return the same
				// instance. Reversed start and end times are reordered by DateTimeRange.
				if (null == this.range)
				{
					this.range = new DateTimeRange(this.startTime, this.endTime);
				}

				return this.range;
			}
		}
		#endregion //DateTimeRange

		#region ButtonAction
		/// <summary>
		/// Gets the <see cref="TimelineViewDateNavigationButtonAction"/> enum that describes the navigation button being used.
		/// </summary>
		public TimelineViewDateNavigationButtonAction ButtonAction
		{
			get { return this.buttonAction; }
			// A handler can replace the button action after the args are built.
			set { this.buttonAction = value; }
		}
		#endregion //ButtonAction
		#region NavigationDirection
		/// <summary>
		/// Gets the <see cref="DateNavigationDirection"/> enum for the navigation button clciked
		/// </summary>
		public DateNavigationDirection NavigationDirection
		{
			get { return this.navigationDirection; }
			// A handler can replace the navigation direction after the args are built.
			set { this.navigationDirection = value; }
		}
		#endregion //NavigationDirection

		#endregion //Properties


		#region IUIActionEventArgs Members

		#region Action
		UIAction IUIActionEventArgs.Action
		{
			get { return this.uiAction; }
		}
		#endregion //Action

		#endregion // IUIActionEventArgs Members

		#region Private Vars

		private DateTimeInterval		dateTimeInterval;
		private DateTime				startTime = DateTime.MinValue;
		private DateTime				endTime = DateTime.MinValue;
		private TimelineViewDateNavigationButtonAction buttonAction;
		private DateNavigationDirection navigationDirection;

		private DateTimeRange range;
		private UIAction uiAction;
		#endregion // Private Vars
	}

	#endregion //DateNavigationButtonClickedEventArgs

	#region PrimaryIntervalChangedEventArgs

	/// <summary>
	/// Provides data for the <see cref="UltraTimelineView.PrimaryIntervalChanged"/> event.
	/// </summary>
	public class PrimaryIntervalChangedEventArgs : System.EventArgs
	{
		#region Constructor

		/// <summary>
		/// Initializes a new <see cref="PrimaryIntervalChangedEventArgs"/>.
		/// </summary>
		public PrimaryIntervalChangedEventArgs(DateTimeInterval newInterval)
		{
			this.newInterval = newInterval;
		}

		#endregion //Constructor

		#region Properties

		#region DateTimeInterval
		/// <summary>
		/// Retunrs the new <see cref="DateTimeInterval"/> (read-only).
		/// </summary>
		public DateTimeInterval DateTimeInterval { get { return this.newInterval; } }
		#endregion //DateTimeInterval

		#endregion //Properties

		#region Private Vars

		private DateTimeInterval newInterval;

		#endregion // Private Vars
	}

	#endregion //PrimaryIntervalChangedEventArgs

	#region ToolTipEventArgs
	/// <summary>
	///     Base class for ToolTip <see cref="CancelEventArgs"/>.
	/// </summary>
	/// <seealso cref="UltraTimelineView.DateTimeIntervalLabelToolTipDisplaying"/>
	/// <seealso cref="UltraTimelineView.ColumnHeaderToolTipDisplaying"/>
	/// <seealso cref="UltraTimelineView.OwnerHeaderToolTipDisplaying"/>
	/// <seealso cref="UltraTimelineView.ActivityScrollButtonToolTipDisplaying"/>
	public class ToolTipEventArgs : CancelEventArgs
	{
		#region Constructor
		/// <summary>
		/// Creates a new instance of the ToolTipEventArgs class.
		/// </summary>
		/// <param name="toolTipInfo">The controls tooltip settings that will be applied to the tooltip if it is displayed (see remarks).</param>
		/// <remarks>
		/// <para class="note">
		/// The ToolTipInfo parameter represents the control's tool tip settings and is provided for consistency with
		/// the tool tip events of the various controls and is provided in case you want to use it to determine how to
		/// handle your custom tool tip. However changing or otherwise modifying the provided instance will have no effect.
		/// </para>
		/// </remarks>
		public ToolTipEventArgs(ToolTipInfo toolTipInfo)
		{
			// The info is stored as given and can be replaced by a handler through ToolTipInfo.
			this.toolTipInfo = toolTipInfo;
		}

		#endregion //Constructor

		#region Properties

		#region ToolTipInfo
		/// <summary>
		/// Gets or sets the <see cref="ToolTipInfo"/> that will be applied to the <see cref="ToolTip"/> if it is displayed (see remarks).
		/// </summary>
		public ToolTipInfo ToolTipInfo {get {return this.toolTipInfo;} set{this.toolTipInfo = value;}}
		#endregion //ToolTipInfo

		#endregion //Properties

		#region Private Data

		private ToolTipInfo toolTipInfo;

		#endregion Private Data
	}

	#endregion //ToolTipEventArgs

	#region DateTimeIntervalLabelToolTipDisplayingEventArgs

	/// <summary>
	/// Event arguments for the <see cref="UltraTimelineView.DateTimeIntervalLabelToolTipDisplaying"/> event.
	/// </summary>
	public class DateTimeIntervalLabelToolTipDisplayingEventArgs : ToolTipEventArgs
	{
		#region Constructor

		/// <summary>
		/// Creates a new instance of the <see cref="DateTimeIntervalLabelToolTipDisplayingEventArgs"/> class.
		/// </summary>
		/// <param name="uiElement">The <see cref="DateTimeIntervalLabelUIElement"/> for which the tooltip is being displayed.</param>
		/// <param name="toolTipInfo">The controls tooltip settings that will be applied to the tooltip if it is displayed.</param>
		public DateTimeIntervalLabelToolTipDisplayingEventArgs(DateTimeIntervalLabelUIElement uiElement, ToolTipInfo toolTipInfo)
			: base(toolTipInfo)
		{
			// UIElement is required because DateTimeInterval reads through it.
			if (null == uiElement)
				throw new ArgumentNullException("uiElement");

			this.uiElement = uiElement;
		}

		#endregion //Constructor

		#region Properties

		#region UIElement
		/// <summary>
		/// Returns the <see cref="DateTimeIntervalLabelUIElement"/> for which the tooltip is being displayed (read-only).
		/// </summary>
		public DateTimeIntervalLabelUIElement UIElement { get { return this.uiElement; } }
		#endregion //UIElement

		#region DateTimeInterval
		/// <summary>
		/// Returns the <see cref="DateTimeInterval"/> associated with the label (read-only).
		/// </summary>
		public DateTimeInterval DateTimeInterval { get { return this.uiElement.DateTimeInterval; } }
		#endregion //DateTimeInterval

		#endregion //Properties

		#region Private Data
		private DateTimeIntervalLabelUIElement uiElement;
		#endregion Private Data
	}

	#endregion //DateTimeIntervalLabelToolTipDisplayingEventArgs

	#region ColumnHeaderToolTipDisplayingEventArgs

	/// <summary>
	/// Event arguments for the <see cref="UltraTimelineView.ColumnHeaderToolTipDisplaying"/> event.
	/// </summary>
	public class ColumnHeaderToolTipDisplayingEventArgs : ToolTipEventArgs
	{
		#region Constructor

		/// <summary>
		/// Creates a new instance of the <see cref="ColumnHeaderToolTipDisplayingEventArgs"/> class.
		/// </summary>
		/// <param name="headerElement">The <see cref="ColumnHeaderUIElement"/> for which the tooltip is being displayed.</param>
		/// <param name="toolTipInfo">The controls tooltip settings that will be applied to the tooltip if it is displayed.</param>
		public ColumnHeaderToolTipDisplayingEventArgs(ColumnHeaderUIElement headerElement, ToolTipInfo toolTipInfo)
			: base(toolTipInfo)
		{
			// HeaderElement is required. The overload with a button element also passes through
			// this check.
			if (null == headerElement)
				throw new ArgumentNullException("headerElement");

			this.headerElement = headerElement;
		}

		/// <summary>
		/// Creates a new instance of the <see cref="ColumnHeaderToolTipDisplayingEventArgs"/> class.
		/// </summary>
		/// <param name="headerElement">The <see cref="ColumnHeaderUIElement"/> for which the tooltip is being displayed.</param>
		/// <param name="buttonElement">The <see cref="DateNavigationButtonUIElement"/> under the mouse point.</param>
		/// <param name="toolTipInfo">The controls tooltip settings that will be applied to the tooltip if it is displayed.</param>
		public ColumnHeaderToolTipDisplayingEventArgs(ColumnHeaderUIElement headerElement, DateNavigationButtonUIElement buttonElement, ToolTipInfo toolTipInfo)
			: this(headerElement, toolTipInfo)
		{
			// The button element may be null when no navigation button is under the mouse.
			this.buttonElement = buttonElement;
		}

		#endregion //Constructor

		#region Properties

		#region ButtonElement
		/// <summary>
		/// Returns the <see cref="DateNavigationButtonUIElement"/> under the mouse point, if any (read-only).
		/// </summary>
		public DateNavigationButtonUIElement ButtonElement { get { return this.buttonElement; } }
		#endregion //ButtonElement

		#region HeaderElement
		/// <summary>
		/// Returns the <see cref="ColumnHeaderUIElement"/> for which the tooltip is being displayed (read-only).
		/// </summary>
		public ColumnHeaderUIElement HeaderElement { get { return this.headerElement; } }
		#endregion //HeaderElement

		#endregion //Properties

		#region Private Data
		private DateNavigationButtonUIElement buttonElement;
		private ColumnHeaderUIElement headerElement;
		#endregion Private Data
	}

	#endregion // ColumnHeaderToolTipDisplayingEventArgs

	#region OwnerHeaderToolTipDisplayingEventArgs

	/// <summary>
	/// Event arguments for the <see cref="UltraTimelineView.OwnerHeaderToolTipDisplaying"/> event.
	/// </summary>
	public class OwnerHeaderToolTipDisplayingEventArgs : ToolTipEventArgs
	{
		#region Constructor

		/// <summary>
		/// Creates a new instance of the <see cref="OwnerHeaderToolTipDisplayingEventArgs"/> class.
		/// </summary>
		/// <param name="headerElement">The <see cref="OwnerHeaderUIElement"/> for which the tooltip is being displayed.</param>
		/// <param name="toolTipInfo">The controls tooltip settings that will be applied to the tooltip if it is displayed.</param>
		public OwnerHeaderToolTipDisplayingEventArgs(OwnerHeaderUIElement headerElement, ToolTipInfo toolTipInfo)
			: base(toolTipInfo)
		{
			// HeaderElement is required, so Owner is normally read from a live element.
			if (null == headerElement)
				throw new ArgumentNullException("headerElement");

			this.headerElement = headerElement;
		}

		#endregion //Constructor

		#region Properties

		#region HeaderElement
		/// <summary>
		/// Returns the <see cref="OwnerHeaderUIElement"/> for which the tooltip is being displayed (read-only).
		/// </summary>
		public OwnerHeaderUIElement HeaderElement { get { return this.headerElement; } }
		#endregion //HeaderElement

		#region Owner
		/// <summary>
		/// Returns the <see cref="Owner"/> associated with the header (read-only).
		/// </summary>
		public Owner Owner
		{
			get
			{
				if (null == this.headerElement)
					return null;

				return this.headerElement.Owner;
			}
		}
		#endregion //Owner

		#endregion //Properties

		#region Private Data
		private OwnerHeaderUIElement headerElement;
		#endregion Private Data
	}

	#endregion //OwnerHeaderToolTipDisplayingEventArgs

	#region ActivityScrollButtonToolTipDisplayingEventArgs

	/// <summary>
	/// Event arguments for the <see cref="UltraTimelineView.ActivityScrollButtonToolTipDisplaying"/> event.
	/// </summary>
	public class ActivityScrollButtonToolTipDisplayingEventArgs : ToolTipEventArgs
	{
		#region Constructor

		/// <summary>
		/// Creates a new instance of the <see cref="ActivityScrollButtonToolTipDisplayingEventArgs"/> class.
		/// </summary>
		/// <param name="uiElement">The <see cref="ActivityScrollButtonUIElement"/> for which the tooltip is being displayed.</param>
		/// <param name="toolTipInfo">The controls tooltip settings that will be applied to the tooltip if it is displayed.</param>
		public ActivityScrollButtonToolTipDisplayingEventArgs(ActivityScrollButtonUIElement uiElement, ToolTipInfo toolTipInfo)
			: base(toolTipInfo)
		{
			// UIElement is required because Direction and Owner read through it.
			if (null == uiElement)
				throw new ArgumentNullException("uiElement");

			this.uiElement = uiElement;
		}

		#endregion //Constructor

		#region Properties

		#region UIElement
		/// <summary>
		/// Returns the <see cref="ActivityScrollButtonUIElement"/> for which the tooltip is being displayed (read-only).
		/// </summary>
		public ActivityScrollButtonUIElement UIElement { get { return this.uiElement; } }
		#endregion //UIElement

		#region Direction
		/// <summary>
		/// Returns a <see cref="ScrollButton"/> enum value indicating the direction of the scroll button (read-only).
		/// </summary>
		public ScrollButton Direction { get { return this.uiElement.Direction; } }
		#endregion //Direction

		#region Owner
		/// <summary>
		/// Returns the <see cref="Owner"/> associated with the scroll button (read-only).
		/// </summary>
		public Owner Owner { get { return this.uiElement.Owner; } }
		#endregion //Owner

		#endregion //Properties

		#region Private Data
		private ActivityScrollButtonUIElement uiElement;
		#endregion Private Data
	}

	#endregion //ActivityScrollButtonToolTipDisplayingEventArgs

	#region ActivityScrollButtonClickedEventArgs

	/// <summary>
	/// Provides data for the <see cref="UltraTimelineView.ActivityScrollButtonClicked"/> event.
	/// </summary>
	public class ActivityScrollButtonClickedEventArgs : System.EventArgs, IUIActionEventArgs
	{
		#region Constructor
		/// <summary>
		/// Initializes a new <see cref="ActivityScrollButtonClickedEventArgs"/>.
		/// </summary>
		public ActivityScrollButtonClickedEventArgs(Owner owner, ScrollButton direction, UIAction uiAction)
		{
			this.owner = owner;

			this.direction = direction;

			this.uiAction = uiAction;
		}
		#endregion //Constructor

		#region Properties

		#region Direction
		/// <summary>
		/// Returns a <see cref="ScrollButton"/> enum value indicating which scroll button was clicked (read-only).
		/// </summary>
		public ScrollButton Direction{ get{ return this.direction; } }
		#endregion //Direction
		#region Owner
		/// <summary>
		/// Returns a <see cref="Owner"/> for which the scroll button was clicked (read-only).
		/// </summary>
		public Owner Owner { get { return this.owner; } }
		#endregion //Owner
		#endregion //Properties

		#region IUIActionEventArgs Members

		#region Action
		UIAction IUIActionEventArgs.Action
		{
			get { return this.uiAction; }
		}
		#endregion //Action

		#endregion // IUIActionEventArgs Members

		#region Private Vars

		private Owner owner;
		private ScrollButton  direction = ScrollButton.Down;

		private UIAction uiAction;
		#endregion // Private Vars
	}

	#endregion //ActivityScrollButtonClickedEventArgs
}
