/*
 * Builds flat, ordered lists of timeline UI elements so that accessibility navigation can step
 * between them. One list holds interval labels and column headers; the other holds owner headers,
 * activities and activity scroll buttons. Reading the Intervals or Owners property rebuilds its
 * list from the control's current element tree, so results follow the latest layout. Horizontal
 * navigation moves by list index and crosses between lists at the ends: past the last interval
 * element it enters the first owner element, and before the first owner element it returns to the
 * last interval. Past the last owner element it goes to a scroll bar. AccessibleElementListBase
 * holds the shared list and index logic, and each subclass supplies Populate.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinScrollBar;

namespace Infragistics.Win.UltraWinSchedule.TimelineView.Section508
{
	#region AccessibleObjectManager
	internal class AccessibleObjectManager
	{
		#region Member Variables

		private UltraTimelineView control = null;

		/// <summary>
		/// These fields are created lazily by the properties below and refilled on every property
		/// read, so reading a field directly may give stale contents or null.
		/// </summary>
		internal IntervalList intervals = null;
		internal OwnerList owners = null;

		#endregion //Member Variables

		#region Constructor
		internal AccessibleObjectManager(UltraTimelineView control)
		{
			this.control = control;
		}
		#endregion //Constructor

		#region Internal Properties

		/// <summary>
		/// The first read constructs the list, whose base constructor populates it; later reads
		/// clear and refill the same instance. Every read therefore walks the element tree again,
		/// so hold the result in a local when it is used several times.
		/// </summary>
		internal IntervalList Intervals
		{
			get
			{
				if (this.intervals == null)
					this.intervals = new IntervalList(this.control);
				else
					this.intervals.Populate(this.control);

				return this.intervals;
			}
		}

		internal OwnerList Owners
		{
			get
			{
				if (this.owners == null)
					this.owners = new OwnerList(this.control);
				else
					this.owners.Populate(this.control);

				return this.owners;
			}
		}

		/// <summary>
		/// Each index access goes through Intervals and repopulates the list. An out-of-range index
		/// returns null instead of throwing.
		/// </summary>
		internal UIElement this[int index]
		{ 
			get 
			{
				return this.Intervals[index];
			}
		}

		/// <summary>
		/// Returns null when no target element is found or when targetType is neither Interval nor
		/// Owner.
		/// </summary>
		internal AccessibleObject GetNavigationTarget(UIElement element, AccessibleNavigation direction, NavigationTargetType targetType)
		{
			UIElement navigationTarget = null;

			switch (targetType)
			{
				case NavigationTargetType.Interval:
					navigationTarget = this.Intervals.GetNavigationTarget(element, direction);
					break;
				case NavigationTargetType.Owner:
					navigationTarget = this.Owners.GetNavigationTarget(element, direction);
					break;
			}
			if (navigationTarget == null)
				return null;
			return navigationTarget.AccessibilityInstance;
		}

		internal ScrollBarUIElement HScrollBarElement
		{
			get
			{
				UIElement mainElement = this.control.UIElement;
				if (mainElement == null)
					return null;
				return mainElement.GetDescendant(typeof(ScrollBarUIElement), System.Windows.Forms.Orientation.Horizontal) as ScrollBarUIElement;
			}
		}

		internal ScrollBarUIElement VScrollBarElement
		{
			get
			{
				UIElement mainElement = this.control.UIElement;
				if (mainElement == null)
					return null;
				return mainElement.GetDescendant(typeof(ScrollBarUIElement), System.Windows.Forms.Orientation.Vertical) as ScrollBarUIElement;
			}
		}

		/// <summary>
		/// When first is true, the horizontal bar is preferred and the vertical one is the
		/// fallback; when false, the order is reversed. Null is returned only when neither bar
		/// exists.
		/// </summary>
		internal ScrollBarUIElement GetScrollBarElement(bool first)
		{
			ScrollBarUIElement hScrollBar = this.HScrollBarElement;
			ScrollBarUIElement vScrollBar = this.VScrollBarElement;
			if (first)
				return hScrollBar == null ? vScrollBar : hScrollBar;
			return vScrollBar == null ? hScrollBar : vScrollBar;
		}
		#endregion //Internal Properties
	}
	#endregion //AccessibleObjectManager

	#region IntervalList class
	internal class IntervalList 
		: AccessibleElementListBase
	{
		#region Constructor
		internal IntervalList(UltraTimelineView control) : base(control)
		{
		}
		#endregion //Constructor

		#region Base Class Overrides

		#region Populate

		/// <summary>
		/// Resulting order: each run of consecutive headers sharing an interval is preceded by that
		/// interval's label, provided the label text is non-empty and a label element exists. For
		/// example, headers H1 and H2 on interval I1 and H3 on I2, with labels L1 and L2, give L1,
		/// H1, H2, L2, H3.
		/// </summary>
		internal override void Populate(UltraTimelineView control)
		{
			// create our internal list if it's not already. Otherwise clear it out and repopulate
			if (this.flatList == null)
				this.flatList = new List<UIElement>(10);
			else
				this.flatList.Clear();

			DateTimeIntervalsCollectionBase visibleIntervals = control.VisibleIntervals;

			UIElement mainElement = control.UIElement;

			Dictionary<DateTimeInterval, DateTimeIntervalLabelUIElement> intervalLabelDictionary = null;

			// get the label area UIElement so that we can assign interval labels to the dictionary so that 
			// when we iterate over the header UIElements we can determine if it's going to display a label related
			// to an interval
			DateTimeIntervalLabelAreaUIElement intervalLabel 
				= mainElement.GetDescendant(typeof(DateTimeIntervalLabelAreaUIElement)) as DateTimeIntervalLabelAreaUIElement;
			
			if (intervalLabel != null)
			{
				// Keys are each label's DateTimeInterval. Dictionary.Add requires every label to
				// carry a distinct interval.
				intervalLabelDictionary = new Dictionary<DateTimeInterval, DateTimeIntervalLabelUIElement>(visibleIntervals.Count);
				foreach (UIElement interval in intervalLabel.ChildElements)
				{
					DateTimeIntervalLabelUIElement label = interval as DateTimeIntervalLabelUIElement;
					if (null != label)
						intervalLabelDictionary.Add(label.DateTimeInterval, label);
				}
			}
			ColumnHeaderAreaUIElement columnHeaderArea = mainElement.GetDescendant(typeof(ColumnHeaderAreaUIElement)) as ColumnHeaderAreaUIElement;
			if (columnHeaderArea != null)
			{
				UIElementsCollection headerList = columnHeaderArea.ChildElements;
				DateTimeInterval lastInterval = null;
				foreach (UIElement element in headerList)
				{
					ColumnHeaderUIElement header = element as ColumnHeaderUIElement;
					if (header != null)
					{
						DateTimeInterval interval = header.DateTimeInterval;
						// Compares against the previous header's interval so that a label is
						// inserted only once per run of adjacent headers.
						if (interval != lastInterval)
						{
							lastInterval = interval;
							if (null != intervalLabelDictionary 
								&& !string.IsNullOrEmpty(interval.LabelText))
							{
								DateTimeIntervalLabelUIElement labelElement = null;
								if (intervalLabelDictionary.TryGetValue(interval, out labelElement))
									flatList.Add(labelElement);
							}
						}
						this.flatList.Add(element);
					}
				}
			}
		}
		#endregion //Populate

		#region GetNavigationTarget
		internal UIElement GetNavigationTarget(UIElement item, AccessibleNavigation direction)
		{
			// An item not in this list, including one from the owner list or one left over from
			// before a repopulate, yields -1 and no target.
			int currentIndex = this.flatList.IndexOf(item);

			if (currentIndex < 0)
				return null;

			switch (direction)
			{
				case AccessibleNavigation.Left:
				case AccessibleNavigation.Right:
				case AccessibleNavigation.Next:
				case AccessibleNavigation.Previous:
					bool next = direction == AccessibleNavigation.Right || direction == AccessibleNavigation.Next;
					// A null target means the item is already at the corresponding end of the
					// list.
					UIElement target = this.GetNextOrPreviousItem(item, next);
					if (target != null)
						return target;
					if (!next)
						return null;
					// Moving forward past the last interval element continues into the owner list.
					return this.control.AccessibleObjectManager.Owners.First;
				case AccessibleNavigation.Up:
				case AccessibleNavigation.Down:
					// Scans from the current index toward the start (up) or the end (down) and
					// returns the first other element that overlaps the item horizontally. The
					// candidate rectangle is moved onto the item's row, so only the X ranges
					// matter. For example, an item spanning X 100 to 150 matches an element
					// spanning X 140 to 200 on any row.
					bool up = direction == AccessibleNavigation.Up;
					Rectangle rc = item.Rect;

					// same rect. If we're going up, check the UIElements above. Otherwise, do the UIElements below
					int limit = up ? -1 : this.flatList.Count;
					int inc = up ? -1 : 1;
					for (int i = currentIndex; i != limit; i += inc)
					{
						UIElement element = this.flatList[i];
						if (element != item)
						{
							Rectangle elementRect = element.Rect;
							elementRect.Y = rc.Top;
							elementRect.Height = rc.Height;
							if (elementRect.IntersectsWith(rc))
								return element;
						}
					}
					break;
			}
			return null;
		}
		#endregion //GetNavigationTarget

		#endregion //Base Class Overrides
	}
	#endregion //IntervalList class

	#region OwnerList class
	internal class OwnerList
		: AccessibleElementListBase
	{
		#region Constructor
		internal OwnerList(UltraTimelineView control) : base(control)
		{
		}
		#endregion //Constructor

		#region Base Class Overrides

		#region Populate
		internal override void Populate(UltraTimelineView control)
		{
			// create our internal list if it's not already. Otherwise clear it out and repopulate
			if (this.flatList == null)
				this.flatList = new List<UIElement>(10);
			else
				this.flatList.Clear();

			UIElement mainElement = control.UIElement;

			// get the headers and the owners
			VisibleOwnersCollection visibleOwners = control.VisibleOwners;

			// Only one owner element is expected when owners are merged; otherwise one per owner
			// in view. This value sets only the initial capacity.
			List<OwnerUIElement> ownerList = new List<OwnerUIElement>(
				control.OwnerGroupingStyleResolved == TimelineViewOwnerGroupingStyle.Merged ? 1 : control.OwnersInView);

			// get all the OwnerUIElement's
			ClientAreaUIElement clientArea = mainElement.GetDescendant(typeof(ClientAreaUIElement)) as ClientAreaUIElement;
			if (clientArea != null)
			{
				foreach (UIElement element in clientArea.ChildElements)
				{
					// Only direct children of the client area are considered.
					if (element is OwnerUIElement)
						ownerList.Add(element as OwnerUIElement);
				}
			}

			// if none, we're not going to do anything else
			if (ownerList.Count > 0)
			{
				bool ownerHeadersVisible = control.OwnerHeadersVisibleResolved;

				// iterate over the OwnerUIElements and get the owner header and activity areas
				// take all the children of the activity area and add them to our flat list
				foreach (OwnerUIElement ownerElement in ownerList)
				{
					// Per-owner order: the header when headers are shown, then the activities in
					// child order, then that owner's scroll buttons after all of its activities.
					if (ownerHeadersVisible)
					{
						// add the header
						OwnerHeaderUIElement header = ownerElement.GetDescendant(typeof(OwnerHeaderUIElement)) as OwnerHeaderUIElement;
						if (header != null)
							flatList.Add(header);
					}
					// now the owner activities
					ActivityAreaUIElement activityArea = ownerElement.GetDescendant(typeof(ActivityAreaUIElement)) as ActivityAreaUIElement;
					if (activityArea != null)
					{
						// iterate over the children of this activity area
						List<ActivityScrollButtonUIElement> scrollButtonList = new List<ActivityScrollButtonUIElement>(2);
						foreach (UIElement childElement in activityArea.ChildElements)
						{
							ActivityUIElementBase activity = childElement as ActivityUIElementBase;
							if (activity != null)
								flatList.Add(activity);
							if (childElement is ActivityScrollButtonUIElement)
								scrollButtonList.Add(childElement as ActivityScrollButtonUIElement);
						}
						// now add the scroll buttons
						foreach (ActivityScrollButtonUIElement button in scrollButtonList)
							flatList.Add(button);
					}
				}
			}
		}
		#endregion //Populate

		#region GetNavigationTarget
		internal UIElement GetNavigationTarget(UIElement item, AccessibleNavigation direction)
		{
			switch (direction)
			{
				case AccessibleNavigation.Left:
				case AccessibleNavigation.Right:
				case AccessibleNavigation.Next:
				case AccessibleNavigation.Previous:
					bool next = direction == AccessibleNavigation.Right || direction == AccessibleNavigation.Next;
					UIElement target = this.GetNextOrPreviousItem(item, next);
					if (target != null)
						return target;
					// Moving back from the first owner element goes to the last interval element.
					// Moving forward past the last owner element goes to a scroll bar, with the
					// horizontal one preferred.
					if (!next)
						return this.control.AccessibleObjectManager.Intervals.Last;
					return this.control.AccessibleObjectManager.GetScrollBarElement(true);
				default:
					return null;
			}
		}
		#endregion //GetNavigationTarget

		#endregion //Base Class Overrides
	}
	#endregion //OwnerList class

	#region AccessibleElementListBase class
	internal abstract class AccessibleElementListBase
	{
		#region Member Variables

		internal List<UIElement> flatList = null;
		internal UltraTimelineView control;

		#endregion //Member Variables

		#region Constructor
		/// <summary>
		/// Populate runs from this base constructor, before any subclass constructor body. A
		/// subclass's Populate must therefore not depend on state that the subclass sets in its own
		/// constructor.
		/// </summary>
		internal AccessibleElementListBase(UltraTimelineView control)
		{
			this.control = control;
			this.Populate(control);
		}

		#endregion //Constructor
	
		#region Abstract methods

		internal abstract void Populate(UltraTimelineView control);

		#endregion //Abstract methods

		#region GetNextOrPreviousItem
		/// <summary>
		/// The candidate index is clamped to the list bounds, so stepping outside the list lands
		/// back on the item itself, which is then reported as null. For example, with 3 items,
		/// going previous from index 0 gives -1, which is clamped to 0, the same item, so the
		/// result is null.
		/// </summary>
		internal UIElement GetNextOrPreviousItem(UIElement item, bool next)
		{
			int testIndex = -1;
			int currentIndex = this.flatList.IndexOf(item);

			// if the item was not found, return null
			if (currentIndex < 0)
				return null;

			// if it was found, get the next or previous element in the list
			if (next)
				testIndex = currentIndex + 1;
			else
				testIndex = currentIndex - 1;

			// make sure we don't return something out of bounds
			testIndex = Math.Max(0, testIndex);
			testIndex = Math.Min(testIndex, this.flatList.Count - 1);

			// if we found something, return it. Otherwise, return null
			UIElement nextTarget = testIndex == -1 ? null : this.flatList[testIndex];
			return  nextTarget != item ? nextTarget : null;
		}
		#endregion //GetNextOrPreviousItem

		#region Internal Properties
		/// <summary>
		/// This reads the list as last populated and does not refresh it.
		/// </summary>
		internal int Count
		{
			get { return this.flatList.Count; }
		}

		internal UIElement this[int index]
		{
			get
			{
				if (index < 0 || index >= this.flatList.Count)
					return null;
				return this.flatList[index];
			}
		}

		/// <summary>
		/// Returns null when the list is empty.
		/// </summary>
		internal UIElement First
		{
			get
			{
				if (this.flatList.Count > 0)
					return this.flatList[0];
				return null;
			}
		}

		internal UIElement Last
		{
			get
			{
				if (this.flatList.Count != 0)
					return this.flatList[this.flatList.Count - 1];
				return null;
			}
		}
		#endregion //Internal Properties
	}
	#endregion //AccessibleElementListBase class
}
