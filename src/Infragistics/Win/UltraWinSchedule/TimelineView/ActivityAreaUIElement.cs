using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;

using AppStyling = Infragistics.Win.AppStyling;
using Win = Infragistics.Win;
using Utilities = Infragistics.Win.Utilities;

using Infragistics.Win.UIActionNotification;
using Infragistics.Win.UltraWinSchedule.Timeline;
using Infragistics.Win.UltraWinSchedule.TimelineView;
using Infragistics.Win.UltraWinSchedule.TimelineView.UIActionNotification;

namespace Infragistics.Win.UltraWinSchedule.TimelineView
{
	/// <summary>
	/// An element that draws The area in an <see cref="UltraTimelineView"/> control containing the appointments, being the area to the right of the
	/// owner selector cells, below the column headers, etc.
	/// </summary>
	/// <remarks>
	/// <para class="body">The <see cref="ActivityAreaUIElement"/> resides inside the <see cref="OwnerUIElement"/>, which resides
	/// inside the <see cref="ClientAreaUIElement"/>, which resides inside the <see cref="UltraTimelineViewUIElement"/>.</para>
	/// </remarks>
	public class ActivityAreaUIElement : AdjustableUIElement
	{
		/// <summary>
		/// Height in pixels of the strip along the bottom edge that starts a row resize drag. With
		/// a 3 pixel edge and a Rect bottom of 100, rows 97 through 99 qualify.
		/// </summary>
		internal const int RESIZE_EDGE_SIZE = 3;

		#region Constructor

		/// <summary>
		/// Creates a new <see cref="ActivityAreaUIElement"/> instance.
		/// </summary>
		/// <param name="parent">The parent element instance.</param>
		public ActivityAreaUIElement(UIElement parent)
			: base(parent, false, true)
		{
		}

		#endregion // Constructor

		#region Base Class Overrides

		#region InitAppearance

		/// <summary>
		/// Initializes the <see cref="AppearanceData"/> with values that should be used to draw the element.
		/// </summary>
		/// <param name="appearance">The <see cref="AppearanceData"/> that should be updated with the element settings.</param>
		/// <param name="requestedProps">Specifies which properties have already been resolved and should not be overriden by the element.</param>
		protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			UltraTimelineView tlv = this.Control as UltraTimelineView;

			// In merged mode this is null because ActivityOwner returns null there, so it only
			// matches ActiveOwner in separate mode.
			Owner ownerToControlState = this.Owner;

			AppStyling.RoleState state = AppStyling.RoleState.Normal;
			// Only separate mode shows one row per owner, so only there does the active owner's
			// row get the Selected state.
			if (TimelineViewOwnerGroupingStyle.Separate == tlv.OwnerGroupingStyleResolved)
			{
				if (ownerToControlState == tlv.ActiveOwner)
					state |= AppStyling.RoleState.Selected;
			}
			
			tlv.AppearanceManager.ResolveOwnerActivityAreaAppearance(
				this.Owner, ref appearance, ref requestedProps, state
				);
		}

		#endregion // InitAppearance

		#region BorderSides

		/// <summary>
		/// Gets or sets the sides of the element which should be its borders.
		/// </summary>
		public override Border3DSide BorderSides
		{
			get
			{
				// Top and bottom are always drawn. Left and right are added only when nothing else
				// would draw an edge there.
				Border3DSide sides = Border3DSide.Top | Border3DSide.Bottom;
				UltraTimelineView tlv = this.Control as UltraTimelineView;

				if (tlv == null)
					return sides;

				bool noControlBorder = tlv.BorderStyle == UIElementBorderStyle.None;

				// Without owner headers and without a control border, nothing else draws the left
				// edge, so this element draws it.
				if (noControlBorder && !tlv.OwnerHeadersVisibleResolved)
					sides |= Border3DSide.Left;

				// With a vertical scrollbar present, the scrollbar closes off the right side, so
				// the right border is only needed when there is none.
				if (!tlv.Metrics.HasVerticalScrollBar() && noControlBorder)
					sides |= Border3DSide.Right;

				return sides;
			}
			set
			{
				// The sides are derived from control state on every read, so assigning them is not
				// supported.
				throw new NotSupportedException();
			}
		}

