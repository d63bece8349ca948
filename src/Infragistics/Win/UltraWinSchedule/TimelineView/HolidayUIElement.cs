using System;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Layout;
using Infragistics.Win.Printing;
using System.Drawing;
using Infragistics.Win.UltraWinSchedule.Timeline;
using System.Text;

namespace Infragistics.Win.UltraWinSchedule.TimelineView
{
	#region HolidayUIElement

	/// <summary>
	/// Element component responsible for the vislualization of a holiday within an <see cref="UltraTimelineView"/>.
	/// </summary>
	public class HolidayUIElement: ActivityUIElementBase, IToolTipItem
	{
		#region Constructor

		/// <summary>
		/// Initializes a new <see cref="HolidayUIElement"/>.
		/// </summary>
		/// <param name="parent"></param>
		/// <param name="holiday"></param>
		/// <param name="startTimeVisible"></param>
		/// <param name="endTimeVisible"></param>
		public HolidayUIElement( 
			ActivityAreaUIElement parent 
			,Holiday			holiday 
			,bool				startTimeVisible
			,bool				endTimeVisible
			)
			:base( parent, holiday, startTimeVisible, endTimeVisible )
		{
			// As with appointments, Initialize is virtual and runs from the constructor after the
			// base constructor has set things up.
			this.Initialize( holiday, startTimeVisible, endTimeVisible );
		}

		/// <summary>
		/// Initializes the <see cref="HolidayUIElement"/>
		/// </summary>
		/// <param name="activity"></param>
		/// <param name="startTimeVisible"></param>
		/// <param name="endTimeVisible"></param>
		public override void Initialize( ActivityBase activity, bool startTimeVisible, bool endTimeVisible )
		{
			// We are going to use the traditional approach for displaying the tooltip.
			//
			this.ToolTipItem = this;

		    base.Initialize( activity, startTimeVisible, endTimeVisible);
		}
		#endregion //Constructor	
    
		#region Base Class Overrides

		#region Activity

		/// <summary>
		/// Returns the Holiday represented by the element.
		/// </summary>
		public Holiday Holiday
		{
			get{ return this.PrimaryContext as Holiday; }
		}

		/// <summary>
		/// Returns true if the Holiday is currently selected
		/// </summary>
		public override bool IsSelected
		{
			// This does not check for null, so the element assumes its primary context is always a
			// Holiday.
			get{ return this.Holiday.Selected; }
		}

		/// <summary>
		/// (Inherited from SelectableItem)
		/// </summary>
		public override Infragistics.Shared.ISelectableItem SelectableItem
		{
			get{ return this.Holiday; }
		}

		#endregion //Activity

		#region Drawing/Positioning

		#region PositionChildElements

		/// <summary>
		/// Lays out the child elements of this element
		/// </summary>
		/// <param name="control">Parent control</param>
		/// <param name="metrics"><see cref="TimelineViewMetrics"/> object containing information about the dimensions and size of the timeline area.</param>
		/// <param name="oldElements">Elements that will be reused - this is read-only</param>
		/// <param name="rectInsideBorders">The inside rectangle that will be used to position child elements.</param>
		internal override void PositionChildElements( UltraTimelineView control, TimelineViewMetrics metrics, UIElementsCollection oldElements, Rectangle rectInsideBorders )
		{
			bool startTimeVisible = this.StartTimeVisible;
			bool endTimeVisible = this.EndTimeVisible;

            AppearanceData emptyAppearance = new AppearanceData();
            AppearancePropFlags requestedProps = TimelineMetricsBase.MeasurementProps | AppearancePropFlags.FontData;
            // Only measurement and font properties are resolved, for sizing the name and date
            // children.
            this.InitAppearance(ref emptyAppearance, ref requestedProps);

            ElementUtilities.HolidayElementPositioningHelper( control, oldElements, this, startTimeVisible, endTimeVisible, ref emptyAppearance );
		}

		#endregion //PositionChildElements

		#region InitAppearance

		/// <summary>
		/// Called to obtain the appearance of the element.
		/// </summary>
        /// <param name="appearance">Appearance object to be initialized.</param>
        /// <param name="requestedProps">Flags specifying the properties that need to be resolved.</param>
        protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			UltraTimelineView control = this.TimelineView;
			Holiday holiday = this.Holiday;

            Infragistics.Win.AppStyling.RoleState state = Infragistics.Win.AppStyling.RoleState.Normal;
            // A holiday's role state is only Normal or Selected. Unlike appointments, it is never
            // Editing.
            if (holiday.Selected)
                state |= Infragistics.Win.AppStyling.RoleState.Selected;

