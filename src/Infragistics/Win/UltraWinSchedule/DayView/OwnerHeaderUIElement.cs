using System;
using System.Collections;

using System.Drawing;
using System.Windows.Forms;


namespace Infragistics.Win.UltraWinSchedule.DayView
{
	#region OwnerHeaderUIElement Class

	/// <summary>
	/// Used to display the owner caption header in the day view.
	/// </summary>
	/// <remarks>
	/// <para class="body">Derived from <see cref="GroupColumnHeaderUIElementBase"/> class. </para>
	/// <para class="body">
	/// Provides the additional capabilities of <see cref="GroupColumnHeaderUIElementBase"/> class by adding
	/// an <see cref="Infragistics.Win.UltraWinSchedule.Owner"/> object to its state.
	/// </para>
	/// </remarks>
	public class OwnerHeaderUIElement : GroupColumnHeaderUIElementBase
	{
		#region Private Vars

		/// <summary>
		/// Owner shown by this header; it feeds appearance resolution, the caption text and
		/// ActiveOwner on mouse down. It may be null, which the accessibility code allows for.
		/// </summary>
		private Owner owner;
		private System.DateTime date;
		private GroupColumnHeaderUIElementBase.GroupColumnHeaderUIElementAccessibleObjectBase accessibleInstance = null;
        
		#endregion //Private Vars

		#region Constructor

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="parent"></param>
		/// <param name="owner"></param>
		/// <param name="isGroupHeader"></param>
		/// <param name="isFirstVisibleHeader"></param>
		/// <param name="isLastVisibleHeader"></param>
		/// <param name="date"></param>
		public OwnerHeaderUIElement( UIElement parent, Owner owner, 
			bool isGroupHeader, bool isFirstVisibleHeader, bool isLastVisibleHeader, 
			System.DateTime date ) 
			: base( parent, isGroupHeader, isFirstVisibleHeader, isLastVisibleHeader )
		{
			this.owner = owner;
			// PrimaryContext is set to the owner so GetContext(typeof(Owner)) on this element or
			// its descendants finds it, as IsReadOnly in the accessible object relies on.
			this.PrimaryContext = owner;
			this.date = date;
		}

		#endregion // Constructor

		#region Base Overrides

		#region SelectableItem

		/// <summary>
		/// Returns the visible day of this header's date when the element is not a group header; otherwise the base class's selectable item.
		/// </summary>
		public override Infragistics.Shared.ISelectableItem SelectableItem
		{
			get
			{
				// A group header spans several days, so it cannot map to one visible day and falls
				// back to the base item.
				if ( null != this.DayView && ! this.IsGroupHeader )
					return this.DayView.VisibleDays[this.date];

				return base.SelectableItem;
			}
		}

		#endregion // SelectableItem

		#region InitAppearance

		/// <summary>
		/// Initializes the appearance.
		/// </summary>
		/// <param name="appearance">Appearance that needs to be initialized</param>
		/// <param name="requestedProps">Flags specifying the property or properties that needs to be resolved in the appearance object</param>
		/// <remarks>
		/// <p class="body">This method is called by the UltraGrid when elements need to evaluate the property of the appearance
		/// object that apply to them. The UltraGrid will set up the resolution order by setting the ColorResolutionOrder property
		/// which should be used when resolving the color properties.<p>
		/// <p class="body">The property bits for the appearance properies that need to be resolved are passed in via 
		/// the requestedProps parameter as flags. The instance of the appearance passes in is always initialized to the default 
		/// values.<p>
		/// <p class="body">Some appearance properties are declared as nullable (for example, the font object). If the requestedProps parameter
		/// contains the bit for the font, the UIElement can check whether appearance.FontData.Name is null or not to determine if
		/// the appearance object has the font object set or not. You should clear the flags for the properites that the element
		/// does not resolve.</p>
		/// <p class="body">Please see AppearanceData.ResolveAppearance for more information on resolving the appearance.</p>
		/// </remarks>
		protected override void InitAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			// Owner-specific settings are resolved before the base call, so they take precedence;
			// the base only fills the properties still left in requestedProps.
			this.DayView.ResolveOwnerHeaderAppearance( this.owner, ref appearance, ref requestedProps );

			base.InitAppearance( ref appearance, ref requestedProps );
		}

		#endregion // InitAppearance

		#region OnMouseDown