		#endregion // BorderSides

		#region BorderStyle

		/// <summary>
		/// Gets or sets the border style of the element.
		/// </summary>
		public override UIElementBorderStyle BorderStyle
		{
			get
			{
				return UIElementBorderStyle.TwoColor;
			}
			set
			{
				throw new NotSupportedException();
			}
		}

		#endregion // BorderStyle

		#region PositionChildElements

		/// <summary>
		/// Positions the <see cref="ActivityAreaUIElement.ChildElements"/> collection.
		/// </summary>
		/// <remarks>
		/// <para class="body">This method is called automatically anytime the <see cref="UIElement.DirtyChildElements"/> method is called. This method should
		/// not be invoked directly by user code. Setting the <see cref="UIElement.Rect"/> property will cause the parent element to mark its
		/// child element collection as being dirty.</para>
		/// <para class="body">The call to this method will typically be delayed until the <see cref="UIElement.ChildElements"/>
		/// or <see cref="UIElement.VisibleChildElements"/> properties of a <see cref="UIElement"/> are accessed. This helps optimize performance by avoiding
		/// unnecessary operations, such as when the rect is set and then immediately set again to another value.</para>
		/// </remarks>
		protected override void PositionChildElements()
		{
			// This keeps the previous children so they can be reused. The collection is nulled
			// next, so new children land in a fresh list while old ones are pulled from this one.
			UIElementsCollection oldElements = base.ChildElements;

			// clear the cache of the child elements collection so we get it again from the element
			this.childElementsCollection = null;

			UltraTimelineView tlv = this.Control as UltraTimelineView;
			UltraCalendarInfo ci = tlv.CalendarInfo;

			Rectangle rectClientArea = this.RectInsideBorders;

			TimelineViewScrollManager sm = tlv.ScrollManager;

			DateTimeInterval dateTimeInterval = tlv.PrimaryInterval;

			bool separateMode = tlv.OwnerGroupingStyleResolved == TimelineViewOwnerGroupingStyle.Separate;

			this.indexOfLastTimeSlotElement = -1;

			// we use the column header area to determine which elements are valid. For example,
			// if in merged mode and the column header area is hidden, we don't want to display
			// the column area children elements here
			Infragistics.Win.UltraWinSchedule.TimelineView.ColumnHeaderAreaUIElement columnHeaderArea =
				base.ControlElement.GetDescendant(typeof(ColumnHeaderAreaUIElement)) as ColumnHeaderAreaUIElement;
			
			// The time slots are positioned from the header's columns. If there is no header area,
			// no children are built, so the row stays empty.
			if (columnHeaderArea == null)
				return;

			Dictionary<DateTimeInterval, List<TimelineScrollManagerBase.ColumnPositioningHelper>> positioningHelpers
				= sm.GetColumnPositioningHelpers(rectClientArea);

			if (positioningHelpers == null || positioningHelpers.Count == 0)
				return;

			// This assumes the helpers contain the primary interval. If that key is missing, the
			// indexer throws KeyNotFoundException.
			List<TimelineScrollManagerBase.ColumnPositioningHelper> columns = positioningHelpers[dateTimeInterval];

			Rectangle rect = rectClientArea;

			// We need to update the left earlier since we may not run through the loop, e.g.
			// when in the last owner of a separate mode with the last column not visible.
			//
			int count = columns.Count;
			// Set the left from the first column before the loop. If the loop never runs, rect
			// still starts where the columns begin.
			if (count > 0)
				rect.X = columns[0].Rect.Left;

			for (int i = 0; i < count; i++)
			{
				TimelineScrollManagerBase.ColumnPositioningHelper positioningHelper = columns[i];

				Rectangle rectElement = rect;
				rectElement.Width = positioningHelper.Rect.Width;

				// Time slot elements are reused by type only. Any old slot is re-initialized with
				// this column's start, end and index.
				TimeSlotUIElement timeSlotElement = UIElement.ExtractExistingElement(oldElements, typeof(TimeSlotUIElement), true) as TimeSlotUIElement;

				if (timeSlotElement == null)
					timeSlotElement = new TimeSlotUIElement(this, positioningHelper.Start, positioningHelper.End, i);
				else
					timeSlotElement.Initialize(positioningHelper.Start, positioningHelper.End, i);
				timeSlotElement.Rect = rectElement;
				this.ChildElements.Add(timeSlotElement);

				rect.X += rectElement.Width;
			}

			// Time slots occupy indexes 0 through this value, with activities and buttons after
			// them. GetNearestTimeSlotElement, GetActivityElements and GetDescendant rely on this
			// order. The value stays -1 when there are no columns.
			this.indexOfLastTimeSlotElement = this.ChildElements.Count - 1;

			DateTime rangeStart;
			DateTime rangeEnd;
			sm.GetVisibleDateTimeRange(out rangeStart, out rangeEnd);

			TimelineViewAppointmentVisibility appointmentVisibility = tlv.AppointmentVisibilityResolved;
			TimelineViewHolidayVisibility holidayVisibility = tlv.HolidayVisibility;
			Owner ownerToDisplay = this.Owner;

			List<ActivityBase> activityList = ActivityPositioningCalculator.GetActivities(
				tlv,
				ownerToDisplay,
				rangeStart,
				rangeEnd,
				appointmentVisibility,
				holidayVisibility,
				tlv.MinimumActivityDurationResolved);

			#region Calculate the Visible Appointment Bars and Start/End Times and Store them in a Hashtable

			Dictionary<ActivityBase, ActivityPositioningCalculator.ActivityPositioningHelper> activityPositioningHelpers = null;
			bool canScrollDown;

			// In merged mode the scroll position is stored under a null owner, so all activities
			// share one vertical offset.
			int activityScrollPosition = separateMode
				? sm.GetOwnerActivityScrollPosition(ownerToDisplay)
				: sm.GetOwnerActivityScrollPosition(null);

			// CalculateLayout may clamp the scroll position, so the adjusted value is written back
			// right after.
			ActivityPositioningCalculator.CalculateLayout(
				tlv, 
				activityList, rectClientArea,
				ref activityScrollPosition,
				out canScrollDown,
				out activityPositioningHelpers);
				
			if (separateMode)
				sm.SetOwnerActivityScrollPosition(ownerToDisplay, activityScrollPosition, true);
			else
				sm.SetOwnerActivityScrollPosition(null, activityScrollPosition, true);

			#endregion // Calculate the Visible Appointment Bars and Start/End Times and Store them in a Hashtable
	
			#region Position Appointment Bars

			// If activityList is null or empty, no activity elements are built. The scroll buttons
			// below are still evaluated.
			if (activityList != null
				&&
				activityList.Count > 0)
			{
				// create this lookup so we can perform a quick find to see if we have
				// an existing element to reuse for this appointment.
				//
				Dictionary<Appointment, ActivityUIElementBase> appointmentElements
					= new Dictionary<Appointment, ActivityUIElementBase>(oldElements.Count);
				// Appointment elements are moved out of oldElements into the lookup. This keeps
				// later type-based extraction of holidays and grab handles from picking them up.
				List<UIElement> oldAppointments = new List<UIElement>(oldElements.Count);
				foreach (UIElement element in oldElements)
				{
					AppointmentUIElement appointmentElement = element as AppointmentUIElement;

					if (appointmentElement != null)
					{
						// Dictionary.Add throws if two old elements hold the same Appointment.
						appointmentElements.Add(appointmentElement.Appointment, appointmentElement);
						oldAppointments.Add(appointmentElement);
					}
				}

				foreach (UIElement element in oldAppointments)
					oldElements.Remove(element);

				oldAppointments.Clear();

				foreach (ActivityBase activity in activityList)
				{
					ActivityPositioningCalculator.ActivityPositioningHelper helper;
					// When no helper is found, the default struct has an empty Rect, so the next
					// check skips the activity.
					activityPositioningHelpers.TryGetValue(activity, out helper);

					// The helper.Rect may be empty when it's outside of the visible u area. In that 
					// case we can skip this activity.
					//
					if (helper.Rect.IsEmpty)
						continue;

					Appointment appointment = activity as Appointment;
					// Appointment is tested first. An activity that is neither type is skipped,
					// and no element is made for it.
					Holiday holiday = appointment == null ? activity as Holiday : null;

					ActivityUIElementBase activityElement = null;
					bool isActivitySelected = false;

					if (appointment != null)
					{
						// If an appointment element for this Appointment exists in oldElements,
						// reuse it. Otherwise create a new appointment element.
						// 
						AppointmentUIElement appElem = ExtractAppointmentElement(appointmentElements, oldElements, appointment) as AppointmentUIElement;

						if (appElem == null)
							appElem = new AppointmentUIElement(this, appointment, helper.StartTimeVisible, helper.EndTimeVisible);
						else
							appElem.Initialize(appointment, helper.StartTimeVisible, helper.EndTimeVisible);
						appElem.Rect = helper.Rect;
						appElem.ApplyColorBarOffsets(helper.StartPixelOffset, helper.EndPixelOffset);
						this.ChildElements.Add(appElem);

						activityElement = appElem;
						isActivitySelected = appointment.Selected;
					}
					else if (holiday != null)
					{

						HolidayUIElement existingOne = 
							ExtractExistingElement(oldElements, typeof(HolidayUIElement), true) as HolidayUIElement;

						if (existingOne == null)
							existingOne = new HolidayUIElement(this, holiday, helper.StartTimeVisible, helper.EndTimeVisible);
						else
							existingOne.Initialize(holiday, helper.StartTimeVisible, helper.EndTimeVisible);
						existingOne.Rect = helper.Rect;
						this.ChildElements.Add(existingOne);

						activityElement = existingOne;
						isActivitySelected = holiday.Selected;
					}

					// Position the grab handles as well.
					//
					if (isActivitySelected && appointment != null && ! appointment.LockedResolved)
					{
						int grabHandleWidth = tlv.Metrics.ActivityGrabHandleWidth;

						// Start time grab handle.
						//
						if (helper.StartTimeVisible)
						{
							ActivityGrabHandleUIElement grabElem = UIElement.ExtractExistingElement(
								oldElements, typeof(ActivityGrabHandleUIElement), true) as ActivityGrabHandleUIElement;

							if (null == grabElem)
								grabElem = new ActivityGrabHandleUIElement(this, activityElement);
							else
								grabElem.Initialize(activityElement);

							Rectangle grabElemRect = ActivityGrabHandleUIElement.GetBounds(activityElement, true, grabHandleWidth);
							grabElem.Rect = grabElemRect;

							this.ChildElements.Add(grabElem);
						}

						// End time grab handle.
						//
						if (helper.EndTimeVisible)
						{
							ActivityGrabHandleUIElement grabElem = UIElement.ExtractExistingElement(
								oldElements, typeof(ActivityGrabHandleUIElement), true) as ActivityGrabHandleUIElement;

							if (null == grabElem)
								grabElem = new ActivityGrabHandleUIElement(this, activityElement);
							else
								grabElem.Initialize(activityElement);
							
							Rectangle grabElemRect = ActivityGrabHandleUIElement.GetBounds(activityElement, false, grabHandleWidth);
							grabElem.Rect = grabElemRect;

							this.ChildElements.Add(grabElem);
						}
					}
				}
			}

			#endregion // Position Appointment Bars

			#region Create and Position Up and Down Scroll Buttons

			if (tlv.ActivityScrollButtonVisibility == TimelineViewActivityScrollButtonVisibility.Show)
			{
				// The up button appears when the view is scrolled past the top, and the down
				// button when more activities lie below. Both can show at once.
				if (canScrollDown || activityScrollPosition > 0)
				{					
					if (activityScrollPosition > 0)
					{
						ActivityScrollButtonUIElement upArrow = UIElement.ExtractExistingElement(
							oldElements, typeof(ActivityScrollButtonUIElement), true) as ActivityScrollButtonUIElement;

						if (upArrow == null)
							upArrow = new ActivityScrollButtonUIElement(this, ScrollButton.Up);
						else
							upArrow.Initialize(ScrollButton.Up);

						Rectangle upArrowRect = rectClientArea;
						// Both buttons sit at the right, inset by twice the horizontal padding.
						// The up button sits one vertical padding below the top. The down button
						// sits two paddings above the bottom.
						upArrowRect.X = rectClientArea.Right - ActivityScrollButtonUIElement.ElementSize.Width
							- ActivityScrollButtonUIElement.ElementPadding.Width * 2;
						upArrowRect.Y = rectClientArea.Top + ActivityScrollButtonUIElement.ElementPadding.Height;
						upArrowRect.Size = ActivityScrollButtonUIElement.ElementSize;
						upArrow.Rect = upArrowRect;
						this.ChildElements.Add(upArrow);
					}

					if (canScrollDown)
					{
						ActivityScrollButtonUIElement downArrow = UIElement.ExtractExistingElement(
							oldElements, typeof(ActivityScrollButtonUIElement), true) as ActivityScrollButtonUIElement;

						if (downArrow == null)
							downArrow = new ActivityScrollButtonUIElement(this, ScrollButton.Down);
						else
							downArrow.Initialize(ScrollButton.Down);

						Rectangle downArrowRect = rectClientArea;
						downArrowRect.X = rectClientArea.Right - ActivityScrollButtonUIElement.ElementSize.Width
							- ActivityScrollButtonUIElement.ElementPadding.Width * 2;
						downArrowRect.Y = rectClientArea.Bottom - ActivityScrollButtonUIElement.ElementSize.Height
							- ActivityScrollButtonUIElement.ElementPadding.Height * 2;
						downArrowRect.Size = ActivityScrollButtonUIElement.ElementSize;
						downArrow.Rect = downArrowRect;
						this.ChildElements.Add(downArrow);
					}
				}
			} 
			#endregion // Create and Position Up and Down Scroll Buttons
		}

