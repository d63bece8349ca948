using System;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Layout;
using Infragistics.Win.Printing;
using System.Drawing;
using Infragistics.Win.UltraWinSchedule.Timeline;
using System.Diagnostics;
using System.Security.Permissions;
using System.Text;

namespace Infragistics.Win.UltraWinSchedule.TimelineView
{
	#region AppointmentUIElement

	/// <summary>
	/// Element representing a single <see cref="Appointment"/> in an <see cref="UltraTimelineView"/>.
	/// </summary>
	/// <seealso cref="AppointmentUIElement.Appointment"/>
	public class AppointmentUIElement: ActivityUIElementBase, IToolTipItem
	{
		/// <summary>
		/// Pixel amounts trimmed from the left and right of the colour bar when the appointment's
		/// times fall inside its time slot rather than on the slot edges. They are set through
		/// ApplyColorBarOffsets and used only in DrawBackColor, and only when greater than zero.
		/// </summary>
		private int colorBarStartOffset, colorBarEndOffset;

		#region Constructor

		/// <summary>
		/// Initializes a new <see cref="AppointmentUIElement"/>.
		/// </summary>
		/// <param name="parent"></param>
		/// <param name="appointment"></param>
		/// <param name="startTimeVisible"></param>
		/// <param name="endTimeVisible"></param>
		public AppointmentUIElement( 
			ActivityAreaUIElement parent 
			,Appointment		appointment
			,bool				startTimeVisible
			,bool				endTimeVisible
			)
			:base( parent, appointment, startTimeVisible, endTimeVisible )
		{
			// Initialize is virtual and is called from the constructor, so the base constructor's
			// setup has already run before ToolTipItem is assigned here.
			this.Initialize( appointment, startTimeVisible, endTimeVisible );
		}

		/// <summary>
		/// Initializes the <see cref="AppointmentUIElement"/>
		/// </summary>
		/// <param name="activity"></param>
		/// <param name="startTimeVisible"></param>
		/// <param name="endTimeVisible"></param>
		public override void Initialize( ActivityBase activity, bool startTimeVisible, bool endTimeVisible )
		{
			// We are going to use the traditional approach for displaying the tooltip.
			//
			this.ToolTipItem = this;

		    // ToolTipItem is set before the base Initialize runs, so anything the base does during
		    // initialization already sees this element as its own tooltip source.
		    base.Initialize( activity, startTimeVisible, endTimeVisible);
		}
		#endregion //Constructor

		#region Base Class Overrides

		#region Activity

		/// <summary>
		/// Returns the Appointment represented by the element.
		/// </summary>
		public Appointment Appointment
		{
			// This is null when the primary context is not an Appointment. IsSelected and
			// SelectableItem do not check for null, but the other members do.
			get{ return this.PrimaryContext as Appointment; }
		}

		/// <summary>
		/// Returns true if the Appointment is currently selected
		/// </summary>
		public override bool IsSelected
		{
			get{ return this.Appointment.Selected; }
		}

		/// <summary>
		/// (Inherited from SelectableItem)
		/// </summary>
		public override Infragistics.Shared.ISelectableItem SelectableItem
		{
			get{ return this.Appointment; }
		}

        /// <summary>
        /// This combines the appointment's own role state with Editing while its embedded editor is
        /// active. It falls back to Normal when either the appointment or the view is missing.
        /// </summary>
        internal Infragistics.Win.AppStyling.RoleState RoleState
        {
            get
            {
                UltraTimelineView timelineView = this.TimelineView;
                Appointment appointment = this.Appointment;

                if ( appointment == null || timelineView == null )
                    return AppStyling.RoleState.Normal;

                AppStyling.RoleState roleState = appointment.RoleState;

                // The Editing flag is OR'd onto the state, so states such as Selected are kept.
                // For example, Selected combined with Editing stays Selected|Editing.
                if ( timelineView.EmbeddableEditorManager.IsInEditMode( appointment ) )
                    roleState |= AppStyling.RoleState.Editing;

                return roleState;
            }
        }

		/// <summary>
		/// Returns the UIRole associated with this UIElement. Can be null.
		/// </summary>
		public override Infragistics.Win.AppStyling.UIRole UIRole
		{
			get
			{
				Appointment appointment = this.Appointment;
				UltraTimelineView timelineView = this.Control as UltraTimelineView;
				
				if ( null != timelineView && null != appointment )
				{
					UltraTimelineViewRole role = timelineView.ComponentRole as UltraTimelineViewRole;
        
					// Get the appropriate role
					ScheduleControlBaseApplicationStylingRole applicationStylingRole;

					// All-day appointments take the day-appointment styling role and all others
					// take the week-appointment role. The choice does not depend on which view is
					// showing.
					if ( appointment.AllDayEvent )
						applicationStylingRole = ScheduleControlBaseApplicationStylingRole.ScheduleDayAppointment;
					else
						applicationStylingRole = ScheduleControlBaseApplicationStylingRole.ScheduleWeekAppointment;
        
					// The role choice is made before this null check. When the component role is
					// not a timeline role, the result is null, which the summary allows.
					if ( null == role )
						return null;
					else
						return role.GetRole( applicationStylingRole );
				}

				return null;
			}
		}

