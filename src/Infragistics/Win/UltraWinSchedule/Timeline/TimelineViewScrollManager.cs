using System;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Security.Permissions;
using System.Collections.Generic;

using Infragistics.Win.Layout;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Shared; 
using Infragistics.Win.UltraWinScrollBar;
using Infragistics.Shared.Serialization;
using Infragistics.Win.UltraWinSchedule.TimelineView;
using Infragistics.Win.UltraWinSchedule.Timeline;
using Infragistics.Win.UIActionNotification;

namespace Infragistics.Win.UltraWinSchedule.Timeline
{
	/// <summary>
	/// Manages the scrolling state for the Timeline view.  Derives from the scroll manager base to
	/// share common members that may also be used by the Windows Forms Timeline.
	/// </summary>
	internal class TimelineViewScrollManager : TimelineScrollManagerBase
	{
		// Owner of this Timeline view scroll manager object.
		private UltraTimelineView control = null;
		
		// Scroll bar used to scroll the Owners vertically.
		private ScrollBarInfo vScrollBar = null;

		// Dictionary used to store the scroll positions of the activities, relative to each Owner
		private System.Collections.Generic.Dictionary<Owner,int> ownerActivityScrollPositions;

		// Variable used to store the scroll positions of the activities relative to the control in the view.
		private int controlActivityScrollPosition;
	
		// Used internally to review whether vertical is dirty
		private bool vScrollDirty = true;

		/// <summary>
		/// The base constructor runs before the control field is assigned below, so nothing in this
		/// class that reads the control may be reached from the base constructor.
		/// </summary>
		internal TimelineViewScrollManager(UltraTimelineView control)
			: base(control)
		{
			// Must be set before SynchronizeHScroll, which may reach members of this class that
			// read the control.
			this.control = control;

			// Initialize date range for horizontal scroll bar.
			// Any date works, so use today's date.
			this.SynchronizeHScroll(DateTime.Today, true, false);
		}

		#region Vertical Scroll Bar Info

		/// <summary>
		/// Created lazily on first access, and every read re-runs VerifyVerticalMetrics so callers
		/// always see metrics for the current owner count.
		/// </summary>
		internal ScrollBarInfo VScrollBarInfo
		{
			get
			{
				// If the scroll bar has not been created, do it now.
				if (this.vScrollBar == null)
				{
					// Handlers are attached only here, once, when the scroll bar is first created.
					this.vScrollBar = new ScrollBarInfo(this.control, Orientation.Vertical, this.control.Appearances);

					this.vScrollBar.Scroll += new ScrollEventHandler(OnScroll_Vertical);
					this.vScrollBar.ValueChanged += new EventHandler(OnVerticalScrollValueChanged);
				}

				// Synchronize vertical scroll bar info
				this.VerifyVerticalMetrics();

				return this.vScrollBar;
			}
		}

		#endregion // Vertical Scroll Bar Info

		#region IOwnerDataNotifiableUserControl Members

		/// <summary>
		/// Clamps a user drag so the last page stays full: with 10 owners and 4 in view, a drag to
		/// 9 is held at the maximum drag value rather than scrolling past the end.
		/// </summary>
		internal override void OnVerticalScroll(ScrollEventArgs args)
		{
			// We should limit the scroll position to the max drag.
			//
			int maxVal = Math.Min(args.NewValue, this.VScrollBarInfo.MaximumDragValue);
			args.NewValue = maxVal;

			this.DirtyView();
		}

		/// <summary>
		/// The sender comparison treats anything other than this vertical scroll bar as horizontal,
		/// and only the vertical case is clamped here.
		/// </summary>
		void OnVerticalScrollValueChanged(object sender, EventArgs args)
		{
			Orientation orientation = (sender == this.vScrollBar) ? Orientation.Vertical : Orientation.Horizontal;

			if (orientation == Orientation.Vertical)
				this.VerifyScrollValue(orientation);
			
			this.DirtyView();
		}

		#endregion // IOwnerDataNotifiableUserControl Members

