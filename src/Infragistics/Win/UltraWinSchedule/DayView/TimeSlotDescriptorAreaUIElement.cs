using System;
using Infragistics.Win;
using System.Windows.Forms;
using System.Drawing;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule.DayView
{
	/// <summary>
	/// UI element that represents the area in day and month views where the time slot descriptors are displayed.
	/// </summary>
	// Abstracted out the element that contains all the time slot descriptors so we can
	// later add another element that displays another time zone's (aka additional time zone) time slot descriptors.
	// This is the element that contains a collection of the time slot descriptor (PrimaryTimeZone or TimeZone)
	// ui element.
	//
	// ----------------------------------------------------------------------------------
	public class TimeSlotDescriptorAreaUIElement : UIElement
	{
		/// <summary>
		/// This is true for the primary time zone ruler and false for the additional time zone
		/// ruler. It is set through Initialize when an element is reused.
		/// </summary>
		private bool isMainTimeSlotDescriptorAreaElement = true;

		/// <summary>
		/// Time slot descriptor area constructor
		/// </summary>
		public TimeSlotDescriptorAreaUIElement( UIElement parent ) : base( parent )
		{
		}

		// Added Initialize method so that instance of this class can be re-used if one was
		// already created in the ui element tree. Added an overload that takes in 
		// isMainTimeSlotDescriptorAreaElement param.
		//
		public TimeSlotDescriptorAreaUIElement( UIElement parent, bool isMainTimeSlotDescriptorAreaElement ) : base( parent )
		{
			this.Initialize( isMainTimeSlotDescriptorAreaElement );
		}

		#region DrawBackColor

		/// <summary>
		/// Prevents the UIElement from filling in the background.
		/// </summary>
		protected override void DrawBackColor( ref UIElementDrawParams drawParams )
		{
		}

		#endregion // DrawBackColor

		#region DrawImageBackground

		/// <summary>
		/// Prevents the UIElement from drawing the background image.
		/// </summary>
		protected override void DrawImageBackground( ref UIElementDrawParams drawParams )
		{
		}

		#endregion // DrawImageBackground

		#region BorderSides

		/// <summary>
		/// Property: BorderSides
		/// </summary>
		public override Border3DSide BorderSides
		{
			get
			{
				// The left border separates the primary ruler from the additional zone ruler. It
				// is drawn only when both rulers are shown.
				if ( this.DayView.AdditionalTimeZoneVisible && this.IsMainTimeSlotDescriptorAreaElement )
					return Border3DSide.Left;
				
				return default( Border3DSide );
			}
		}

		#endregion // BorderSides

		#region BorderStyle

		/// <summary>
		/// Property: BorderStyle
		/// </summary>
		public override UIElementBorderStyle BorderStyle
		{
			get
			{
				if ( this.DayView.AdditionalTimeZoneVisible && this.IsMainTimeSlotDescriptorAreaElement )
					return UIElementBorderStyle.Solid; 

				return UIElementBorderStyle.None; 
			}
		}

		#endregion // BorderStyle

		#region ClipChildren

		/// <summary>
		/// Property: ClipChildren
		/// </summary>
		protected override bool ClipChildren
		{
			get
			{
				return true;
			}
		}

		#endregion // ClipChildren

		#region PositionChildElements

		/// <summary>
		/// Positions the child elements.
		/// </summary>
		protected override void PositionChildElements( )
		{
			UltraDayView dayView = this.DayView;

			bool isOffice2007 = dayView.ViewStyleResolved == ViewStyle.Office2007;

			Rectangle rect = this.RectInsideBorders;

			UIElementsCollection oldElements = this.ChildElements;

			// Normally setting the ui element's rect triggers positioning of the child
			// elements. Clearing this.childElementsCollection forces it to reposition
			// the child elements.
			//
			this.childElementsCollection = null;

			// Total visible time slot descriptors count
			int visibleCount = dayView.TotalVisibleTimeSlotDescriptors;

			// With no visible descriptors, the old children are dropped and the area stays empty.
			if ( visibleCount < 1 )
				return;

			Rectangle r = rect;

			// are the time slot descriptors in the main area to be positioned
			bool isMainArea = this.IsMainTimeSlotDescriptorAreaElement;

			// The additional zone can start at a different minute offset, so its first partial
			// hour has its own slot count.
			int timeSlotsInFirstHour = dayView.GetTimeSlotsInFirstHour( !isMainArea );

			int timeSlotCount = dayView.TimeSlotsPerDescriptor;

			// index of the first item to be drawn
			int startIndex = dayView.FirstVisibleTimeSlotIndex;

			// visible index of the first time slot descriptor element
			int visibleIndex = startIndex;

			int descriptorHeight	= dayView.TimeSlotDescriptorHeight;
			int slotHeight			= dayView.TimeSlotHeight;

			TimeSlotsCollection timeSlots = isMainArea ? dayView.TimeSlots : dayView.TimeSlotsAdditionalTimeZone;
			// This always reads from the primary collection, even in the additional area.
			TimeSlot firstTimeSlot = dayView.TimeSlots[0];
			bool firstCompleteTimeSlotDescriptorPositioned = false;
 
			// Since we are not displaying the second time zone completely, increment the visible count by 1.
			// 
			if ( false == isMainArea && visibleCount < dayView.TotalTimeSlots )
				visibleCount++;
			
			for ( int i = 0; i < visibleCount; i++ )
			{
				bool isFirstElement = i == 0;
				bool isLastElement = i == visibleCount - 1;
				
				bool truncateFirstElement = isFirstElement && startIndex < timeSlotsInFirstHour;
				
				// The first descriptor is pushed back when it is truncated and the time slots
				// of this area don't start on the hour.
				//
				bool pushbackFirst = isFirstElement && timeSlotsInFirstHour > startIndex
					&& timeSlots[0].StartTime.Minute != 0;

				// Indices wrap around the slot collection in both directions. For example, -2 with
				// 48 slots becomes 46, and 49 becomes 1.
				if ( visibleIndex < 0 )
					visibleIndex = timeSlots.Count + visibleIndex;
				else if ( visibleIndex >= timeSlots.Count )
					visibleIndex -= timeSlots.Count;

				int slotPositionInDescriptor = dayView.GetTimeSlotPositionInDescriptor( visibleIndex, !isMainArea );

				// The start of the descriptor containing the visible slot. For example, with 4
				// slots per descriptor and position 2, slot 10 gives 8.
				int firstIndex = 0 == slotPositionInDescriptor ? visibleIndex : visibleIndex - slotPositionInDescriptor;

				if ( firstIndex < 0 )
					firstIndex = Math.Max( 0, timeSlots.Count + firstIndex );

				TimeSlotDescriptorUIElement tsde = UIElement.ExtractExistingElement(oldElements, typeof(TimeSlotDescriptorUIElement), true) as TimeSlotDescriptorUIElement;

				if ( null == tsde )
					tsde = new TimeSlotDescriptorUIElement( this );

				tsde.FirstTimeSlotIndex			= firstIndex;
				tsde.FirstVisibleTimeSlotIndex	= visibleIndex;
				tsde.IsFirstDescriptor			= isFirstElement;
				tsde.IsLastDescriptor			= isLastElement;
				tsde.IsFirstCompletelyVisibleDescriptor = false;

				if ( ! firstCompleteTimeSlotDescriptorPositioned )
				{
					if ( isFirstElement )
					{
						if ( slotPositionInDescriptor > 0 || pushbackFirst )
						{
							// The first descriptor is only partially visible.
							//
							tsde.IsFirstCompletelyVisibleDescriptor = false;
						}
						else
						{
							tsde.IsFirstCompletelyVisibleDescriptor = true;
						}
					}
					else
					{
						// Any descriptor after the first one is completely visible.
						// 
						tsde.IsFirstCompletelyVisibleDescriptor = true;
					}

					// Once we encounter the first completely visible descriptor, we can skip the rest of
					// the checks in the above if block.
					// 
					firstCompleteTimeSlotDescriptorPositioned = tsde.IsFirstCompletelyVisibleDescriptor;
				}

				if ( truncateFirstElement )
				{
					// A truncated first descriptor only covers the slots left before the first
					// full hour. For example, 2 slots at 20 pixels gives 40 pixels.
					r.Height = timeSlotsInFirstHour * slotHeight;
				}
				else
				{
					r.Height = descriptorHeight;
				}

				// When the first visible slot is not the first slot of its descriptor, move the
				// descriptor up so that it covers the area of its first time slot.
				//
				if ( isFirstElement && slotPositionInDescriptor > 0 )
				{
					// The rect starts above the area; ClipChildren cuts off the hidden part.
					r.Y -= slotHeight * slotPositionInDescriptor;
				}

				tsde.TimeSlotCount = truncateFirstElement ? timeSlotsInFirstHour : dayView.TimeSlotsPerDescriptor;
				
				tsde.Rect = r;

				this.ChildElements.Add( tsde );

				int step = truncateFirstElement ? timeSlotsInFirstHour : timeSlotCount;

				// Stepping by the slots still remaining in this descriptor puts the next one on a
				// descriptor boundary. For example, 4 per descriptor at position 3 steps 1.
				step -= slotPositionInDescriptor;

				// descriptor interval is not always stable, because of various time zones having differences by 30 minutes
				visibleIndex += step;

				r.Y = r.Bottom;
			}

			if ( this.IsMainTimeSlotDescriptorAreaElement )
			{
				// Indicates whether there are more items above.
				// 
				if ( ! isOffice2007 )
				{
					if ( dayView.ShowMoreItemsUpIndicator )
					{
						MoreItemsIndicatorUIElement dmiIndicator = this.GetMoreItemsIndicatorElement( oldElements, true );

						r = rect;
						// The arrows are anchored at the right edge, at the top for up and at the
						// bottom for down, at the image's own size.
						r.X = r.Right - dmiIndicator.Image.Width;
						r.Width = dmiIndicator.Image.Width;
						r.Height = dmiIndicator.Image.Height;

						dmiIndicator.Rect = r;

						this.ChildElements.Add( dmiIndicator );
					}
				
					// Indicates whether there are more items below.
					//
					if ( dayView.ShowMoreItemsDownIndicator )
					{
						MoreItemsIndicatorUIElement dmiIndicator = this.GetMoreItemsIndicatorElement( oldElements, false );

						r = rect;
						r.X = r.Right - dmiIndicator.Image.Width;
						r.Y = r.Bottom - dmiIndicator.Image.Height;
						r.Width = dmiIndicator.Image.Width;
						r.Height = dmiIndicator.Image.Height;

						dmiIndicator.Rect = r;

						this.ChildElements.Add( dmiIndicator );
					}
				}

				// Current time indicator
				//
				foreach ( UIElement element in this.ChildElements )
				{
					TimeSlotDescriptorUIElement tsdElement = element as TimeSlotDescriptorUIElement;

					if ( null != tsdElement && tsdElement.ShouldDrawCurrentTimeIndicator )
					{
						CurrentTimeIndicatorUIElement indicator = UIElement.ExtractExistingElement( oldElements, typeof( CurrentTimeIndicatorUIElement ), true ) as CurrentTimeIndicatorUIElement;

						if ( null == indicator )
							indicator = new CurrentTimeIndicatorUIElement( this );

						indicator.Rect = tsdElement.CurrentTimeIndicatorRect;

						// we need to insert it at the first position otherwise it overlaps with other child ui elements.
						this.ChildElements.Insert(0, indicator);
						break;
					}
				}
			}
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

		#region IsMainTimeSlotDescriptorAreaElement

		// Required by the TimeSlotDescriptorAreaContainerUIElement.
		//
		internal bool IsMainTimeSlotDescriptorAreaElement
		{
			get
			{
				return this.isMainTimeSlotDescriptorAreaElement;
			}
		}

		#endregion // IsMainTimeSlotDescriptorAreaElement
        
		#region Initialize

		// Required by the TimeSlotDescriptorAreaContainerUIElement.
		//
		internal void Initialize( bool isMainTimeSlotDescriptorAreaElement )
		{
			this.isMainTimeSlotDescriptorAreaElement = isMainTimeSlotDescriptorAreaElement;
		}

		#endregion // Initialize

		#region GetMoreItemsIndicatorElement

		private MoreItemsIndicatorUIElement GetMoreItemsIndicatorElement( UIElementsCollection oldElements, bool up )
		{
			MoreItemsIndicatorUIElement dmiUIElement =
				UIElement.ExtractExistingElement( oldElements, typeof( MoreItemsIndicatorUIElement ), true ) as MoreItemsIndicatorUIElement;

			if ( null == dmiUIElement )
				dmiUIElement = new MoreItemsIndicatorUIElement( this, up );
			else
				dmiUIElement.Initialize( up );

			return dmiUIElement;
		}

		#endregion // GetMoreItemsIndicatorElement
	}
}
