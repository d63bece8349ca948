using System;
using System.ComponentModel;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;

using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.AppStyling;
using Infragistics.Win.UIActionNotification;
using Infragistics.Win.UltraWinSchedule.TimelineView;
using Infragistics.Win.UltraWinSchedule.TimelineView.UIActionNotification;
using Infragistics.Win.UltraWinSchedule.Timeline;
using Infragistics.Win.UltraWinSchedule.Timeline.UIActionNotification;
using Infragistics.Win.UltraWinSchedule.TimelineView.Section508;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// A control that displays activities graphically on a timeline.
	/// </summary>
	[ToolboxBitmap(typeof(UltraCalendarInfo), "ToolboxBitmaps.CLR2.UltraTimeLineView.bmp")]
	[Designer("Infragistics.Win.UltraWinSchedule.TimelineView.Design.UltraTimelineViewDesigner, Infragistics.Win.v10.1.Design, Version=10.1.20101.1008, Culture=neutral")]
	[DefaultProperty("TimeSlotInterval")]
	[DefaultEvent("SelectedDateTimeRangeChanging")]
	[Infragistics.Shared.LocalizedDescriptionAttribute("LD_UltraTimelineView")]
	public partial class UltraTimelineView : ControlWithActivityBase, ITimelineControl, IUltraLicensedComponent, ISelectionManager, ISupportInitialize, IUIActionNotifier, IEmbeddableEditorOwner
	{
        #region Instance Variables

		private AccessibleObjectManager accessibleObjectManager;

        #region AppearanceIndex constants

        // AppearancePropertyCount must match the number of appearance index constants.
        private const int AppearancePropertyCount			= 7;

        /// <summary>
        /// These indexes select entries in appearanceHolders; each must be below
        /// AppearancePropertyCount and no two may share a value.
        /// </summary>
        private const int AppearanceIndex					= 0;
        private const int ColumnHeaderAppearanceIndex		= 1;
        private const int OwnerHeaderAppearanceIndex		= 2;
        private const int NonWorkingHourAppearanceIndex		= 3;
        private const int SelectedDateTimeRangeAppearanceIndex = 4;
        private const int WorkingHourAppearanceIndex			= 5;
        private const int ActiveOwnerHeaderAppearanceIndex	= 6;

        #endregion // AppearanceIndex constants

        #region Default property values

        private const TimelineViewColumnScrollBarVisibility	defaultColumnScrollBarVisibility = TimelineViewColumnScrollBarVisibility.Show;
		private const TimelineViewOwnerScrollBarVisibility		defaultOwnerScrollBarVisibility = TimelineViewOwnerScrollBarVisibility.ShowOnlyWhenNeeded;

        internal const TimelineViewColumnSizing				defaultColumnSizing = TimelineViewColumnSizing.Header;
        internal const TimelineViewColumnAutoSizing			defaultColumnAutoSizing = TimelineViewColumnAutoSizing.PrimaryIntervalOnly;
        private const TimelineViewOwnerSizing					defaultOwnerSizing = TimelineViewOwnerSizing.HeaderOrRow;
        /// <summary>
        /// The minimum row and column resize sizes are 20 pixels each unless set.
        /// </summary>
        private const int defaultActualMinimumRowResizeHeight = 20;
        internal const int defaultActualMinimumColumnResizeWidth = 20;
		private const TimelineViewActivityScrollButtonVisibility	defaultActivityScrollButtonVisibility = TimelineViewActivityScrollButtonVisibility.Show;
		private const bool defaultAutoAppointmentCreate = true;
		private const bool defaultAutoAppointmentDialog = true;
		private const bool defaultAllowAppointmentResize = true;

        #endregion // Default property values

        #region Not Saved Into Code Serialization

        private UltraLicense						license						= null;
        private UltraTimelineViewUIElement			controlElement				= null;
        private TimelineViewEventManager			eventManager				= null;
        private TimelineViewAppearanceManager		appearanceManager			= null;
        private TimelineViewMetrics					metrics;
		private DateTimeIntervalsCollectionBase		visibleIntervals;
        private UltraTimelineViewKeyActionMappings	keyActionMappings;
		private TimelineViewUIActionNotifier		uIActionNotifier = null;	
		private TimelineViewScrollManager			scrollManager				= null;
		private Owner								activeOwner					= null;

        #region Appearance Management

        private AppearanceHolder[] appearanceHolders;

        #endregion // Appearance Management

        #region Property Storage

        private DateTimeIntervalsCollection			additionalIntervals			= null;
        private int									activityHeight				= 0;
		private TimelineViewAppointmentVisibility	appointmentVisibility;
		private TimelineViewActivityToolTipVisibility	appointmentToolTipVisibility = TimelineViewActivityToolTipVisibility.Default;
		private System.Nullable<Size>				columnHeaderImageSize		= null;
        private TimelineViewColumnScrollBarVisibility columnScrollBarVisibility;
        private int									columnWidth;
		private TimelineViewActivityToolTipVisibility	holidayToolTipVisibility;
		private TimelineViewOwnerGroupingStyle		ownerGroupingStyle;
		private System.Nullable<Size>				ownerHeaderImageSize		= null;
		private DefaultableBoolean					ownerHeadersVisible			= DefaultableBoolean.Default;
		private TextOrientationInfo					ownerHeaderTextOrientation	= null;
		private TextOrientationInfo					defaultOwnerHeaderTextOrientation = null;
        private TimelineViewOwnerScrollBarVisibility ownerScrollBarVisibility;
        private int									maximumOwnersInView;
        private int									minimumColumnResizeWidth	= 0;
        private int									minimumRowResizeHeight		= 0;
        private DateTimeInterval					primaryInterval;
        private TimeInterval						defaultPrimaryInterval;
        private DateTimeRange						selectedDateTimeRange		= null;
		private SelectionStrategyNone				ownerSelectionStrategy		= null;
        private HorizontalScrollSettings			hScrollSettings				= null;
		private SelectionStrategyContiguous			timeSlotSelectionStrategy	= null;
		private SelectionManager					selectionManager			= null;
		private DefaultableBoolean					synchronizeWithActiveDay	= DefaultableBoolean.Default;
		private EmbeddableEditorManager				embeddableEditorManager	= null;
		private AppointmentDisplaySettings			appointmentDisplaySettings	= null;
		private DefaultableBoolean					alignActivityWithPrimaryInterval	= DefaultableBoolean.Default;
		private TimelineViewActivityScrollButtonVisibility activityScrollButtonVisibility;
		private bool								autoAppointmentCreate		= defaultAutoAppointmentCreate;
		private bool								autoAppointmentDialog		= defaultAutoAppointmentDialog;
		private AppointmentResizingManager			appointmentResizingManager	= null;
		private TimelineViewAppointmentDragMode		appointmentDragMode			= TimelineViewAppointmentDragMode.Default;
		private System.Nullable<TimeSpan>			minimumAppointmentResizeDuration = null;
		private TimeSpan							minimumActivityDuration 		 = TimeSpan.Zero;
		private AppointmentDragManager				appointmentDragManager		= null;
		private TimelineViewOwnerSizing				ownerSizing					= defaultOwnerSizing;
		private TimelineViewColumnAutoSizing		columnAutoSizing			= defaultColumnAutoSizing;
		private bool								columnHeaderImageVisible	= true;
		private TimelineViewColumnSizing			columnSizing				= defaultColumnSizing;
		private TimelineViewHolidayVisibility		holidayVisibility			= TimelineViewHolidayVisibility.ShowForUnassignedOwner;
		private bool								ownerHeaderImageVisible		= true;
		private bool								allowAppointmentResize		= defaultAllowAppointmentResize;
		private TabNavigation						tabNavigation;
		private UltraTimelineView._TabNavigationCache	tabNavigationCache;

        #endregion // Property Storage

        #endregion // Not Saved Into Code Serialization

        #endregion // Instance Variables

		#region Section 508 Compliance

		internal AccessibleObjectManager AccessibleObjectManager
		{
			get
			{
				if ( this.accessibleObjectManager == null )
				{
					// Created on first use and kept for the control's lifetime; later calls return
					// the same manager.
					this.accessibleObjectManager = new AccessibleObjectManager( this );
				}

				return this.accessibleObjectManager;
			}
		}

		/// <summary>
		/// Creates the accessible object for the control.
		/// </summary>
		protected override System.Windows.Forms.AccessibleObject CreateAccessibilityInstance()
		{
			return new TimelineViewAccessibleObject( this );
		}

		internal void AccessibilityNotifyClientsInternal(
			System.Windows.Forms.AccessibleEvents accEvent,
			int childID )
		{
			// Notifying clients before the handle exists or during disposal would reach a window
			// that is not there, so the call is dropped.
			if ( this.IsDisposed ||
				this.Disposing ||
				this.IsHandleCreated == false )
			{
				return;
			}

			// We want to avoid getting multiple Focus events.
			//
			if ( accEvent == System.Windows.Forms.AccessibleEvents.Focus &&
				this.Focused == false )
			{
				return;
			}

			base.AccessibilityNotifyClients( accEvent, childID );
		}

		#endregion Section 508 Compliance

		#region ITimelineControl Members

		UltraScheduleControlBase ITimelineControl.Control
		{
			get { return this; }
		}

		UltraScheduleControlRoleBase ITimelineControl.ComponentRole
		{
			get { return this.ComponentRole as UltraTimelineViewRole; }
		}

		UIRole ITimelineControl.GetRole( TimelineViewApplicationStylingRole roleId )
		{
			UltraTimelineViewRole  role = this.ComponentRole as UltraTimelineViewRole;
			// ComponentRole is cast with 'as'; if it is not an UltraTimelineViewRole, role is null
			// and this call throws.
			return role.GetRole( roleId );
		}

		UIRole ITimelineControl.GetRole( int roleId )
		{
			UltraTimelineViewRole role = this.ComponentRole as UltraTimelineViewRole;
			// The cast to ComponentRole selects the base GetRole that takes an integer id instead
			// of the enum overload.
			return ( (Infragistics.Win.AppStyling.ComponentRole)role ).GetRole( roleId );
		}

		UIRole ITimelineControl.ControlRole
		{
			get { return ( this.ComponentRole as UltraTimelineViewRole ).GetRole( TimelineViewApplicationStylingRole.TimelineViewControlArea ); }
		}

		void ITimelineControl.MergeAppearance( TimelineAppearance appearanceId, ref AppearanceData appearance, ref AppearancePropFlags props )
		{
			AppearanceBase a = null;

			// Only these four appearance ids are merged from this control; any other id leaves
			// appearance and props unchanged.
			switch ( appearanceId )
			{
				case TimelineAppearance.Main:
					// The Has checks avoid creating an appearance object just to merge an empty
					// one.
					if ( this.HasAppearance )
						a = this.Appearance;
					break;
				case TimelineAppearance.DateTimeIntervalColumnHeader:
					if ( this.HasColumnHeaderAppearance )
						a = this.ColumnHeaderAppearance;
					break;
                case TimelineAppearance.TimeSlotWorkingHour:
					if ( this.HasWorkingHourAppearance )
						a = this.WorkingHourAppearance;
                    break;
                case TimelineAppearance.TimeSlotNonWorkingHour:
					if ( this.HasNonWorkingHourAppearance )
						a = this.NonWorkingHourAppearance;
                    break;
			}

			// Merging into the ref arguments fills only properties not already set in props, so
			// callers merge the most specific appearance first.
			if ( null != a )
				a.MergeData( ref appearance, ref props );
		}

		UIElementBorderStyle ITimelineControl.BorderStyle
		{
			get { return this.BorderStyle; }
		}

		DateTimeInterval ITimelineControl.PrimaryInterval
		{
			get { return this.PrimaryInterval; }
		}

		DateTimeIntervalsCollection ITimelineControl.AdditionalIntervals
		{
			get { return this.AdditionalIntervals; }
		}

		DateTimeIntervalsCollectionBase ITimelineControl.VisibleIntervals
		{
			get { return this.VisibleIntervals; }
		}

		int ITimelineControl.ColumnWidthResolved
		{
			get { return this.ColumnWidthResolved; }
		}

		Size ITimelineControl.ColumnHeaderImageSizeResolved
		{
			get { return this.ColumnHeaderImageSizeResolved; }
		}

		bool ITimelineControl.SupportsDateTimeIntervalLabels
		{
			get
			{
				return true;
			}
		}

		ViewStyle ITimelineControl.ViewStyleResolved
		{
			get { return this.ViewStyleResolved; }
		}

		UltraCalendarInfo ITimelineControl.CalendarInfo
		{
			get { return this.CalendarInfo; }
		}

		UltraCalendarLook ITimelineControl.CalendarLook
		{
			get { return this.CalendarLook; }
		}

		TimelineControlAppearanceManagerBase ITimelineControl.AppearanceManager
		{
			get { return this.AppearanceManager; }
		}

		void ITimelineControl.DirtyControlElement( bool invalidate )
		{
			// Dirtying is skipped until the handle exists and once disposal starts, since there is
			// then nothing to repaint.
			if ( this.IsHandleCreated && ! this.IsDisposedOrDisposing )
				this.UIElement.DirtyChildElements( invalidate );
		}

		bool ITimelineControl.GetHorizontalScrollSettings( out HorizontalScrollSettings scrollSettings )
		{
			// scrollSettings is null whenever false is returned, so callers test the return value
			// before using it.
			scrollSettings = null;

			// HasHorizontalScrollSettings is read first so the settings object is not allocated
			// just to answer this query.
			bool hasScroll = this.HasHorizontalScrollSettings;
			if ( hasScroll )
				scrollSettings = this.HorizontalScrollSettings;

			return hasScroll;
		}

		TimelineMetricsBase ITimelineControl.Metrics
		{
			get { return this.Metrics; }
		}

		bool ITimelineControl.GetLogicalDayProperties( out TimeSpan logicalDayOffset, out TimeSpan logicalDayDuration )
		{
			return this.GetLogicalDayProperties( out logicalDayOffset, out logicalDayDuration );
		}

		TimelineScrollManagerBase ITimelineControl.ScrollManager
		{
			get { return this.ScrollManager; }
		}

		void ITimelineControl.RaiseColumnHeaderInitializing( ColumnHeaderInitializingEventArgs eventArgs )
		{
			this.EventManager.FireEvent( TimelineViewEventIds.ColumnHeaderInitializing, eventArgs );
		}

		bool ITimelineControl.OwnerHeadersVisibleResolved
		{
			get { return this.OwnerHeadersVisibleResolved; }
		}

		void ITimelineControl.ConfigureToolTipInfo( ref ToolTipInfo toolTipInfo, string toolTipText )
		{
			ConfigureToolTipInfo( this, ref toolTipInfo, toolTipText );
		}

		TimelineViewColumnSizing ITimelineControl.ColumnSizing
		{
			get { return this.ColumnSizing; }
		}

		int ITimelineControl.ColumnWidth
		{
			get { return this.ColumnWidth; }
			set { this.ColumnWidth = value; }
		}

		TimelineUIActionNotifierBase ITimelineControl.UIActionNotifier
		{
			get { return this.UIActionNotifier; }
		}

		int ITimelineControl.MinimumColumnResizeWidthResolved
		{
			get { return this.MinimumColumnResizeWidthResolved; }
		}

		TimelineViewColumnAutoSizing ITimelineControl.ColumnAutoSizingResolved
		{
			get { return this.ColumnAutoSizingResolved; }
		}

		void ITimelineControl.RaiseDateNavigationButtonClicked( DateNavigationButtonClickedEventArgs eventArgs )
		{
			this.EventManager.FireEvent( TimelineViewEventIds.DateNavigationButtonClicked, eventArgs );
		}

		Size ITimelineControl.ColumnHeaderTextPadding
		{
			get { return ColumnHeaderTextPadding; }
		}

		Size ITimelineControl.HeaderImagePadding
		{
			get { return HeaderImagePadding; }
		}

		/// <summary>
		/// Null defers the header text format choice to the base class's default.
		/// </summary>
		Nullable<TimelineViewHeaderTextFormatStyle> ITimelineControl.DefaultHeaderTextFormatStyle
		{
			// The base class will use its default value.
			get { return null; }
		}

		#endregion
		
		#region Constructor

		/// <summary>
		/// A constructor for the UltraTimelineView class.
		/// </summary>
        public UltraTimelineView()
		{
            try
            {
                // A missing license file is swallowed so the control can still be constructed;
                // license then stays null and IUltraLicensedComponent.License returns null.
                this.license = LicenseManager.Validate( typeof( UltraTimelineView ), this ) as UltraLicense;
            }
            catch ( System.IO.FileNotFoundException )
            { }

			this.SetStyle( System.Windows.Forms.ControlStyles.AllPaintingInWmPaint, true );
            this.SetStyle( ControlStyles.UserPaint, true );
            this.SetStyle( ControlStyles.ResizeRedraw, true );
            // Double buffering is turned off here while AllPaintingInWmPaint and UserPaint are on,
            // so all painting goes through the control's own paint path in WM_PAINT.
            this.SetStyle( ControlStyles.OptimizedDoubleBuffer, false );
            this.SetStyle( ControlStyles.StandardClick, true );
            this.SetStyle( ControlStyles.StandardDoubleClick, true );
		}

		#endregion //Constructor

        #region About

        /// <summary>
        /// Provides a way to display the UltraWinSchedule About dialog box.
        /// </summary>
		[DesignOnly( true )]
		[LocalizedDescription( "LD_UltraDayView_P_About" )]
		[LocalizedCategory( "LC_Design" )]
		[EditorBrowsableAttribute( EditorBrowsableState.Never )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[ParenthesizePropertyNameAttribute( true )]
		[Editor( typeof( Infragistics.Shared.AboutDialogEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
        public object About
        {
            get
            {
                // Always null; the value is only a designer hook that opens the About dialog
                // through the editor.
                return null;
            }
        } //About

        #endregion //About

        #region IUltraLicensedComponent Members

        UltraLicense IUltraLicensedComponent.License
        {
            get { return this.license; }
        }

        #endregion //IUltraLicensedComponent Members

        #region Overrides

        /// <summary>
        /// Gets the Client UIElement of the control.
        /// </summary>
        protected override ControlUIElementBase ControlUIElement
        {
            get
            {
                // The element is created once on first access and reused, so the element tree
                // survives between layouts.
                if ( null == this.controlElement )
                    this.controlElement = new UltraTimelineViewUIElement( this );

                return this.controlElement;
            }
        }

        /// <summary>
        /// Returns the ControlAreaRole member.
        /// </summary>
        protected internal override Infragistics.Win.AppStyling.UIRole ControlAreaRole
        {
            get { return ( this.ComponentRole as UltraTimelineViewRole ).GetRole( TimelineViewApplicationStylingRole.TimelineViewControlArea ); }
        }

        #endregion // Overrides

        #region UltraTimelineView Specific

        #region ActiveOwner

        /// <summary>
        /// Specifies the active owner. Active column's header background gets colored by the appearance set by ActiveOwnerHeaderAppearance property.
        /// </summary>
        [Browsable( false )]
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
        public Owner ActiveOwner
        {
            get
            {
                return this.activeOwner;
            }
            // Setting through the property always clears selected activities and the selected
            // range and raises the property change notification.
            set { this.SetActiveOwnerHelper( value, default( UIAction ), DefaultableBoolean.True, true, true ); }
        }

		// Helper method used when setting the active owner, e.g. because of a selection change.
		//
		internal bool SetActiveOwnerHelper( Owner owner, UIAction uiAction, DefaultableBoolean clearSelectedActivities, bool clearSelectedDateTimeRange, bool notify )
		{
			// Setting the same owner again does nothing and still returns true, so callers cannot
			// tell a no-op from a change that went through.
			if ( this.activeOwner != owner )
			{
				UltraCalendarInfo calendaInfo = this.CalendarInfo;

				// Only fire the event if the active owner has actually changed.
				//
				ActiveOwnerChangingEventArgs args = new ActiveOwnerChangingEventArgs( owner, uiAction );
				// Only an explicit False keeps the selected activities; Default and True both
				// clear them, and handlers of ActiveOwnerChanging may still override either flag.
				args.ClearSelectedActivities    = DefaultableBoolean.False != clearSelectedActivities;
				args.ClearSelectedDateTimeRange = clearSelectedDateTimeRange;
				this.EventManager.FireEvent( TimelineViewEventIds.ActiveOwnerChanging, args );
				// A cancelled change returns false before any state is touched, so activeOwner,
				// the selections and the elements stay exactly as they were.
				if ( args.Cancel )
				{
					return false;
				}

				// The field is assigned before the selections are cleared and the elements
				// dirtied, so anything reacting to those steps already sees the new owner.
				this.activeOwner = owner;

				// Optionaly clear the selected activities and holidays.
				//
				if ( args.ClearSelectedActivities )
				{
					// Appointments and holidays are cleared together; clearing only one would
					// leave a selection that belongs to the previous owner's context.
					calendaInfo.SelectedAppointments.Clear();
					calendaInfo.SelectedHolidays.Clear();
				}

				// Optionaly clear the selected date time range.
				//
				if ( args.ClearSelectedDateTimeRange )
					this.ClearSelectedDateTimeRange( true, uiAction );

                // Child elements are dirtied and invalidated so the ActiveOwnerHeaderAppearance
                // moves to the new owner's header on the next paint.
                this.UIElement.DirtyChildElements( true );

                // Fire the ActiveOwnerChanged event as well.
                //
                this.EventManager.FireEvent( TimelineViewEventIds.ActiveOwnerChanged, new ActiveOwnerChangedEventArgs( this.activeOwner, uiAction ) );

				// Fire the event first before notifying of the property change.
				//
				if ( notify )
					this.NotifyPropChange(PropertyIds.ActiveOwner);
			}

			return true;
		}
		#endregion // ActiveOwner

		#region ActiveOwnerHeaderAppearance
		/// <summary>
		/// Returns or sets the appearance to used when the column header represents the active owner.
		/// </summary>
		[LocalizedDescription("LD_UltraTimelineView_ActiveOwnerHeaderAppearance")]
		[LocalizedCategory("LC_Owners")]
		public AppearanceBase ActiveOwnerHeaderAppearance
		{
			get
			{
				// Every appearance property reads and writes the appearanceHolders slot named by
				// its index constant.
				return this.GetAppearance(UltraTimelineView.ActiveOwnerHeaderAppearanceIndex);
			}

			set
			{
				// The notification is raised only when SetAppearance reports a change, so
				// assigning the current appearance again is silent.
				if (this.SetAppearance(UltraTimelineView.ActiveOwnerHeaderAppearanceIndex, value))
					this.NotifyPropChange(TimelineViewPropertyIds.ActiveOwnerHeaderAppearance);
			}
		}

		/// <summary>
		/// Returns true if the Appearance object is not null and has been allocated by accessing the Appearance property.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool HasActiveOwnerHeaderAppearance
		{
			get
			{
				return this.GetHasAppearance(UltraTimelineView.ActiveOwnerHeaderAppearanceIndex);
			}
		}

		/// <summary>
		/// PropertyPageTool method (called by PropertyPageTool based on value of GetHasAppearance(index))
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeActiveOwnerHeaderAppearance()
		{
			return this.GetShouldSerializeAppearance(UltraTimelineView.ActiveOwnerHeaderAppearanceIndex);
		}

		/// <summary>
		/// PropertyPageTool method (called by PropertyPageTool based on value of GetHasAppearance(index))
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetActiveOwnerHeaderAppearance()
		{
			this.ResetAppearance(UltraTimelineView.ActiveOwnerHeaderAppearanceIndex);
		}
		#endregion ActiveOwnerHeaderAppearance

		#region AdditionalIntervals

		/// <summary>
		/// Specifies other fixed time intervals that should appear 
		/// on the timeline.
		/// </summary>
        [LocalizedDescription("LD_UltraTimelineView_AdditionalIntervals")]
        [LocalizedCategory("LC_DateTimeInterval")]
        [Editor( "Infragistics.Win.UltraWinSchedule.TimelineView.Design.AdditionalIntervalsUITypeEditor, Infragistics.Win.v10.1.Design, Version=10.1.20101.1008, Culture=neutral", typeof( System.Drawing.Design.UITypeEditor ) )]
        [TypeConverter( typeof( Infragistics.Win.UltraWinSchedule.TimelineView.Design.AdditionalIntervalsTypeConverter ) )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
		public DateTimeIntervalsCollection AdditionalIntervals
        {
            get
            {
				// The collection is created on first access and hooked to
				// SubObjectPropChangeHandler so edits to its items raise property change
				// notifications on this control.
				if ( null == this.additionalIntervals )
				{
					this.additionalIntervals = new DateTimeIntervalsCollection( this );
					this.additionalIntervals.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

                return this.additionalIntervals;
            }
        }
        
        /// <summary>
		/// Indicates whether the collection was allocated and has any items
		/// </summary>
        protected bool ShouldSerializeAdditionalIntervals() 
        {
			// An untouched collection is never created here, so reading serialization state does
			// not allocate it.
			return null != this.additionalIntervals && this.additionalIntervals.ShouldSerialize();
        }

        /// <summary>
		/// Reset the AdditionalIntervals property to its default value
		/// </summary>
        public void ResetAdditionalIntervals() 
        {
			// Reset does nothing when the collection was never created, since it is already in its
			// default state.
			if ( null != this.additionalIntervals )
				this.additionalIntervals.Reset();
        }
        #endregion // AdditionalIntervals

		#region AlignActivityWithPrimaryInterval
		/// <summary>
		/// Specifies whether the Timeline View should align activities and holidays with the time slots.
		/// </summary>
        [LocalizedDescription("LD_UltraTimelineView_AlignActivityWithPrimaryInterval")]
        [LocalizedCategory("LC_Activity")]
		public DefaultableBoolean AlignActivityWithPrimaryInterval
		{
			get { return this.alignActivityWithPrimaryInterval; }
			set 
			{ 
				if ( value != this.alignActivityWithPrimaryInterval ) 
				{
					this.alignActivityWithPrimaryInterval = value;
					this.NotifyPropChange( TimelineViewPropertyIds.AlignActivityWithPrimaryInterval );
				}
			}
		}

		/// <summary>
		/// ShouldSerialize method for the AlignActivityWithPrimaryInterval property.
		/// </summary>
		protected bool ShouldSerializeAlignActivityWithPrimaryInterval( )
		{
			// Default is the initial value, so only True or False gets serialized.
			return DefaultableBoolean.Default != this.alignActivityWithPrimaryInterval;
		}
		
		/// <summary>
		/// Resets the AlignActivityWithPrimaryInterval property to its default value.
		/// </summary>
		public void ResetAlignActivityWithPrimaryInterval( )
		{
			this.AlignActivityWithPrimaryInterval = DefaultableBoolean.Default;
		}

		/// <summary>
		/// Returns whether the alignment of activities with primary time slots is enabled, 
		/// that is whether AlignActivityWithPrimaryInterval is set to True.
		/// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public bool AlignActivityWithPrimaryIntervalResolved
        {
			// Only an explicit True turns alignment on; Default resolves to off.
			get { return DefaultableBoolean.True == this.AlignActivityWithPrimaryInterval; }
		}
	#endregion // AlignActivityWithPrimaryInterval

		#region Appearance

		/// <summary>
		/// Returns or sets the appearance for the TimelineView.
		/// </summary>
		/// <remarks>
		/// <p class="body">The Appearance object contains properties related to the drawing of the visual element's background.</p>
		/// <p class="body">Appearance can be set for any UI element that is represented in the <see cref = "UIElement">UIElement Hierarchy</see>.  This allows you to control the appearance of each type of element displayed within the UltraScheduler.</p>
		/// </remarks>
		[LocalizedDescription("LD_UltraTimelineView_Appearance")]
		[LocalizedCategory("LC_Appearance")]
		public AppearanceBase Appearance
		{
			get
			{
				return this.GetAppearance( UltraTimelineView.AppearanceIndex );
			}

			set
			{
				if ( this.SetAppearance( UltraTimelineView.AppearanceIndex, value ) )
					this.NotifyPropChange( TimelineViewPropertyIds.Appearance );
			}
		}

		/// <summary>
		/// Returns true if the Appearance object is not null and has been allocated by accessing the Appearance property.
		/// </summary>
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public bool HasAppearance
		{
			get
			{
				return this.GetHasAppearance( UltraTimelineView.AppearanceIndex );
			}
		}

		/// <summary>
		/// PropertyPageTool method (called by PropertyPageTool based on value of GetHasAppearance(index))
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
        protected bool ShouldSerializeAppearance()
		{
			return this.GetShouldSerializeAppearance( UltraTimelineView.AppearanceIndex );
		}

		/// <summary>
		/// PropertyPageTool method (called by PropertyPageTool based on value of GetHasAppearance(index))
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
        public void ResetAppearance()
		{
            this.ResetAppearance( UltraTimelineView.AppearanceIndex );
		}
        #endregion // Appearance

        #region ActivityHeight

        /// <summary>
        /// Specifies the height of the activities.
        /// </summary>
        [LocalizedDescription("LD_UltraTimelineView_ActivityHeight")]
        [LocalizedCategory("LC_Activity")]
        public int ActivityHeight
        {
            get { return this.activityHeight; }
            set
            {
                if ( value != this.activityHeight )
                {
                    this.activityHeight = value;

                    this.NotifyPropChange( TimelineViewPropertyIds.ActivityHeight );
                }
            }
        }

        /// <summary>
		/// Indicates whether the value has been set
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		protected bool ShouldSerializeActivityHeight()
        {
			// Zero is the unset value, so only a nonzero height is written to code.
			return 0 != this.activityHeight;
        }

        /// <summary>
		/// Reset the ActivityHeight property to its default value
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
        public void ResetActivityHeight()
        {
            this.ActivityHeight = 0;
        }

        #region ActivityHeightResolved

        /// <summary>
        /// This property returns the resolved activity height; that is the actual height used when painting the activity cells.
        /// </summary>
        /// <remarks>
        /// <para class="note"><b>Note:</b> ActivityHeightResolved cannot be set. Use the ActivityHeight property to set the activity height</para>
        /// </remarks>
        [Browsable(false)]
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
        public int ActivityHeightResolved
        {
            // Zero means unset, so the height falls back to the metrics; e.g. ActivityHeight 0
            // gives Metrics.ActivityHeight, and 25 gives 25.
            get { return 0 == this.activityHeight ? this.Metrics.ActivityHeight : this.activityHeight; }
            }
        #endregion //ActivityHeightResolved

        #endregion // ActivityHeight

		#region AllowAppointmentResize

		/// <summary>
		/// Specifies whether Activities can be resized.
		/// </summary>
		/// <remarks>
		/// <para>If this property is set to true, then the user can drag the edges of the activity to adjust its duration. This property is TRUE by default.</para>
		/// </remarks>
		[LocalizedDescription("LD_UltraTimelineView_AllowAppointmentResize")]
		[LocalizedCategory("LC_UserInteraction")]
		public bool AllowAppointmentResize
		{
			get { return this.allowAppointmentResize; }
			set
			{
				if ( value != this.allowAppointmentResize )
				{
					this.allowAppointmentResize = value;
					this.NotifyPropChange( TimelineViewPropertyIds.AllowAppointmentResize );
				}
			}
		}

		/// <summary>
		/// Determines if the AllowAppointmentResize has been set.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		protected bool ShouldSerializeAllowAppointmentResize()
		{
			// The default is true, so only a false value needs to be serialized.
			return ! this.allowAppointmentResize;
		}

		/// <summary>
		/// Resets the AllowAppointmentResize property to its default value.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
        public void ResetAllowAppointmentResize()
		{
			this.AllowAppointmentResize = defaultAllowAppointmentResize;
		}

		#endregion // AllowAppointmentResize

		#region AppointmentDragMode

		/// <summary>
		/// Specifies whether appointments can be dragged within and across owners.
		/// </summary>
		[LocalizedDescription("LD_UltraTimelineView_AppointmentDragMode")]
		[LocalizedCategory("LC_UserInteraction")]
		public TimelineViewAppointmentDragMode AppointmentDragMode
		{
			get { return this.appointmentDragMode; }
			set
			{
				if ( value != this.appointmentDragMode )
				{
					this.appointmentDragMode = value;
					this.NotifyPropChange( TimelineViewPropertyIds.AppointmentDragMode );
				}
			}
		}

		/// <summary>
		/// Determines if the AppointmentDragMode has been set.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		protected bool ShouldSerializeAppointmentDragMode()
		{
			// Only a mode other than Default is written out.
			return TimelineViewAppointmentDragMode.Default != this.appointmentDragMode;
		}

		/// <summary>
		/// Resets the AppointmentDragMode property to its default value.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
        public void ResetAppointmentDragMode()
		{
			this.AppointmentDragMode = TimelineViewAppointmentDragMode.Default;
		}

        /// <summary>
		/// This property returns the resolved AppointmentDragMode; that is the actual setting that will be used when detemining
		/// how to activities are to be dragged.
		/// </summary>
		/// <remarks>
		/// <para class="note"><b>Note:</b> AppointmentDragModeResolved cannot be set. Use the AppointmentDragMode property to set this setting.</para>
		/// </remarks>
        [Browsable(false)]
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
        public TimelineViewAppointmentDragMode AppointmentDragModeResolved
        {
			get
			{
				// By default allow dragging across owners.
				//
				if ( TimelineViewAppointmentDragMode.Default == this.appointmentDragMode )
					return TimelineViewAppointmentDragMode.AcrossOwners;

				return this.appointmentDragMode;
			}
        }

		internal bool AllowAppointmentDrag
		{
			// Uses the resolved mode, so Default also permits dragging.
			get { return TimelineViewAppointmentDragMode.NotAllowed != this.AppointmentDragModeResolved; }
		}

		#endregion // AppointmentDragMode

		#region AppointmentDisplaySettings

		/// <summary>
		/// Specifies how appointment text and images are displayed.
		/// </summary>
		[LocalizedDescription("LD_UltraTimelineView_AppointmentDisplaySettings")]
		[LocalizedCategory("LC_Activity")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public AppointmentDisplaySettings AppointmentDisplaySettings
		{
			get
			{
				// Created lazily and hooked to SubObjectPropChangeHandler so changes inside the
				// settings propagate to the control.
				if ( null == this.appointmentDisplaySettings )
				{
					this.appointmentDisplaySettings = new AppointmentDisplaySettings( );
					this.appointmentDisplaySettings.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				return this.appointmentDisplaySettings;
			}
		}

		/// <summary>
		/// Implements ShouldSerialize for AppointmentDisplaySettings property.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		protected bool ShouldSerializeAppointmentDisplaySettings()
		{
			// Checked without the getter so that serialization does not allocate the settings
			// object.
			return null != this.appointmentDisplaySettings && this.appointmentDisplaySettings.ShouldSerialize();
		}

		/// <summary>
		/// Implements Reset for AppointmentDisplaySettings property.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
        public void ResetAppointmentDisplaySettings()
		{
			if ( null != this.appointmentDisplaySettings )
				this.appointmentDisplaySettings.Reset();
		}

		#endregion // AppointmentDisplaySettings

		#region AppointmentToolTipVisibility

		/// <summary>
		/// Specifies whether the Activity's tooltip is shown when the mouse is held over the Activity.
		/// </summary>
		[LocalizedDescription("LD_UltraTimelineView_AppointmentToolTipVisibility")]
		[LocalizedCategory("LC_Activity")]
		public TimelineViewActivityToolTipVisibility AppointmentToolTipVisibility
		{
			get { return this.appointmentToolTipVisibility; }
			set 
			{ 
				if ( value != this.appointmentToolTipVisibility ) 
				{
					this.appointmentToolTipVisibility = value;
					this.NotifyPropChange( TimelineViewPropertyIds.AppointmentToolTipVisibility );
				}
			}
		}

		/// <summary>
		/// Determines if the AppointmentToolTipVisibility has been set.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		protected bool ShouldSerializeAppointmentToolTipVisibility()
		{
			// Only a visibility other than Default is written out.
			return TimelineViewActivityToolTipVisibility.Default != this.appointmentToolTipVisibility;
		}

		#endregion // AppointmentToolTipVisibility

        #endregion // UltraTimelineView Specific
	}
}
