/*
 * Shows a day's number inside a month view day cell, with a look that depends on the control's
 * resolved view style. PositionChildElements rebuilds the children on each layout: it resolves the
 * appearance, adds an image element if one is set, takes the image's width off the text area, then
 * adds either a CurrentDayNumberSelectionAreaUIElement sized to the measured text or a plain
 * TextUIElement, reusing matching children from the previous layout. InitAppearance chooses
 * between the selected-day header and the plain day header appearance. DrawForeground underlines
 * today's number. Most members read the date from the ancestor DayUIElement, so the element must
 * sit under one.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule.MonthViewSingle
{
	/// <summary>
	/// UIElement for the a day's number.
	/// </summary>
	public class DayNumberUIElement : HotTrackableUIElementBase
	{
		/// <summary>
		/// Border3DSide value with no flags set, returned by BorderSides outside the Office2007
		/// style.
		/// </summary>
		private const Border3DSide NoBorderSides = 0;

		/// <summary>
		/// Text handed to whichever child element the layout creates; set through InitText.
		/// </summary>
		private string text = "";

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="parent"></param>
		public DayNumberUIElement(UIElement parent) : base(parent)
		{
		}

		/// <summary>
		/// True only in the Office2003 or VisualStudio2005 style, for today's selected day, and
		/// then only as far as ShouldDrawSelection allows; layout and InitAppearance both consult
		/// it, so they agree on which case applies.
		/// </summary>
		private bool ShouldAddCurrentDayNumberSelectionAreaElement
		{
			get
			{
				UltraMonthViewSingle monthView = (UltraMonthViewSingle)Control;
				bool useCalendarLook = monthView.CalendarLook;
				ViewStyle viewStyle = monthView.ViewStyleResolved;

				// Used below without a null check, so a DayUIElement ancestor is required.
				DayUIElement dayElement = this.GetAncestor(typeof(DayUIElement)) as DayUIElement;

				if (viewStyle == ViewStyle.Office2003 ||
					viewStyle == ViewStyle.VisualStudio2005)
				{
					// Compares only the date part, so any time of day on today's date matches.
					if (dayElement.Date.Date == DateTime.Today &&
						monthView.IsDateSelected(dayElement.Date))
					{
						return this.ShouldDrawSelection;
					}
				}

				return false;
			}
		}

		/// <summary>
		/// Only assigns the field; the children pick up the new text at the next
		/// PositionChildElements.
		/// </summary>
		internal void InitText(string text)
		{
			this.text = text;
		}

		/// <summary>
		/// Draws the line below the number of the current day.
		/// </summary>
		/// <param name="drawParams"></param>
		protected override void DrawForeground(ref UIElementDrawParams drawParams)
		{
			UltraMonthViewSingle monthView = drawParams.ControlElement.Control as UltraMonthViewSingle;
			bool useCalendarLook = monthView.CalendarLook;
			ViewStyle viewStyle = monthView.ViewStyleResolved;

			// Standard and Office2007 get no underline.
			if (viewStyle == ViewStyle.Standard ||
				viewStyle == ViewStyle.Office2007)
			{
				return;
			}

			DayUIElement dayElement = this.GetAncestor(typeof(DayUIElement)) as DayUIElement;

			if (dayElement.Date.Date != DateTime.Today)
			{
				return;
			}

			Color color;

			// With themes active the control's TodayBorderColor is used; otherwise only BackColor
			// is requested from the selected-day appearance and used as the line color.
			if (monthView.ThemesActive)
			{
				color = monthView.TodayBorderColor;
			}
			else
			{
				AppearancePropFlags flags = AppearancePropFlags.BackColor;
				AppearanceData appearance = new AppearanceData();

				monthView.ResolveSelectedDayAppearance(DateTime.Today, ref appearance, ref flags);

				color = appearance.BackColor;
			}

			Rectangle rect = this.RectInsideBorders;
			Pen pen = Utilities.CreatePen(color);

			// Rectangle.Bottom and Right are exclusive, hence the -1; for a rect at (0,0) sized
			// 20x15 the line runs from (0,14) to (19,14).
			drawParams.Graphics.DrawLine(pen,
				new Point(rect.Left, rect.Bottom - 1),
				new Point(rect.Right - 1, rect.Bottom - 1));

			// The pen is created for this one line and disposed right after it.
			pen.Dispose();
		}

		/// <summary>
		/// Indicates whether the element draws a focus rectangle.
		/// </summary>
		protected override bool DrawsFocusRect
		{
			get 
			{
				if (!this.ShouldDrawSelection)		// so DrawFocusRect gets called only if selected.
					return false;

				UltraMonthViewSingle monthView = (UltraMonthViewSingle)this.Control;
				// Uses the direct parent, not any ancestor; if the parent is not a DayUIElement no
				// focus rectangle is drawn.
				DayUIElement dayElement = this.Parent as DayUIElement;

				if (dayElement != null)
				{
					DateTime date = dayElement.Date;
					return monthView.CalendarInfo.IsDateActive(date);
				}
				return false;
			}
		}

		/// <summary>
		/// Returns the resolved <see cref="UIElementBorderStyle"/>.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// This property returns <see cref="UIElementBorderStyle.Solid"/> for the Office 2007 view style
		/// and <see cref="UIElementBorderStyle.None"/> otherwise.
		/// </para>
		/// </remarks>
		public override UIElementBorderStyle BorderStyle
		{
			get
			{
				UltraMonthViewSingle monthView = this.Control as UltraMonthViewSingle;

				if (monthView.ViewStyleResolved != ViewStyle.Office2007)
					return UIElementBorderStyle.None;

				return UIElementBorderStyle.Solid;
			}
		}

		/// <summary>
		/// Returns the parent day's border sides plus Border3DSide.Top for the Office 2007 view style, no sides otherwise.
		/// </summary>
		public override Border3DSide BorderSides
		{
			get 
			{ 
				UltraMonthViewSingle monthView = this.Control as UltraMonthViewSingle;

				if (monthView.ViewStyleResolved != ViewStyle.Office2007)
					return NoBorderSides;

				// In Office2007 the number takes its day's sides plus Top; a day with Left and
				// Bottom gives Left, Bottom and Top.
				DayUIElement parentDayElement = this.GetAncestor(typeof(DayUIElement)) as DayUIElement;

				return parentDayElement.BorderSides | Border3DSide.Top;
			}
		}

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
			// The old children are kept so AddChildUIElements can reuse a matching text or
			// selection-area element; clearing the field makes ChildElements start empty.
			UIElementsCollection oldElements = this.ChildElements;
			this.childElementsCollection = null;
			this.AddChildUIElements(oldElements);			
		}
		
		private void AddChildUIElements(UIElementsCollection oldElements)
		{
			Rectangle rect = this.RectInsideBorders;
			UltraMonthViewSingle monthView = (UltraMonthViewSingle)this.Control;
			DayUIElement dayElement = this.GetAncestor(typeof(DayUIElement)) as DayUIElement;

			AppearanceData appData = new AppearanceData();
			AppearancePropFlags flags = AppearancePropFlags.Empty;
			flags = (AppearancePropFlags)0x1F0;

			// appData collects this element's own appearance and then the day header's, and here
			// serves only the image and alignment decisions.
			this.InitAppearance(ref appData, ref flags);
			monthView.ResolveDayHeaderAppearance(dayElement.Date, ref appData, ref flags, this.Owner, this.IsHotTracking);				

			ImageUIElement imageElement = null;

			// An image element is added only when the resolved appearance sets a non-null image;
			// AlignImageUIElement then places it within this element.
			if (appData.HasPropertyBeenSet(AppearancePropFlags.Image))
			{
				Image image = (Image)appData.Image;

				if (image != null)
				{
					imageElement = new ImageUIElement(this, image);

					this.ChildElements.Add(imageElement);
					monthView.AlignImageUIElement(imageElement, monthView.ConvertHAlignVAlignToContentAlignment(appData.ImageHAlign, appData.ImageVAlign));
				}
			}
			Rectangle remainingSpace = rect;

			// The image's width is taken off the side it is aligned to; for a rect at X 0 and 40
			// wide with a 16-wide image, Left gives X 16 width 24, Right gives X 0 width 24, and
			// Center keeps the full rect.
			if (imageElement != null)
			{
				int left = rect.Left;
				int top = rect.Top;
				int width = rect.Width;
				int height = rect.Height;

				if (appData.ImageHAlign == HAlign.Left)
				{
					left = left + imageElement.Rect.Width;
					width = width - imageElement.Rect.Width;
				}
				else if (appData.ImageHAlign == HAlign.Right)
					width = width - imageElement.Rect.Width;
					
				remainingSpace = new Rectangle(left, top, width, height);
			}

			// The selection area is sized to the measured text width rather than filling the cell.
			if (this.ShouldAddCurrentDayNumberSelectionAreaElement)
			{
				Size availableTextSize = monthView.MeasureString(this.text, dayElement);
				int width = availableTextSize.Width; 
				Rectangle allowedArea = remainingSpace;
				allowedArea.Width = width;

				// Centering uses the full rect, not remainingSpace; rect X 0 width 40 and text
				// width 10 give X = 0 + 20 - 5 = 15. Right alignment ends at remainingSpace.Right,
				// and left alignment keeps remainingSpace.X.
				if (appData.TextHAlign == HAlign.Center)
					allowedArea.X = rect.X + rect.Width / 2 - width / 2;
				else if (appData.TextHAlign == HAlign.Right)
					allowedArea.X = remainingSpace.Right - width;

				// One pixel shorter, keeping the bottom row, where DrawForeground draws today's
				// line, outside the child.
				allowedArea.Height = allowedArea.Height - 1;

				CurrentDayNumberSelectionAreaUIElement selectionAreaElement;

				// Reuses the element from the previous layout if there was one, otherwise creates
				// it.
				selectionAreaElement = 
					UIElement.ExtractExistingElement(oldElements, typeof(CurrentDayNumberSelectionAreaUIElement), true) 
					as CurrentDayNumberSelectionAreaUIElement;

				if (selectionAreaElement == null)
					selectionAreaElement = new CurrentDayNumberSelectionAreaUIElement(this, this.text);
				else
					selectionAreaElement.Initialize(this.text);

				selectionAreaElement.Rect = allowedArea;

				this.ChildElements.Add(selectionAreaElement);
				
				// In this case no TextUIElement is added; the selection-area element shows the
				// text.
				return;
			}
			
			// Otherwise a single text element fills whatever space the image left.
			TextUIElement textElement = UIElement.ExtractExistingElement(oldElements, typeof(TextUIElement), true) as TextUIElement;

			if (textElement == null)
				textElement = new TextUIElement(this, this.text);
			else
				textElement.Text = this.text;
			
			textElement.Rect = remainingSpace;
			
			this.ChildElements.Add(textElement);
		}

		/// <summary>
		/// Initializes attributes of the appearance. This method is called just before DrawForeground.
		/// </summary>
		/// <param name="appearance">The AppearanceData to be initialized.</param>
		/// <param name="requestedProps">The requested properties.</param>
		protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			DayUIElement dayElement = this.GetAncestor(typeof(DayUIElement)) as DayUIElement;

			UltraMonthViewSingle monthView = (UltraMonthViewSingle)Control;

			bool isHotTracking = this.IsHotTracking;

			// Selection appearance is considered when HideSelection is off, or in Office2007
			// regardless of it.
			if ( ! monthView.HideSelection || monthView.ViewStyleResolved == ViewStyle.Office2007 )
			{
				if (monthView.IsDateSelected(dayElement.Date))
				{
					bool drawSelection = this.ShouldDrawSelection;
					if ( drawSelection )
					{
						//Do not use the SelectionAppearance if case of looks that 
						//highlight the current day, and it is the current day
						//being measured
						if ( this.ShouldAddCurrentDayNumberSelectionAreaElement )
						{
							// These properties come from the plain day header and are then cleared
							// from requestedProps, so the selected-header resolve below cannot set
							// them.
							const AppearancePropFlags propsPot = AppearancePropFlags.BackColor | AppearancePropFlags.BorderColor |
								AppearancePropFlags.FontData | AppearancePropFlags.FontColor | AppearancePropFlags.ForeColor | AppearancePropFlags.ForeColorDisabled |
								AppearancePropFlags.BackColor2 | AppearancePropFlags.BackColorDisabled2 | AppearancePropFlags.BackColorAlpha |
								AppearancePropFlags.BackGradientAlignment;

							AppearancePropFlags localFlags = propsPot;

							// Only the properties the caller actually asked for are resolved here.
							localFlags &= requestedProps;

							monthView.ResolveDayHeaderAppearance( dayElement.Date, ref appearance, ref localFlags, this.Owner, isHotTracking );
							
							//Remove bits that may have been picked up in the resolve.
							requestedProps &= ~propsPot;
						}

						// Remaining requested properties come from the selected-day header, and
						// the plain resolve at the end is skipped.
						monthView.ResolveSelectedDayHeaderAppearance(dayElement.Date, ref appearance, ref requestedProps);

						return;
					}
				}
				
				if ( ! monthView.HideSelection || monthView.ViewStyleResolved == ViewStyle.Office2007 )
					isHotTracking = this.IsHotTracking;
				else
					isHotTracking = false;
			}

			// Unselected days, and days when selection is hidden outside Office2007, get the plain
			// day header appearance.
			monthView.ResolveDayHeaderAppearance(dayElement.Date, ref appearance, ref requestedProps, this.Owner, isHotTracking);
		}

		internal bool ShouldDrawSelection
		{
			get
			{
				return false;
			}
		}

		internal Owner Owner
		{
			get
			{
				// Null when there is no OwnerUIElement ancestor; the value is passed on to the
				// appearance resolve calls.
				OwnerUIElement ownerElement = this.GetAncestor(typeof(OwnerUIElement)) as OwnerUIElement;

				if (ownerElement == null)
					return null;

				return ownerElement.Owner;
			}
		}

		#region UIRole

		/// <summary>
		/// Returns the role of the element.
		/// </summary>
		public override Infragistics.Win.AppStyling.UIRole UIRole
		{
			get
			{
				// The role comes from the schedule control's ScheduleControlRole and is always the
				// day header role.
				UltraScheduleControlBase ulsc = this.Control as UltraScheduleControlBase;
				Infragistics.Win.UltraWinSchedule.UltraScheduleControlRoleBase scheduleRole = ulsc != null ? ulsc.ScheduleControlRole : null;
				DayUIElement parentDayElement = this.GetAncestor(typeof(DayUIElement)) as DayUIElement;
				bool isToday = parentDayElement != null ? parentDayElement.Date == DateTime.Today : false;
				ScheduleControlBaseApplicationStylingRole elementRole =
					ScheduleControlBaseApplicationStylingRole.ScheduleDayHeader;

				return scheduleRole.GetRole(elementRole);
			}
		}

		#endregion //UIRole
	}
}
