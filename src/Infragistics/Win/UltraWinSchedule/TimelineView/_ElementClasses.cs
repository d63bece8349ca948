using System;
using System.Text;
//using System.Windows;
using System.Windows.Forms;

using Infragistics.Win;

using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using Infragistics.Shared;
using Infragistics.Win.AppStyling;
using Infragistics.Win.UIActionNotification;
using Infragistics.Win.UltraWinSchedule.Timeline;

namespace Infragistics.Win.UltraWinSchedule.TimelineView
{
    /// <summary>
    /// UI Element for an Owner header
    /// </summary>
    public class OwnerHeaderUIElement : TimelineViewHeaderElementBase, IToolTipItem
    {
        #region Private Vars

        private _OwnerResizeInfo resizeInfo;

        #endregion Private Vars

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="parent"></param>
        public OwnerHeaderUIElement(UIElement parent) : base(parent, Orientation.Vertical)
        {
        }

        #endregion Constructor

        #region Properties

        #region Owner

        /// <summary>
        /// Returns the owner being displayed by this element
        /// </summary>
        public Owner Owner
        {
            get
            {
                return this.GetContext(typeof(Owner)) as Owner;
            }
        }

        #endregion Owner
        #endregion Properties

        #region Methods

        #region PositionChildElements

        internal override void PositionChildElements(
            Timeline.ITimelineControl timelineControl,
            Timeline.TimelineMetricsBase metrics,
            UIElementsCollection oldElements,
            Rectangle rectInsideBorders)
        {
            UltraTimelineView ultraTimelineView = timelineControl as UltraTimelineView;

            // Layout is done only when hosted by an UltraTimelineView; otherwise no child elements
            // are created.
            if (ultraTimelineView == null)
                return;

            // getting "vertical orientation" values
            Owner owner = this.Owner;
            // Existing text and image elements are taken out of the old collection so they can be
            // reused instead of rebuilt.
            TextUIElement oldTextElem = UIElement.ExtractExistingElement(oldElements, typeof(TextUIElement), true) as TextUIElement;
            ImageUIElement oldImageElem = UIElement.ExtractExistingElement(oldElements, typeof(ImageUIElement), true) as ImageUIElement;

            AppearanceData resolvedAppearanceData = new AppearanceData();
            AppearancePropFlags requestedProps = Timeline.TimelineControlAppearanceManagerBase.TextAndImagePositioningProperties;

            RoleState roleState = TimelineViewHeaderElementBase.ToRoleState(this.HeaderState);

            // The active owner's header is drawn selected; InitAppearance applies the same rule,
            // so both appearance paths must change together.
            if (owner == ultraTimelineView.ActiveOwner)
                roleState |= RoleState.Selected;

            ultraTimelineView.AppearanceManager.ResolveOwnerHeaderAppearance(owner, ref resolvedAppearanceData, ref requestedProps, 
                roleState, false);

            // create data object
            ElementUtilities.HeaderElementPositioningInfo info = new ElementUtilities.HeaderElementPositioningInfo(
                oldTextElem, oldImageElem,
                owner.NameResolved, resolvedAppearanceData,
                ultraTimelineView.OwnerHeaderTextOrientationResolved, 
                ultraTimelineView.Metrics.GetOwnerHeaderTextSize(owner), UltraTimelineView.OwnerHeaderTextPadding,
                ultraTimelineView.OwnerHeaderImageSizeResolved, UltraTimelineView.HeaderImagePadding);

            // perform layout
            ElementUtilities.HeaderElementPositioningHelper(this, info);
        }

        #endregion PositionChildElements

        #region InitAppearance

        /// <summary>
        /// Initializes the appearance structure with the resolved appearance
        /// </summary>
        /// <param name="appearance">The appearance to be initialized</param>
        /// <param name="requestedProps">The boolean appearance props that should be resolved</param>
        protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
        {
            UltraTimelineView timelineView = this.TimelineView;
            RoleState roleState = ToRoleState(this.HeaderState);

            if (timelineView.ActiveOwner == this.Owner)
                roleState |= RoleState.Selected;

            timelineView.AppearanceManager.ResolveOwnerHeaderAppearance(this.Owner, ref appearance, ref requestedProps, roleState, false);
        }
        #endregion InitAppearance

        #endregion Methods
        #region IResizableUIElement Members

        /// <summary>
        /// Returns or sets a value that determines which sides of 
        /// the element shown 3D borders 
        /// </summary>
        public override Border3DSide BorderSides
        {
            get
            {
                // Left border is left off by default; it is added only when the control draws no
                // border of its own.
                Border3DSide borderSides = Border3DSide.Top | Border3DSide.Right | Border3DSide.Bottom;

                Control ctrl = this.Control as Control;

                UltraTimelineView ultraTimelineView = ctrl as UltraTimelineView;

                if (ultraTimelineView == null)
                    return borderSides;

                if (ultraTimelineView.BorderStyle == UIElementBorderStyle.None)
                    borderSides |= Border3DSide.Left;

                return borderSides;
            }
            set
            {
                // Border sides are computed from the control's border style and cannot be set.
                throw new NotSupportedException();
            }
        }

        #endregion IResizableUIElement Members
        #region IAdjustableDimensionsUIElement Members