        #endregion //Activity

        #region Used By AppointmentAreaElements

        /// <summary>
        /// Returns the child element associated with the owning editor control. Will return null if an editor element doesn't exist.
        /// </summary>
        public EmbeddableUIElementBase EmbeddableElement
        {
            get
            {
                UltraTimelineView control = this.TimelineView;
                EmbeddableEditorBase appointmentEditor = control != null
                    ? control.AppointmentEditorResolved
                    : null;

                if (appointmentEditor == null)
                    return null;

                // The editor element is found by its type among all descendants, so only the first
                // descendant of the editor's element type is returned.
                return this.GetDescendant(appointmentEditor.GetEmbeddableElementType()) as EmbeddableUIElementBase;
            }
        }

        #endregion //Used By AppointmentAreaElements

        #region Drawing/Positioning

        #region DrawBackColor

        /// <summary>
		/// Invoked when the background is being drawn
		/// </summary>
		/// <param name="drawParams"></param>
		protected override void DrawBackColor(ref UIElementDrawParams drawParams)
		{
			base.DrawBackColor (ref drawParams);

            // Handling of the colored bar if the view's BarColorIndicatorVisibility is set to ShowOnTop.
            // In that case, we won't fill the whole area with the color of the appointment.
            UltraTimelineView control = this.TimelineView;
            // control is not checked for null anywhere in this method. The element is assumed to
            // be hosted by a timeline view while it draws.
            ViewStyle viewStyle = control.ViewStyleResolved;
            AppointmentDisplaySettings appointmentDisplaySettings = control.AppointmentDisplaySettings;

            if ( appointmentDisplaySettings != null && appointmentDisplaySettings.BarColorIndicatorVisibility == TimelineViewBarColorIndicatorVisibility.ShowOnTop )
            {
                Appointment appointment = this.Appointment;
				// The edit-mode check is made before appointment is tested for null, so
				// IsInEditMode may receive a null appointment.
				bool isInEditMode = control.EmbeddableEditorManager.IsInEditMode(appointment);

                // While the appointment is being edited the bar is not drawn, which leaves the
                // editor's area unpainted by the bar colour.
                if ( appointment != null && !isInEditMode )
                {
                    Color barColor = appointment.GetResolvedBarColor( viewStyle );

                    // A fully transparent bar colour (alpha 0) means no bar, so nothing is filled.
                    if ( barColor.A > 0 )
                    {
                        Rectangle objectRect = this.Rect;
                        Rectangle insideBordersRect = this.RectInsideBorders;
                        int topBorderHeight = insideBordersRect.Top - objectRect.Top;
                        int coloredBarHeight = appointmentDisplaySettings.BarColorIndicatorHeightResolved;

                        // add back the part of the border that is covered when we render the
                        // border below.
                        coloredBarHeight += topBorderHeight;

                        objectRect.Height = coloredBarHeight;

						// Adjust the rect based on the offset between the times and the parent
						// time slot (this occurs when the snapping strategy is not to adjust
						// to the slot)
						if (control.AlignActivityWithPrimaryIntervalResolved)
						{
							if (this.StartTimeVisible && this.colorBarStartOffset > 0)
							{
								// Moving X right and shrinking Width by the same amount keeps the
								// right edge fixed. For example, X=10, W=100 with a start offset
								// of 8 gives X=18, W=92.
								objectRect.X += this.colorBarStartOffset;
								objectRect.Width -= this.colorBarStartOffset;
							}
							if (this.EndTimeVisible && this.colorBarEndOffset > 0)
							{
								// Only the width shrinks here, so the left edge stays put and the
								// right edge pulls in.
								objectRect.Width -= this.colorBarEndOffset;
							}
						}

						using (SolidBrush brush = new SolidBrush(barColor))
                        {													
                            drawParams.Graphics.FillRectangle(brush, objectRect);
                        }
                    }
                }
            }
		}

		#endregion //DrawBackColor

		#region ColorBarOffsets

		/// <summary>
		/// These offsets stay in effect until they are set again. DrawBackColor reads them every
		/// time it paints.
		/// </summary>
		internal void ApplyColorBarOffsets(int start, int end)
		{
			this.colorBarStartOffset = start;
			this.colorBarEndOffset = end;
		}