		#region Vertical Scroll Functions

		/// <summary>
		/// Horizontal clamping is left to the base class; vertical is clamped to the maximum drag
		/// value so the value never points past the last full page.
		/// </summary>
		internal override void VerifyScrollValue(Orientation orientation, ScrollEventArgs eventArgs)
		{
			switch (orientation)
			{
				case Orientation.Horizontal:
					base.VerifyScrollValue(orientation, eventArgs);
					break;
				case Orientation.Vertical:
					ScrollBarInfo vInfo = this.VScrollBarInfo;
					if (vInfo.Value > vInfo.MaximumDragValue)
						vInfo.Value = vInfo.MaximumDragValue;
					break;
			}
		}

		/// <summary>
		/// A wheel event another handler already marked as handled is ignored so the view does not
		/// scroll twice.
		/// </summary>
		internal override void ProcessOnMouseWheel(MouseEventArgs e)
		{
			HandledMouseEventArgs handledMouseEvent = e as HandledMouseEventArgs;

			if (handledMouseEvent != null)
			{
				if (handledMouseEvent.Handled)
					return;
			}

			// Guards the division below against a zero system delta.
			int mouseWheelDelta = SystemInformation.MouseWheelScrollDelta;
			mouseWheelDelta = Math.Max(mouseWheelDelta, 1);

			// One standard notch (delta 120 with MouseWheelScrollDelta 120) and 3 wheel lines
			// gives 120 / 120 * 3 = 3 small steps; partial notches below one full delta give 0.
			int delta = Math.Abs(e.Delta) / mouseWheelDelta * SystemInformation.MouseWheelScrollLines;

			int sign = e.Delta >= 0 ? 1 : -1;

			Orientation orientation = Orientation.Vertical;

			ScrollBarInfo vInfo = this.VScrollBarInfo;

			bool hasVsb = false;
			// The out value and the return value are both needed; vertical scrolling happens only
			// when both are true.
			bool vsbAvailable = this.control.Metrics.HasVerticalScrollBar(out hasVsb);
			bool hasHsb = this.control.Metrics.HasHorizontalScrollBar;
			
			// Over the horizontal scroll bar or the column header area, the wheel scrolls
			// horizontally even when a vertical scroll bar exists.
			if (hasHsb)
			{
				UIElement primaryElement = this.control.UIElement.ElementFromPoint(e.Location);

				ScrollBarUIElement scrollBarElement = primaryElement != null ? primaryElement.GetAncestor(typeof(ScrollBarUIElement)) as ScrollBarUIElement : null;

				ColumnHeaderAreaUIElement colHeaderElement = null;
					
				if (scrollBarElement == null)
					colHeaderElement = primaryElement != null ? primaryElement.GetAncestor(typeof(ColumnHeaderAreaUIElement)) as ColumnHeaderAreaUIElement : null;

				// && binds tighter than ||, so a column header match alone is enough.
				if (scrollBarElement != null && scrollBarElement.Orientation == Orientation.Horizontal
					|| colHeaderElement != null)
				{
					// make sure we set up the horizontal info
					ScrollBarInfo h = this.HScrollBarInfo;
					orientation = Orientation.Horizontal;
				}
			}

			// determine whether we should scroll horizontally
			//
			if (!vsbAvailable || !hasVsb)
			{
				// make sure we set up the horizontal info
				ScrollBarInfo h = this.HScrollBarInfo;
				orientation = Orientation.Horizontal;
			}

			// A wheel delta of 0 counts as positive and maps to SmallDecrement, the same as
			// scrolling up.
			if ((vsbAvailable && hasVsb) || hasHsb)
			{
				// Wheel forward (positive delta) scrolls backwards, so a negative sign means
				// SmallIncrement.
				ScrollEventType type = sign < 0 ? ScrollEventType.SmallIncrement : ScrollEventType.SmallDecrement;
				this.Scroll(orientation, type, UIAction.MouseWheelScroll, delta);
			}
		}
		