        internal override HeaderAdjustmentSupport AdjustmentSupport
        {
            get
            {
                // Resizing is allowed only when the resolved owner sizing includes the Header
                // flag; any other combination turns off adjustment from the header completely.
                if ((this.TimelineView.OwnerSizingResolved & TimelineViewOwnerSizing.Header) != TimelineViewOwnerSizing.Header)
                    return HeaderAdjustmentSupport.None;

                // Only the bottom edge can be dragged, which matches the bottom strip tested in
                // SupportsUpDownAdjustmentsFromPoint.
                return HeaderAdjustmentSupport.Bottom;
            }
        }

        /// <summary>
        /// Returns true if up down adjustments can be made from the specified point. 
        /// </summary>
        /// <param name="point">Cursor positiojn</param>
        /// <returns>Returns true if up or down adjustments can be made from the specified point</returns>
        public override bool SupportsUpDownAdjustmentsFromPoint(Point point)
        {
            if (this.AdjustmentSupport == HeaderAdjustmentSupport.None)
                return false;

            Rectangle rect = this.Rect;

            // Only a 3-pixel strip along the bottom edge starts a resize; with a 30-pixel header
            // spanning Y 100 to 129, the hot zone is Y 127 to 129.
            rect.Y = rect.Bottom - 3;
            rect.Height = 3;

            bool result = rect.Contains(point);

            // The result is cached as a side effect, so every hit test also records whether the
            // drag started in the bottom border.
            this.initialUpDownAdjustmentPointInBottomBorder = result;

            return result;
        }

        #region OnElementAdjustmentStart

        /// <summary>
        /// Called when an adjustment operation starts
        /// </summary>
        /// <param name="isUpDownAdjustment">Determines the type of operation(true if an up or down adjustment is being made)</param>
        /// <param name="initialUpDownAdjustmentPointInBottomBorder">True if the initial up or down adjustment point was in the bottom border</param>
        /// <param name="isLeftRightAdjustment">Determines the type of operation(true if a left or right adjustment is being made)</param>
        /// <param name="initialLeftRightAdjustmentPointInRightBorder">True if the initial left or right adjustment point was in the right border</param>
        protected override void OnElementAdjustmentStart(
            bool isUpDownAdjustment, 
            bool initialUpDownAdjustmentPointInBottomBorder, 
            bool isLeftRightAdjustment, 
            bool initialLeftRightAdjustmentPointInRightBorder)
        {
            // The resize bar is drawn by inverting, so drawing the same rectangle twice erases it;
            // each phase hands the helper this delegate to draw or erase the bar.
            RectDelegate resizeRectDrawDelegate = delegate(Rectangle rect)
            {
                this.InvertRect(rect);
            };

            // give the app a chance to cancel
            if (!this.TimelineView.OwnerResizingHelper(
                this,
                resizeRectDrawDelegate,
                this.ResizeInfo,
                UIActionNotification.TimelineViewAdjustableElementResizingPhase.Beginning,
                UIAction.TimelineView_ResizeOwner_Begin))
            {
                // app wants to cancel the resizing
                this.EndResize(true);
            }
        }

        #endregion OnElementAdjustmentStart

        #region OnElementAdjusted

        /// <summary>
        /// Called when an adjustment operation completes (caled once when the mouse button goes up)
        /// </summary>
        /// <param name="delta">Delta that should be applied to the adjustable element</param>
        public override void OnElementAdjusted(Point delta)
        {
            // The resize feedback is finished first, before the base runs ApplyAdjustment, so the
            // Ending notification comes after the inverted bar is gone.
            this.EndResize(false);

            base.OnElementAdjusted(delta);
        }

        #endregion OnElementAdjusted

        #region ApplyAdjustment

        /// <summary>
        /// Called by the OnElementAdjusted method
        /// </summary>
        /// <param name="delta">Delta that should be applied to the adjustable element</param>
        public override void ApplyAdjustment(Point delta)
        {
            RectDelegate resizeRectDrawDelegate = delegate(Rectangle rect)
            {
                this.InvertRect(rect);
            };

            // The Ending phase gets only the vertical part of the delta, because owner headers
            // have no horizontal adjustment.
            this.TimelineView.OwnerResizingHelper(
                this,
                resizeRectDrawDelegate,
                this.ResizeInfo,
                UIActionNotification.TimelineViewAdjustableElementResizingPhase.Ending,
                UIAction.TimelineView_ResizeOwner_End,
                delta.Y);
        }

        #endregion ApplyAdjustment

        #endregion IAdjustableDimensionsUIElement Members
        #region IAdjustableDimensionsUIElement2 Members

        #region OnCaptureAborted

        /// <summary>
        /// Called when the mouse capture is aborted.
        /// </summary>
        protected override void OnCaptureAborted()
        {
            // When EndResize(true) cancelled the drag from code, the Cancel notification has
            // already been handled, so it is not raised a second time when capture is lost.
            if (this.IsCancelingResizeProgrammatically == false)
            {
                RectDelegate resizeRectDrawDelegate = delegate(Rectangle rect)
                {
                    this.InvertRect(rect);
                };

                this.TimelineView.OwnerResizingHelper(
                    this,
                    resizeRectDrawDelegate,
                    this.ResizeInfo,
                    UIActionNotification.TimelineViewAdjustableElementResizingPhase.Canceling,
                    UIAction.TimelineView_ResizeOwner_Cancel);
            }

            base.OnCaptureAborted();
        }

        #endregion OnCaptureAborted

        #region OnNewDeltaY

