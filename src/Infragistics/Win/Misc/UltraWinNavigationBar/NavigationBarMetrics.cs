using System; 
using Infragistics.Shared;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
namespace Infragistics.Win.Misc.UltraWinNavigationBar
{
	#region NavigationBarMetrics
	/// <summary>
	/// Computes and caches layout sizes for the navigation bar; the cached values must be reset
	/// through the Dirty methods when fonts or layout change.
	/// </summary>
	internal class NavigationBarMetrics
	{
		#region Constants
			
		// Control's bounds minus its padding gives us the area where the control's content can be
		// drawn.
		internal static readonly Margins ControlBorders = new Margins( 3, 2, 3, 2, false );

		// Used for elements that get their colors from LocationPart minus UIElement (e.g., selected
		// location, navigation path editor, and preconfig area stuff).
		internal static readonly Margins GenericElementBorders = new Margins( 0, 1, 0, 1, false );
        
		// Empty space around a location text button.
		internal static readonly Margins LocationButtonBordersHotTracked = new Margins( 2, 1, 2, 1, false );
		/// <summary>
		/// The pressed state shifts the content one pixel down and right compared with the
		/// hot-tracked state.
		/// </summary>
		internal static readonly Margins LocationButtonBordersPressed = new Margins( 3, 2, 1, 0, false );

		// Empty space around an image.
		internal static readonly Margins ImagePadding = new Margins( 1, 1, 1, 1, false );

		// Empty space around text inside a location text button.
		internal static readonly Margins LocationButtonTextPadding = new Margins( 2, 2, 2, 2, false );
   		
		// Empty space around a location text button image.
		internal static readonly Margins	LocationButtonImagePadding = ImagePadding;
		
		// The (1) pixel separator between a location and the previous locations drop-down button is
		// specified by LocationButtonOuterRightBorderWidth.
		internal const int LocationButtonOuterRightBorderWidth = 1;
		
		// Inside borders between a location's drop-down button and the text of the
		// drop-down button's border.
		internal const int LocationDropDownButtonWidthInsideBorders = 11;

		// Reserved width we have in the selected node empty space for
		// the really narrow empty space.
		internal const int EditModeClickAreaMinimumWidth = 48;

		// Empty space around the selected location's image area image,
		// space above ImageSizeResolved.Height, and space below it as well.
		internal static readonly Margins SelectedLocationImagePadding = ImagePadding;

		// Empty space around previous, next, action button's image areas (+/-/arrow-up-down/etc).
		internal static readonly Margins ActionButtonImagePadding = new Margins( 3, 1, 3, 1, false );

		// Empty space around action buttons.
		internal static readonly Margins ButtonBordersHotTracked = new Margins( 2, 1, 1, 1, false );
		/// <summary>
		/// The NoRightEdge variants are used for the last visible action button and for the
		/// drop-down button that has no inner right border.
		/// </summary>
		internal static readonly Margins ButtonBordersHotTrackedNoRightEdge = new Margins( 2, 1, 0, 1, false );
		internal static readonly Margins ButtonBordersPressed = new Margins( 3, 3, 1, 0, false );
		internal static readonly Margins ButtonBordersPressedNoRightEdge = new Margins( 3, 3, 0, 0, false );

		// Inside borders for the previous locations drop-down button.
		internal const int PreviousLocationsDropDownButtonWidthInsideBorders = 16;
		
		// Empty space around the text inside the location drop-down list items.
		internal static readonly Margins LocationListItemTextPadding = new Margins( 6, 1, 6, 1, false );

		// Same as above but for images.
		internal static readonly Margins LocationListItemImagePadding = new Margins( 6, 1, 6, 1, false );

		// Empty space around the inside of a previous locations' list item, including padding.
		internal static readonly Margins LocationListItemBorders = new Margins( 2, 2, 2, 2, false );
		
		// Empty space inside the drop-down list container, along the inside top/bottom
		// and left/right edges.
		internal static readonly Size LocationsDropDownListPadding = new Size( 2, 2 );

		// Default: 250 px wide drop-down list.
		internal const int LocationsDropDownListWidth = 250;

		// Drop-down list border width.
		internal static readonly Size LocationsDropDownListBorders = new Size( 1, 1 );
		
		// Outside padding (on the outside edges of the drop-down list bounds)
		// for the horizontal drop-down list separators.
		internal static readonly Margins LocationsDropDownListHorizontalSeparatorPadding = new Margins( 0, 2, 0, 2, false );

		// Width of drop-down list separators between the locations and the
		// non-visible selected locations.
		internal const int LocationsDropDownListSeparatorWidth = 2;
		
