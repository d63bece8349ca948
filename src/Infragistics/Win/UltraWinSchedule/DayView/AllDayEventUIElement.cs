/*
 * Lays out and handles one all-day event, either an Appointment or a Holiday, that covers a range
 * of visible-day indices (startDay through endDay) in the day view's all-day area. BorderSides
 * decides which edges get a border, so that an event running past the shown range looks open on
 * that side. The Office2007 layout reads BorderSides to place its date-continuation markers.
 * PositionChildElements rebuilds the children on each layout pass, reusing elements taken from the
 * previous collection, and has a separate path for the Office2007 style. A nested accessible
 * object reports state, moves between sibling all-day elements and replays the double-click as its
 * default action; Initialize clears the cached accessible object so it is rebuilt for the new
 * event.
 */
#region Using directives

using System;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Shared;
using Infragistics.Win;



#endregion // Using directives

namespace Infragistics.Win.UltraWinSchedule.DayView
{
	/// <summary>
	/// The element that represent a single all-day event in an 
	/// <i>AllDayEventAreaUIElement</i> element.
	/// </summary>
	public class AllDayEventUIElement : ResizableAllDayEventUIElement
	{
		/// <summary>
		/// Index into DayView.VisibleDays of the first day this element covers; BorderSides, both
		/// layouts and StartDate index VisibleDays with it directly.
		/// </summary>
		private int startDay;
		/// <summary>
		/// Index into DayView.VisibleDays of the last covered day. It is inclusive: BorderSides,
		/// the clock test and EndDate read VisibleDays[endDay] as the final column.
		/// </summary>
		private int endDay;

		/// <summary>
		/// Built lazily by AccessibilityInstance and cleared by Initialize, so a reused element
		/// describes its current event.
		/// </summary>
		private AllDayEventUIElementAccessibleObject accessibleInstance;

		/// <summary>
		/// Constructor. Initializes a new instance of AllDayEventUIElement.
		/// </summary>
		/// <param name="parent"></param>
		/// <param name="allDayEvent"></param>
		/// <param name="startDay"></param>
		/// <param name="endDay"></param>
		public AllDayEventUIElement(
			UIElement parent,
			object allDayEvent,
			int startDay,
			int endDay
			) : base(parent, allDayEvent)
		{
			this.startDay = startDay;
			this.endDay = endDay;
			// The event is stored only as PrimaryContext; the AllDayEvent property reads and
			// writes this same value.
			this.PrimaryContext = allDayEvent;
		}

		/// <summary>
		/// Indicates whether the children should be clipped to the element extent in the Draw method. 
		/// Default is false.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// <b>NOTE: </b>When this is overridden to true,
		/// only the child elements' region and not any of their descendents' regions will be clipped.
		/// </para>
		/// </remarks>
		protected override bool ClipChildren { get { return true; } }

		/// <summary>
		/// Override of DrawForeground.
		/// </summary>
		/// <param name="drawParams"></param>
		protected override void DrawForeground(
			ref UIElementDrawParams drawParams
			)
		{
		}

		/// <summary>
		/// Gets the <see cref="BorderStyle"/>.
		/// </summary>
		public override UIElementBorderStyle BorderStyle 
		{
			get
			{
				// Always Solid; which edges are actually drawn is decided by BorderSides.
				return UIElementBorderStyle.Solid;
			}
		}

		/// <summary>
		/// Gets the border sides.
		/// </summary>
		public override Border3DSide BorderSides
		{
			get
			{
				// Top and bottom are always drawn for appointments. Left and right are added only
				// when the appointment begins or ends inside the covered span, so a missing side
				// shows that it continues beyond the element.
				Border3DSide borderSides = Border3DSide.Top | Border3DSide.Bottom;

				UltraDayView dayView = this.DayView;

				if (this.IsAppointment)
				{
					Appointment appt = (Appointment)this.AllDayEvent;

					UltraCalendarInfo calendarInfo = dayView.CalendarInfo;
					// When logical days differ from calendar days, the tests use the logical-day
					// extent of the first and last covered days instead of calendar dates.
					if (calendarInfo.IsLogicalDayDifferent)
					{
						DateTime date = dayView.VisibleDays[this.startDay].Date, date1 = date, date2 = date;
						calendarInfo.GetLogicalDayExtent(date, out date1, out date2);
						// The start test is half-open, [date1, date2). The end test below includes
						// date2, so an appointment ending exactly on the logical day's closing
						// boundary still ends on that day.
						if (appt.StartDateTime >= date1 && appt.StartDateTime < date2)
							borderSides |= Border3DSide.Left;

						date = dayView.VisibleDays[this.endDay].Date;
						date1 = date;
						date2 = date;
						calendarInfo.GetLogicalDayExtent(date, out date1, out date2);
						if (appt.EndDateTime >= date1 && appt.EndDateTime <= date2)
							borderSides |= Border3DSide.Right;
					}
					else
					{
						// Calendar-day case. Example: an appointment from Monday 9:00 to Wednesday
						// 00:00, with endDay on Tuesday, gets a right border because its end
						// equals Tuesday plus one day. Only an end at exactly midnight passes that
						// second test.
						if (appt.StartDateTime.Date == dayView.VisibleDays[this.startDay].Date)
							borderSides |= Border3DSide.Left;

						DateTime endDate = dayView.VisibleDays[this.endDay].Date;
						if (appt.EndDateTime.Date == endDate || appt.EndDateTime == endDate.AddDays(1))
							borderSides |= Border3DSide.Right;
					}

					// With owner-within-date grouping, each group shows one date column. A side
					// keeps its border only if the appointment starts or ends on that column's
					// date (an end at the next midnight counts), whatever the logical-day tests
					// above decided.
					if (dayView.GroupingStyle == DayViewGroupingStyle.OwnerWithinDate)
					{
						// If no GroupUIElement ancestor is found, the sides chosen above stay as
						// they are.
						GroupUIElement groupElem = this.GetAncestor(typeof(GroupUIElement)) as GroupUIElement;
						if (groupElem != null)
						{
							DateTime colDate = groupElem.FirstColumnDate;

							if (appt.StartDateTime.Date != colDate)
								borderSides &= ~Border3DSide.Left;

							if (appt.EndDateTime.Date != colDate && appt.EndDateTime != colDate.AddDays(1))
								borderSides &= ~Border3DSide.Right;
						}
					}
				}
				else
				{
					// Holidays start with all four sides. In Office2007 the left side is removed
					// when the holiday starts before the first covered day, and the right side
					// when it ends after the last, marking that it continues outside the element.
					borderSides = Border3DSide.All;

					if (dayView.ViewStyleResolved == Infragistics.Win.UltraWinSchedule.ViewStyle.Office2007)
					{
						Holiday holiday = this.AllDayEvent as Holiday;
						DateTime firstDisplayedDay = dayView.VisibleDays[this.startDay].Date;
						DateTime lastDisplayedDay = dayView.VisibleDays[this.endDay].Date;

						if (holiday.StartDate < firstDisplayedDay)
							borderSides &= ~Border3DSide.Left;

						if (holiday.EndDate > lastDisplayedDay)
							borderSides &= ~Border3DSide.Right;
					}
				}

				return borderSides;
			}
		}

