#region Using directives

using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.Layout;

#endregion

namespace Infragistics.Win.UltraWinSchedule.DayView
{
    /// <summary>
    /// Represents the area that is displayed in the upper left portion of the <see cref="UltraDayView"/> control.
    /// </summary>
	/// <seealso cref="TimeZoneLabelUIElement"/>	
	public class TopLeftAreaUIElement : UIElement
	{						
		/// <summary>
		/// Initializes a new instance of the <see cref="TopLeftAreaUIElement"/> class.
		/// </summary>
		/// <param name="parent">The element's parent.</param>
		public TopLeftAreaUIElement( UIElement parent ) : base( parent ) 
		{		
		}

		/// <summary>
		/// Overridden. Does not draw an image background.
		/// </summary>
		/// <param name="drawParams">Structure containing draw parameters</param>
		protected override void DrawImageBackground( ref UIElementDrawParams drawParams )
		{
		}
		
		/// <summary>
		/// Called when the borders should be drawn
		/// </summary>
		/// <param name="drawParams">Structure containing draw parameters</param>
		protected override void DrawBorders( ref UIElementDrawParams drawParams )
		{}

		/// <summary>
		/// Preinitializes an appearance structure with values from this ui element's owner element.
		/// Will not overwrite any attributes that have already been set on the appearance.
		/// This method walks up the chain of parent elements, each label element can implement this
		/// and can choose appearances that should be overridden from physically up the chain.
		/// The ui element is responsible for blocking the inheritance of specific appearance attributes.
		/// </summary>
		/// <param name="appearance">Reference to the appearance structure to be initialized with values.</param>
		/// <param name="requestedProps">Any attributes already set will not be overwritten</param>
		protected override void InitAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			this.DayView.ResolveTimeSlotDescriptorAppearance( ref appearance, ref requestedProps );
		}
		
		/// <summary>
		/// Gets the UltraDayView the element is associated with.
		/// </summary>
		internal UltraDayView DayView
		{
			get
			{
				return (UltraDayView)this.Control;
			}
		}