		// Maximum number of items in the drop-down list.
		internal const int LocationsDropDownListMaxItems = 18;
		
		// Default presumed cursor height.
		internal const int PresumedCursorHeight = 20;

		#endregion Constants

		#region Data Members

		private UltraNavigationBar navigationBar = null;

		private int locationButtonTextHeight = 0;
		private int locationListItemTextHeight = 0;

		/// <summary>
		/// Default means not yet computed; the first read of NavigationPathFullyVisible fills it
		/// in.
		/// </summary>
		private DefaultableBoolean navigationPathFullyVisible = DefaultableBoolean.Default;
		// We have to initialize these to zero becuase we are not immediately
		// calculating the width when the DirtyNavigationPathFullyVisible
		// method is called.
		// 
		private int navigationPathWidth = 0;

		// This is set to a valid value when navigationPathFullyVisible is set to DefaultableBoolean.False.
		private List<UltraNavigationBarLocation> nonVisibleSelectedLocations = null;

				
		#endregion // Data Members
		
		#region Constructor

		internal NavigationBarMetrics( UltraNavigationBar navigationBar )
		{
			this.navigationBar = navigationBar;
		}
				
		#endregion // Constructor

		#region Properties

		public Size SelectedLocationImageAreaSize
		{
			get
			{
				// Don't want to set the dummy empty, but this is a read-only version of the method so
				// this is fine.
				Margins dummyMarginsEmpty = NavigationBarUtilities.EmptyMargins;
				return this.GetSelectedLocationImageAreaSize( out dummyMarginsEmpty );
			}
		}

		/// <summary>
		/// The margins are set before the visibility check, so callers get EmptyMargins whenever
		/// the image is hidden.
		/// </summary>
		public Size GetSelectedLocationImageAreaSize( out Margins margins )
		{
			bool selectedLocationImageVisible = this.navigationBar.SelectedLocationImageVisibleResolved;

			margins = selectedLocationImageVisible ? NavigationBarMetrics.ImagePadding : NavigationBarUtilities.EmptyMargins;

			Size retVal = this.navigationBar.ImageSizeResolved;
			retVal.Width += margins.Width;
			retVal.Height += margins.Height;

			// Now, those are the inside borders, so get the outside borders too.
			Margins borders = NavigationBarMetrics.GenericElementBorders;
			retVal.Width += borders.Width;
			retVal.Height += borders.Height;

			// Returns Size.Empty when the image is hidden, even though a size was already computed
			// above.
			if ( ! selectedLocationImageVisible )
				return Size.Empty;

			return retVal;
		}

		public Size GetLocationButtonTextSize( UltraNavigationBarLocation location )
		{
			// Empty text is measured as "Wj", so an empty location still gets the height of a full
			// line.
			string text = ( location != null ) ? location.DisplayTextResolved : string.Empty;
			if ( null == text || 0 == text.Length )
				text = "Wj"; // Insures that the height is correct.

			// Get the font.
			AppearanceData appearance = new AppearanceData( );
			AppearancePropFlags requestedAppearance = AppearancePropFlags.FontData | AppearancePropFlags.ForeColor;
			// The appearance is resolved for the Normal state with no location, so the measured
			// font is the same for every location.
			this.navigationBar.AppearanceManager.ResolveLocationAppearance( null,
				LocationElementKind.TextButton, ref appearance, ref requestedAppearance,
				LocationUIState.Normal, false, true );

			return this.MeasureString( text, ref appearance );
		}

		public Size GetLocationListItemTextSize( UltraNavigationBarLocation location )
		{
			string text = ( location != null ) ? location.DisplayTextResolved : string.Empty;
			if ( null == text || 0 == text.Length )
				text = "Wj"; // Insures that the height is correct.

			// Get the font.
			AppearanceData appearance = new AppearanceData( );
			AppearancePropFlags requestedAppearance = AppearancePropFlags.FontData | AppearancePropFlags.ForeColor;
			this.navigationBar.AppearanceManager.ResolveLocationAppearance( null,
				LocationElementKind.ListItem, ref appearance, ref requestedAppearance,
				LocationUIState.Normal, false, true );

			return this.MeasureString( text, ref appearance );
		}

		public int PreviousLocationsDropDownButtonWidth
		{
			get
			{
				// A hidden drop-down button takes no width.
				if ( ! this.navigationBar.PreviousLocationsDropDownButtonVisible )
					return 0;

				return NavigationBarMetrics.PreviousLocationsDropDownButtonWidthInsideBorders +
					NavigationBarMetrics.ButtonBorders.Width;
			}
		}

