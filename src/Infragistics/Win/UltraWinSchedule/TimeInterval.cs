using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using Infragistics.Shared;
using Infragistics.Shared.Serialization;
using System.Globalization;
using Infragistics.Win.UltraWinSchedule.TimelineView.Design;
using System.Security.Permissions;
using Infragistics.Win.UltraWinSchedule.Timeline;


namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// Type which defines the time intervals (i.e., ticks) displayed in the <see cref="TimelineView"/> control.
	/// </summary>
	[Serializable()]
	[TypeConverter(typeof(DateTimeIntervalTypeConverter))]
	public class TimeInterval : DateTimeInterval, ISerializable, ICloneable
	{
		#region Constructors

		// Since the default interval is dependant on the IntervalUnits
		// we shouldn't declare a single DefaultInterval constant value
		private const TimeIntervalUnits	defaultIntervalUnits	= TimeIntervalUnits.Minutes;
                internal const int defaultIntervalActual        = 15;

		// Made the ctor publicly accessible in order to maintain backwards compatiblity of the control.
		// 
		/// <summary>
		/// Initializes a new instance if <see cref="TimeInterval"/>.
		/// </summary>
		public TimeInterval( ) { }

		/// <summary>
		/// Initializes a <see cref="TimeInterval"/>.
		/// </summary>
		/// <param name="interval">Interval value.</param>
		/// <param name="intervalUnits">Interval units.</param>
		public TimeInterval( int interval, TimeIntervalUnits intervalUnits ) : base( interval )
		{
			this.intervalUnits = intervalUnits;
		}

		#endregion // Constructors

		#region DefaultInterval

		/// <summary>
		/// Returns the default interval based on the current <see cref="TimelineViewControl.IntervalUnits"/> setting
		/// </summary>
		protected internal override int DefaultInterval
		{
			get
			{
				return this.intervalUnits == TimeIntervalUnits.Minutes
					? defaultIntervalActual
					: base.DefaultInterval;
			}
		}

		#endregion DefaultInterval

		#region IntervalUnits

		/// <summary>
		/// Time interval units of this tick.
		/// </summary>
		/// <seealso cref="TimelineViewControl.IntervalUnits"/>
		/// <seealso cref="Property.DefaultValue"/>
		/// <seealso cref="Property.ResetValue"/>
		/// <seealso cref="Property.ShouldSerializeValue"/>
		[LocalizedDescription("LD_TimeInterval_IntervalUnits")]
		[LocalizedCategory("LC_DateTimeInterval_Interval")]
		public TimeIntervalUnits IntervalUnits
		{
			get
			{
				return this.intervalUnits;
			}
			set
			{
				if ( value != this.intervalUnits )
				{
					this.intervalUnits = value;
					// The default header format depends on the units, so it is rebuilt whenever
					// the units change.
					this.ResetDefaultHeaderTextFormat( );

					base.NotifyPropChange( TimelineViewPropertyIds.IntervalUnits );
				}
			}
		}

		/// <summary>
		/// Returns true if the <see cref="IntervalUnits"/> property needs to be serialized.
		/// </summary>
		/// <returns>True if the <see cref="IntervalUnits"/> property needs to be serialized.</returns>
		protected internal bool ShouldSerializeIntervalUnits( )
		{
			return !( this.intervalUnits == TimeIntervalUnits.Minutes );
		}

		/// <summary>
		/// Resets the <see cref="IntervalUnits"/> property to its default value.
		/// </summary>
		public void ResetIntervalUnits( )
		{
			this.IntervalUnits = TimeIntervalUnits.Minutes;
		}

		#endregion // IntervalUnits

		#region NormalSpan

		/// <summary>
		/// Returns normal timespan of the tick.
		/// </summary>
		/// <returns>Returns normal timespan of the tick.</returns>
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public override TimeSpan NormalSpan
		{
			get
			{
				// Hour units are converted to minutes, so NormalSpan is always a whole number of
				// minutes.
				return TimeSpan.FromMinutes( ( TimeIntervalUnits.Minutes == this.intervalUnits )
					? this.Interval : this.Interval * 60 );
			}
		}

		#endregion NormalSpan

		#region HorizontalScrollRange

		/// <summary>
		/// Returns the amount the horizontal <see cref="Timeline"/> scrollbar scrolls by when clicked. In case of the <see cref="TimeInterval"/> the scrolling is done by one day. For example, if <see cref="TimelineViewControl.TimeScaleCamera"/> is set to 4 days-1 hour interval, clicking on the horizontal scrollbar of <see cref="Timeline"/> would move the view by 1 day (1 hour is &lt;= than 1 day).
		/// </summary>
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		protected internal override TimeSpan HorizontalScrollRange
		{
			get
			{
				// A zero range is returned here; the one-day scrolling described above is not
				// computed in this property.
				return TimeSpan.Zero;
			}
		}

		#endregion // HorizontalScrollRange

		#region TimeScaleResolution

		/// <summary>
		/// Specifies the time scale resolution.
		/// </summary>
		/// <seealso cref="TimeScaleResolution"/>
		protected internal override TimeScaleResolution TimeScaleResolution
		{
			get
			{
				return TimeIntervalUnits.Minutes == this.intervalUnits
					? TimeScaleResolution.Minute : TimeScaleResolution.Hour;
			}
		}

		#endregion // TimeScaleResolution

		#region GetTimeSlotAppearanceResolutionContext

		internal override TimeSlotAppearanceResolutionContext GetTimeSlotAppearanceResolutionContext(Owner owner, DateTime startTime, DateTime endTime)
		{
			TimeScaleResolution timeScaleResolution = this.TimeScaleResolution;

			if (TimeScaleResolution.Minute == timeScaleResolution ||
				TimeScaleResolution.Hour == timeScaleResolution)
			{
				if (owner != null)
				{
                    TimeSpan startTimeSpan	= startTime.TimeOfDay;
                    TimeSpan endTimeSpan	= endTime.TimeOfDay;

                    // Working-hours checks by owner are only made when the end time of day does
                    // not exceed the start by more than a day; otherwise the base class resolves
                    // the slot.
                    if (endTimeSpan.Subtract(startTimeSpan).TotalDays <= 1)
                    {
                        return ((owner.IsInWorkingHours(startTime.Date, startTime.TimeOfDay, endTime.TimeOfDay, true))
                            ? TimeSlotAppearanceResolutionContext.TimeSlotWorkingHour
                            : TimeSlotAppearanceResolutionContext.TimeSlotNonWorkingHour);
                    }					
				}
				else
				{
					// With no owner, the control's calendar info decides working hours, and
					// without one the base class resolution is used.
					UltraScheduleControlBase control = this.Control;
					UltraCalendarInfo calendarInfo = control != null ? control.CalendarInfo : null;
					
					if ( null != calendarInfo)
					{
						return ( ( calendarInfo.IsInWorkingHours( startTime, endTime, true ) )
							? TimeSlotAppearanceResolutionContext.TimeSlotWorkingHour
							: TimeSlotAppearanceResolutionContext.TimeSlotNonWorkingHour );
					}
				}
			}

			return base.GetTimeSlotAppearanceResolutionContext( owner, startTime, endTime );
		}

		#endregion // GetTimeSlotAppearanceResolutionContext

		#region HasFixedDuration

		/// <summary>
		/// Specifies whether the duration of the <see cref="TimeInterval"/> is fixed.
		/// </summary>
		/// <seealso cref="HasFixedDuration"/>
        protected internal override bool HasFixedDuration
		{
			get
			{
				return true;
			}
		}

		#endregion // HasFixedDuration

		#region TimeZone

		/// <summary>
		/// Gets or sets the time zone that should be used when displaying this interval's cells on the <see cref="TimebarControl"/>
		/// control. If this is not set then the <see cref="TimebarControl.TimeZonesInternal"/> setting will be used to determine the
		/// time zone based upon the cells start time.
		/// <seealso cref="TimebarControl.TimeZonesInternal"/>
		/// <seealso cref="Property.DefaultValue"/>
		/// <seealso cref="Property.ResetValue"/>
		/// <seealso cref="Property.ShouldSerializeValue"/>
		/// </summary>
		/// <remarks>
		/// <para class="note"><b>Note: </b>This property is only used when assigned to a <see cref="TimebarControl"/>. It is not used on the <see cref="TimelineView"/></para>
		/// </remarks>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Editor(typeof(TimeZoneInfoTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[TypeConverter(typeof(TimeZoneStandardNameTypeConverter))]
		[LocalizedDescription( "LD_TimeInterval_TimeZone" )]
		[LocalizedCategory("LC_DateTimeInterval_TimeZone")]
		public TimeZoneInfo TimeZone
		{
			get 
			{ 
				// The zone is resolved lazily from the stored standard name, because
				// deserialization and InitializeFrom may set only the name.
				if(!string.IsNullOrEmpty(this.timeZoneInfoStandardName) && this.timeZoneInfo == null)
				{
					this.timeZoneInfo = TimeZoneInfo.FromStandardName(this.timeZoneInfoStandardName, false);
				}

				return this.timeZoneInfo; 
			}
			set
			{
				if(value != this.timeZoneInfo)
				{
					// The name is kept in step with the zone so that designer serialization
					// through TimeZoneInfoStandardName round-trips.
					this.timeZoneInfoStandardName = (value != null) ? value.StandardName : string.Empty;
					this.timeZoneInfo = value;

					base.NotifyPropChange(TimelineViewPropertyIds.TimeZone);
				}
			}
		}

		/// <summary>
		/// Returns true if the <see cref="TimeZone"/> property needs to be serialized.
		/// </summary>
		/// <returns>True if the <see cref="TimeZone"/> property needs to be serialized.</returns>
		protected internal bool ShouldSerializeTimeZone()
		{
			return this.TimeZone != null;
		}

		/// <summary>
		/// Resets the <see cref="TimeZone"/> property to its default value.
		/// </summary>
		public void ResetTimeZone()
		{
			this.TimeZone = null;
		}

		/// <summary>
		/// Gets/sets the value of the TimeZone. This is used for serialization purposes. Use the <see cref="TimeZone"/> property to set the timezone on this object.
		/// </summary>
		/// <remarks>
		/// <para class="note"><b>Note: </b>This property is only used when assigned to a <see cref="TimebarControl"/>. It is not used on the <see cref="TimelineView"/></para>
		/// </remarks>
		[Browsable(false)]
		[EditorBrowsable( EditorBrowsableState.Never )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		public string TimeZoneInfoStandardName
		{
			get { return this.timeZoneInfoStandardName; }
			set
			{
				if(value  != this.timeZoneInfoStandardName)
				{
					// timeZoneInfo is not cleared here, so an already resolved zone stays in
					// effect until it is reassigned.
					this.timeZoneInfoStandardName = value;
					base.NotifyPropChange(TimelineViewPropertyIds.TimeZone);
				}
			}
		}

		/// <summary>
		/// Returns true if the <see cref="TimeZoneInfoStandardName"/> property needs to be serialized.
		/// </summary>
		/// <returns>True if the <see cref="TimeZoneInfoStandardName"/> property needs to be serialized.</returns>
		protected internal bool ShouldSerializeTimeZoneInfoStandardName()
		{
			return !string.IsNullOrEmpty(this.timeZoneInfoStandardName);
		}

		#endregion //TimeZone
			
		#region ColumnHeaderAppStylingRole Property

		internal override TimelineViewApplicationStylingRole ColumnHeaderAppStylingRole
		{
			get
			{
                switch (this.intervalUnits)
                {
                    case TimeIntervalUnits.Minutes:
                        return TimelineViewApplicationStylingRole.TimelineViewColumnHeaderMinutes;
                    case TimeIntervalUnits.Hours:
                    default:
                        return TimelineViewApplicationStylingRole.TimelineViewColumnHeaderHours;
                }
	        }
		}

		#endregion // ColumnHeaderAppStylingRole Property

		#region NormalSpanMinute

		internal static TimeSpan NormalSpanMinute
		{
			get
			{ 
				return TimeSpan.FromMinutes( 15 );
			}
		}

		#endregion // NormalSpanMinute

		#region NormalSpanHour
		internal static TimeSpan NormalSpanHour
		{
			get
			{
				return TimeSpan.FromHours( 1 );
			}
		}
		#endregion // NormalSpanHour

		#region Base Class Overrides

		#region GetDefaultHeaderTextFormat

		/// <summary>
		/// Returns the default header text format.
		/// <seealso cref="TimelineViewControl.ColumnHeaderTextFormatProvider"/>
		/// </summary>
		/// <returns>Default header text format.</returns>
		protected override string GetDefaultHeaderTextFormat( )
		{
			TimeIntervalUnits  timeIntervalUnits = this.IntervalUnits;
			string defaultHeaderFormat          = string.Empty;

			// time strings have a sortable format of 'T' 
			// (e.g. Tuesday, July 05, 2005 7:04:11 AM)
			// that will display a seconds portion. We
			// need to remove it in this case.
			if ( timeIntervalUnits == TimeIntervalUnits.Hours )
			{
				// The second and minute specifiers are stripped so that hour ticks show only the
				// hour; minute ticks strip only the seconds.
				defaultHeaderFormat = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.LongTimePattern.Replace(":s", string.Empty).
														Replace("s", string.Empty).
														Replace(":m", string.Empty).
														Replace("m", string.Empty);

			}
			else
			{
				defaultHeaderFormat = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.LongTimePattern.Replace(":s", string.Empty).
																				Replace("s", string.Empty);
			}

			// java convert formats can put an extra "H" in, so we need to guard against that.
			if (string.Equals(defaultHeaderFormat, @"H", StringComparison.InvariantCulture))
				defaultHeaderFormat = "HH";

            // for some cultures we're ending up with invalid format strings, not sure why
            // this guards against it
            try
            {
                // This is a trial format. If the stripped pattern throws, the culture's full long
                // time pattern is used instead.
                DateTime.Today.ToString(defaultHeaderFormat);
            }
            catch
            {
                defaultHeaderFormat = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.LongTimePattern;
            }

			return defaultHeaderFormat;
		}

		#endregion // GetDefaultHeaderTextFormat

		#region Floor

		/// <summary>
		/// Returns the floor date time.
		/// </summary>
		/// <param name="dateTime">The date time.</param>
		/// <param name="duration">Duration that is returned back.</param>
		/// <returns>Returns the floor of <paramref name="dateTime"/>.</returns>
		protected override DateTime Floor( DateTime dateTime, out TimeSpan duration )
		{
			duration = TimeSpan.Zero;

			DateTime startOfDay = dateTime.Date;

			// If we are hosted in a timelineview then we should take into account the logical day
			//
			Timeline.ITimelineControl ctrl = this.Control as Timeline.ITimelineControl;

			// Only when hosted in a timeline control that supports a logical day is the day start
			// moved off midnight; otherwise ticks are counted from the calendar date.
			if ( ctrl != null && this.SupportsLogicalDay )
			{
				DateTime logicalStart			= startOfDay;
				DateTime logicalEnd				= dateTime;
				TimeSpan logicalDayOffset		= TimeSpan.Zero;
				TimeSpan logicalDayDuration		= UltraCalendarInfo.defaultLogicalDayDuration;

				if ( UltraScheduleControlBase.GetLogicalDayExtent( ctrl.CalendarInfo, ctrl.PrimaryInterval, startOfDay, out logicalStart, out logicalEnd, out logicalDayOffset, out logicalDayDuration ) )
				{
					// Verify that the logical day is within the start of day and one day
					// after. This correction is needed in cases when the given date time
					// is almost a day later than the start of day. Take for example the
					// same scenario as in this case of any other work week: Mon thru Thu.
					// In that case if pass in Sat at almost end-of-day, then the logical
					// day will be computed for Tue. Reason is that it takes into account
					// the work week offset which is a bug as far as I can tell. However
					// in the cases where the logical day is not constant we need to keep track
					// of the offset and thus still need that code.
					// 
					VerifyLogicalDay( startOfDay, ref logicalStart, ref logicalEnd, logicalDayDuration );

					startOfDay = logicalStart;
				}
			}


			// Cache it away in a local variable to avoid recacluating it.
			
			int intervalInMinutes = (int)this.NormalSpan.TotalMinutes;

			// Within timelines, the map function would not 
			// handle dates not within the timeline's start/end range.
			TimeSpan timeIntoDay = dateTime.Subtract( startOfDay );
			int totalMinutesIntoDay = (int)timeIntoDay.TotalMinutes;

			
			// Integer division snaps down to the tick boundary. Example: 15-minute ticks and 10:37
			// gives 637 / 15 = 42, so the interval starts at 42 * 15 = 630 minutes, which is
			// 10:30.
			int minutesSinceStart = intervalInMinutes > 0 ? totalMinutesIntoDay / intervalInMinutes : 0;
			DateTime startOfInterval = startOfDay.Add( TimeSpan.FromMinutes( minutesSinceStart * intervalInMinutes ) );

			// And that the duration is kept under a day. If day is specified as 1 day 1 second
			// then the floor function would mess up for the last second of the day.
			int totalDurationInSeconds = intervalInMinutes * 60;
			// The duration is one second short of the tick, so a 15-minute tick reports 899
			// seconds and the tick's end never equals the start of the next tick.
			duration = TimeSpan.FromSeconds( totalDurationInSeconds - 1 );

			// Return the start of the interval
			return startOfInterval;
		}

		#endregion // Floor

		#region GetNextDate

		/// <summary>
		/// Computes and returns the date after (or before when using the reverse overload) the specified date.
		/// </summary>
		/// <param name="date">Start date to build from.</param>
		/// <param name="forward">True for applying date forward</param>
		/// <returns>Returns a new date in the specified direction.</returns>
		public override DateTime GetNextDate( DateTime date, bool forward )
		{
			TimeSpan ns = this.NormalSpan;

			// find out where we are in this day..
			int normalSpan = (int)ns.TotalMinutes;
			
			// If we are hosted in a timelineview then we should take into account the logical day
			//
			Timeline.ITimelineControl ctrl = this.Control as Timeline.ITimelineControl;

			DateTime nextDate = date;

			bool logicalDayIsConstant		= false;
			DateTime logicalStart			= DateTime.MinValue;
			DateTime logicalEnd				= DateTime.MinValue;
			TimeSpan logicalDayOffset		= TimeSpan.Zero;
			TimeSpan logicalDayDuration		= UltraCalendarInfo.defaultLogicalDayDuration;

			// ctrl is dereferenced here without a null check, so SupportsLogicalDay being true is
			// assumed to imply the control is an ITimelineControl.
			bool hasLogicalDay		= this.SupportsLogicalDay
				? UltraScheduleControlBase.GetLogicalDayExtent(ctrl.CalendarInfo, ctrl.PrimaryInterval, nextDate, out logicalStart, out logicalEnd, out logicalDayOffset, out logicalDayDuration)
				: false;

			bool verifiedForLogicalDay = false;

			if ( hasLogicalDay )
			{
				// A logical day shorter than the default duration is treated as constant, and such
				// a day is snapped with VerifyForLogicalDay instead of being shifted whole days.
				logicalDayIsConstant	= logicalDayDuration < UltraCalendarInfo.defaultLogicalDayDuration;

				if ( logicalDayIsConstant )
				{
					// When the date had to be moved into the logical day, that moved date is the
					// answer and the normal tick step is skipped.
					verifiedForLogicalDay = VerifyForLogicalDay( ref nextDate,  logicalStart, logicalEnd, logicalDayOffset, logicalDayDuration, forward, ns );
				}
				else
				{
					// Verify that the logical day is within the start of day and one day
					// after. This correction is needed in cases when the given date time
					// is almost a day later than the start of day. Take for example the
					// same scenario as in this case of any other work week: Mon thru Thu.
					// In that case if pass in Sat at almost end-of-day, then the logical
					// day will be computed for Tue. Reason is that it takes into account
					// the work week offset which is a bug as far as I can tell. However
					// in the cases where the logical day is not constant we need to keep track
					// of the offset and thus still need that code.
					// 
					VerifyLogicalDay( date.Date, ref logicalStart, ref logicalEnd, logicalDayDuration );
				}
			}

			if ( verifiedForLogicalDay )
			{
				return nextDate;
			}

			DateTime startOfDay		= hasLogicalDay
				? logicalStart
				: date.Date;

			// Compute the start offset to handle times when the startOfDay
			// date returned from DateTime is not perfect due to timezone
			// time adjustments
			int startOffset = (int)nextDate.Subtract( startOfDay ).TotalMinutes;


			// Within timelines, the map function would not 
			// handle dates not within the timeline's start/end range.
			int remainder = 0;
			// A non-zero remainder means the date is off a tick boundary. Example: 15-minute ticks
			// and an offset of 40 gives dayFactor 2 and remainder 10.
			int dayFactor = Math.DivRem( startOffset, normalSpan, out remainder );
			
			
			// If this time is not at the day/time boundry, then
			// go to the next day/hour, rather than just adding a day/hour on...
			if ( remainder > 0 )
			{
				// If this is the previous day, this could result in a negative
				// value, so we just bubble it up as the days factor - this fixes
				// a previous piece of issue where going to the previous day would
				// go back two days.
				startOffset = dayFactor * normalSpan;
				
				if ( forward )
					startOffset += normalSpan;
				
				// ns keeps the tick span; only nextDate is moved to the tick boundary, and the
				// tick span is what gets passed to VerifyForLogicalDay below.
				nextDate = startOfDay.Add( TimeSpan.FromMinutes( startOffset ) );
			}
			else
				nextDate = base.GetNextDate( nextDate, forward );

			// If the logical day is constant, then there may be a need to move you
			// forward/backward more than the interval span.
			//
			if ( logicalDayIsConstant )
				VerifyForLogicalDay( ref nextDate, logicalStart, logicalEnd, logicalDayOffset, logicalDayDuration, forward, ns );

			return nextDate;
		}

		/// <summary>
		/// This shifts the logical day extents by exactly one day so that they bracket date. It
		/// only applies when the logical day is at least the default length; shorter, constant days
		/// are left for VerifyForLogicalDay.
		/// </summary>
		internal static void VerifyLogicalDay( DateTime date, ref DateTime logicalStart, ref DateTime logicalEnd, TimeSpan logicalDayDuration )
		{
			// Don't adjust the logical start of day and end of day if the logical day is 
			// constant. GetNextDate independently checks for that and moves you accordingly
			// over.
			//
			if ( logicalDayDuration >= UltraCalendarInfo.defaultLogicalDayDuration )
			{
				// Verify that the logical day is within the start of day and one day
				// after. This correction is needed in cases when the given date time
				// is almost a day later than the start of day. Take for example the
				// same scenario as in this case of any other work week: Mon thru Thu.
				// In that case if pass in Sat at almost end-of-day, then the logical
				// day will be computed for Tue. Reason is that it takes into account
				// the work week offset which is a bug as far as I can tell. However
				// in the cases where the logical day is not constant we need to keep track
				// of the offset and thus still need that code.
				// 
				int daysOffset = date < logicalStart
					? -1 : ( date > logicalEnd ? 1 : 0 );

				// Adjust the logical day extents by the adjusted offset not just
				// one day.
				// 
				// ----------------------------------------------------------------------
				if ( 0 != daysOffset )
				{
					logicalStart = logicalStart.AddDays( daysOffset );
					logicalEnd = logicalEnd.AddDays( daysOffset );
				}
				// ----------------------------------------------------------------------
			}
		}

		/// <summary>
		/// This moves date into the logical day when the tick starting at date does not fit within
		/// it. It returns true only when date was changed, and it changes date only when the
		/// logical day is shorter than the default duration.
		/// </summary>
		internal static bool VerifyForLogicalDay( ref DateTime date, DateTime logicalStart, DateTime logicalEnd, TimeSpan logicalDayOffset, TimeSpan logicalDayDuration, bool forward, TimeSpan intervalSpan )
		{
			DateTime normalSpanStart = date;
			// The end is made inclusive by subtracting one second, so a tick ending exactly at
			// logicalEnd still counts as inside.
			DateTime normalSpanEnd = date.Add( intervalSpan ).AddSeconds( -1 );

			// A tick lying fully within the logical day needs no move, so false is returned.
			if ( ( normalSpanStart >= logicalStart ) && ( normalSpanEnd <= logicalEnd ) ) 
			{
				// Already verified
				return false;
			}

			DateTime? verifiedDate = null;

			if ( logicalDayDuration < UltraCalendarInfo.defaultLogicalDayDuration )
			{
				// The names dayBefore and dayAfter do not match the values they hold: dayBefore is
				// the next day's logical start and dayAfter is the previous day's logical end.
				DateTime nextDayEnd = logicalEnd.AddDays( +1 );
				DateTime dayBefore = logicalStart.AddDays( +1 );
				DateTime dayAfter = logicalEnd.AddDays( -1 );

				if ( forward )
				{
					if ( normalSpanEnd > logicalEnd )
						verifiedDate = dayBefore;
					else if ( normalSpanEnd > dayAfter )
						verifiedDate = logicalStart;
				}
				else
				{
					// A negative offset means the logical day starts on the previous calendar day,
					// so stepping backward has to test the gaps on both sides of the window.
					if ( logicalDayOffset < TimeSpan.Zero )
					{
						if ( normalSpanStart > dayAfter && normalSpanEnd < logicalStart )
							verifiedDate = dayAfter.Subtract( intervalSpan );
						else if ( normalSpanStart > logicalEnd && normalSpanEnd < dayBefore )
							verifiedDate = logicalEnd.Subtract ( intervalSpan );
						else if ( normalSpanStart > nextDayEnd )
							verifiedDate = nextDayEnd.Subtract( intervalSpan );
					}
					else
					{
						if ( normalSpanStart < logicalStart )
							verifiedDate = dayAfter.Subtract( intervalSpan );
						else if ( normalSpanStart > dayAfter )
							verifiedDate = logicalEnd.Subtract( intervalSpan );
					}
				}
			}

			if ( verifiedDate != null )
				date = verifiedDate.Value;

			return verifiedDate != null;
		}

		#endregion // GetNextDate

		#region ShouldSerialize

		/// <summary>
        /// Returns true if any one or more properties on this object require serialization.
		/// </summary>
		/// <returns>Returns true if any one or more properties on this object require serialization.</returns>
		public override bool ShouldSerialize() 
		{
			return base.ShouldSerialize() ||
				this.ShouldSerializeIntervalUnits() ||
				this.ShouldSerializeTimeZone( );
		}

		#endregion // ShouldSerialize

		#region Reset

		/// <summary>
		/// Resets all serializable properties.
		/// </summary>
		public override void Reset( )
		{
			base.Reset( );
			this.ResetIntervalUnits();
			this.ResetTimeZone();
		}

		#endregion // Reset

		#region ToString

		/// <summary>
		/// ToString override.
		/// </summary>
		/// <returns>Interval and interval units.</returns>
		public override string ToString( )
		{
			return string.Format( "{0}: {1} {2}", this.GetType( ).Name, this.Interval, this.IntervalUnits );
		}

		#endregion // ToString

		#region TranslateRangeForTimeZone

		protected internal override void TranslateRangeForTimeZone( ref DateTime start, ref DateTime end )
		{
			// Only a non-primary interval with a zone set translates ranges. Those ranges are
			// treated as UTC and converted to the interval's zone.
			if ( this.HasUtcOffset )
			{
				start = this.timeZoneInfo.ToLocalTime( start, DateTimeKind.Utc );
				end = this.timeZoneInfo.ToLocalTime( end, DateTimeKind.Utc );
			}
		}
		#endregion //TranslateRangeForTimeZone

		#region HasUtcOffset

		internal override bool HasUtcOffset
		{
			get
			{
				// The primary interval always uses local time, even when a zone is assigned.
				return false == this.IsPrimaryInterval && this.TimeZone != null;
			}
		}
		#endregion //HasUtcOffset
		#endregion // Base Class Overrides
		#region ShortTimePattern
		/// <summary>
		/// Returns the 'Short time' associated with the <see cref="CultureInfo.CurrentCulture">CurrentCulture</see> DateTimeFormat.
		/// </summary>
		public static string ShortTimePattern
		{
			get
			{
				return System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern.Replace(":s", string.Empty).Replace("s", string.Empty);
			}
		}
		#endregion // ShortTimePattern

		#region Serialization

		#region Private Constructor

		/// <summary>
		/// Initializes a new instance of <see cref="TimeInterval"/> when deserialized.
		/// </summary>
		protected TimeInterval( SerializationInfo info, StreamingContext context) : base(info, context)
		{
			// For enhanced Serialization support
			// populate this object using deserialized properties
			//
			SerializationInfoEnumerator serEnum = info.GetEnumerator();

			while( serEnum.MoveNext() )
			{
				SerializationEntry entry = serEnum.Current;

				switch( entry.Name )
				{
					case "IntervalUnits":
						this.intervalUnits = (TimeIntervalUnits)
							Utils.DeserializeProperty(entry, typeof(TimeIntervalUnits), (TimeIntervalUnits)TimeIntervalUnits.Minutes);
						break;									
					case "TimeZone":
						string timeZoneInfoKey = (string)Utils.DeserializeProperty(entry, typeof(string), string.Empty);
						// A zone name saved by GetObjectData is resolved back here; an empty name
						// leaves no zone.
						this.timeZoneInfo = !string.IsNullOrEmpty(timeZoneInfoKey) ? TimeZoneInfo.FromStandardName(timeZoneInfoKey, false) : null;
						break;
				}
			}
		}
		#endregion Private Constructor

		#region GetObjectData
		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData( info, context );

			// For enhanced Serialization support
			// Add all properties that need serializing to the info
			//
			if (this.ShouldSerializeIntervalUnits())
				Utils.SerializeProperty(info, "IntervalUnits", this.intervalUnits);
			

			if (this.ShouldSerializeTimeZone())
			{
				// Save the standardname as a string since it has to reference a native
				// structure and is not serializable
				string timeZoneInfoKey = this.TimeZone.StandardName;
				Utils.SerializeProperty(info, "TimeZone", timeZoneInfoKey);

			}
		}
		#endregion // GetObjectData
		#endregion Serialization

		#region InitializeFrom

		/// <summary>
		/// Copies the properties from the specified source object.
		/// </summary>
		/// <param name="source"></param>
		public void InitializeFrom( TimeInterval source )
		{
			base.InitializeFrom( source, false );

			this.intervalUnits = source.intervalUnits;

			// Only the name is copied, and the target resolves the zone on its first read of
			// TimeZone, so the source's zone object is never shared.
			this.timeZoneInfoStandardName = source.timeZoneInfo != null ? source.timeZoneInfo.StandardName : source.timeZoneInfoStandardName;
			this.timeZoneInfo = null;

			base.NotifyPropChange( TimelineViewPropertyIds.DateTimeInterval_InitializeFrom );
		}

		#endregion // InitializeFrom

		#region Clone

		/// <summary>
		/// Creates a clone of this object instance.
		/// </summary>
		public override DateTimeInterval Clone()
		{
			TimeInterval clone = new TimeInterval();

			clone.InitializeFrom(this);

			return clone;
		}

		object ICloneable.Clone()
		{
			return this.Clone();
		}
		#endregion //Clone

		#region Private Members

		private TimeIntervalUnits	intervalUnits = defaultIntervalUnits;

		private TimeZoneInfo timeZoneInfo;
		private string timeZoneInfoStandardName;
		#endregion 
	}
}