            control.AppearanceManager.ResolveHolidayAppearance(holiday, state, HolidayAppearanceResolutionContext.Holiday, ref appearance, ref requestedProps);
        }

		#endregion //InitAppearance

		#endregion // Drawing/Positioning

		#region Interaction

		#region HitTest

        /// <summary>
        /// Specifies which area of the holiday was hit.
        /// </summary>
        /// <param name="point">The point to test against.</param>
        /// <returns>The <see cref="HolidayHitTestArea"/> that was hit.</returns>
        public HolidayHitTestArea HitTest(Point point)
        {
            UIElement dummyElement = null;
            return this.HitTest(point, out dummyElement);
        }

		internal HolidayHitTestArea HitTest( Point point, out UIElement elementAtPoint )
        {
			elementAtPoint = null;
            if (false == this.Rect.Contains(point))
                return HolidayHitTestArea.None;

			elementAtPoint = this;
			UIElement element = this.ElementFromPoint( point );
			// When no part provides a HolidayHitTestArea, the result falls back to Holiday.
			HolidayHitTestArea? hitTestArea = null != element ? element.GetContext( typeof( HolidayHitTestArea ) ) as HolidayHitTestArea?:null;

			// We need to get the actual element (not the context) that defined us. E.g. it
			// could be the indicator or the text element. We'll walk the tree looking for
			// something we know represents the part of the holiday.
			//
			while ( null != element)
			{
				element = element.Parent;
				// As with appointments, the walk starts at the parent of the hit element. The
				// element that was hit never counts itself.
				if (	element is HolidayDateUIElement ||
						element is HolidayNameUIElement ||
						element is DateTimeContinuationUIElement)
				{
					elementAtPoint = element;
					break;
				}
			}

			return hitTestArea == null ? HolidayHitTestArea.Holiday : (HolidayHitTestArea)hitTestArea;

        }

		#endregion //HitTest	
        		
		#region IToolTipItem.GetToolTipString
		ToolTipInfo IToolTipItem.GetToolTipInfo( Point mousePosition, UIElement element, UIElement previousToolTipElement, ToolTipInfo toolTipInfoDefault )
		{
			// Get the holiday
			Holiday holiday = this.Holiday;

			// The resize-border check is kept here, although Adjustable is always false for
			// holidays.
			if ( holiday != null && false == this.PointInAdjustableArea( mousePosition ) )
			{
				UltraTimelineView timelineView = this.Control as UltraTimelineView;

                string tooltipString = string.Empty;

				Point p = timelineView.PointToClient( mousePosition );

                TimelineViewActivityToolTipVisibility visibility = timelineView.HolidayToolTipVisibilityResolved;
                bool showNormalToolTip = false;

                switch (visibility)
                {
                    case TimelineViewActivityToolTipVisibility.OnlyWhenNeeded:
                    case TimelineViewActivityToolTipVisibility.Always:
                        bool isAlwaysVisible = visibility == TimelineViewActivityToolTipVisibility.Always;

                        switch (this.HitTest(p))
                        {
                            case HolidayHitTestArea.DateTimeContinuationIndicatorFrom:
                                tooltipString = DateTimeContinuationUIElement.ToString(holiday, true);
                                break;
                            case HolidayHitTestArea.DateTimeContinuationIndicatorTo:
                                tooltipString = DateTimeContinuationUIElement.ToString(holiday, false);
                                break;
                            default:
                                showNormalToolTip = isAlwaysVisible;

                                // Deal with any elements which could potentially be hidden.
                                //
                                if (false == showNormalToolTip)
                                {
                                    // deal with the text
                                    HolidayNameUIElement nameElement = GetDescendant(typeof(HolidayNameUIElement)) as HolidayNameUIElement;

                                    // A name that is cut off shows the tooltip in both modes.
                                    // Clipped start or end times count only when the mode is
                                    // OnlyWhenNeeded.
                                    if (null != nameElement && false == nameElement.IsTextFullyVisible)
                                        showNormalToolTip = true;
                                    else if (false == isAlwaysVisible)
                                    {
                                        if (false == StartTimeVisible || false == EndTimeVisible)
                                        {
                                            showNormalToolTip = true;
                                        }
                                    }
                                }

                                break;
                        }

                        if (showNormalToolTip && string.IsNullOrEmpty(tooltipString))
                        {
                            // Build the tooltip string
                            StringBuilder sb = new StringBuilder();
                            sb.AppendLine(ActivityUIElementBase.GetFormattedDateTimeRange(holiday));

                            // The name is the last line and is followed by a newline, unlike the
                            // appointment's location line.
                            sb.AppendLine(holiday.Name);
                            tooltipString = sb.ToString();
                        }

                        break;
                    case TimelineViewActivityToolTipVisibility.Never:
                        break;
                }

				UltraTimelineView.ConfigureToolTipInfo( timelineView, ref toolTipInfoDefault, tooltipString );
			}

			return toolTipInfoDefault;
        }
		#endregion //IToolTipItem.GetToolTipString