		internal void GetColorBarOffsets(out int start, out int end)
		{
			start = this.colorBarStartOffset;
			end = this.colorBarEndOffset;
		}

		#endregion //ColorBarOffsets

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
			Appointment appointment = this.Appointment;

			bool isInEditMode = control.EmbeddableEditorManager.IsInEditMode( appointment );
			bool startTimeVisible = this.StartTimeVisible;
			bool endTimeVisible = this.EndTimeVisible;

            // Appearance resolution is limited to the measurement and font properties, because
            // these are all that the positioning helper needs to size the children.
            AppearanceData emptyAppearance = new AppearanceData();
            AppearancePropFlags requestedProps = TimelineMetricsBase.MeasurementProps | AppearancePropFlags.FontData;
            this.InitAppearance(ref emptyAppearance, ref requestedProps);

			AppointmentElementInfo elementInfo = new AppointmentElementInfo(control, 
				appointment, 
				rectInsideBorders, 
				startTimeVisible, endTimeVisible,
				isInEditMode,
				ref emptyAppearance);

			// The same appearance data is passed by ref both into the element info and into the
			// helper, so both work from a single resolution.
			ElementUtilities.AppointmentElementPositioningHelper( control, oldElements, this, startTimeVisible, endTimeVisible, control.AppointmentEditorResolved, 
				control.EmbeddableEditorOwner, elementInfo, ref emptyAppearance);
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
			Appointment appointment = this.Appointment;

            AppStyling.RoleState roleState = this.RoleState;

			// roleState already includes Editing while the editor is active, so edit-mode
			// appearance resolves through this same call.
			control.AppearanceManager.ResolveAppointmentAppearance(
                appointment,
                roleState,
                ref appearance,
				ref requestedProps, 
				// Subject is the correct context.
				//
                AppointmentAppearanceResolutionContext.Subject);
		}

		#endregion //InitAppearance

		#endregion // Drawing/Positioning

		#region Interaction

		#region OnDoubleClick

		/// <summary>
		/// Notification that the object has been doubled clicked on. 
		/// </summary>
		protected override void OnDoubleClick( bool adjustableArea )
		{
			// Double-clicks on a resize border are not reported as activity double-clicks. The
			// base handling still runs in every case.
			if ( !adjustableArea )
			{
				UltraTimelineView timelineView = this.TimelineView;

                // Editors must be hooked into the UI through the UltraTimelineViewBase so events
                // produced by an editor can be correctly routed.
                //
				IEmbeddableEditorOwner owner = timelineView as IEmbeddableEditorOwner;

                Appointment appointment = this.Appointment;
                if (null != owner && null != appointment)
                    owner.OnActivityDoubleClick(this.Appointment);
            }

            base.OnDoubleClick( adjustableArea );
		}

		#endregion //OnDoubleClick		

        #region HitTest

		/// <summary>
		/// Specifies which area of the appointment was hit.
		/// </summary>
		/// <param name="point">The point to test against.</param>
		/// <returns>The <see cref="AppointmentHitTestArea"/> that was hit.</returns>
        public AppointmentHitTestArea HitTest( Point point )
		{
			UIElement dummyElement = null;
			return this.HitTest( point, out dummyElement );
		}

		/// <summary>
		/// elementAtPoint is null when the point is outside, is this element when no recognised
		/// part is found, and otherwise is the nearest indicator or text ancestor of the element
		/// that was hit.
		/// </summary>
		internal AppointmentHitTestArea HitTest( Point point, out UIElement elementAtPoint )
		{
			elementAtPoint = null;
			if ( false == this.Rect.Contains( point ) )
				return AppointmentHitTestArea.None;

			elementAtPoint = this;
			UIElement element = this.ElementFromPoint( point );
			// The hit area comes from the innermost element's context. When no element provides an
			// AppointmentHitTestArea, the result falls back to Appointment.
			AppointmentHitTestArea? hitTestArea = null != element ? element.GetContext( typeof( AppointmentHitTestArea ) ) as AppointmentHitTestArea?:null;

			// We need to get the actual element (not the context) that defined us. E.g. it
			// could be the indicator or the text element. We'll walk the tree looking for
			// something we know represents the part of the appointment.
			//
			while ( null != element)
			{
				element = element.Parent;
				if (	element is AppointmentIndicatorUIElementBase ||
						element is AppointmentTextUIElementBase)
				{
					elementAtPoint = element;
					break;
				}
			}

			return hitTestArea == null ? AppointmentHitTestArea.Appointment : (AppointmentHitTestArea)hitTestArea;
		}

		#endregion //HitTest