        /// <summary>
        /// Called whenever the current delta position has changed while tracking a vertical resize bar
        /// </summary>
        /// <param name="newDeltaY">The key word here is 'delta'. This is the amount delta of the potential new position.</param>
        protected override void OnNewDeltaY(int newDeltaY)
        {
            RectDelegate resizeRectDrawDelegate = delegate(Rectangle rect)
            {
                this.InvertRect(rect);
            };

            // give the app a chance to cancel
            if (!this.TimelineView.OwnerResizingHelper(
                this,
                resizeRectDrawDelegate,
                this.ResizeInfo,
                UIActionNotification.TimelineViewAdjustableElementResizingPhase.Continuing,
                UIAction.TimelineView_ResizeOwner_Continue, newDeltaY))
            {
                // app wants to cancel the resizing
                this.EndResize(true);
            }
        }

        #endregion OnNewDeltaY
        #region GetAdjustmentRange

        /// <summary>
        /// Returns a structure that provides the min and max range of adjustment allowed, as well as a striped rectangle used for painting during 
        /// the adjustment operation. Note that the min and max values are between 0 and the value passed in as maxSize in the initial call to GetAdjustmentRange
        /// depending on the value of LeftRightAdjustmentStart and UpDownAdjustmentStart.
        /// </summary>
        /// <param name="cursorPos">Mouse cursor position</param>
        /// <param name="range">Structure that will be filled up by this method</param>
        public override void GetAdjustmentRange(Point cursorPos, out UIElementAdjustmentRangeParams range)
        {
            // initialize the structure to not support anything
            range = new UIElementAdjustmentRangeParams();

            range.leftRightAdjustmentBar = Rectangle.Empty;
            range.upDownAdjustmentBar = Rectangle.Empty;

            TimelineViewMetrics metrics = this.TimelineView.Metrics;

            Rectangle rightLimitsRect = Rectangle.Empty;
            int virtualOwnerrWidth = 0;

            // Only the rectangle is used; the virtual width output is ignored here.
            metrics.GetOwnerWidth(out rightLimitsRect, out virtualOwnerrWidth);

            // Owner headers resize only vertically, so both horizontal deltas stay zero.
            range.maxDeltaLeft = 0;
            range.maxDeltaRight = 0;
            // Up and down limits are measured from the cursor, not from the header edge; with
            // limits spanning Y 50 to 400 and the cursor at Y 120, the range is -70 up to +280.
            range.maxDeltaUp = rightLimitsRect.Top - cursorPos.Y;
            range.maxDeltaDown = rightLimitsRect.Bottom - cursorPos.Y;
        }

        #endregion GetAdjustmentRange
        #endregion IAdjustableDimensionsUIElement2 Members
        #region ResizeInfo - Private

        #region SupportsUpDownAdjustmentsFromTopBorder

        /// <summary>
        /// Returns true if up down adjustments are supported from the hot zone surrounding the top border of the element.
        /// </summary>
        protected override bool SupportsUpDownAdjustmentsFromTopBorder
        {
            // don't support changing the bottom border here cause the bottom up/down 
            // bar is flush against our top border
            get { return false; }
        }

        internal _OwnerResizeInfo ResizeInfo
        {
            get
            {
                // Created lazily and then kept for the life of this element, so every phase of one
                // drag shares the same resize state.
                if (this.resizeInfo == null)
                    this.resizeInfo = new _OwnerResizeInfo();
                return this.resizeInfo;
            }
        }

        #endregion SupportsUpDownAdjustmentsFromTopBorder
        #region EndResize
        internal override void EndResize(bool canceled)
        {
            RectDelegate resizeRectDrawDelegate = delegate(Rectangle rect)
            {
                this.InvertRect(rect);
            };

            // Resize state is closed first, with the same inverting delegate, so any drawn bar is
            // erased before the base finishes the resize.
            ResizeInfo.End(resizeRectDrawDelegate);

            base.EndResize(canceled);
        }

        #endregion EndResize
        #endregion ResizeInfo - Private
        #region IToolTipItem Members

        #region ToolTipText
        /// <summary>
        /// Tooltip overriden based on resolved tooltip string
        /// </summary>
        protected override string ToolTipText
        {
            get
            {
                Owner owner = this.Owner;
                // With no owner in the element's context, the base tooltip is used.
                if (owner == null)
                    return base.ToolTipText;
                return owner.ToString();
            }
        }
        #endregion ToolTipText
        #endregion

        #region Base Overrides

        #region RoleID

        internal override int RoleID
        {
            get { return 15; }
        }
        #endregion RoleID

        #region CreateAccessibleObjectInstance

        internal override AccessibleObject CreateAccessibleObjectInstance()
        {
            // Each call creates a new accessible object.
            AccessibleObjectWrapper accessibleObject = new OwnerHeaderAccessibleObject(this);

            if (accessibleObject != null)
                return accessibleObject.AccessibleObject;
            else
                return null;
        }

        #endregion CreateAccessibleObjectInstance
        #endregion Base Overrides
        #region OwnerHeaderAccessibleObject class

        /// <summary>
        /// The OwnerHeaderAccessibleObject class provides the AccessibleObject for a TimelineViewHeaderElementBase.
        /// </summary>
        public class OwnerHeaderAccessibleObject : TimelineViewHeaderElementBase.HeaderAccessibleObjectBase
        {
            /// <summary>
            /// Initializes a new <see cref="OwnerHeaderAccessibleObject"/>
            /// </summary>
            /// <param name="element">The <see cref="OwnerHeaderUIElement"/> for which to create the accessibility object.</param>
            public OwnerHeaderAccessibleObject(OwnerHeaderUIElement element)
                : base(element)
            {
            }