        #endregion // Interaction

        #region Adjustments

        #region Adjustable

        /// <summary>
        /// Returns true if this element is adjustable via UI.
        /// </summary>
        /// <remarks>
        /// <p class="body">If this element is adjustable then the following methods and properties must also be correctly implemented: OnElementAdjustmentStart, ApplyAdjustment, GetAdjustmentRange.</p>
        /// </remarks>
		public override bool Adjustable
		{
			get
			{
				// Holidays can never be resized or adjusted through the UI.
				return false;
			}
		}

		#endregion //Adjustable

		#endregion

		#region Role
		
		/// <summary>
		/// Returns the UIRole associated with this UIElement. Can be null.
		/// </summary>
		public override Infragistics.Win.AppStyling.UIRole UIRole
		{
			get
			{
				UltraTimelineView timelineView = this.Control as UltraTimelineView;
				
				if ( null != timelineView )
				{
					UltraTimelineViewRole role = timelineView.ComponentRole as UltraTimelineViewRole;
        
					// Get the appropriate role
					return null != role ? role.GetRole( ScheduleControlBaseApplicationStylingRole.ScheduleHoliday ) : null;
				}

				return null;
			}
		}

		#endregion //Role
        
		#endregion //Base Class Overrides

		#region AccessibleObject
		internal override AccessibleObject CreateAccessibleObjectInstance()
		{
			AccessibleObjectWrapper aow = new HolidayAccessibleObject( this);

			return aow != null ? aow.AccessibleObject : null;
		}

        #region HolidayAccessibleObject

		/// <summary>
		/// Accessible object representing a <see cref="HolidayUIElement"/>.
		/// </summary>
		public class HolidayAccessibleObject : ActivityUIElementBase.ActivityAccessibleObjectBase
		{
			/// <summary>
			/// Initializes a new <see cref="HolidayAccessibleObject"/>.
			/// </summary>
			/// <param name="element">The element represented by the accessible object.</param>
			public HolidayAccessibleObject(HolidayUIElement element) : base( element ){}

			private Holiday Holiday
			{
				get
				{
					return element.Activity as Holiday;
				}
			}

			/// <summary>
			/// Returns the description of the default action of the object.
			/// </summary>
			public override string DefaultAction
			{
				get
				{
					return null;
				}
			}

			/// <summary>
			/// Performs the default action of the object.
			/// </summary>
			public override void DoDefaultAction()
			{
			}

			/// <summary>
			/// Returns the name of the holiday.
			/// </summary>
			public override string Name
			{
				get
				{
					if ( null == this.Holiday )
						return null;

					return this.Holiday.Name;
				}
				set
				{
					base.Name = value;
				}
			}

			/// <summary>
			/// Returns the description of the object.
			/// </summary>
			public override string Description
			{
				get
				{
					return null;
				}
			}