		#region IToolTipItem.GetToolTipString
		ToolTipInfo IToolTipItem.GetToolTipInfo( Point mousePosition, UIElement element, UIElement previousToolTipElement, ToolTipInfo toolTipInfoDefault )
		{
			// Get the appointment
			Appointment appointment = this.Appointment;

			// No tooltip is built over the resize borders. In that case the default info is
			// returned unchanged.
			if ( appointment != null && false == this.PointInAdjustableArea( mousePosition ) )
			{
				UltraTimelineView timelineView = this.Control as UltraTimelineView;
                // The view and its display settings are assumed to be present. They are used later
                // without null checks.
                AppointmentDisplaySettings appointmentDisplaySettings = timelineView.AppointmentDisplaySettings;

                string tooltipString = string.Empty;

				string location = appointment.Location;
                bool locationNotEmpty = !string.IsNullOrEmpty(location);

                // mousePosition is in screen coordinates. HitTest expects control client
                // coordinates, so the point is converted first.
                Point p = timelineView.PointToClient( mousePosition );

                // We will only display the normal appointment tooltip if the
                // AppointmentToolTipVisibility is set to Always. Otherwise we'll
                // display more specific information, e.g. if the user was over
                // the reminder/recurrence icons.
                //
                TimelineViewActivityToolTipVisibility visibility = timelineView.AppointmentToolTipVisibilityResolved;
                bool showNormalToolTip = false;

                switch (visibility)
                {
                    case TimelineViewActivityToolTipVisibility.OnlyWhenNeeded:
                    case TimelineViewActivityToolTipVisibility.Always:
                        bool isAlwaysVisible = visibility == TimelineViewActivityToolTipVisibility.Always;

                        // A continuation indicator always produces its own text in both visibility
                        // modes. Reminder and recurrence text appear only when the mode is Always.
                        switch (this.HitTest(p))
                        {
                            case AppointmentHitTestArea.DateTimeContinuationIndicatorFrom:
                                tooltipString = DateTimeContinuationUIElement.ToString(appointment, true);
                                break;
                            case AppointmentHitTestArea.DateTimeContinuationIndicatorTo:
                                tooltipString = DateTimeContinuationUIElement.ToString(appointment, false);
                                break;
                            case AppointmentHitTestArea.Reminder:
                                tooltipString = isAlwaysVisible && appointment.GetHasReminder(true)
                                    ? appointment.Reminder.ToString()
                                    : string.Empty;
                                break;
                            case AppointmentHitTestArea.Recurrence:
                                tooltipString = isAlwaysVisible && null != appointment.RecurringAppointmentRoot && null != appointment.RecurringAppointmentRoot.Recurrence
                                    ? appointment.RecurringAppointmentRoot.Recurrence.Description
                                    : string.Empty;
                                break;
                            case AppointmentHitTestArea.Location:
                                // depending on the visibility of the editors we want to display the location or subject in the tooltip.
                                if (locationNotEmpty)
                                {
                                    if (isAlwaysVisible)
                                    {
                                        AppointmentLocationUIElement locationElement = this.GetDescendant(typeof(AppointmentLocationUIElement)) as AppointmentLocationUIElement;
                                        // If the location text is cut off, the tooltip shows the
                                        // location alone. Otherwise the full tooltip is shown.
                                        if (null != locationElement && false == locationElement.IsTextFullyVisible)
                                            tooltipString = appointment.Location;
                                        else
                                            showNormalToolTip = true;
                                    }
                                }
                                break;
                            default:
                                // In Always mode the full tooltip is shown directly. The checks
                                // below run only to decide whether something is hidden in
                                // OnlyWhenNeeded mode.
                                showNormalToolTip = isAlwaysVisible;

                                // Only display the tooltip when something of the appointment is hidden.
                                //
                                if (false == showNormalToolTip)
                                {
                                    // The time-element checks apply only to appointments that are
                                    // explicitly not all-day. A default or true value skips them.
                                    if (appointment.IsAllDayEvent == DefaultableBoolean.False)
                                    {
                                        if (appointmentDisplaySettings.TimeVisibility == TimelineViewAppointmentTimeVisibility.StartDateTime ||
                                            appointmentDisplaySettings.TimeVisibility == TimelineViewAppointmentTimeVisibility.BothSeparate)
                                        {
                                            if (null == this.GetDescendant(typeof(AppointmentTimeUIElement), AppointmentHitTestArea.Start))
                                            {
                                                showNormalToolTip = true;
                                                // This break leaves the outer switch case, which
                                                // skips the subject, location and time checks that
                                                // follow, because the decision is already made.
                                                break;
                                            }
                                        }

                                        if (appointmentDisplaySettings.TimeVisibility == TimelineViewAppointmentTimeVisibility.EndDateTime ||
                                            appointmentDisplaySettings.TimeVisibility == TimelineViewAppointmentTimeVisibility.BothSeparate)
                                        {
                                            if (null == this.GetDescendant(typeof(AppointmentTimeUIElement), AppointmentHitTestArea.End))
                                            {
                                                showNormalToolTip = true;
                                                break;
                                            }
                                        }

                                        if (appointmentDisplaySettings.TimeVisibility == TimelineViewAppointmentTimeVisibility.BothOnLeft ||
                                            appointmentDisplaySettings.TimeVisibility == TimelineViewAppointmentTimeVisibility.BothOnRight)
                                        {
                                            if (null == this.GetDescendant(typeof(AppointmentTimeUIElement), AppointmentHitTestArea.StartAndEnd))
                                            {
                                                showNormalToolTip = true;
                                                break;
                                            }
                                        }
                                    }

                                    // Deal with any elements which could potentially be hidden.
                                    //
                                    // deal with the text
                                    if (false == showNormalToolTip && appointmentDisplaySettings.DisplaySubjectResolved)
                                    {
                                        EmbeddableEditorBase appointmentEditor = timelineView.AppointmentEditorResolved;
                                        // appointmentEditor is used without a null check, unlike
                                        // in the EmbeddableElement property.
                                        EmbeddableUIElementBase editorElement = GetDescendant(appointmentEditor.GetEmbeddableElementType()) as EmbeddableUIElementBase;

                                        if (null == editorElement || false == editorElement.IsDataFullyVisible)
                                            showNormalToolTip = true;
                                    }

                                    // deal with the location
                                    if (false == showNormalToolTip && locationNotEmpty && appointmentDisplaySettings.DisplayLocationResolved)
                                    {
                                        AppointmentLocationUIElement locationElement = GetDescendant(typeof(AppointmentLocationUIElement)) as AppointmentLocationUIElement;

                                        if (null != locationElement && false == locationElement.IsTextFullyVisible)
                                            showNormalToolTip = true;
                                    }

                                    // deal with the time elements
                                    if (false == showNormalToolTip && false == isAlwaysVisible)
                                    {
                                        // A start or end that is cut off at the view's edge counts
                                        // as hidden information, so the full tooltip is shown.
                                        if (false == StartTimeVisible || false == EndTimeVisible)
                                        {
                                            showNormalToolTip = true;
                                        }
                                        else if (appointmentDisplaySettings.ReminderIndicatorVisibility != TimelineViewReminderIndicatorVisibility.Hidden && appointment.GetHasReminder(true) && null == this.GetDescendant(typeof(AppointmentTimeUIElement), AppointmentHitTestArea.Reminder))
                                        {
                                            // tooltipString is filled here, so the full tooltip
                                            // text below is skipped even though showNormalToolTip
                                            // is set. The tooltip shows only the reminder.
                                            tooltipString = appointment.Reminder.ToString();
                                            showNormalToolTip = true;
                                        }
                                        else if (appointmentDisplaySettings.RecurrenceIndicatorVisibility != TimelineViewRecurrenceIndicatorVisibility.Hidden && null != appointment.RecurringAppointmentRoot && null != appointment.RecurringAppointmentRoot.Recurrence && null == this.GetDescendant(typeof(AppointmentTimeUIElement), AppointmentHitTestArea.Recurrence))
                                        {
                                            tooltipString = appointment.RecurringAppointmentRoot.Recurrence.ToString();
                                            showNormalToolTip = true;
                                        }
                                    }
                                }

                                break;
                        }

                        // The full tooltip is built only if no specific text was produced. An
                        // empty subject still leaves its own line.
                        if (showNormalToolTip && string.IsNullOrEmpty(tooltipString))
                        {
                            // Build the tooltip string
                            StringBuilder sb = new StringBuilder();
                            sb.AppendLine(ActivityUIElementBase.GetFormattedDateTimeRange(appointment));
                            sb.AppendLine(appointment.Subject);
                            if (locationNotEmpty)
                            {
                                // The location goes on a last line in parentheses with no newline
                                // after it. For example, "Room 5" appears as "(Room 5)".
                                sb.Append(string.Format("({0})", location));
                            }

                            tooltipString = sb.ToString();
                        }

                        break;
                    case TimelineViewActivityToolTipVisibility.Never:
                        break;
                }

				// This is called in every non-adjustable case, including Never, with a string that
				// may be empty.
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
			    UltraTimelineView view = this.TimelineView;
			    if ( null == view || false == view.AllowAppointmentResize )
				    return false;

			    Appointment appointment = this.Appointment;

			    // Resizing requires both the view's AllowAppointmentResize and an appointment that
			    // is not locked. Each border is also gated separately by the Supports… properties.
			    return null != appointment && false == appointment.LockedResolved; 
            }
		}

