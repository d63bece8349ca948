using System;
using System.Drawing;
using System.Drawing.Design;
using System.Globalization;
using System.Windows.Forms;
using System.ComponentModel;

using Infragistics.Shared;
using Infragistics.Win.UltraWinSchedule.TimelineView;
using Infragistics.Win.UltraWinSchedule.TimelineView.UIActionNotification;
using Infragistics.Win.UltraWinSchedule.Timeline;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using AppEnum = System.Enum;
using PropChangeEventHandler = Infragistics.Shared.SubObjectPropChangeEventHandler;

namespace Infragistics.Win.UltraWinSchedule
{
    /// <summary>
    /// The UltraTimelineView control.
    /// </summary>
	public partial class UltraTimelineView : ControlWithActivityBase,
		ITimelineControl, IUltraLicensedComponent, ISelectionManager, ISupportInitialize,
		IUIActionNotifier,
		IEmbeddableEditorOwner
    {
		#region Overrides

		#region DateElementFromPoint

		// This method is used by the RecurrenceForm to determine the date from a given point.
		// The recurrence form navigates the control and needs to get timeline slot elements
		// which the minute snapping mechanism does not support.
		//
		internal override UIElement DateElementFromPoint( Point point )
		{
			// Each step yields null when the step before it did. That covers a missing main
			// element, no element under the point, or an element outside the activity area; only a
			// point inside the activity area reaches GetNearestTimeSlotElement.
			UIElement mainElement = this.UIElement;
			UIElement element		= null != mainElement ? mainElement.ElementFromPoint( point ) : null;

			ActivityAreaUIElement activityAreaElem = null != element 
				? element.GetAncestor( typeof( ActivityAreaUIElement ) ) as ActivityAreaUIElement : null;

			// If the item belongs to the activity area, find the time slot element at the position.
			//
			return null != activityAreaElem ? activityAreaElem.GetNearestTimeSlotElement( point, true ) : null;
		}

		#endregion // DateElementFromPoint

		#region Text

		/// <summary>
		/// Gets or sets the text associated with this control.
		/// </summary>
		[ Browsable( false ) ]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		public override string Text
		{
			get
			{
				return base.Text;
			}
			set
			{
				base.Text = value;
			}
		}

		#endregion // Text

		#region DefaultSize

		/// <summary>
		/// Returns a size indicating the default initial size of the control.
		/// </summary>
		protected override System.Drawing.Size DefaultSize 
		{
			get 
			{
				return DefaultControlSize;
			}
		}

		#endregion // DefaultSize

		#region TabNavigation

		/// <summary>
		/// Determines how tab/shift-tab keys navigate the control.
		/// Use <b>TabNavigationResolved</b> to retrieve the actual navigation mode of this property is set to <b>TabNavigation.Default</b>.
		/// </summary>
		[LocalizedDescription("LD_UltraTimelineView_TabNavigation")]
		[LocalizedCategory("LC_UserInteraction")]
		public Infragistics.Win.UltraWinSchedule.TabNavigation TabNavigation
		{
			get
			{
				return this.tabNavigation;
			}
			set
			{
				if ( value != this.tabNavigation )
				{
					this.tabNavigation = value;

					this.NotifyPropChange( PropertyIds.TabNavigation );
				}
			}
		}

		/// <summary>
		/// Indicates whether to serialize <see cref="TabNavigation"/> property.
		/// </summary>
		/// <returns></returns>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		protected bool ShouldSerializeTabNavigation( )
		{
			// Serialize only if it was set to some non-default value.
			// 
			return TabNavigation.Default != this.TabNavigation;
		}
		
		/// <summary>
		/// Resets the <see cref="TabNavigation"/> property.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetTabNavigation( )
		{
			this.TabNavigation = TabNavigation.Default;
		}

		/// <summary>
		/// Returns the resolved <b>TabNavigation</b>. If the value of the property is <b>TabNavigation.Default</b> then
		/// this property returns <b>TabNavigation.NextControlOnLastActivity</b>.
		/// </summary>
		[ Browsable( false ) ]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		public Infragistics.Win.UltraWinSchedule.TabNavigation TabNavigationResolved
		{
			get
			{
				TabNavigation tn = this.TabNavigation;

				// In the timelineview, the default behavior is to navigate activities first. If
				// all activities are navigated to then navigate to the next control
				//
				return TabNavigation.Default == tn ? TabNavigation.NextControlOnLastActivity : tn;
			}
		}

		#endregion // TabNavigation

		#endregion // Overrides

		#region Base Overrides

		#region Public Overrides

		// Don't expose BackColor and ForeColor properties since the control currently does not support
		// customizing these.
		//
		/// <summary>
		/// Return or set the background color.
		/// </summary>
		[Browsable( false )]
		[ DesignerSerializationVisibilityAttribute( DesignerSerializationVisibility.Hidden ) ]
		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		public override Color BackColor 
		{
			get 
			{
				return base.BackColor;
			}
			set 
			{
				base.BackColor = value;
			}
		}

		/// <summary>
		/// Return or set the foreground color.
		/// </summary>
		[Browsable( false )]
		[ DesignerSerializationVisibilityAttribute( DesignerSerializationVisibility.Hidden ) ]
		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		public override Color ForeColor 
		{
			get 
			{
				return base.ForeColor;
			}
			set 
			{
				base.ForeColor = value;
			}
		}

		// Don't expose RightToLeft property since right to left layout is not supported.
		//
		/// <summary>
		/// Returns or sets whether the control displays text from right to left.
		/// </summary>
		[Browsable( false )]
		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		[ DesignerSerializationVisibilityAttribute( DesignerSerializationVisibility.Hidden ) ]
		public override RightToLeft RightToLeft 
		{
			get 
			{
				return base.RightToLeft;
			}
			set 
			{
				base.RightToLeft = value;
			}
		}

		#endregion // Public Overrides

		#region Internal Overrides

		#region AppearanceManager

		internal TimelineViewAppearanceManager AppearanceManager
		{
			get 
			{
				// Created on first access and then kept, so all callers share one manager for this
				// control.
				if ( null == this.appearanceManager )
					this.appearanceManager = new TimelineViewAppearanceManager( this );

				return this.appearanceManager;
			}
		}

		#endregion // AppearanceManager

		#region Metrics

		internal TimelineViewMetrics Metrics
		{
			get 
			{
				// Created on first access and then kept, like AppearanceManager.
				if ( null == this.metrics )
					this.metrics = new TimelineViewMetrics(this);

				return this.metrics;
			}
		}

		#endregion // Metrics 

		#endregion // Internal Overrides

		#endregion // Base Overrides

		#region Props

		#region ActivityScrollButtonVisibility

		/// <summary>
		/// Specifies how the activity scroll buttons should be shown.
		/// </summary>
		[LocalizedDescription("LD_UltraTimelineView_ActivityScrollButtonVisibility")]
		[LocalizedCategory("LC_UserInteraction")]
		public TimelineViewActivityScrollButtonVisibility ActivityScrollButtonVisibility
		{
			get
			{
				return this.activityScrollButtonVisibility;
			}
			set
			{
				if ( value != this.activityScrollButtonVisibility )
				{
					this.activityScrollButtonVisibility = value;

					// Switching to Hide clears every stored activity scroll position. The field is
					// tested instead of a property, so nothing happens while no scroll manager
					// exists yet.
					if ( TimelineViewActivityScrollButtonVisibility.Hide == value && null != this.scrollManager )
						this.scrollManager.ClearAllActivityScrollPositions( );

					this.NotifyPropChange( TimelineViewPropertyIds.ActivityScrollButtonVisibility );
				}
			}
		}

		/// <summary>
		/// Indicates whether to serialize.
		/// </summary>
		/// <returns></returns>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		protected bool ShouldSerializeActivityScrollButtonVisibility( )
		{
			// Show is the default; this test and ResetActivityScrollButtonVisibility must use the
			// same value.
			return TimelineViewActivityScrollButtonVisibility.Show != this.ActivityScrollButtonVisibility;
		}
		
		/// <summary>
		/// Resets the property.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetActivityScrollButtonVisibility( )
		{
			this.ActivityScrollButtonVisibility = TimelineViewActivityScrollButtonVisibility.Show;
		}

		#endregion // ActivityScrollButtonVisibility

        #region MaximumOwnersInView

        /// <summary>
		/// Indicates the maximum number of owner columns that will be displayed.
		/// </summary>
		[LocalizedDescription("LD_UltraTimelineView_MaximumOwnersInView")]
		[LocalizedCategory("LC_Owners")]
		public int MaximumOwnersInView
		{
			get
			{
				return this.maximumOwnersInView;
			}
			set
			{
				if ( value != this.maximumOwnersInView )
				{
					// Zero is the default and means no explicit maximum, which OwnersInView turns
					// into at most two owners. A negative value throws before the field changes.
					if ( value < 0  )
						throw new ArgumentOutOfRangeException("value");

					this.maximumOwnersInView = value;

					this.NotifyPropChange( TimelineViewPropertyIds.MaximumOwnersInView );
				}
			}
		}

		/// <summary>
		/// Indicates whether to serialize.
		/// </summary>
		/// <returns></returns>
		[ EditorBrowsable( EditorBrowsableState.Advanced ) ]
		protected bool ShouldSerializeMaximumOwnersInView( )
		{
			// Must agree with the 0 assigned by ResetMaximumOwnersInView.
			return 0 != this.maximumOwnersInView;
		}
		
		/// <summary>
		/// Resets the MaximumOwnersInView property.
		/// </summary>
		[ EditorBrowsable( EditorBrowsableState.Advanced ) ]
		public void ResetMaximumOwnersInView( )
		{
			this.MaximumOwnersInView = 0;
		}

		#endregion // MaximumOwnersInView 

		#region MinimumActivityDuration

		/// <summary>
		/// Indicates the minimum duration of activities in the calendar.
		/// </summary>
		[ TypeConverter( typeof( Infragistics.Win.UltraWinSchedule.TimelineView.Design.TimeSpanTypeConverter ) ) ]
		[ Editor( typeof( Infragistics.Win.UltraWinSchedule.TimelineView.Design.TimeSpanTypeEditor ), typeof( UITypeEditor ) ) ]
		[ LocalizedDescription("LD_UltraTimelineView_MinimumActivityDuration") ]
		[ LocalizedCategory("LC_Activity") ]		
		public TimeSpan MinimumActivityDuration
		{
			get
			{
				return this.minimumActivityDuration;
			}
			set
			{
				if ( value != this.minimumActivityDuration )
				{
					// Negative spans are rejected before anything changes. A span whose Seconds
					// and Milliseconds are both zero is stored as given; any other span goes
					// through ActivityBase.Floor first.
					if ( value < TimeSpan.Zero )
						throw new ArgumentOutOfRangeException( SR.GetString( "UltraTimelineView_Exception_MinimumActivityDuration" ) );

					if ( value.Seconds > 0 || value.Milliseconds > 0 )
						value = ActivityBase.Floor( value );
					
					this.minimumActivityDuration = value;

					this.NotifyPropChange( TimelineViewPropertyIds.MinimumActivityDuration );
				}
			}
		}

		/// <summary>
		/// Indicates whether to serialize.
		/// </summary>
		/// <returns></returns>
		[ EditorBrowsable( EditorBrowsableState.Advanced ) ]
		protected bool ShouldSerializeMinimumActivityDuration( )
		{
			return System.TimeSpan.Zero != this.minimumActivityDuration;
		}
		
		/// <summary>
		/// Resets the MinimumActivityDuration property.
		/// </summary>
		[ EditorBrowsable( EditorBrowsableState.Advanced ) ]
		public void ResetMinimumActivityDuration( )
		{
			this.MinimumActivityDuration = TimeSpan.Zero;
		}

		/// <summary>
		/// Returns the resolved <see cref="MinimumActivityDuration"/> or the one that will be used.
		/// </summary>
		[ Browsable( false ) ]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		public TimeSpan MinimumActivityDurationResolved
		{
			get
			{
				TimeSpan min = this.MinimumActivityDuration;
				// Zero means no minimum and is returned unchanged, so
				// ActivityBase.SubtractOneSecond is only ever applied to a non-zero span.
				if ( TimeSpan.Zero == min )
					return System.TimeSpan.Zero;

				// MinimumAppointmentResizeDurationResolved compares against this adjusted value,
				// not against the stored one.
				ActivityBase.SubtractOneSecond( ref min );
				
				return min;
			}
		}

		#endregion // MinimumActivityDuration 

		#region MinimumAppointmentResizeDuration

		/// <summary>
		/// Indicates the minimum duration to which appointments can be resized.
		/// </summary>
		[ TypeConverter( typeof( Infragistics.Win.UltraWinSchedule.TimelineView.Design.TimeSpanTypeConverter ) ) ]
		[ Editor( typeof( Infragistics.Win.UltraWinSchedule.TimelineView.Design.TimeSpanTypeEditor ), typeof( UITypeEditor ) ) ]
		[ LocalizedDescription("LD_UltraTimelineView_MinimumActivityDuration") ]
		[ LocalizedCategory("LC_UserInteraction") ]		
		public TimeSpan MinimumAppointmentResizeDuration
		{
			get
			{
				// An unset value reads as zero here. MinimumAppointmentResizeDurationResolved
				// treats unset differently, starting from PrimaryInterval.NormalSpan, so an
				// explicit zero and an unset value do not resolve the same way.
				return null != this.minimumAppointmentResizeDuration ? this.minimumAppointmentResizeDuration.Value : TimeSpan.Zero;
			}
			set
			{
				// The comparison is against the nullable field, so while it is null every value,
				// zero included, counts as a change and is stored. This is how an explicit zero
				// stays distinct from the unset state.
				if ( value != this.minimumAppointmentResizeDuration ) 
				{
					if ( value < TimeSpan.Zero )
						throw new ArgumentOutOfRangeException( SR.GetString( "UltraTimelineView_Exception_MinimumAppointmentResizeDuration" ) );

					// Same rule as MinimumActivityDuration: negatives throw, and only spans with
					// seconds or milliseconds pass through ActivityBase.Floor.
					if ( value.Seconds > 0 || value.Milliseconds > 0 )
						value = ActivityBase.Floor( value );

					this.minimumAppointmentResizeDuration = value;

					this.NotifyPropChange( TimelineViewPropertyIds.MinimumAppointmentResizeDuration );
				}
			}
		}

		/// <summary>
		/// Indicates whether to serialize.
		/// </summary>
		/// <returns></returns>
		[ EditorBrowsable( EditorBrowsableState.Advanced ) ]
		protected bool ShouldSerializeMinimumAppointmentResizeDuration( )
		{
			// Any assigned value serializes, even zero, since only null restores the
			// primary-interval fallback.
			return null != this.minimumAppointmentResizeDuration;
		}
		
		/// <summary>
		/// Resets the MinimumAppointmentResizeDuration property.
		/// </summary>
		[ EditorBrowsable( EditorBrowsableState.Advanced ) ]
		public void ResetMinimumAppointmentResizeDuration( )
		{
			// The field is cleared directly because the setter cannot store null. Assigning
			// TimeSpan.Zero through the setter would leave an explicit zero, which still
			// serializes and disables the primary-interval fallback.
			this.minimumAppointmentResizeDuration = null;
			this.NotifyPropChange( TimelineViewPropertyIds.MinimumAppointmentResizeDuration );
		}

		/// <summary>
		/// Returns the resolved <see cref="MinimumAppointmentResizeDuration"/> or the one that will be used.
		/// </summary>
		[ Browsable( false ) ]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		public TimeSpan MinimumAppointmentResizeDurationResolved
		{
			get
			{
				// Handle the case where MinimumActivityDurationResolved is more than
				// MinimumAppointmentResizeDuration.
				//
				TimeSpan min = null != this.minimumAppointmentResizeDuration
					? this.minimumAppointmentResizeDuration.Value : this.PrimaryInterval.NormalSpan;

				// The activity minimum can only raise the result, and it is consulted only when
				// MinimumActivityDuration is non-zero. Example: with a resize minimum of 15
				// minutes and an activity minimum of 30 minutes, the adjusted 30-minute value
				// replaces the 15 minutes before ActivityBase.Ceiling is applied.
				if ( this.ShouldSerializeMinimumActivityDuration( ) )
				{
					TimeSpan test = this.MinimumActivityDurationResolved;
					if ( test > min )
						min = test;
				}

				// Ceiling is applied on every path, including the primary-interval fallback and an
				// explicit zero.
				min = ActivityBase.Ceiling( min );

				return min;
			}
		}

		#endregion // MinimumAppointmentResizeDuration 

		#region MinimumColumnResizeWidth

		/// <summary>
		/// Indicates the minimum width of resizable columns in the control that have the <b>AllowResize</b> property 
		/// set to <b>true</b>.
		/// </summary>
		[LocalizedDescription("LD_UltraTimelineView_MinimumColumnResizeWidth")]
		[LocalizedCategory("LC_UserInteraction")]
		public int MinimumColumnResizeWidth
		{
			get
			{
				return this.minimumColumnResizeWidth;
			}
			set
			{
				if ( value != this.minimumColumnResizeWidth )
				{
					if ( value < 0 )
						throw new ArgumentOutOfRangeException("value");

					this.minimumColumnResizeWidth = value;
					
					this.NotifyPropChange( TimelineViewPropertyIds.MinimumColumnResizeWidth );
				}
			}
		}

		/// <summary>
		/// Indicates whether to serialize.
		/// </summary>
		/// <returns></returns>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		protected bool ShouldSerializeMinimumColumnResizeWidth( )
		{
			return 0 != this.minimumColumnResizeWidth;
		}
		
		/// <summary>
		/// Resets the <see cref="MinimumColumnResizeWidth"/> property.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetMinimumColumnResizeWidth( )
		{
			this.MinimumColumnResizeWidth = 0;
		}

		/// <summary>
		/// Returns the resolved <see cref="MinimumColumnResizeWidth"/>.
		/// </summary>
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		[ Browsable( false ) ]
		public int MinimumColumnResizeWidthResolved
		{
			get
			{
				// Zero is the default and resolves to 20, while a setting of 5 stays 5. The setter
				// rejects negatives, so zero is the only non-positive value this test can see.
				return this.minimumColumnResizeWidth <= 0 
					? 20 : this.minimumColumnResizeWidth;
			}
		}

		#endregion // MinimumColumnResizeWidth

		#region MinimumRowResizeHeight

		/// <summary>
		/// Indicates the minimum height of resizable rows in the control.
		/// </summary>
		[LocalizedDescription("LD_UltraTimelineView_MinimumRowResizeHeight")]
		[LocalizedCategory("LC_UserInteraction")]
		public int MinimumRowResizeHeight
		{
			get
			{
				return this.minimumRowResizeHeight;
			}
			set
			{
				if ( value != this.minimumRowResizeHeight )
				{
					if ( value < 0 )
						throw new ArgumentOutOfRangeException("value");

					this.minimumRowResizeHeight = value;
					
					this.NotifyPropChange( TimelineViewPropertyIds.MinimumRowResizeHeight );
				}
			}
		}

		/// <summary>
		/// Indicates whether to serialize.
		/// </summary>
		/// <returns></returns>
		[ EditorBrowsable( EditorBrowsableState.Advanced ) ]
		protected bool ShouldSerializeMinimumRowResizeHeight( )
		{
			return 0 != this.minimumRowResizeHeight;
		}
		
		/// <summary>
		/// Resets the <see cref="MinimumRowResizeHeight"/> property.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetMinimumRowResizeHeight( )
		{
			this.MinimumRowResizeHeight = 0;
		}

		/// <summary>
		/// Returns the resolved <see cref="MinimumRowResizeHeight"/>.
		/// </summary>
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		[ Browsable( false ) ]
		public int MinimumRowResizeHeightResolved
		{
			get
			{
				// Same rule as MinimumColumnResizeWidthResolved: a stored zero resolves to 20, and
				// any positive value is returned unchanged.
				return this.minimumRowResizeHeight <= 0 
					? 20 : this.minimumRowResizeHeight;
			}
		}

		#endregion // MinimumRowResizeHeight

		#region OwnersInView

		/// <summary>
		/// Indicates the number of owners in view.
		/// </summary>
		[ Browsable( false ) ]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		public int OwnersInView
		{
			get
			{
				// Handle OwnerGrouping Merged here as well.
				//
				if ( TimelineViewOwnerGroupingStyle.Merged == this.OwnerGroupingStyleResolved )
					return 1;

				// Example with 5 visible owners: a maximum of 0 gives 2, a maximum of 3 gives 3,
				// and a maximum of 8 gives 5. With no visible owners the result is 0, unless
				// grouping is Merged, which returns 1 above.
				int count = this.CalendarInfo.VisibleOwners.Count;

				int maxColsInView = this.MaximumOwnersInView;

				maxColsInView = Math.Min( maxColsInView, count );

				// Zero at this point means either no maximum was set or there are no visible
				// owners; both cases take the Math.Min( 2, count ) branch.
				return 0 == maxColsInView
					? Math.Min( 2, count )
					: Math.Min( maxColsInView, count );
			}
			
		}

		#endregion // OwnersInView 

		#region NonWorkingHourAppearance

		/// <summary>
		/// Defines the appearance of the time slots that don't fall within working hours.
		/// </summary>
		[LocalizedDescription("LD_UltraTimelineView_NonWorkingHourAppearance")]
		[LocalizedCategory("LC_DateTimeInterval")]
		public AppearanceBase NonWorkingHourAppearance
		{
			get
			{
				return this.GetAppearance( (int)DateTimeIntervalElemRole.NonWorkingHour );
			}
			set
			{
				// NotifyPropChange is called only when SetAppearance reports that the appearance
				// actually changed.
				if ( this.SetAppearance( (int)DateTimeIntervalElemRole.NonWorkingHour, value ) )
					this.NotifyPropChange( TimelineViewPropertyIds.NonWorkingHourAppearance );
			}
		}

		/// <summary>
		/// Indicates if the control has <b>NonWorkingHourAppearance</b> associated.
		/// </summary>
		[ Browsable( false ) ]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		public bool HasNonWorkingHourAppearance
		{
			get
			{
				return GetHasAppearance( (int)DateTimeIntervalElemRole.NonWorkingHour );
			}
		}

		/// <summary>
		/// Indicates whether to serialize.
		/// </summary>
		/// <returns></returns>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		protected bool ShouldSerializeNonWorkingHourAppearance( )
		{
			return this.GetShouldSerializeAppearance( (int)DateTimeIntervalElemRole.NonWorkingHour );
		}
		
		/// <summary>
		/// Resets the NonWorkingHourAppearance property.
		/// </summary>
		[ EditorBrowsable( EditorBrowsableState.Advanced ) ]
		public void ResetNonWorkingHourAppearance( )
		{
			this.ResetAppearance( (int)DateTimeIntervalElemRole.NonWorkingHour );
		}

		#endregion // NonWorkingHourAppearance

		#region OwnerScrollBarVisibility

		/// <summary>
		/// Indicates whether the owner scrollbar should be shown.
		/// </summary>
		[LocalizedDescription("LD_UltraTimelineView_OwnerScrollBarVisibility")]
		[LocalizedCategory("LC_UserInteraction")]
		public TimelineViewOwnerScrollBarVisibility OwnerScrollBarVisibility
		{
			get
			{
				return this.ownerScrollBarVisibility;
			}
			set
			{
				if ( value != this.ownerScrollBarVisibility )
				{
					this.ownerScrollBarVisibility = value;

					this.NotifyPropChange( TimelineViewPropertyIds.OwnerScrollBarVisibility );
				}
			}
		}

		/// <summary>
		/// Indicates whether to serialize.
		/// </summary>
		/// <returns></returns>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		protected bool ShouldSerializeOwnerScrollBarVisibility( )
		{
			// ShowOnlyWhenNeeded is the default here and in ResetOwnerScrollBarVisibility; both
			// places must keep the same value.
			return TimelineViewOwnerScrollBarVisibility.ShowOnlyWhenNeeded != this.ownerScrollBarVisibility;
		}
		
		/// <summary>
		/// Resets the OwnerScrollbarVisibility property.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetOwnerScrollBarVisibility( )
		{
			this.OwnerScrollBarVisibility = TimelineViewOwnerScrollBarVisibility.ShowOnlyWhenNeeded;
		}

		#endregion // OwnerScrollBarVisibility

		#region OwnerSizing

		/// <summary>
		/// Indicates whether users can resize the owner columns/rows or not.
		/// </summary>
		[LocalizedDescription("LD_UltraTimelineView_OwnerSizing")]
		[LocalizedCategory("LC_UserInteraction")]
		public TimelineViewOwnerSizing OwnerSizing
		{
			get
			{
				return this.ownerSizing;
			}
			set
			{
				if ( value != this.ownerSizing )
				{
					this.ownerSizing = value;
					this.NotifyPropChange( TimelineViewPropertyIds.OwnerSizing );
				}
			}
		}

		/// <summary>
		/// Indicates whether to serialize.
		/// </summary>
		/// <returns></returns>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		protected bool ShouldSerializeOwnerSizing( )
		{
			// HeaderOrRow is the default here and in ResetOwnerSizing; both places must keep the
			// same value.
			return TimelineViewOwnerSizing.HeaderOrRow != this.ownerSizing;
		}
		
		/// <summary>
		/// Resets the OwnerSizing property.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetOwnerSizing( )
		{
			this.OwnerSizing = TimelineViewOwnerSizing.HeaderOrRow;
		}

		/// <summary>
		/// Returns the resolved OwnerSizing. When the owner grouping style is Merged, returns 
		/// TimelineViewOwnerSizing.None since the concept of owners (therefore owner headers) 
		/// is absent.
		/// </summary>
		internal TimelineViewOwnerSizing OwnerSizingResolved
		{
			get
			{
				if ( TimelineViewOwnerGroupingStyle.Merged == this.OwnerGroupingStyleResolved )
					return TimelineViewOwnerSizing.None;

				return this.OwnerSizing;
			}
		}

		#endregion // OwnerSizing

		#region OwnerHeadersVisible

		/// <summary>
		/// Indicates whether the owner headers are displayed.
		/// </summary>
		[LocalizedDescription("LD_UltraTimelineView_OwnerHeadersVisible")]
		[LocalizedCategory("LC_Owners")]
		public DefaultableBoolean OwnerHeadersVisible
		{
			get
			{
				return this.ownerHeadersVisible;
			}
			set
			{
				if ( value != this.ownerHeadersVisible )
				{
					this.ownerHeadersVisible = value;

					this.NotifyPropChange( TimelineViewPropertyIds.OwnerHeadersVisible );
				}
			}
		}

		/// <summary>
		/// Indicates whether to serialize.
		/// </summary>
		/// <returns></returns>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		protected bool ShouldSerializeOwnerHeadersVisible( )
		{
			return DefaultableBoolean.Default != this.ownerHeadersVisible;
		}

		/// <summary>
		/// Resets the OwnerHeadersVisible property.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetOwnerHeadersVisible( )
		{
			this.OwnerHeadersVisible = DefaultableBoolean.Default;
		}

		/// <summary>
		/// Returns the resolved OwnerHeadersVisible. By default the owner headers are only
		/// displayed when the owners are grouped separately.
		/// </summary>
		[ Browsable( false ) ]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		public bool OwnerHeadersVisibleResolved
		{
			get
			{
				// An explicit True shows headers even when owners are merged. Default shows them
				// only for Separate grouping, and False falls through to the final return.
				switch ( this.OwnerHeadersVisible )
				{
					case DefaultableBoolean.True:
						return true;
					case DefaultableBoolean.Default:
						return TimelineViewOwnerGroupingStyle.Separate == this.OwnerGroupingStyleResolved;
				}

				return false;
			}
		}

		#endregion // OwnerHeadersVisible

		#region OwnerHeaderTextOrientation

		/// <summary>
		/// Used for specifying text orientation in owner headers.
		/// </summary>
		[LocalizedDescription("LD_UltraTimelineView_OwnerHeaderTextOrientation")]
		[LocalizedCategory("LC_Owners")]
		public TextOrientationInfo OwnerHeaderTextOrientation
		{
			get
			{
				return this.ownerHeaderTextOrientation;
			}
			set
			{
				// Both sides are cast to object so the test compares references and bypasses any
				// == operator TextOrientationInfo may define. Assigning an equal but distinct
				// instance therefore still counts as a change and notifies.
				if ( (object)value != (object)this.ownerHeaderTextOrientation )
				{
					this.ownerHeaderTextOrientation = value;

					this.NotifyPropChange( TimelineViewPropertyIds.OwnerHeaderTextOrientation );
				}
			}
		}

		/// <summary>
		/// Indicates whether to serialize.
		/// </summary>
		/// <returns></returns>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		protected bool ShouldSerializeOwnerHeaderTextOrientation( )
		{
			// The reference test through object mirrors the setter; only an assigned orientation
			// serializes, never the built-in fallback.
			return null != (object)this.ownerHeaderTextOrientation;
		}
		
		/// <summary>
		/// Resets the OwnerHeaderTextOrientation property.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetOwnerHeaderTextOrientation( )
		{
			this.OwnerHeaderTextOrientation = null;
		}

		/// <summary>
		/// Returns the resolved OwnerHeaderTextOrientation.
		/// </summary>
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		[ Browsable( false ) ]
		public TextOrientationInfo OwnerHeaderTextOrientationResolved
		{
			get
			{
				// Use defaultOwnerHeaderTextOrientation if OwnerHeaderTextOrientation is not set.
				// 
				TextOrientationInfo toi = this.OwnerHeaderTextOrientation;
				// The fallback orientation, 90 with horizontal text flow, is built once on first
				// need and then reused. It lives only in defaultOwnerHeaderTextOrientation, never
				// in ownerHeaderTextOrientation, so it is never serialized.
				if ( null == (object)toi && null == (object)this.defaultOwnerHeaderTextOrientation )
					this.defaultOwnerHeaderTextOrientation = new TextOrientationInfo( 90, TextFlowDirection.Horizontal );

				return null == (object)toi
					? this.defaultOwnerHeaderTextOrientation
					: toi;
			}
		}

		#endregion // OwnerHeaderTextOrientation

		#region PrimaryInterval

		/// <summary>
		/// Specifies the interval to be priamrily used. Defines the row heights when <b>TimelineViewHeaderSpanSizing</b> 
		/// is set to <b>FitToColumnWidth</b>.
		/// </summary>
		[ TypeConverter( typeof( Infragistics.Win.UltraWinSchedule.TimelineView.Design.DateTimeIntervalTypeConverter ) ) ]
		[ Editor( "Infragistics.Win.UltraWinSchedule.TimelineView.Design.PrimaryIntervalUITypeEditor, Infragistics.Win.v10.1.Design, Version=10.1.20101.1008, Culture=neutral", typeof( UITypeEditor ) ) ]
		[ LocalizedDescription("LD_UltraTimelineView_PrimaryInterval") ]
		[ LocalizedCategory("LC_DateTimeInterval") ]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ) ]
		public DateTimeInterval PrimaryInterval
		{
			get
			{
				// The getter never returns null; while no interval is assigned,
				// DefaultPrimaryInterval is returned.
				return null == this.primaryInterval
					? this.DefaultPrimaryInterval
					: this.primaryInterval;
			}
			set
			{
				if ( value != this.primaryInterval )
				{
					// Only an interval bound to a different control is refused; one with no
					// control, or one already bound to this control, is accepted.
					if ( null != value && null != value.Control && value.Control != this )
						throw new Exception( SR.GetString( "UltraTimelineView_E_DateTimeIntervalAssociatedWithOtherControl" ) );

					// The old interval is unhooked and released from this control before the field
					// changes, so it stops reporting changes here and can then be given to another
					// control. Removing a handler that was never attached is a no-op in .NET, so
					// an interval that skipped the subscription below is handled the same way.
					if ( null != this.primaryInterval )
					{
						this.primaryInterval.SubObjectPropChanged -= new PropChangeEventHandler( this.SubObjectPropChangeHandler );

						// Disassociate the old interval from this control.
						// 
						this.primaryInterval.SetControl( null );
					}

					this.primaryInterval = value;

					if ( null != this.primaryInterval )
					{
						this.primaryInterval.SetControl( this );

						// An interval that additionalIntervals also holds is bound to this control
						// but not subscribed here.
						if ( null == this.additionalIntervals || !this.additionalIntervals.Contains( value ) )
							this.primaryInterval.SubObjectPropChanged += new PropChangeEventHandler( this.SubObjectPropChangeHandler );
					}

					// Fire PrimaryIntervalChanged event.
					//
					PrimaryIntervalChangedEventArgs eArgs = new PrimaryIntervalChangedEventArgs( 
						null != this.primaryInterval ? this.primaryInterval : this.DefaultPrimaryInterval );
					// Handlers receive DefaultPrimaryInterval rather than null when the interval
					// is cleared. The event is raised before NotifyPropChange.
					this.EventManager.FireEvent( TimelineViewEventIds.PrimaryIntervalChanged, eArgs );

					this.NotifyPropChange( TimelineViewPropertyIds.PrimaryInterval );
				}
			}
		}

		/// <summary>
		/// Indicates whether to serialize.
		/// </summary>
		/// <returns></returns>
		protected bool ShouldSerializePrimaryInterval( )
		{
			// An assigned interval always serializes. Otherwise the default interval serializes
			// only when its own ShouldSerialize reports a change.
			if ( null != this.primaryInterval )
				return true;

			return this.DefaultPrimaryInterval.ShouldSerialize( );
		}
		
		/// <summary>
		/// Resets the PrimaryTimeInterval property.
		/// </summary>
		public void ResetPrimaryInterval( )
		{
			// Only one of the two is reset per call. An assigned interval is cleared, which brings
			// DefaultPrimaryInterval back into effect; the default interval's own state is reset
			// only when nothing is assigned.
			if ( null != this.primaryInterval )
				PrimaryInterval = null;
			else
				this.DefaultPrimaryInterval.Reset( );
		}

		internal TimeInterval DefaultPrimaryInterval
		{
			get
			{
				if ( null == this.defaultPrimaryInterval )
				{
					// Created on first access, bound to this control and subscribed. The null test
					// keeps this block from running twice, so the handler is attached exactly
					// once.
					this.defaultPrimaryInterval = new TimeInterval( TimeInterval.defaultIntervalActual, TimeIntervalUnits.Minutes );
					this.defaultPrimaryInterval.SetControl( this );
					this.defaultPrimaryInterval.SubObjectPropChanged += new PropChangeEventHandler( this.SubObjectPropChangeHandler );
				}

				return this.defaultPrimaryInterval;
			}
		}

		#endregion // PrimaryInterval

		#region SelectedDateTimeRange

		/// <summary>
		/// The range of selected dates.
		/// </summary>
		[ Browsable( false ) ]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		public DateTimeRange SelectedDateTimeRange 
		{
			get
			{
				return this.selectedDateTimeRange;
			}
		}

		/// <summary>
		/// Returns true only on the call that creates the range, so the handler is attached once.
		/// The default range starts at midnight today, as given by DateTime.Today, and ends at
		/// UltraCalendarInfo.ForceLatestTimeOfDay of that same date.
		/// </summary>
		private bool CreateSelectedDateTimeRange( )
		{
			if ( null == this.selectedDateTimeRange )
			{
				// Select an entire day by default.
				//
				DateTime today = DateTime.Today;
				this.selectedDateTimeRange = new DateTimeRange( today, UltraCalendarInfo.ForceLatestTimeOfDay( today ) );

				// Attach a PropChangeEventHandler
				//
				this.selectedDateTimeRange.SubObjectPropChanged += new PropChangeEventHandler( this.SubObjectPropChangeHandler );

				return true;
			}

			return false;
		}

		/// <summary>
		/// Appearance associated with selected date time ranges.
		/// </summary>
		[LocalizedDescription("LD_UltraTimelineView_SelectedDateTimeRangeAppearance")]
		[LocalizedCategory("LC_DateTimeInterval")]
		public AppearanceBase SelectedDateTimeRangeAppearance
		{
			get
			{
				return this.GetAppearance( (int)DateTimeIntervalElemRole.SelectedDate );
			}
			set
			{
				// As with the other appearances, notification depends on SetAppearance reporting a
				// change.
				if ( this.SetAppearance( (int)DateTimeIntervalElemRole.SelectedDate, value ) )
					this.NotifyPropChange( TimelineViewPropertyIds.SelectedDateTimeRangeAppearance );
			}
		}

		/// <summary>
		/// Indicates if the control has <b>SelectedDateTimeRangeAppearance</b> associated.
		/// </summary>
		[ Browsable( false ) ]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		public bool HasSelectedDateTimeRangeAppearance
		{
			get
			{
				return GetHasAppearance( (int)DateTimeIntervalElemRole.SelectedDate );
			}
		}

		/// <summary>
		/// Indicates whether to serialize.
		/// </summary>
		/// <returns></returns>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		protected bool ShouldSerializeSelectedDateTimeRangeAppearance( )
		{
			return this.GetShouldSerializeAppearance( (int)DateTimeIntervalElemRole.SelectedDate );
		}
		
		/// <summary>
		/// Resets the SelectedDateTimeRangeAppearance property.
		/// </summary>
		[ EditorBrowsable( EditorBrowsableState.Advanced ) ]
		public void ResetSelectedDateTimeRangeAppearance( )
		{
			this.ResetAppearance( (int)DateTimeIntervalElemRole.SelectedDate );
		}

		#endregion // SelectedDateTimeRangeAppearance

		#region SynchronizeWithActiveDay

		/// <summary>
		/// When <b>True</b> the <b>ScrollToDay</b> method is called when the <b>ActiveDay</b> property changes. 
		/// </summary>
		[LocalizedDescription("LD_UltraTimelineView_SynchronizeWithActiveDay")]
		[LocalizedCategory("LC_UserInteraction")]
		public DefaultableBoolean SynchronizeWithActiveDay
		{
			get 
			{
				return this.synchronizeWithActiveDay;
			}
			set 
			{
				if ( value != this.synchronizeWithActiveDay )
				{
					this.synchronizeWithActiveDay = value;

					this.NotifyPropChange( TimelineViewPropertyIds.SynchronizeWithActiveDay );
				}
			}
		}

		/// <summary>
		/// Indicates whether to serialize.
		/// </summary>
		/// <returns></returns>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		protected bool ShouldSerializeSynchronizeWithActiveDay( )
		{
			return DefaultableBoolean.Default != this.synchronizeWithActiveDay;
		}
		
		/// <summary>
		/// Resets the SynchronizeWithActiveDay property.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetSynchronizeWithActiveDay( )
		{
			this.SynchronizeWithActiveDay = DefaultableBoolean.Default;
		}

		/// <summary>
		/// Returns <b>True</b> if <b>SynchronizeWithActiveDay</b> is set to <b>True</b> or is 
		/// <b>Default</b> which means it is the default mode.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool SynchronizeWithActiveDayResolved 
		{
			get 
			{
				// Default counts as true; only an explicit False turns synchronization off.
				return DefaultableBoolean.False != this.SynchronizeWithActiveDay;										
			}
		}

		#endregion // SynchronizeWithActiveDay

		#region UIElement

		/// <summary>
		/// Returns the <see cref="UIElement"/> representing the calendar.
		/// </summary>
		/// <remarks>
		/// <p class="body">Provides access to the main <see cref="UIElement"/> that represents the calendar.</p>
		/// <p class="note">This property supports the Calendar infrastructure and does not currently provide functionality for customer development.</p>
		/// </remarks>
		[ Browsable( false ) ]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		public UIElement UIElement 
		{
			get
			{
				return this.ControlUIElement;
			}
		}

		#endregion // UIElement

		#region VisibleDateTimeRange

		/// <summary>
		/// The range of visible dates.
		/// </summary>
		[ Browsable( false ) ]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		public DateTimeRange VisibleDateTimeRange
		{
			get
			{
				// Each read asks the scroll manager again, so the range is never stored on the
				// control and reflects the current scroll position.
				return this.ScrollManager.GetVisibleDateTimeRange( );
			}
		}

		#endregion // VisibleDatRange

		#region WorkingHourAppearance

		/// <summary>
		/// Defines the appearance of the time slots that fall within working hours.
		/// </summary>
		[LocalizedDescription("LD_UltraTimelineView_WorkingHourAppearance")]
		[LocalizedCategory("LC_DateTimeInterval")]
		public AppearanceBase WorkingHourAppearance
		{
			get
			{
				return this.GetAppearance( (int)DateTimeIntervalElemRole.WorkingHour );
			}
			set
			{
				// Notification depends on SetAppearance reporting a change, as for
				// NonWorkingHourAppearance.
				if ( this.SetAppearance( (int)DateTimeIntervalElemRole.WorkingHour, value ) )
					this.NotifyPropChange( TimelineViewPropertyIds.WorkingHourAppearance );
			}
		}

		/// <summary>
		/// Indicates if the control has <b>WorkingHourAppearance</b> associated.
		/// </summary>
		[ Browsable( false ) ]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		public bool HasWorkingHourAppearance
		{
			get
			{
				return GetHasAppearance( (int)DateTimeIntervalElemRole.WorkingHour );
			}
		}

		/// <summary>
		/// Indicates whether to serialize.
		/// </summary>
		/// <returns></returns>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		protected bool ShouldSerializeWorkingHourAppearance( )
		{
			return this.GetShouldSerializeAppearance( (int)DateTimeIntervalElemRole.WorkingHour );
		}
		
		/// <summary>
		/// Resets the WorkingHourAppearance property.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetWorkingHourAppearance( )
		{
			this.ResetAppearance( (int)DateTimeIntervalElemRole.WorkingHour );
		}

		#endregion // WorkingHourAppearance

		#endregion // Props
	}
}