		public int ActionButtonAreaWidth
		{
			get
			{
				int visibleCount = this.navigationBar.ActionButtons.VisibleCount;
				// Each action button is as wide as one image plus its padding and borders.
				Size actionButtonSize = this.navigationBar.ImageSizeResolved; // Image size will accomodate one image.
				actionButtonSize.Width += NavigationBarMetrics.ActionButtonImagePadding.Width;
				actionButtonSize.Width += NavigationBarMetrics.ButtonBorders.Width; // Add width for the outer right border.

				// Subtract 1 because we don't want the outer right border of the last action button (right-most button).
				// We just need the left border.
				//
				return actionButtonSize.Width * visibleCount - 1;
			}
		}

		/// <summary>
		/// Always includes the root location first. It then walks the selected locations from the
		/// deepest one towards the root and stops adding locations once the budget is exceeded.
		/// </summary>
		public List<UltraNavigationBarLocation> GetVisibleSelectedLocations( int availableWidth, out int widthRequired )
		{
			widthRequired = 0;

			List<UltraNavigationBarLocation> visibleLocations = new List<UltraNavigationBarLocation>( 1 );

			UltraNavigationBarRootLocation rootLocation = this.navigationBar.RootLocation;
			visibleLocations.Add( rootLocation );
			widthRequired += rootLocation.Size.Width;

			UltraNavigationBar.SelectedLocationsList selectedLocations = this.navigationBar.SelectedLocations;

			// Index 0 is skipped because the root location has already been added.
			for ( int i = selectedLocations.Count - 1; i > 0; i-- )
			{
				UltraNavigationBarLocation currentLocation = selectedLocations[i];
				int locationWidth = currentLocation.Size.Width;

				// widthRequired keeps growing even after locations stop fitting, so it ends up as
				// the width of the full path.
				widthRequired += locationWidth;

				if ( widthRequired <= availableWidth )
				{
					// Inserting at index 1 keeps the list in root-to-leaf order behind the root.
					visibleLocations.Insert( 1, currentLocation );
				}
			}
				
			return visibleLocations;
		}

		public int GetWidthAvailableForSelectedLocations( int widthInsideBorders )
		{
			// The result can be negative when the control is narrow.
			return widthInsideBorders
				-  this.SelectedLocationImageAreaSize.Width
				-  this.PreviousLocationsDropDownButtonWidth
				-  this.ActionButtonAreaWidth
				-  NavigationBarMetrics.EditModeClickAreaMinimumWidth;
		}

		public int LocationButtonTextHeight
		{
			get
			{
				// Zero means not cached; DirtyLocationButtonTextHeight resets it to zero.
				if ( this.locationButtonTextHeight <= 0 )
				{
					Size sizeButtonText = this.GetLocationButtonTextSize( null );
					this.locationButtonTextHeight = sizeButtonText.Height;
				}
				return this.locationButtonTextHeight;
			}
		}

		public int LocationListItemTextHeight
		{
			get
			{
				if ( this.locationListItemTextHeight <= 0 )
				{
					Size sizeListItemText = this.GetLocationListItemTextSize( null );
					this.locationListItemTextHeight = sizeListItemText.Height;
				}
				return this.locationListItemTextHeight;
			}
		}

		public int LocationListItemHeight
		{
			get
			{
				int textHeight = this.LocationListItemTextHeight;
				textHeight += NavigationBarMetrics.LocationListItemTextPadding.Height;
				// The row height is the taller of the padded image and the padded text, plus the
				// item borders.
				return Math.Max( this.navigationBar.ImageSizeResolved.Height
					+ NavigationBarMetrics.LocationListItemImagePadding.Height, textHeight )
					+ NavigationBarMetrics.LocationListItemBorders.Height;
			}
		}

		public bool NavigationPathFullyVisible
		{
			get
			{
				if ( this.navigationPathFullyVisible == DefaultableBoolean.Default )
				{
					int widthRequired = 0;
					int width = (int)this.navigationBar.UIElement.RectInsideBorders.Width;
					width = this.GetWidthAvailableForSelectedLocations( width );

					this.GetVisibleSelectedLocations( width, out widthRequired );

					// This compares the width of the whole path with the available width, so one
					// location that does not fit is enough to make the result False.
					this.navigationPathFullyVisible = ( widthRequired <= width )
						? DefaultableBoolean.True : DefaultableBoolean.False;

					this.navigationPathWidth = widthRequired;
				}

				return ( DefaultableBoolean.True == this.navigationPathFullyVisible );
			}
		}

