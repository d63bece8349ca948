using System;
using Infragistics.Win;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule.MonthViewSingle
{
	#region WeekNumberUIElement

	/// <summary>
	/// <b>UI Element</b> - encapsulates the header at the beginning of the week in an <see cref="UltraMonthViewSingle"/>.
	/// </summary>
	/// <remarks>
	/// <para class="body">For more information on working with UI Elements, see <see cref="UIElement"/>.</para>
	/// </remarks>
	public class WeekNumberUIElement : HotTrackableUIElementBase
	{
		#region Private Members
		
		/// <summary>
		/// A value of -1 marks an element whose week data has not been set, as with the parent only
		/// constructor.
		/// </summary>
		private int weekNumber = -1;
		private DateTime firstVisibleDayInWeek;
		/// <summary>
		/// A position of 0 is the first visible week, and VisibleWeeks - 1 is the last.
		/// </summary>
		private int visiblePosition = -1;

		private System.Windows.Forms.AccessibleObject		accessibleObject;

		#endregion //Private Members		

		#region Constructor

		/// <summary>
		/// <b>Constructor</b> - initializes an instance of the class.
		/// </summary>
		/// <param name="parent">The owner element of the <see cref="Owner"/></param>
		public WeekNumberUIElement(UIElement parent) : base(parent)
		{
		}

		/// <summary>
		/// <b>Constructor</b> - initializes an instance of the class.
		/// </summary>
		/// <param name="parent">The owner element of the <see cref="Owner"/></param>
        /// <param name="weekNumber">Week number associated with the element</param>
        /// <param name="firstVisibleDayInWeek">First day in week</param>
        /// <param name="visiblePosition">Visible position</param>
		public WeekNumberUIElement(UIElement parent, int weekNumber, DateTime firstVisibleDayInWeek, int visiblePosition) : base(parent) 
		{
            this.Initialize(weekNumber, firstVisibleDayInWeek, visiblePosition);
		}

		#endregion //Constructor	
    
		#region Initialize

		/// <summary>
		/// Initializes the element with params.
		/// </summary>
		/// <param name="weekNumber">Week number associated with the element</param>	
		/// <param name="firstVisibleDayInWeek">First day in week</param>
		/// <param name="visiblePosition">Visible position</param>
		public void Initialize(int weekNumber, DateTime firstVisibleDayInWeek, int visiblePosition) 
		{
            this.weekNumber = weekNumber;
            this.firstVisibleDayInWeek = firstVisibleDayInWeek;
            this.visiblePosition = visiblePosition;

			// The cast throws if this element is hosted by anything other than an
			// UltraMonthViewSingle.
			UltraMonthViewSingle control = (UltraMonthViewSingle)this.Control;

			UltraCalendarInfo calendarInfo = control.CalendarInfo;
			int year = this.firstVisibleDayInWeek.Year;

			// Only the out year is used, so a week that starts in one year but is numbered in
			// another is looked up under the year it is numbered in.
			calendarInfo.GetWeekNumberForDate(firstVisibleDayInWeek, out year);

			// this is the year and week number into which the first visible day falls
			Week week = control.CalendarInfo.GetWeek(this.weekNumber, year);

			// The week becomes the primary context so that GetContext(typeof(Week)) can find it
			// for accessibility.
			base.PrimaryContext = week;
		}

		#endregion //Initialize	
    
		#region Properties

        #region Public Properties

		#region BorderSides
	
		/// <summary>
		/// Overridden. Returns the border sides for the border of the element.
		/// </summary>
		public override System.Windows.Forms.Border3DSide BorderSides
		{
			get { return this.GetBorderSides(); }
		}

		#endregion //BorderSides

		#region BorderStyle
		/// <summary>
		/// Overridden. Returns the border style for the border of the element.
		/// </summary>
		public override UIElementBorderStyle BorderStyle
		{
			get 
			{
				UltraMonthViewSingle control = (UltraMonthViewSingle)this.Control;
				return control.BorderStyleWeekNumberResolved; 
			}
		}
		#endregion //BorderStyle

		#region WeekNumber

		/// <summary>
		/// Returns the week number associated with the element.
		/// </summary>
		public int WeekNumber
		{
			get { return this.weekNumber; }
		}
		#endregion //WeekNumber	
    
		#region Week

		/// <summary>
		/// Returns the <see cref="Week"/> associated with the element.
		/// </summary>
		public Week Week
		{
			get { return this.PrimaryContext as Week; }
		}

		#endregion //Week

        #endregion // Public Properties

		#region Internal Properties

		#region FirstVisibleDayInWeek
		internal DateTime FirstVisibleDayInWeek
		{
			get { return this.firstVisibleDayInWeek; }
		}
		#endregion //FirstVisibleDayInWeek
		#endregion // Internal Properties

		#region Private Properties
		#region IsFirstVisibleWeekNumber

		private bool IsFirstVisibleWeekNumber
		{
			get { return 0 == this.visiblePosition; }
		}

		#endregion //IsFirstVisibleWeekNumber

		#region IsLastVisibleWeekNumber

		private bool IsLastVisibleWeekNumber
		{
			get 
			{ 
				UltraMonthViewSingle control = this.Control as UltraMonthViewSingle;

				// control is not null checked, so this throws outside an UltraMonthViewSingle.
				return this.visiblePosition == control.VisibleWeeks - 1;
			}
		}
	
		#endregion //IsLastVisibleWeekNumber	

		#endregion // Private Properties

		#region Protected Properties

		#region ClipChildren
		
		/// <summary>
		/// Returns true to clip child elements to the region clipped by this element.
		/// </summary>
		protected override bool ClipChildren
		{
			get { return true; }
		}
		

		#endregion //ClipChildren	
		#endregion //Protected Properties	

		#endregion // Properties

		#region Methods

		#region Private Methods

		#region AddChildUIElements
		private void AddChildUIElements(Infragistics.Win.UIElementsCollection oldElements)
		{
			UltraMonthViewSingle control = this.Control as UltraMonthViewSingle;

			Rectangle adjustedBounds = this.RectInsideBorders;

			// resolve the header appearance
			AppearanceData appearance = new AppearanceData();
			AppearancePropFlags 
				requestedProps =
				AppearancePropFlags.TextHAlign |
				AppearancePropFlags.TextVAlign |
				AppearancePropFlags.BackColor |
				AppearancePropFlags.BackColorAlpha |
				AppearancePropFlags.BackGradientStyle |
				AppearancePropFlags.ForeColor |
				AppearancePropFlags.FontData |
				AppearancePropFlags.Image |
				AppearancePropFlags.ImageHAlign |
				AppearancePropFlags.ImageVAlign |
				AppearancePropFlags.BorderColor;

			// The date part alone is passed here, while InitAppearance passes the full value.
			control.ResolveWeekHeaderAppearance( this.firstVisibleDayInWeek.Date, ref appearance, ref requestedProps, this.Owner, this.IsHotTracking );

            if (appearance.HasPropertyBeenSet(AppearancePropFlags.Image))
			{
				Image image = appearance.Image as Image;

				if (null != image)
				{
					// An existing image element is reused from the previous layout so that it is
					// not recreated on each pass.
					ImageUIElement imageUIElement = UIElement.ExtractExistingElement( oldElements, typeof( ImageUIElement ), true ) as ImageUIElement;

					if ( imageUIElement == null )
						imageUIElement = new ImageUIElement(this, image);

					// A reused image element keeps its old image, because the image is passed only
					// when a new element is created.
					this.ChildElements.Add(imageUIElement);

					// Align the image.
					control.AlignImageUIElement(imageUIElement,
						control.ConvertHAlignVAlignToContentAlignment(
						appearance.ImageHAlign, appearance.ImageVAlign));					
				}
			}

            // 0 means the week number is shown as plain text and 1 means it is drawn as a rotated
            // vertical label.
            int weekNumberStyle = control.WeekHeaderDisplayStyleResolved == WeekHeaderDisplayStyle.WeekNumber ? 0 : 1;

            // The header text depends on the available size, so it is recomputed on every layout.
            string strToRender = control.GetWeekHeaderText(this.Week, adjustedBounds.Size);

			// We need to reuse the same text element because
			// of the way the label frame element works.
			//
			TextUIElement textUIElement = UIElement.ExtractExistingElement( oldElements, typeof( TextUIElement ), true ) as TextUIElement;
			// The text is updated in place so that the same text element is kept across layouts.
			if (textUIElement == null)
				textUIElement = new TextUIElement( this, strToRender );
			else
				textUIElement.Text = strToRender;

            if (weekNumberStyle == 1)    // 1 = Label
            {
                textUIElement.Vertical = textUIElement.Rotated = true;
            }
			else
			{
				// Both flags are reset so that a reused element does not keep the rotation from an
				// earlier label style.
				textUIElement.Vertical = textUIElement.Rotated = false;
			}

            Font font = control.Font;
            Font tempFont = null;

            if (appearance.HasFontData)
            {
                tempFont = appearance.CreateFont(font);

                // Use the new Font if one was created.
                if (null != tempFont)
                    font = tempFont;
            }

            control.AlignTextUIElement(
                textUIElement,
                font,
                control.ConvertHAlignVAlignToContentAlignment(
                appearance.TextHAlign, appearance.TextVAlign)
                );

            this.ChildElements.Add(textUIElement);

            // Only a font created from the appearance data is disposed; the control's font is left
            // alone.
            if (tempFont != null)
                tempFont.Dispose();
		}
		#endregion //AddChildUIElements	
    
		#region GetBorderSides

		private Border3DSide GetBorderSides()
		{
			UltraMonthViewSingle control = (UltraMonthViewSingle)this.Control;

			// The Office2007 style never draws a right border, and no border merging is applied.
			if (control.ViewStyleResolved == ViewStyle.Office2007)
				return Border3DSide.Left | Border3DSide.Top | Border3DSide.Bottom;

			// The cast assumes the parent is a PreWeekAreaUIElement and throws otherwise.
			PreWeekAreaUIElement preWeekArea = (PreWeekAreaUIElement)this.Parent;
			Border3DSide sides = Border3DSide.All;

			// do we need to merge adjacent borders? will not be wrapping or visibility of fill elements is all
			if ( !control.IsAppointmentGroupingInEffect && !preWeekArea.CanMergeAdjacentBorders() )
				return sides;

			// The first visible week drops its top edge and the last drops its bottom edge, so the
			// borders are shared with adjacent elements.
			if (this.visiblePosition == 0)
				sides &= ~Border3DSide.Top;

			// When the control draws its own border, the left edge would double it.
			if (control.BorderStyle != UIElementBorderStyle.None)
				sides &= ~Border3DSide.Left;

			if (this.IsLastVisibleWeekNumber)
				sides &= ~Border3DSide.Bottom;

			return sides;
		}
		#endregion //GetBorderSides	

		#endregion //Private Methods	

		#endregion // Methods

		#region Base Class Overrides

		#region Selection Framework

		#region SelectableItem

		/// <summary>
		/// Returns a reference to the associated <see cref="ISelectableItem"/>.
		/// </summary>
		public override ISelectableItem SelectableItem
		{
			get 
			{
                UltraMonthViewSingle monthViewSingle = (UltraMonthViewSingle)this.Control;

                // get the week for the week number and year
                int year;
                monthViewSingle.CalendarInfo.GetWeekNumberForDate(this.firstVisibleDayInWeek, out year);
                Week week = monthViewSingle.CalendarInfo.GetWeek(this.weekNumber, year);

                // Alternate selection mode selects through the week's alternate item instead of
                // through the week.
                if (monthViewSingle.UseAlternateSelectedDateRanges)
                {
                    return week.AlternateSelectableItem;
                }

                return week; 
			}
		}

		#endregion //SelectableItem	
    
		#endregion // Selection Framework

		#region PositionChildElements

		/// <summary>
		/// Overridden. Dynamically position the child elements collection.
		/// </summary>
		protected override void PositionChildElements()
		{
			// Reuse child elements if possible
			//
			UIElementsCollection childElements = this.childElementsCollection;

			if ( null != this.childElementsCollection )
				this.childElementsCollection.Clear();

			this.AddChildUIElements(childElements);
		}

		#endregion // PositionChildElements

		#region InitAppearance

		/// <summary>
		/// Initializes the appearance for this element.
		/// </summary>
		/// <param name="appearance">The <see cref="AppearanceData"/> used to resolve the appearance.</param>
		/// <param name="requestedProps">The flags for the properties that need to be resolved.</param>
		protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			( this.Control as UltraMonthViewSingle ).ResolveWeekHeaderAppearance( this.firstVisibleDayInWeek, ref appearance, ref requestedProps, this.Owner, this.IsHotTracking );
		}

		#endregion //InitAppearance	

		#region IsAccessibleElement

		/// <summary>
		/// Gets a value indicating that this control elements requires an associated AccessibleObject instance.
		/// </summary>
		/// <remarks>
		/// <p class="body">Setting this property to false is a performance optimization that excludes this element's accessible object from the accessibility hierarchy.</p>
		/// </remarks>
		public override bool IsAccessibleElement
		{
			get { return true; }
		}

		#endregion //IsAccessibleElement	
    
		#region AccessibilityInstance

		/// <summary>
		/// Returns the IAccessible instance for the element.
		/// </summary>
		/// <seealso cref="IsAccessibleElement"/>
		public override AccessibleObject AccessibilityInstance
		{
			get
			{
				if ( this.accessibleObject == null )
				{
					// The header shares the week element's accessible object rather than owning
					// one of its own.
					WeekUIElement weekUIElement = this.GetWeekUIElement();

					// Nothing is cached when no week element is found, so the lookup is tried
					// again on the next request.
					if (weekUIElement == null)
						return null;

					this.accessibleObject = weekUIElement.AccessibilityInstance;
				}

				return this.accessibleObject;
			}
		}

		private WeekUIElement GetWeekUIElement()
		{
			UIElement ownerElement = this.GetAncestor(typeof(OwnerUIElement));

			// Falls back to the control's root element when there is no owner element, as in
			// layouts without grouping.
			if (ownerElement == null)
				ownerElement = this.GetAncestor(typeof(UltraMonthViewSingleUIElement));

			if (ownerElement == null)
				return null;

			Week week = this.GetContext(typeof(Week)) as Week;

			if (week == null)
				return null;

			// The week element is matched by its Week context under the same owner.
			return ownerElement.GetDescendant(typeof(WeekUIElement), week) as WeekUIElement;
		}

		#endregion //AccessibilityInstance	

		#region UIRole

		/// <summary>
		/// Returns the assigned role for this UIElement.
		/// </summary>
		public override Infragistics.Win.AppStyling.UIRole UIRole
		{
			get
			{
				UltraScheduleControlBase control = this.Control as UltraScheduleControlBase;
				UltraScheduleControlRoleBase role = control != null ? control.ScheduleControlRole : null;
				ScheduleControlBaseApplicationStylingRole appRole = ScheduleControlBaseApplicationStylingRole.ScheduleWeekHeader;

				// A host that is not a schedule control leaves role null, and this call then
				// throws.
				return role.GetRole(appRole);
			}
		}

		#endregion //UIRole

		#endregion //Base Class Overrides

		#region Internal Properties

		#region Owner

		internal Owner Owner
		{
			get 
			{
				OwnerUIElement ownerElement = this.GetAncestor(typeof(OwnerUIElement)) as OwnerUIElement;

				// Returns null when the element is not under an owner, and appearance is then
				// resolved without one.
				if (null == ownerElement)
					return null;

				return ownerElement.Owner;
			}
		}

		#endregion Owner

		#endregion // Internal Properties
	}

	#endregion //WeekNumberUIElement	
}