		/// <summary>
		/// Overridden. A virtual method called when a mouse down message is received.
		/// </summary>		
		/// <remarks>
		/// <p class="body">When a mouse down is received in the control, hit tests are performed against all the ui elements on the control with 
		/// HitTestPosition = See <see cref="UIElementHitTestPosition"/>. When an element with HitTestPosition.Element or HitTestPosition.Adjacent
		/// is hit, the element's <see cref="OnMouseDown"/> method is called. The ui element can store some extra state in its extra
		/// data if needed. The element should set the captureMouseFor
		/// element value is flags the container elements to capture mouse for the element.</p>
		/// </remarks>
		/// <returns>Returns true if the mouse down event was handled.</returns>
		protected override bool OnMouseDown( System.Windows.Forms.MouseEventArgs e, bool adjustableArea, ref UIElement captureMouseForElement )
		{
			bool ret = base.OnMouseDown( e, adjustableArea, ref captureMouseForElement );

			// ActiveOwner is set after the base handler runs, whatever it returned, so any click
			// on the header activates its owner.
			this.DayView.ActiveOwner = this.owner;

			return ret;
		}

		#endregion // OnMouseDown

		#region PositionChildElements

		/// <summary>
		/// Overridden. Called to position child elements.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// Call the UpdateLayout method if you need the child elements to be resized when the UIElement.Rect property changes.
		/// </p>
		/// </remarks>
		protected override void PositionChildElements( )
		{
			UltraDayView dayView = this.DayView;
			
			// Use inside border rect.
			//
			Rectangle rect = this.RectInsideBorders; 

			// Existing children are kept so ExtractExistingElement can reuse text and scroll
			// button elements instead of recreating them on each layout.
			UIElementsCollection oldElements = this.ChildElements;

			// Normally setting the ui element's rect triggers positioning of the child
			// elements. Clearing this.childElementsCollection forces it to reposition
			// the child elements.
			//
			this.childElementsCollection = null;

			// Scroll buttons for day group by owner within date.
			//
			if ( ( this.IsFirstVisibleHeader || this.IsLastVisibleHeader ) 
				&& this.GetAncestor( typeof( GroupUIElement ) ) is GroupUIElement
				&& DayViewGroupingStyle.DateWithinOwner == dayView.GroupingStyle
				// Don't show the scroll buttons when printing.
				//
				&& dayView.NeedGroupScrollButtons && ! dayView.IsPrint ) 
			{
				// With both buttons on one header, the wider width is used and trimmed from both
				// sides, so the caption stays centred between the buttons.
				int gsbWidth = 0;

				// Add back scroll button.
				//
				if ( this.IsFirstVisibleHeader )
					gsbWidth = GroupScrollButtonUIElement.AddScrollButton( this, 
						oldElements, rect, true );

				// Add forward scroll button.
				//
				if ( this.IsLastVisibleHeader )
					gsbWidth = Math.Max( gsbWidth, GroupScrollButtonUIElement.AddScrollButton( this, 
						oldElements, rect, false ) );

				// Deflate the rect so the owner text is drawn within the non-scroll button area.
				//
				rect.Inflate( -gsbWidth, 0 );
			}

			// Owner object can have caption and image. Therefore we need the resolved appearance
			//
			AppearanceData appData = new AppearanceData( );
			AppearancePropFlags requestedProps = AppearancePropFlags.FontData | AppearancePropFlags.Image |
				AppearancePropFlags.TextHAlign | AppearancePropFlags.TextVAlign |
				AppearancePropFlags.ImageHAlign | AppearancePropFlags.ImageVAlign;

			// resolved appearance of the owner
			InitAppearance( ref appData, ref requestedProps );

			// Determine whether the owner appearance is an image
			bool hasImage = ( null != appData.Image && appData.Image is Image );
			Image img = appData.Image as Image;

			// Determine the remaining space 
			int remainingWidth = rect.Width;
			// We need to consider the height of the image from the beginning. This way we can later
			// properly align the image and the text next to each other.
			// 
			int remainingHeight = rect.Height - 1;
			if ( hasImage )
			{
				// Four pixels of spacing around the image are reserved. For example, a 16 pixel
				// image in a 100 pixel header leaves 80 pixels.
				remainingWidth -= ( img.Width + 4 );
				remainingHeight = Math.Min( remainingHeight, img.Height );
			}

			// Do not use the UltraLabel class. Use the TextUIElement class for the text
			TextUIElement ownerTextElement = (TextUIElement)UIElement.ExtractExistingElement( oldElements, typeof( TextUIElement ), true );

			if ( null == ownerTextElement )
				ownerTextElement = new TextUIElement( this, owner.NameResolved );
			else
			{
				// A reused text element may keep alignment from an earlier layout, so it is reset
				// before the text is assigned.
				ownerTextElement.TextHAlign = HAlign.Default;
				ownerTextElement.TextVAlign = VAlign.Default;
				ownerTextElement.Text	= owner.NameResolved;
			}

			Rectangle r1 = rect;

			Rectangle r2 = r1;

			// Position the image
			//
			if ( hasImage )
			{
				if ( appData.ImageHAlign == HAlign.Left
					|| appData.ImageHAlign == HAlign.Right )
				{
					ImageUIElement imageElement = new ImageUIElement( this, img );

					Rectangle imageRect = r1;

					// A left image takes its width plus 2 pixels from the text rect. A right image
					// keeps r2.X and only narrows r2.
					if ( appData.ImageHAlign == HAlign.Left )
					{
						imageRect.X += 2;
						imageRect.Width = img.Width;
						imageRect.Height = remainingHeight;
						
						r2.X += imageRect.Width + 2;
						r2.Width -= imageRect.Width + 2;
					}
					else
					{
						imageRect.X = imageRect.Right - img.Width - 2;
						imageRect.Width = img.Width;
						imageRect.Height = remainingHeight;

						// Flat mode has a thinner border than 3D, so the right-aligned image needs
						// less inset: 2 pixels instead of 4.
						int reduceWidthBy = this.DayView.UseFlatModeResolved ? 2 : 4;
						imageRect.X -= reduceWidthBy;
						r2.Width -= imageRect.Width + 2;
					}

					// Vertical alignment only matters when the image is shorter than the header.
					// Otherwise it keeps the top edge.
					if ( imageRect.Height < r1.Height )
					{
						switch ( appData.ImageVAlign )
						{
							case VAlign.Top :
								imageRect.Y += 2;
								break;
							case VAlign.Bottom :
								imageRect.Y = r1.Bottom - imageRect.Height - 3;
								break;
							case VAlign.Middle :
							default :
								imageRect.Y += ( r1.Height - imageRect.Height ) / 2;
								break;
						}
					}

					imageElement.Rect = imageRect;
					this.ChildElements.Add(imageElement);
				}
			}

			// Measure the string
			//
			Size sz = Size.Empty;

			string text = owner.NameResolved;

			// measure the width of the owner text
			//
			sz = dayView.MeasureString( appData, null, text );
			// x_adjust is the width of the block that will be centred or right-aligned. With a
			// centred image it covers the image too, so both move as one unit.
			int x_adjust = sz.Width;

			// Adjust the image width to the measure string presuming the alignment is the 
			// text is aligned horizontally and the image is next to the text
			//
			if ( hasImage )
			{
				if ( appData.ImageHAlign == HAlign.Center
					|| appData.ImageHAlign == HAlign.Default )
					x_adjust += img.Width + 4;
			}

			// Left-aligned text keeps the full r2. If the content is as wide as r2 or wider, r2 is
			// left as is and the text clips.
			if ( HAlign.Left != appData.TextHAlign ) 
			{
				// Make sure the rectangle is large enough
				//
				if ( x_adjust < r2.Width )
				{
					// Align it right
					//
					if ( appData.TextHAlign == HAlign.Right )
					{
						r2.X = r2.Right - x_adjust;

						int reduceWidthBy = this.DayView.UseFlatModeResolved ? 2 : 4;
						r2.X -= reduceWidthBy;
					}
				
					// Align it center
					//
					else
						r2.X += ( r2.Width - x_adjust ) / 2;
				
					r2.Width = x_adjust;
				}
			}

			// Draw the image here, if center or default aligned
			//
			if ( hasImage )
			{
				if ( appData.ImageHAlign == HAlign.Center
					|| appData.ImageHAlign == HAlign.Default )
				{
					ImageUIElement imageElement = new ImageUIElement( this, img );

					// A centred image is placed at the start of the already aligned r2, and the
					// text is pushed 4 pixels past it.
					Rectangle imageRect = r2;
					imageRect.X += 2;
					imageRect.Width = img.Width;
					imageRect.Height = remainingHeight;
					
					// The 2 pixel margin keeps an image that nearly fills the header from being
					// shifted.
					if ( imageRect.Height + 2 < r2.Height )
					{
						switch ( appData.ImageVAlign )
						{
							case VAlign.Top :
								imageRect.Y += 2;
								break;
							case VAlign.Bottom :
								imageRect.Y = r2.Bottom - imageRect.Height - 3;
								break;
							case VAlign.Middle :
							default :
								imageRect.Y += ( r2.Height - imageRect.Height ) / 2;
								break;
						}
					}

					imageElement.Rect = imageRect;
					this.ChildElements.Add(imageElement);

					// Adjust the text rectangle
					//
					r2.X += imageRect.Width + 4;
					r2.Width -= imageRect.Width + 4;
				}
			}

			ownerTextElement.Rect = r2;
			this.ChildElements.Add(ownerTextElement);
		}