            /// <summary>
            /// Gets a string describing the default action for an element.
            /// </summary>
            public override string DefaultAction
            {
                get
                {
                    return null;
                }
            }

            /// <summary>
            /// Performs the default action associated with an element.
            /// </summary>
            public override void DoDefaultAction()
            {
            }

			/// <summary>
			/// Gets the owner name or sets the element name.
			/// </summary>
			public override string Name
			{
				get
				{
					// Throws if this element has no Owner context; the State getter, by contrast,
					// checks for null.
					return (this.element as OwnerHeaderUIElement).Owner.NameResolved;
				}
				set
				{
					base.Name = value;
				}
			}

            /// <summary>
            /// Navigates to another accessible object.
            /// </summary>
            /// <param name="navdir">One of the <see cref="AccessibleNavigation"/> values.</param>
            /// <returns>An <see cref="AccessibleObject"/> object relative to this <see cref="HeaderAccessibleObjectBase"/>, or null if there is no accessible object in the specified direction.</returns>
            public override AccessibleObject Navigate(AccessibleNavigation navdir)
            {
                UltraTimelineView view = this.element.TimelineView;

                if (view == null)
                    return base.Navigate(navdir);

                return view.AccessibleObjectManager.GetNavigationTarget(this.element, navdir, Section508.NavigationTargetType.Owner);
            }

            /// <summary>
            /// Gets an AccessibleRole representing the Microsoft Active Accessibility role of this object.
            /// </summary>
            public override AccessibleRole Role
            {
                get
                {
                    return AccessibleRole.RowHeader;
                }
            }

            /// <summary>
            /// Gets the state of this <see cref="HeaderAccessibleObjectBase"/>.
            /// </summary>
            public override AccessibleStates State
            {
                get
                {
                    AccessibleStates states = base.State;

                    OwnerHeaderUIElement ownerElement = this.element as OwnerHeaderUIElement;
                    Owner owner = ownerElement != null ? ownerElement.Owner : null;

                    if (owner != null)
                    {
                        // A locked owner is reported to screen readers as read-only.
                        if (owner.Locked)
                            states |= AccessibleStates.ReadOnly;
                    }

                    UltraTimelineView view = this.element.TimelineView;

                    if (view != null)
                    {
                        // Uses OwnerSizing as set, not OwnerSizingResolved, which is what
                        // AdjustmentSupport checks.
                        if ((view.OwnerSizing & TimelineViewOwnerSizing.Header) == TimelineViewOwnerSizing.Header)
                            states |= AccessibleStates.Sizeable;
                    }

                    return states;
                }
            }

            /// <summary>
            /// Gets the value of this <see cref="HeaderAccessibleObjectBase"/> (the owner name).
            /// </summary>
            public override string Value
            {
                get
                {
                    return this.Name;
                }
                set
                {
                    this.Name = value;
                }
            }
        } 
        #endregion OwnerHeaderAccessibleObject class
    }

    /// <summary>
    /// UIElement for the DateNavigationButtonUIElements in a timeline column header.
    /// </summary>
    public class DateNavigationButtonUIElement : ButtonUIElement, IToolTipItem
    {
        #region Constants
        /// <summary>
        /// Represents the dimensions of the <see cref="DateNavigationButtonUIElement"/>.
        /// </summary>
        public static Size ElementSize = new Size(12, 12);

        /// <summary>
        /// Represents the padding around the <see cref="DateNavigationButtonUIElement"/>.
        /// </summary>
        public static Size ElementPadding = new Size(1, 1);

        #endregion //Constants

        #region Private Variables
        
        private AccessibleObject accessibleObject;

        #endregion //Private Variables

        #region Constructor

        /// <summary>
		/// Initializes a new <see cref="DateNavigationButtonUIElement"/>
		/// </summary>
		/// <param name="parent">The parent element</param>
        /// <param name="navigationDirection">The <see cref="DateNavigationDirection"/>.</param>
		public DateNavigationButtonUIElement(UIElement parent, DateNavigationDirection navigationDirection)
			:base(parent)
		{
			this.Initialize(navigationDirection);
		}

        /// <summary>
        /// Performs additional initialization operations on the element.
        /// </summary>
        /// <param name="navigationDirection">The <see cref="DateNavigationDirection"/>.</param>
        public void Initialize(DateNavigationDirection navigationDirection)
        {
            // Direction is kept as the primary context; NavigationDirection casts it back, so it
            // must always hold a DateNavigationDirection.
            this.PrimaryContext = navigationDirection;
            
            this.ToolTipItem = this;

            // The accessible object cannot be shared because only one 
            // element can host an accessible object at any given time.
            this.accessibleObject = null;

            // Enabled stays true unless a target date can be computed and that date falls outside
            // the allowed range.
            this.Enabled = true;

            ITimelineControl itc = this.Control as ITimelineControl;

            if (itc != null)
            {
                ColumnHeaderUIElement headerElement = this.HeaderElement;
                DateTimeInterval interval = headerElement != null ? headerElement.DateTimeInterval : null;

                if (headerElement != null && interval != null)
                {
                    TimelineViewDateNavigationButtonAction action = interval.DateNavigationButtonActionResolved;

                    DateTime startTime = headerElement.StartTime;
                    DateTime endTime = headerElement.EndTime;

                    DateTime? navigationDate = UltraTimelineView.GetNavigationButtonClickDate(itc, interval, startTime, endTime, navigationDirection, action);

                    // The target date is passed as both range start and end, so only that single
                    // date is checked.
                    if (navigationDate != null)
                        this.Enabled = ElementUtilities.EnabledStateFromDateRange(itc.Control, navigationDate.Value, navigationDate.Value, false);
                }
            }
        }