		#endregion //Adjustable

		#region OnElementAdjustmentStart

        /// <summary>
        /// Invoked prior to any lef/right or up/down adjusting occurring on this element.
        /// </summary>
        /// <param name="isUpDownAdjustment">True if the adjusting will be via the top or bottom border.</param>
        /// <param name="initialUpDownAdjustmentPointInBottomBorder">True if the initial cursor point preceeding the adjustment is in the bottom border if <i>isUpDownAdjustment</i> is true. False if the point is in the top border.</param>
        /// <param name="isLeftRightAdjustment">True if the adjusting will be via the left or right border.</param>
        /// <param name="initialLeftRightAdjustmentPointInRightBorder">True if the initial cursor point preceeding the adjustment is in the right border if <i>isLeftRightAdjustment</i> is true. False if the point is in the left border.</param>
		protected override void OnElementAdjustmentStart( bool isUpDownAdjustment, bool initialUpDownAdjustmentPointInBottomBorder, bool isLeftRightAdjustment, bool initialLeftRightAdjustmentPointInRightBorder)
		{
			Appointment appointment = this.Appointment;

			if ( null == appointment )
				return;

			UltraTimelineView control = this.TimelineView;
			AppointmentResizingManager resizingManager = null != control ? control.AppointmentResizingManager : null; 

			// get the intial date according to the border on which we started
			AppointmentResizeType resizeType = initialLeftRightAdjustmentPointInRightBorder ?
				AppointmentResizeType.AdjustEndDateTime :
				AppointmentResizeType.AdjustStartDateTime;

			// The starting date is the date of the edge being dragged. The resize type is chosen
			// from the same flag, so the two always agree.
			DateTime initialDate = initialLeftRightAdjustmentPointInRightBorder ?
				appointment.EndDateTime :
				appointment.StartDateTime;
      
			if ( null != resizingManager )
			{
				if ( resizingManager.StartResize( this, initialDate, resizeType))
				{
					// If the Beginning phase is refused, for example because a handler cancels it,
					// the resize that StartResize opened is ended as cancelled.
					if ( !resizingManager.AppointmentResizingHelper(
						this,
						UIActionNotification.TimelineViewAdjustableElementResizingPhase.Beginning,
						Infragistics.Win.UIActionNotification.UIAction.LeftClickDown,
						initialDate))
					{
						// stop the resizing if canceled
						resizingManager.EndResize( true );
					}
				}
			}
		}

