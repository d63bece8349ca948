#region Using directives

using System;
using System.ComponentModel;
using Infragistics.Win;
using System.Drawing.Design;
using Infragistics.Shared;
using System.Windows.Forms;
using Infragistics.Shared.Serialization;
using Infragistics.Win.UltraWinSchedule;
using System.Drawing;
using System.Diagnostics.CodeAnalysis;
using Infragistics.Win.UltraWinSchedule.Timeline;
using Infragistics.Win.UltraWinSchedule.TimelineView;
using Infragistics.Win.UltraWinSchedule.TimelineView.UIActionNotification;


#endregion // Using directives

namespace Infragistics.Win.UltraWinSchedule
{
	#region UltraTimelineView
	/// <summary>
	/// A <see cref="UltraScheduleControlBase">control</see> for displaying events related to different resources (owners) on a time line.
	/// </summary>
	public partial class UltraTimelineView : ControlWithActivityBase,
		Infragistics.Win.UltraWinSchedule.Timeline.ITimelineControl,
		IUltraLicensedComponent,
		ISelectionManager,
		ISupportInitialize,
		IUIActionNotifier,
		IEmbeddableEditorOwner
	{
		#region Methods

		#region DisplayToolTipHelper [internal]

		/// <summary>
		/// Runs the tooltip event that matches the element under the mouse. It returns true only if
		/// a handler did not cancel and the final tooltip text is not empty. The element types are
		/// tested in a fixed order, and only the first one that matches raises an event.
		/// </summary>
		internal bool DisplayToolTipHelper( UIElement element, ref ToolTipInfo toolTipInfo )
		{
			// No tooltip is shown while any mouse button is held down, for example during a drag
			// or a resize.
			if ( MouseButtons != MouseButtons.None )
				return false;

			// Client coordinates are needed only by the appointment and holiday hit tests further
			// down.
			Point mouseClientPosition = PointToClient(MousePosition);

			// get interval label element
			DateTimeIntervalLabelUIElement labelElement = element as DateTimeIntervalLabelUIElement;

			// header elements
			ColumnHeaderUIElement columnHeaderElement					= element as ColumnHeaderUIElement;
			DateNavigationButtonUIElement dateNavigationButtonElement	= element as DateNavigationButtonUIElement;
			OwnerHeaderUIElement ownerHeaderElement						= element as OwnerHeaderUIElement;

			ActivityScrollButtonUIElement activityScrollButtonUIElement = element as ActivityScrollButtonUIElement;

			// Check to see if it the appointment display element
			AppointmentUIElement appointmentElement = element as AppointmentUIElement;

			// Check to see if it the holiday display element
			TimelineView.HolidayUIElement holidayElement = element as TimelineView.HolidayUIElement;

			ToolTipEventArgs e							= null;

			// setup toolTipInfo
			TimelineViewEventIds id = TimelineViewEventIds.DateTimeIntervalLabelToolTipDisplaying;

			// Only the header branches use the first text descendant and its rectangle. They
			// compare the measured full text against the space actually shown.
			TextUIElement textElement								= element != null ? element.GetDescendant( typeof( TextUIElement ) ) as TextUIElement : null;
			Rectangle textElementRect								= textElement != null ? textElement.Rect : Rectangle.Empty;
			Infragistics.Win.UltraWinSchedule.Timeline.TimelineViewMetrics metrics	= this.Metrics;
			Size actualSize											= Size.Empty;

			if ( labelElement != null )
			{
				e = new DateTimeIntervalLabelToolTipDisplayingEventArgs( labelElement, toolTipInfo );
				id = TimelineViewEventIds.DateTimeIntervalLabelToolTipDisplaying;
			}
			else if ( columnHeaderElement != null )
			{
				if ( textElement != null )
				{
					// If the full header text fits within the text rectangle in both width and
					// height, the text is cleared. A header tooltip then only appears for
					// truncated text, unless a handler supplies text. For example, a 60x14
					// measured size in an 80x16 rectangle clears the text.
					actualSize = metrics.ColumnMetrics[ columnHeaderElement.DateTimeInterval ].GetHeaderTextSize( textElement.Text );

					// If the text is not actually larger than what we are displaying, blank out the tooltip
					if ( actualSize.Width <= textElementRect.Width &&
						actualSize.Height <= textElementRect.Height )
					{
						toolTipInfo.ToolTipText = string.Empty;
					}
				}

				e	= new ColumnHeaderToolTipDisplayingEventArgs( columnHeaderElement, toolTipInfo );
				id	= TimelineViewEventIds.ColumnHeaderToolTipDisplaying;
			}
			else if ( ownerHeaderElement != null )
			{
				if ( textElement != null )
				{
					// Owner headers use the same rule, measured through the metrics for that
					// owner.
					actualSize = metrics.GetOwnerHeaderTextSize( ownerHeaderElement.Owner );

					// If the text is not actually larger than what we are displaying, blank out the tooltip
					if ( actualSize.Width <= textElementRect.Width &&
						actualSize.Height <= textElementRect.Height )
					{
						toolTipInfo.ToolTipText = string.Empty;
					}
				}

				e	= new OwnerHeaderToolTipDisplayingEventArgs( ownerHeaderElement, toolTipInfo );
				id	= TimelineViewEventIds.OwnerHeaderToolTipDisplaying;
			}
			else if ( dateNavigationButtonElement != null )
			{
				// try and find the ColumnHeaderUIElement
				columnHeaderElement = dateNavigationButtonElement.GetAncestor(typeof(ColumnHeaderUIElement)) as ColumnHeaderUIElement;

				// The column header can be null when the navigation button has no column header
				// ancestor.
				e	= new ColumnHeaderToolTipDisplayingEventArgs( columnHeaderElement, dateNavigationButtonElement, toolTipInfo );
				id	= TimelineViewEventIds.ColumnHeaderToolTipDisplaying;
			}
			else if ( activityScrollButtonUIElement != null )
			{
				e	= new ActivityScrollButtonToolTipDisplayingEventArgs( activityScrollButtonUIElement, toolTipInfo );
				id	= TimelineViewEventIds.ActivityScrollButtonToolTipDisplaying;
			}
			else if ( appointmentElement != null )
			{
				UIElement relatedUIElement = null;
				// The hit test area tells handlers which part of the appointment is under the
				// mouse. The related element is not used.
				AppointmentHitTestArea hta = appointmentElement.HitTest( mouseClientPosition, out relatedUIElement );
				e	= new AppointmentToolTipDisplayingEventArgs( appointmentElement, hta, toolTipInfo );
				id	= TimelineViewEventIds.AppointmentToolTipDisplaying;
			}
			else if ( holidayElement != null )
			{
				UIElement relatedUIElement = null;
				HolidayHitTestArea hta = holidayElement.HitTest( mouseClientPosition, out relatedUIElement );
				e	= new HolidayToolTipDisplayingEventArgs( holidayElement, hta, toolTipInfo );
				id	= TimelineViewEventIds.HolidayToolTipDisplaying;
			}

			// If found event, raise it
			if ( e == null )
				return false;

			// Handlers may change e.ToolTipInfo or set Cancel.
			this.EventManager.FireEvent( id, e );

			// This is copied back before the cancel check, so the caller's ref value reflects the
			// handler's changes even when false is returned.
			toolTipInfo = e.ToolTipInfo;

			// Empty text means no tooltip. That covers text blanked by the header-fit rule above
			// and text cleared by a handler.
			if ( e.Cancel || string.IsNullOrEmpty( e.ToolTipInfo.ToolTipText ) )
				return false;

			return true;
		}

		#endregion // DisplayToolTipHelper [internal]

		#region ConfigureToolTipInfo [static, internal]

		/// <summary>
		/// Only the Office2007 resolved view style gets the Office2007 tooltip look. Every other
		/// style falls back to Standard.
		/// </summary>
		internal static new void ConfigureToolTipInfo( UltraScheduleControlBase control, ref ToolTipInfo toolTipInfo, string toolTipText )
		{
			toolTipInfo.ToolTipText = toolTipText;
			ViewStyle viewStyle = control.ViewStyleResolved;
			if (viewStyle == ViewStyle.Office2007)
			{
				toolTipInfo.DisplayStyle = ToolTipDisplayStyle.Office2007;
			}
			else
				toolTipInfo.DisplayStyle = ToolTipDisplayStyle.Standard;
		}

		#endregion // ConfigureToolTipInfo [static]

		#region EmbeddableEditorManager [internal]

		/// <summary>
		/// Returns the <see cref="EmbeddableEditorManager"/> associated with the <see cref="UltraScheduleControlBase"/>.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1065:DoNotRaiseExceptionsInUnexpectedLocations")]
		internal new Infragistics.Win.UltraWinSchedule.TimelineView.EmbeddableEditorManager EmbeddableEditorManager
		{
			// Created on first access. Dispose nulls this field, so reading it after Dispose
			// builds a new manager.
			get
			{
				if (this.embeddableEditorManager == null)
				{
					this.embeddableEditorManager = new Infragistics.Win.UltraWinSchedule.TimelineView.EmbeddableEditorManager(this);
				}

				return this.embeddableEditorManager;
			}
		}

		#endregion // EmbeddableEditorManager [internal]

		#region ActivityScrollButtonClickHelper [internal]

		/// <summary>
		/// Scrolls the owner's activity area by one position. Up moves by -1 and every other
		/// direction moves by +1. The method always returns true.
		/// </summary>
		internal bool ActivityScrollButtonClickHelper(Owner owner, ScrollButton direction, Infragistics.Win.UIActionNotification.UIAction uiAction)
		{
			int amount = direction == ScrollButton.Up ? -1 : 1;

			TimelineViewScrollManager sm = this.ScrollManager;

			int currentPosition = sm.GetOwnerActivityScrollPosition(owner);

			sm.SetOwnerActivityScrollPosition(owner, currentPosition + amount, false);

			// Elements are dirtied before the event fires, so the display is rebuilt for the new
			// scroll position.
			this.UIElement.DirtyChildElements(true);

			ActivityScrollButtonClickedEventArgs e = new ActivityScrollButtonClickedEventArgs(owner, direction, uiAction);
			this.EventManager.FireEvent(TimelineViewEventIds.ActivityScrollButtonClicked, e);

			return true;
		}

		#endregion // ActivityScrollButtonClickHelper [internal]

		#region GetAppointmentElement [internal]

		private Infragistics.Win.UltraWinSchedule.TimelineView.AppointmentUIElement GetAppointmentElement(Appointment appointment)
		{
			EmbeddableUIElementBase editor = null;
			AppointmentUIElement appointmentElement = null;
			this.GetAppointmentElementHelper(appointment, out appointmentElement, out editor);

			return appointmentElement;
		}

		private EmbeddableUIElementBase GetAppointmentEmbeddableElement(Appointment appointment)
		{
			Infragistics.Win.UltraWinSchedule.TimelineView.AppointmentUIElement appointmentElement = null;
			EmbeddableUIElementBase editor = null;
			this.GetAppointmentElementHelper(appointment, out appointmentElement, out editor);

			return editor;
		}

		/// <summary>
		/// Both out values are null when no element exists for the appointment. The embeddable
		/// element is searched only inside the appointment element, by the element type of the
		/// resolved appointment editor.
		/// </summary>
		private void GetAppointmentElementHelper(Appointment appointment, out AppointmentUIElement appointmentElement, out EmbeddableUIElementBase embeddableElement)
		{
			appointmentElement = null;
			embeddableElement = null;

			UIElement rootUIElement = this.UIElement;
			// The appointment is passed as the context, so the match is the element for this
			// specific appointment, not just any appointment element.
			appointmentElement = rootUIElement.GetDescendant(typeof(AppointmentUIElement), appointment) as Infragistics.Win.UltraWinSchedule.TimelineView.AppointmentUIElement;

			if (appointmentElement != null)
			{
				EmbeddableEditorBase editor = AppointmentEditorResolved;

				embeddableElement = appointmentElement.GetDescendant(editor.GetEmbeddableElementType()) as EmbeddableUIElementBase;
			}
		}

		#endregion // GetAppointmentElement [internal]

		#region AppointmentDragManager [internal]

		internal Infragistics.Win.UltraWinSchedule.TimelineView.AppointmentDragManager AppointmentDragManager
		{
			get
			{
				if (this.appointmentDragManager == null)
				{
					this.appointmentDragManager = new Infragistics.Win.UltraWinSchedule.TimelineView.AppointmentDragManager(this);
				}

				return this.appointmentDragManager;
			}
		}

		#endregion // AppointmentDragManager [internal]

		#region AppointmentResizingManager [internal]

		internal Infragistics.Win.UltraWinSchedule.TimelineView.AppointmentResizingManager AppointmentResizingManager
		{
			get
			{
				if (this.appointmentResizingManager == null)
				{
					this.appointmentResizingManager = new Infragistics.Win.UltraWinSchedule.TimelineView.AppointmentResizingManager(this);
				}

				return this.appointmentResizingManager;
			}
		}

		#endregion // AppointmentResizingManager [internal]

		#region SelectNextPreviousTimeSlot

		
		/// <summary>
		/// Returns false for a null or empty selection. Moving back starts from the Start of the
		/// first selected activity. Moving forward starts from the End of the last one.
		/// </summary>
		private bool SelectNextPreviousTimeSlot(SelectedActivitiesCollectionBase selectedActivities, bool previous, Infragistics.Win.UIActionNotification.UIAction action)
		{
			if (selectedActivities == null || selectedActivities.Count == 0)
				return false;

			// use the active owner for merged grouping; otherwise let selection manager use default owner
			Owner owner = this.OwnerGroupingStyleResolved == TimelineViewOwnerGroupingStyle.Merged ? this.ActiveOwner : null;

			// get activity (first if previous, last otherwise)
			ActivityBase activity = previous ? selectedActivities.GetItem(0) as ActivityBase : selectedActivities.GetItem(selectedActivities.Count - 1) as ActivityBase;

			// get date
			DateTime date = previous ? activity.Start : activity.End;

			if (previous)
			{
				DateTimeInterval primaryInterval = this.PrimaryInterval;

				TimeSpan remainder;
				TimeSpan referenceTimeOffset;
				// The date is floored to the primary interval. When the reference time offset
				// comes back zero, the date steps back one more interval.
				date = primaryInterval.Floor(date, out remainder, out referenceTimeOffset);

				if (referenceTimeOffset == TimeSpan.Zero)
					date = primaryInterval.GetNextDate(date, false);
			}
			else
			{
				// Moving forward rounds the end up using the activity ceiling instead of the
				// primary interval.
				date = ActivityBase.Ceiling(date);
			}

			// create a new time slot
			Infragistics.Win.UltraWinSchedule.TimelineView.TimeSlotDescriptor timeSlot = new Infragistics.Win.UltraWinSchedule.TimelineView.TimeSlotDescriptor(this, owner, date, date);

			// select
			return this.SelectionManager.Select(timeSlot, action);
		}
 
		#endregion // SelectNextPreviousTimeSlot

		#region TabNavigationCache [internal]

		/// <summary>
		/// Returns an object which maintains cached tab navigation information in the UltraTimelineView.
		/// </summary>
		[SuppressMessage( "Microsoft.Design", "CA1065:DoNotRaiseExceptionsInUnexpectedLocations" )]
		internal _TabNavigationCache TabNavigationCache
		{
			get 
			{
				if (this.tabNavigationCache == null)
					this.tabNavigationCache = new _TabNavigationCache(this);

				return this.tabNavigationCache;
			}
		}

		#endregion // TabNavigationCache

		#region Dispose

		/// <summary>
		/// Disposes of the control and cleans up any resources it is holding.
		/// Overridden from UltraControlBase Class.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing )
		{
			// Clean up any resources being used	
			if (disposing)
			{
				// Each manager is disposed and its field nulled. A lazy getter reached afterwards
				// then creates a fresh instance instead of returning a disposed one.
				if ( this.metrics != null )
				{
					this.metrics.Dispose();
					this.metrics = null;
				}

				if ( this.scrollManager != null )
				{
					this.scrollManager.Dispose();
					this.scrollManager = null;
				}

				if ( this.appearanceManager != null )
				{
					this.appearanceManager.Dispose();
					this.appearanceManager = null;
				}

				if ( this.embeddableEditorManager != null )
				{
					this.embeddableEditorManager.Dispose();
					this.embeddableEditorManager = null;
				}

				if ( this.appointmentResizingManager != null )
				{
					this.appointmentResizingManager.Dispose();
					this.appointmentResizingManager = null;
				}

				if ( this.appointmentDragManager != null )
				{
					this.appointmentDragManager.Dispose();
					this.appointmentDragManager = null;
				}

				this.DisposeAppearances();

				if ( this.additionalIntervals != null )
				{
					// The handler is unhooked before disposal, so notifications raised while the
					// collection is disposed do not reach this control.
					this.additionalIntervals.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
					this.additionalIntervals.Dispose();
					this.additionalIntervals = null;
				}

				if ( this.license != null )
				{
					this.license.Dispose();
					this.license = null;
				}

				if ( this.uIActionNotifier != null )
				{
					this.uIActionNotifier.Dispose();
					this.uIActionNotifier = null;
				}
			}

			// The base class is always called, including when disposing is false.
			base.Dispose( disposing );
		}

		#endregion // Dispose

		#region OnMouseWheel

		/// <summary>
		/// Fires the OnMouseWheel event to indicate that the mouse wheel has been rotated
		/// while the control has focus.
		/// </summary>
		/// <param name="e">A MouseEventArgs that contains event data.</param>
		protected override void OnMouseWheel( System.Windows.Forms.MouseEventArgs e )
		{
			// Base runs first, so MouseWheel event handlers see the event before the scroll
			// manager scrolls.
			base.OnMouseWheel( e );

			this.ScrollManager.ProcessOnMouseWheel( e );
		}

		#endregion // OnMouseWheel

		#region EnsureDateTimeVisible

		/// <summary>
		/// Ensures that the specified date is visible, optionally ensuring that it is displayed in either the first or last column.
		/// </summary>
		/// <param name="dateTime">DateTime to ensure visible.</param>
		/// <returns>True if date was changed as a result of the operation.</returns>
		public bool EnsureDateTimeVisible(DateTime dateTime)
		{
			return this.EnsureDateTimeVisible(dateTime, true);
		}

		/// <summary>
		/// Ensures that the specified date is visible, optionally ensuring that it is displayed in either the first or last column.
		/// </summary>
		/// <param name="dateTime">DateTime to ensure visible.</param>
		/// <param name="firstColumn">True if date should be visible as close to the first column as possible, false for the last column.</param>
		/// <returns>True if date was changed as a result of the operation.</returns>
		public bool EnsureDateTimeVisible(DateTime dateTime, bool firstColumn)
		{
			return this.ScrollManager.EnsureDateTimeVisible(dateTime, firstColumn);
		}

		#endregion // EnsureDateTimeVisible

		#region EnsureOwnerVisible

		/// <summary>
		/// Ensures the specified owner is visible, scrolling as necessary but not changing the selected DateTime.
		/// </summary>
		/// <param name="owner">Owner to ensure visible.</param>
		/// <returns>False if owner not visible within control, true otherwise.</returns>
		public bool EnsureOwnerVisible(Owner owner)
		{
			return this.EnsureOwnerVisible(owner, true, true);
		}

		/// <summary>
		/// Ensures the specified owner is visible, scrolling as necessary.
		/// </summary>
		/// <param name="owner">Owner to ensure visible.</param>
		/// <param name="firstRow">True if the owner should be displayed as close to the first row as possible.</param>
		/// <param name="activate">True if owner should be activated, false otherwise.</param>
		/// <returns>False if the date and/or owner was not changed, true otherwise.</returns>
		public bool EnsureOwnerVisible(Owner owner, bool firstRow, bool activate)
		{
			return this.EnsureOwnerVisibleHelper(owner, firstRow, activate, Infragistics.Win.UIActionNotification.UIAction.ProgrammaticOperation);
		}

		/// <summary>
		/// Throws if the owner is not in the visible owners collection. The date-time selection is
		/// always preserved on this path.
		/// </summary>
		internal bool EnsureOwnerVisibleHelper(Owner owner, bool firstRow, bool activate, Infragistics.Win.UIActionNotification.UIAction action)
		{
			int index = this.CalendarInfo.VisibleOwners.IndexOf(owner);
			if (index < 0)
				throw new Exception(Shared.SR.GetString("UltraTimelineView_E_EnsureOwnerVisible", owner.ToString()));

			return this.EnsureOwnerVisibleHelper(index, firstRow, activate, true, action);
		}

		internal bool EnsureOwnerVisibleHelper(int index, bool firstRow, bool activate, bool preserveDateTimeSelection, Infragistics.Win.UIActionNotification.UIAction action)
		{
			// verify index
			VisibleOwnersCollection visibleOwners = this.CalendarInfo.VisibleOwners;
			// Only indexes from 0 to VisibleOwners.Count - 1 are accepted.
			if (index < 0 || index >= visibleOwners.Count)
				throw new IndexOutOfRangeException("index");
			
			Owner owner = visibleOwners[index];

			// ensure visible
			bool ensureSucceeded = this.ScrollManager.EnsureOwnerVisible(index, firstRow);		

			// activate
			if (!ensureSucceeded)
				return false;

			// Activation happens only after a successful scroll. The selection-clearing flag
			// passed here is the inverse of preserveDateTimeSelection.
			if (activate)
				ensureSucceeded = this.SetActiveOwnerHelper(owner, action, DefaultableBoolean.Default, !preserveDateTimeSelection, true);

			// return
			return ensureSucceeded;
		}

		#endregion // EnsureOwnerVisible

		#region SelectDateTimeRange

		/// <summary>
		/// Selects the specified <see cref="Owner"/> and date-time range.
		/// </summary>
		/// <param name="startDateTime">The beginning of the date-time range.</param>
		/// <param name="endDateTime">The end of the date-time range.</param>
		/// <returns>True if successful; otherwise, false.</returns>
		public bool SelectDateTimeRange(DateTime startDateTime, DateTime endDateTime)
		{
			// With Separate grouping, the range is tied to the active owner, or to the first
			// visible owner if none is active. It returns false when there are no visible owners.
			// Other grouping styles pass a null owner.
			bool seperateOwners = this.OwnerGroupingStyleResolved == TimelineViewOwnerGroupingStyle.Separate;

			Owner owner = this.ActiveOwner;
			owner = seperateOwners ? owner : null;

			if (seperateOwners && owner == null)
			{
				VisibleOwnersCollection visibleOwners = this.VisibleOwners;
				owner = visibleOwners.Count > 0 ? visibleOwners[0] : null;
			}

			if (seperateOwners && owner == null)
				return false;

			return this.SelectDateTimeRange(owner, startDateTime, endDateTime);
		}

		/// <summary>
		/// Selects the specified range.
		/// </summary>
		/// <param name="owner">The <see cref="Owner"/> that should be active.</param>
		/// <param name="startDateTime">The beginning of the date-time range.</param>
		/// <param name="endDateTime">The end of the date-time range.</param>
		/// <returns>True if successful; otherwise, false.</returns>
		public bool SelectDateTimeRange(Owner owner, DateTime startDateTime, DateTime endDateTime)
		{
			return this.SelectDateTimeRangeHelper(owner, startDateTime, endDateTime, Infragistics.Win.UIActionNotification.UIAction.ProgrammaticOperation, false);
		}

		/// <summary>
		/// Deselects the currently selected date-time range (<see cref="SelectedDateTimeRange"/>).
		/// </summary>
		/// <returns>True if successful; otherwise, false.</returns>
		/// <seealso cref="SelectDateTimeRange(Owner, DateTime, DateTime)"/>
		/// <seealso cref="SelectDateTimeRange(DateTime, DateTime)"/>
		public bool ClearSelectedDateTimeRange()
		{
			return this.ClearSelectedDateTimeRange(false, Infragistics.Win.UIActionNotification.UIAction.ProgrammaticOperation);
		}

		internal bool ClearSelectedDateTimeRange(bool isChangingActiveOwner, Infragistics.Win.UIActionNotification.UIAction action)
		{
			// When clearing, the dates are only used for the pivot slot, and only when
			// isChangingActiveOwner is set.
			return this.SelectDateTimeRangeHelper(null, DateTime.MinValue, DateTime.MinValue, action, true, isChangingActiveOwner);
		}

		internal bool SelectDateTimeRangeHelper(Owner owner, DateTime startDateTime, DateTime endDateTime, Infragistics.Win.UIActionNotification.UIAction uiAction, bool clear)
		{
			return this.SelectDateTimeRangeHelper(owner, startDateTime, endDateTime, uiAction, clear, false);
		}

		/// <summary>
		/// The order of steps is: enabled check, owner activation, range adjustment, cancelable
		/// Changing event, store, pivot, redraw, Changed event, and property notification.
		/// </summary>
		internal bool SelectDateTimeRangeHelper(Owner owner, DateTime startDateTime, DateTime endDateTime, Infragistics.Win.UIActionNotification.UIAction uiAction, bool clear, bool isChangingActiveOwner)
		{
			// A range that is not enabled is refused. This check is skipped when clearing.
			if (!clear && Infragistics.Win.UltraWinSchedule.TimelineView.ElementUtilities.EnabledStateFromDateRange(this, startDateTime, endDateTime, true) == false)
				return false;

			// Clearing ignores the owner, so no activation takes place.
			if (clear)
				owner = null;

			// notify owner of activation
			if (owner != null && !this.SetActiveOwnerHelper(owner, uiAction, DefaultableBoolean.True, false, true))
				return false;

			// return true if there is nothing to clear
			bool wasSelected = this.selectedDateTimeRange != null;

			// Clearing with nothing selected succeeds without firing any events.
			if (clear && !wasSelected)
				return true;

			// modify range if not clearing
			if (!clear)
			{
				if (isChangingActiveOwner)
				{
					// When the active owner changes, the range is taken from the active time slot,
					// or from the pivot slot if there is none. If both are null, the passed dates
					// are kept.
					Infragistics.Win.UltraWinSchedule.TimelineView.TimeSlotDescriptor timeSlot = this.SelectionManager.ActiveTimeSlot != null ? this.SelectionManager.ActiveTimeSlot : this.SelectionManager.PivotTimeSlot;
					if (timeSlot != null)
					{
						startDateTime = timeSlot.StartTime;
						endDateTime = timeSlot.EndTime;
					}
				}
				else
				{
					#region if range is the same, return true
					// An identical range succeeds without firing events. This comparison uses the
					// dates as passed, before any swap.
					if (this.selectedDateTimeRange != null)
					{
						DateTimeRange selectedRange = this.selectedDateTimeRange;

						DateTime theStartDateTime = selectedRange.StartDateTime;
						DateTime theEndDateTime = selectedRange.EndDateTime;

						if (startDateTime == theStartDateTime && endDateTime == theEndDateTime)
							return true;
					}
					#endregion Range is the same

					#region set valid range if they are in reverse order
					// Reversed input is swapped. For example, 10:00 to 09:00 becomes 09:00 to
					// 10:00.
					if (startDateTime > endDateTime)
					{
						DateTime swapDateTime = startDateTime;
						startDateTime = endDateTime;
						endDateTime = swapDateTime;
					}
					#endregion // set valid range if they are in reverse order

				}
			}
				// clearing
			else if (this.selectionManager != null)
			{
				// clear pivot time slot
				this.selectionManager.PivotTimeSlot = null;
			}


			// create event arg
			TimelineViewEventManager em = this.EventManager;

			// This is a separate instance from the stored range. It is null when clearing.
			DateTimeRange newRange = clear ? null : new DateTimeRange(startDateTime, endDateTime);

			SelectedDateTimeRangeChangingEventArgs args = new SelectedDateTimeRangeChangingEventArgs(newRange, isChangingActiveOwner, uiAction);
			em.FireEvent(TimelineViewEventIds.SelectedDateTimeRangeChanging, args);

			// Cancelling leaves the stored range unchanged. However, owner activation and, when
			// clearing, the pivot reset have already happened and are not undone.
			if (args.Cancel)
				return false;

			// modify object
			if (clear)
			{
				this.selectedDateTimeRange = null;
			}
			else
			{
				if (this.selectedDateTimeRange != null)
				{
					// The existing range is changed in place, so anyone holding
					// SelectedDateTimeRange sees the new dates.
					this.selectedDateTimeRange.Modify(startDateTime, endDateTime, false);
				}
				else
					this.selectedDateTimeRange = new DateTimeRange(startDateTime, endDateTime);
			}

			// set pivot time slot
			if (isChangingActiveOwner)
				this.SelectionManager.PivotTimeSlot = new TimelineView.TimeSlotDescriptor(this, owner, startDateTime, endDateTime);

			// dirty elements
			this.UIElement.DirtyChildElements();

			// fire event
			SelectedDateTimeRangeChangedEventArgs changedArgs = new SelectedDateTimeRangeChangedEventArgs(newRange, isChangingActiveOwner, uiAction);
			// Changed fires after the elements are dirtied, and the property notification follows
			// it.
			em.FireEvent(TimelineViewEventIds.SelectedDateTimeRangeChanged, changedArgs);
			this.NotifyPropChange(TimelineViewPropertyIds.SelectedDateTimeRange);

			return true;
		}


		#endregion // SelectDateTimeRange

		#region MeasureString [internal]

		internal Size MeasureString(string text, AppearanceData appData, bool adjustFontData)
		{
			return this.MeasureString(text, appData, adjustFontData, null);
		}

		/// <summary>
		/// A null orientation is passed by the shorter overload.
		/// </summary>
		internal Size MeasureString(string text, AppearanceData appData, bool adjustFontData, TextOrientationInfo textOrientation)
		{
			return TimelineMetricsBase.MeasureString(this, text, appData, adjustFontData, textOrientation);
		}

		#endregion // MeasureString [internal]

		#region OnSubObjectPropChanged

		/// <summary>
		/// Called when a property on a sub-object is changed.
		/// </summary>
		/// <param name="propChangeInfo">Contains information about the change</param>
		protected override void OnSubObjectPropChanged( Infragistics.Shared.PropChangeInfo propChangeInfo )
		{
			TimelineViewPropertyIds id = TimelineViewPropertyIds.None;

			object source = propChangeInfo.Source;

			if ( source is DateTimeInterval )
			{
				// The default primary interval counts only while no primary interval is set.
				if ( source == this.defaultPrimaryInterval && this.primaryInterval == null ||
					source == this.primaryInterval )
				{
					id = TimelineViewPropertyIds.PrimaryInterval;

					// PrimaryIntervalChanged fires only when the change originated from Interval,
					// IntervalUnits or InitializeFrom. Other changes to the interval are only
					// forwarded as property notifications.
					PropChangeInfo triggerInfo = propChangeInfo.FindTrigger(null);

					if ( triggerInfo.PropId is TimelineViewPropertyIds )
					{
						TimelineViewPropertyIds pid = (TimelineViewPropertyIds)triggerInfo.PropId;

						if ( pid == TimelineViewPropertyIds.Interval || pid == TimelineViewPropertyIds.IntervalUnits
							|| pid == TimelineViewPropertyIds.DateTimeInterval_InitializeFrom )
						{
							PrimaryIntervalChangedEventArgs e = new PrimaryIntervalChangedEventArgs( source as DateTimeInterval );
							this.EventManager.FireEvent( TimelineViewEventIds.PrimaryIntervalChanged, e );
						}
					}
				}
			}
			else if ( source == this.additionalIntervals )
			{
				id = TimelineViewPropertyIds.AdditionalIntervals;
			}
			else if ( source is AppearanceBase )
			{
				// GetHasAppearance is checked before each holder is read, so holders that were
				// never created are not indexed. Indexes 0 to 6 map to the appearance properties
				// in the order shown.
				if ( this.GetHasAppearance( 0 ) && source == this.appearanceHolders[ 0 ].RootAppearance )
				{
					id = TimelineViewPropertyIds.Appearance;
				}
				else if ( this.GetHasAppearance( 1 ) && source == this.appearanceHolders[ 1 ].RootAppearance )
				{
					id = TimelineViewPropertyIds.ColumnHeaderAppearance;
				}
				else if ( this.GetHasAppearance( 2 ) && source == this.appearanceHolders[ 2 ].RootAppearance )
				{
					id = TimelineViewPropertyIds.OwnerHeaderAppearance;
				}
				else if ( this.GetHasAppearance( 3 ) && source == this.appearanceHolders[ 3 ].RootAppearance )
				{
					id = TimelineViewPropertyIds.NonWorkingHourAppearance;
				}
				else if ( this.GetHasAppearance( 4 ) && source == this.appearanceHolders[ 4 ].RootAppearance )
				{
					id = TimelineViewPropertyIds.SelectedDateTimeRangeAppearance;
				}
				else if (this.GetHasAppearance(5) && source == this.appearanceHolders[5].RootAppearance)
				{
					id = TimelineViewPropertyIds.WorkingHourAppearance;
				}
				else if (this.GetHasAppearance(6) && source == this.appearanceHolders[6].RootAppearance)
				{
					id = TimelineViewPropertyIds.ActiveOwnerHeaderAppearance;
				}
			}
			else if ( source == this.appointmentDisplaySettings )
			{
				id = TimelineViewPropertyIds.AppointmentDisplaySettings;
			}

			// Changes from any other source are not forwarded.
			if ( id != TimelineViewPropertyIds.None )
			{
				this.NotifyPropChange( id, propChangeInfo );
			}
		}

		#endregion // OnSubObjectPropChanged

		#region PerformAction

		/// <summary>
		/// Performs the specified action.
		/// </summary>
		/// <param name="actionCode">Indicates the action to perform.</param>
		/// <returns>True if the action is fully performed and false if the action was not performed or was only partially performed (such as cancel).</returns>
		/// <seealso cref="UltraTimelineViewAction"/>
		public bool PerformAction(UltraTimelineViewAction actionCode)
		{
			// Runs as if neither shift nor control were pressed.
			return this.PerformActionHelper(actionCode, false, false, Infragistics.Win.UIActionNotification.UIAction.ProgrammaticOperation);
		}

		/// <summary>
		/// Performs the specified action related to a key press in conjuction with the ctrl and shift keys.
		/// </summary>
		/// <param name="actionCode">Indicates the action to perform.</param>
		/// <param name="shift">True if the shift key is considered to be pressed when performing the action.</param>
		/// <param name="control">True if the control key is considered to be pressed when performing the action.</param>
		/// <returns>True if the action was performed or false if the action was not performed or was only partially performed (such as cancel).</returns>
		/// <seealso cref="UltraTimelineViewAction"/>
		public bool PerformKeyAction(UltraTimelineViewAction actionCode, bool shift, bool control)
		{
			return this.PerformActionHelper( actionCode, shift, control, Infragistics.Win.UIActionNotification.UIAction.ProgrammaticOperation );
		}

		#endregion // PerformAction

		#endregion // Methods
	}
	#endregion // UltraTimelineView
}