		/// <summary>
		/// Obtains a context object of the specified type. Appointments all have an associated
		/// Owner instance.
		/// </summary>
		/// <param name="type"></param>
		/// <param name="checkParentElementContexts"></param>
		/// <returns></returns>
		public override object GetContext(
			Type type, 
			bool checkParentElementContexts
			)
		{
			// Requests for Owner, or for any type Owner is assignable from, are answered with the
			// appointment's owner; the Owner property resolves through here. Holidays and other
			// types fall through to the base lookup.
			if (typeof(Owner).IsAssignableFrom(type))
			{
				object allDayEvent = this.AllDayEvent;
				if (allDayEvent is Appointment)
					return ((Appointment)allDayEvent).Owner;
			}
			return base.GetContext(type, checkParentElementContexts);
		}

		/// <summary>
		/// Initializes the appearance to be used when drawing.
		/// </summary>
		/// <param name="appearance">AppearanceData structure to be initialized</param>
		/// <param name="requestedProps">AppearancePropFlags of the requested properties</param>
		protected override void InitAppearance(
			ref AppearanceData appearance,
			ref AppearancePropFlags requestedProps
			)
		{
			// Appearance is resolved by the day view for this specific event, so appointment and
			// holiday appearances come from the control's settings.
			this.DayView.ResolveAllDayEventAppearance(this.AllDayEvent, ref appearance,ref requestedProps);
		}

		#region DoDoubleClcik
		/// <summary>
		/// Lets the accessible object's DoDefaultAction run the same path as a mouse double-click,
		/// with false for the adjustable area.
		/// </summary>
		internal void DoDoubleClick()
		{
			this.OnDoubleClick(false);
		}
		#endregion // DoDoubleClick

		#region OnDoubleClick
		/// <summary>
		/// Called when the element is double clicked.
		/// </summary>
		protected override void OnDoubleClick(bool adjustableArea)
		{
			// The base handler runs first. The dialog is considered only for appointments and only
			// when the day view's AutoAppointmentDialog is on.
			base.OnDoubleClick(adjustableArea);

			UltraDayView dayView = this.DayView;

			if (this.IsAppointment &&
				dayView.AutoAppointmentDialog)
			{
				InPlaceApptEditManager manager = dayView.InPlaceApptEditManager;
				// Any in-place edit is ended before the dialog opens. If an edit is still in
				// progress afterwards, the method returns and the dialog does not open over it.
				manager.EndCurrentEdit(false, true);

				if (manager.EditInProgress)
					return;

				dayView.CalendarInfo.DisplayAppointmentDialog((Appointment)this.AllDayEvent);
			}
		}
		#endregion //OnDoubleClick

		#region OnMouseDown
		/// <summary>
		/// Called when the mouse is clicked while outside of a
		/// floating appointment's move area.
		/// </summary>
		/// <param name="e">Provides event data</param>
		/// <param name="adjustableArea">True if the mouse was clicked in one of the activity's two
		/// adjustable areas (the top and bottom)</param>
		/// <param name="captureMouseForElement">Reference to the caller's variable that must be set
		/// to the element that should capture the mouse. If set to a non-null value and the control
		/// doesn't already have a captured element, the value will be set as the captured element.</param>
		/// <returns>True if handled</returns>
		protected override bool OnMouseDown(
			MouseEventArgs e,
			bool adjustableArea,
			ref UIElement captureMouseForElement
			)
		{
			// LastSelectedActivityToReceiveMouseDown is set to this event only when it was already
			// selected at mouse-down, and it is cleared otherwise. This happens before the base
			// handler runs.
			Appointment appt = this.Appointment;
			Holiday holiday = appt == null ? this.AllDayEvent as Holiday : null;
			if (appt != null && appt.Selected ||
				holiday != null && holiday.Selected)
				this.DayView.LastSelectedActivityToReceiveMouseDown = this.AllDayEvent;
			else
				this.DayView.LastSelectedActivityToReceiveMouseDown = null;

			return base.OnMouseDown(e, adjustableArea, ref captureMouseForElement);
		}
		#endregion // OnMouseDown

		#region Adjustable
		/// <summary>
		/// Indicates whether the element can be dragged to be either adjusted or moved.
		/// Typically, this property will return false for read-only activities.
		/// </summary>
		public override bool Adjustable 
		{
			get
			{
				Appointment appt = this.Appointment;

				// Only unlocked appointments can be dragged; holidays have no Appointment, so they
				// are never adjustable.
				return appt != null && !appt.LockedResolved;
			}
		}
		#endregion // Adjustable

		#region PositionChildElements