		#endregion //OnElementAdjustmentStart

		#region NewDeltaX

		/// <summary>
		/// Invoked as the cursor is moved to a new location.
		/// </summary>
		/// <param name="delta">Change in cursor position.</param>
		public override void OnElementAdjusted(Point delta)
		{
			base.OnElementAdjusted (delta);
		}

		/// <summary>
		/// Notification that the capture is changing. We use this to cancel
		/// any resizing operation since we need to make sure we will cancel
		/// adjustments when we lose capture.
		/// </summary>
		protected override void OnCaptureAborted()
		{
			UltraTimelineView view = this.TimelineView;
			AppointmentResizingManager manager = null != view ? view.AppointmentResizingManager : null; 
			
			if ( null != manager )
				manager.EndResize( true );

			base.OnCaptureAborted ();
		}

		/// <summary>
		/// Invoked as the cursor is moved to a new location (left or right).
		/// </summary>
		/// <param name="newDeltaX">Change in cursor position in the horizontal direction.</param>
		protected override void OnNewDeltaX(int newDeltaX)
		{
			Appointment appointment = this.Appointment;

			if (null == appointment)
				return;

			UltraTimelineView control = this.TimelineView;

			AppointmentResizingManager manager = control != null
				? control.AppointmentResizingManager
				: null;

			// The border is read from the inherited field, not from the argument of
			// OnElementAdjustmentStart. This relies on the base class having stored it.
			AppointmentResizeType resizeType =
				(this.initialLeftRightAdjustmentPointInRightBorder)
					? AppointmentResizeType.AdjustEndDateTime
					: AppointmentResizeType.AdjustStartDateTime;

			ActivityAreaUIElement activityArea =
				base.GetAncestor(typeof(ActivityAreaUIElement)) as ActivityAreaUIElement;

			if (activityArea == null)
				return;

			// Control.MousePosition is used instead of newDeltaX, so the new date snaps to the
			// time slot nearest the current cursor.
			Point mousePosition = control.PointToClient(Control.MousePosition);
			TimeSlotUIElement timeSlotElement = activityArea.GetNearestTimeSlotElement(mousePosition);

			if (timeSlotElement == null)
				return;

			// A start edge snaps to the slot's start time. An end edge snaps to the slot's end
			// time, passed through ActivityBase.Ceiling.
			DateTime newDate = (resizeType == AppointmentResizeType.AdjustStartDateTime)
				? timeSlotElement.StartTime
				: ActivityBase.Ceiling(timeSlotElement.EndTime);

			TimeSpan minimumAppointmentResizeDuration = control.MinimumAppointmentResizeDurationResolved;

			switch (resizeType)
			{
				case AppointmentResizeType.AdjustStartDateTime:
					// The duration is clamped to at least the minimum resize duration. For
					// example, with end 10:00 and a minimum of 30 minutes, dragging the start to
					// 9:45 gives 9:30.
					if (appointment.EndDateTime.Subtract(newDate) < minimumAppointmentResizeDuration)
						newDate = appointment.EndDateTime.Subtract(minimumAppointmentResizeDuration);

					break;

				case AppointmentResizeType.AdjustEndDateTime:
					// For example, with start 9:00 and a minimum of 30 minutes, dragging the end
					// to 9:15 gives 9:30.
					if (newDate.Subtract(appointment.StartDateTime) < minimumAppointmentResizeDuration)
						newDate = appointment.StartDateTime.Add(minimumAppointmentResizeDuration);

					break;
			}

			if (manager != null)
			{
				// The view scrolls before the Continuing phase is reported, when the drag nears an
				// edge of the view.
				manager.DoDragScrollIfNeeded();
				manager.AppointmentResizingHelper(this, UIActionNotification.TimelineViewAdjustableElementResizingPhase.Continuing, Infragistics.Win.UIActionNotification.UIAction.MouseMove, newDate);
			}
		}

