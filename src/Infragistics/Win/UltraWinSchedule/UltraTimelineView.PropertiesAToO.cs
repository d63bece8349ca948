using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Runtime.Serialization.Formatters.Soap;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule.TimelineView;
using Infragistics.Win.UltraWinSchedule.TimelineView.UIActionNotification;

namespace Infragistics.Win.UltraWinSchedule
{
	public partial class UltraTimelineView : ControlWithActivityBase,
		Infragistics.Win.UltraWinSchedule.Timeline.ITimelineControl,
		Infragistics.Shared.IUltraLicensedComponent,
		ISelectionManager,
		ISupportInitialize,
		IUIActionNotifier,
		IEmbeddableEditorOwner
	{
		#region AppointmentToolTipVisibility

		/// <summary>
		/// Resets the <see cref="AppointmentToolTipVisibility"/> back to its default state.
		/// </summary>
		/// <seealso cref="AppointmentToolTipVisibility"/>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetAppointmentToolTipVisibility()
		{
			// Assigning through the property raises a notification only if the value was not
			// already Default.
			this.AppointmentToolTipVisibility = TimelineViewActivityToolTipVisibility.Default;
		}

		/// <summary>
		/// Returns the resolved value of the <see cref="AppointmentToolTipVisibility"/> property.
		/// </summary>
		/// <seealso cref="AppointmentToolTipVisibility"/>
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public TimelineViewActivityToolTipVisibility AppointmentToolTipVisibilityResolved
		{
			get
			{
				TimelineViewActivityToolTipVisibility result = AppointmentToolTipVisibility;

				// Default resolves by view style. Office2007 always shows appointment tooltips,
				// and any other style shows them only when needed.
				if ( result != TimelineViewActivityToolTipVisibility.Default )
					return result;

				// Otherwise, base the decision on the current appearance style.
				return ViewStyleResolved == ViewStyle.Office2007
					? TimelineViewActivityToolTipVisibility.Always
					: TimelineViewActivityToolTipVisibility.OnlyWhenNeeded;
			}
		}

		#endregion // AppointmentToolTipVisibility

		#region AppointmentVisibility

		/// <summary>
		/// Returns or sets a value that indicates how appointments should be displayed.
		/// </summary>
		/// <remarks>
		/// <para class="body">The <b>AppointmentVisibility</b> property is used to specify how <see cref="Appointment"/> instances should be displayed (including whether they should be displayed at all).</para>
		/// <para class="body">The <see cref="TimelineViewAppointmentVisibility"/> enumeration contains values that dictate how appointments should be displayed.</para>
		/// <para class="body">If set to <b>Default</b>, the <see cref="AppointmentVisibilityResolved"/> property will return <b>Show</b> unless the <see cref="UltraCalendarInfo"/> associated with the control has its <see cref="UltraCalendarInfo.AllowAllDayEvents"/> property set to false, in which case it will return <b>HideAllDayEvents</b>.</para>
		/// </remarks>
		/// <seealso cref="TimelineViewAppointmentVisibility"/>
		/// <seealso cref="AppointmentVisibilityResolved"/>
		[LocalizedDescription( "LD_UltraTimelineView_AppointmentVisibility" )]
		[LocalizedCategory( "LC_Activity" )]
		public TimelineViewAppointmentVisibility AppointmentVisibility
		{
			get { return this.appointmentVisibility; }
			set
			{
				// The equality check keeps a repeated assignment from raising a property change
				// notification.
				if ( value != this.appointmentVisibility )
				{
					this.appointmentVisibility = value;

					this.NotifyPropChange( TimelineViewPropertyIds.AppointmentVisibility );
				}
			}
		}

		/// <summary>
		/// Returns true if the property value should be serialized. For internal use only.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		protected bool ShouldSerializeAppointmentVisibility()
		{
			// Default is not persisted. It resolves through AppointmentVisibilityResolved.
			return TimelineViewAppointmentVisibility.Default != this.appointmentVisibility;
		}

		/// <summary>
		/// Resets the <see cref="AppointmentVisibility"/> back to its default state.
		/// </summary>
		/// <seealso cref="AppointmentVisibility"/>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetAppointmentVisibility()
		{
			this.AppointmentVisibility = TimelineViewAppointmentVisibility.Default;
		}

		/// <summary>
		/// Returns the resolved value of the <see cref="AppointmentVisibility"/> property.
		/// </summary>
		/// <seealso cref="AppointmentVisibility"/>
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public TimelineViewAppointmentVisibility AppointmentVisibilityResolved
		{
			get
			{
				TimelineViewAppointmentVisibility result = this.AppointmentVisibility;

				// Default follows CalendarInfo.AllowAllDayEvents at the time of the call, so the
				// resolved value can change while this property stays the same.
				if ( result != TimelineViewAppointmentVisibility.Default )
					return result;


				// Otherwise, base the decision on the info object. If all day events
				// are not allowed by the info then return an appropriate value.
				//
				return this.CalendarInfo.AllowAllDayEvents
					? TimelineViewAppointmentVisibility.Show
					: TimelineViewAppointmentVisibility.HideAllDayEvents;
			}
		}

		#endregion // AppointmentVisibility

		#region AutoAppointmentCreate

		/// <summary>
		/// Returns or sets a value that controls whether double-clicking on an empty date time range or using the keyboard to create a new appointment based on a selected date time range will automatically create the appointment.
		/// </summary>
		[LocalizedDescription( "LD_UltraTimelineView_AutoAppointmentCreate" )]
		[LocalizedCategory( "LC_UserInteraction" )]
		public bool AutoAppointmentCreate
		{
			get { return this.autoAppointmentCreate; }
			set
			{
				if ( value != this.autoAppointmentCreate )
				{
					this.autoAppointmentCreate = value;

					this.NotifyPropChange( TimelineViewPropertyIds.AutoAppointmentCreate );
				}
			}
		}

		/// <summary>
		/// Returns true if the property value should be serialized. For internal use only.
		/// </summary>
		protected bool ShouldSerializeAutoAppointmentCreate()
		{
			// The default is true, so only false is persisted. ResetAutoAppointmentCreate restores
			// true.
			return false == this.AutoAppointmentCreate;
		}

		/// <summary>
		/// Resets the <see cref="AutoAppointmentCreate"/> back to its default state.
		/// </summary>
		/// <seealso cref="AutoAppointmentCreate"/>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetAutoAppointmentCreate()
		{
			this.AutoAppointmentCreate = true;
		}

		internal bool AutoAppointmentCreateResolved
		{
			get
			{
				// The active owner gates creation only in Separate mode. With no active owner or a
				// locked one, creation is off whatever AutoAppointmentCreate holds. In Merged mode
				// the owner is not checked.
				if ( this.OwnerGroupingStyleResolved == TimelineViewOwnerGroupingStyle.Separate )
				{
					Owner owner = this.ActiveOwner;

					// A null active owner counts the same as a locked one and blocks creation.
					if ( owner == null || owner.Locked )
						return false;
				}

				return this.AutoAppointmentCreate;
			}
		}

		#endregion // AutoAppointmentCreate

		#region AutoAppointmentDialog

		/// <summary>
		/// Returns or sets a value that indicates whether the user can access the Appointment Editor dialog.
		/// </summary>
		[LocalizedDescription( "LD_UltraTimelineView_AutoAppointmentDialog" )]
		[LocalizedCategory( "LC_UserInteraction" )]
		public bool AutoAppointmentDialog
		{
			get { return this.autoAppointmentDialog; }
			set
			{
				if ( value != this.autoAppointmentDialog )
				{
					this.autoAppointmentDialog = value;

					this.NotifyPropChange( TimelineViewPropertyIds.AutoAppointmentDialog );
				}
			}
		}

		/// <summary>
		/// Returns true if the property value should be serialized. For internal use only.
		/// </summary>
		protected bool ShouldSerializeAutoAppointmentDialog()
		{
			// The default is true, so only false is persisted.
			return false == this.AutoAppointmentDialog;
		}

		/// <summary>
		/// Resets the <see cref="AutoAppointmentDialog"/> back to its default state.
		/// </summary>
		/// <seealso cref="AutoAppointmentDialog"/>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetAutoAppointmentDialog()
		{
			this.AutoAppointmentDialog = true;
		}

		internal bool AutoAppointmentDialogResolved
		{
			get
			{
				// Uses the same owner gate as AutoAppointmentCreateResolved. In Separate mode a
				// missing or locked active owner disables the dialog, and in Merged mode only the
				// property counts.
				if ( this.OwnerGroupingStyleResolved == TimelineViewOwnerGroupingStyle.Separate )
				{
					Owner owner = this.ActiveOwner;

					if ( owner == null || owner.Locked )
						return false;
				}

				return this.AutoAppointmentDialog;
			}
		}

		#endregion // AutoAppointmentDialog

		#region ColumnAutoSizing

		/// <summary>
		/// Returns or sets a value that indicates how and if columns should attempt to 
		/// auto-size themselves to fit the displayable area.
		/// </summary>
		/// <seealso cref="ColumnSizing"/>
		/// <seealso cref="TimelineViewColumnAutoSizing"/>
		[LocalizedDescription( "LD_UltraTimelineView_ColumnAutoSizing" )]
		[LocalizedCategory( "LC_UserInteraction" )]
		public TimelineViewColumnAutoSizing ColumnAutoSizing
		{
			get { return this.columnAutoSizing; }
			set
			{
				if ( value != this.columnAutoSizing )
				{
					this.columnAutoSizing = value;

					this.NotifyPropChange( TimelineViewPropertyIds.ColumnAutoSizing );
				}
			}
		}

		/// <summary>
		/// Returns true if the property value should be serialized. For internal use only.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		protected bool ShouldSerializeColumnAutoSizing()
		{
			// PrimaryIntervalOnly is the default and is not persisted.
			return TimelineViewColumnAutoSizing.PrimaryIntervalOnly != this.columnAutoSizing;
		}

		/// <summary>
		/// Resets the <see cref="ColumnAutoSizing"/> back to its default state.
		/// </summary>
		/// <seealso cref="ColumnAutoSizing"/>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetColumnAutoSizing()
		{
			this.ColumnAutoSizing = TimelineViewColumnAutoSizing.PrimaryIntervalOnly;
		}

		/// <summary>
		/// Returns the resolved value for the <see cref="ColumnAutoSizing"/> property.
		/// </summary>
		/// <seealso cref="ColumnAutoSizing"/>
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public TimelineViewColumnAutoSizing ColumnAutoSizingResolved
		{
			get
			{
				// ColumnSizing is tested as a bit flag. Without the Header bit, auto-sizing
				// resolves to None regardless of ColumnAutoSizing.
				if ( ( TimelineViewColumnSizing.Header & this.ColumnSizing ) == 0 )
					return TimelineViewColumnAutoSizing.None;

				return this.ColumnAutoSizing;
			}
		}

		#endregion // ColumnAutoSizing

		#region ColumnHeaderAppearance

		/// <summary>
		/// Returns or sets the appearance for the column headers that appear in the specified header area associated with the control.
		/// </summary>
		/// <seealso cref="TimelineViewHeaderType"/>
		/// <seealso cref="DefaultHeaderAppearance"/>
		/// <seealso cref="DefaultColumnWidth"/>
		/// <seealso cref="DefaultHeaderImageSize"/>
		/// <seealso cref="DefaultHeaderImageVisible"/>
		[LocalizedDescription( "LD_UltraTimelineView_ColumnHeaderAppearance" )]
		[LocalizedCategory( "LC_DateTimeInterval" )]
		public AppearanceBase ColumnHeaderAppearance
		{
			get { return this.GetAppearance( TimelineViewAppearanceIndex.ColumnHeader ); }
			set
			{
				// Notifies only when SetAppearance reports that the stored appearance changed.
				if ( this.SetAppearance( TimelineViewAppearanceIndex.ColumnHeader, value ) )
					this.NotifyPropChange( TimelineViewPropertyIds.ColumnHeaderAppearance );
			}
		}

		/// <summary>
		/// Returns true if the <see cref="ColumnHeaderAppearance"/> has been set. For internal use only.
		/// </summary>
		/// <seealso cref="ColumnHeaderAppearance"/>
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public bool HasColumnHeaderAppearance
		{
			get { return this.GetHasAppearance( TimelineViewAppearanceIndex.ColumnHeader ); }
		}

		/// <summary>
		/// Returns true if the property value should be serialized. For internal use only.
		/// </summary>
		/// <seealso cref="ColumnHeaderAppearance"/>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		protected bool ShouldSerializeColumnHeaderAppearance()
		{
			return this.GetShouldSerializeAppearance( TimelineViewAppearanceIndex.ColumnHeader );
		}

		/// <summary>
		/// Resets the <see cref="ColumnHeaderAppearance"/> back to its default state.
		/// </summary>
		/// <seealso cref="ColumnHeaderAppearance"/>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetColumnHeaderAppearance()
		{
			this.ResetAppearance( TimelineViewAppearanceIndex.ColumnHeader );
		}

		#endregion // ColumnHeaderAppearance

		#region ColumnHeaderImageSize

		/// <summary>
		/// Returns or sets the column header image size.
		/// </summary>
		/// <seealso cref="ColumnHeaderImageSizeResolved"/>
		[LocalizedDescription( "LD_UltraTimelineView_ColumnHeaderImageSize" )]
		[LocalizedCategory( "LC_DateTimeInterval" )]
		public Size ColumnHeaderImageSize
		{
			get
			{
				if ( !this.columnHeaderImageSize.HasValue )
					return Size.Empty;

				return this.columnHeaderImageSize.Value;
			}
			set
			{
				// The first assignment always notifies and marks the size as set, even for
				// Size.Empty, which the getter already returned. After that, only a changed value
				// notifies.
				if ( !this.columnHeaderImageSize.HasValue
					|| value != this.columnHeaderImageSize.Value )
				{
					this.columnHeaderImageSize = value;

					this.NotifyPropChange( TimelineViewPropertyIds.ColumnHeaderImageSize );
				}
			}
		}

		/// <summary>
		/// Returns true if the property value should be serialized. For internal use only.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		protected bool ShouldSerializeColumnHeaderImageSize()
		{
			// Uses HasValue rather than a comparison with Size.Empty, so an explicit 0 x 0 is
			// persisted and keeps images hidden after reload.
			return this.columnHeaderImageSize.HasValue;
		}

		/// <summary>
		/// Resets the <see cref="ColumnHeaderImageSize"/> back to its default state.
		/// </summary>
		/// <seealso cref="ColumnHeaderImageSize"/>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetColumnHeaderImageSize()
		{
			if ( this.columnHeaderImageSize.HasValue )
			{
				// Cleared on the field because the property setter takes a Size and cannot return
				// the size to the unset state. Notifies only when a value was actually cleared.
				this.columnHeaderImageSize = null;

				this.NotifyPropChange( TimelineViewPropertyIds.ColumnHeaderImageSize );
			}
		}

		/// <summary>
		/// Returns the resolved value for the <see cref="ColumnHeaderImageSize"/> property.
		/// </summary>
		/// <remarks>
		/// <p class="body">Returns an empty size when <see cref="ColumnHeaderImageVisible"/> is false. When no size has been set, the default image size is returned.
		/// A dimension that is not greater than zero is taken from the other dimension, or from the default image size when neither is set.</p>
		/// </remarks>
		/// <seealso cref="ColumnHeaderImageSize"/>
		[Browsable( false )]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Size ColumnHeaderImageSizeResolved
		{
			get
			{
				if ( !this.columnHeaderImageVisible )
					return Size.Empty;

				// The nullable field is read here, not the public getter, because the getter
				// returns Size.Empty both when nothing is set and when 0 x 0 is set, and those
				// resolve differently.
				Size? imageSize = this.columnHeaderImageSize;

				if ( !imageSize.HasValue )
					return DefaultImageSize;

				if ( imageSize.HasValue )
				{
					// A set size of 0 x 0 turns header images off, while an unset size falls back
					// to the default. Size.IsEmpty is true only when both width and height are
					// zero.
					if ( imageSize.Value.IsEmpty )
						return Size.Empty;
				}

				// A dimension that is not greater than zero takes the other dimension when that
				// one is positive, and otherwise the matching default dimension. For example, a
				// set size of 0 x 24 resolves to 24 x 24, and -5 x 0 resolves to the default image
				// size.
				int width = imageSize.Value.Height > 0 ? imageSize.Value.Height : DefaultImageSize.Width;
				int height = imageSize.Value.Width > 0 ? imageSize.Value.Width : DefaultImageSize.Height;
				return new Size( imageSize.Value.Width > 0 ? imageSize.Value.Width : width, imageSize.Value.Height > 0 ? imageSize.Value.Height : height );
			}
		}

		#endregion // ColumnHeaderImageSize

		#region ColumnHeaderImageVisible

		/// <summary>
		/// Returns or sets a value that indicates whether header images should be shown for column header areas.
		/// </summary>
		/// <seealso cref="ColumnHeaderImageSize"/>
		[LocalizedDescription( "LD_UltraTimelineView_ColumnHeaderImageVisible" )]
		[LocalizedCategory( "LC_DateTimeInterval" )]
		public bool ColumnHeaderImageVisible
		{
			get { return this.columnHeaderImageVisible; }
			set
			{
				if ( value != this.columnHeaderImageVisible )
				{
					this.columnHeaderImageVisible = value;

					this.NotifyPropChange( TimelineViewPropertyIds.ColumnHeaderImageVisible );
				}
			}
		}

		/// <summary>
		/// Returns true if the property value should be serialized. For internal use only.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		protected bool ShouldSerializeColumnHeaderImageVisible()
		{
			// The default is true, so only false is persisted.
			return false == this.columnHeaderImageVisible;
		}

		/// <summary>
		/// Resets the <see cref="ColumnHeaderImageVisible"/> back to its default state.
		/// </summary>
		/// <seealso cref="ColumnHeaderImageVisible"/>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetColumnHeaderImageVisible()
		{
			this.ColumnHeaderImageVisible = true;
		}

		#endregion // ColumnHeaderImageVisible

		#region ColumnScrollBarVisibility

		/// <summary>
		/// Returns or sets a value that controls whether a horizontal scroll bar will be shown as needed for the column area.
		/// </summary>
		/// <seealso cref="TimelineViewColumnScrollBarVisibility"/>
		[LocalizedDescription( "LD_UltraTimelineView_ColumnScrollBarVisibility" )]
		[LocalizedCategory( "LC_DateTimeInterval" )]
		public TimelineViewColumnScrollBarVisibility ColumnScrollBarVisibility
		{
			get { return this.columnScrollBarVisibility; }
			set
			{
				if ( value != this.columnScrollBarVisibility )
				{
					this.columnScrollBarVisibility = value;

					this.NotifyPropChange( TimelineViewPropertyIds.ColumnScrollBarVisibility );
				}
			}
		}

		/// <summary>
		/// Returns true if the property value should be serialized. For internal use only.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		protected bool ShouldSerializeColumnScrollBarVisibility()
		{
			// Show is the default and is not persisted.
			return TimelineViewColumnScrollBarVisibility.Show != this.columnScrollBarVisibility;
		}

		/// <summary>
		/// Resets the <see cref="ColumnScrollBarVisibility"/> back to its default state.
		/// </summary>
		/// <seealso cref="ColumnScrollBarVisibility"/>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetColumnScrollBarVisibility()
		{
			this.ColumnScrollBarVisibility = TimelineViewColumnScrollBarVisibility.Show;
		}

		#endregion // ColumnScrollBarVisibility

		#region ColumnSizing

		/// <summary>
		/// Returns or sets a value indicating whether the user can change the widths of columns.
		/// </summary>
		/// <seealso cref="ColumnAutoSizing"/>
		/// <seealso cref="TimelineViewColumnSizing"/>
		[LocalizedDescription( "LD_UltraTimelineView_ColumnSizing" )]
		[LocalizedCategory( "LC_UserInteraction" )]
		public TimelineViewColumnSizing ColumnSizing
		{
			get { return this.columnSizing; }
			set
			{
				if ( value != this.columnSizing )
				{
					this.columnSizing = value;

					this.NotifyPropChange( TimelineViewPropertyIds.ColumnSizing );
				}
			}
		}

		/// <summary>
		/// Returns true if the property value should be serialized. For internal use only.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		protected bool ShouldSerializeColumnSizing()
		{
			// Header is the default. Keeping it also lets ColumnAutoSizingResolved return
			// ColumnAutoSizing unchanged.
			return TimelineViewColumnSizing.Header != this.columnSizing;
		}

		/// <summary>
		/// Resets the <see cref="ColumnSizing"/> back to its default state.
		/// </summary>
		/// <seealso cref="ColumnSizing"/>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetColumnSizing()
		{
			this.ColumnSizing = TimelineViewColumnSizing.Header;
		}

		#endregion // ColumnSizing

		#region ColumnWidth

		/// <summary>
		/// Returns or sets the width of the column displaying the first date/time interval. This affects the width of the content area for all columns.
		/// </summary>
		/// <remarks>
		/// <para class="body">When the value is not greater than zero, the resolved value (<see cref="ColumnWidthResolved"/>) is the ideal header width of the <see cref="PrimaryInterval"/>.</para>
		/// </remarks>
		[LocalizedDescription( "LD_UltraTimelineView_ColumnWidth" )]
		[LocalizedCategory( "LC_DateTimeInterval" )]
		public int ColumnWidth
		{
			get { return this.columnWidth; }
			set
			{
				if ( value != this.columnWidth )
				{
					this.columnWidth = value;

					this.NotifyPropChange( TimelineViewPropertyIds.ColumnWidth );
				}
			}
		}

		/// <summary>
		/// Returns true if the property value should be serialized. For internal use only.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		protected bool ShouldSerializeColumWidth()
		{
			// Zero is the default and means the width comes from the metrics.
			return 0 != this.columnWidth;
		}

		/// <summary>
		/// Resets the <see cref="ColumnWidth"/> back to its default state.
		/// </summary>
		/// <seealso cref="ColumnWidth"/>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetColumWidth()
		{
			// Resetting to zero restores the metrics-derived width in ColumnWidthResolved.
			this.ColumnWidth = 0;
		}

		/// <summary>
		/// Returns the resolved value of the <see cref="ColumnWidth"/> property.
		/// </summary>
		/// <seealso cref="ColumnWidth"/>
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public int ColumnWidthResolved
		{
			get
			{
				// Zero and negative values both fall back to the ideal header width of the primary
				// interval, so the resolved width follows the current metrics until a positive
				// width is set.
				return this.columnWidth > 0 ? this.columnWidth : this.Metrics.ColumnMetrics[this.PrimaryInterval].IdealHeaderWidth;
			}
		}

		#endregion // ColumnWidth

		#region CurrentState

		/// <summary>
		/// Returns the bit-wise combination of one or more enumerators indicating the current state of the control.
		/// </summary>
		/// <seealso cref="UltraTimelineViewState"/>
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public UltraTimelineViewState CurrentState
		{
			get
			{
				UltraCalendarInfo info = this.CalendarInfo;
				// Flags are OR-ed onto None, so each check below adds to the state independently.
				UltraTimelineViewState state = UltraTimelineViewState.None;

				// Computed once and reused. NonVisibleOwners, ActiveOwner and ActiveOwnerLocked
				// are set only in Separate mode.
				bool isMultiOwnerMode = TimelineViewOwnerGroupingStyle.Separate == this.OwnerGroupingStyleResolved;

				// Set the flag indicating whether we are in multi-owner mode.
				// 
				if ( isMultiOwnerMode )
					state |= UltraTimelineViewState.MultipleOwners;

				// Set a flag indicating whether there are non visible owners.
				//
				if ( ( state & UltraTimelineViewState.MultipleOwners ) == UltraTimelineViewState.MultipleOwners
					&& this.Metrics.HasNonVisibleOwners )
					state |= UltraTimelineViewState.NonVisibleOwners;

				// If owners are in use (multi-owner mode) see if the active owner is locked and 
				// set the corresponding flag if necessary.
				//
				if ( isMultiOwnerMode && null != this.activeOwner )
				{
					// Reads the field. A locked owner is reported only when an active owner exists
					// in Separate mode.
					state |= UltraTimelineViewState.ActiveOwner;

					if ( this.activeOwner.Locked )
						state |= UltraTimelineViewState.ActiveOwnerLocked;
				}

				// Check to see if there is a selected date-time range.
				//
				if ( null != this.selectedDateTimeRange )
					state |= UltraTimelineViewState.DateTimeRangeSelected;

				// Check to see if there are any selected items (activity).
				//
				if ( info.SelectedAppointments.Count > 0
					|| info.SelectedHolidays.Count > 0 )
					state |= UltraTimelineViewState.ActivitySelected;

				// Check to see if there is a single selected appointment.
				//
				if ( 1 == info.SelectedAppointments.Count )
					state |= UltraTimelineViewState.SingleAppointmentSelected;

				// Check to see if the active (selected) items are all appointments.
				//
				if ( info.SelectedAppointments.Count > 0
					&& 0 == info.SelectedNotes.Count
					&& 0 == info.SelectedHolidays.Count )
					state |= UltraTimelineViewState.OnlyAppointmentsSelected;

				// Determine if we are currently editing an appointment
				//
				if ( null != this.embeddableEditorManager && this.embeddableEditorManager.IsInEditMode() )
					state |= UltraTimelineViewState.AppointmentEditing;

				// Determine whether auto appointment creation is possible at present.
				if ( this.AutoAppointmentCreateResolved )
				{
					TimeSpan minSpan = this.MinimumActivityDurationResolved;
					DateTimeRange dtRange = this.SelectedDateTimeRange;

					// No creation flag is set without a selected date-time range, even when
					// auto-creation is allowed.
					if ( null != dtRange )
					{
						// A zero minimum duration lets any selected range qualify, and otherwise
						// the range must be at least that long. With a 30 minute minimum, a 15
						// minute selection sets no flag and a 30 minute selection does.
						if ( TimeSpan.Zero == minSpan || dtRange.Range >= minSpan )
							state |= UltraTimelineViewState.AutoAppointmentCreate;
					}
				}

				// This flag depends only on the resolved property, not on any selection.
				if ( this.AutoAppointmentDialogResolved )
					state |= UltraTimelineViewState.AutoAppointmentDialog;


				// Determine if we are currently resizing an appointment
				//
				if ( this.allowAppointmentResize
					&& null != this.appointmentResizingManager
					&& this.appointmentResizingManager.IsResizing )
					state |= UltraTimelineViewState.AppointmentResizing;


				// Determine if a TAB key press would navigate to a next or previous activity.
				//
				TabNavigation tabNav = this.TabNavigationResolved;

				// NextControl means Tab always leaves the control, so neither tab flag is set and
				// the tab navigation cache is not read.
				if ( tabNav != TabNavigation.NextControl )
				{
					// Get the tab navigation cache (the activity list).
					//
					_TabNavigationCache tabNavCache = this.TabNavigationCache;

					bool hasVisibleActivity = tabNavCache.HasVisibleActivity;
					// Only selected appointments count here. Selected holidays and notes do not
					// affect the tab flags.
					SelectedAppointmentsCollection selectedAppts = this.CalendarInfo.SelectedAppointments;

					switch ( tabNav )
					{
						case TabNavigation.NextActivity:
							// With NextActivity, both directions are reported whenever visible
							// activity exists, whichever appointments are selected.
							if ( hasVisibleActivity && tabNavCache.Activities.Count > 0 )
							{
								state |= UltraTimelineViewState.TabKeyNavigatesPrevious;
								state |= UltraTimelineViewState.TabKeyNavigatesNext;
							}
							break;
						case TabNavigation.NextControlOnLastActivity:
							{
								int activityCount = tabNavCache.Activities.Count;
								bool tabbableActivity = hasVisibleActivity && activityCount > 0;

								// Determine if any activities have been selected and check to see if they
								// are not the first/last in the overall tab navigation sequence...
								//
								if ( tabbableActivity )
								{
									// With no appointment selected, both directions are reported
									// as long as there is tabbable activity.
									Appointment firstActivity = selectedAppts.Count > 0 ? selectedAppts[0] : null;
									Appointment lastActivity = selectedAppts.Count > 0 ? selectedAppts[selectedAppts.Count - 1] : null;

									// Previous is reported unless the first selected appointment
									// is at index 0 of the tab sequence, and Next unless the last
									// selected one is at the final index. With 5 activities and a
									// single selection at index 4, only Previous is set.
									if ( null == firstActivity || tabNavCache.Activities.IndexOfActivity( firstActivity ) > 0 )
										state |= UltraTimelineViewState.TabKeyNavigatesPrevious;

									if ( null == lastActivity || tabNavCache.Activities.IndexOfActivity( lastActivity ) < activityCount - 1 )
										state |= UltraTimelineViewState.TabKeyNavigatesNext;
								}
							}
							break;
						case TabNavigation.NextControl:
						default:
							break;
					}
				}

				return state;
			}
		}

		#endregion // CurrentState

		#region DisplayRectangle

		/// <summary>
		/// Returns a System.Drawing.Rectangle that represents the size and position of the UltraTimelineView.
		/// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[Browsable( false )]
		public override System.Drawing.Rectangle DisplayRectangle
		{
			get
			{
				// Reports the client area computed by Metrics instead of the base control's area,
				// so callers of DisplayRectangle get the layout's own region.
				return this.Metrics.ClientArea;
			}
		}

		#endregion // DisplayRectangle

		#region EventManager

		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[Browsable( false )]
		public TimelineViewEventManager EventManager
		{
			get
			{
				// Created on first access and reused afterwards, bound to this control.
				if ( null == this.eventManager )
					this.eventManager = new TimelineViewEventManager( this );

				return this.eventManager;
			}
		}

		#endregion // EventManager

		#region HolidayToolTipVisibility

		/// <summary>
		/// Returns or sets a value that dictates when the holiday tool tip will be shown.
		/// </summary>
		/// <seealso cref="TimelineViewActivityToolTipVisibility"/>
		/// <seealso cref="HolidayToolTipVisibilityResolved"/>
		[LocalizedDescription( "LD_UltraTimelineView_HolidayToolTipVisibility" )]
		[LocalizedCategory( "LC_Activity" )]
		public TimelineViewActivityToolTipVisibility HolidayToolTipVisibility
		{
			get { return this.holidayToolTipVisibility; }
			set
			{
				if ( value != this.holidayToolTipVisibility )
				{
					this.holidayToolTipVisibility = value;

					this.NotifyPropChange( TimelineViewPropertyIds.HolidayToolTipVisibility );
				}
			}
		}

		/// <summary>
		/// Returns true if the property value should be serialized. For internal use only.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		protected bool ShouldSerializeHolidayToolTipVisibility()
		{
			// Default is not persisted. It resolves by view style.
			return TimelineViewActivityToolTipVisibility.Default != this.holidayToolTipVisibility;
		}

		/// <summary>
		/// Resets the <see cref="HolidayToolTipVisibility"/> back to its default state.
		/// </summary>
		/// <seealso cref="HolidayToolTipVisibility"/>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetHolidayToolTipVisibility()
		{
			this.HolidayToolTipVisibility = TimelineViewActivityToolTipVisibility.Default;
		}

		/// <summary>
		/// Returns the resolved value of the <see cref="HolidayToolTipVisibility"/> property.
		/// </summary>
		/// <seealso cref="HolidayToolTipVisibility"/>
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public TimelineViewActivityToolTipVisibility HolidayToolTipVisibilityResolved
		{
			get
			{
				TimelineViewActivityToolTipVisibility result = this.HolidayToolTipVisibility;

				// Resolves Default with the same view-style rule as
				// AppointmentToolTipVisibilityResolved.
				if ( result != TimelineViewActivityToolTipVisibility.Default )
					return result;

				// Otherwise, base the decision on the current appearance style.
				return ViewStyleResolved == ViewStyle.Office2007
					? TimelineViewActivityToolTipVisibility.Always
					: TimelineViewActivityToolTipVisibility.OnlyWhenNeeded;
			}
		}

		#endregion // HolidayToolTipVisibility

		#region HolidayVisibility

		/// <summary>
		/// Returns or sets a value that indicates how holidays should be displayed.
		/// </summary>
		/// <seealso cref="TimelineViewHolidayVisibility"/>
		[LocalizedDescription( "LD_UltraTimelineView_HolidayVisibility" )]
		[LocalizedCategory( "LC_Activity" )]
		public TimelineViewHolidayVisibility HolidayVisibility
		{
			get { return this.holidayVisibility; }
			set
			{
				if ( value != this.holidayVisibility )
				{
					this.holidayVisibility = value;

					this.NotifyPropChange( TimelineViewPropertyIds.HolidayVisibility );
				}
			}
		}

		/// <summary>
		/// Returns true if the property value should be serialized. For internal use only.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		protected bool ShouldSerializeHolidayVisibility()
		{
			// ShowForUnassignedOwner is the default and is not persisted.
			return TimelineViewHolidayVisibility.ShowForUnassignedOwner != this.holidayVisibility;
		}

		/// <summary>
		/// Resets the <see cref="HolidayVisibility"/> back to its default state.
		/// </summary>
		/// <seealso cref="HolidayVisibility"/>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetHolidayVisibility()
		{
			this.HolidayVisibility = TimelineViewHolidayVisibility.ShowForUnassignedOwner;
		}

		#endregion // HolidayVisibility

		#region HorizontalScrollSettings

		/// <summary>
		/// Returns the settings that apply to the horizontal scroll bar of the column area.
		/// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
		[LocalizedDescription( "LD_UltraTimelineView_HorizontalScrollSettings" )]
		[LocalizedCategory( "LC_UserInteraction" )]
		public Infragistics.Win.UltraWinSchedule.TimelineView.HorizontalScrollSettings HorizontalScrollSettings
		{
			get
			{
				// Created on first access. HasHorizontalScrollSettings and the serialization check
				// test for null and never create it.
				if ( this.hScrollSettings == null )
				{
					this.hScrollSettings = new Infragistics.Win.UltraWinSchedule.TimelineView.HorizontalScrollSettings();
					// Subscribed once, when the settings object is created, so changes inside it
					// reach this control's property change handling.
					this.hScrollSettings.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				return this.hScrollSettings;
			}
		}

		internal bool HasHorizontalScrollSettings
		{
			// Uses the same test as ShouldSerializeHorizontalScrollSettings: true only when the
			// settings object exists and reports values to persist.
			get { return this.hScrollSettings != null && this.hScrollSettings.ShouldSerialize(); }
		}

		/// <summary>
		/// Returns true if the property value should be serialized. For internal use only.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		protected bool ShouldSerializeHorizontalScrollSettings()
		{
			return this.hScrollSettings != null && this.hScrollSettings.ShouldSerialize();
		}

		/// <summary>
		/// Resets the <see cref="HorizontalScrollSettings"/> back to its default state.
		/// </summary>
		/// <seealso cref="HorizontalScrollSettings"/>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetHorizontalScrollSettings()
		{
			// A settings object that was never created has nothing to reset, so none is created
			// here.
			if ( this.hScrollSettings != null )
				this.hScrollSettings.Reset();
		}

		#endregion // HorizontalScrollSettings

		#region KeyActionMappings

		/// <summary>
		/// Returns the key action mappings that affect keyboard key processing by the control.
		/// </summary>
		/// <seealso cref="UltraTimelineViewKeyActionMappings"/>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[Browsable( false )]
		public UltraTimelineViewKeyActionMappings KeyActionMappings
		{
			get
			{
				// Created on first access and kept for the life of the control.
				if ( null == this.keyActionMappings )
					this.keyActionMappings = new UltraTimelineViewKeyActionMappings();

				return this.keyActionMappings;
			}
		}

		#endregion // KeyActionMappings

		#region OwnerGroupingStyle

		/// <summary>
		/// Returns or sets a value that indicates whether or not activity should be
		/// displayed separately for each owner. Set to <i>Merged</i> 
		/// to have activity from all visible owners displayed in a single row.
		/// </summary>
		/// <seealso cref="OwnerGroupingStyleResolved"/>
		/// <seealso cref="Owner"/>
		/// <seealso cref="TimelineViewOwnerGroupingStyle"/>
		[LocalizedDescription( "LD_UltraTimelineView_OwnerGroupingStyle" )]
		[LocalizedCategory( "LC_Owners" )]
		public TimelineViewOwnerGroupingStyle OwnerGroupingStyle
		{
			get { return this.ownerGroupingStyle; }
			set
			{
				if ( value != this.ownerGroupingStyle )
				{
					this.ownerGroupingStyle = value;

					this.NotifyPropChange( TimelineViewPropertyIds.OwnerGroupingStyle );
				}
			}
		}

		/// <summary>
		/// Returns true if the property value should be serialized. For internal use only.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		protected bool ShouldSerializeOwnerGroupingStyle()
		{
			// Default is not persisted. It resolves through OwnerGroupingStyleResolved according
			// to the visible owners.
			return TimelineViewOwnerGroupingStyle.Default != this.ownerGroupingStyle;
		}

		/// <summary>
		/// Resets the <see cref="OwnerGroupingStyle"/> back to its default state.
		/// </summary>
		/// <seealso cref="OwnerGroupingStyle"/>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetOwnerGroupingStyle()
		{
			this.OwnerGroupingStyle = TimelineViewOwnerGroupingStyle.Default;
		}

		/// <summary>
		/// Returns the resolved value of the <see cref="OwnerGroupingStyle"/> property.
		/// </summary>
		/// <seealso cref="OwnerGroupingStyle"/>
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public TimelineViewOwnerGroupingStyle OwnerGroupingStyleResolved
		{
			get
			{
				VisibleOwnersCollection owners = this.CalendarInfo.VisibleOwners;
				TimelineViewOwnerGroupingStyle groupingStyle = this.OwnerGroupingStyle;

				// Counts owners from CalendarInfo.VisibleOwners, which decides between
				// single-owner and multi-owner layout.
				int visibleOwnerCount = owners.Count;

				// Multi-owner mode is used if there is more than one visible owner
				// or if the only visible owner is not the unassigned one.
				//
				if ( ( visibleOwnerCount > 1 || ( visibleOwnerCount == 1 && false == this.VisibleOwners[0].IsUnassigned ) )
					&& groupingStyle != TimelineViewOwnerGroupingStyle.Merged )
					return TimelineViewOwnerGroupingStyle.Separate;

				return TimelineViewOwnerGroupingStyle.Merged;
			}
		}

		#endregion // OwnerGroupingStyle

		#region OwnerHeaderAppearance

		/// <summary>
		/// Returns or sets the appearance for owner headers
		/// </summary>
		/// <seealso cref="TimelineViewHeaderType"/>
		/// <seealso cref="DefaultHeaderAppearance"/>
		/// <seealso cref="DefaultColumnWidth"/>
		/// <seealso cref="DefaultHeaderImageSize"/>
		/// <seealso cref="DefaultHeaderImageVisible"/>
		/// <seealso cref="Owners"/>
		/// <seealso cref="CalendarInfo"/>
		[LocalizedDescription( "LD_UltraTimelineView_OwnerHeaderAppearance" )]
		[LocalizedCategory( "LC_Owners" )]
		public AppearanceBase OwnerHeaderAppearance
		{
			get { return this.GetAppearance( TimelineViewAppearanceIndex.OwnerHeader ); }
			set
			{
				// Notifies only when SetAppearance reports a change.
				if ( this.SetAppearance( TimelineViewAppearanceIndex.OwnerHeader, value ) )
					this.NotifyPropChange( TimelineViewPropertyIds.OwnerHeaderAppearance );
			}
		}

		/// <summary>
		/// Returns true if the <see cref="OwnerHeaderAppearance"/> has been set. For internal use only.
		/// </summary>
		/// <seealso cref="OwnerHeaderAppearance"/>
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public bool HasOwnerHeaderAppearance
		{
			get { return this.GetHasAppearance( TimelineViewAppearanceIndex.OwnerHeader ); }
		}

		/// <summary>
		/// Returns true if the property value should be serialized. For internal use only.
		/// </summary>
		/// <seealso cref="OwnerHeaderAppearance"/>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		protected bool ShouldSerializeOwnerHeaderAppearance()
		{
			return this.GetShouldSerializeAppearance( TimelineViewAppearanceIndex.OwnerHeader );
		}

		/// <summary>
		/// Resets the <see cref="OwnerHeaderAppearance"/> back to its default state.
		/// </summary>
		/// <seealso cref="OwnerHeaderAppearance"/>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetOwnerHeaderAppearance()
		{
			this.ResetAppearance( TimelineViewAppearanceIndex.OwnerHeader );
		}

		#endregion // OwnerHeaderAppearance

		#region OwnerHeaderImageSize

		/// <summary>
		/// Returns or sets the owner header image size.
		/// </summary>
		/// <seealso cref="OwnerHeaderImageSizeResolved"/>
		[LocalizedDescription( "LD_UltraTimelineView_OwnerHeaderImageSize" )]
		[LocalizedCategory( "LC_Owners" )]
		public Size OwnerHeaderImageSize
		{
			get
			{
				if ( !this.ownerHeaderImageSize.HasValue )
					return Size.Empty;

				return this.ownerHeaderImageSize.Value;
			}
			set
			{
				// The first assignment notifies even for Size.Empty, because it moves the size
				// from unset to set.
				if ( !this.ownerHeaderImageSize.HasValue
					|| value != this.ownerHeaderImageSize.Value )
				{
					this.ownerHeaderImageSize = value;

					this.NotifyPropChange( TimelineViewPropertyIds.OwnerHeaderImageSize );
				}
			}
		}

		/// <summary>
		/// Returns true if the property value should be serialized. For internal use only.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		protected bool ShouldSerializeOwnerHeaderImageSize()
		{
			// An explicit 0 x 0 is persisted as well, because it hides images, unlike the unset
			// state.
			return this.ownerHeaderImageSize.HasValue;
		}

		/// <summary>
		/// Resets the <see cref="OwnerHeaderImageSize"/> back to its default state.
		/// </summary>
		/// <seealso cref="OwnerHeaderImageSize"/>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetOwnerHeaderImageSize()
		{
			if ( this.ownerHeaderImageSize.HasValue )
			{
				// Cleared on the field because the setter cannot store the unset state.
				this.ownerHeaderImageSize = null;

				this.NotifyPropChange( TimelineViewPropertyIds.OwnerHeaderImageSize );
			}
		}

		/// <summary>
		/// Returns the resolved value for the <see cref="OwnerHeaderImageSize"/> property.
		/// </summary>
		/// <seealso cref="OwnerHeaderImageSize"/>
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public Size OwnerHeaderImageSizeResolved
		{
			get
			{
				if ( !this.ownerHeaderImageVisible )
					return Size.Empty;

				Size? imageSize = this.ownerHeaderImageSize;

				if ( !imageSize.HasValue )
					return DefaultImageSize;

				if ( imageSize.HasValue )
				{
					// A set size of 0 x 0 turns owner header images off. An unset size resolves to
					// the default.
					if ( imageSize.Value.IsEmpty )
						return Size.Empty;
				}

				// Follows the same rule as the column header image size. A set size of 0 x 16
				// resolves to 16 x 16, and a size with both dimensions negative resolves to the
				// default size.
				int width = imageSize.Value.Height > 0 ? imageSize.Value.Height : DefaultImageSize.Width;
				int height = imageSize.Value.Width > 0 ? imageSize.Value.Width : DefaultImageSize.Height;

				return new Size( imageSize.Value.Width > 0 ? imageSize.Value.Width : width, imageSize.Value.Height > 0 ? imageSize.Value.Height : height );
			}
		}

		#endregion // OwnerHeaderImageSize

		#region OwnerHeaderImageVisible

		/// <summary>
		/// Returns or sets a value that indicates whether header images should be shown for owner header areas.
		/// </summary>
		[LocalizedDescription( "LD_UltraTimelineView_OwnerHeaderImageVisible" )]
		[LocalizedCategory( "LC_Owners" )]
		public bool OwnerHeaderImageVisible
		{
			get { return this.ownerHeaderImageVisible; }
			set
			{
				if ( value != this.ownerHeaderImageVisible )
				{
					this.ownerHeaderImageVisible = value;

					this.NotifyPropChange( TimelineViewPropertyIds.OwnerHeaderImageVisible );
				}
			}
		}

		/// <summary>
		/// Returns true if the property value should be serialized. For internal use only.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		protected bool ShouldSerializeOwnerHeaderImageVisible()
		{
			// The default is true, so only false is persisted.
			return false == this.ownerHeaderImageVisible;
		}

		/// <summary>
		/// Resets the <see cref="OwnerHeaderImageVisible"/> back to its default state.
		/// </summary>
		/// <seealso cref="OwnerHeaderImageVisible"/>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetOwnerHeaderImageVisible()
		{
			this.OwnerHeaderImageVisible = true;
		}

		#endregion // OwnerHeaderImageVisible
	}
}