		#endregion // PositionChildElements

		#endregion // Base Overrides

		#region Initialize

		/// <summary>
		/// This lets a header element from an earlier layout be reused for another owner or date.
		/// The cached accessible object holds the old name, so it is cleared.
		/// </summary>
		internal void Initialize( Owner owner, 
			bool isGroupHeader, bool isFirstVisibleHeader, bool isLastVisibleHeader, 
			System.DateTime date )
		{
			this.accessibleInstance = null;
			this.Initialize( isGroupHeader, isFirstVisibleHeader, isLastVisibleHeader );
			this.owner = owner;
			this.PrimaryContext = owner;
			this.date = date;
		}

		#endregion // Initialize
    
		#region Properties

		/// <summary>
		/// Static font defaults for owner headers. They are read outside this class, not here.
		/// </summary>
		internal static readonly string FONT_NAME = "Tahoma";
		internal static readonly int FONT_SIZE = 8;
		internal static readonly DefaultableBoolean FONT_BOLD = DefaultableBoolean.False;
		internal static readonly DefaultableBoolean FONT_ITALIC = DefaultableBoolean.False;
		internal static readonly DefaultableBoolean FONT_UNDERLINE = DefaultableBoolean.False;
		internal static readonly DefaultableBoolean FONT_STRIKEOUT = DefaultableBoolean.False;

