using Infragistics.Shared;
using Infragistics.Win.UltraWinSchedule.TimelineView;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using Infragistics.Win.UltraWinSchedule.Timeline;

namespace Infragistics.Win.UltraWinSchedule.TimelineView
{
	#region ActivityUIElementBase Class

	/// <summary>
	/// Timeline activity UI element base.
	/// </summary>
	public abstract class ActivityUIElementBase : AdjustableUIElement
	{
		#region Constants

		/// <summary>
		/// The number of pixels outside of the container that the reginal allows for the rounded corners
		/// </summary>
		public const int RoundingRadius = 4;
        
		/// <summary>
		/// Horizontal inset used in RectInsideBorders for a visible start or end edge; the short
		/// value is used when that end is cut off.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public const int HorizontalBorderOffset = 6;
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public const int HorizontalBorderOffsetShort = 1;

		/// <summary>
		/// The width (in pixels) of the area above or below an activity where
		/// the mouse cursor will be a resizing mouse cursor.
		/// </summary>
		public const int ActivityGrabHandleWidth = 5;

		#endregion // Constants

		#region Member Variables

		private AccessibleObject accessibleObject;
		
		
		private bool startTimeVisible;
		private bool endTimeVisible;

		#endregion // Member Variables

		#region Constructor

		/// <summary>
		/// Initializes a new <see cref="ActivityUIElementBase"/> and makes it a child to the specified parent element.
		/// </summary>
		/// <param name="parent">Parent element.</param>
		/// <param name="activity">Element to create a UI element for.</param>
		/// <param name="startTimeVisible">True if the start time portion is visible.</param>
		/// <param name="endTimeVisible">True if the end time portion is visible.</param>
		public ActivityUIElementBase(ActivityAreaUIElement parent, ActivityBase activity,
			bool startTimeVisible, bool endTimeVisible)
			: base(parent, true, false)
		{
			this.PrimaryContext = activity;
			this.startTimeVisible = startTimeVisible;
			this.endTimeVisible = endTimeVisible;
		}
		#endregion //Constructor

		#region Initialize
		/// <summary>
		/// Elements can be reused: this replaces the activity and visibility flags and drops the
		/// cached accessible object so it is rebuilt for the new activity.
		/// </summary>
		public virtual void Initialize(ActivityBase activity,
			bool startTimeVisible, bool endTimeVisible)
		{
			// Start, End and Activity rely on PrimaryContext being an ActivityBase.
			if (null == activity)
				throw new ArgumentNullException("activity");

			this.PrimaryContext = activity;

			this.startTimeVisible = startTimeVisible;
			this.endTimeVisible = endTimeVisible;

			this.accessibleObject = null;
		}
		#endregion //Initialize

		#region TimelineView

		/// <summary>
		/// Returns the timelineView that this UIElement belongs to.
		/// </summary>
		/// <value>The timelineView for the current element.</value>
		public UltraTimelineView TimelineView
		{
			get
			{
				return this.Control as UltraTimelineView;
			}
		}

		#endregion

		#region Start

		/// <summary>
		/// Returns the start time of this activity.
		/// </summary>
		public DateTime Start
		{
			get
			{
				return (this.PrimaryContext as ActivityBase).Start;
			}
		}

		#endregion

		#region End

		/// <summary>
		/// Returns the end time of this activity.
		/// </summary>
		public DateTime End
		{
			get
			{
				return (this.PrimaryContext as ActivityBase).End;
			}
		}

		#endregion

		#region StartTimeVisible

		/// <summary>
		/// Returns true if the start time portion of this activity is visible.
		/// </summary>
		public bool StartTimeVisible
		{
			get
			{
				return this.startTimeVisible;
			}
		}

		#endregion

		#region EndTimeVisible

		/// <summary>
		/// Returns true if the end time portion of this activity is visible.
		/// </summary>
		public bool EndTimeVisible
		{
			get
			{
				return this.endTimeVisible;
			}
		}

		#endregion
       
		#region Region

		/// <summary>
		/// Returns the region for the element
		/// </summary>
        public override Region Region
		{
			get
			{
				return base.Region;
			}
		}

		#endregion // Region

		#region ClipSelf

