using System;
using System.Windows.Forms;
using System.Drawing;
using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule.MonthViewSingle
{
	/// <summary>
	/// UIElement for the a DayOfWeek Header that appears above the month view.
	/// </summary>
	public class DayOfWeekHeaderUIElement : UIElement
	{
		#region Private Vars

		/// <summary>
		/// Border3DSide value with no bits set, returned when no border sides should be drawn.
		/// </summary>
		private const Border3DSide NoBorderSides = 0;

		private DayOfWeek       dayOfWeek;
		/// <summary>
		/// Stays -1 when the element is built without a position.
		/// </summary>
		private int				visiblePosition = -1;

		#endregion //Private Vars

		#region Constructors

		/// <summary>
		/// Constructor.
		/// </summary>
		public DayOfWeekHeaderUIElement(UIElement parent) : base(parent)
		{
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		public DayOfWeekHeaderUIElement(UIElement parent, ref DayOfWeek dayOfWeek, int visiblePosition) : base(parent)
		{
			this.dayOfWeek = dayOfWeek;
			this.visiblePosition = visiblePosition;

			// set the Disabled state as appropriate.
			if (!this.dayOfWeek.Enabled)
				this.Enabled = false;
		}

		#endregion //Constructors

		#region Properties

		#region VisiblePosition

		/// <summary>
		/// Returns the visible position of the day of week header.
		/// </summary>
		public int VisiblePosition
		{
			get { return this.visiblePosition; }
		}

		#endregion //VisiblePosition

		#region DayOfWeek

		/// <summary>
		/// Returns the object that contains the days of week.
		/// </summary>
		public DayOfWeek DayOfWeek
		{
			get
			{
				return this.dayOfWeek;
			}
		}

		#endregion //DayOfWeek

		#region BorderSides

		/// <summary>
		/// Gets the borders to draw for this element.
		/// </summary>
		public override Border3DSide BorderSides
		{
			get
			{
				// With no border style, no sides are reported regardless of position.
				if (this.BorderStyle == UIElementBorderStyle.None)
					return NoBorderSides;

				return this.GetBorderSides();
			}
		}

		#endregion // BorderSides

		#region BorderStyle

		/// <summary>
		/// Gets the border style to use for this element.
		/// </summary>
		public override UIElementBorderStyle BorderStyle
		{
			get
			{
				return ((UltraMonthViewSingle)this.Control).BorderStyleDayOfWeekHeaderResolved;
			}
		}

		#endregion // BorderStyle

		#endregion //Properties	
	
		#region Base Class Overrides

		#region OnClick

		/// <summary>
		/// Called when the element is clicked.
		/// </summary>
		protected override void OnClick()
		{
			UltraMonthViewSingle monthView = (UltraMonthViewSingle)Control;
			DayOfWeekHeaderClickedEventArgs args = new DayOfWeekHeaderClickedEventArgs(monthView, this.DayOfWeek);

			monthView.OnDayOfWeekHeaderClicked(args);
		}

		#endregion //OnClick

		#region DrawBorders

		/// <summary>
		/// Draws the borders of the element.
		/// </summary>
		/// <param name="drawParams">An UIElementDrawParams structure that contains parameters for drawing the background color.</param>
		/// <remarks>
		/// <para class="body">
		/// The default DrawBorders method uses the BorderSides to call <see cref="AppearanceData.DrawBorders"/>
		/// to draw a border around the UIElement using the UIElement's element 
		/// <see cref="UIElement.Appearance"/> and the settings in the <see cref="UIElement.BorderStyle"/>.
		/// Override it to provide behavior.
		/// </para>
		/// </remarks>
		protected override void DrawBorders(ref UIElementDrawParams drawParams)
		{
			UltraMonthViewSingle monthView = this.Control as UltraMonthViewSingle;
			// In Office2007 with a solid border, every header after the first draws only a left
			// separator line, from one pixel below the top down to the bottom. The first header
			// and all other styles use the default border drawing.
			if ( this.visiblePosition > 0 && 
				ViewStyle.Office2007 == monthView.ViewStyleResolved &&
				this.BorderStyle == UIElementBorderStyle.Solid )
			{
				Color borderColor = drawParams.AppearanceData.BorderColor;
				Pen pen = drawParams.GetPen(DrawCache.PenType.BorderPen, borderColor);
				Rectangle rect = this.Rect;
				Point p1 = new Point(rect.Left, rect.Top + 1);
				Point p2 = new Point(rect.Left, rect.Bottom);
				drawParams.Graphics.DrawLine(pen, p1, p2);
			}
			else
				base.DrawBorders(ref drawParams);
		}

		#endregion // DrawBorders

		/// <summary>
		/// Indicates whether child UIElements are to be clipped.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// This property returns a true value to indicate that child UIElements should be clipped.
		/// </para>
		/// </remarks>
		protected override bool ClipChildren
		{
			get { return true; }
		}

		/// <summary>
		/// Positions child elements of this element.
		/// </summary>
		protected override void PositionChildElements()
		{
			if (childElementsCollection != null)
				childElementsCollection.Clear();

			UltraMonthViewSingle monthView = (UltraMonthViewSingle)Control;

			AppearanceData appData = new AppearanceData();
			AppearancePropFlags flags = AppearancePropFlags.Empty;
			// Resolves the full appearance once to read the image and its alignment.
			flags = (AppearancePropFlags)0x1FFFFFFFFFL;

			monthView.ResolveDayOfWeekHeaderAppearance(ref this.dayOfWeek, ref appData, ref flags, this.Owner);

			if ( appData.HasPropertyBeenSet( AppearancePropFlags.Image ) )
			{
				ImageUIElement imageElement = null;
				Image image = (Image)appData.Image;

				if ( image != null)
				{
					imageElement = new ImageUIElement(this, image);

					this.ChildElements.Add(imageElement);

					monthView.AlignImageUIElement( imageElement, monthView.ConvertHAlignVAlignToContentAlignment( appData.ImageHAlign, appData.ImageVAlign ) );
				}
			}
			
			// add a text UIElement formatted for the day of week header 
			TextUIElement textElement = new TextUIElement(this, GetDisplayString() );			
			this.ChildElements.Add(textElement);
            
			// set the text element's rect to the RectInsideBorders						
			Rectangle rect = this.RectInsideBorders;
            
			// The area element widens the first header by the pre-week area. The text is moved
			// past that strip only while week headers are visible.
			if (monthView.WeekHeadersVisibleResolved && this.visiblePosition == 0)
			{
				int pwaWidth = monthView.GetPreWeekAreaWidth();
				rect.X = rect.X + pwaWidth;
				rect.Width = rect.Width - pwaWidth;
			}
            			
			textElement.Rect = rect;		
		}

		/// <summary>
		/// Initializes attributes of the appearance. This method is called just before DrawForeground.
		/// </summary>
		/// <param name="appearance">The AppearanceData to be initialized.</param>
		/// <param name="requestedProps">The requested properties.</param>
		protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			((UltraMonthViewSingle)Control).ResolveDayOfWeekHeaderAppearance(ref dayOfWeek, ref appearance, ref requestedProps, this.Owner);
		}

		#endregion //Base Class Overrides

		#region Private Methods

		#region GetDisplayString
		// returns a display string based on the resolved 
		// DayOfWeekHeaderDisplayStyle setting.
		private string GetDisplayString()
		{
			UltraMonthViewSingle monthView = (UltraMonthViewSingle)Control;

			return GetDisplayString(monthView.DayOfWeekHeaderDisplayStyle, true);
		}

		#endregion //GetDisplayString

		#region GetDisplayString (with 2 parameters)
		// returns a display string based on the resolved 
		// DayOfWeekHeaderDisplayStyle setting.
		private string GetDisplayString(DayDisplayStyleEnum dayOfWeekHeaderDisplayStyle,
			bool useShortDescriptionsForCompressedDays)
		{
			UltraMonthViewSingle monthView = (UltraMonthViewSingle)Control;

			// In compressed mode Saturday's header shows a combined Saturday/Sunday label.
			if (monthView.InternalGetWeekendDisplayStyle() == WeekendDisplayStyleEnum.Compressed)
			{
				if (this.dayOfWeek.DayOfTheWeek == DayOfWeekEnum.Saturday)
				{
					return GetCompressedDisplayString(useShortDescriptionsForCompressedDays);
				}
			}

			// if the DayOfWeekHeaderDisplayStyle is set to Auto, return the longest
			// string that's size (when measured using the control's font) can fit in the 
			// header's width.  as long as all the days are the same, they will never "cycle".
			if (dayOfWeekHeaderDisplayStyle == DayDisplayStyleEnum.Auto)
			{
				// get the font 
				AppearanceData appData = new AppearanceData();
				AppearancePropFlags flags = AppearancePropFlags.Empty;
				flags = (AppearancePropFlags)0x3E00008L;
				
				monthView.ResolveDayOfWeekHeaderAppearance(ref this.dayOfWeek, ref appData, ref flags, this.Owner);
			
				// Starts from the control's font and switches to the header's own font when its
				// appearance sets font data.
				Font font = ((Control)monthView).Font;
				Font headerFont = null;

				if (appData.HasFontData)
				{
					// headerFont is created here and must be disposed on every return path below.
					headerFont = appData.CreateFont(font);		
					if (headerFont != null)
						font = headerFont;
				}

				// Uses plain integer division over all visible headers, without the half-week
				// narrowing the area element applies.
				int widthOfWidestDayOfWeekHeader = (this.Parent.RectInsideBorders.Width - monthView.GetPreWeekAreaWidth())/ monthView.GetNumberOfVisibleHeaders();

				// first, check the length of the long format, and return it if less
				// than the width of a header.
				if (this.GetWidthOfWidestDayOfWeek(font, false) < widthOfWidestDayOfWeekHeader)
				{
					if (headerFont != null)
						headerFont.Dispose();
					return this.dayOfWeek.LongDescriptionResolved;
				}
				// then, check the length of a Short format and return if less 
				// the width of the header.
				if (this.GetWidthOfWidestDayOfWeek(font, true) < widthOfWidestDayOfWeekHeader)
				{
					if (headerFont != null)
						headerFont.Dispose();
					return this.dayOfWeek.ShortDescriptionResolved;
				}

				if (headerFont != null)
					headerFont.Dispose();

				// return the first character of the day of week.
				return  this.dayOfWeek.LongDescriptionResolved.Substring(0,1);			
			}

			if (dayOfWeekHeaderDisplayStyle == DayDisplayStyleEnum.Full)
				return this.dayOfWeek.LongDescriptionResolved;
			if (dayOfWeekHeaderDisplayStyle == DayDisplayStyleEnum.Medium)
				return this.dayOfWeek.ShortDescriptionResolved;
			// Short takes the first letter of the short description, whereas Auto's last fallback
			// takes the first letter of the long description.
			if (dayOfWeekHeaderDisplayStyle == DayDisplayStyleEnum.Short)
				return this.dayOfWeek.ShortDescriptionResolved.Substring(0,1);

			// Any other display style gives an empty header.
			return "";
		}
		#endregion GetDisplayString

		#region GetCompressedDisplayString
		// returns a display string based on the resolved 
		// DayOfWeekHeaderDisplayStyle setting.
		private string GetCompressedDisplayString()
		{
			return GetCompressedDisplayString(true);
		}
		#endregion //GetCompressedDisplayString

		#region GetCompressedDisplayString (with bool param)
		private string GetCompressedDisplayString(bool useShortDescriptionsForCompressedDays)
		{
			UltraMonthViewSingle monthView = (UltraMonthViewSingle)Control;
			if (monthView.InternalGetWeekendDisplayStyle() == WeekendDisplayStyleEnum.Compressed)
			{
				if (this.dayOfWeek.DayOfTheWeek == DayOfWeekEnum.Saturday)
				{
					// Builds a label such as "short Saturday name/short Sunday name", or the same
					// with long names when useShortDescriptionsForCompressedDays is false.
					string dayOfTheWeekText = (useShortDescriptionsForCompressedDays ?
													monthView.CalendarInfo.DaysOfWeek[DayOfWeekEnum.Saturday].ShortDescriptionResolved + "/" :
													monthView.CalendarInfo.DaysOfWeek[DayOfWeekEnum.Saturday].LongDescriptionResolved + "/");
					dayOfTheWeekText += (useShortDescriptionsForCompressedDays ?
										monthView.CalendarInfo.DaysOfWeek[DayOfWeekEnum.Sunday].ShortDescriptionResolved :
										monthView.CalendarInfo.DaysOfWeek[DayOfWeekEnum.Sunday].LongDescriptionResolved);
					return dayOfTheWeekText;
				}
			}
			// Empty for every day other than a compressed Saturday.
			return "";
		}
		#endregion //GetCompressedDisplayString

		#region GetWidthOfWidestDayOfWeek

		private int GetWidthOfWidestDayOfWeek(Font font, bool shortDesc)
		{
			UltraMonthViewSingle monthView = (UltraMonthViewSingle)Control;
			// The cached graphics is released before returning.
			Graphics g = monthView.GetCachedGraphics();
			int widthOfWidestDayOfWeekHeader = 0;

			// Checks all seven days but counts only visible ones. The result is the width of the
			// widest name, so every header compares against the same figure.
			for (int i=0; i<7; i++)
			{
				DayOfWeek day = monthView.CalendarInfo.DaysOfWeek[(DayOfWeekEnum)i];
				if (day != null && monthView.IsDayOfWeekVisible(day))
				{
					string text;
					if (shortDesc)
						text = day.ShortDescriptionResolved;
					else
						text = day.LongDescriptionResolved;
					
                    // Use the Control's MeasureString method.
                    // 
                    if ( monthView.MeasureString( text, day ).Width > widthOfWidestDayOfWeekHeader )
						widthOfWidestDayOfWeekHeader = monthView.MeasureString(text, day).Width;
				}
			}
			monthView.ReleaseCachedGraphics(g);
			return widthOfWidestDayOfWeekHeader;
		}		
		#endregion GetWidthOfWidestDayOfWeek

		#region GetBorderSides
		private Border3DSide GetBorderSides()
		{
			UltraMonthViewSingle monthView = (UltraMonthViewSingle)this.Control;
			DayOfWeekHeaderAreaUIElement headerAreaElement = (DayOfWeekHeaderAreaUIElement)this.Parent;
            // Without merging, each header draws its full box.
            Border3DSide borders = Border3DSide.All;

            // If adjacent borders are merged, then return the appropriate sides.
            // 
            if ( !headerAreaElement.CanMergeAdjacentBorders( ) )
                return borders;

            // In the Office 2007 style only the left border is used to separate the headers;
            // the first header has none.
            //
            if ( ViewStyle.Office2007 == monthView.ViewStyleResolved )
                borders = 0 == this.visiblePosition ? NoBorderSides : Border3DSide.Left;
			else
			{
				// When the control draws its own border, the first header drops its left side and
				// all headers drop the top, so these edges are not doubled.
				if ((this.visiblePosition == 0) && (monthView.BorderStyle != UIElementBorderStyle.None))
					borders &= ~Border3DSide.Left;

				// The right side is always dropped, since the next header's left side draws that
				// edge.
				borders &= ~Border3DSide.Right;

				if (monthView.BorderStyle != UIElementBorderStyle.None)
					borders &= ~Border3DSide.Top;
			}

			return borders;
		}

		#endregion // GetBorderSides

		#endregion Private Methods

		#region UIRole

		/// <summary>
		/// Returns the role of the element.
		/// </summary>
		public override Infragistics.Win.AppStyling.UIRole UIRole
		{
			get
			{
				UltraScheduleControlBase ulsc = this.Control as UltraScheduleControlBase;
				Infragistics.Win.UltraWinSchedule.UltraScheduleControlRoleBase scheduleRole = ulsc != null ? ulsc.ScheduleControlRole : null;
				ScheduleControlBaseApplicationStylingRole elementRole =
					ScheduleControlBaseApplicationStylingRole.ScheduleDayOfWeekHeader;

				return scheduleRole.GetRole(elementRole);
			}
		}

		#endregion //UIRole

		internal Owner Owner
		{
			get
			{
				// Null when the element has no OwnerUIElement ancestor.
				OwnerUIElement ownerElement = this.GetAncestor(typeof(OwnerUIElement)) as OwnerUIElement;

				if (ownerElement == null)
					return null;

				return ownerElement.Owner;
			}
		}
	}
}