			/// <summary>
			/// Returns the state of the object.
			/// </summary>
			public override AccessibleStates State
			{
				get
				{
					if ( null == element.TimelineView )
						return base.State;

					AccessibleStates state = base.State;

					if ( false == ( element.Activity is Holiday ) )
						return base.State;

					// Holidays always report ReadOnly, matching Adjustable being false.
					state |= AccessibleStates.ReadOnly;

					return state;
				}
			}
		}
        #endregion //HolidayAccessibleObject
        #endregion //AccessibleObject

    }
	#endregion //HolidayUIElement

	#region HolidayNameUIElement

    /// <summary>
	/// <p class="body">Element component responsible for displaying the name of the holiday.</p>
    /// </summary>
	/// <seealso cref="HolidayUIElement"/>
	public class HolidayNameUIElement : ActivityTextUIElementBase
	{
        #region Constructor

		/// <summary>
		/// Initializes a new instance of <see cref="HolidayNameUIElement"/>.
		/// </summary>
		/// <param name="parent">The parent element</param>
		/// <param name="text">The name of the holiday to display</param>
		public HolidayNameUIElement(HolidayUIElement parent, string text)
			:base( parent, text )
        {
        }
        #endregion //Constructor

        #region Base Class Overrides

        #region InitAppearance

        /// <summary>
        /// Called to obtain the appearance of the element.
        /// </summary>
        /// <param name="appearance">Appearance object to be initialized.</param>
        /// <param name="requestedProps">Flags specifying the properties that need to be resolved.</param>
        protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
        {
			UltraTimelineView control = this.Control as UltraTimelineView;
			// The holiday is found through the context chain and used without a null check.
			Holiday holiday = this.GetContext(typeof(Holiday)) as Holiday;

            Infragistics.Win.AppStyling.RoleState state = Infragistics.Win.AppStyling.RoleState.Normal;
            if (holiday.Selected)
                state |= Infragistics.Win.AppStyling.RoleState.Selected;

            control.AppearanceManager.ResolveHolidayAppearance(holiday, state, HolidayAppearanceResolutionContext.Name, ref appearance, ref requestedProps);
        }
        #endregion //InitAppearance
        
		#endregion //Base Class Overrides
    }

	#endregion //HolidayNameUIElement

	#region HolidayDateUIElement

    /// <summary>
	/// <p class="body">Element component responsible for displaying the date of the holiday.</p>
    /// </summary>
	/// <seealso cref="HolidayUIElement"/>
	public class HolidayDateUIElement : ActivityTextUIElementBase
	{
		/// <summary>
		/// Selects the appearance context and hit area: true means the start date and false means
		/// the end date.
		/// </summary>
		private bool start = true;

        #region Constructor

        /// <summary>
		/// Initializes a new instance of <see cref="HolidayDateUIElement"/>.
		/// </summary>
		/// <param name="parent">The parent element.</param>
		/// <param name="text">The date of the holiday to display.</param>
		/// <param name="start">True if this being represented on the start date of the holiday.</param>
		public HolidayDateUIElement(HolidayUIElement parent, string text, bool start)
			: base(parent, text)
        {	
			this.start = start;
        }

		/// <summary>
		/// Associates this element with a new item.
		/// </summary>
		/// <param name="text">The text</param>
		/// <param name="start">True if this being represented on the start date of the holiday.</param>
		public void Initialize(string text, bool start)
		{
			// The base Initialize is called first and the flag is set afterwards, so reusing the
			// element can switch it between start and end.
			this.Initialize(text);
			this.start = start;
		}
        #endregion //Constructor

        #region Base Class Overrides

        #region InitAppearance

        /// <summary>
        /// Called to obtain the appearance of the element.
        /// </summary>
        /// <param name="appearance">Appearance object to be initialized.</param>
        /// <param name="requestedProps">Flags specifying the properties that need to be resolved.</param>
        protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
        {
			UltraTimelineView control = this.Control as UltraTimelineView;
			Holiday holiday = this.GetContext( typeof( Holiday ) ) as Holiday;

            Infragistics.Win.AppStyling.RoleState state = Infragistics.Win.AppStyling.RoleState.Normal;
            if (holiday.Selected)
                state |= Infragistics.Win.AppStyling.RoleState.Selected;

            HolidayAppearanceResolutionContext context = start 
                ? HolidayAppearanceResolutionContext.DateStart
                : HolidayAppearanceResolutionContext.DateEnd;

            control.AppearanceManager.ResolveHolidayAppearance(holiday, state, context, ref appearance, ref requestedProps);
        }
        #endregion //InitAppearance
		

		#region GetContext

		/// <summary>
		/// Returns the object that is associated with this element. 
		/// <seealso cref="UIElement"/>
		/// </summary>
		/// <param name="type">The type of context object being requested.</param>
		/// <param name="checkParentElementContexts">Determines if contexts of a parent element should be used in resolving of the context.</param>
		/// <returns>The context is specified item is associated with the element.</returns>
		public override object GetContext( System.Type type, bool checkParentElementContexts )
        {
            // This answers the hit area itself instead of passing the request to the parent, so
            // HolidayUIElement.HitTest returns DateStart or DateEnd for a point over this element.
            if (type == typeof(HolidayHitTestArea))
                return start ? HolidayHitTestArea.DateStart : HolidayHitTestArea.DateEnd;

            return base.GetContext(type, checkParentElementContexts);
        }
        #endregion //GetContext

        #endregion //Base Class Overrides
    }

	#endregion //HolidayDateUIElement
}