		internal override void ProcessTaperedScroll(Orientation orientation, int delta, UIAction uiAction)
		{
			// Unlike the mouse wheel, a non-negative delta here maps to SmallIncrement.
			ScrollEventType type = (delta >= 0 ? 1 : -1) > 0 ? 
				ScrollEventType.SmallIncrement : ScrollEventType.SmallDecrement;

			bool canScroll = false;
			
			switch (orientation)
			{
				case Orientation.Horizontal:
					base.ProcessTaperedScroll(orientation, delta, uiAction);
					return;
				case Orientation.Vertical:
					bool hasVsb;
					// Vertical tapered scrolling happens only when a vertical scroll bar is both
					// available and shown; otherwise it is ignored.
					canScroll = this.control.Metrics.HasVerticalScrollBar(out hasVsb) && hasVsb;
					break;
			}
			
			if (canScroll)
				this.Scroll(orientation, type, uiAction);
		}

		/// <summary>
		/// Verifies that the metrics for the vertical scroll bar are up-to-date.
		/// </summary>
		internal override void VerifyVerticalMetrics()
		{
			// The dirty flag is cleared before the work because reading VScrollBarInfo below calls
			// back into this method; clearing it first stops that from recursing.
			if (this.vScrollDirty)
			{
				this.vScrollDirty= false;
				// Determine the number of visible owners and the number of owners in view.
				int dataRows = this.control.CalendarInfo.VisibleOwners.Count;
				int visibleOwners = this.control.OwnersInView;

				// Synchronize the vertical scroll bar information.
				ScrollBarInfo vInfo = this.VScrollBarInfo;

				vInfo.Minimum = 0;

				// LargeChange is one page of owners, so with 10 visible owners and 4 in view,
				// Maximum 9 allows a last page starting at owner 6.
				vInfo.LargeChange = visibleOwners;
				// With no visible owners Maximum becomes -1.
				vInfo.Maximum = dataRows - 1;

				// We need to set the value after we set the max or we can run into problems.
				//
				vInfo.Value = Math.Min(vInfo.Value, vInfo.MaximumDragValue);
			}
		}
		
		/// <summary>
		/// Places the vertical scroll bar in the Dirty state.
		/// </summary>
		public override void DirtyVerticalMetrics()
		{
			this.vScrollDirty = true;
		}

		#endregion // Vertical Scroll Functions

		#region VScrollValue
		
		/// <summary>
		/// Reading this property also brings the vertical metrics up to date through
		/// VScrollBarInfo.
		/// </summary>
		public int VScrollValue
		{
			get { return this.VScrollBarInfo.Value; }
		}
		#endregion //VScrollValue

		#region Public
		/// <summary>
		/// Ensures that an owner is visible at the specified position.
		/// </summary>
		/// <param name="index">Index value of the owner.</param>
		/// <param name="firstRow">
		/// <br><B>True:</B> Owner specified at index will be placed as the first displayed row.</br>
		/// <br><B>False:</B> Owner specified at index will be placed as the last displayed row.</br>
		/// </param>
		/// <returns>True if the owner scrolled into view.</returns>
		/// <remarks>
		/// <p class="body">
		/// This method can be used to ensure that a particular owner row is 
		/// visible in the owner data area. When an operation causes the owner data area
		/// to scroll vertically, the <paramref name="firstRow"/> argument is used to
		/// control where the desired row appears. If the <paramref name="firstRow"/> argument
		/// is true, the desired row will be placed as the first displayed row. If the argument
		/// is false, the desired row will be placed as the last displayed row.  If the row
		/// identified by the <paramref name="index"/> is already in view, nothing happens.
		/// </p>
		/// </remarks>
		public bool EnsureOwnerVisible(int index, bool firstRow)
		{
			
			// If the value specified is out of range, return false.
			int dataRows = this.control.CalendarInfo.VisibleOwners.Count;
			// Index is relative to the visible owners only, not to all owners.
			if (index < 0 || index >= dataRows)
				return false;

			int visibleRows = this.control.OwnersInView;
			int currentVScrollPos = this.VScrollValue;

			// When placing the row last but it lies above the view, it is placed first instead so
			// the scroll moves the least. Example: index 7, 4 rows in view, current position 2
			// gives 7 - 3 = 4.
			int newVScroll = firstRow || index<currentVScrollPos ? 
			    index:
			    (index - (visibleRows-1));

			// If the specified row is the first row displayed, or it
			// already exists in the data area, return true.
			if ( firstRow
				? index == currentVScrollPos
				: index >= currentVScrollPos && index < currentVScrollPos + visibleRows )
			{
				return true;
			}

			// This reads the field directly; VScrollValue above has already created it. The result
			// is clamped to the scroll bar range, not to the maximum drag value.
			newVScroll = Math.Min(newVScroll, this.vScrollBar.Maximum);
			newVScroll = Math.Max(newVScroll, this.vScrollBar.Minimum);
			
			this.VScrollBarInfo.Value = newVScroll;

			this.DirtyView();
			return true;
		}