		#endregion //NewDeltaX

		#region ApplyAdjustment

		/// <summary>
		/// Applies the adjustment to this element.
		/// </summary>
		/// <param name="delta">Total change in mouse position.</param>
		public override void ApplyAdjustment(Point delta)
		{
			Appointment appointment = this.Appointment;

			if ( null == appointment )
				return;

			UltraTimelineView control = this.TimelineView;
			AppointmentResizingManager manager = null != control ? control.AppointmentResizingManager : null; 

			// The Ending phase receives the appointment's current edge date, not a date computed
			// from delta. It relies on the Continuing phases having already moved the edge.
			DateTime newDate = this.initialLeftRightAdjustmentPointInRightBorder
				? appointment.EndDateTime
				: appointment.StartDateTime;

			if ( null != manager )
			{
				manager.AppointmentResizingHelper(
					this,
					UIActionNotification.TimelineViewAdjustableElementResizingPhase.Ending,
					Infragistics.Win.UIActionNotification.UIAction.LeftClickUp,
					newDate);
			}
		}

		#endregion //ApplyAdjustment

		#region GetAdjustmentRange

		/// <summary>
		/// Used to obtain the position and range of the adjustment bars relative to the position of the mouse.
		/// </summary>
		/// <param name="cursorPos">Position of the cursor within the element.</param>
		/// <param name="range"><see cref="UIElementAdjustmentRangeParams"/> structure that will be filled by this method.</param>
		/// <remarks>
		/// <p class="body">This method is used to customize the mechanism for adjusting elements via drag/drop by allowing the element to set up the position/size of the indicator "bars" and the max/min values that the element may be adjusted by.</p>
		/// </remarks>
		public override void GetAdjustmentRange(Point cursorPos, out UIElementAdjustmentRangeParams range)
		{
			range = new UIElementAdjustmentRangeParams();

			range.leftRightAdjustmentBar = Rectangle.Empty;
			range.upDownAdjustmentBar    = Rectangle.Empty;

		    ActivityAreaUIElement timeSlotArea = this.GetAncestor( typeof( ActivityAreaUIElement ) ) as ActivityAreaUIElement;

		    if (timeSlotArea != null)
		    {
				// Don't allow resizing outside of the time slot area
                int width = timeSlotArea.Rect.Width;
                // Movement is limited to one full width of the activity area in either direction.
                // For example, an area 600 px wide allows -600 to +600.
                range.maxDeltaLeft = width * -1;
                range.maxDeltaRight = width;
		    }
        }

		#endregion //GetAdjustmentRange

        #region SupportsAdjustmentsFromLeftBorder

		/// <summary>
		/// Returns true if adjustments is supported from the left border.
		/// </summary>
		protected override bool SupportsLeftRightAdjustmentsFromLeftBorder
		{
			get 
			{
				// When the start is cut off by the view, the left border does not resize, because
				// the true start date is not shown on that edge.
				if (!this.StartTimeVisible)
					return false;

				Appointment appointment = this.Appointment;

				return null != appointment && false == appointment.LockedResolved; 
			}
		}