		/// <summary>
		/// Positions child elements.
		/// </summary>
		/// <remarks>
		/// <para class="note"><b>Note</b>: This method should only be called when our 
		/// <see cref="UIElement.childElementsCollection">child element collection</see>
		/// is dirty.</para>
		/// </remarks>
		protected override void PositionChildElements()
		{
			// Children are rebuilt from scratch. The previous collection is kept in oldElements so
			// that matching elements can be pulled out and reused, and the field is cleared before
			// any child is added.
			UIElementsCollection oldElements = this.ChildElements;

			this.childElementsCollection = null;

			UltraDayView dayView = this.DayView;

			// Office2007 uses its own layout; the rest of this method is the classic layout.
			if (dayView.ViewStyleResolved == Infragistics.Win.UltraWinSchedule.ViewStyle.Office2007)
			{
				this.PositionChildElementsOffice2007(oldElements);
				return;
			}

			// do some measuring for the image
			Rectangle rect, clockRect, subjectRect, imageRect, flagRect;
			// The full appearance is resolved here to learn the image and its alignments and the
			// text alignment.
			AppearanceData appearance = new AppearanceData();
			AppearancePropFlags requestedProps = AppearancePropFlags.AllRenderFlags;
			this.InitAppearance( ref appearance, ref requestedProps);
			
			// An image counts as present only when appearance.Image holds an actual Image; any
			// other object stored there is treated as missing.
			bool isImageMissing = appearance.Image == null || !( appearance.Image is Image );
			
			Image image = appearance.Image as Image;
			// dim is the square size used for clocks, image heights and flag slots: the inner
			// height minus 1, capped at the image height when there is an image. Example: inner
			// height 17 with a 12-pixel-high image gives 12, and with no image gives 16.
			int dim = this.RectInsideBorders.Height - 1;

			if ( isImageMissing == false )
				dim = Math.Min( dim, image.Height );

			string subjectText;
			Appointment appt = null;
			bool hasFlag = false, hasReminder = false, hasRecurrence = false, hasClockBefore = false, hasClockAfter = false;
			EmbeddableUIElementBase embeddableEditorElem = null;
			// Declare the variable to cache whether the appointment is in edit mode
			bool isInEditMode = false;

			IEmbeddableEditorOwner embeddableEditorOwner = dayView;
			Rectangle rectInsideBorders = this.RectInsideBorders;

			if ( this.IsAppointment )
			{
				appt = (Appointment)this.AllDayEvent;

				// Cache whether or not the appointment is in edit mode
				isInEditMode = embeddableEditorOwner.IsActivityInEditMode( appt ) || dayView.activityEnteringEditMode == appt;

				// An activity counts as in edit mode when the editor owner says so or when the day
				// view is about to edit it. In that case every decoration is turned off and the
				// image is hidden, so the editor gets the whole inner rect at the end.
				if ( isInEditMode )
				{
					hasFlag = false;
					hasReminder = false;
					hasRecurrence = false;
					hasClockBefore = false;
					hasClockAfter = false;
					isImageMissing = true;
				}
				else
				{
					// The flag is shown when the appointment has a reminder or recurrence. Each of
					// these adds one dim-wide slot to textWidth below.
					hasReminder = appt.GetHasReminder( true );
					hasRecurrence = appt.RecurringAppointmentRoot != null;
					hasFlag = hasReminder || hasRecurrence;

					// otherwise, add the clock
					hasClockBefore = !appt.AllDayEvent && appt.StartDateTime.Date == dayView.VisibleDays[this.startDay].Date;

					// Clocks appear only for timed appointments: the before-clock when the start
					// falls on the first covered day, the after-clock when the end falls on the
					// last covered day or at the next midnight. Example: a Thursday 00:00 end with
					// endDay on Wednesday equals its own Date, and minus one day it equals
					// Wednesday, so the after-clock is shown.
					if ( appt.AllDayEvent == false )
					{
						DateTime endDate = dayView.VisibleDays[this.endDay].Date;

						if ( appt.EndDateTime.Date == endDate )
							hasClockAfter = true;
						else if (appt.EndDateTime == appt.EndDateTime.Date && 
							appt.EndDateTime.AddDays(-1) == endDate)
							hasClockAfter = true;
					}
	
					// With owner-within-date grouping, each group shows one date. The flag and
					// before-clock stay only in the start-date column, and the after-clock only in
					// the column whose date matches the end date.
					if ( dayView.GroupingStyle == DayViewGroupingStyle.OwnerWithinDate )
					{
						GroupUIElement groupElem = this.GetAncestor( typeof(GroupUIElement) ) as GroupUIElement;
						if ( groupElem != null )
						{
							DateTime colDate = groupElem.FirstColumnDate;

							if ( appt.StartDateTime.Date != colDate )
							{
								hasFlag = false;
								hasClockBefore = false;
							}

							if ( appt.EndDateTime.Date != colDate )
								hasClockAfter = false;
						}
					}
				}

				// For appointments this text is used only to measure width; the embeddable editor
				// element draws the actual text.
				subjectText = dayView.EditorInfoProvider.GetActivityText( appt );
			}
			else
			{
				subjectText = ((Holiday)this.AllDayEvent).Name;
			}

			// need to add a subject text (in a content area)
			TextUIElement holidayText = null;
			// A holiday reuses an old TextUIElement if one can be extracted, and its alignments
			// are reset to Default.
			if ( this.IsHoliday )
			{
				holidayText = (TextUIElement)(UIElement.ExtractExistingElement(
					oldElements, typeof(TextUIElement), true));
				if ( holidayText == null )
					holidayText = new TextUIElement( this, subjectText );
				else
				{
					holidayText.Text = subjectText;
					holidayText.TextHAlign = HAlign.Default;
					holidayText.TextVAlign = VAlign.Default;
				}
			}
			else
			{
				// Appointments are drawn through the embeddable editor. An old element of the
				// editor's element type is extracted and passed in for reuse, and
				// ShouldIncludeEditElements decides whether edit elements are included.
				IEditableActivity activity = appt;

				EmbeddableEditorBase theEditor = dayView.EditorInfoProvider.GetEditor( activity );

				EmbeddableUIElementBase theEmbeddable = (EmbeddableUIElementBase)
					UIElement.ExtractExistingElement( oldElements, theEditor.GetEmbeddableElementType( ), true );

				bool includeEditElements = dayView.ShouldIncludeEditElements( activity );

				embeddableEditorElem = dayView.EditorInfoProvider.GetEditor( activity ).GetEmbeddableElement(
					this, dayView.EmbeddableEditorOwner, appt, includeEditElements, false, false, false, theEmbeddable );
			}
			// Appending "xx" adds roughly two characters of padding to the measured width used to
			// size a centered or right-aligned text slot.
			Size textSize = dayView.MeasureString(appearance, null, subjectText + "xx");

			// rect is the space still free. The clocks, the side-aligned image, a centered image
			// and the flag each take their slot from it in turn, and what is left goes to the
			// subject.
			rect = rectInsideBorders;

			// check for the clock before
			if ( hasClockBefore )
			{
				// The before-clock is a dim-sized square at the top-left, moved down 1 pixel,
				// showing the start time; the free area then starts after it.
				ImageUIElement clockBefore = new ImageUIElement( this, Clock.GetClockImage(
					appt.StartDateTime, dim, appearance.BackColor,appearance.ForeColor ) );
				clockRect = rectInsideBorders;
				clockRect.Width = dim;
				clockRect.Height = dim;
				clockRect.Y += 1;
				clockBefore.Rect = clockRect;
				this.ChildElements.Add( clockBefore );
				rect.X += dim;
				rect.Width -= dim;
			}

			// check for the clock after
			if ( hasClockAfter )
			{
				ImageUIElement clockAfter = new ImageUIElement( this, Clock.GetClockImage(
					appt.EndDateTime, dim, appearance.BackColor,appearance.ForeColor ) );
				clockRect = rectInsideBorders;
				// The after-clock sits at the right edge, clamped so it never starts left of the
				// inner rect when the element is narrower than dim. Since it is on the right, only
				// the width of the free area shrinks.
				clockRect.X = rectInsideBorders.Right - dim;
				clockRect.X = Math.Max(rectInsideBorders.Left, clockRect.X);
				clockRect.Width = dim;
				clockRect.Height = dim;
				clockRect.Y += 1;
				clockAfter.Rect = clockRect;
				this.ChildElements.Add( clockAfter );
				rect.Width -= dim;
			}

			// next, we deal with the image. We will *always* add the image in these
			// cases.
			if ( !isImageMissing && 
				( appearance.ImageHAlign == HAlign.Left || appearance.ImageHAlign == HAlign.Right ) )
			{
				ImageUIElement imageElem = new ImageUIElement( this, image );
				imageRect = rect;

				if ( appearance.ImageHAlign == HAlign.Left )
				{
					imageRect.X += 2;
					imageRect.Width = image.Width;
					imageRect.Height = dim;
					rect.X += imageRect.Width + 2;
					rect.Width -= imageRect.Width + 2;
				}
				else
				{
					imageRect.X = imageRect.Right - image.Width - 2;
					imageRect.Width = image.Width;
					imageRect.Height = dim;
					rect.Width -= imageRect.Width + 2;
				}

				// Vertical alignment applies only when the image plus 2 pixels is shorter than
				// rect; otherwise the image stays at rect's top. Example: rect height 20 and dim
				// 12 with Middle gives Y += 4.
				if ( imageRect.Height + 2 < rect.Height )
				{
					switch ( appearance.ImageVAlign )
					{
						case VAlign.Top:
							imageRect.Y += 2;
							break;
						case VAlign.Middle:
						case VAlign.Default:
							imageRect.Y += (rect.Height - imageRect.Height) / 2;
							break;
						case VAlign.Bottom:
							imageRect.Y = rect.Bottom - imageRect.Height - 2;
							break;
						default:
							break;
					}
				}
				imageElem.Rect = imageRect;
				this.ChildElements.Add( imageElem );
			}


			// now, a question about sizing. Do we have enough space - if the TextHAlign is not Left, include a
			// very wide element in the horizontal direction, so we can get a centered or right-aligned title

			int textWidth = textSize.Width + ( hasFlag ? ( hasReminder ? dim : 0 ) + ( hasRecurrence ? dim : 0 ) + 2 : 0 ) + ( isImageMissing == false && (appearance.ImageHAlign == HAlign.Center || appearance.ImageHAlign == HAlign.Default) ? image.Width + 2 : 0 );

			// textWidth is the measured text plus, when there is a flag, dim for each of reminder
			// and recurrence plus 2, plus a centered image's width plus 2. Example: text 60, both
			// flags, dim 12 gives 86. For non-left alignment, a wider rect is narrowed to
			// textWidth and moved right or centered, so image, flag and text are aligned as one
			// group.
			if ( appearance.TextHAlign != HAlign.Left)
			{
				if ( rect.Width > textWidth )
				{
					if ( appearance.TextHAlign == HAlign.Right )
						rect.X = rect.Right - textWidth;
					else
						rect.X += (rect.Width - textWidth) / 2;
					rect.Width = textWidth;
				}
			}

			// Subject text is now after the image
			if ( isImageMissing == false && 
				(appearance.ImageHAlign == HAlign.Center || appearance.ImageHAlign == HAlign.Default) )
			{
				// A centered or default-aligned image goes at the start of the possibly narrowed
				// rect, ahead of the flag and text.
				ImageUIElement imageElem = new ImageUIElement( this, image );
				imageRect = rect;
				imageRect.Width = image.Width;
				imageRect.Height = dim;

				if (imageRect.Height + 2 < rect.Height)
				{
					switch (appearance.ImageVAlign)
					{
						case VAlign.Top:
							imageRect.Y += 2;
							break;
						case VAlign.Middle:
						case VAlign.Default:
							imageRect.Y += (rect.Height - imageRect.Height) / 2;
							break;
						case VAlign.Bottom:
							imageRect.Y = rect.Bottom - imageRect.Height - 2;
							break;
						default:
							break;
					}
				}
				imageElem.Rect = imageRect;
				rect.X += imageRect.Width + 2;
				rect.Width -= imageRect.Width + 2;
				this.ChildElements.Add( imageElem );
			}

			// check for the flags
			if ( hasFlag )
			{
				// The flag element sizes itself through GetSize rather than dim. It is centered
				// vertically in rect, and the text follows it after a 2-pixel gap.
				SymbolCharactersUIElement flagElem = new SymbolCharactersUIElement( this, appt );
				Size size = flagElem.GetSize();
				flagRect = rect;
				flagRect.Width = size.Width;
				flagRect.Y += rect.Height / 2 - size.Height / 2;
				flagRect.Height = size.Height;
				flagElem.Rect = flagRect;
				this.ChildElements.Add( flagElem );
				rect.X += size.Width + 2;
				rect.Width -= size.Width + 2;
			}

			subjectRect = rect;

			if ( this.IsHoliday )
			{
				holidayText.Rect = subjectRect;
				this.ChildElements.Add( holidayText );
			}
			else
			{
				// In edit mode the editor covers the whole inner rect. No clock, image or flag was
				// added in that mode, so nothing overlaps it.
				if ( isInEditMode )
				{
					embeddableEditorElem.Rect = rectInsideBorders;
				}
				else
				{
					embeddableEditorElem.Rect = subjectRect;						
				}

				this.ChildElements.Add( embeddableEditorElem );
			}
		}