		public int NavigationPathWidth
		{
			get
			{
				// Just want to make sure that the width is validated before we return it.
				//
				bool b = this.NavigationPathFullyVisible;

				return this.navigationPathWidth;
			}
		}

		public int PreviousLocationsDropDownListWidth
		{
			get
			{
				int widthInsideControlBorders = ((Control)this.navigationBar).Width;
				widthInsideControlBorders -= this.ActionButtonAreaWidth;
				widthInsideControlBorders -= NavigationBarMetrics.ControlBorders.Width;
				return widthInsideControlBorders;
			}
		}
		#endregion // Properties

		#region Methods (Public)

		public Size MeasureString( string text, ref AppearanceData appearance )
		{
			Font gdiPlusFont = null;
			Font currentFont = ((Control)this.navigationBar).Font;
			// A font created from the appearance is used only for this measurement and is disposed
			// below; the control's own font is never disposed here.
			if ( appearance.HasFontData )
			{
				gdiPlusFont = appearance.CreateFont( currentFont );
				if ( null != gdiPlusFont )
					currentFont = gdiPlusFont;
			}

			int fontHeight = (int)Math.Ceiling( (double)currentFont.Height );
			Size textSize = Size.Empty;

			using ( Graphics graphics = ((Control)this.navigationBar).CreateGraphics( ) )
			{
				textSize = Size.Ceiling( DrawUtility.MeasureString( graphics, text, currentFont ) );	
			}

			// The size that GDI+ MeasureString returns doesn't always give us
			// the full height, so we need to make sure that the height is correct
			// based on the font.
			//
			textSize.Height = Math.Max( fontHeight, textSize.Height );

			if ( gdiPlusFont != null )
				gdiPlusFont.Dispose( );

			return textSize;
		}

		public void DirtyAll()
		{
			this.DirtyLocationButtonTextHeight();
			this.DirtyLocationListItemTextHeight();
			this.DirtyNavigationPathFullyVisible();
		}

		public void DirtyLocationButtonTextHeight()
		{
			this.locationButtonTextHeight = 0;
		}

		public void DirtyLocationListItemTextHeight()
		{
			this.locationListItemTextHeight = 0;
		}

		public void DirtyNavigationPathFullyVisible()
		{
			this.navigationPathFullyVisible = DefaultableBoolean.Default;
			// The non-visible list depends on the same layout, so it is cleared together with the
			// visibility flag.
			this.nonVisibleSelectedLocations = null;
		}

		#region Calculations of Size (that are static)

		public static Size LocationButtonBorders
		{
			get
			{
				// The horizontal value is fixed at 4 and does not come from the margin constants.
				int horizontal = 4; // no outside borders, only the scrunch factor
				int vertical = Math.Max(
					NavigationBarMetrics.LocationButtonBordersHotTracked.Height,
					NavigationBarMetrics.LocationButtonBordersPressed.Height );

				return new Size( horizontal, vertical );
			}
		}

		public static Size ButtonBorders
		{
			get
			{
				// The larger of the hot-tracked and pressed margins is used, so a button keeps its
				// size when its state changes.
				int horizontal = Math.Max( NavigationBarMetrics.ButtonBordersHotTracked.Width,
					NavigationBarMetrics.ButtonBordersPressed.Width );

				int	vertical = Math.Max( NavigationBarMetrics.ButtonBordersHotTracked.Height,
					NavigationBarMetrics.ButtonBordersPressed.Height );

				return new Size( horizontal, vertical );
			}
		}
		#endregion // Calculations of Size (that are static)

		public Margins GetPreviousLocationsDropDownButtonBorders( bool isPressed )
		{
			if ( this.navigationBar.PreviousLocationsDropDownButtonHasInnerRightBorder )
			{
				return isPressed
					? NavigationBarMetrics.ButtonBordersPressed
					: NavigationBarMetrics.ButtonBordersHotTracked;
			}
			else
			{
				return isPressed
					? NavigationBarMetrics.ButtonBordersPressedNoRightEdge
					: NavigationBarMetrics.ButtonBordersHotTrackedNoRightEdge;
			}
		}

		public Margins GetActionButtonBorders( UltraNavigationBarActionButton button, bool isPressed )
		{
			NavigationBarActionButtonsCollection actionButtons = this.navigationBar.ActionButtons;
			// Every visible button except the last gets the right-edge borders; a button not found
			// among the visible buttons (index -1) also gets them.
			if ( actionButtons.VisibleMembers.IndexOf( button ) < actionButtons.VisibleCount - 1 )
			{
				return isPressed
					? NavigationBarMetrics.ButtonBordersPressed
					: NavigationBarMetrics.ButtonBordersHotTracked;
			}
			else
			{
				return isPressed
					? NavigationBarMetrics.ButtonBordersPressedNoRightEdge
					: NavigationBarMetrics.ButtonBordersHotTrackedNoRightEdge;
			}
		}