		/// <summary>
		/// Gets or sets a value that determines the border style for the button element.
		/// </summary>
		public override UIElementButtonStyle ButtonStyle
		{
			get
			{
				// Assumes the control implements ITimelineControl; any other host throws here.
				if ((this.Control as ITimelineControl).ViewStyleResolved == ViewStyle.Office2007)
					return UIElementButtonStyle.WindowsXPCommandButton;
				else
					return UIElementButtonStyle.Borderless;
			}
		}

        /// <summary>
        /// Gets whether this navigation button is used for moving forward or backward.
        /// </summary>
        public DateNavigationDirection NavigationDirection
        {
            get { return (DateNavigationDirection)this.PrimaryContext; }
        }

        #endregion Constructor

        #region Methods

        #region Base Class Overrides

        #region InitAppearance

        /// <summary>
        /// Initializes the appearance structure with the resolved appearance
        /// </summary>
        /// <param name="appearance">The appearance to be initialized</param>
        /// <param name="requestedProps">The boolean appearance props that should be resolved</param>
        protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
        {
            RoleState roleState = this.RoleState;

            ITimelineControl itc = this.Control as ITimelineControl;
            DateTimeInterval interval = this.GetContext(typeof(DateTimeInterval)) as DateTimeInterval;

            itc.AppearanceManager.ResolveNavigationButtonAppearance(interval, null, ref appearance, ref requestedProps, roleState, this.Enabled);
        }

        private RoleState RoleState
        {
            get
            {
                RoleState roleState = RoleState.Normal;
                bool isEnabled = this.Enabled;

                // Only show the pressed and hot tracked states if it is enabled
                if (isEnabled && this.IsMouseDownAndOver == true)
                    roleState |= RoleState.Pressed;
                if (isEnabled && this.IsMouseOver == true)
                    roleState |= RoleState.HotTracked;

                return roleState;
            }
        }

        #endregion InitAppearance

        #endregion Base Class Overrides

        #region HeaderElement

        /// <summary>
        /// The <see cref="ColumnHeaderUIElement"/> owning this element.
        /// </summary>
        public ColumnHeaderUIElement HeaderElement
        {
            get { return this.GetAncestor(typeof(ColumnHeaderUIElement)) as ColumnHeaderUIElement; }
        }

        #endregion //HeaderElement

        #region DateTimeInterval

        /// <summary>
        /// The <see cref="DateTimeInterval"/> associated with this element.
        /// </summary>
        public DateTimeInterval DateTimeInterval
        {
            get { return this.GetContext(typeof(DateTimeInterval)) as DateTimeInterval; }
        }

        #endregion //DateTimeInterval

        #region PositionChildElements

        /// <summary>
        /// Creates (or recycles) the child elements associated with this element.
        /// </summary>
        protected override void PositionChildElements()
        {
            UIElementsCollection oldElements = this.ChildElements;

            // need to discard cached child elements so the next call 
            // to the ChildElements property will rebuild the collection
            this.childElementsCollection = null;

            ITimelineControl timelineControl = this.Control as ITimelineControl;

            Rectangle rectInsideBorders = this.RectInsideBorders;

            Timeline.TimelineMetricsBase metrics = timelineControl.Metrics;

            ColumnHeaderUIElement columnHeaderElement = this.GetAncestor(typeof(ColumnHeaderUIElement)) as ColumnHeaderUIElement;

            if (columnHeaderElement == null)
                return;

            DateTimeIntervalDateNavigationButtonVisibility visibility = columnHeaderElement.DateTimeInterval.DateNavigationButtonVisibilityResolved;

            DateNavigationDirection direction = this.NavigationDirection;

            AppearanceData appearanceData = new AppearanceData();
            AppearancePropFlags flags = AppearancePropFlags.Image | AppearancePropFlags.DisableImageStretchMargins;

            this.InitAppearance(ref appearanceData, ref flags);

            Image image = appearanceData.Image as Image;

            if (image != null)
            {
                ImageUIElement imageUIElement = UIElement.ExtractExistingElement(oldElements, typeof(ImageUIElement), true) as ImageUIElement;

                if (imageUIElement == null)
                    imageUIElement = new ImageUIElement(this, image);
                else
                    imageUIElement.Image = image;

                // The image is scaled only when it is larger than the inner area in either
                // dimension; smaller images are centered at their own size.
                imageUIElement.Scaled = image.Width > rectInsideBorders.Width || image.Height > rectInsideBorders.Height;
                imageUIElement.CenterImage = true;
                imageUIElement.ColorMaps = null;
                imageUIElement.Rect = rectInsideBorders;

                this.ChildElements.Add(imageUIElement);
            }
        }

        #endregion PositionChildElements

        #region OnClick