		protected override bool ClipSelf
		{
			get
			{
				UltraTimelineView timelineView = this.TimelineView;
				// Clipping to its own region happens only in the Office 2007 style.
				return timelineView != null &&
					timelineView.ViewStyleResolved == ViewStyle.Office2007;
			}
		}

		#endregion //ClipSelf

		#region BorderSides

		/// <summary>
		/// Gets the side(s) that are visible where side is sides(top, left, right, bottom). When this element has rounded sides, 2 sides are never visible.
		/// </summary>
		public override System.Windows.Forms.Border3DSide BorderSides
		{
			get
			{
				// Left and right borders are drawn only when that end of the activity is in view,
				// so an activity continuing past the view edge shows open sides.
				Border3DSide sides = Border3DSide.Top | Border3DSide.Bottom;

				if (this.startTimeVisible)
					sides |= Border3DSide.Left;

				if (this.endTimeVisible)
					sides |= Border3DSide.Right;

				return sides;
			}
			set
			{
				// Not supported
				throw new NotSupportedException();
			}
		}

		#endregion

		#region BorderStyle

		/// <summary>
		/// Gets or sets the <see cref="UIElementBorderStyle"/> style of this element's borders.
		/// </summary>
		/// <remarks>
		/// <p class="note"><b>Note</b> Setting is not supported.</p>
		/// </remarks>
		/// <exception cref="NotSupportedException">Always thrown when setting.</exception>
		public override UIElementBorderStyle BorderStyle
		{
			get
			{
				// BorderStyle is always Solid here, so the rounded branch of RectInsideBorders
				// applies only to derived classes that override it.
				return UIElementBorderStyle.Solid;
			}

			set
			{
				// Not supported
				throw new NotSupportedException();
			}
		}

		#endregion

		#region Activity

		/// <summary>
		/// Returns the activity represented by this element.
		/// </summary>
		public ActivityBase Activity
		{
			get
			{

				return this.PrimaryContext as ActivityBase;
			}
		}
		#endregion

		#region RectInsideBorders

		/// <summary>
		/// Returns the rect in the element's coordinates that's inside the borders. Takes into account only the borders. This is different from ClientRect which takes into account all other stuff that's rendered such as header etc... This returns the rect so child elements never have to overlap the their parent element boundaries. (e.g. for monthly minicalendar the parent element just for the button may be a lot smaller than the parent's rect inside its borders).
		/// </summary>
		public override Rectangle RectInsideBorders
		{
			get
			{
				UIElementBorderStyle borderStyle = this.BorderStyle;
				if (borderStyle == UIElementBorderStyle.Rounded4 || borderStyle == UIElementBorderStyle.Rounded4Thick)
				{
					// The thick rounded thickness is used for both rounded styles so the inner
					// rect is the same for either.
					int borderThickness = TimelineMetricsBase.GetBorderThickness(UIElementBorderStyle.Rounded4Thick);

					Rectangle r = this.Rect;
					r.Y += borderThickness;
					r.Height -= borderThickness * 2;

					// We need to take the border sizes into account since we are no longer drawing them above.
					int leftBorderSize = this.startTimeVisible
						? HorizontalBorderOffset
						: HorizontalBorderOffsetShort;
					// Example: both ends visible with width 50 gives 50 - (6 + 6) = 38; both
					// hidden gives 50 - 2 = 48.
					int rightBorderSize = this.endTimeVisible
						? HorizontalBorderOffset
						: HorizontalBorderOffsetShort;

					r.X += leftBorderSize;
					r.Width -= leftBorderSize + rightBorderSize;
					// Clamped so a very narrow or short element never yields a negative size.
					r.Width = Math.Max(0, r.Width);
					r.Height = Math.Max(0, r.Height);

					return r;
				}
				else
				{
					return base.RectInsideBorders;
				}
			}
		}
        #endregion //RectInsideBorders

        #region PositionChildElements