		#endregion //SupportsAdjustmentsFromLeftBorder

		#region SupportsAdjustmentsFromRightBorder

		/// <summary>
		/// Returns true if adjustments is supported from the right border.
		/// </summary>
		protected override bool SupportsLeftRightAdjustmentsFromRightBorder
		{
			get 
			{
				if (!this.EndTimeVisible)
					return false;

				Appointment appointment = this.Appointment;

				return null != appointment && false == appointment.LockedResolved; 
			}
		}
		#endregion

		#endregion //Adjustments
		#endregion //Base Class Overrides

		#region AccessibleObject

		/// <summary>
		/// Returns the accessible object instance that corresponds to this UIElement.
		/// </summary>
		internal override AccessibleObject CreateAccessibleObjectInstance()
		{
			AccessibleObjectWrapper aow = new AppointmentAccessibleObject( this);

			// aow is never null directly after construction, so the test only guards the result.
			return aow != null ? aow.AccessibleObject : null;
		}

		#region AppointmentAccessibleObject

		/// <summary>
		/// Accessible object representing an <see cref="AppointmentUIElement"/>.
		/// </summary>
		public class AppointmentAccessibleObject : ActivityUIElementBase.ActivityAccessibleObjectBase
		{
			/// <summary>
			/// Initializes a new <see cref="AppointmentAccessibleObject"/>.
			/// </summary>
			/// <param name="element">The element represented by the accessible object.</param>
			public AppointmentAccessibleObject(AppointmentUIElement element) : base( element ){}

			private Appointment Appointment
			{
				get
				{
					return element.Activity as Appointment;
				}
			}

			/// <summary>
			/// Returns the description of the default action of the object.
			/// </summary>
			public override string DefaultAction
			{
				get
				{
					return Infragistics.Shared.SR.GetString("AppointmentAccessibleObject_DefaultAction");
				}
			}

			/// <summary>
			/// Displays the appointment dialog for the appointment.
			/// </summary>
			public override void DoDefaultAction()
			{
				UltraTimelineView timelineView = element.Control as UltraTimelineView;
				Appointment appointment = this.Appointment;

				if ( null != timelineView && null != appointment )
					timelineView.CalendarInfo.DisplayAppointmentDialog(appointment);
			}

			/// <summary>
			/// Returns the subject of the appointment.
			/// </summary>
			public override string Name
			{
				get
				{
					if ( null == this.Appointment )
						return null;

					return this.Appointment.Subject;
				}
				set
				{
					base.Name = value;
				}
			}

			/// <summary>
			/// Returns the description of the appointment.
			/// </summary>
			public override string Description
			{
				get
				{
					if ( null == this.Appointment )
						return null;

					return this.Appointment.Description;
				}
			}

			/// <summary>
			/// Returns the value of the object.
			/// </summary>
			public override string Value
			{
				get
				{
					// Value mirrors Name, and setting it goes through Name's setter to the base
					// class, so the subject itself is not changed.
					return this.Name;
				}
				set
				{
					this.Name = value;
				}
			}

			/// <summary>
			/// Returns the child at the specified index.
			/// </summary>
			/// <param name="index">Index of the child.</param>
			public override AccessibleObject GetChild(int index)
			{
				return base.GetChild(index);
			}

			/// <summary>
			/// Returns the number of children.
			/// </summary>
			public override int GetChildCount()
			{
				return base.GetChildCount();
			}

			/// <summary>
			/// Returns the state of the object.
			/// </summary>
			public override AccessibleStates State
			{
				get
				{
					UltraTimelineView timelineView = element.TimelineView;

					if ( null == timelineView )
						return base.State;

					AccessibleStates state = base.State;
					// A locked appointment reports ReadOnly only. Selectable, Sizeable and
					// Moveable are added only when it is not locked.
					Appointment appointment = element.Activity as Appointment;

					if ( null == appointment )
						return base.State;

					if ( appointment.LockedResolved )
						state |= AccessibleStates.ReadOnly;
					else
					{
						state |= AccessibleStates.Selectable;

						if ( timelineView.AllowAppointmentResize )
							state |= AccessibleStates.Sizeable;

						if ( timelineView.AppointmentDragModeResolved != TimelineViewAppointmentDragMode.NotAllowed )
							state |= AccessibleStates.Moveable;
					}

					// Selected is reported whether or not the appointment is locked.
					if ( appointment.Selected )
						state |= AccessibleStates.Selected;

					return state;
				}
			}
		}

		#endregion //AppointmentAccessibleObject	
		#endregion //AccessibleObject

	}
	#endregion //AppointmentUIElement
}
