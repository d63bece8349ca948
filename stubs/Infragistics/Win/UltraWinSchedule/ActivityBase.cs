// Stand-in for the missing rest of the control library: the base of appointments, holidays and notes (an item on the calendar).
using System;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// Base class of the activities shown by the schedule controls (appointments, holidays, notes).
	/// </summary>
	public abstract class ActivityBase : KeyedSubObjectBase, ISelectableItem, IEditableActivity, IActivity
	{
		#region Members

		private UltraCalendarInfo calendarInfo;
		private Owner owner;
		private string ownerKey = string.Empty;
		private bool visible = true;
		private bool locked = false;
		private bool isSelected = false;
		private Infragistics.Win.AppearanceBase appearance;
		private object dataKey;
		private string description = string.Empty;

		#endregion // Members

		#region Properties

		/// <summary>The calendar info this activity belongs to, or null.</summary>
		public UltraCalendarInfo CalendarInfo
		{
			get { return this.calendarInfo; }
		}

		/// <summary>The owner of this activity; the calendar info's unassigned owner when none was set.</summary>
		public virtual Owner Owner
		{
			get
			{
				if ( this.owner == null && this.calendarInfo != null )
				{
					if ( this.ownerKey != null && this.ownerKey.Length > 0 && this.calendarInfo.Owners.Exists( this.ownerKey ) )
						this.owner = this.calendarInfo.Owners[ this.ownerKey ];
					else
						return this.calendarInfo.Owners.UnassignedOwner;
				}
				return this.owner;
			}
			set
			{
				if ( this.owner == value )
					return;
				this.owner = value;
				this.ownerKey = value != null && !value.IsUnassigned ? value.Key : string.Empty;
				this.NotifyPropChange( PropertyIds.Owner );
			}
		}

		/// <summary>Key of the owner of this activity.</summary>
		public string OwnerKey
		{
			get { return this.owner != null && !this.owner.IsUnassigned ? this.owner.Key : this.ownerKey; }
			set
			{
				this.ownerKey = value == null ? string.Empty : value;
				this.owner = null;
				this.NotifyPropChange( PropertyIds.Owner );
			}
		}

		/// <summary>The start of this activity.</summary>
		public abstract DateTime StartDateTime { get; set; }

		/// <summary>The end of this activity.</summary>
		public abstract DateTime EndDateTime { get; set; }

		/// <summary>Whether this activity is shown.</summary>
		public bool Visible
		{
			get { return this.visible; }
			set
			{
				if ( this.visible == value )
					return;
				this.visible = value;
				this.NotifyPropChange( PropertyIds.Visible );
			}
		}

		/// <summary>Whether this activity is shown, taking its owner into account.</summary>
		public virtual bool VisibleResolved
		{
			get
			{
				if ( !this.visible )
					return false;
				Owner o = this.owner;
				return o == null || o.Visible;
			}
		}

		/// <summary>Whether this activity can't be changed by the user.</summary>
		public bool Locked
		{
			get { return this.locked; }
			set
			{
				if ( this.locked == value )
					return;
				this.locked = value;
				this.NotifyPropChange( PropertyIds.Locked );
			}
		}

		/// <summary>Whether this activity can't be changed by the user, taking its owner into account.</summary>
		public virtual bool LockedResolved
		{
			get
			{
				if ( this.locked )
					return true;
				Owner o = this.owner;
				return o != null && o.Locked;
			}
		}

		/// <summary>Whether this activity is selected.</summary>
		public virtual bool Selected
		{
			get { return this.isSelected; }
			set
			{
				if ( this.isSelected == value )
					return;
				if ( this.calendarInfo != null && this.calendarInfo.SelectActivity( this, value ) )
					return;
				this.isSelected = value;
				this.OnSelectedChanged();
			}
		}

		/// <summary>Same as Selected.</summary>
		public bool IsSelected
		{
			get { return this.Selected; }
		}

		internal void SetSelectedFlag( bool value )
		{
			this.isSelected = value;
		}

		/// <summary>Called when the Selected property changes.</summary>
		protected virtual void OnSelectedChanged()
		{
		}

		/// <summary>The appearance of this activity.</summary>
		public virtual Infragistics.Win.AppearanceBase Appearance
		{
			get
			{
				if ( this.appearance == null )
					this.appearance = new Infragistics.Win.Appearance();
				return this.appearance;
			}
			set
			{
				this.appearance = value;
				this.NotifyPropChange( PropertyIds.Appearance );
			}
		}

		/// <summary>Whether an appearance has been made for this activity.</summary>
		public virtual bool HasAppearance
		{
			get { return this.appearance != null; }
		}

		/// <summary>Key of the data source row this activity is bound to.</summary>
		public object DataKey
		{
			get { return this.dataKey; }
			set { this.dataKey = value; }
		}

		/// <summary>Description of this activity.</summary>
		public virtual string Description
		{
			get { return this.description; }
			set
			{
				if ( this.description == value )
					return;
				this.description = value == null ? string.Empty : value;
				this.NotifyPropChange( PropertyIds.Description );
			}
		}

		#endregion // Properties

		#region Methods

		/// <summary>Sets the calendar info this activity belongs to.</summary>
		internal virtual void InitCalendarInfo( UltraCalendarInfo calendarInfo )
		{
			this.calendarInfo = calendarInfo;
		}

		/// <summary>Sets the owner without raising a change notification.</summary>
		internal void InitOwner( Owner owner )
		{
			this.owner = owner;
		}

		/// <summary>Whether this activity belongs to the given owner (or to the unassigned owner when owner is null).</summary>
		public bool IsAssociatedWithOwner( Owner owner )
		{
			Owner mine = this.Owner;
			if ( owner == null )
				return mine == null || mine.IsUnassigned;
			if ( mine == owner )
				return true;
			if ( mine == null )
				return owner.IsUnassigned;
			return !mine.IsUnassigned && !owner.IsUnassigned && mine.Key == owner.Key && mine.Key.Length > 0;
		}

		/// <summary>Whether this activity belongs to one of the given owners (all owners when owners is null).</summary>
		public bool IsAssociatedWithOwners( Owner[] owners )
		{
			if ( owners == null )
				return true;
			foreach ( Owner o in owners )
			{
				if ( this.IsAssociatedWithOwner( o ) )
					return true;
			}
			return false;
		}

		/// <summary>Whether this activity intersects the given range.</summary>
		internal virtual bool DoesDateRangeHaveActivity( DateTime startDateTime, DateTime endDateTime, bool includeHidden )
		{
			if ( !includeHidden && !this.VisibleResolved )
				return false;
			DateTime start = this.StartDateTime;
			DateTime end = this.EndDateTime;
			if ( end <= start )
				return start >= startDateTime && start <= endDateTime;
			return start <= endDateTime && end > startDateTime;
		}

		/// <summary>Raises the property change notification (for the owning collections and controls).</summary>
		internal void InternalNotifyPropChange( PropertyIds propId )
		{
			this.NotifyPropChange( propId );
		}

		#endregion // Methods

		#region IActivity
		DateTime IActivity.Start { get { return this.StartDateTime; } }
		DateTime IActivity.End { get { return this.EndDateTime; } }
		#endregion IActivity

		#region ISelectableItem (the views select activities through their selection managers)
		bool ISelectableItem.IsSelectable { get { return true; } }
		bool ISelectableItem.IsSelected { get { return this.Selected; } }
		bool ISelectableItem.IsDraggable { get { return !this.LockedResolved; } }
		bool ISelectableItem.IsTabStop { get { return true; } }
		#endregion ISelectableItem

		#region IEditableActivity (the views edit an activity's text in place)
		private UltraScheduleControlBase editModeControl;

		/// <summary>The kind of activity.</summary>
		public ActivityTypeEnum ActivityType
		{
			get { return this is Appointment ? ActivityTypeEnum.Appointment : this is Holiday ? ActivityTypeEnum.Holiday : ActivityTypeEnum.Note; }
		}

		/// <summary>The control the activity is being edited in, or null.</summary>
		public UltraScheduleControlBase EditModeControl
		{
			get { return this.editModeControl; }
			set { this.editModeControl = value; }
		}

		/// <summary>Whether the activity is being edited.</summary>
		public bool IsInEditMode
		{
			get { return this.editModeControl != null; }
		}

		/// <summary>Whether the activity cannot be edited.</summary>
		public bool IsReadOnly
		{
			get { return this.LockedResolved; }
		}
		#endregion IEditableActivity

		#region Timeline helpers

		/// <summary>The start of the activity.</summary>
		public DateTime Start { get { return this.StartDateTime; } }

		/// <summary>The end of the activity.</summary>
		public DateTime End { get { return this.EndDateTime; } }

		/// <summary>The length of the activity.</summary>
		public TimeSpan Span { get { return this.EndDateTime.Subtract( this.StartDateTime ); } }

		/// <summary>Whether the activity covers whole days (Default when the kind of activity does not say).</summary>
		public virtual Infragistics.Win.DefaultableBoolean IsAllDayEvent { get { return Infragistics.Win.DefaultableBoolean.Default; } }

		/// <summary>The selection collection of the calendar info that holds activities of this kind.</summary>
		internal SelectedActivitiesCollectionBase GetSelectionCollection( UltraCalendarInfo calendarInfo )
		{
			if ( calendarInfo == null )
				return null;
			if ( this is Appointment )
				return calendarInfo.SelectedAppointments;
			if ( this is Holiday )
				return calendarInfo.SelectedHolidays;
			if ( this is Note )
				return calendarInfo.SelectedNotes;
			return null;
		}

		/// <summary>A date without its seconds.</summary>
		internal static DateTime Floor( DateTime date )
		{
			return new DateTime( date.Ticks - date.Ticks % TimeSpan.TicksPerMinute, date.Kind );
		}

		/// <summary>A span without its seconds.</summary>
		internal static TimeSpan Floor( TimeSpan span )
		{
			return new TimeSpan( span.Ticks - span.Ticks % TimeSpan.TicksPerMinute );
		}

		/// <summary>A date rounded up to the next whole minute when it has seconds (an end such as 10:14:59 becomes 10:15).</summary>
		internal static DateTime Ceiling( DateTime date )
		{
			long rest = date.Ticks % TimeSpan.TicksPerMinute;
			if ( rest == 0 || date.Ticks > DateTime.MaxValue.Ticks - TimeSpan.TicksPerMinute )
				return date;
			return new DateTime( date.Ticks - rest + TimeSpan.TicksPerMinute, date.Kind );
		}

		/// <summary>A span rounded up to the next whole minute when it has seconds.</summary>
		internal static TimeSpan Ceiling( TimeSpan span )
		{
			long rest = span.Ticks % TimeSpan.TicksPerMinute;
			return rest == 0 ? span : new TimeSpan( span.Ticks - rest + TimeSpan.TicksPerMinute );
		}

		/// <summary>Takes one second off a span.</summary>
		internal static void SubtractOneSecond( ref TimeSpan span )
		{
			span = span.Subtract( TimeSpan.FromSeconds( 1 ) );
		}

		/// <summary>Orders activities by start, longer ones first when they start together.</summary>
		internal class SortComparer : System.Collections.Generic.IComparer<ActivityBase>
		{
			/// <summary>Compares two activities.</summary>
			public int Compare( ActivityBase x, ActivityBase y )
			{
				if ( x == y )
					return 0;
				if ( x == null )
					return -1;
				if ( y == null )
					return 1;
				int result = x.StartDateTime.CompareTo( y.StartDateTime );
				if ( result == 0 )
					result = y.EndDateTime.CompareTo( x.EndDateTime );
				return result;
			}
		}

		#endregion // Timeline helpers
	}
}