        /// <summary>
        /// Called when the element has been clicked.
        /// </summary>
        protected override void OnClick()
        {
            ColumnHeaderUIElement columnHeaderElement = this.GetAncestor(typeof(ColumnHeaderUIElement)) as ColumnHeaderUIElement;

            if (columnHeaderElement == null)
                return;

            // Don't do anything here if the element is disabled. The base class won't do
            // anything but the click helper will cancel it.
            //
            if (!this.Enabled)
                return;

            DateTimeInterval dateTimeInterval = columnHeaderElement.DateTimeInterval;

            DateTimeIntervalDateNavigationButtonVisibility visibility = dateTimeInterval.DateNavigationButtonVisibilityResolved;
            TimelineViewDateNavigationButtonAction action = dateTimeInterval.DateNavigationButtonActionResolved;
            DateNavigationDirection direction = this.NavigationDirection;

            // The base click runs only when the helper returns false.
            if (!UltraTimelineView.NavigationButtonClickHelper(this.Control as ITimelineControl, dateTimeInterval, columnHeaderElement.StartTime, columnHeaderElement.EndTime, direction, UIAction.TimelineView_NavigateDateNavigation_ButtonClick))
                base.OnClick();
        }

        #endregion //OnClick

        #region OnMouseEnter

        /// <summary>
        /// Invoked when the mouse is over this element.
        /// </summary>
        protected override void OnMouseEnter()
        {
            // Child elements are rebuilt on hover and state changes because the resolved image
            // depends on hot-tracked and pressed states.
            this.DirtyChildElements(false);

            this.Invalidate(false);

            base.OnMouseEnter();
        }

        #endregion //OnMouseEnter

        #region OnMouseLeave

        /// <summary>
        /// Invoked when the mouse that was over this element is no longer over it.
        /// </summary>
        protected override void OnMouseLeave()
        {
            this.DirtyChildElements(false);

            this.Invalidate(false);

            base.OnMouseLeave();
        }
        #endregion //OnMouseLeave

        #region OnButtonStateChange

        /// <summary>
        /// Invoked when <see cref="UIElement.ButtonState"/> has changed.
        /// </summary>
        protected override void OnButtonStateChange()
        {
            this.DirtyChildElements(false);

            this.Invalidate(false);

            base.OnButtonStateChange();
        }
        #endregion //OnButtonStateChange

        #region DrawForeground

        /// <summary>
        /// Draws the foreground of the button.
        /// </summary>
        /// <param name="drawParams">Drawing parameters.</param>
        protected override void DrawForeground(ref UIElementDrawParams drawParams)
        {
            Graphics graphics = drawParams.Graphics;

            Point[] points = this.Points;

            AppearanceData appearance = new AppearanceData();
            AppearancePropFlags flags =
                AppearancePropFlags.Image |
                AppearancePropFlags.ForeColor |
                AppearancePropFlags.ForeColorDisabled |
                AppearancePropFlags.BorderColor;

            this.InitAppearance(ref appearance, ref flags);

            // A theme or appearance image takes priority; the triangle is drawn only when no image
            // resolves.
            if (appearance.Image is Image)
            {
                base.DrawForeground(ref drawParams);
            }
            else
            {
                bool enabled = this.Enabled;

                Color borderColor = appearance.BorderColor;
                Color foreColor = enabled ? appearance.ForeColor : appearance.ForeColorDisabled;

                // The caller's smoothing mode is restored in finally so antialiasing does not
                // carry over to other drawing on the same Graphics.
                SmoothingMode mode = graphics.SmoothingMode;

                try
                {
                    graphics.SmoothingMode = SmoothingMode.AntiAlias;

                    // An empty color skips that pass, so the outline and the fill are each
                    // optional.
                    if (!borderColor.IsEmpty)
                    {
                        using (Pen pen = new Pen(borderColor))
                        {
                            graphics.DrawLine(pen, points[0], points[1]);
                            graphics.DrawLine(pen, points[1], points[2]);
                            graphics.DrawLine(pen, points[2], points[0]);
                        }
                    }

                    if (!foreColor.IsEmpty)
                    {
                        using (Brush brush = new SolidBrush(foreColor))
                        {
                            graphics.FillPolygon(brush, points);
                        }
                    }
                }
                finally
                {
                    graphics.SmoothingMode = mode;
                }
            }
        }

        private Point[] Points
        {
            get
            {
                Rectangle rect = this.RectInsideBorders;

                // There is no uniform way for us to get the padding that the margins should 
                // be inset by from the theme so for such edge cases we have to just draw
                // something that *looks* like the right look.
                //
                rect.Inflate(-3, -2);

                DateNavigationDirection direction = this.NavigationDirection;

                Point[] points = new Point[3];

                switch (direction)
                {
                    case DateNavigationDirection.Backward:
                        // Right and Bottom are exclusive, so 1 is subtracted to keep the points
                        // inside the rectangle; the middle point uses integer halving.
                        points[0] = new Point(rect.Right - 1, rect.Top);
                        points[1] = new Point(rect.Left, rect.Top + rect.Height / 2);
                        points[2] = new Point(rect.Right - 1, rect.Bottom - 1);
                        break;
                    case DateNavigationDirection.Forward:
                        points[0] = new Point(rect.Left, rect.Top);
                        points[1] = new Point(rect.Right - 1, rect.Top + rect.Height / 2);
                        points[2] = new Point(rect.Left, rect.Bottom - 1);
                        break;
                }

                return points;
            }
        }

        #endregion //DrawForeground

        #endregion //Methods

        #region IToolTipItem Members

        #region GetToolTipInfo

