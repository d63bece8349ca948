using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule.MonthViewSingle
{
	/// <summary>
	/// A <see cref="ResizableMultiDayActivityUIElement"/> that represents an <see cref="Appointment"/> within an Ultra Month View Single control.
	/// </summary>
	public abstract class AppointmentUIElement : ResizableMultiDayActivityUIElement
	{
		#region Member Variables

		private UltraMonthViewSingleBase scheduleControl;

		#endregion // Member Variables

		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="AppointmentUIElement"/> class.
		/// </summary>
		/// <param name="parent">The parent element for the new element.</param>
		/// <param name="appointment">The <see cref="Appointment"/> represented by the new element.</param>
		public AppointmentUIElement(UIElement parent, Appointment appointment)
			: base(parent)
		{
			// Initialize is virtual, so an override runs here before the derived constructor body.
			this.Initialize(appointment);
		}

		#endregion // Constructor
		
		#region Initialize

		/// <summary>
		/// Initializes the object.
		/// </summary>
		/// <param name="appointment">The appointment isntance this element represents.</param>
		public virtual void Initialize(Appointment appointment)
		{
			this.PrimaryContext = appointment;
		}

		#endregion // Initialize
		
		#region RoundedCorners

		internal Corners RoundedCorners
		{
			get
			{
				return ActivityUIElement.RoundedCornersFromBorderSides(this.BorderSides);
			}
		}
		#endregion //RoundedCorners

		#region ScheduleControl

		/// <summary>
		/// Returns the owning control (UltraMonthViewSingle) or null if not found.
		/// </summary>
		protected UltraMonthViewSingleBase ScheduleControl
		{
			get
			{
				// Cached on first use. A null result is not cached, so the lookup is tried again
				// on the next access.
				if (null == this.scheduleControl)
					this.scheduleControl = this.Control as UltraMonthViewSingleBase;

				return this.scheduleControl;
			}
		}

		#endregion // ScheduleControl			

		#region Base class overrides

		#region SelectableItem

		/// <summary>
		/// Specifies whether this UIElement is logically selected.
		/// </summary>
		/// <remarks>
		/// <p class="body">This method does not check with the underlying data object to see if it is
		/// selectable as it is used within a routine which navigates to the next selectable UIElement.</p> 
		/// <p class="body">If the <see cref="Infragistics.Shared.ISelectableItem"/> of the UIElement is locked or, if derived from <see cref="EmbeddableUIElementBase"/>, the editor is locked, then it cannot be selectable.</p>
		/// </remarks>
		public override Infragistics.Shared.ISelectableItem SelectableItem
		{
			get { return this.Appointment; }
		}

		public Appointment Appointment
		{
			get { return this.PrimaryContext as Appointment; }
		}

		#endregion // SelectableItem

		#region Adjustable

		/// <summary>
		/// the UI element is adjustable and therefore can be resized and (possibly) repositioned directly with the mouse.
		/// </summary>
		public override bool Adjustable
		{
			// A locked appointment has no adjustable area, so neither edge can start a resize.
			get { return !this.Appointment.LockedResolved; }
		}
		#endregion // Adjustable	
	
		#region BorderStyle
		
		/// <summary>
		/// Specifies how the borders are drawn.
		/// </summary>
		/// <seealso cref="UIElementBorderStyle"/>
		public override UIElementBorderStyle BorderStyle
		{
			get
			{
				return UIElementBorderStyle.Custom;
			}
		}
		#endregion //BorderStyle

		#region BorderSides

		/// <summary>
		/// The border sides to draw.
		/// </summary>
		/// <value>A value from the Border3DSide indicating the sides to draw (if BorderStyle indicates sides to be drawn) </value>
		/// <seealso cref="UIElement.BorderStyle"/>
		public override Border3DSide BorderSides
		{
			get { return Border3DSide.All; }
		}
		#endregion // BorderSides	

		#region Region

		/// <summary>
		/// The region of the element to clip drawing to when <see cref="UIElement.ClipSelf"/> is true or the combined region of the <see cref="UIElement.ParentRegionToConstrainTo"/> and the
		/// element's region to constrain child element drawing to.
		/// </summary>
		/// <remarks>
		/// <para class="note"><span class="note">Note:</span> Using a <see cref="Region"/> (or one with complex scaline) for an element with child 
		/// elements could cause an adverse effect on performance. The complexity grows when multiple layers of elements participate in nested regions.</para>
		/// </remarks>
		/// <seealso cref="UIElement.ClipSelf"/>
		/// <seealso cref="UIElement.ClipChildren"/>
		public override Region Region
		{
			get
			{
				return base.Region;
			}
		}
		#endregion // Region

		#region ClipSelf

		/// <summary>
		/// Indicates whether to clip element drawing to its bounds and child element drawing to this element's RectInsideBorders (for an element with borders).
		/// </summary>
		protected override bool ClipSelf 
		{ 
			get 
			{ 
				UltraMonthViewSingleBase scheduleControl = this.ScheduleControl;

				if (scheduleControl.ViewStyleResolved == ViewStyle.Office2007)
					return true;

				return false; 
			} 
		}
		#endregion //ClipSelf

		#region RectInsideBorders

		/// <summary>
		/// The element's RectInsideBorders. By default, this is the Rect of the element adjusted to remove borders based on the Borders specified on the DrawParams.
		/// </summary>
		/// <remarks>
		/// When overriding, the the rectangle can be adjusted further based on other UI and appearance requirements.
		/// </remarks>
		/// <seealso cref="UIElement.Rect"/>
		public override Rectangle RectInsideBorders
		{
			get
			{
				return base.RectInsideBorders;
			}
		}

		#endregion // RectInsideBorders

		#region InitAppearance

		/// <summary>
		/// Allows customizing of the UIElements appearance. This is called once by the <see cref="UIElement.DrawAppearance"/> if the element is dirty or by the DrawParam's IntializeAppearance if the appearance is invalid.
		/// </summary>
		/// <param name="appearance"></param>
		/// <param name="requestedProps"></param>
		protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			UltraMonthViewSingleBase control = this.ScheduleControl;

			control.ResolveAppointmentAppearance(this.Appointment, ref appearance, ref requestedProps);
		}
		#endregion // InitAppearance
		
		#endregion // Base class overrides

		#region Methods

		#region PositionChildElementsOffice2007

		/// <summary>
		/// Positions the child elements.  Returns true if the elements were positioned.  This should be
		/// called by Initialize if the element should position child elements on its own.  
		/// Called from PositionChildElements which is automatically called when DirtyChildElements 
		/// has been called.
		/// </summary>
		/// <param name="oldElements">The ArrayList of child elements before elements are cleared from this list in PositionChildElements.
		/// This is used to recycle child elements when objects are recreated.  This parameter may be null when called from 
		/// element Initialize if the element is initializing itself.</param>
		/// <seealso cref="PositionChildElements"/>
		/// <seealso cref="UIElement.ChildElements"/>
		/// <seealso cref="UIElement.DirtyChildElements"/>
		protected internal void PositionChildElementsOffice2007(UIElementsCollection oldElements)
		{
			this.PositionChildElementsOffice2007(oldElements, false, false);
		}

		/// <summary>
		/// Positions the child elements.  Returns true if the elements were positioned.  This should be
		/// called by Initialize if the element should position child elements on its own.  
		/// Called from PositionChildElements which is automatically called when DirtyChildElements 
		/// has been called.
		/// </summary>
		/// <param name="oldElements">The ArrayList of child elements before elements are cleared from this list in PositionChildElements.
		/// This is used to recycle child elements when objects are recreated.  This parameter may be null when called from 
		/// element Initialize if the element is initializing itself.</param>
		/// <param name="showFromArrow">True if date continuation arrow should show on the element's left.</param>
		/// <param name="showToArrow">True if date continuation arrow should show on the element's rights.</param>
		/// <seealso cref="PositionChildElements"/>
		/// <seealso cref="UIElement.ChildElements"/>
		/// <seealso cref="UIElement.DirtyChildElements"/>
		protected internal void PositionChildElementsOffice2007( UIElementsCollection oldElements, bool showFromArrow, bool showToArrow )
		{
			UltraMonthViewSingleBase scheduleControl = this.ScheduleControl;

			Rectangle rectInsideBorders = this.RectInsideBorders;

			Appointment appointment = this.Appointment;
			bool isAllDayEvent = appointment.AllDayEvent;
			bool isMultiDay = appointment.IsMultiDay;

			bool hasReminder = appointment.GetHasReminder(true);
			bool isRecurring = appointment.RecurringAppointmentRoot != null;
			
			// One symbol element shows both the reminder and the recurrence indicators, so it is
			// needed if either is present.
			bool symbolElementNeeded = hasReminder | isRecurring;

			// Because the EmbeddableEditor is only created when we need to, we need to
			// account for cases when it may not be created yet, but we still want the editor to be
			// displayed.
			//
			bool isInEditMode = scheduleControl.IsActivityInEditMode(appointment) ||
				scheduleControl.activityEnteringEditMode == appointment;

			Rectangle imageRect = Rectangle.Empty;
			Rectangle remainingRectInsideBorders = rectInsideBorders;

			Rectangle timeTextRect = Rectangle.Empty;

			// determine a default appearance
			AppearanceData appearance = new AppearanceData();
			AppearancePropFlags requestedProps = (AppearancePropFlags.FontData 		|
													AppearancePropFlags.ForeColor		|
													AppearancePropFlags.TextHAlign		|
													AppearancePropFlags.TextVAlign		|
													AppearancePropFlags.Image			|
													AppearancePropFlags.ImageHAlign		|
													AppearancePropFlags.ImageVAlign		);

			// Resolves the appointment's font, alignment and image so that the widths measured
			// below match what is drawn.
			this.InitAppearance(ref appearance, ref requestedProps);

			#region DateContinuation UIElement

			if (showFromArrow || showToArrow)
			{
				int continuationWidth = 0;

				bool rectTooNarrow;

				if (showFromArrow)
				{
					// Each element below takes its width from remainingRectInsideBorders, so the
					// left-to-right order sets which element gets space first.
					continuationWidth = DateContinuationUIElement.GetWidth(scheduleControl, remainingRectInsideBorders.Width, ref appearance, false, true, out rectTooNarrow);
					Rectangle dateContinuationRect = remainingRectInsideBorders;
					dateContinuationRect.Width = continuationWidth;

					// get from oldElements
					DateContinuationUIElement dateContinuationElement = ExtractExistingElement(oldElements, typeof(DateContinuationUIElement), true) as DateContinuationUIElement;
					// A recycled continuation element is reused only when it points the same way;
					// otherwise a new one is made.
					if ( null == dateContinuationElement || !dateContinuationElement.From )
						dateContinuationElement = new DateContinuationUIElement(this, true, appointment.StartDateTime, rectTooNarrow);
					else
						dateContinuationElement.Initialize(true, appointment.StartDateTime, rectTooNarrow);
					dateContinuationElement.Rect = dateContinuationRect;

					remainingRectInsideBorders.Width -= continuationWidth;
					remainingRectInsideBorders.X += continuationWidth;

					this.ChildElements.Add(dateContinuationElement);
				}

				if (showToArrow)
				{
					continuationWidth = DateContinuationUIElement.GetWidth(scheduleControl, remainingRectInsideBorders.Width, ref appearance, true, false, out rectTooNarrow);
					Rectangle dateContinuationRect = remainingRectInsideBorders;
					dateContinuationRect.Width = continuationWidth;
					dateContinuationRect.X = remainingRectInsideBorders.Right - continuationWidth;
					
					// get from oldElements
					DateContinuationUIElement dateContinuationElement = ExtractExistingElement(oldElements, typeof(DateContinuationUIElement), true) as DateContinuationUIElement;
					if ( null == dateContinuationElement || !dateContinuationElement.To )
						dateContinuationElement = new DateContinuationUIElement(this, false, appointment.EndDateTime, rectTooNarrow);
					else
						dateContinuationElement.Initialize(false, appointment.EndDateTime, rectTooNarrow);
					dateContinuationElement.Rect = dateContinuationRect;

					// The right arrow only narrows the remaining area; X stays put because the
					// arrow sits at the right end.
					remainingRectInsideBorders.Width -= continuationWidth;

					this.ChildElements.Add(dateContinuationElement);
				}
			}
			#endregion // DateContinuation UIElement

			#region Start/End Arrow/Clock UIElements

			// if this is "All Day" or we are displaying the "from" date arrow, don't show the "from" time text
			// if this is "All Day" or we are displaying the "to" date arrow, don't show the "to" time text
			if (!isAllDayEvent && !showFromArrow)
			{
				string dateText = string.Empty;
				bool displayAsTime = false;
				// The width is measured against the full inner rect, not the remaining one, so it
				// may be wider than the space left.
				int daRectWidth = AppointmentTimeTextUIElement.GetWidth(scheduleControl, appointment, rectInsideBorders.Width, ref appearance, false, out dateText, out displayAsTime);
				UIElement dateElement = null;
				if (daRectWidth > 0)
				{
					Rectangle daRect;

					if (displayAsTime)
					{
						Image clockImage = Clock.GetClockImage(appointment.StartDateTime, daRectWidth, false);

						// The start and end clocks both take ImageUIElement instances from
						// oldElements, so which recycled one is used is not fixed.
						ImageUIElement clockElement = ExtractExistingElement(oldElements, typeof(ImageUIElement), true) as ImageUIElement;
						if (null == clockElement)
							clockElement = new ImageUIElement(this, clockImage);
						else
							clockElement.Image = clockImage;

						dateElement = clockElement;
					}
					else
					{
						AppointmentTimeTextUIElement applicationTextElement = ExtractExistingElement(oldElements, typeof(AppointmentTimeTextUIElement), true) as AppointmentTimeTextUIElement;
						if (null == applicationTextElement)
							applicationTextElement = new AppointmentTimeTextUIElement(this, dateText);
						else
							applicationTextElement.Initialize(dateText);

						dateElement = applicationTextElement;
					}

					// Arrow/Clock UIElement
					daRect = remainingRectInsideBorders;
					daRect.Width = daRectWidth;
					remainingRectInsideBorders.Width -= daRectWidth;

					remainingRectInsideBorders.X += daRectWidth;

					dateElement.Rect = daRect;
					this.ChildElements.Add(dateElement);
				}
			}

			// if this is "All Day" or we are displaying the "to" date arrow, don't show the "to" time text
			if (!isAllDayEvent && !showToArrow)
			{
				string dateText = string.Empty;
				bool displayAsTime = false;
				int daRectWidth = AppointmentTimeTextUIElement.GetWidth(scheduleControl, appointment, rectInsideBorders.Width, ref appearance, true, out dateText, out displayAsTime);
				UIElement dateElement = null;
				if (daRectWidth > 0)
				{
					Rectangle daRect;

					if (displayAsTime)
					{
						Image clockImage = Clock.GetClockImage(appointment.EndDateTime, daRectWidth, false);

						ImageUIElement clockElement = ExtractExistingElement(oldElements, typeof(ImageUIElement), true) as ImageUIElement;
						if (null == clockElement)
							clockElement = new ImageUIElement(this, clockImage);
						else
							clockElement.Image = clockImage;

						dateElement = clockElement;
					}
					else
					{
						AppointmentTimeTextUIElement applicationTextElement = ExtractExistingElement(oldElements, typeof(AppointmentTimeTextUIElement), true) as AppointmentTimeTextUIElement;
						if (null == applicationTextElement)
							applicationTextElement = new AppointmentTimeTextUIElement(this, dateText);
						else
							applicationTextElement.Initialize(dateText);

						dateElement = applicationTextElement;
					}

					daRect = remainingRectInsideBorders;
					// A multi-day appointment puts its end time at the far right. A single-day one
					// puts it right after the start time and moves the remaining area past it.
					if (isMultiDay)
						daRect.X = remainingRectInsideBorders.Right - daRectWidth;
					daRect.Width = daRectWidth;
					remainingRectInsideBorders.Width -= daRectWidth;

					if (!isMultiDay)
						remainingRectInsideBorders.X += daRectWidth;

					dateElement.Rect = daRect;
					this.ChildElements.Add(dateElement);
				}

			}

			#endregion // Start/End Arrow/Clock UIElements
			
			#region Image UIElement

			Image image = appearance.Image as Image;

			if (!isInEditMode && null != image)
			{
				imageRect = remainingRectInsideBorders;
				// The image is at most the inner height minus 2 pixels, to keep a margin inside
				// the borders; it is capped by its own size too.
				imageRect.Size = new Size(Math.Min(remainingRectInsideBorders.Height - 2, image.Width), Math.Min(remainingRectInsideBorders.Height - 2, image.Height));

				if (appearance.ImageHAlign == HAlign.Right)
					imageRect.X = remainingRectInsideBorders.Right - imageRect.Size.Width - 1;
				else if (appearance.ImageHAlign == HAlign.Center)
					imageRect.X = rectInsideBorders.Left + remainingRectInsideBorders.Width / 2 - imageRect.Width / 2;

				if (appearance.ImageHAlign == HAlign.Left || appearance.ImageHAlign == HAlign.Right)
				{
					// nudge left edge of text over to fit in what used to be the image area.
					if (appearance.ImageHAlign == HAlign.Left)
						remainingRectInsideBorders.X += imageRect.Width;

					remainingRectInsideBorders.Width -= imageRect.Width;
				}

				if (appearance.ImageVAlign == VAlign.Middle)
					imageRect.Y = remainingRectInsideBorders.Top + remainingRectInsideBorders.Height / 2 - imageRect.Height / 2;
				else if (appearance.ImageVAlign == VAlign.Bottom)
					imageRect.Y = remainingRectInsideBorders.Bottom - imageRect.Height - 1;

				ImageUIElement imageElement = ExtractExistingElement(oldElements, typeof(ImageUIElement), true) as ImageUIElement;
				if (null == imageElement)
					imageElement = new ImageUIElement(this, image);
				else
					imageElement.Image = image;

				// The image is scaled only when it was clamped, so a small image is drawn at its
				// own size.
				imageElement.Scaled = (imageRect.Width < image.Width) || (imageRect.Height < image.Height);

				imageElement.Rect = imageRect;
				this.ChildElements.Add(imageElement);
			}
			#endregion //Image UIElement

			#region SymbolCharactersUIElement
			// The editor replaces the symbols while editing, and nothing is added when no width is
			// left.
			if ((!isInEditMode && (remainingRectInsideBorders.Width > 0)) &&
				 symbolElementNeeded)
			{
				SymbolCharactersUIElement symbolElement = ExtractExistingElement(
					oldElements, typeof(SymbolCharactersUIElement), true)
					as SymbolCharactersUIElement;

				if (null == symbolElement)
					symbolElement = new SymbolCharactersUIElement(this, appointment);
				else
					symbolElement.Initialize(appointment, null);

				Size symbolSize = symbolElement.GetSize();

				Rectangle symbolRect = remainingRectInsideBorders;

				symbolRect.X = remainingRectInsideBorders.Right - symbolSize.Width - 1;

				symbolRect.Width = symbolSize.Width;
				symbolRect.Height = symbolSize.Height;

				symbolRect.Y = remainingRectInsideBorders.Top + (remainingRectInsideBorders.Height / 2) - (symbolSize.Height / 2);

				symbolElement.Rect = symbolRect;

				this.ChildElements.Add(symbolElement);

				// The symbol is pinned at the right end, so only the width shrinks.
				remainingRectInsideBorders.Width -= symbolSize.Width;
			}
			#endregion //SymbolCharactersUIElement

			#region Location Text UIElement
			string location = isInEditMode ? string.Empty : appointment.Location;

			bool locationTextSpecified = null != location && location.Length > 0;
			Size locationTextRectSize = locationTextSpecified ? scheduleControl.MeasureString(location, this) : Size.Empty;
			AppointmentLocationTextUIElement locationTextElement = null;
			Rectangle locationTextRect = Rectangle.Empty;

			// add locationTextElement
			if (locationTextSpecified)
			{
				locationTextElement = ExtractExistingElement(oldElements, typeof(AppointmentLocationTextUIElement), true) as AppointmentLocationTextUIElement;

				if (null == locationTextElement)
					locationTextElement = new AppointmentLocationTextUIElement(this, location);
				else
					locationTextElement.Text = location;

				locationTextElement.TextHAlign = HAlign.Left;
				locationTextElement.TextVAlign = VAlign.Middle;
			}
			#endregion //Location Text UIElement

			#region Editors
			// we need to determine where the editor goes
			IEditableActivity editableActivity = appointment as IEditableActivity;

			EmbeddableEditorBase editor = scheduleControl.EditorInfoProvider.GetEditor(editableActivity);

			EmbeddableUIElementBase editorElem = ExtractExistingElement(oldElements, editor.GetEmbeddableElementType(), true) as EmbeddableUIElementBase;

			EmbeddableEditorOwnerBase editorOwner = scheduleControl.EmbeddableEditorOwner; // the editors take the owner base class
			bool includeEditElements = scheduleControl.ShouldIncludeEditElements(appointment);

			// Pass false for hostElementIsManaged, so that if null is returned from the call to GetEmbeddableElement
			// the caller is responsible for managing the element creation/lifetime.
			editorElem = editor.GetEmbeddableElement(this, editorOwner, appointment, includeEditElements, false, false, false, editorElem);

			// position the editor
			Rectangle editorRect = remainingRectInsideBorders;
			// The click-to-add appointment and an appointment being edited take the full remaining
			// width; others take only the editor's preferred size.
			int editorWidth = remainingRectInsideBorders.Width; // default to 100% width
			if (appointment != scheduleControl.clickToAddAppointment && !isInEditMode)
			{
				bool useEditorEditSizing = !includeEditElements;
				editorWidth = Math.Min(editor.GetSize(editorOwner, appointment, useEditorEditSizing, true, false).Width, remainingRectInsideBorders.Width);
			}
			editorRect.Width = editorWidth;

			// position the location text
			int locationRectAreaWidtnh = remainingRectInsideBorders.Width - editorWidth;
			// The location text is dropped entirely once the editor takes all the remaining width.
			if (locationRectAreaWidtnh <= 0)
			{
				locationTextElement = null; // don't show
			}
			else
			{
				locationTextRect = remainingRectInsideBorders;
				locationTextRect.X += editorWidth;
				locationTextRect.Width = Math.Min(locationTextRectSize.Width, locationRectAreaWidtnh);
			}

			// ah, now we know how we need to position the editor and location text.  Position them.
			int xOffset = 0;

			// determine the total width
			int totalLocationTextWidth = 0;
			totalLocationTextWidth += null != editorElem ? editorRect.Width : 0;
			totalLocationTextWidth += null != locationTextElement ? locationTextRect.Width : 0;
 
			// account for text alignment
			if (totalLocationTextWidth < remainingRectInsideBorders.Width)
			{
				// assume left
				xOffset = 0;

				locationRectAreaWidtnh = remainingRectInsideBorders.Width - totalLocationTextWidth;
				// The unused width is split according to TextHAlign, so the editor and location
				// text move together as one block.
				switch ( appearance.TextHAlign )
				{
					case HAlign.Center:
						xOffset = locationRectAreaWidtnh / 2;
						break;
					case HAlign.Right:
						// The extra 1 pixel keeps right-aligned content off the border.
						xOffset = locationRectAreaWidtnh - 1;
						break;
				}
			}

			if (null != editorElem)
			{
				editorRect.Offset(xOffset, 0);
				editorElem.Rect = editorRect;

				this.ChildElements.Add(editorElem);
			}

			if ( null != locationTextElement )
			{
				locationTextRect.Offset(xOffset, 0);
				locationTextElement.Rect = locationTextRect;

				this.ChildElements.Add(locationTextElement);
			}

			#endregion // Editors
		}
		#endregion // PositionChildElementsOffice2007

		#region OnMouseDown

		/// <summary>
		/// Overridden. Called when a MouseDown occurs within the rect of this UIElement.
		/// </summary>
		/// <param name="args">A <see cref="MouseEventArgs"/>that contains the event data.</param>
		/// <param name="adjustableArea">True if the mouse is currently over an adjustable area of this element. </param>
		/// <param name="captureMouseForElement">A reference to the <see cref="UIElement"/> object that is capturing the mouse for the current operation.</param>
		/// <returns>If this method captures the Mouse it should return true so that no other element processes the event. </returns>
		/// <remarks><para class="note">Note: Upon successful entering of edit mode, must return true to prevent the UltraMonthViewSingle control from changing selection, which would immediately deactivate the editor.</para></remarks>
		protected override bool OnMouseDown(MouseEventArgs args, bool adjustableArea, ref UIElement captureMouseForElement)
		{
			UltraMonthViewSingleBase scheduleControl = this.ScheduleControl;
			Appointment appointment = this.Appointment;
			
			// LastSelectedActivityToReceiveMouseDown is set before the base handler, so it holds
			// this press's result when the resize logic runs.
			if (appointment.Selected)
				scheduleControl.LastSelectedActivityToReceiveMouseDown = appointment;
			else
				scheduleControl.LastSelectedActivityToReceiveMouseDown = null;

			return base.OnMouseDown(args, adjustableArea, ref captureMouseForElement);
		}

		#endregion // OnMouseDown

		#region OnMouseHover

		/// <summary>
		/// Overridden. Notifies that the mouse has remained stationary over the element for the duration of the current hover time.
		/// </summary>
		/// <seealso cref="WantsMouseHoverNotification"/>
		protected override void OnMouseHover()
		{
			base.OnMouseHover();

			// forward to the scheduleControl
			UltraMonthViewSingleBase scheduleControl = this.ScheduleControl;

			// show the tip
			if ( ( scheduleControl.TipStyleActivity & TipStyleActivity.Appointments ) == TipStyleActivity.Appointments &&
				scheduleControl.ViewStyleResolved == ViewStyle.Office2007)
			{
				// The tooltip is anchored one cursor-height below the pointer, so the cursor does
				// not cover it.
				Rectangle rectToAlignAgainst = new Rectangle(scheduleControl.PointToClient(Control.MousePosition), Size.Empty);
				rectToAlignAgainst.Offset(0, SystemInformation.CursorSize.Height);

				// determine the appearance for the tooltip
				AppearanceData appearance = new AppearanceData();
				AppearancePropFlags requestedProps = (AppearancePropFlags.FontData 	|
													AppearancePropFlags.TextHAlign		);

				scheduleControl.ResolveControlAppearanceHelper(ref appearance, ref requestedProps, scheduleControl.ScheduleControlRole);

				Appointment appointment = this.Appointment;

				// determine the text to use
				string tipText = scheduleControl.GetActivityToolTipTextOffice2007(appointment, ref appearance, ref rectToAlignAgainst);

				scheduleControl.ShowToolTip(tipText, rectToAlignAgainst);
			}
		}
		#endregion //OnMouseHover

		#region WantsMouseHoverNotification

		/// <summary>
		/// Indicates whether the element is interested in receiving mouse hover notifications.
		/// </summary>
		/// <seealso cref="OnMouseHover"/>
		/// <seealso cref="UIElement.MouseCaptureState"/>
		protected override bool WantsMouseHoverNotification
		{
			get 
			{ 
				UltraMonthViewSingleBase scheduleControl = this.ScheduleControl;

				// we don't want to show tooltips for the legacy styles.
				return scheduleControl.ViewStyleResolved == ViewStyle.Office2007; 
			}
		}
		#endregion // WantsMouseHoverNotification

		#region OnMouseEnter, OnMouseLeave

		/// <summary>
		/// Called when the cursor enters the Element's rect.
		/// </summary>
		/// <remarks>
		/// <para class="note"><span class="note">Note:</span> This method will only be called when the element is hit (point over the Rect) or the WantsAllEnterLeaveNotifications property returns true.</para>
		/// </remarks>
		/// <seealso cref="UIElement.WantsAllEnterLeaveNotifications"/>
		/// <seealso cref="OnMouseLeave"/>
		/// <seealso cref="OnMouseMove"/>
		/// <seealso cref="OnMouseDown"/>
		/// <seealso cref="OnMouseUp"/>
		protected override void OnMouseLeave()
		{
			base.OnMouseLeave ();

			UltraMonthViewSingleBase scheduleControl = this.ScheduleControl;

			// The tooltip is hidden on leave whatever the view style is.
			scheduleControl.toolTip.Hide();
		}
		#endregion // OnMouseEnter, OnMouseLeave

		#endregion // Methods
	
	}
}