		/// <summary>
		/// The lookup finds the element that last showed this appointment. If none exists, any
		/// leftover appointment element from oldElements is reused.
		/// </summary>
		private static ActivityUIElementBase ExtractAppointmentElement(Dictionary<Appointment, ActivityUIElementBase> appointmentElements,
			UIElementsCollection oldElements, Appointment appointment)
		{
			ActivityUIElementBase uie = null;

			if (appointmentElements.TryGetValue(appointment, out uie))
				return uie;

			return UIElement.ExtractExistingElement(oldElements, typeof(AppointmentUIElement), true) as AppointmentUIElement;
		}

		#endregion // PositionChildElements

		#endregion // Base Class Overrides

		#region AdjustableUIElement overrides

		/// <summary>
		/// Determines if this UI element can be adjusted.
		/// </summary>
		/// <remarks>
		/// <para class="body">If this returns <b>False</b>, then the <see cref="UIElement.SupportsAdjustment"/> property will return <b>False</b> regardless of the value 
		/// returned by the other adjustment methods.</para>
		/// </remarks>
		public override bool Adjustable
		{
			get
			{
				// Row sizing is on when the Row flag is set in the resolved sizing value.
				return (this.TimelineView.OwnerSizingResolved & TimelineViewOwnerSizing.Row) == TimelineViewOwnerSizing.Row;
			}
		}