        ToolTipInfo IToolTipItem.GetToolTipInfo(Point mousePosition, UIElement element, UIElement previousToolTipElement, ToolTipInfo toolTipInfoDefault)
        {
            ColumnHeaderUIElement columnHeaderElement = this.GetAncestor(typeof(ColumnHeaderUIElement)) as ColumnHeaderUIElement;

            // Disabled buttons show the default tooltip with no target date.
            if (columnHeaderElement != null && this.Enabled)
            {
                ITimelineControl timelineControl = this.Control as ITimelineControl;

                DateTimeInterval interval = columnHeaderElement.DateTimeInterval;

                DateTimeIntervalDateNavigationButtonVisibility visibility = interval.DateNavigationButtonVisibilityResolved;

                TimelineViewDateNavigationButtonAction action = interval.DateNavigationButtonActionResolved;
                DateNavigationDirection direction = this.NavigationDirection;
                // Scroll-by-page looks at the next date across the whole control rather than this
                // header's interval, so the tooltip date follows the same rule as the action.
                DateTime? navDate = action == TimelineViewDateNavigationButtonAction.ScrollByPage ? UltraTimelineView.GetNextDate(timelineControl, direction) : UltraTimelineView.GetNavigationButtonClickDate(timelineControl, interval, columnHeaderElement.StartTime, columnHeaderElement.EndTime, direction, action);

                // The GetNextDate method can return null if no owners are visible
                if (navDate != null)
                {
                    string prefix = SR.GetString("DateTimeIntervalLabelUIElement_ToolTipText_Prefix");
                    string format = interval.GetDateNavigationButtonToolTipFormat(action);

                    // The prefix and date are joined with no separator, so any spacing has to be
                    // in the resource string.
                    string toolTipText = string.Format("{0}{1}", prefix, navDate.Value.ToString(format));

                	UltraTimelineView.ConfigureToolTipInfo(timelineControl.Control, ref toolTipInfoDefault, toolTipText);
				}
            }

            return toolTipInfoDefault;
        }

        #endregion //GetToolTipInfo

        #endregion //IToolTipItem Members

        #region Base Overrides

        #region UIRole

        /// <summary>
		/// Used by the AppStyling framework to retrieve a uirole associated with a control level role (e.g. TimelineViewApplicationStylingRole.TimelineViewRowLabel).
        /// </summary>
        public override UIRole UIRole
        {
            get
            {
                UltraTimelineView timelineView = this.Control as UltraTimelineView;

                if (timelineView != null)
                {
                    UltraTimelineViewRole role = timelineView.ComponentRole as UltraTimelineViewRole;

                    if (role == null)
                        return null;

                    return role.GetRole(TimelineViewApplicationStylingRole.TimelineViewColumnHeaderDateNavigationButton);
                }

                return null;
            }
        }

        #endregion UIRole

		#region AccessibilityInstance

		/// <summary>
		/// Identifies the element that provides the IAccessible services for this <see cref="UIElement"/>.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
		[Browsable(false)]
		public override System.Windows.Forms.AccessibleObject AccessibilityInstance 
		{ 
			get 
			{
				// Created once on first request and then reused until Initialize clears it.
				if (this.accessibleObject == null)
					this.accessibleObject = new DateNavigationButtonAccessibleObject(this).AccessibleObject;

				return this.accessibleObject;
			}
		}

		#endregion //AccessibilityInstance

		#endregion //Base Overrides

        #region DateNavigationButtonAccessibleObject Class

		/// <summary>
		/// Object providing accessibility services for a <see cref="DateNavigationButtonUIElement"/>.
		/// </summary>
		public class DateNavigationButtonAccessibleObject : AccessibleObjectWrapper
		{
			#region Member Variables

			private DateNavigationButtonUIElement element;

			#endregion //Member Variables

			#region Constructor

			/// <summary>
			/// Initializes a new <see cref="DateNavigationButtonAccessibleObject"/>
			/// </summary>
			/// <param name="element">The <see cref="DateNavigationButtonUIElement"/> for which to create the accessibility object.</param>
			public DateNavigationButtonAccessibleObject(DateNavigationButtonUIElement element)
			{
				if (element == null)
					throw new ArgumentNullException("element");
				
				this.element = element;
			}

			#endregion //Constructor

			#region ButtonAccessibleObject Overridden Methods

			#region Bounds

			/// <summary>
			/// Gets the bounds of this element.
			/// </summary>
			public override System.Drawing.Rectangle Bounds
			{
				get
				{
					UltraTimelineView timelineView = this.element.Control as UltraTimelineView;

					// Before the control's handle exists there is no screen position, so empty
					// bounds are returned.
					if (timelineView == null || !timelineView.IsHandleCreated)
						return Rectangle.Empty;

					return timelineView.RectangleToScreen(this.element.ClipRect);
				}
			}

			#endregion //Bounds

			#region DefaultAction

			/// <summary>
			/// Gets a string describing the default action for an element.
			/// </summary>
			public override string DefaultAction
			{
				get
				{
					return SR.GetString("DateNavigationButtonAccessibleObject_DefaultAction");
				}
			}

			#endregion //DefaultAction

			#region DoDefaultAction

			/// <summary>
			/// Performs the default action associated with an element.
			/// </summary>
			public override void DoDefaultAction()
			{
				UltraTimelineView timelineView = this.element.Control as UltraTimelineView;

				if (timelineView != null)
				{
					ColumnHeaderUIElement headerElement = this.element.HeaderElement;
					DateTimeInterval interval = this.element.DateTimeInterval;

					if (headerElement != null && interval != null)
					{
                        // Uses the DoDefaultAction action id, so a screen-reader activation can be
                        // told apart from a mouse click; unlike OnClick, there is no Enabled check
                        // here.
                        timelineView.NavigationButtonClickHelper(interval, headerElement.StartTime, headerElement.EndTime, this.element.NavigationDirection, UIAction.TimelineView_NavigateDateNavigation_DoDefaultAction);
					}
				}
			}