        /// <summary>
		/// Positions the child elements of the current element. Overridden by derived classes
		/// that have child elements that need positioning.
		/// </summary>
		protected override void PositionChildElements()
		{
			// Get the list of existing child elements
			UIElementsCollection oldElements = this.ChildElements;

			// Whenever the child elements are recreated we need to do it on a new collection
			this.childElementsCollection = null;
            
			// Get the view
			UltraTimelineView timelineView = this.TimelineView;
			// Without a timeline view the old children are not reused and no child elements are
			// positioned.
			if (null != timelineView)
			{
				// Get the rect
				Rectangle rectInsideBorders = this.RectInsideBorders;

				// Get the view UI element metrics
				TimelineViewMetrics metrics = timelineView.Metrics;
                
                this.PositionChildElements(timelineView, metrics, oldElements, rectInsideBorders);

			}
		}

		/// <summary>
		/// Used internally to position the child elements.
		/// </summary>
		/// <param name="control">Owner control</param>
		/// <param name="metrics">Metrics object representing the metrics of the control.</param>
		/// <param name="oldElements">Old elements</param>
		/// <param name="rectInsideBorders">Rect to position against</param>
		internal virtual void PositionChildElements(
			UltraTimelineView control,
			TimelineViewMetrics metrics,
			UIElementsCollection oldElements,
			Rectangle rectInsideBorders)
		{
			
		}
		#endregion //PositionChildElements

		#region InitAppearance
		internal void InternalInitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			this.InitAppearance(ref appearance, ref requestedProps);
		}
		#endregion //InitAppearance

		#region DrawBackColor
		/// <summary>
		/// Overriden. Draws the background color.
		/// </summary>
		/// <param name="drawParams">Parameters that can be passed to the element to draw itself.</param>
		protected override void DrawBackColor(ref UIElementDrawParams drawParams)
		{
			base.DrawBackColor(ref drawParams);
		}
		#endregion //DrawBackColor

		#region DrawBorders
		/// <summary>
		/// Overriden. Draws the borders.
		/// </summary>
		/// <param name="drawParams">Parameters that can be passed to the element to draw itself.</param>
		protected override void DrawBorders(ref UIElementDrawParams drawParams)
		{
			base.DrawBorders(ref drawParams);
		}
		#endregion //DrawBorders
        
		#region ExtractElement
		
		internal static UIElement ExtractElement(UIElementsCollection oldElements, Type elementType)
		{
			return UIElement.ExtractExistingElement(oldElements, elementType, true) as UIElement;
		}
		#endregion //ExtractElement

		#region GetFormattedDateTimeRange

		internal static string GetFormattedDateTimeRange(ActivityBase activity)
		{
			// Only DefaultableBoolean.True counts as all-day; Default is treated as a timed
			// activity.
			bool isAllDayEvent = activity.IsAllDayEvent == DefaultableBoolean.True;

			DateTime start = isAllDayEvent ? activity.Start.Date : activity.Start;

			
			// The end time is passed through ActivityBase.Ceiling for timed activities; all-day
			// ends keep only the date.
			DateTime end = isAllDayEvent ? activity.End.Date : ActivityBase.Ceiling(activity.End);

			// An all-day activity whose start and end dates match shows a single date.
			if (isAllDayEvent && start == end)
				return start.ToShortDateString();

			string startToolTip = isAllDayEvent ?
				start.ToShortDateString() :
				UltraScheduleControlBase.GetFormattedActivityTime(start);

			string endToolTip = isAllDayEvent ?
				end.ToShortDateString() :
				UltraScheduleControlBase.GetFormattedActivityTime(end);

			// When we display dates that are different, we need to also show the date in addition
			// to the time.
			string separator = " - ";
			// Timed activities spanning midnight prefix each side with its date so the range
			// cannot be misread.
			if (isAllDayEvent == false && start.Date != end.Date)
			{
				startToolTip = string.Format("{0} {1}", start.ToShortDateString(), startToolTip);
				endToolTip = string.Format("{0} {1}", end.ToShortDateString(), endToolTip);
			}

			return string.Format("{0}{1}{2}", startToolTip, separator, endToolTip);
		}
		#endregion //GetFormattedDateTimeRange

		#region Accessibility

		#region AccessibilityInstance