		/// <summary>
		/// Positions child elements in the Office2007 style.
		/// </summary>
		/// <remarks>
		/// <para class="note"><b>Note</b>: This method should only be called when our 
		/// <see cref="UIElement.childElementsCollection">child element collection</see>
		/// is dirty.</para>
		/// </remarks>
		/// <param name="oldElements">A reference to the collection of UI elements that may be reused while positioning the new child elements.</param>
		private void PositionChildElementsOffice2007(UIElementsCollection oldElements)
		{
			UltraDayView dayView = this.DayView;
			Rectangle rectInsideBorders = this.RectInsideBorders;
			Appointment appt = this.AllDayEvent as Appointment;
			Holiday holiday = appt == null ? this.AllDayEvent as Holiday : null;
			// Reminder and recurrence are checked only for appointments, so a holiday never gets a
			// flag here.
			bool hasReminder = appt != null && appt.GetHasReminder(true);
			bool hasRecurrence = appt != null && appt.RecurringAppointmentRoot != null;
			bool hasFlag = hasReminder || hasRecurrence;

			// isOpenOnLeft is true when BorderSides keeps the left border. A continuation marker
			// showing the event's date is added on each side whose flag is false, meaning the
			// event runs past that edge.
			Border3DSide borderSides = this.BorderSides;
			bool isOpenOnLeft = (borderSides & Border3DSide.Left) == Border3DSide.Left;
			bool isOpenOnRight = (borderSides & Border3DSide.Right) == Border3DSide.Right;

			// Edit mode suppresses the markers, the image, location and flag, and gives the
			// subject editor the whole inner rect.
			bool isInEditMode = ((IEmbeddableEditorOwner)dayView).IsActivityInEditMode(appt) || dayView.activityEnteringEditMode == appt;
			// The markers show the appointment's StartDateTime and EndDateTime or the holiday's
			// StartDate and EndDate.
			DateTime activityStart = appt != null ? appt.StartDateTime : holiday.StartDate;
			DateTime activityEnd = appt != null ? appt.EndDateTime : holiday.EndDate;


			Rectangle dateContinuationMarkerBeforeRect = Rectangle.Empty;
			Rectangle rect = rectInsideBorders;
			Rectangle dateContinuationMarkerAfterRect = Rectangle.Empty;

			AppearanceData appearance = new AppearanceData();
			AppearancePropFlags requestedProps = AppearancePropFlags.AllRenderFlags;
			this.InitAppearance(ref appearance, ref requestedProps);

			// Add the date continuation UI Elements
			//
			if ( !isInEditMode &&
				( !isOpenOnLeft ||
				!isOpenOnRight ) )
			{
				bool showAM_PM = false;
				// One width is computed for both markers. GetWidth also decides, through
				// showAM_PM, whether they include AM/PM, and that value is passed to each marker.
				int dateContinuationMarkerWidth = DateContinuationUIElement.GetWidth(
					dayView, rectInsideBorders.Width, ref appearance, isOpenOnLeft, isOpenOnRight, out showAM_PM);

				if (isOpenOnLeft == false)
				{
					// Each marker reuses an extracted DateContinuationUIElement when one is
					// available, re-initialized with its side (true for the before marker) and its
					// date.
					DateContinuationUIElement beforeMarkerElem = UIElement.ExtractExistingElement(
						oldElements, 
						typeof(DateContinuationUIElement), 
						true) as DateContinuationUIElement;

					if (beforeMarkerElem == null)
						beforeMarkerElem = new DateContinuationUIElement(this, true, activityStart, showAM_PM);
					else 
						beforeMarkerElem.Initialize(true, activityStart, showAM_PM);
						

					dateContinuationMarkerBeforeRect = rectInsideBorders;
					dateContinuationMarkerBeforeRect.Width = dateContinuationMarkerWidth;
					beforeMarkerElem.Rect = dateContinuationMarkerBeforeRect;
					this.ChildElements.Add(beforeMarkerElem);

					rect.X += dateContinuationMarkerWidth;
					rect.Width -= dateContinuationMarkerWidth;
				}

				if (isOpenOnRight == false)
				{
					DateContinuationUIElement afterMarkerElem = UIElement.ExtractExistingElement(
						oldElements,
						typeof(DateContinuationUIElement),
						true) as DateContinuationUIElement;

					if (afterMarkerElem == null)
						afterMarkerElem = new DateContinuationUIElement(this, false, activityEnd, showAM_PM);
					else
						afterMarkerElem.Initialize(false, activityEnd, showAM_PM);

					// The after marker is placed flush against the right edge, so only the free
					// width shrinks.
					dateContinuationMarkerAfterRect = rectInsideBorders;
					dateContinuationMarkerAfterRect.X = rectInsideBorders.Right - dateContinuationMarkerWidth;
					dateContinuationMarkerAfterRect.Width = dateContinuationMarkerWidth;
					afterMarkerElem.Rect = dateContinuationMarkerAfterRect;
					this.ChildElements.Add(afterMarkerElem);

					rect.Width -= dateContinuationMarkerWidth;
				}
			}



			// Contains subjects and locations
			//
			Rectangle subjectRect = rect;
			EmbeddableUIElementBase subjectEditorElement = null;

			Rectangle locationRect = Rectangle.Empty;
			AppointmentLocationTextUIElement locationElement = null;

			Rectangle flagRect = Rectangle.Empty;
			SymbolCharactersUIElement flagElement = null;

			// Image area
			//
			Image image = appearance.Image as Image;

			// The image box is limited to the free height minus 2 in each direction. Example:
			// height 18 and a 32x32 image give a 16x16 box with Scaled true. Only Left and Right
			// alignment take width from rect; any other alignment places the image without
			// shrinking rect.
			if ( !isInEditMode && image != null )
			{
				Rectangle contentImageRect = rect;

				contentImageRect.Size =
					new Size(
						Math.Min(rect.Height  - 2, image.Width),
						Math.Min(rect.Height  - 2, image.Height));

				if (appearance.ImageHAlign == HAlign.Right)
					contentImageRect.X = rect.Right - contentImageRect.Size.Width - 1;
				else if (appearance.ImageHAlign == HAlign.Center)
					contentImageRect.X = rectInsideBorders.Left + rect.Width / 2 - contentImageRect.Width / 2;

				if (appearance.ImageHAlign == HAlign.Left || 
					appearance.ImageHAlign == HAlign.Right)
				{
					if (appearance.ImageHAlign == HAlign.Left)
						rect.X += contentImageRect.Width;

					rect.Width -= contentImageRect.Width;
				}

				// The image is centered vertically in the free area.
				contentImageRect.Y = rect.Top + rect.Height / 2 - contentImageRect.Height / 2;

				ImageUIElement contentImageElem = UIElement.ExtractExistingElement(
					oldElements, typeof(ImageUIElement), true) as ImageUIElement;

				if (contentImageElem == null)
					contentImageElem = new ImageUIElement(this, image);
				else
					contentImageElem.Image = image;

				// Scaling is turned on whenever the box is smaller than the image in either
				// direction.
				contentImageElem.Scaled =
					contentImageRect.Width < image.Width || contentImageRect.Height < image.Height;

				contentImageElem.Rect = contentImageRect;
				this.ChildElements.Add(contentImageElem);
			}


			// Snapshot of the space left after the markers and image. The subject, location and
			// flag are aligned as a group within it later.
			Rectangle availableTextRect = rect;

			// For appointments, the subject editor element is reused or created. Its width comes
			// from the editor's GetSize, capped at the free width; recurrence activities are
			// included in that measure exactly when edit elements are not.
			if (rect.Width > 0 && 
				appt != null)
			{
				IEditableActivity activity = appt;

				EmbeddableEditorBase theEditor = dayView.EditorInfoProvider.GetEditor(activity);

				subjectEditorElement = (EmbeddableUIElementBase)
					UIElement.ExtractExistingElement(
					oldElements,
					theEditor.GetEmbeddableElementType(), 
					true);

				bool includeEditElements = dayView.ShouldIncludeEditElements(activity);

				EmbeddableEditorOwnerBase embeddableEditorOwner = dayView.EmbeddableEditorOwner;
				subjectEditorElement = theEditor.GetEmbeddableElement(
					this, embeddableEditorOwner, appt, includeEditElements, false, false, false, subjectEditorElement);

				bool includeRecurrenceActivities = !includeEditElements;
				int subjectWidth = theEditor.GetSize(
					embeddableEditorOwner,
					appt,
					includeRecurrenceActivities,
					true,
					false).Width;

				subjectWidth = Math.Min(subjectWidth, rect.Width);

				subjectRect = rect;
				subjectRect.Width = subjectWidth;

				// The location appears only outside edit mode and when it is non-empty. Its
				// measured width is placed right after the subject.
				string locationText = isInEditMode ? string.Empty : appt.Location;
				bool hasLocationText = locationText != null && locationText.Length > 0;

				rect.X += subjectWidth;
				rect.Width -= subjectWidth;

				if (rect.Width > 0 && hasLocationText)
				{
					int locationWidth = dayView.MeasureString(appearance, null, locationText).Width;

					locationElement = UIElement.ExtractExistingElement(
						oldElements,
						typeof(AppointmentLocationTextUIElement),
						true) as AppointmentLocationTextUIElement;

					if (locationElement == null)
						locationElement = new AppointmentLocationTextUIElement(this, locationText);
					else
						locationElement.Text = locationText;

					locationElement.TextHAlign = HAlign.Left;
					locationElement.TextVAlign = VAlign.Middle;

					locationRect = rect;
					locationRect.Width = locationWidth;
					rect.X += locationWidth;
					rect.Width -= locationWidth;
				}
			}
			else if (rect.Width > 0)
			{
				TextUIElement holidayTextElem = UIElement.ExtractExistingElement(
					oldElements,
					typeof(TextUIElement),
					true) as TextUIElement;

				if (holidayTextElem == null)
					holidayTextElem = new TextUIElement(this, holiday.Name);
				else
					holidayTextElem.Text = holiday.Name;

				holidayTextElem.TextHAlign = appearance.TextHAlign;
				holidayTextElem.TextVAlign = appearance.TextVAlign;

				holidayTextElem.Rect = rect;
				this.ChildElements.Add(holidayTextElem);
			}

			// The flag follows the location and is centered vertically on the inner height. Its
			// slot is computed here and positioned with the group.
			if (!isInEditMode && rect.Width > 0 && hasFlag)
			{
				flagElement = UIElement.ExtractExistingElement(
					oldElements,
					typeof(SymbolCharactersUIElement),
					true) as SymbolCharactersUIElement;

				if (flagElement == null)
					flagElement = new SymbolCharactersUIElement(this, appt);
				else
					flagElement.Initialize(appt, null);

				Size flagSize = flagElement.GetSize();

				flagRect = rect;
				flagRect.Width = flagSize.Width;
				flagRect.Y += rectInsideBorders.Height / 2 - flagSize.Height / 2;
				flagRect.Height = flagSize.Height;

				rect.X += flagSize.Width;
				rect.Width -= flagSize.Width;
			}



			// Content area align the left side of subject/location/flag at content text hAlign
			if ( subjectEditorElement != null ||
				locationElement != null ||
				flagElement != null )
			{
				// The group's total width decides how far everything is pushed. Example: available
				// 200 and total 120 give an extra 80, a push of 40 for Center and 79 for Right,
				// and no push for any other alignment.
				int totalWidth = 0;
				totalWidth += ( subjectEditorElement != null ? subjectRect.Width : 0 );
				totalWidth += ( locationElement != null ? locationRect.Width : 0 );
				totalWidth += ( flagElement != null ? flagRect.Width : 0 );





				int xPush = 0;

				if ( totalWidth < availableTextRect.Width )
				{
					int extraWidth = availableTextRect.Width - totalWidth;

					switch ( appearance.TextHAlign )
					{
						case HAlign.Center:

							xPush = extraWidth / 2;
							break;

						case HAlign.Right:

							xPush = extraWidth - 1; // 1 pixel is intentionally not pushed all the way over
							break;
					}
				}




				if ( subjectEditorElement != null )
				{
					// In edit mode the subject editor takes the full inner rect and is not pushed.
					if ( isInEditMode )
						subjectRect = rectInsideBorders;
					else
						subjectRect.Offset( xPush, 0 );		

					subjectEditorElement.Rect = subjectRect;
					this.ChildElements.Add( subjectEditorElement );
				}

				if ( locationElement != null )
				{
					locationRect.Offset( xPush, 0 );		
					
					locationElement.Rect = locationRect;
					this.ChildElements.Add( locationElement );
				}

				if ( flagElement != null )
				{
					flagRect.Offset( xPush, 0 );		

					flagElement.Rect = flagRect;
					this.ChildElements.Add( flagElement );
				}
			}
		}