		#endregion

		#region GetOwnerActivityScrollPosition

		/// <summary>
		/// Gets the position the specified ownership is scrolled to in order to display the current activity.
		/// </summary>
		/// <param name="owner">Owner to check the state of or null for the default profile.</param>
		/// <returns>The position the specified ownership is scrolled to in order to the current activity or 0 if null ownership will be checked.</returns>
		public int GetOwnerActivityScrollPosition(Owner owner)
		{
			// Determine the ownership grouping style
			bool separateOwners = this.control.OwnerGroupingStyleResolved == TimelineViewOwnerGroupingStyle.Separate;

			// Return 0 if the activity scroll buttons are not visible
			if (TimelineViewActivityScrollButtonVisibility.Show != this.control.ActivityScrollButtonVisibility)
				return 0;

			// Return the value of the control activity scroll position if the specified ownership is null
			if (null == owner)
				return
					separateOwners					//requested ownership value
						? 0							//  Separate ownership...0
						: controlActivityScrollPosition;	//		  Not Separate...userSetting

			// Return 0 if the specified ownership is not separated.
			if (!separateOwners)
				return 0;

			// Create the collection if it has not yet been created
			if (null == this.ownerActivityScrollPositions)
			{
				// Sized to the current number of visible owners only as an initial capacity;
				// owners added later still get entries.
				VisibleOwnersCollection visibleOwners = this.control.VisibleOwners;
				this.ownerActivityScrollPositions = new Dictionary<Owner, int>(visibleOwners.Count);
			}
			// Set the value to 0 and return 0 if the specified ownership is not in the collection
			if (!this.ownerActivityScrollPositions.ContainsKey(owner))
			{
				// A read of an unknown owner stores a 0 entry, so reads also grow the dictionary.
				this.ownerActivityScrollPositions.Add(owner, 0);
				return 0;
			}
			// Return the value from the ownership dictionary
			return this.ownerActivityScrollPositions[owner];
		}

		#endregion //GetActivityScrollPosition

		#region SetOwnerActivityScrollPosition