		/// <summary>
		/// Called to determine if the UI element should be adjusted based on the specified point being acted upon. 
		/// </summary>
		/// <param name="point">Point that is associated with the action(s) being performed.</param>
		/// <returns>True if the UI element should consider adjusting itself based on the specified point.</returns>
		/// <remarks>
		/// <para class="body">If this returns false, then the element will not be considered for up/down or left/right adjustments.</para>
		/// </remarks>
		public override bool SupportsUpDownAdjustmentsFromPoint(Point point)
		{
			// Check the flags when determining if adjustment is supported.
			//
			if ((this.TimelineView.OwnerSizing & TimelineViewOwnerSizing.Row) != TimelineViewOwnerSizing.Row)
				return false;

			Rectangle rect = this.Rect;

			// Only the bottom RESIZE_EDGE_SIZE pixels start an up/down drag.
			rect.Y = rect.Bottom - ActivityAreaUIElement.RESIZE_EDGE_SIZE;
			rect.Height = ActivityAreaUIElement.RESIZE_EDGE_SIZE;

			bool result = rect.Contains(point);

			// This remembers whether the drag began in the bottom edge.
			this.initialUpDownAdjustmentPointInBottomBorder = result;

			return result;
		}

		/// <summary>
		/// Invoked when the adjustment operation is starting. To cancel the adjustment operation call the <see cref="ElementCapture.TerminateCapture()"/> 
		/// method on the <see cref="UIElement.ControlElement"/> property.
		/// </summary>
		/// <param name="isUpDownAdjustment">Flag that indicates if the adjustment is in the up/down direction. </param>
		/// <param name="initialUpDownAdjustmentPointInBottomBorder">When the adjustment is up/down, this value indicates if the bottom border is being dragged.</param>
		/// <param name="isLeftRightAdjustment">Flag that indicates if the adjustment is in the left/right direction. </param>
		/// <param name="initialLeftRightAdjustmentPointInRightBorder">When the adjustment is left/right, this value indicates if the right border is being dragged.</param>
		protected override void OnElementAdjustmentStart(bool isUpDownAdjustment, bool initialUpDownAdjustmentPointInBottomBorder, bool isLeftRightAdjustment, bool initialLeftRightAdjustmentPointInRightBorder)
		{
			RectDelegate invertDelegate = delegate(Rectangle rect) { InvertRect(rect); };
			// If the helper refuses the start, the resize info is ended and the capture is
			// terminated.
			if (!this.TimelineView.OwnerResizingHelper(
				this, invertDelegate, this.ResizeInfo, TimelineViewAdjustableElementResizingPhase.Beginning,
				Infragistics.Win.UIActionNotification.UIAction.Resize))
				EndResize(true);
		}

