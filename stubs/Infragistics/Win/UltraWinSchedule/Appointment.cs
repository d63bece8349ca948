// Stand-in for the missing rest of the control library: an appointment of the calendar info (a one-off, a recurring root, an occurrence or a variance).
using System;
using System.Collections;
using System.IO;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// An appointment: subject, start, end, all-day flag, owner, description, location, reminder, tag,
	/// data key and appearance. An appointment with a <see cref="Recurrence"/> is the root of a
	/// recurring series; its occurrences are appointments whose <see cref="RecurringAppointmentRoot"/>
	/// is the root, and an occurrence that was changed or removed is a variance kept in the calendar.
	/// </summary>
	[Serializable]
	public class Appointment : ActivityBase, IDataBoundItem
	{
		#region Members

		private DateTime startDateTime;
		private DateTime endDateTime;
		private bool allDayEvent;
		private string subject = string.Empty;
		private string location = string.Empty;
		private Reminder reminder;
		private AppointmentRecurrence recurrence;
		private Guid recurrenceId = Guid.Empty;
		private Appointment recurringAppointmentRoot;
		private bool isVariance;
		private bool isRemoved;
		private DateTime originalStartDateTime;
		private bool isOccurrence;
		private int originalIndex;
		private AppointmentAction action;
		private System.Drawing.Color barColor = System.Drawing.Color.Empty;
		private int bindingListIndex = -1;
		private object bindingListObject;

		/// <summary>The appointment dialog open on this appointment, if any.</summary>
		[NonSerialized]
		internal AppointmentDialog apptDialog;

		#endregion // Members

		#region Constructors

		/// <summary>Creates an appointment from start to end.</summary>
		public Appointment( DateTime startDateTime, DateTime endDateTime )
		{
			this.startDateTime = startDateTime;
			this.endDateTime = endDateTime < startDateTime ? startDateTime : endDateTime;
		}

		/// <summary>Creates an appointment from start to end with a subject.</summary>
		public Appointment( DateTime startDateTime, DateTime endDateTime, string subject ) : this( startDateTime, endDateTime )
		{
			this.subject = subject == null ? string.Empty : subject;
		}

		internal Appointment( UltraCalendarInfo calendarInfo, DateTime startDateTime, DateTime endDateTime, string subject )
			: this( startDateTime, endDateTime, subject )
		{
			this.InitCalendarInfo( calendarInfo );
		}

		/// <summary>Makes the occurrence of a recurring series that starts at the given time.</summary>
		internal static Appointment CreateOccurrence( Appointment root, DateTime start, DateTime end )
		{
			Appointment occurrence = new Appointment( start, end );
			occurrence.CopyDataFrom( root );
			occurrence.recurringAppointmentRoot = root;
			occurrence.recurrenceId = root.Recurrence != null ? root.Recurrence.Id : Guid.Empty;
			occurrence.originalStartDateTime = start;
			occurrence.isOccurrence = true;
			occurrence.InitCalendarInfo( root.CalendarInfo );
			return occurrence;
		}

		#endregion // Constructors

		#region Properties

		/// <summary>The subject of the appointment.</summary>
		public string Subject
		{
			get { return this.subject; }
			set
			{
				value = value == null ? string.Empty : value;
				if ( this.subject == value )
					return;
				this.BeforeChange();
				this.subject = value;
				this.NotifyPropChange( PropertyIds.Subject );
			}
		}

		/// <summary>Custom data; an occurrence given data of its own becomes a variance (as for its other properties).</summary>
		public new object Tag
		{
			get { return base.Tag; }
			set
			{
				if ( base.Tag == value )
					return;
				this.BeforeChange();
				base.Tag = value;
			}
		}

		/// <summary>The text shown for the appointment (its subject).</summary>
		public string Text
		{
			get { return this.Subject; }
		}

		/// <summary>The start of the appointment.</summary>
		public override DateTime StartDateTime
		{
			get { return this.startDateTime; }
			set
			{
				if ( this.startDateTime == value )
					return;
				this.BeforeChange();
				TimeSpan duration = this.endDateTime - this.startDateTime;
				this.startDateTime = value;
				// keeps the end after the start
				if ( this.endDateTime < value )
					this.endDateTime = value + ( duration > TimeSpan.Zero ? duration : TimeSpan.Zero );
				this.NotifyPropChange( PropertyIds.StartDateTime );
			}
		}

		/// <summary>The end of the appointment.</summary>
		public override DateTime EndDateTime
		{
			get { return this.endDateTime; }
			set
			{
				if ( this.endDateTime == value )
					return;
				this.BeforeChange();
				this.endDateTime = value < this.startDateTime ? this.startDateTime : value;
				this.NotifyPropChange( PropertyIds.EndDateTime );
			}
		}

		/// <summary>Whether the appointment lasts whole days.</summary>
		public bool AllDayEvent
		{
			get { return this.allDayEvent; }
			set
			{
				if ( this.allDayEvent == value )
					return;
				this.BeforeChange();
				this.allDayEvent = value;
				this.NotifyPropChange( PropertyIds.AllDayEvent );
			}
		}

		/// <summary>Same as AllDayEvent.</summary>
		public override Infragistics.Win.DefaultableBoolean IsAllDayEvent
		{
			get { return this.allDayEvent ? Infragistics.Win.DefaultableBoolean.True : Infragistics.Win.DefaultableBoolean.False; }
		}

		/// <summary>Where the appointment takes place.</summary>
		public string Location
		{
			get { return this.location; }
			set
			{
				value = value == null ? string.Empty : value;
				if ( this.location == value )
					return;
				this.BeforeChange();
				this.location = value;
				this.NotifyPropChange( PropertyIds.Location );
			}
		}

		/// <summary>Description of the appointment.</summary>
		public override string Description
		{
			get { return base.Description; }
			set
			{
				if ( base.Description == ( value == null ? string.Empty : value ) )
					return;
				this.BeforeChange();
				base.Description = value;
			}
		}

		/// <summary>The action run when the appointment's reminder goes off (a program or document to start).</summary>
		public AppointmentAction Action
		{
			get
			{
				if ( this.action == null )
				{
					this.action = new AppointmentAction();
					this.action.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}
				return this.action;
			}
			set
			{
				if ( value != null && value != this.action )
					this.Action.CopyFrom( value );
			}
		}

		/// <summary>Relays a change of the action or reminder as a change of the appointment.</summary>
		protected override void OnSubObjectPropChanged( PropChangeInfo propChange )
		{
			this.NotifyPropChange( propChange.Source is AppointmentAction ? PropertyIds.Action : PropertyIds.Reminder, propChange );
		}

		/// <summary>Color of the appointment's bar.</summary>
		public System.Drawing.Color BarColor
		{
			get { return this.barColor; }
			set
			{
				this.barColor = value;
				this.NotifyPropChange( PropertyIds.BarColor );
			}
		}

		/// <summary>The colour of the appointment's bar in a view style; empty (transparent) when none is set.</summary>
		internal System.Drawing.Color GetResolvedBarColor( ViewStyle viewStyle )
		{
			return this.barColor;
		}

		/// <summary>The application styling state of the appointment: selected when it is selected.</summary>
		internal Infragistics.Win.AppStyling.RoleState RoleState
		{
			get { return this.Selected ? Infragistics.Win.AppStyling.RoleState.Selected : Infragistics.Win.AppStyling.RoleState.Normal; }
		}

		/// <summary>The reminder of the appointment (made on first use).</summary>
		public Reminder Reminder
		{
			get
			{
				if ( this.reminder == null && !this.IsDisposed )
				{
					this.reminder = new Reminder( this );
					this.reminder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}
				return this.reminder;
			}
			set
			{
				if ( this.reminder != null )
					this.reminder.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
				this.reminder = value;
				if ( value != null )
					value.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				this.NotifyPropChange( PropertyIds.Reminder );
			}
		}

		/// <summary>Whether a reminder has been made for the appointment.</summary>
		public bool HasReminder
		{
			get { return this.reminder != null; }
		}

		/// <summary>The recurrence of the appointment; an appointment with one is the root of a recurring series.</summary>
		public AppointmentRecurrence Recurrence
		{
			get { return this.recurrence; }
			set
			{
				if ( this.recurrence == value )
					return;
				if ( this.recurrence != null )
					this.recurrence.InitRootAppointment( null );
				this.recurrence = value;
				if ( value != null )
					value.InitRootAppointment( this );
				this.NotifyPropChange( PropertyIds.Recurrence );
			}
		}

		/// <summary>Identifier of the recurrence this variance belongs to (Guid.Empty otherwise).</summary>
		public Guid RecurrenceId
		{
			get { return this.recurrence != null ? this.recurrence.Id : this.recurrenceId; }
			set { this.recurrenceId = value; }
		}

		/// <summary>The root of the recurring series this occurrence or variance is part of, or null (also for the root itself).</summary>
		public Appointment RecurringAppointmentRoot
		{
			get { return this.recurringAppointmentRoot; }
		}

		/// <summary>Whether this appointment holds a recurrence.</summary>
		public bool IsRecurringAppointmentRoot
		{
			get { return this.recurrence != null; }
		}

		/// <summary>Whether this appointment is part of a recurring series (root, occurrence or variance).</summary>
		public bool IsRecurring
		{
			get { return this.recurringAppointmentRoot != null || this.recurrence != null; }
		}

		/// <summary>The look of the appointment; an occurrence that was not changed takes the look of its series.</summary>
		public override Infragistics.Win.AppearanceBase Appearance
		{
			get { return this.isOccurrence && !this.isVariance && this.recurringAppointmentRoot != null ? this.recurringAppointmentRoot.Appearance : base.Appearance; }
			set { base.Appearance = value; }
		}

		/// <summary>Whether the appointment (for an occurrence that was not changed, its series) has an appearance.</summary>
		public override bool HasAppearance
		{
			get { return this.isOccurrence && !this.isVariance && this.recurringAppointmentRoot != null ? this.recurringAppointmentRoot.HasAppearance : base.HasAppearance; }
		}

		/// <summary>Whether this is an occurrence of a recurring series (not the root).</summary>
		public bool IsOccurrence
		{
			get { return this.isOccurrence || this.isVariance; }
		}

		/// <summary>Whether this is an occurrence that was changed or removed.</summary>
		public bool IsVariance
		{
			get { return this.isVariance; }
		}

		/// <summary>Whether this occurrence was removed from its series.</summary>
		public bool IsRemoved
		{
			get { return this.isRemoved; }
			set
			{
				if ( this.isRemoved == value )
					return;
				this.BeforeChange();
				this.isRemoved = value;
				this.NotifyPropChange( PropertyIds.IsRemoved );
			}
		}

		/// <summary>Whether the appointment is shown; an occurrence removed from its series is not.</summary>
		public new bool Visible
		{
			get { return base.Visible && !this.isRemoved; }
			set { base.Visible = value; }
		}

		/// <summary>The start the occurrence had in its series before it was changed.</summary>
		public DateTime OriginalStartDateTime
		{
			get { return this.originalStartDateTime; }
			set { this.originalStartDateTime = value; }
		}

		internal int OriginalIndex
		{
			get { return this.originalIndex; }
			set { this.originalIndex = value; }
		}

		/// <summary>Whether the appointment spans more than one day.</summary>
		public bool IsMultiDay
		{
			get { return this.IsMultiDayHelper( this.CalendarInfo ); }
		}

		internal bool IsMultiDayHelper( UltraCalendarInfo calendarInfo )
		{
			if ( this.allDayEvent )
				return this.endDateTime.Date > this.startDateTime.Date.AddDays( 1 ) ||
					( this.endDateTime.Date > this.startDateTime.Date && this.endDateTime.TimeOfDay != TimeSpan.Zero );
			DateTime end = this.endDateTime;
			if ( end > this.startDateTime && end.TimeOfDay == TimeSpan.Zero )
				end = end.AddTicks( -1 );
			return end.Date > this.startDateTime.Date;
		}

		/// <summary>Whether a view is editing the appointment.</summary>
		public bool IsInEditMode
		{
			get { return false; }
		}

		internal bool IsBeingRemoved { get; set; }

		internal bool IsBeingReparented { get; set; }

		internal int BindingListIndex
		{
			get { return this.bindingListIndex; }
			set { this.bindingListIndex = value; }
		}

		internal object BindingListObject
		{
			get { return this.bindingListObject; }
			set { this.bindingListObject = value; }
		}

		#endregion // Properties

		#region Methods

		/// <summary>An occurrence that is changed becomes a variance: it is kept in the calendar's appointments.</summary>
		private void BeforeChange()
		{
			if ( !this.isOccurrence || this.isVariance || this.recurringAppointmentRoot == null )
				return;
			this.isVariance = true;
			UltraCalendarInfo info = this.recurringAppointmentRoot.CalendarInfo;
			if ( info != null && !info.Appointments.ContainsInstance( this ) )
			{
				this.InitCalendarInfo( null );
				info.Appointments.Add( this, false );
			}
			if ( this.recurringAppointmentRoot.Recurrence != null )
				this.recurringAppointmentRoot.Recurrence.BumpVariancesVersion();
		}

		internal void SetRecurringAppointmentRoot( Appointment root )
		{
			this.recurringAppointmentRoot = root;
			if ( root != null && root != this )
			{
				this.isVariance = true;
				this.isOccurrence = true;
			}
		}

		internal void RemoveRecurringAppointmentRoot()
		{
			this.recurringAppointmentRoot = null;
			this.isVariance = false;
			this.isOccurrence = false;
			this.recurrenceId = Guid.Empty;
		}

		private void CopyDataFrom( Appointment source )
		{
			this.subject = source.subject;
			this.location = source.location;
			this.allDayEvent = source.allDayEvent;
			if ( source.action != null )
				this.Action.CopyFrom( source.action );
			this.barColor = source.barColor;
			this.Tag = source.Tag;
			this.DataKey = source.DataKey;
			this.InitOwner( source.Owner );
			this.OwnerKey = source.OwnerKey;
			this.Visible = source.Visible;
			this.Locked = source.Locked;
			if ( source.Description.Length > 0 )
				base.Description = source.Description;
			if ( source.HasAppearance )
				this.Appearance = source.Appearance;
			if ( source.reminder != null )
			{
				this.Reminder.Enabled = source.reminder.Enabled;
				this.Reminder.DisplayInterval = source.reminder.DisplayInterval;
				this.Reminder.DisplayIntervalUnits = source.reminder.DisplayIntervalUnits;
				this.Reminder.DialogText = source.reminder.DialogText;
			}
		}

		/// <summary>
		/// Adds this appointment, or for a recurring root its occurrences (and not the removed ones), to the
		/// list when it intersects the range and belongs to one of the owners.
		/// </summary>
		internal void AddAppointmentsForDateRangeHelper( Owner[] owners, ArrayList list, DateTime startDateTime, DateTime endDateTime, bool adjustAllDayEvents )
		{
			if ( !this.IsAssociatedWithOwners( owners ) )
				return;

			if ( this.recurrence == null )
			{
				if ( this.isRemoved )
					return;
				if ( this.Intersects( this.startDateTime, this.endDateTime, startDateTime, endDateTime ) )
					list.Add( this );
				return;
			}

			// a recurring root: its occurrences in the range; a changed occurrence (variance) is in the
			// calendar's appointments and is added from there
			foreach ( DateTime start in this.recurrence.GetOccurrenceStartTimes( startDateTime, endDateTime ) )
			{
				if ( this.recurrence.FindVariance( start ) != null )
					continue;
				list.Add( this.recurrence.GetOccurrence( start ) );
			}
		}

		/// <summary>Whether an appointment from start to end falls in the range (its end inclusive); an all-day one covers its start and end dates whole.</summary>
		internal bool Intersects( DateTime start, DateTime end, DateTime rangeStart, DateTime rangeEnd )
		{
			if ( this.allDayEvent )
			{
				start = start.Date;
				end = end.Date.AddDays( 1 );
			}
			if ( end <= start )
				return start >= rangeStart && start <= rangeEnd;
			return start <= rangeEnd && end > rangeStart;
		}

		internal override bool DoesDateRangeHaveActivity( DateTime startDateTime, DateTime endDateTime, bool includeHidden )
		{
			if ( !includeHidden && !this.VisibleResolved )
				return false;
			if ( this.recurrence != null )
			{
				foreach ( DateTime start in this.recurrence.GetOccurrenceStartTimes( startDateTime, endDateTime ) )
				{
					Appointment variance = this.recurrence.FindVariance( start );
					if ( variance == null )
						return true;
				}
				return false;
			}
			if ( this.isRemoved )
				return false;
			return this.Intersects( this.startDateTime, this.endDateTime, startDateTime, endDateTime );
		}

		/// <summary>Moves the appointment by the offset (start and end, so the duration stays).</summary>
		public void OffsetStartTime( TimeSpan offset )
		{
			if ( offset == TimeSpan.Zero )
				return;
			this.BeforeChange();
			this.startDateTime = this.startDateTime + offset;
			this.endDateTime = this.endDateTime + offset;
			this.NotifyPropChange( PropertyIds.StartDateTime );
		}

		/// <summary>Whether the two are the same appointment (or occurrences of one series on the same original start).</summary>
		public bool IsSameAppointment( Appointment other )
		{
			if ( other == null )
				return false;
			if ( other == this )
				return true;
			return this.recurringAppointmentRoot != null && this.recurringAppointmentRoot == other.recurringAppointmentRoot &&
				this.IsOccurrence && other.IsOccurrence && this.originalStartDateTime == other.originalStartDateTime;
		}

		/// <summary>Whether the appointment has an enabled reminder.</summary>
		internal bool GetHasReminder()
		{
			return this.reminder != null && this.reminder.Enabled;
		}

		/// <summary>Whether the appointment (or, with checkRoot, the recurring series it belongs to) has an enabled reminder.</summary>
		internal bool GetHasReminder( bool checkRoot )
		{
			if ( this.GetHasReminder() )
				return true;
			return checkRoot && this.recurringAppointmentRoot != null && this.recurringAppointmentRoot != this && this.recurringAppointmentRoot.GetHasReminder();
		}

		/// <summary>Restarts the reminder check after a change.</summary>
		internal void WakeReminder()
		{
			this.CheckTimer();
		}

		/// <summary>Checks whether the reminder of the appointment is due (the calendar info's reminder check raises it).</summary>
		internal void CheckTimer()
		{
		}

		internal void VerifyDisposed()
		{
		}

		internal void BoundPropertySet( object bindingPropertyId, object value, AppointmentPropIds propId, bool dirty )
		{
		}

		internal void UndirtyBoundPropertyValue( AppointmentPropIds propId )
		{
		}

		internal void DirtyBoundPropertyValue( AppointmentPropIds propId )
		{
		}

		internal void ConvertDeserializedDates()
		{
		}

		/// <summary>A copy of the appointment (not in any calendar; a root's copy gets a copy of the recurrence).</summary>
		public Appointment Clone()
		{
			Appointment copy = new Appointment( this.startDateTime, this.endDateTime );
			copy.CopyDataFrom( this );
			copy.isRemoved = this.isRemoved;
			copy.originalStartDateTime = this.originalStartDateTime;
			if ( this.recurrence != null )
				copy.Recurrence = this.recurrence.Clone();
			else
				copy.recurrenceId = this.RecurrenceId;
			return copy;
		}

		/// <summary>The appointment's data as bytes (see FromBytes).</summary>
		public byte[] Save()
		{
			using ( MemoryStream stream = new MemoryStream() )
			using ( BinaryWriter w = new BinaryWriter( stream ) )
			{
				w.Write( 1 );
				w.Write( this.subject );
				w.Write( this.startDateTime.Ticks );
				w.Write( this.endDateTime.Ticks );
				w.Write( this.allDayEvent );
				w.Write( this.location );
				w.Write( this.Description );
				w.Write( this.OwnerKey == null ? string.Empty : this.OwnerKey );
				w.Write( this.action != null ? this.action.Command : string.Empty );
				w.Write( this.action != null ? this.action.Parameters : string.Empty );
				w.Write( this.action != null && this.action.Enabled );
				w.Write( this.action != null ? (int)this.action.Type : 0 );
				w.Write( this.isRemoved );
				w.Write( this.originalStartDateTime.Ticks );
				w.Write( this.RecurrenceId.ToString() );
				w.Write( this.recurrence != null ? (string)this.recurrence.Save( true ) : string.Empty );
				w.Write( this.reminder != null );
				if ( this.reminder != null )
				{
					w.Write( this.reminder.Enabled );
					w.Write( this.reminder.DisplayInterval );
					w.Write( (int)this.reminder.DisplayIntervalUnits );
					w.Write( this.reminder.DialogText == null ? string.Empty : this.reminder.DialogText );
				}
				w.Write( this.DataKey == null ? string.Empty : this.DataKey.ToString() );
				// The tag goes along when it can be serialized (the program keeps its item data there).
				byte[] tag = null;
				if ( this.Tag != null && this.Tag.GetType().IsSerializable )
				{
					try
					{
						using ( MemoryStream tagStream = new MemoryStream() )
						{
							new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Serialize( tagStream, this.Tag );
							tag = tagStream.ToArray();
						}
					}
					catch ( System.Runtime.Serialization.SerializationException )
					{
						tag = null;
					}
				}
				w.Write( tag != null );
				if ( tag != null )
				{
					w.Write( tag.Length );
					w.Write( tag );
				}
				// The appointment's own appearance goes along too (empty when it has none).
				using ( MemoryStream appearanceStream = new MemoryStream() )
				{
					if ( this.HasAppearance )
						new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Serialize( appearanceStream, this.Appearance );
					w.Write( (int)appearanceStream.Length );
					w.Write( appearanceStream.ToArray() );
				}
				w.Flush();
				return stream.ToArray();
			}
		}

		/// <summary>The appointment's data as text (asString) or bytes, for a data source.</summary>
		public object Save( bool asString )
		{
			byte[] bytes = this.Save();
			if ( asString )
				return Convert.ToBase64String( bytes );
			return bytes;
		}

		/// <summary>Makes an appointment from the bytes Save returned.</summary>
		public static Appointment FromBytes( byte[] bytes )
		{
			using ( BinaryReader r = new BinaryReader( new MemoryStream( bytes ) ) )
			{
				r.ReadInt32();
				string subject = r.ReadString();
				DateTime start = new DateTime( r.ReadInt64() );
				DateTime end = new DateTime( r.ReadInt64() );
				Appointment a = new Appointment( start, end, subject );
				a.allDayEvent = r.ReadBoolean();
				a.location = r.ReadString();
				string description = r.ReadString();
				if ( description.Length > 0 )
					a.Description = description;
				a.OwnerKey = r.ReadString();
				a.Action.Command = r.ReadString();
				a.Action.Parameters = r.ReadString();
				a.Action.Enabled = r.ReadBoolean();
				a.Action.Type = (AppointmentActionType)r.ReadInt32();
				a.isRemoved = r.ReadBoolean();
				a.originalStartDateTime = new DateTime( r.ReadInt64() );
				a.recurrenceId = new Guid( r.ReadString() );
				string recurrence = r.ReadString();
				if ( recurrence.Length > 0 )
					a.Recurrence = AppointmentRecurrence.Load( recurrence );
				if ( r.ReadBoolean() )
				{
					a.Reminder.Enabled = r.ReadBoolean();
					a.Reminder.DisplayInterval = r.ReadInt32();
					a.Reminder.DisplayIntervalUnits = (DisplayIntervalUnits)r.ReadInt32();
					a.Reminder.DialogText = r.ReadString();
				}
				string dataKey = r.ReadString();
				if ( dataKey.Length > 0 )
					a.DataKey = dataKey;
				if ( r.BaseStream.Position < r.BaseStream.Length && r.ReadBoolean() )
				{
					byte[] tag = r.ReadBytes( r.ReadInt32() );
					using ( MemoryStream tagStream = new MemoryStream( tag ) )
						a.Tag = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Deserialize( tagStream );
				}
				byte[] appearance = r.BaseStream.Position < r.BaseStream.Length ? r.ReadBytes( r.ReadInt32() ) : new byte[ 0 ];
				if ( appearance.Length > 0 )
					using ( MemoryStream appearanceStream = new MemoryStream( appearance ) )
						a.Appearance = (Infragistics.Win.AppearanceBase)new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Deserialize( appearanceStream );
				return a;
			}
		}

		#region IDataBoundItem

		object IDataBoundItem.ListObject
		{
			get { return this.bindingListObject; }
			set { this.bindingListObject = value; }
		}

		int IDataBoundItem.ListIndex
		{
			get { return this.bindingListIndex; }
			set { this.bindingListIndex = value; }
		}

		void IDataBoundItem.DirtyItem( UltraCalendarInfo calendarInfo, bool notify )
		{
		}

		#endregion // IDataBoundItem

		/// <summary>Widens the range so that it takes in this appointment (all occurrences of a recurring one).</summary>
		internal void GetRange( ref DateTime min, ref DateTime max )
		{
			DateTime start = this.allDayEvent ? this.startDateTime.Date : this.startDateTime;
			DateTime end = this.endDateTime;
			if ( this.recurrence != null )
				end = this.recurrence.RangeLimit == RecurrenceRangeLimit.LimitByDate && this.recurrence.RangeEndDate < DateTime.MaxValue.Date ? this.recurrence.RangeEndDate.AddDays( 1 ) + this.recurrence.OccurrenceDuration : DateTime.MaxValue;
			if ( start < min )
				min = start;
			if ( end > max )
				max = end;
		}

		#region iCalendar

		internal static void AppendICalendarHeader( System.Text.StringBuilder sb )
		{
			sb.Append( "BEGIN:VCALENDAR\r\n" );
			sb.Append( "VERSION:2.0\r\n" );
			sb.Append( "PRODID:-//Infragistics//UltraWinSchedule//EN\r\n" );
		}

		internal static void AppendICalendarFooter( System.Text.StringBuilder sb )
		{
			sb.Append( "END:VCALENDAR\r\n" );
		}

		private static string ICalText( string text )
		{
			return ( text ?? string.Empty ).Replace( "\\", "\\\\" ).Replace( ";", "\\;" ).Replace( ",", "\\," ).Replace( "\r\n", "\\n" ).Replace( "\n", "\\n" );
		}

		private static string ICalDate( DateTime value, bool allDay )
		{
			if ( allDay )
				return ";VALUE=DATE:" + value.ToString( "yyyyMMdd" );
			return ":" + value.ToUniversalTime().ToString( "yyyyMMdd'T'HHmmss'Z'" );
		}

		/// <summary>Writes the appointment as an iCalendar VEVENT (with its recurrence rule).</summary>
		internal void AppendAppointment( System.Text.StringBuilder sb )
		{
			sb.Append( "BEGIN:VEVENT\r\n" );
			sb.Append( "UID:" ).Append( this.RecurrenceId != Guid.Empty ? this.RecurrenceId.ToString() : Guid.NewGuid().ToString() ).Append( "\r\n" );
			sb.Append( "DTSTAMP" ).Append( ICalDate( DateTime.Now, false ) ).Append( "\r\n" );
			DateTime end = this.allDayEvent && this.endDateTime.Date == this.startDateTime.Date ? this.startDateTime.Date.AddDays( 1 ) : this.endDateTime;
			sb.Append( "DTSTART" ).Append( ICalDate( this.startDateTime, this.allDayEvent ) ).Append( "\r\n" );
			sb.Append( "DTEND" ).Append( ICalDate( end, this.allDayEvent ) ).Append( "\r\n" );
			sb.Append( "SUMMARY:" ).Append( ICalText( this.subject ) ).Append( "\r\n" );
			if ( this.location.Length > 0 )
				sb.Append( "LOCATION:" ).Append( ICalText( this.location ) ).Append( "\r\n" );
			if ( this.Description.Length > 0 )
				sb.Append( "DESCRIPTION:" ).Append( ICalText( this.Description ) ).Append( "\r\n" );
			if ( this.recurrence != null )
				sb.Append( "RRULE:" ).Append( this.recurrence.ToRRule() ).Append( "\r\n" );
			if ( this.reminder != null && this.reminder.Enabled )
			{
				sb.Append( "BEGIN:VALARM\r\nACTION:DISPLAY\r\n" );
				sb.Append( "TRIGGER:-PT" ).Append( (int)this.reminder.Interval.TotalMinutes ).Append( "M\r\n" );
				sb.Append( "DESCRIPTION:" ).Append( ICalText( this.subject ) ).Append( "\r\nEND:VALARM\r\n" );
			}
			sb.Append( "END:VEVENT\r\n" );
		}

		#endregion // iCalendar

		/// <summary>Returns the subject.</summary>
		public override string ToString()
		{
			return this.subject;
		}

		#endregion // Methods

		/// <summary>Merges the appointment's own appearance into the appearance being resolved.</summary>
		internal void ResolveAppearance( ref Infragistics.Win.AppearanceData appearance, ref Infragistics.Win.AppearancePropFlags requestedProps )
		{
			if ( this.HasAppearance )
				this.Appearance.MergeData( ref appearance, ref requestedProps );
		}

		/// <summary>Moves the appointment (keeping its length) so that it starts within the logical day of its start date.</summary>
		internal void MoveIntoToLogicalDay()
		{
			UltraCalendarInfo calendarInfo = this.CalendarInfo;
			if ( calendarInfo == null )
				return;
			DateTime dayStart, dayEnd;
			if ( !calendarInfo.GetLogicalTimeSlotExtent( this.StartDateTime.Date, out dayStart, out dayEnd ) )
				return;
			TimeSpan shift = TimeSpan.Zero;
			if ( this.StartDateTime < dayStart )
				shift = dayStart - this.StartDateTime;
			else if ( this.StartDateTime >= dayEnd )
				shift = dayEnd.AddMinutes( -1 ) - this.StartDateTime;
			if ( shift != TimeSpan.Zero )
			{
				TimeSpan duration = this.EndDateTime - this.StartDateTime;
				this.StartDateTime = this.StartDateTime + shift;
				this.EndDateTime = this.StartDateTime + duration;
			}
		}
	}
}