		/// <summary>
		/// Returns the <see cref="AccessibleObject"></see> object associated with this element which implements accessibility support for the element. 
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override AccessibleObject AccessibilityInstance
		{
			get
			{
				// Created lazily and cached until Initialize clears it.
				if (this.accessibleObject == null)
					this.accessibleObject = this.CreateAccessibleObjectInstance();

				return this.accessibleObject;
			}
		}
		#endregion //AccessibilityInstance

		#region IsSelected

		/// <summary>
		/// Gets whether the activity is selected.
		/// </summary>
		public abstract bool IsSelected { get; }
		#endregion //IsSelected

		#region CreateAccessibleObjectInstance

		internal abstract AccessibleObject CreateAccessibleObjectInstance();
		#endregion //CreateAccessibleObjectInstance

		#region ActivityAccessibleObjectBase class

		/// <summary>
		/// Represents an accessible object for the <see cref="ActivityUIElementBase"/>
		/// </summary>
		public class ActivityAccessibleObjectBase : AccessibleObjectWrapper
		{
			/// <summary>
			/// Returns the activity element associated with this accessible object
			/// </summary>
			protected ActivityUIElementBase element;

			/// <summary>
			/// Constructor
			/// </summary>
			/// <param name="element">Element object represents</param>
			public ActivityAccessibleObjectBase(ActivityUIElementBase element)
			{
				if (null == element)
					throw new ArgumentNullException("element");

				this.element = element;
			}

			#region Overrides

			/// <summary>
			/// Gets the <see cref="Rectangle"/> object that represents the bounds of this element's control.
			/// </summary>
			public override Rectangle Bounds
			{
				get
				{
                    UltraTimelineView timelineView = this.element.TimelineView;
                    // Before the handle exists there are no screen coordinates, so empty bounds
                    // are reported.
                    if (timelineView == null || !timelineView.IsHandleCreated)
                        return Rectangle.Empty;

                    return timelineView.RectangleToScreen(this.element.ClipRect);
				}
			}

			/// <summary>
			/// Returns a child of the accessible object based on the index value.
			/// </summary>
			/// <returns>A child.</returns>
			/// <param name="index">The index of the child to retrieve.</param>
			public override AccessibleObject GetChild(int index)
			{
				return null;
			}

			/// <summary>
			/// Returns the number of children in the accessible object.
			/// </summary>
			/// <returns>The number of children in the accessible object.</returns>
			public override int GetChildCount()
			{
				return 0;
			}

			/// <summary>
			/// Gets the object that should be used for cross thread marshalling. Inheritors should override
			/// this method if they don't want to return the parent control.
			/// </summary>
			protected override Control GetMarshallingControl()
			{
				return this.element.TimelineView;
			}

			/// <summary>
			/// Returns the parent <see cref="AccessibleObject"/> object for the object associated with this element.
			/// </summary>
			public override AccessibleObject Parent
			{
				get
				{
                    UltraTimelineView uTimelineView = this.element.Control as UltraTimelineView;
                    if (uTimelineView == null)
                        return null;

					return uTimelineView.AccessibilityObject;
				}
			}

			/// <summary>
			/// Gets the <see cref="AccessibleRole"/> of the <see cref="AccessibleObject"/>.
			/// </summary>
			public override AccessibleRole Role
			{
				get
				{
					return AccessibleRole.Text;
				}
			}

			/// <summary>
			/// Requests navigation from a logical position within an accessible object set.
			/// </summary>
			/// <returns>An <see cref="AccessibleObject"/> for the element identified in the direction indicated.</returns>
			/// <param name="navdir">One of the <see cref="AccessibleNavigation"/> values.</param>
			public override AccessibleObject Navigate(AccessibleNavigation navdir)
			{
                UltraTimelineView uTimelineView = this.element.Control as UltraTimelineView;
                if (uTimelineView == null)
					return base.Navigate(navdir);

                // Navigation goes through the view's accessible object manager with Owner as the
                // target type.
                return uTimelineView.AccessibleObjectManager.GetNavigationTarget(
					this.element, navdir, UltraWinSchedule.TimelineView.Section508.NavigationTargetType.Owner);
			}
			#endregion //Overrides
		}
		#endregion //ActivityAccessibleObjectBase class
		#endregion //Accessibility
	}
	#endregion ActivityUIElementBase Class

	
}