		/// <summary>
		/// Applies the new size to the current UI element.
		/// </summary>
		/// <param name="delta">Specifies the amount of adjustment that the user is doing.</param>
		/// <remarks>
		/// <para class="body">By default this method will update the appropriate property on the UI element for those settings that are not saved (such
		/// as the DateTimeDisplayInfo.Width property). If the appropriate property on the UI element does not make sense to update, this method
		/// should be overridden to save the value specified in the deltaNew rect.</para>
		/// </remarks>
		public override void OnElementAdjusted(Point delta)
		{
			// The tracking feedback is cleared before the base applies the adjustment.
			EndResize(false);

			base.OnElementAdjusted(delta);
		}

		/// <summary>
		/// This method is called when the stream capture has been aborted. It gives the source of the capture the opportunity to update any fields
		/// appropriately based on the aborted operation.
		/// </summary>
		protected override void OnCaptureAborted()
		{
			// EndResize(true) sets this flag while it terminates capture. Checking it keeps the
			// cancel notification from being sent twice.
			if (!this.IsCancelingResizeProgrammatically)
			{
				RectDelegate invertDelegate = delegate(Rectangle rect) { InvertRect(rect); };
				this.TimelineView.OwnerResizingHelper(
					this, invertDelegate, this.ResizeInfo, TimelineViewAdjustableElementResizingPhase.Canceling,
					Infragistics.Win.UIActionNotification.UIAction.Cancel);
			}

			base.OnCaptureAborted();
		}