			#endregion //DoDefaultAction

			#region Name

			/// <summary>
			/// Gets the name of this <see cref="DateNavigationButtonUIElement"/>.
			/// </summary>
			/// <returns></returns>
			public override string Name
			{
				get
				{
                    // The resource key contains the direction name, so renaming an enum member
                    // needs a matching resource.
                    return SR.GetString("DateNavigationButtonAccessibleObject_" + this.element.NavigationDirection.ToString() + "_Name");
				}
				set
				{
					base.Name = value;
				}
			}

			#endregion //Name

			#region Description

			/// <summary>
			/// Gets a description of what the row represents.
			/// </summary>
			public override string Description
			{
				get
				{
					UltraTimelineView timelineView = this.element.Control as UltraTimelineView;

					ColumnHeaderUIElement headerElement = this.element.HeaderElement;
					DateTimeInterval interval = this.element.DateTimeInterval;

					if (headerElement != null && interval != null)
					{
						// Throws if the host is not an UltraTimelineView, since timelineView is
						// not checked for null here.
						DateTime? date = timelineView.GetNavigationButtonClickDate(interval, headerElement.StartTime, headerElement.EndTime, 
							this.element.NavigationDirection, interval.DateNavigationButtonActionResolved);

						if (date != null)
							return SR.GetString("DateNavigationButtonAccessibleObject_Description_Prefix", date.Value);
					}

                    return null;
				}
			}

			#endregion //Description

			#region Navigate

			/// <summary>
			/// Navigates to another accessible object.
			/// </summary>
			/// <param name="navdir">One of the <see cref="AccessibleNavigation"/> values.</param>
			/// <returns>An <see cref="AccessibleObject"/> object relative to this <see cref="DateNavigationButtonAccessibleObject"/>, or null if there is no accessible object in the specified direction.</returns>
			public override AccessibleObject Navigate(AccessibleNavigation navdir)
			{
				UltraTimelineView timelineView = this.element.Control as UltraTimelineView;

				if (timelineView ==  null)
					return base.Navigate(navdir);

				return timelineView.AccessibleObjectManager.GetNavigationTarget(this.element, navdir, Section508.NavigationTargetType.Interval);
			}

			#endregion //Navigate

			#region Role

			/// <summary>
			/// Gets an AccessibleRole representing the Microsoft Active Accessibility role of this object.
			/// </summary>
			public override AccessibleRole Role
			{
				get     
				{
                    return AccessibleRole.PushButton;
				}
			}

			#endregion //Role

			#region State

			/// <summary>
			/// Gets the state of this <see cref="DateNavigationButtonUIElement"/>.
			/// </summary>
			public override AccessibleStates State
			{
				get
				{
					AccessibleStates state = base.State;

					// Hot and pressed states are read from the raw button state, so unlike
					// RoleState they are reported even while disabled.
					UIElementButtonState buttonState = ((ButtonUIElementBase)this.element).ButtonState;

					if ((buttonState & UIElementButtonState.MouseOver) == UIElementButtonState.MouseOver)
						state |= AccessibleStates.HotTracked;

					if ((buttonState & UIElementButtonState.MouseDownAndOver) == UIElementButtonState.MouseDownAndOver)
						state |= AccessibleStates.Pressed;

					return state;
				}
			}

			#endregion //State

			#region Value
		
			/// <summary>
			/// Gets or sets the value of an accessible object (the <see cref="Name"/>).
			/// </summary>
			public override string Value
			{
				get
				{
					return this.Name;
				}
				set
				{
					this.Name = value;
				}
			}

			#endregion //Value

			#endregion //DateNavigationButtonAccessibleObject Overridden Methods

			#region GetChild

			/// <summary>
			/// Returns an object that provides the accessibility services for the child with the specified index.
			/// </summary>
			/// <param name="index">The zero-based accessibility-child index.</param>
			/// <returns>An <see cref="AccessibleObject"/> that provides accessibility support for the specified child object, or null if the child object does not support accessibility. See Returns for a complete list of possible return values</returns>
			public override AccessibleObject GetChild(int index)
			{
				return null;
			}

			#endregion //GetChild

			#region GetChildCount

			/// <summary>
			/// Gets the number of children belonging to an accessible object.
			/// </summary>
			/// <returns>The number of children belonging to an accessible object.</returns>
			public override int GetChildCount()
			{
				return 0;
			}

			#endregion //GetChildCount

			#region GetMarshallingControl

			/// <summary>
			/// Returns the marshalling control object.
			/// </summary>
			/// <returns>A <see cref="Control"/>if successful, otherwise null.</returns>
			protected override Control GetMarshallingControl()
			{
				return this.element.Control;
			}

			#endregion //GetMarshallingControl

			#region Parent

			/// <summary>
			/// Gets the parent of an the accessible object.
			/// </summary>
			public override AccessibleObject Parent
			{
				get
				{
					ColumnHeaderUIElement headerElement = this.element.HeaderElement;

					if ( headerElement == null )
						return null;
					else
						return headerElement.AccessibilityInstance;
				}
			}

			#endregion //Parent
		} 
		#endregion //DateNavigationButtonAccessibleObject Class
    }
}