		#region Owner 

		/// <summary>
		/// Used to retrieve the owner object that this header UI element is associated with.
		/// </summary>
		public Owner Owner
		{
			get
			{
				return this.owner;
			}
		}

		#endregion // Owner

		#region UIRole

		/// <summary>
		/// Returns the UIRole specifies the element is attempting to draw in and supercedes the use of Role and obtain any
		/// appropriate settings from the control’s UIRole. Not intended to be overridden in derived classes.
		/// </summary>
		public override Infragistics.Win.AppStyling.UIRole UIRole
		{
			get
			{
				UltraDayView dayView = this.Control as UltraDayView;
				
				// Without an UltraDayView control, no role is returned and the element uses no
				// app-styling role.
				if ( null != dayView )
					return ( dayView.ComponentRole as UltraDayViewRole ).GetRole( ScheduleControlBaseApplicationStylingRole.ScheduleOwnerHeader );

				return null;
			}
		}

		#endregion // UIRole
    
		#region AccessibilityInstance

		/// <summary>
		/// Returns an instance of the AccessibleObject.
		/// </summary>
		/// <value>
		/// <p class="body">Implemented by the derived classes to return an instanceof the AccesibleObject.</p>
		/// </value>
		public override System.Windows.Forms.AccessibleObject AccessibilityInstance
		{
			get
			{
				// The accessible object is created once and caches the owner's name at that
				// moment. Initialize clears it so a reused element gets a fresh one.
				if ( null == this.accessibleInstance )
				{
					AccessibleRole role = UltraDayView.DayViewAccessibleObject.AccessibleRole_GroupColumnHeaderUIElementBase;							
					// A null owner gives an empty name, and the description is just the prefix
					// followed by a colon.
					string ownerName = this.owner != null ? this.owner.NameResolved : string.Empty;
					string prefixString = Infragistics.Shared.SR.GetString("OwnerHeaderUIElementAccessibleObject_DisplayName");
					string description = string.Format("{0}: {1}", prefixString, ownerName);
					string name = ownerName;
					
					this.accessibleInstance = new OwnerHeaderUIElement.OwnerHeaderUIElementAccessibleObject( this, 
						role,
						name,
						description );
				}

				return this.accessibleInstance.AccessibleObject;
			}
		}