		/// <summary>
		/// Called to notify the UI element implementing this interface that the visual element is now resizing due to a new top offset.
		/// </summary>
		/// <param name="newDeltaY">The new offset.</param>
		protected override void OnNewDeltaY(int newDeltaY)
		{
			RectDelegate invertDelegate = delegate(Rectangle rect) { InvertRect(rect); };
			// The helper can stop the drag at any step. When it does, the drag ends as canceled.
			if (!this.TimelineView.OwnerResizingHelper(
				this, invertDelegate, this.ResizeInfo, TimelineViewAdjustableElementResizingPhase.Continuing,
				Infragistics.Win.UIActionNotification.UIAction.Unknown, newDeltaY))
				EndResize(true);
		}

		/// <summary>
		/// Applies the adjustment to the element.
		/// </summary>
		/// <param name="delta">Specifies the amount of adjustment that the user is doing.</param>
		public override void ApplyAdjustment(Point delta)
		{
			RectDelegate invertDelegate = delegate(Rectangle rect) { InvertRect(rect); };
			this.TimelineView.OwnerResizingHelper(
				this, invertDelegate, this.ResizeInfo, TimelineViewAdjustableElementResizingPhase.Ending,
				Infragistics.Win.UIActionNotification.UIAction.SetSetting, delta.Y);
		}

