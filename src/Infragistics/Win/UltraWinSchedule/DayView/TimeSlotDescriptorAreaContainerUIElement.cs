using System;
using Infragistics.Win;
using System.Windows.Forms;
using System.Drawing;

namespace Infragistics.Win.UltraWinSchedule.DayView
{
	/// <summary>
	/// UI element that contains the TimeSlotDescriptorAreaUIElements
	/// </summary>
	// Abstracted out the element that contains all the time slot descriptors so we can
	// later add another element that displays another time zone's (aka additional time zone) time slot descriptors.
	// This is the element that contains a collection of the time slot descriptor (PrimaryTimeZone or TimeZone)
	// ui element.
	//
	// ----------------------------------------------------------------------------------
	public class TimeSlotDescriptorAreaContainerUIElement : UIElement
	{
		/// <summary>
		/// TimeSlotDescriptorAreaContainerUIElement constructor.
		/// </summary>
		public TimeSlotDescriptorAreaContainerUIElement( UIElement parent ) : base( parent )
		{
		}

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
		protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			this.DayView.ResolveTimeSlotDescriptorAppearance( ref appearance, ref requestedProps);
		}

		#endregion // InitAppearance

		#region PositionChildElements

		/// <summary>
		/// Positions the child elements.
		/// </summary>
		protected override void PositionChildElements()
		{
			UIElementsCollection oldElements = this.ChildElements;

			// Normally setting the ui element's rect triggers positioning of the child
			// elements. Clearing this.childElementsCollection forces it to reposition
			// the child elements.
			//
			this.childElementsCollection = null;

			UltraDayView dayView = this.DayView;

			// Both rulers use the same width. With the additional zone shown, the container needs
			// twice this width.
			int width  = dayView.TimeSlotDescriptorAreaMetrics.Width;
			Rectangle rect = this.RectInsideBorders;

			// additional time zone width
			int atzw = 0;
			
			// if additional time zone is visible, position additional time zone 
			// time slot descriptor area element.
			if ( dayView.AdditionalTimeZoneVisible )
			{
				// The additional zone area is added first so it takes the leftmost slot. The next
				// extraction then gets the remaining element for the primary area.
				TimeSlotDescriptorAreaUIElement elem = (TimeSlotDescriptorAreaUIElement)
					UIElement.ExtractExistingElement( oldElements, typeof( TimeSlotDescriptorAreaUIElement ), true );

				if ( null == elem )
					elem = new TimeSlotDescriptorAreaUIElement( this, false );
				else
					elem.Initialize( false );

				rect.Width = width;
				elem.Rect  = rect;

				this.ChildElements.Add( elem );

				// Set it so that when we draw the primary time zone time slots we move it over.
				//
				atzw = width;
			}

			// Position the primary time zone time slot descriptor area element.
			//
			TimeSlotDescriptorAreaUIElement elem2 = (TimeSlotDescriptorAreaUIElement)
				UIElement.ExtractExistingElement( oldElements, typeof( TimeSlotDescriptorAreaUIElement ), true );
			
			if ( null == elem2 )
				elem2 = new TimeSlotDescriptorAreaUIElement( this, true );
			else
				elem2.Initialize( true );

			// The primary area is shifted right by the additional area's width, or starts at 0
			// when there is only one area. X is absolute 0 plus atzw, not relative to the inner
			// rect.
			rect.X	  = atzw;
			rect.Width = width;
			elem2.Rect = rect;

			this.ChildElements.Add( elem2 );
		}

		#endregion // PositionChildElements

		#region DayView

		internal UltraDayView DayView
		{
			get
			{
				return (UltraDayView)this.Control;
			}
		}

		#endregion // DayView
	}
}