		public Size GetLocationsDropDownListSize( UltraNavigationBarLocation parentLocation )
		{
			if ( null == parentLocation || ! parentLocation.HasLocations )
				return Size.Empty;

			// For example, 30 child locations with a maximum of 18 give 18 rows.
			int maxItems = parentLocation.MaximumDropDownItemsResolved;
			int itemCount = parentLocation.Locations.VisibleCount;
			// For the root location, the list also contains the selected locations that are hidden
			// from the path.
			int nonVisibleLocations = (parentLocation.IsRootLocation) // non-zero only when root location
				? navigationBar.Metrics.NonVisibleSelectedLocations.Count : 0;
			itemCount += nonVisibleLocations;

			itemCount = Math.Min( maxItems, itemCount );

			int itemHeight = this.LocationListItemHeight;
			Size borders = NavigationBarMetrics.LocationsDropDownListBorders;
			Size padding = NavigationBarMetrics.LocationsDropDownListPadding;

			int height =  itemHeight * itemCount;

			// The separator line and its padding are added only when hidden selected locations are
			// present.
			if ( nonVisibleLocations > 0 )
			{
				height += NavigationBarMetrics.LocationsDropDownListSeparatorWidth;	
				height += NavigationBarMetrics.LocationsDropDownListHorizontalSeparatorPadding.Height;
			}

			int width = NavigationBarMetrics.LocationsDropDownListWidth;

			// Padding and borders are added on both sides of each dimension.
			height += padding.Height * 2;
			width += padding.Width * 2;

			height += borders.Height * 2;
			width += borders.Width * 2;

			return new Size( width, height );
		}

		public int LocationsDropDownListHorizontalOffset
		{
			get
			{
				// The drop down location need to be dropped right below the locations whose
				// child locations it is dropping which is offset by the space occupied by
				// the image.
				//
				return (this.navigationBar.ImageSizeResolved.Width + NavigationBarMetrics.ImagePadding.Width) * -1;
			}
		}

		public List<UltraNavigationBarLocation> NonVisibleSelectedLocations
		{
			get
			{
				if ( null == this.nonVisibleSelectedLocations )
				{
					List<UltraNavigationBarLocation> selectedLocations = this.navigationBar.SelectedLocations;

					// With more than one selected location this starts at 1, for the root
					// location; the count is only the list's initial capacity.
					int count = selectedLocations.Count > 1 ? 1 : 0;
					List<UltraNavigationBarLocation> visibleSelectedLocations = null;	
					if ( ! this.NavigationPathFullyVisible )
					{
						int widthRequired = 0;
						int width = (int)this.navigationBar.UIElement.RectInsideBorders.Width;
						width = this.GetWidthAvailableForSelectedLocations( width );

						visibleSelectedLocations = this.GetVisibleSelectedLocations( width, out widthRequired );				
						// For example, 6 selected locations with 3 of them visible give a capacity
						// of 4.
						count = selectedLocations.Count - visibleSelectedLocations.Count + 1;
					}
					
					this.nonVisibleSelectedLocations = new List<UltraNavigationBarLocation>( count );
					
					// No need to add the root location if no non-visible locations.
					if ( count > 1 )
					{
						for ( int i = selectedLocations.Count - 1; i > 0; i-- )
						{
							UltraNavigationBarLocation location = selectedLocations[i];
							if ( ! ( visibleSelectedLocations.Contains( location )
								// or if it's not really a selected location:
								|| location.Parent.IsRootLocation ) )
							{
								this.nonVisibleSelectedLocations.Add( location );
							}
						}
					}

					// Always add the root location.
					if ( selectedLocations.Count > 1 )
						this.nonVisibleSelectedLocations.Add( this.navigationBar.RootLocation );
				}

				return this.nonVisibleSelectedLocations;
			}
		}

		public int LocationsListItemContainerVerticalSeparatorOffset
		{
			get
			{
				Size imageSize = this.navigationBar.ImageSizeResolved;
				Margins locationListItemImagePadding = NavigationBarMetrics.LocationListItemImagePadding;

				return imageSize.Width + locationListItemImagePadding.Width;
			}
		}

		#endregion // Methods (Public)
	}

	#endregion // NavigationBarMetrics
}
