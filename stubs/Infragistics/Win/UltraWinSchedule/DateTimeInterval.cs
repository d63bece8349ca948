// Stand-in for the missing rest of the control library: the base of a timeline's time interval (the span each column of a timeline covers).
using System;
using System.Runtime.Serialization;
using Infragistics.Shared;
using Infragistics.Shared.Serialization;
using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule.Timeline;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// The base of a timeline's time interval: the span each column covers, how a date snaps to a
	/// column (Floor), how to step to the next column (GetNextDate) and how a header shows a column.
	/// </summary>
	[Serializable]
	public abstract class DateTimeInterval : SubObjectBase
	{
		private int interval;
		private bool intervalSet;
		private UltraScheduleControlBase control;
		private string headerTextFormat;
		private string defaultHeaderTextFormat;
		private string labelText;
		private AppearanceBase headerAppearance;
		private TextOrientationInfo headerTextOrientation;
		private bool visible = true;
		private DateTimeIntervalDateNavigationButtonVisibility dateNavigationButtonVisibility = DateTimeIntervalDateNavigationButtonVisibility.Default;
		private TimelineViewDateNavigationButtonAction dateNavigationButtonAction = TimelineViewDateNavigationButtonAction.ScrollByInterval;

		/// <summary>Creates an interval of the default length.</summary>
		protected DateTimeInterval() { }

		/// <summary>Creates an interval of a given number of units.</summary>
		protected DateTimeInterval( int interval )
		{
			this.interval = interval;
			this.intervalSet = true;
		}

		/// <summary>Reads an interval back from serialized data.</summary>
		protected DateTimeInterval( SerializationInfo info, StreamingContext context )
		{
			foreach ( SerializationEntry entry in info )
			{
				switch ( entry.Name )
				{
					case "Interval":
						this.interval = (int)Utils.DeserializeProperty( entry, typeof( int ), 0 );
						this.intervalSet = true;
						break;
					case "HeaderTextFormat":
						this.headerTextFormat = (string)Utils.DeserializeProperty( entry, typeof( string ), null );
						break;
					case "LabelText":
						this.labelText = (string)Utils.DeserializeProperty( entry, typeof( string ), null );
						break;
					case "Visible":
						this.visible = (bool)Utils.DeserializeProperty( entry, typeof( bool ), true );
						break;
				}
			}
		}

		/// <summary>Writes the interval's own settings into serialized data.</summary>
		protected void GetObjectData( SerializationInfo info, StreamingContext context )
		{
			if ( this.intervalSet )
				Utils.SerializeProperty( info, "Interval", this.interval );
			if ( this.headerTextFormat != null )
				Utils.SerializeProperty( info, "HeaderTextFormat", this.headerTextFormat );
			if ( this.labelText != null )
				Utils.SerializeProperty( info, "LabelText", this.labelText );
			if ( !this.visible )
				Utils.SerializeProperty( info, "Visible", this.visible );
		}

		#region Interval

		/// <summary>The default number of units of one column.</summary>
		protected internal virtual int DefaultInterval { get { return 1; } }

		/// <summary>The number of units one column covers.</summary>
		public int Interval
		{
			get { return this.intervalSet ? this.interval : this.DefaultInterval; }
			set
			{
				if ( value < 1 )
					throw new ArgumentOutOfRangeException( "value" );
				if ( this.intervalSet && value == this.interval )
					return;
				this.interval = value;
				this.intervalSet = true;
				this.NotifyPropChange( TimelineViewPropertyIds.Interval );
			}
		}

		/// <summary>The span of one column.</summary>
		public abstract TimeSpan NormalSpan { get; }

		/// <summary>The span the horizontal scroll bar moves by; zero lets the control decide.</summary>
		protected internal virtual TimeSpan HorizontalScrollRange { get { return TimeSpan.Zero; } }

		/// <summary>The unit the interval counts in.</summary>
		protected internal abstract TimeScaleResolution TimeScaleResolution { get; }

		/// <summary>Whether every column of the interval is the same length.</summary>
		protected internal virtual bool HasFixedDuration { get { return false; } }

		/// <summary>Whether the interval honours the calendar's logical day.</summary>
		public virtual bool SupportsLogicalDay { get { return true; } }

		/// <summary>Whether the interval's columns are shifted to a time zone of their own.</summary>
		internal virtual bool HasUtcOffset { get { return false; } }

		#endregion // Interval

		#region Control

		/// <summary>The control the interval belongs to.</summary>
		protected internal UltraScheduleControlBase Control { get { return this.control; } }

		/// <summary>Binds the interval to a control (or unbinds it with null).</summary>
		internal void SetControl( UltraScheduleControlBase control )
		{
			this.control = control;
		}

		/// <summary>Whether the interval is the primary interval of its control.</summary>
		internal bool IsPrimaryInterval
		{
			get
			{
				ITimelineControl timeline = this.control as ITimelineControl;
				return timeline != null && timeline.PrimaryInterval == this;
			}
		}

		#endregion // Control

		#region Header

		/// <summary>The format of the header text of a column; empty uses the default format.</summary>
		public string HeaderTextFormat
		{
			get { return this.headerTextFormat ?? string.Empty; }
			set
			{
				if ( value == this.headerTextFormat )
					return;
				this.headerTextFormat = value;
				this.NotifyPropChange( TimelineViewPropertyIds.HeaderTextFormat );
			}
		}

		/// <summary>The format the header text of a column uses.</summary>
		public string HeaderTextFormatResolved
		{
			get
			{
				if ( !string.IsNullOrEmpty( this.headerTextFormat ) )
					return this.headerTextFormat;
				if ( this.defaultHeaderTextFormat == null )
					this.defaultHeaderTextFormat = this.GetDefaultHeaderTextFormat();
				return this.defaultHeaderTextFormat;
			}
		}

		/// <summary>The default header text format of the interval.</summary>
		protected virtual string GetDefaultHeaderTextFormat()
		{
			return System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
		}

		/// <summary>Forgets the cached default header text format.</summary>
		protected void ResetDefaultHeaderTextFormat()
		{
			this.defaultHeaderTextFormat = null;
		}

		/// <summary>The text of a column header covering a range.</summary>
		public virtual string FormatDateRange( DateTime start, DateTime end )
		{
			string format = this.HeaderTextFormatResolved;
			try
			{
				return start.ToString( format );
			}
			catch ( FormatException )
			{
				return start.ToString();
			}
		}

		/// <summary>The label shown left of the interval's headers.</summary>
		public string LabelText
		{
			get { return this.labelText ?? string.Empty; }
			set
			{
				if ( value == this.labelText )
					return;
				this.labelText = value;
				this.NotifyPropChange( TimelineViewPropertyIds.LabelText );
			}
		}

		/// <summary>The appearance of the interval's column headers.</summary>
		public AppearanceBase HeaderAppearance
		{
			get
			{
				if ( this.headerAppearance == null )
					this.headerAppearance = new Appearance();
				return this.headerAppearance;
			}
			set
			{
				this.headerAppearance = value;
				this.NotifyPropChange( TimelineViewPropertyIds.HeaderAppearance );
			}
		}

		/// <summary>Whether a header appearance was made.</summary>
		public bool HasHeaderAppearance { get { return this.headerAppearance != null; } }

		/// <summary>The orientation of the header text; null is horizontal.</summary>
		public TextOrientationInfo HeaderTextOrientation
		{
			get { return this.headerTextOrientation; }
			set
			{
				this.headerTextOrientation = value;
				this.NotifyPropChange( TimelineViewPropertyIds.HeaderTextOrientation );
			}
		}

		/// <summary>Whether the interval's headers are shown.</summary>
		public bool Visible
		{
			get { return this.visible; }
			set
			{
				if ( value == this.visible )
					return;
				this.visible = value;
				this.NotifyPropChange( TimelineViewPropertyIds.Visible );
			}
		}

		/// <summary>The application styling role of the interval's column headers.</summary>
		internal virtual TimelineViewApplicationStylingRole ColumnHeaderAppStylingRole
		{
			get { return TimelineViewApplicationStylingRole.TimelineViewColumnHeaderDays; }
		}

		#endregion // Header

		#region Date navigation buttons

		/// <summary>Where the interval's headers show date navigation buttons.</summary>
		public DateTimeIntervalDateNavigationButtonVisibility DateNavigationButtonVisibility
		{
			get { return this.dateNavigationButtonVisibility; }
			set
			{
				this.dateNavigationButtonVisibility = value;
				this.NotifyPropChange( TimelineViewPropertyIds.DateNavigationButtonVisibility );
			}
		}

		/// <summary>Where the headers show navigation buttons: the primary interval shows none by default, the others on their first and last header.</summary>
		public DateTimeIntervalDateNavigationButtonVisibility DateNavigationButtonVisibilityResolved
		{
			get
			{
				if ( this.dateNavigationButtonVisibility != DateTimeIntervalDateNavigationButtonVisibility.Default )
					return this.dateNavigationButtonVisibility;
				return this.IsPrimaryInterval
					? DateTimeIntervalDateNavigationButtonVisibility.Hide
					: DateTimeIntervalDateNavigationButtonVisibility.ShowOnFirstAndLastHeader;
			}
		}

		/// <summary>What the navigation buttons do.</summary>
		public TimelineViewDateNavigationButtonAction DateNavigationButtonAction
		{
			get { return this.dateNavigationButtonAction; }
			set
			{
				this.dateNavigationButtonAction = value;
				this.NotifyPropChange( TimelineViewPropertyIds.DateNavigationButtonAction );
			}
		}

		/// <summary>What the navigation buttons do.</summary>
		public TimelineViewDateNavigationButtonAction DateNavigationButtonActionResolved
		{
			get { return this.dateNavigationButtonAction; }
		}

		/// <summary>The format of the tooltip of a navigation button ({0} is the date it goes to).</summary>
		internal string GetDateNavigationButtonToolTipFormat( TimelineViewDateNavigationButtonAction action )
		{
			return "{0}";
		}

		#endregion // Date navigation buttons

		#region Dates

		/// <summary>The start of the column holding a date; duration is the column's length less a second.</summary>
		protected virtual DateTime Floor( DateTime dateTime, out TimeSpan duration )
		{
			long spanTicks = this.NormalSpan.Ticks;
			if ( spanTicks <= 0 )
			{
				duration = TimeSpan.Zero;
				return dateTime;
			}
			long start = ( dateTime.Ticks / spanTicks ) * spanTicks;
			duration = TimeSpan.FromTicks( spanTicks ).Subtract( TimeSpan.FromSeconds( 1 ) );
			return new DateTime( start );
		}

		/// <summary>The start of the column holding a date, the column's length less a second, and how far the date lies into the column.</summary>
		public DateTime Floor( DateTime dateTime, out TimeSpan duration, out TimeSpan offsetFromStart )
		{
			DateTime start = this.Floor( dateTime, out duration );
			offsetFromStart = dateTime.Subtract( start );
			return start;
		}

		/// <summary>The start of the next (or previous) column.</summary>
		public virtual DateTime GetNextDate( DateTime date, bool forward )
		{
			TimeSpan span = this.NormalSpan;
			try
			{
				return forward ? date.Add( span ) : date.Subtract( span );
			}
			catch ( ArgumentOutOfRangeException )
			{
				return forward ? DateTime.MaxValue : DateTime.MinValue;
			}
		}

		/// <summary>The start of the column a number of columns away (negative goes back).</summary>
		public DateTime GetNextDate( DateTime date, int count )
		{
			bool forward = count >= 0;
			for ( int i = Math.Abs( count ); i > 0; i-- )
				date = this.GetNextDate( date, forward );
			return date;
		}

		/// <summary>A date the interval's columns are anchored on, if any.</summary>
		internal DateTime? GetSynchronizingDate()
		{
			return null;
		}

		/// <summary>Shifts a column range to the calendar's time zone of the interval.</summary>
		protected internal virtual void TranslateRangeForTimeZone( ref DateTime start, ref DateTime end ) { }

		/// <summary>Shifts a range of whole days by the logical day offset.</summary>
		internal void TranslateRangeForLogicalDay( ref DateTime start, ref DateTime end, TimeSpan logicalDayOffset, TimeSpan logicalDayDuration )
		{
			if ( (int)this.TimeScaleResolution < (int)TimeScaleResolution.CurrentLogicalDay )
				return;
			start = start.Add( logicalDayOffset );
			end = end.Add( logicalDayOffset );
		}

		/// <summary>Whether a column is in working hours.</summary>
		internal virtual TimeSlotAppearanceResolutionContext GetTimeSlotAppearanceResolutionContext( Owner owner, DateTime startTime, DateTime endTime )
		{
			return TimeSlotAppearanceResolutionContext.TimeSlot;
		}

		#endregion // Dates

		#region Copy, serialize, reset

		/// <summary>Copies the settings of another interval.</summary>
		protected void InitializeFrom( DateTimeInterval source, bool notify )
		{
			this.interval = source.interval;
			this.intervalSet = source.intervalSet;
			this.headerTextFormat = source.headerTextFormat;
			this.labelText = source.labelText;
			this.headerTextOrientation = source.headerTextOrientation;
			this.visible = source.visible;
			this.dateNavigationButtonVisibility = source.dateNavigationButtonVisibility;
			this.dateNavigationButtonAction = source.dateNavigationButtonAction;
			if ( source.headerAppearance != null )
				this.headerAppearance = (AppearanceBase)source.headerAppearance.Clone();
			this.defaultHeaderTextFormat = null;
			if ( notify )
				this.NotifyPropChange( TimelineViewPropertyIds.DateTimeInterval_InitializeFrom );
		}

		/// <summary>A copy of the interval.</summary>
		public abstract DateTimeInterval Clone();

		/// <summary>Whether any setting differs from its default.</summary>
		public override bool ShouldSerialize()
		{
			return this.intervalSet || this.headerTextFormat != null || this.labelText != null || !this.visible || base.ShouldSerialize();
		}

		/// <summary>Puts every setting back to its default.</summary>
		public override void Reset()
		{
			this.intervalSet = false;
			this.headerTextFormat = null;
			this.labelText = null;
			this.visible = true;
			this.headerAppearance = null;
			this.headerTextOrientation = null;
			this.defaultHeaderTextFormat = null;
			base.Reset();
		}

		#endregion // Copy, serialize, reset
	}
}