		/// <summary>
		/// Determines positioning of the element's children.
		/// </summary>
		protected override void PositionChildElements()
		{
            UltraDayView dayView = this.DayView;

			// The old children are kept so existing time zone labels can be reused instead of
			// recreated.
			UIElementsCollection oldChildElementsCollection = this.childElementsCollection;
			childElementsCollection = null;

			Rectangle rect;

			AppearanceData appearance = new AppearanceData();

			// Only the image, its alignment and the cursor are requested for laying out the image.
			AppearancePropFlags requestedPropsFlag = AppearancePropFlags.Image | AppearancePropFlags.ImageHAlign |
				AppearancePropFlags.ImageVAlign | AppearancePropFlags.Cursor;

			this.InitAppearance( ref appearance, ref requestedPropsFlag );

			if ( appearance.Image != null && appearance.Image is Image )
			{
				Image image = (Image)appearance.Image;
				Infragistics.Win.HAlign hAlign = 0;
				Infragistics.Win.VAlign vAlign = 0;

				ImageUIElement imageElement = new ImageUIElement( this, image );

				// Default alignment centres the image horizontally and vertically.
				if ( appearance.ImageHAlign == HAlign.Default )
					hAlign = Infragistics.Win.HAlign.Center;
				else
					hAlign = appearance.ImageHAlign;

				if ( appearance.ImageVAlign == VAlign.Default )
					vAlign = Infragistics.Win.VAlign.Middle;
				else
					vAlign = appearance.ImageVAlign;

				rect = this.RectInsideBorders;

				// This leaves a 2-pixel margin on every side, so the width and height each shrink
				// by 4.
				rect.X += 2;
				rect.Width -= 2;

				rect.Width -= 2;

				rect.Y += 2;
				rect.Height -= 2;
				rect.Height -= 2;

				// An image smaller than the area is aligned inside it. A larger one keeps the full
				// area.
				switch( hAlign )
				{
					case Infragistics.Win.HAlign.Left:
					case HAlign.Default:
						if ( image.Width < rect.Width )
							rect.Width = image.Width;
						break;

					case Infragistics.Win.HAlign.Center:
						if ( image.Width < rect.Width )
						{
							rect.X += ( rect.Width - image.Width ) / 2;
							rect.Width = image.Width;
						}
						break;

					case Infragistics.Win.HAlign.Right:
						if ( image.Width < rect.Width )
						{
							rect.X = rect.Right - image.Width;
							rect.Width = image.Width;
						}
						break;
					default:
						break;
				}

				switch( vAlign )
				{							
					case Infragistics.Win.VAlign.Top:
						if ( image.Height < rect.Height )
							rect.Height = image.Height;
						break;

					case Infragistics.Win.VAlign.Default:
					case Infragistics.Win.VAlign.Middle:
						if ( image.Height < rect.Height )
						{
							rect.Y += ( rect.Height - image.Height ) / 2;
							rect.Height = image.Height;
						}
						break;

					case Infragistics.Win.VAlign.Bottom:
						if ( image.Height < rect.Height )
						{
							rect.Y = rect.Bottom - image.Height;
							rect.Height = image.Height;
						}
						break;
					default:
						break;
				}

				imageElement.Rect = rect;

				this.ChildElements.Add( imageElement );
			}

			string currentTimeZoneLabelText = dayView.CurrentTimeZoneLabel;
			TimeZoneLabelUIElement currentTimeZoneLabelUIElement;

			rect = this.RectInsideBorders;
			// Labels are inset 2 pixels from the left edge.
			int interItemSpace = 2;			
			
			if( dayView.AdditionalTimeZoneVisible )
			{
				string additionalTimeZoneLabelText = dayView.AdditionalTimeZoneLabel;

				if( additionalTimeZoneLabelText != null && additionalTimeZoneLabelText.Length > 0 )
				{
					// Existing labels are matched by type only, so either reused label may receive
					// either text. The text is reset on reuse.
					TimeZoneLabelUIElement additionalTimeZoneLabelUIElement =
						UIElement.ExtractExistingElement( oldChildElementsCollection, typeof( TimeZoneLabelUIElement ), true ) as TimeZoneLabelUIElement;

					Rectangle additionalTimeZoneLabelRect;

					if( additionalTimeZoneLabelUIElement == null )
					    additionalTimeZoneLabelUIElement = new TimeZoneLabelUIElement( this, additionalTimeZoneLabelText );
					else
					    additionalTimeZoneLabelUIElement.Text = additionalTimeZoneLabelText;

					additionalTimeZoneLabelRect = rect;
					additionalTimeZoneLabelRect.X = rect.X + interItemSpace;
					// With an additional time zone, it takes the left half and the current zone
					// takes the right half.
					additionalTimeZoneLabelRect.Width = rect.Width / 2;
				
					additionalTimeZoneLabelUIElement.Rect = additionalTimeZoneLabelRect;

					this.ChildElements.Add( additionalTimeZoneLabelUIElement );
				}
			}

			if( currentTimeZoneLabelText != null && currentTimeZoneLabelText.Length > 0 )
			{																				
				currentTimeZoneLabelUIElement =
				    UIElement.ExtractExistingElement( oldChildElementsCollection, typeof( TimeZoneLabelUIElement ), true ) as TimeZoneLabelUIElement;
				
				if( currentTimeZoneLabelUIElement == null )
				    currentTimeZoneLabelUIElement = new TimeZoneLabelUIElement( this, currentTimeZoneLabelText );
				else
				    currentTimeZoneLabelUIElement.Text = currentTimeZoneLabelText;

				Rectangle currentTimeZoneLabelRect = rect;

				if( dayView.AdditionalTimeZoneVisible )
				{
					// The current zone label sits in the right half when the additional zone is
					// shown. Otherwise it spans the full width from the inset.
					currentTimeZoneLabelRect.X = rect.X + rect.Width / 2;
					currentTimeZoneLabelRect.Width = rect.Width / 2;
				}
				else
					currentTimeZoneLabelRect.X = rect.X + interItemSpace;
				
				currentTimeZoneLabelUIElement.Rect = currentTimeZoneLabelRect;

				this.ChildElements.Add( currentTimeZoneLabelUIElement );
			}            
		}
	}
}