		#endregion // PositionChildElements

		#region Private

		// To get access to the things that need to be protected
		internal class AllDayEventUIElementAccessibleObject : UIElementAccessibleObject
		{
			/// <summary>
			/// The element this object describes; the constructor rejects null.
			/// </summary>
			private AllDayEventUIElement allDayEventElement;

			public AllDayEventUIElementAccessibleObject(AllDayEventUIElement allDayEventElement, AccessibleRole role, string name, string description)
				: base(allDayEventElement, role, name, description)
			{
				if (allDayEventElement == null)
					throw new ArgumentNullException("allDayEventElement");

				this.allDayEventElement = allDayEventElement;
			}

			/// <summary>
			/// No children are reported; each all-day element is a leaf in the accessibility tree.
			/// </summary>
			public override AccessibleObject GetChild(int index)
			{
				return null;
			}

			public override int GetChildCount()
			{
				return 0;
			}

			public override AccessibleObject GetFocused()
			{
				// Returns itself only while State includes Focused, and GetSelected below likewise
				// requires Selected.
				if ((this.State & AccessibleStates.Focused) != AccessibleStates.Focused)
					return null;

				return this.AccessibleObject;
			}

			public override AccessibleObject GetSelected()
			{
				if ((this.State & AccessibleStates.Selected) != AccessibleStates.Selected)
					return null;

				return this.AccessibleObject;
			}