		#region OwnerHeaderUIElementAccessibleObject

		internal class OwnerHeaderUIElementAccessibleObject : GroupColumnHeaderUIElementBase.GroupColumnHeaderUIElementAccessibleObjectBase
		{
			private UIElement element = null;
			
			public OwnerHeaderUIElementAccessibleObject( UIElement element, 
				AccessibleRole role, 
				string name, 
				string description ) : base( element, role, name, description )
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
				UltraDayView dayView = this.element.Control as UltraDayView;
				if ( null == dayView || null == dayView.UIElement )
					return null;

				UIElement groupPanelElement = dayView.UIElement;

				// If we didn't find the element, return null
				// 
				if ( null == groupPanelElement )
					return null;


				GroupUIElement parentGroupElement = this.Element.GetAncestor( typeof( GroupUIElement ) ) as GroupUIElement;	

				UIElement navigateToElement = null;
				int index = -1; 
				switch ( navdir )
				{
					case AccessibleNavigation.Left:
					case AccessibleNavigation.Right:
					case AccessibleNavigation.Next:
					case AccessibleNavigation.Previous:	
						ArrayList headerElements = new ArrayList();
						bool grouspingStyleOwnerWithinDate = ( dayView.GroupingStyle == DayViewGroupingStyle.OwnerWithinDate );
						// With OwnerWithinDate, left and right move among the headers of the same
						// date group only. Otherwise they move among all owner headers in the
						// control.
						UltraDayView.DayViewAccessibleObject.GetDescendantUIElements( grouspingStyleOwnerWithinDate ? this.Element.GetAncestor( typeof( GroupUIElement ) ) as GroupUIElement : groupPanelElement, typeof( OwnerHeaderUIElement ), ref headerElements, true );
						
						int currentIndex = headerElements.IndexOf( this.element );
						
						index = ( navdir == AccessibleNavigation.Left || navdir == AccessibleNavigation.Previous ) ? currentIndex - 1 : currentIndex + 1;

						// At the first or last header, navigation stops and returns null rather
						// than wrapping around.
						if ( index >= 0 && index < headerElements.Count )							
							navigateToElement = headerElements[index] as OwnerHeaderUIElement;

						break;
					case AccessibleNavigation.Up:
					case AccessibleNavigation.Down:	
						bool up = ( navdir == AccessibleNavigation.Up );
						DayViewGroupingStyle currentGroupingStyle = dayView.GroupingStyle;
						// Moving toward the day header depends on the grouping: it sits above
						// owner headers in OwnerWithinDate and below them in DateWithinOwner.
						if ( ( up && currentGroupingStyle == DayViewGroupingStyle.OwnerWithinDate )
							|| ( !up && currentGroupingStyle == DayViewGroupingStyle.DateWithinOwner ) )
						{							
							// parentGroupElement is used here without a null check, so this path
							// assumes the header sits inside a GroupUIElement.
							navigateToElement = parentGroupElement.GetDescendant( typeof( DayHeaderUIElement ) );
						}
						else if ( !up )
						{
							OwnerHeaderUIElement ownerHeaderElement = this.Element as OwnerHeaderUIElement;
							// Down moves to this owner's all-day area cell inside the same group.
							navigateToElement = parentGroupElement.GetDescendant( typeof( AllDayEventAreaDayUIElement ), ownerHeaderElement.Owner  );
						}
						// Up navigation when the grouping style is not OwnerWithinDate
						else
						{
							// If the parentGroupElement is not null, navigate to the parent group element. Else
							// navigate to the UltraDayView UIElement
							// 
							navigateToElement = ( null != parentGroupElement ) ? parentGroupElement : groupPanelElement;
						}
						break;						
				}
				
				if ( null == navigateToElement )
					return null;

				return navigateToElement.AccessibilityInstance;
			}

			/// <summary>
			/// Gets a value indicating whether data cannot be modified.
			/// </summary>
			protected internal override bool IsReadOnly
			{
				get
				{
					// The owner comes from the element context, so a null owner counts as editable
					// rather than locked.
					Owner owner = this.Element.GetContext(typeof(Owner)) as Owner;

					if ( null == owner ) 
						return false;

					return owner.Locked;
				}
			}
		}

		#endregion OwnerHeaderUIElementAccessibleObject

		#endregion // AccessibilityInstance

		#endregion // Properties
	}

	#endregion // OwnerHeaderUIElement Class
}
