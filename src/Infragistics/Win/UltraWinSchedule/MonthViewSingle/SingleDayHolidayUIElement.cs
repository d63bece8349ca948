using System;
using Infragistics.Shared;
using Infragistics.Win;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule.MonthViewSingle
{
    #region SingleDayHolidayUIElement Class

	/// <summary>
	/// <b>UI Element</b> - represents a single day holiday in an <see cref="UltraMonthViewSingle"/> control.
	/// </summary>
	/// <remarks>
	/// <para class="body">For more information on working with UI Elements, see <see cref="UIElement"/>.</para>
	/// </remarks>
	public class SingleDayHolidayUIElement : HolidayUIElement
	{
		#region Private Members

		private AccessibleObject accessibleObject;

		#endregion //Private Members

		#region Constructor

		/// <summary>
		/// <b>Constructor</b> - initializes an instance of the class.
		/// </summary>
		/// <param name="parent">The parent element of this element.</param>
		/// <param name="holiday">The holiday associated with this element.</param>
		public SingleDayHolidayUIElement(UIElement parent, Holiday holiday) : base(parent, holiday)
		{
		}
		#endregion //Constructor

		#region Base Class Overrides

		#region PositionChildElements

		/// <summary>
		/// Overridden. Dynamically position the child elements collection.
		/// </summary>
		protected override void PositionChildElements()
		{
			// Existing children are dropped on every layout pass, so the image and text elements
			// are rebuilt from scratch each time rather than reused.
			if (null != this.childElementsCollection)
				this.childElementsCollection.Clear();

			// Children must be rebuilt after the clear; without this call a re-layout would leave
			// the holiday empty.
			this.AddChildUIElements();
		}

		#endregion // PositionChildElements

		#region AddChildUIElements

		private void AddChildUIElements()
		{
			// The cast throws if this element is hosted by a control that does not derive from
			// UltraMonthViewSingleBase.
			UltraMonthViewSingleBase control = (UltraMonthViewSingleBase)this.Control;

			// Resolve the holiday appearance.
			AppearanceData stateAppearance = new AppearanceData();
			// Every appearance property is requested, so the resolved data can carry image,
			// alignment and font settings together.
			AppearancePropFlags stateRequestedProps = AppearancePropFlags.All;

			control.ResolveHolidayAppearance(this.Holiday, ref stateAppearance, ref stateRequestedProps);

			ImageUIElement imageUIElement = null;

			// The image element is added only when the resolved appearance explicitly sets an
			// image and that image is not null.
			if (stateAppearance.HasPropertyBeenSet(AppearancePropFlags.Image))
			{
				Image image = (Image)stateAppearance.Image;

				// When the image is null, imageUIElement stays null and nothing is added to the child
				// collection; the text layout below then uses the full bounds.
				if (null != image)
				{
					imageUIElement = new ImageUIElement(this, image);

					this.ChildElements.Add(imageUIElement);

					// Align the image.
					control.AlignImageUIElement(imageUIElement,
						control.ConvertHAlignVAlignToContentAlignment(
						stateAppearance.ImageHAlign, stateAppearance.ImageVAlign));
				}
			}

			// The control's font is the fallback when the appearance carries no font data.
			Font font = control.Font;
			Font tempFont = null;

			if (stateAppearance.HasFontData)
			{
				// CreateFont may return null; tempFont keeps only a font created here so that only
				// that one is disposed at the end.
				tempFont = stateAppearance.CreateFont(font);

				// Use the new Font if one was created.
				if (null != tempFont)
					font = tempFont;
			}

			// Only the first line of the holiday name is displayed, while the measurement below
			// uses the whole name.
			TextUIElement textUIElement = new TextUIElement(this, UltraScheduleControlBase.GetFirstLineOfString(this.Holiday.Name));

			Size size = control.MeasureString(
				this.Holiday.Name, this.Holiday);

			// When the name is as wide as the element less padding on both sides, left alignment
			// keeps the start of the name visible. For example, with a width of 100 and a padding
			// of 4, any name 92 or wider is left aligned.
			if (size.Width >= this.Rect.Width - control.HolidayPadding * 2)
				stateAppearance.TextHAlign = HAlign.Left;

			Rectangle adjustedBounds = this.RectInsideBorders;

			if (null == imageUIElement)
			{
				textUIElement.Rect = adjustedBounds;
			}
			else
			{
				// The text takes whatever horizontal space the image does not use. For example,
				// with bounds at 10 and 120 wide and a 16 wide left image, the text starts at 26
				// and is 104 wide.
				int left = adjustedBounds.Left;
				int top = adjustedBounds.Top;
				int width = adjustedBounds.Width;
				int height = adjustedBounds.Height;

				if (stateAppearance.ImageHAlign == HAlign.Left)
				{
					left += imageUIElement.Rect.Width;
					width -= imageUIElement.Rect.Width;
				}
				else if (stateAppearance.ImageHAlign == HAlign.Right)
				{
					// A right aligned image only narrows the text; for other image alignments the
					// text keeps the full bounds and may overlap the image.
					width -= imageUIElement.Rect.Width;
				}

				textUIElement.Rect = new Rectangle(left, top, width, height);
			}

			this.ChildElements.Add(textUIElement);

			// The created font is disposed here, after layout is finished, and never the control's
			// own font.
			if (null != tempFont)
				tempFont.Dispose();
		}

		#endregion AddChildUIElements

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
		public override AccessibleObject AccessibilityInstance
		{
			get
			{
				// The accessible object is created once and cached for the life of the element.
				if ( this.accessibleObject == null )
				{
					UltraMonthViewSingle control = this.Control as UltraMonthViewSingle;

					// The control's factory is preferred when the host is an UltraMonthViewSingle;
					// other hosts fall back to the built in wrapper.
					if (control != null)
						this.accessibleObject = control.CreateAccessibilityInstance(this);
					else
						this.accessibleObject = new SingleDayHolidayAccessibleObject( this ).AccessibleObject;
				}

				return this.accessibleObject;
			}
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
				// When the control is not a schedule control, role is null and the GetRole call
				// below throws.
				UltraScheduleControlRoleBase role = control != null ? control.ScheduleControlRole : null;
				ScheduleControlBaseApplicationStylingRole appRole = ScheduleControlBaseApplicationStylingRole.ScheduleHoliday;

				return role.GetRole(appRole);
			}
		}

		#endregion //UIRole

		#endregion //Base Class Overrides	
    
		#region SingleDayHolidayAccessibleObject Class

		/// <summary>
		/// Class encapsulates the accessible object for a day holiday UI element.
		/// </summary>
        public class SingleDayHolidayAccessibleObject : AccessibleObjectWrapper
        {
            private SingleDayHolidayUIElement singleDayHolidayUIElement;

   			/// <summary>
			/// Standard constructor 
			/// </summary>
			/// <param name="singleDayHolidayUIElement">UI element on which to compute accessible state</param>
			public SingleDayHolidayAccessibleObject(SingleDayHolidayUIElement singleDayHolidayUIElement) 
            {
				// The wrapper reads everything from the element, so a null element is rejected at
				// construction.
				if (singleDayHolidayUIElement == null)
				{
					throw new ArgumentNullException("singleDayHolidayUIElement");
				}
				this.singleDayHolidayUIElement = singleDayHolidayUIElement;
            }

    		/// <summary>
			/// The screen relative coordinates of the label
			/// </summary>
            public override System.Drawing.Rectangle Bounds
            {
                get
                {
					Control control = singleDayHolidayUIElement.Control;
					// With no control or no window handle there is no screen position, so empty
					// bounds are returned; State then reports Offscreen.
					if (control == null || control.IsHandleCreated == false)
						return Rectangle.Empty;

					// ClipRect is used rather than Rect, so only the visible part of the holiday
					// is reported.
					return control.RectangleToScreen(singleDayHolidayUIElement.ClipRect);
                }
            }

			/// <summary>
			/// Not implemented and returns null
			/// </summary>
			/// <param name="index">The specified index of the child to retrieve</param>
			/// <returns>AccessibleObject or null</returns>
			public override System.Windows.Forms.AccessibleObject GetChild(int index) 
            {
				return null;
            }

			/// <summary>
			/// Returns 0 (zero) for the child count.
			/// </summary>
            public override int GetChildCount() 
            {
                return 0;
            }

    		/// <summary>
            /// Returns the marshalling control.
            /// </summary>
            /// <returns>Returns the marshalling control</returns>
            protected override Control GetMarshallingControl() 
            {
                return singleDayHolidayUIElement.Control;
            }

            /// <summary>
			/// Returns the accessible object corresponding to the currently selected child.
			/// </summary>
			/// <returns>AccessibleObject instance or null</returns>
			public override AccessibleObject GetSelected() 
			{
				// The element counts as its own selection, and only while its state includes
				// Selected.
				if ((this.State & AccessibleStates.Selected) != AccessibleStates.Selected)
					return null;

				return base.AccessibleObject;
			}

            /// <summary>
            /// Name which will be presented to accessibility clients.
            /// </summary>
            public override string Name
            {
				get
				{					
					// A name assigned through the setter takes precedence over the generated text.
					string name = base.Name;
					if (name != null && name.Length > 0)
						return name;

					StringBuilder stb = new StringBuilder();
					stb.Append("Holiday: ");
					// The generated name holds the holiday name and its long start date on two
					// lines.
					stb.Append(this.singleDayHolidayUIElement.Holiday.Name);
					stb.Append(Environment.NewLine);
					stb.Append(this.singleDayHolidayUIElement.Holiday.StartDate.ToLongDateString());

					return stb.ToString();
				}
				set
				{
					base.Name = value;
				}
            }

			/// <summary>
			/// Gets the accessible object in the specified direction.
			/// </summary>
			/// <param name="navdir">One of the AccessibleNavigation values.</param>
			/// <returns>Returns a re AccessibleObject in the specified direction if one is found, otherwise a null reference (Nothing in Visual Basic).</returns>
			public override AccessibleObject Navigate(AccessibleNavigation navdir)
            {
				// Navigation is worked out relative to the enclosing day; outside a day nothing
				// can be reached.
				IAccessibleDayUIElement dayElement = this.singleDayHolidayUIElement.GetAncestor(typeof(IAccessibleDayUIElement)) as IAccessibleDayUIElement;

				if (dayElement == null)
					return null;

				AccessibleObject value = UltraMonthViewSingleBase.NavigateActivities( dayElement, this.singleDayHolidayUIElement, navdir);
				if (value != null)
					return value;

				// When the day based navigation finds nothing, the base navigation is used.
				return base.Navigate(navdir);
			}

			/// <summary>
			/// Gets the Accessible Parent.
			/// </summary>
			public override AccessibleObject Parent 
			{
				get 
				{
					if (this.singleDayHolidayUIElement.parentElement == null)
						return null;
					// The parent's accessible object is returned, keeping the tree consistent with
					// the element hierarchy.
					return this.singleDayHolidayUIElement.parentElement.AccessibilityInstance;
				}
			}
		    


			/// <summary>
			/// Returns the role for this instance.
			/// </summary>
			public override AccessibleRole Role
			{
				get { return AccessibleRole.Text; }
			}

			/// <summary>
			/// Selects the object.
			/// </summary>
			/// <param name="flags">Options for selecting the object.</param> 
			public override void Select(AccessibleSelection flags)
			{
			}

			/// <summary>
			/// Gets an AccessibleState corresponding to the current state of the associated element.
			/// </summary>
			public override AccessibleStates State
			{
				get
				{
					Holiday holiday = this.singleDayHolidayUIElement.Holiday;
					AccessibleStates state = AccessibleStates.None;

					UltraMonthViewSingleBase monthView = this.singleDayHolidayUIElement.Control as UltraMonthViewSingleBase;
					if (monthView == null)
						return state;

					// Disabled takes precedence over invisibility; the selectable and selected
					// states are set only when the control is enabled and both it and the holiday
					// are visible.
					if (!monthView.Enabled)
						state |= AccessibleStates.Unavailable;
					else if (!monthView.Visible || !holiday.Visible)
						state |= AccessibleStates.Invisible;
					else
					{
						state |= AccessibleStates.Selectable;

						if (holiday.Selected)
							state |= AccessibleStates.Selected;
					}

					// Offscreen is added on top of any of the states above whenever the bounds are
					// empty.
					if (this.Bounds.IsEmpty)
						state |= AccessibleStates.Offscreen;

					return state;
				}
			}
		}
		#endregion // SingleDayHolidayAccessibleObject Class	
	}

	#endregion //SingleDayHolidayUIElement Class	
}