			public override AccessibleObject Parent
			{
				get
				{
					// The parent is the all-day day element for this element's start date and
					// owner. It is null when no such element is found.
					AllDayEventAreaDayUIElement parentForDay = this.GetLogicalParentElement(this.allDayEventElement.StartDate);
					return parentForDay == null ? null : parentForDay.AccessibilityInstance;
				}
			}

			/// <summary>
			/// Selection goes through the day view's shared ProcessSelection, with the event passed
			/// as ISelectableItem; nothing happens without a day view.
			/// </summary>
			public override void Select(AccessibleSelection flags)
			{
				UltraDayView dayView = this.allDayEventElement.DayView;
				if (dayView == null)
					return;

				UltraDayView.DayViewAccessibleObject.ProcessSelection(dayView, this.allDayEventElement.AllDayEvent as ISelectableItem, flags);
			}

			public override AccessibleStates State
			{
				get
				{
					// Once the event is an appointment or a holiday it is always Selectable and
					// Focusable. Holidays are always ReadOnly; appointments are ReadOnly when
					// locked and Sizeable otherwise. Focused is set when the day view's focusable
					// item of the matching kind is this same event object.
					AccessibleStates result = AccessibleStates.None;

					UltraDayView dayView = this.allDayEventElement.DayView;
					if (dayView == null)
						return result;

					Appointment appt = this.allDayEventElement.AllDayEvent as Appointment;
					Holiday holiday = appt == null ? this.allDayEventElement.AllDayEvent as Holiday : null;
					if (appt == null && holiday == null)
						return result;

					bool isLocked = appt != null ? appt.LockedResolved : true;
					bool isVisible = appt != null ? appt.VisibleResolved : holiday.Visible;
					bool isSelected = appt != null ? appt.Selected : holiday.Selected;

					result |= AccessibleStates.Selectable;
					result |= AccessibleStates.Focusable;

					if (isLocked)
						result |= AccessibleStates.ReadOnly;
					else
						result |= AccessibleStates.Sizeable;

					if (!isVisible)
						result |= AccessibleStates.Invisible;

					if (isSelected)
						result |= AccessibleStates.Selected;

					object focusableItem = null;
					if (appt != null)
						focusableItem = dayView.GetFocusableItem(DayViewFocusableItem.Appointment) as Appointment;
					else
						focusableItem = dayView.GetFocusableItem(DayViewFocusableItem.Holiday) as Holiday;

					if (focusableItem != null && focusableItem == this.allDayEventElement.AllDayEvent)
						result |= AccessibleStates.Focused;

					if (this.Bounds.IsEmpty)
						result |= AccessibleStates.Offscreen;

					return result;
				}
			}

