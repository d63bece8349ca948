using System;
using System.Windows.Forms;
using System.Globalization;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Reflection;

using Infragistics.Win;
using Infragistics.Win.AppStyling;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule.DayView
{
	/// <summary>
	/// UIElement for a day header.  Sometimes this is associated with an Owner, in which case
	/// it appears in the top area when grouping by owner, and this is the element that is
	/// used for drag/drop.
	/// </summary>
	public class DayHeaderUIElement : GroupColumnHeaderUIElementBase
	{
		#region Constructors

		/// <summary>
		/// Creates a new instance of the DayHeaderUIElement class.
		/// </summary>
		/// <param name="parent"></param>
		/// <param name="visibleDayIndex"></param>
		public DayHeaderUIElement( UIElement parent, int visibleDayIndex ) : base( parent, false, visibleDayIndex == 0, visibleDayIndex == ((UltraDayView)parent.Control).VisibleDays.Count - 1 )
		{
			VisibleDay visibleDay = this.DayView.VisibleDays[visibleDayIndex];

			this.date = visibleDay.Date;

			this.PrimaryContext = visibleDay;
		}

		/// <summary>
		/// Creates a new instance of the DayHeaderUIElement class.
		/// </summary>
		/// <param name="parent"></param>
		/// <param name="date"></param>
		/// <param name="owner"></param>
		/// <param name="isGroupHeader"></param>
		/// <param name="isFirstVisibleHeader"></param>
		/// <param name="isLastVisibleHeader"></param>
		public DayHeaderUIElement( UIElement parent, DateTime date, bool isGroupHeader, bool isFirstVisibleHeader, bool isLastVisibleHeader, Owner owner ) : base( parent, isGroupHeader, isFirstVisibleHeader, isLastVisibleHeader )
		{
			this.date = date;
			this.PrimaryContext = date;
			this.owner = owner;
		}

		#endregion Constructors

		#region Static Fields

		internal static readonly string FONT_NAME = "Tahoma";
		internal static readonly int FONT_SIZE = 8;
		internal static readonly DefaultableBoolean FONT_BOLD = DefaultableBoolean.False;
		internal static readonly DefaultableBoolean FONT_ITALIC = DefaultableBoolean.False;
		internal static readonly DefaultableBoolean FONT_UNDERLINE = DefaultableBoolean.False;
		internal static readonly DefaultableBoolean FONT_STRIKEOUT = DefaultableBoolean.False;

		#endregion Static Fields
        
		#region Private Data

		// SSP 1/30/04 UWN233
		// Added this member variable to keep track of which mouse button was last down.
		// This we can use in the double click event handler to see if the mouse button
		// that is currently down is left button.
		//
		private DateTime date;
		private MouseButtons lastMouseDownButton;
		private UltraWinSchedule.Owner owner;

		private GroupColumnHeaderUIElementBase.GroupColumnHeaderUIElementAccessibleObjectBase accessibleInstance;
        
		#endregion

		#region Override Methods

		#region DrawBorders

		/// <summary>
		/// Used to draw the borders for the column header element.
		/// </summary>
		protected override void DrawBorders( ref UIElementDrawParams drawParams )
		{
			base.DrawBorders( ref drawParams );

			// JJD 11/18/03 - add support for NC 2004 office theme
			if ( this.DayView.ViewStyleResolved == ViewStyle.Office2007 )
				return;

			// SSP 1/21/04 UWN97
			// Made TodayBorderColor a public property.
			//
			// SSP 2/26/04
			// Moved the today border drawing code from the base class to this class so we can
			// just draw a border line at the bottom instead of drawing the whole border.
			//
			if ( this.date == DateTime.Today )
			{
				// SSP 1/21/04 UWN97
				// Made TodayBorderColor a public property.
				//
				Color todayBorderColor = this.DayView.TodayBorderColor;

				// An empty TodayBorderColor turns the today underline off.
				if ( ! todayBorderColor.IsEmpty )
				{
					// SSP 2/26/04
					// Moved the today border drawing code from the base class to this class so we can
					// just draw a border line at the bottom instead of drawing the whole border.
					//
					Rectangle rect = this.Rect;
					Rectangle rcInsideBorders = this.RectInsideBorders;

					Pen pen = Utilities.CreatePen( todayBorderColor );
						
					// The last header's right border would overlap the line's final pixel, so the
					// line is shortened by one.
					int rightOffset = this.IsLastVisibleHeader ? 1 : 0;
					// Only a one-pixel line along the bottom edge is drawn for today, not a full
					// border.
					drawParams.Graphics.DrawLine( pen, new Point( rcInsideBorders.Left, rect.Bottom - 1 ), new Point( rcInsideBorders.Right - rightOffset, rect.Bottom - 1 ) );
				
					pen.Dispose( );
				}
			}
		}

		#endregion DrawBorders

		#region GetContext

		/// <summary>
		/// Returns a context object based on the specified type
		/// </summary>
		/// <param name="type">The type of context object to return</param>
		/// <param name="checkParentElementContexts">If true will call GetContext on the parent element if it can't be found on the current element</param>
		/// <returns>The context object if one is found otherwise null</returns>
		public override object GetContext( Type type, bool checkParentElementContexts )
		{
			if ( type == typeof( VisibleDay ) )
				return this.DayView.VisibleDays[this.date];

			if ( type == typeof( DateTime ) )
				return this.date;
			
			// The owner is returned only if one was set. Otherwise the lookup falls through to the
			// parent when allowed.
			if ( typeof( UltraWinSchedule.Owner ).IsAssignableFrom( type ) && null != owner )
				return owner;

			if ( null != this.Parent)
			{
				// When the parent is not consulted, unmatched types return null.
				if ( checkParentElementContexts ) 
					return this.Parent.GetContext( type );
			}

			return null;
		}

		#endregion GetContext

		#region InitAppearance

		/// <summary>
		/// Used by child classes to initialize the appearance structure for this UI Element.
		/// </summary>
		protected override void InitAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			DayView.ResolveDayHeaderAppearance( this.date, ref appearance, ref requestedProps, this.owner, this.IsHotTracking );

			// BF 11/12/03 until we find a way to apply role properly with double-scoped UIElements (e.g. group + header)
			requestedProps &= ~( (AppearancePropFlags)65011720L );

			base.InitAppearance( ref appearance, ref requestedProps );
		}

		#endregion InitAppearance

		#region OnDoubleClick

		/// <summary>
		/// Invoked when the mouse is double clicked.
		/// </summary>
		/// <param name="adjustableArea">True if the double click is on an adjustable area</param>
		protected override void OnDoubleClick( bool adjustableArea )
		{
			base.OnDoubleClick( adjustableArea );

			// SSP 1/30/04 UWN233
			// Added the following if block
			//
			UltraDayView dayView = this.DayView;
			// The dialog opens only on a left double-click. lastMouseDownButton is recorded in
			// OnMouseDown because OnDoubleClick carries no button information.
			if ( dayView.AutoAppointmentDialog && MouseButtons.Left == this.lastMouseDownButton )
			{
				// A locked owner never gets a new appointment from its header.
				if ( null != this.owner && this.owner.Locked )
					return;

				// Any in-place edit is ended first. If it is still in progress afterward, no
				// dialog opens, so there are never two edits at once.
				dayView.InPlaceApptEditManager.EndCurrentEdit( false, true );
				if ( dayView.InPlaceApptEditManager.EditInProgress )
					return;

				dayView.DisplayAppointmentDialog( true, this.date, this.owner );
			}
		}

		#endregion OnDoubleClick
		
		#region OnMouseDown

		/// <summary>
		/// Called when a mouse button is pressed over the element.
		/// </summary>
		/// <param name="e"></param>
		/// <param name="adjustableArea"></param>
		/// <param name="captureMouseForElement"></param>
		/// <returns></returns>
		protected override bool OnMouseDown( MouseEventArgs e, bool adjustableArea, ref UIElement captureMouseForElement )
		{
			bool ret = base.OnMouseDown( e, adjustableArea, ref captureMouseForElement );
			// The button must be stored on every press so the next double-click can check it.
			this.lastMouseDownButton = e.Button;

			// SSP 1/30/04 UWN233
			// Set the ActiveOwner property.
			//
			this.DayView.ActiveOwner = this.owner;

			return ret;
		}

		#endregion OnMouseDown		
	
		#endregion Override Methods

		#region Properties

		#region SelectableItem

		/// <summary>
		/// Returns an object that implements the ISelectableItem interface that will resolve to this UIElement.
		/// </summary>
		public override ISelectableItem SelectableItem
		{
			get
			{
				UltraDayView dayView = this.DayView;
				// Without grouping, or for a plain day header, selection resolves to the visible
				// day. Only a group header selects through the base.
				if ( DayViewGroupingStyle.None == dayView.GroupingStyle || ! this.IsGroupHeader )
					return dayView.VisibleDays[this.date];
				else
					return base.SelectableItem;
			}
		}


		#endregion SelectableItem

		#region Date

		/// <summary>
		/// Returns the date associated with this element
		/// </summary>
		public DateTime Date
		{
			get
			{
				return this.date;
			}
		}
		
		#endregion Date

		#region UIRole

		/// <summary>
		/// Abstract method that must be implemented by derived classes to return the UIRole
		/// needed to resolve the appearance for this element.
		/// </summary> 
		public override UIRole UIRole
		{
			// AS 3/16/06 AppStyling
			get
			{
				UltraScheduleControlBase scheduleControl = this.Control as UltraScheduleControlBase;

				UltraScheduleControlRoleBase scheduleRoles = scheduleControl != null
					? scheduleControl.ScheduleControlRole : null;

				ScheduleControlBaseApplicationStylingRole role
					= (this.Date == DateTime.Today) 
					? ScheduleControlBaseApplicationStylingRole.HeaderToday 
					: ScheduleControlBaseApplicationStylingRole.Header;

				// scheduleRoles is null when the control is not an UltraScheduleControlBase, and
				// this call is made on it without a check.
				return scheduleRoles.GetRole( role );
			}
		}

		#endregion UIRole

		// SSP 6/4/04 UWN265
		// Overrode CanHotTrack to not support hot tracking when there is only one day view visible to
		// the user.
		//
		#region CanHotTrack

		/// <summary>
		/// Returns true if the element can be hot tracked. This is used to determine whether
		/// to show a tooltip for the element or not.
		/// </summary>
		protected override bool CanHotTrack
		{
			get
			{
				// With fewer than two columns in view there is nothing to tell apart, so hot
				// tracking and its tooltip are turned off.
				if ( this.DayView.InViewColumnCount < 2 )
					return false;

				return true;
			}
		}

		#endregion // CanHotTrack
        
		#endregion Properties
		
		#region PositionChildElements

		/// <summary>
		/// Called to initialize the child element list for this element.  
		/// </summary>
		protected override void PositionChildElements( )
		{
			UltraDayView dayView = this.DayView;
			Rectangle relativeRect;
			Rectangle rect;
			Rectangle insideBorders = this.RectInsideBorders;

			string format = string.Empty;

            // JJD 11/17/03 added - fix for nc32-9614
			int indentOffset = 0;

            // JJD 12/18/98 - Get current collection of child elements
            UIElementsCollection oldElements = this.ChildElements;

			// We will create new elements from scratch so initial
			// availableChildElements to null so we don't reuse
			this.childElementsCollection = null;

			VisibleDay vd = dayView.VisibleDays[this.date];

			// To display date, that displayed could be using formatting or could be
			// using the text of the visible day.  If either the text or format are not
			// available then we need locally computed values
			bool textAvailable = vd.Text != null && vd.Text.Length > 0;
			bool formatAvailable = dayView.DayTextFormat != null && dayView.DayTextFormat.Length > 0;

            // JJD 11/18/03 - nc04 theme support
			// SSP 6/1/04 - Reorganization
			// If the developer has set the date header format or the text of the visible day,
			// then we can't use the Office2007 style rendering. So in that case do the default
			// rendering as before.
			//
			if ( ! ( textAvailable || formatAvailable ) && ViewStyle.Office2007 == dayView.ViewStyleResolved )
			{
				this.PositionChildElementsOffice2007( dayView, oldElements, insideBorders );
			}
			else
			{
				#region Classic view style

				if ( this.IsFirstVisibleHeader || this.IsLastVisibleHeader )
				{
					// JJD 1/26/05 - NAS 5.1 Scrolling button support
					// Check if we are printing. If we are don't add the buttons since
					// this would lead to the button artifacts being printed
					//
					if ( this.GetAncestor( typeof( GroupUIElement ) ) is GroupUIElement
						&& dayView.GroupingStyle == DayViewGroupingStyle.OwnerWithinDate
						&& dayView.NeedGroupScrollButtons
						&& !dayView.IsPrint )
					{

						int maxScrollWidth = 0;

						// Create the scroll buttons in the normal position
						if ( this.IsFirstVisibleHeader )
							maxScrollWidth = GroupScrollButtonUIElement.AddScrollButton( 
								this
								, oldElements
								, insideBorders
								, true 
							);

						// then the last header scroll buttons on top
						if ( this.IsLastVisibleHeader )
							maxScrollWidth = Math.Max( maxScrollWidth, GroupScrollButtonUIElement.AddScrollButton( 
								this
								, oldElements
								, insideBorders
								, false 
							) );

						// Get the new remaining rect
						insideBorders.Inflate( -maxScrollWidth, 0 );
					}
				}

				// JJD 8/17/04 - UWN3471 Merlin uses default appearance
				// Call the COMMON dayheader appearance resolution.
				AppearanceData headerAppearance = new AppearanceData();
				// These flags are resolved through InitAppearance, which also clears the
				// role-related bits before the base resolves them.
				AppearancePropFlags flags = (AppearancePropFlags)65012216L;

				// JJD 8/17/04 - UWN3471 Merlin uses default appearance
				// Init the header appearance.
				this.InitAppearance( ref headerAppearance, ref flags );

				// JJD 8/17/04 - UWN3471 Merlin uses default appearance
				// moved here from the DayView
				//
				// Check for an image in the appearance
				//
				bool imageAvailable = null != headerAppearance.Image && headerAppearance.Image is Image;

				// If exists and we need to draw it then adjust remaining
				// rectangle and create image element
				//
				Image headerImage = headerAppearance.Image as Image;
                    
				int availableSpace = insideBorders.Width;
				// The image height is capped at the inner height minus one. A taller image is
				// clipped to this height rather than overflowing the header.
				int imageOffset = insideBorders.Height - 1;

				if ( imageAvailable )
				{
					// Reserve the image width plus 4 pixels of gap before choosing a format, so
					// the chosen date text still fits beside the image. For example, a 100-pixel
					// cell with a 16-pixel image leaves 80 pixels.
					availableSpace -= headerImage.Width + ( 4 );
					imageOffset = Math.Min( imageOffset, headerImage.Height );
				}

				// Custom day text takes precedence over formatting, so no format is computed when
				// the visible day has text.
				bool isAlarmCell = textAvailable;

				if ( !isAlarmCell )
				{
					format = this.GetDayHeaderFormat( availableSpace, headerAppearance );
				}

				TextUIElement textElement = (TextUIElement)UIElement.ExtractExistingElement(oldElements, typeof(TextUIElement), true);    

				if ( textElement == null )
				{
					// The placeholder text is overwritten with formatString before the element is
					// added.
					textElement = new TextUIElement(this, "foo");
				}
				else
				{
					// A reused text element has its alignment reset so values from a previous
					// layout don't carry over.
					textElement.TextHAlign = HAlign.Default;
					textElement.TextVAlign = VAlign.Default;
				}

				relativeRect	= insideBorders;
				rect			= relativeRect;

				#region Image

				if ( imageAvailable )
				{
					if ( headerAppearance.ImageHAlign == HAlign.Left
						|| headerAppearance.ImageHAlign == HAlign.Right )
					{
						ImageUIElement imageElement = new ImageUIElement(this, headerImage);
						Rectangle imageRect = rect;

						// Left-aligned
						if (headerAppearance.ImageHAlign == HAlign.Left)
						{
							imageRect.X			+= 2;
							imageRect.Width		= headerImage.Width;
							imageRect.Height	= imageOffset;

							relativeRect.X		+= imageRect.Width + (2);
							relativeRect.Width	-= imageRect.Width + (2);
						}
						// Right-aligned
						else
						{
							// The right-aligned image is placed 2 pixels inside the right edge and
							// then moved further left by the border indent.
							imageRect.X = imageRect.Right - headerImage.Width - 2;
							imageRect.Width	= headerImage.Width;
							imageRect.Height = imageOffset;

							// With flat-mode enabled, there won't be 
							// a border to contend with
							indentOffset = (dayView.UseFlatModeResolved) ? 2 : 4;

							imageRect.X		-= indentOffset;
    
							relativeRect.Width -= imageRect.Width + 2;
						}

						if (imageRect.Height < rect.Height)
						{
							switch (headerAppearance.ImageVAlign)
							{
								case VAlign.Top:
									imageRect.Y += 2;
									break;
								case VAlign.Bottom:
									imageRect.Y = rect.Bottom - imageRect.Height - 3;
									break;
								default:
									// center if not specified
									imageRect.Y += (rect.Height - imageRect.Height) / 2;
									break;
							}
						}
            
						imageElement.Rect = imageRect;
						this.ChildElements.Add(imageElement);
					}
				}
				#endregion Image

				// Need measured size to check alignment
				Size measuredText = Size.Empty;

				string formatString;
				if ( textAvailable )
					formatString = vd.Text;
				else if ( "d".Equals( format ) )
					formatString = vd.Date.ToString( "%d" );
				else
					formatString = vd.Date.ToString( format );

				// SSP 6/1/04 - Reorganization
				// Changed the following line of code to call the MeasureString so that 
				// time zones are not displayed in the format specified.
				//
				measuredText = dayView.MeasureString( headerAppearance, null, formatString );

				#region TextElement
                
				int textWidth = measuredText.Width;

				// A centered image is laid out together with the text, so its width plus the
				// 4-pixel gap counts toward the width being aligned.
				if ( imageAvailable )
					if ( headerAppearance.ImageHAlign == HAlign.Center || headerAppearance.ImageHAlign == HAlign.Default )
						textWidth += headerImage.Width + 4;

				// The text rect is narrowed and shifted only when the text is narrower than the
				// space. Otherwise it keeps the full rect and is left to clip.
				if ((headerAppearance.TextHAlign != HAlign.Left) && (textWidth < relativeRect.Width))
				{
					// Right-aligned 
					if (headerAppearance.TextHAlign == HAlign.Right)
					{
						relativeRect.X			= relativeRect.Right - textWidth;
						
						// With flat-mode enabled, there won't be 
						// a border to contend with
						indentOffset = (dayView.UseFlatModeResolved) ? 2 : 4;

						relativeRect.X		-= indentOffset;
					}
					// Anything other than Left-aligned is assumed to be CenterAligned
					else
					{
						// For example, a 120-pixel rect holding 80 pixels of content starts 20
						// pixels in.
						relativeRect.X		+= ((relativeRect.Width- textWidth) / 2);
					}
					
					relativeRect.Width	= textWidth;
				}

				// If there is an image, and that image should be centered along with the text
				if (imageAvailable && (headerAppearance.ImageHAlign == HAlign.Center || headerAppearance.ImageHAlign == HAlign.Default))
				{
					// Add a new ImageUIElement
					ImageUIElement imageElement = new ImageUIElement(this, headerImage);
					Rectangle imageRect = relativeRect;

					imageRect.X			+= 2;
					imageRect.Width		= headerImage.Width;
					imageRect.Height	= imageOffset;

					// The 2 extra pixels leave room for the top offset. Without them, a
					// near-full-height image is left at the rect's top.
					if ((imageRect.Height + 2) < relativeRect.Height)
					{
						switch (headerAppearance.ImageVAlign)
						{
							case VAlign.Top:
								imageRect.Y += 2;
								break;
							case VAlign.Bottom:
								imageRect.Y = relativeRect.Bottom - imageRect.Height - 3;
								break;
							default:
								// center if not specified
								imageRect.Y += (relativeRect.Height - imageRect.Height) / 2;
								break;
						}
					}

					imageElement.Rect = imageRect;
					this.ChildElements.Add(imageElement);

					// The image is drawn at X+2 but 4 pixels are consumed after its width. The
					// text starts 2 pixels past the image's right edge.
					relativeRect.X		+= imageRect.Width + (4);
					relativeRect.Width	-= imageRect.Width + (4);
				}

				textElement.Rect = relativeRect;
				textElement.Text = formatString;
				this.ChildElements.Add(textElement);

				#endregion TextElement
				#endregion Classic view style

			}
		}
		#endregion // PositionChildElements

		// SSP 6/1/04 UWN65
		// Added the following method from the DayView class to position the content rect of Office 2007 day
		// header locally.
		//
		#region PositionChildElementsOffice2007

		private void PositionChildElementsOffice2007( UltraDayView dayView, UIElementsCollection oldElements, Rectangle rectInsideBorders )
		{
			string dayText = dayView.VisibleDays[ this.date ].Text;
			ScheduleDrawUtility.PositionChildElementsOffice2007DayHeader( this, oldElements, this.date, this.owner, dayText );
		}

		#endregion // PositionChildElementsOffice2007

		#region Initialize

		internal void Initialize( DateTime date
			, bool isGroupHeader
			, bool isFirstVisibleHeader
			, bool isLastVisibleHeader
			, Owner owner )
		{
			// The cached accessible object holds a name built from the old date and owner, so it
			// is dropped before this element is reinitialized.
			this.accessibleInstance = null;
            base.Initialize( isGroupHeader, isFirstVisibleHeader, isLastVisibleHeader );

			this.date = date;
			this.PrimaryContext = date;
			this.owner = owner;
		}

		#endregion Initialize

		#region GetDayHeaderFormat

		internal string GetDayHeaderFormat( int availableSpace, Infragistics.Win.AppearanceData appearanceData )
		{
			return this.GetDayHeaderFormat( availableSpace, appearanceData, false );
		}

		internal string GetDayHeaderFormat( int availableSpace, Infragistics.Win.AppearanceData appearanceData, bool dayOfWeekNameOnly )
		{
			UltraDayView dayView = this.DayView;

			// A developer-set DayTextFormat always wins, and no measuring is done.
			if ( dayView.DayTextFormat != null && dayView.DayTextFormat.Length > 0 )
				return dayView.DayTextFormat;

			bool noMatch = false;

			// JJD 1/26/05 - NAS 5.1 Scrolling button support
			// Use GetCachedGraphics to obtain the dayview's cached graphics
			Graphics g = dayView.GetCachedGraphics();
			
			// Get the font to use to find the header text
			Font font = appearanceData.CreateFont( dayView.Font );
			// Only a font created from the appearance is disposed in the finally block. The
			// control's own Font is borrowed and must stay alive.
			bool fontCreated;
			if ( font == null )
			{
				// JJD 1/26/05 - NAS 5.1 Scrolling button support
				// Keep track of whether or not we created the font or not
				//
				fontCreated = false;
				font = dayView.Font;
			}
			else
				fontCreated = true;

			// JJD 1/26/05 - NAS 5.1 Scrolling button support
			// Use try/finally to guarantte releasing the graphics
			// regardless is an exception occurs
            try
            {

				string ourFormat = String.Empty;

				// Iterate through the formats from longest to shortest (sort of) until we find a match
				for ( int i=0; i < 4; i++ )
				{
					// With dayOfWeekNameOnly, only "dddd" and "ddd" are tried. If neither fits,
					// the method returns an empty string instead of falling back to the short date
					// pattern.
					if ( dayOfWeekNameOnly && i > 1 )
						break;

					noMatch = false;

					// Set the format string, from largest to smallest
					//
					switch ( i )
					{
						case 0:
							if ( dayOfWeekNameOnly )
								ourFormat = "dddd";
							else
							{
								ourFormat = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.LongDatePattern;
								UltraScheduleControlBase.StripYearPortionFromFormatString( ref ourFormat );	
								UltraScheduleControlBase.CleanFormatString( ref ourFormat );
								UltraScheduleControlBase.StripLiteralsOffEndsOfDateFormatString( ref ourFormat );
							}
							break;
						case 1:
							if ( dayOfWeekNameOnly )
								ourFormat = "ddd";
							else
							{
								ourFormat = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.LongDatePattern;
								UltraScheduleControlBase.StripYearPortionFromFormatString( ref ourFormat );	
								UltraScheduleControlBase.CleanFormatString( ref ourFormat );
								UltraScheduleControlBase.StripLiteralsOffEndsOfDateFormatString( ref ourFormat );
								UltraScheduleControlBase.ReplaceIfNotInsideLiteralString( "MMMM", "MMM", ref ourFormat );
								UltraScheduleControlBase.StripLiteralsOffEndsOfDateFormatString( ref ourFormat );
							}
							break;
						case 2:
							ourFormat = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.LongDatePattern;
							UltraScheduleControlBase.StripYearPortionFromFormatString( ref ourFormat );	
							UltraScheduleControlBase.CleanFormatString( ref ourFormat );
							UltraScheduleControlBase.StripLiteralsOffEndsOfDateFormatString( ref ourFormat );
							UltraScheduleControlBase.ReplaceIfNotInsideLiteralString( "MMMM", "MMM", ref ourFormat );
							UltraScheduleControlBase.StripLiteralsOffEndsOfDateFormatString( ref ourFormat );
							UltraScheduleControlBase.ReplaceIfNotInsideLiteralString( "dddd", "ddd", ref ourFormat );
							UltraScheduleControlBase.StripLiteralsOffEndsOfDateFormatString( ref ourFormat );
							break;
						case 3:
							ourFormat = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.LongDatePattern;
							UltraScheduleControlBase.StripYearPortionFromFormatString( ref ourFormat );	
							UltraScheduleControlBase.CleanFormatString( ref ourFormat );
							UltraScheduleControlBase.StripLiteralsOffEndsOfDateFormatString( ref ourFormat );
							UltraScheduleControlBase.ReplaceIfNotInsideLiteralString( "M", String.Empty, ref ourFormat );
							UltraScheduleControlBase.StripLiteralsOffEndsOfDateFormatString( ref ourFormat );
							UltraScheduleControlBase.ReplaceIfNotInsideLiteralString( "dddd", "ddd", ref ourFormat );
							// A lone "d" is a standard short-date specifier, not a day number.
							// Doubling it keeps the result a custom pattern that yields the day of
							// month.
							if ( "d".Equals( ourFormat ) )
								ourFormat = "dd";
							UltraScheduleControlBase.ReplaceIfNotInsideLiteralString( ",", String.Empty, ref ourFormat );
							UltraScheduleControlBase.ReplaceIfNotInsideLiteralString( "  ", " ", ref ourFormat );
							UltraScheduleControlBase.StripLiteralsOffEndsOfDateFormatString( ref ourFormat );
							break;
						// The loop index runs only from 0 to 3, so this branch is never reached.
						default:
							ourFormat = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
							UltraScheduleControlBase.StripYearPortionFromFormatString( ref ourFormat );	
							UltraScheduleControlBase.CleanFormatString( ref ourFormat );
							UltraScheduleControlBase.StripLiteralsOffEndsOfDateFormatString( ref ourFormat );
							break;
					}

					// Check our format against every visible day
					VisibleDaysCollection visibleDays = dayView.VisibleDays;
					int count = visibleDays.Count;

					// Every visible day is measured, not just this one, because day and month
					// names differ in length between dates. A format that fits one date can
					// overflow on another.
					for ( int visibleDayIndex = 0; visibleDayIndex < count; visibleDayIndex++ )
					{
						DateTime date = visibleDays[visibleDayIndex].Date;

						String format = ourFormat;
						// Day-of-week and month descriptions are substituted into a per-date copy.
						// This leaves ourFormat unchanged for the next date and for the return
						// below.
						dayView.ApplyDayOfWeekDescriptionToFormatString( date, ref format );
						dayView.ApplyMonthOfYearDescriptionToFormatString( date, ref format );

						Size size = dayView.MeasureStringF( g, dayView.VisibleDays[visibleDayIndex].Day.Date.ToString( format ), font ).ToSize( );

						if ( size.Width > availableSpace )
						{
							noMatch = true;
							break;
						}
					}

					// If no match, then break out of the loop
					// and return the format string
					if ( ! noMatch )
					{
						DateTime date = this.Date;

						// Apply day of week description etc... here as well.
						// 
						dayView.ApplyDayOfWeekDescriptionToFormatString( date, ref ourFormat );
						dayView.ApplyMonthOfYearDescriptionToFormatString( date, ref ourFormat );

						return ourFormat;
					}
				}

				if ( dayOfWeekNameOnly )
					return String.Empty;

				// If we get to here, that means that even
				// the short date pattern doesn't fit into
				// the space available - so just return that

				ourFormat = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;			
				UltraScheduleControlBase.StripYearPortionFromFormatString( ref ourFormat );	
				UltraScheduleControlBase.CleanFormatString( ref ourFormat );
				UltraScheduleControlBase.StripLiteralsOffEndsOfDateFormatString( ref ourFormat );

				return ourFormat;
            }
			finally
			{
				// JJD 1/26/05 - NAS 5.1 Scrolling button support
				// Use try/finally to guarantte releasing the graphics
				// regardless is an exception occurs
				dayView.ReleaseCachedGraphics( g );

				if ( fontCreated )
					font.Dispose();
			}
		}

		#endregion GetDayHeaderFormat

		#region ExtractElement

		internal static object ExtractElement( UIElementsCollection oldElements, Type type )
		{
			// Check if element present in previous collection
			return UIElement.ExtractExistingElement( oldElements, type, true );
		}


		#endregion ExtractElement

		#region AccessibilityObject

		/// <summary>
		/// Returns the <see cref="AccessibleObject"/> for this element
		/// </summary>
		public override AccessibleObject AccessibilityInstance
		{
			get 
			{
				if(accessibleInstance == null)
				{
					AccessibleRole role = UltraDayView.DayViewAccessibleObject.AccessibleRole_GroupColumnHeaderUIElementBase;
                    UltraWinSchedule.Owner owner = this.owner;
					// The owner name is appended in brackets only when there is an owner. For
					// example, "…: 1/5/2024 [Room A]".
					string nameData = owner != null ? String.Format(" [{0}]", owner.NameResolved) : string.Empty;

					// SSP 6/2/04 - UWN865
					// Changed the default format to use the short date.
					//
					UltraDayView dayView = this.DayView;
					string dateString = this.Date.ToShortDateString( );

					// AS 3/9/06 AppStyling - Localization
					string centString = SR.GetString( "DayHeaderUIElementAccessibleObject_DisplayName" );

					// SSP 6/2/04 - UWN865
					// Note that the Date property is the long date that we want to use as the
					// value and the ToString() returns the short date that we want to use as
					// the elemen tname as is used for rest of the UIElements in Monarch.
					//
					string value = this.Date.ToLongDateString( );

					// AS 3/9/06 DateMethodBug
					string nameString = string.Format( "{0}: {1}{2}", centString, dateString, nameData );

					// The long date becomes the accessible name argument, and the short-date
					// string becomes the description argument.
					accessibleInstance = new DayHeaderUIElementAccessibleObject( this, role, value, nameString );
				}
                
				return accessibleInstance.AccessibleObject;
			}		
		}

		internal class DayHeaderUIElementAccessibleObject : GroupColumnHeaderUIElementBase.GroupColumnHeaderUIElementAccessibleObjectBase
		{
			private UIElement element;

			public DayHeaderUIElementAccessibleObject( UIElement element, AccessibleRole role, string name, string description ) : base( element, role, name, description )
			{
				this.element = element;
			}
            
			protected override UIElement Element
			{
				get
				{
					return this.element;
				}
			}

			public override AccessibleObject Navigate( AccessibleNavigation navdir )
			{
					UltraDayView dayview = this.Element.Control as UltraDayView;
	
					if( dayview == null || dayview.UIElement == null )
						return null;
	
					UIElement element = dayview.UIElement;
	
					if ( element == null )
						return null;
	
					DayViewGroupingStyle style = dayview.GroupingStyle;
	
					GroupUIElement groupElement = this.Element.GetAncestor( typeof( GroupUIElement ) ) as GroupUIElement;
				
					UIElement navElem = null;
					int navDest = -1;
					ArrayList list = null;
				
					switch( navdir )
					{
						case AccessibleNavigation.Left:
						case AccessibleNavigation.Right:
						case AccessibleNavigation.Next:
						case AccessibleNavigation.Previous:
						{
                            list = new ArrayList();
                            // Under DateWithinOwner, left and right stay within this owner's
                            // group. Otherwise the headers of the whole control form one sequence.
                            UltraDayView.DayViewAccessibleObject.GetDescendantUIElements( 
								dayview.GroupingStyle == DayViewGroupingStyle.DateWithinOwner ? this.Element.GetAncestor( typeof( GroupUIElement ) ) as GroupUIElement : element, typeof( DayHeaderUIElement ), ref list , true );
							int index = list.IndexOf( this.element );
	
							if( navdir == AccessibleNavigation.Left || navdir == AccessibleNavigation.Previous )
								navDest = index - 1;
							else
								navDest = index + 1;
	
							// Past either end, navElem stays null, so the method returns null.
							if( navDest >= 0 && navDest < list.Count )
								navElem = list[navDest] as DayHeaderUIElement;
	
							break;
						}
						case AccessibleNavigation.Up:
						case AccessibleNavigation.Down:
						{
							bool isNavUp = navdir == AccessibleNavigation.Up;
	
							// Moving toward the owner header depends on the grouping. The owner
							// header is above the dates in DateWithinOwner and below them in
							// OwnerWithinDate. groupElement is used here without a null check.
							if( ( isNavUp && style == DayViewGroupingStyle.DateWithinOwner ) ||
								( !isNavUp && style == DayViewGroupingStyle.OwnerWithinDate ) )
								navElem = groupElement.GetDescendant( typeof( OwnerHeaderUIElement ) );
							else if( !isNavUp )
								navElem = ( groupElement != null ? groupElement : element ).GetDescendant( typeof( AllDayEventAreaDayUIElement ), ( this.Element as DayHeaderUIElement ).Date );
							else
								navElem = ( groupElement != null ? groupElement : element );
	
							break;
						}
					}
	
					if( navElem == null )
						return  null;
	
					return navElem.AccessibilityInstance;
			}
		}

		#endregion AccessibilityObject
	}
}