		/// <summary>
		/// Invoked when the user is dragging the element about to verify that the max/min range in all directions.
		/// </summary>
		/// <param name="cursorPos">Specifies the position of the cursor that is affecting the adjustment.</param>
		/// <param name="range">[out] Returns the <see cref="UIElementAdjustmentRangeParams"/> containing the valid delta adjustment ranges.</param>
		public override void GetAdjustmentRange(
			Point cursorPos,
			out UIElementAdjustmentRangeParams range)
		{
			range = new UIElementAdjustmentRangeParams();

			range.leftRightAdjustmentBar = Rectangle.Empty;
			range.upDownAdjustmentBar = Rectangle.Empty;

			UltraTimelineView tlv = this.TimelineView;
			TimelineViewMetrics metrics = tlv.Metrics;
			Rectangle ownerCellRect = Rectangle.Empty;
			int ownerCellImageWidth = 0;
			metrics.GetOwnerWidth(out ownerCellRect, out ownerCellImageWidth);

			range.maxDeltaLeft = 0;
			range.maxDeltaRight = 0;
			// The drag is bounded by the owner cell rect relative to the cursor, and sideways
			// movement is not allowed.
			range.maxDeltaUp = ownerCellRect.Top - cursorPos.Y;
			range.maxDeltaDown = ownerCellRect.Bottom - cursorPos.Y;
		}

		/// <summary>
		/// Specifies when a UI element can use the adjustment capability through dragging the top edge of the UI element. Also, for some UI elements, dragging the
		/// top edge of the UI element up will not result in the UI element getting focus if it previously didn't.
		/// </summary>
		protected override bool SupportsUpDownAdjustmentsFromTopBorder
		{
			get { return false; }
		}
		#endregion // AdjustableUIElement overrides

		#region ResizeInfo

		internal _OwnerResizeInfo ResizeInfo
		{
			get
			{
				if (null == this.resizeInfo)
					this.resizeInfo = new _OwnerResizeInfo();

				return this.resizeInfo;
			}
		}

		internal void EndResize(bool canceled)
		{
			RectDelegate invertDelegate = delegate(Rectangle rect) { InvertRect(rect); };

			// End is given the invert callback, then the capture is released. The flag is reset in
			// finally, so it never stays set if TerminateCapture throws.
			this.ResizeInfo.End(invertDelegate);

			if (canceled)
			{
				try
				{
					this.isCancelingResizeProgrammatically = true;
					base.ControlElement.TerminateCapture();
				}
				finally
				{
					this.isCancelingResizeProgrammatically = false;
				}
			}
		}

		private bool isCancelingResizeProgrammatically = false;

		internal bool IsCancelingResizeProgrammatically
		{
			get { return this.isCancelingResizeProgrammatically; }
		}

		private _OwnerResizeInfo resizeInfo = null;
		#endregion // ResizeInfo
		
		#region TimelineView

		/// <summary>
		/// Returns the <see cref="UltraTimelineView"/> control that contains the element.
		/// </summary>
		public UltraTimelineView TimelineView
		{
			get
			{
				return this.Control as UltraTimelineView;
			}
		}

		#endregion // TimelineView

		#region Owner

		/// <summary>
		/// Returns the owner whose activities are displayed in the element.
		/// </summary>
		public Owner Owner
		{
			get
			{
				OwnerUIElement ownerElement = this.GetAncestor(typeof(OwnerUIElement)) as OwnerUIElement;

				// In merged mode ActivityOwner is null, so the area shows activities for all
				// owners.
				return null != ownerElement ? ownerElement.ActivityOwner : null;
			}
		}