			public override AccessibleObject Navigate(AccessibleNavigation navdir)
			{
				UltraDayView dayView = this.allDayEventElement.DayView;
				if (dayView == null || dayView.UIElement == null)
					return null;

				// Every AllDayEventUIElement under the enclosing all-day area is collected in the
				// order GetDescendantUIElements returns them, and navigation moves by index within
				// that list.
				AllDayEventAreaUIElement parent = this.allDayEventElement.GetAncestor(typeof(AllDayEventAreaUIElement)) as AllDayEventAreaUIElement;
				ArrayList testElements = new ArrayList();
				UltraDayView.DayViewAccessibleObject.GetDescendantUIElements(parent, typeof(AllDayEventUIElement), ref testElements, true);

				// Traverse the List of Elements to find the index of the one we need.
				UIElement targetElement = null;
				int findIndex = -1;

				switch (navdir)
				{
					case AccessibleNavigation.FirstChild:
					case AccessibleNavigation.LastChild:
						if (testElements != null)
						{
							findIndex = (navdir == AccessibleNavigation.FirstChild) ? 0 : testElements.Count - 1;
							targetElement = testElements[findIndex] as AllDayEventUIElement;
						}
						break;

					case AccessibleNavigation.Up:
					case AccessibleNavigation.Down:
					case AccessibleNavigation.Left:
					case AccessibleNavigation.Right:
					case AccessibleNavigation.Next:
					case AccessibleNavigation.Previous:
					{
						if (parent != null)
						{
							int found = testElements.IndexOf(this.allDayEventElement);
							bool goingLeftOrUp = (navdir == AccessibleNavigation.Left ||
								navdir == AccessibleNavigation.Up || navdir == AccessibleNavigation.Previous);

							bool goingRightOrDown = (navdir == AccessibleNavigation.Up ||
								navdir == AccessibleNavigation.Down ||
								navdir == AccessibleNavigation.Left ||
								navdir == AccessibleNavigation.Right);

							// Left, Up and Previous step to the index before this element, and the
							// other directions step to the one after. An index outside the list
							// yields null; for example, Previous from index 0 gives -1.
							findIndex = (goingLeftOrUp) ? found - 1 : found + 1;

							if (findIndex >= 0 && findIndex < testElements.Count)
								targetElement = testElements[findIndex] as AllDayEventUIElement;
						}
						break;
					}
				}

				if (targetElement == null)
					return null;

				return targetElement.AccessibilityInstance;
			}



			/// <summary>
			/// Scans the area's day elements and returns the first one whose Date equals the given
			/// date. For appointments its Owner must also match; holidays skip the owner check.
			/// Returns null when none matches.
			/// </summary>
			private AllDayEventAreaDayUIElement GetLogicalParentElement(DateTime date)
			{
				AllDayEventAreaUIElement parent = this.allDayEventElement.GetAncestor(typeof(AllDayEventAreaUIElement)) as AllDayEventAreaUIElement;
				ArrayList testElements = new ArrayList();
				UltraDayView.DayViewAccessibleObject.GetDescendantUIElements(parent, typeof(AllDayEventAreaDayUIElement), ref testElements, true);

				// Traverse the list of Elements to find the one that matches owner and date
				for (int i = 0; i < testElements.Count; i++)
				{
					AllDayEventAreaDayUIElement element = testElements[i] as AllDayEventAreaDayUIElement;

					// Check to see if we need to ignore checking for owner if we are dealing with holidays
					if (element.Owner != this.allDayEventElement.Owner && !this.allDayEventElement.IsHoliday)
						continue;

					// Check to see if the date matches what it should be.
					if (element.Date != date)
						continue;

					return element;
				}

				return null;
			}

			#region DefaultAction

			/// <summary>
			/// Double-click wording is reported only when it would open the appointment dialog;
			/// otherwise the base action is reported.
			/// </summary>
			public override string DefaultAction
			{
				get
				{
					UltraDayView dayView = this.allDayEventElement.DayView;

					if (dayView != null &&
						dayView.AutoAppointmentDialog &&
						this.allDayEventElement.IsAppointment)
						return SR.GetString("WinScheduleAccessibleObject_DefaultAction_DoubleClick");

					return base.DefaultAction;
				}
			}

			public override void DoDefaultAction()
			{
				UltraDayView dayView = this.allDayEventElement.DayView;

				if (dayView != null &&
					dayView.AutoAppointmentDialog &&
					this.allDayEventElement.IsAppointment)
				{
					// The event is selected and focused first, then the double-click path runs, so
					// the dialog opens for this event.
					this.Select(AccessibleSelection.TakeFocus | AccessibleSelection.TakeSelection);
					this.allDayEventElement.DoDoubleClick();
					return;
				}

				base.DoDefaultAction();
			}

			#endregion DefaultAction
		}

		#endregion // Private

		#region Public

		/// <summary>
		/// Read-only static font defaults, shared within the assembly: size 8 and every style flag
		/// off.
		/// </summary>
		internal static readonly string FONT_NAME = "Tahoma";
		internal static readonly int FONT_SIZE = 8;
		internal static readonly DefaultableBoolean FONT_BOLD = DefaultableBoolean.False;
		internal static readonly DefaultableBoolean FONT_ITALIC = DefaultableBoolean.False;
		internal static readonly DefaultableBoolean FONT_UNDERLINE = DefaultableBoolean.False;
		internal static readonly DefaultableBoolean FONT_STRIKEOUT = DefaultableBoolean.False;

		#endregion // Public

		#region Private properties

		/// <summary>
		/// An alias for PrimaryContext. Setting it does not change startDay, endDay or the cached
		/// accessible object; only Initialize resets those together.
		/// </summary>
		internal object AllDayEvent
		{
			get
			{
				return this.PrimaryContext;
			}
			set
			{
				this.PrimaryContext = value;
			}
		}
		/// <summary>
		/// Setters let the visible-day range be changed in place; BorderSides and the layouts read
		/// these indices on their next use.
		/// </summary>
		internal int StartDay
		{
			get { return this.startDay;	}
			set	{ this.startDay = value; }
		}

		internal int EndDay
		{
			get { return this.endDay; }
			set { this.endDay = value; }
		}

		/// <summary>
		/// The in-place editor box is inset 3 pixels from the left and 1 from the top of the inner
		/// rect, with the width and height reduced by the same amounts so the right and bottom
		/// edges line up. Example: inner (10,5,100,18) gives (13,6,97,17).
		/// </summary>
		internal Rectangle InPlaceEditorBounds
		{get{Point loc = this.InPlaceEditorLocation;Size size = this.InPlaceEditorSize;return new Rectangle( loc.X, loc.Y,size.Width,size.Height);}}
		
		internal Point InPlaceEditorLocation
		{get{Rectangle rect = this.RectInsideBorders;return new Point(rect.Left+3,rect.Y+1);}}
		
		internal Size InPlaceEditorSize
		{get{Rectangle rect = this.RectInsideBorders;return new Size(rect.Width-3,rect.Height-1);}}
		
		/// <summary>
		/// IsAppointment accepts subclasses through "is", but IsHoliday requires the exact Holiday
		/// type, so a Holiday subclass counts as neither.
		/// </summary>
		internal bool IsAppointment { get { return this.AllDayEvent is Appointment; } }

		internal bool IsHoliday { get { return this.AllDayEvent.GetType() == typeof(Holiday);} }
		#endregion // Private properties

		#region Initialize

		/// <summary>
		/// Used to initialize the element
		/// </summary>
		/// <param name="allDayEvent">The Activity associated with this element</param>
		/// <param name="startDay">The index of the visible day that this element is displayed</param>
		/// <param name="endDay">The index of the visible day where this element ends</param>
		public void Initialize(
			object allDayEvent,
			int startDay,
			int endDay)
		{
			// The cached accessible object is dropped first, so a reused element rebuilds its name
			// and description. The context and day indices are then set before the single-argument
			// Initialize runs.
			this.accessibleInstance = null;

			this.PrimaryContext = allDayEvent;
			this.startDay = startDay;
			this.endDay = endDay;

			this.Initialize(allDayEvent);
		}