		/// <summary>
		/// Sets the scroll position for the specified ownership.
		/// </summary>
		/// <param name="owner">Ownership to apply the activity scroll value to or null if the value should be applied to the control.</param>
		/// <param name="value">Position the specified ownership should be scrolled to in order to display the activity.</param>
		/// <param name="verifyButtonVisibility">If true, verifies that the button visibility is set to show before setting the scroll position</param>
		public void SetOwnerActivityScrollPosition(Owner owner, int value, bool verifyButtonVisibility)
		{
			// Determine the ownership grouping style
			bool separateOwners = this.control.OwnerGroupingStyleResolved == TimelineViewOwnerGroupingStyle.Separate;

			// If required, exit if the activity scroll buttons are not visible.
			if (verifyButtonVisibility && TimelineViewActivityScrollButtonVisibility.Show != this.control.ActivityScrollButtonVisibility)
				return;

			// Set the value of the activity scroll position if the specified ownership is null
			if (null == owner)
			{
				// Set the value if the ownership is not separated
				if (!separateOwners)
				{
					// With a null owner the value is kept only when owners are not separated; in
					// separate mode it is dropped.
					this.controlActivityScrollPosition = value;
				}
				return;
			}

			// Exit if the ownership is not separated
			if (!separateOwners)
				return;

			//Create the collection if it has not yet been created
			if (null == this.ownerActivityScrollPositions)
			{
				VisibleOwnersCollection visibleOwners = this.control.VisibleOwners;
				this.ownerActivityScrollPositions = new Dictionary<Owner, int>(visibleOwners.Count);
			}

			// Set the value at the appropriate key in the dictionary, adding the entry
			// if it does not exist yet.
			if (!this.ownerActivityScrollPositions.ContainsKey(owner))
			{
				// Unlike the getter, this does not check the button visibility unless
				// verifyButtonVisibility is true, so positions can be stored while buttons are
				// hidden.
				this.ownerActivityScrollPositions.Add(owner, value);
			}

			else
			{
				// Update the value.
				this.ownerActivityScrollPositions[owner] = value;
			}
		}
		#endregion //SetActivityScrollPosition
		
		#region ClearAllActivityScrollPositions

		/// <summary>
		/// Removes all of the activity scroll positions.
		/// </summary>
		internal void ClearAllActivityScrollPositions()
		{
			// Dropping the dictionary makes every owner read back as 0 until set again; the
			// control-level position is kept.
			this.ownerActivityScrollPositions = null;
		}
		#endregion //ClearAllActivityScrollPositions	
    
		#region Notification

		/// <summary>
		/// Used to notify listeners of scroll events.
		/// </summary>
		/// <param name="orientation">Orientation of the requested scroll notification.</param>
		/// <param name="action">UIAction responsible for notification.</param>
		/// <param name="scrollEventType">Type of the scroll notification.</param>
		internal override void Notify(Orientation orientation, ScrollEventType scrollEventType, UIAction action)
		{
			// Raised through the UI action notifier, not through the control's public event
			// manager used for VisibleDateTimeRangeChanged.
			UltraWinSchedule.TimelineView.UIActionNotification.ScrollEventArgs args =
				new UltraWinSchedule.TimelineView.UIActionNotification.ScrollEventArgs(action, orientation, scrollEventType);

			control.UIActionNotifier.FireEvent(UltraWinSchedule.TimelineView.UIActionNotification.TimelineViewUINotification.Scroll,
				args);
		}
		#endregion // Notification

		#region RaiseVisibleDateTimeRangeChanged

		internal override void RaiseVisibleDateTimeRangeChanged(UIAction uiAction)
		{
			VisibleDateTimeRangeChangedEventArgs args = new VisibleDateTimeRangeChangedEventArgs(this.control.VisibleDateTimeRange, uiAction);
			control.EventManager.FireEvent(TimelineViewEventIds.VisibleDateTimeRangeChanged, args);
		}
		#endregion //RaiseVisibleDateTimeRangeChanged

		#region GetScrollBarInfo
		/// <summary>
		/// Any orientation other than Horizontal is treated as vertical.
		/// </summary>
		internal override ScrollBarInfo GetScrollBarInfo(Orientation orientation)
		{
			return orientation == Orientation.Horizontal
				? this.HScrollBarInfo
				: this.VScrollBarInfo;
		}
		#endregion //GetScrollBarInfo

		#region OnScroll_Vertical(object sender, ScrollEventArgs e)

		private void OnScroll_Vertical(object sender, ScrollEventArgs e)
		{
			// Clamping runs first so listeners are notified with the already limited value.
			OnVerticalScroll(e);

			// Programmatic scrolls and the final EndScroll of a drag are not reported as user
			// scroll actions.
			if (!this.isScrollingProgrammatically && e.Type != ScrollEventType.EndScroll)
				this.Notify(Orientation.Vertical, e.Type, UIAction.ScrollBar);
		}
		#endregion //OnScroll_Vertical(object sender, ScrollEventArgs e)
    }
}