		#endregion // Owner

		#region GetNearestTimeSlotElement

		internal TimeSlotUIElement GetNearestTimeSlotElement(Point point)
		{
			return this.GetNearestTimeSlotElement(point, false);
		}

		internal TimeSlotUIElement GetNearestTimeSlotElement(Point point, bool hitTest)
		{
			UltraTimelineView tlv = this.TimelineView;
			Rectangle rect = this.Rect;
			UIElementsCollection childElements = this.ChildElements;

			if (!hitTest)
			{
				bool toRight = point.X > rect.Right;

				// A point left of the area maps to the first child. That child is a time slot only
				// when columns exist.
				if (point.X < rect.Left && childElements.Count > 0)
					return childElements[0] as TimeSlotUIElement;

				if (toRight && this.indexOfLastTimeSlotElement >= 0)
					return childElements[this.indexOfLastTimeSlotElement] as TimeSlotUIElement;
			}

			int columnWidth = tlv.ColumnWidthResolved;

			// The search starts at the column estimated from the x offset. If the point lies left
			// of Rect with hitTest true, the start index is negative and the indexer throws. A
			// zero ColumnWidthResolved throws DivideByZeroException.
			for (int i = (point.X - rect.Left) / columnWidth, count = childElements.Count; i < count; i++)
			{
				TimeSlotUIElement element = childElements[i] as TimeSlotUIElement;

				if (null != element)
				{
					if (element.Rect.Contains(point))
						return element;
				}
			}

			return null;
		}

		#endregion // GetNearestTimeSlotElement

		#region GetActivityElements

		internal void GetActivityElements(List<ActivityUIElementBase> list)
		{
			UIElementsCollection childElements = this.ChildElements;
			// The search starts past the time slots, so only activity elements are considered.
			for (int i = this.indexOfLastTimeSlotElement + 1, count = childElements.Count; i < count; i++)
			{
				// we can change this if we decide to add elements we don't 
				// want reported in this list
				ActivityUIElementBase element = childElements[i] as ActivityUIElementBase;

				if ( null != element )
					list.Add(element);
			}
		}

		#endregion // GetActivityElements

		#region GetDescendant

		/// <summary>
		/// Returns a descendant using the specified element type and context(s)
		/// </summary>
		/// <param name="type">Type of the element to be returned</param>
		/// <param name="contexts">Optional. Array of discriminating objects.</param>
		/// <returns>The descendant for the specified type and contexts. A null reference is returned if it cannot be located.</returns>
		public override UIElement GetDescendant(Type type, object[] contexts)
		{
			if (type == typeof(AppointmentUIElement) || type.IsSubclassOf(typeof(AppointmentUIElement)))
			{
				if (contexts != null && contexts.Length > 0)
				{
					Appointment appointment = null;

					foreach (object context in contexts)
					{
						if (context is Appointment)
						{
							appointment = context as Appointment;
							break;
						}
					}

					// This custom search applies only to occurrences of a recurring appointment.
					// IsSameAppointment matches an occurrence element to it, while other lookups
					// fall through to the base.
					if (appointment != null && appointment.RecurringAppointmentRoot != null)
					{
						UIElementsCollection childElements = this.ChildElements;
						for (int i = this.indexOfLastTimeSlotElement + 1, count = childElements.Count; i < count; i++)
						{
							AppointmentUIElement appointmentElement = childElements[i] as AppointmentUIElement;
							Appointment childAppointment = null != appointmentElement
								? appointmentElement.Appointment : null;

							if (null != childAppointment && childAppointment.IsSameAppointment(appointment))
								return appointmentElement;
						}
					}
				}
			}

			// if we didn't find an element based on our custom handling or the base implementation did (usually
			// based on a context-sensitive search) then default to the base behavior
			// 
			return base.GetDescendant(type, contexts);
		}

		private int indexOfLastTimeSlotElement = -1;

		#endregion //GetDescendant
	}
}