		#endregion Initialize

		#region UIRole
		/// <summary>
		/// Gets the UIRole.
		/// </summary>
		public override Infragistics.Win.AppStyling.UIRole UIRole
		{
			get
			{
				// We need to get this from the UltraScheduleControl's (which may be inherited)
				// role, so that we share it with DayView, etc.
				UltraScheduleControlBase scheduleControl = this.Control as UltraScheduleControlBase;
				// Appointment styling applies when the event is an Appointment, and holiday
				// styling otherwise.
				UltraScheduleControlRoleBase scheduleRole = scheduleControl != null ? scheduleControl.ScheduleControlRole : null;
				ScheduleControlBaseApplicationStylingRole scheduleControlRole = this.AllDayEvent is Appointment
					? ScheduleControlBaseApplicationStylingRole.Appointment
					: ScheduleControlBaseApplicationStylingRole.Holiday;

				// The role comes from the hosting schedule control, so the element shares styling
				// with the rest of the control. Outside an UltraScheduleControlBase, scheduleRole is
				// null and this line throws.
				return scheduleRole.GetRole(scheduleControlRole);
			}
		}
		#endregion //UIRole

		#region Overrides for Office2007 Theme

		#region Region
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
				// The element clips itself only in the Office2007 style.
				return this.DayView.ViewStyleResolved == ViewStyle.Office2007;
			}
		}

		#endregion // ClipSelf

		#region RectInsideBorders
		public override Rectangle RectInsideBorders
		{
			get
			{
				return base.RectInsideBorders;
			}
		}
		#endregion // RectInsideBorders
		#region HookMouseHover
		protected override void OnMouseHover()
		{
			base.OnMouseHover();

			UltraDayView dayView = this.DayView;

			if (dayView.ViewStyleResolved == ViewStyle.Office2007)
			{
				// The tooltip is anchored at the mouse position in day-view client coordinates,
				// moved down by the cursor height so it appears below the cursor.
				Rectangle toolTipLocaion = new Rectangle(dayView.PointToClient(Control.MousePosition), Size.Empty);
				toolTipLocaion.Offset(0, SystemInformation.CursorSize.Height);
				AppearanceData appearance = new AppearanceData();
				AppearancePropFlags requestedProps = (AppearancePropFlags)65011720L;

				// The control appearance is resolved with a fixed flag mask. The tooltip text
				// lookup receives that appearance and the location by reference, so the location
				// can change before display.
				dayView.ResolveControlAppearanceHelper(ref appearance, ref requestedProps, dayView.ComponentRole as UltraDayViewRole);
				string toolTipText = dayView.GetActivityToolTipTextOffice2007(this.AllDayEvent, ref appearance, ref toolTipLocaion);

				if (this.AllDayEvent is Appointment)
					dayView.DisplayAppointmentToolTip((Appointment)this.AllDayEvent, toolTipText, toolTipLocaion);
				else
					dayView.DisplayHolidayToolTip(this.AllDayEvent as Holiday, toolTipText, toolTipLocaion);
			}
		}
		#endregion // HookMouseHover

		#region Want Mouse Hover
		protected override bool WantsMouseHoverNotification
		{
			get
			{
				// Hover notifications are wanted only in Office2007, matching OnMouseHover, which
				// shows tooltips only in that style.
				return this.DayView.ViewStyleResolved == ViewStyle.Office2007;
			}
		}
		#endregion // Want Mouse Hover

		#region OnMouseLeave
		protected override void OnMouseLeave()
		{
			base.OnMouseLeave();
			// The appointment tooltip is hidden on leave in every style.
			this.DayView.HideAppointmentToolTip();
		}
		#endregion // OnMouseLeave

		#region StartDate
		internal DateTime StartDate
		{
			get
			{
				// Returns DateTime.MinValue when there is no day view; otherwise the date of the
				// first covered visible day. EndDate below does the same for the last covered day.
				UltraDayView dayView = this.DayView;

				if (dayView == null)
					return DateTime.MinValue;

				return dayView.VisibleDays[startDay].Date;
			}
		}
		#endregion // StartDate

		#region EndDate
		internal DateTime EndDate 
		{
			get
			{
				UltraDayView dayView = this.DayView;

				if (dayView == null)
					return DateTime.MinValue;

				return dayView.VisibleDays[endDay].Date;
			}
		}
		#endregion // EndDate

		#region Owner
		internal Owner Owner
		{
			get
			{
				// Null for holidays; otherwise resolved through the GetContext override to the
				// appointment's owner.
				return this.IsHoliday ? null : this.GetContext(typeof(Owner)) as Owner;
			}
		}
		#endregion // Owner

		#region AccessibilityObject
		public override AccessibleObject AccessibilityInstance
		{
			get
			{
				if (this.accessibleInstance == null)
				{
					// The name is the activity kind plus the subject in quotes. The description
					// adds a short-date range only when start and end fall on different dates, and
					// the owner name in brackets. An event that is neither an appointment nor a
					// holiday throws.
					AccessibleRole role = UltraDayView.DayViewAccessibleObject.AccessibleRole_AppointmentUIElement;

					Appointment appt = this.Appointment;
					Holiday holiday = appt == null ? this.AllDayEvent as Holiday : null;
					if (appt == null && holiday == null)
						throw new Exception("No Appointment or Holiday associated with this element.");

					Owner owner = appt != null ? appt.Owner : null;
					string ownerInfo = owner != null ? string.Format(" [{0}]", owner.NameResolved) : string.Empty;
					string subject = appt != null ? appt.Subject : holiday.Name;

					// Long subjects are cut to 64 characters plus "..."; a 70-character subject
					// keeps its first 64.
					if (subject.Length > 64)
						subject = string.Format("{0}...", subject.Substring(0, 64));

					DateTime startDateTime = appt != null ? appt.StartDateTime : holiday.StartDate;
					DateTime endDateTime = appt != null ? appt.EndDateTime : holiday.EndDate;

					string kindOfActivity = appt != null ? SR.GetString("AllDayEventUIElementAccessibleObject_Appointment_DisplayName") : SR.GetString("AllDayEventUIElementAccessibleObject_Holiday_DisplayName");
					string dateText = startDateTime.Date == endDateTime.Date ? string.Empty : string.Format("({0} - {1})", startDateTime.ToShortDateString(), endDateTime.ToShortDateString());

					string descriptionText = string.Format("{0} '{1}': {2} {3}", kindOfActivity, subject, dateText, ownerInfo);

					string nameText = string.Format("{0} '{1}'", kindOfActivity, subject);

					this.accessibleInstance = new AllDayEventUIElementAccessibleObject(this, role, nameText, descriptionText);
				}

				return this.accessibleInstance.AccessibleObject;
			}
		}

		public override bool IsAccessibleElement
		{
			get
			{
				// Every all-day event element is exposed to accessibility.
				return true;
			}
		}
		#endregion // AccessibilityObject

		#endregion // Overrides for Office2007 Theme
	}
}
