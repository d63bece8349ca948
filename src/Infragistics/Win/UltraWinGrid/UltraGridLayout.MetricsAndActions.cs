/*
 * Supplies UltraGridLayout's metrics and keyboard actions. It dirties style caches when some
 * properties change, clones and copies layouts, and resolves the active column and row scroll
 * regions. It decides which borders can merge and how thick they are, measures text with cached
 * font heights, and maps UltraGridAction codes onto cell, row and selection operations. All text
 * measuring goes through MeasureStringF, which builds DrawStringParameters from the print-layout
 * flag and the grid's TextRenderingMode. The default font's height stays cached in
 * cachedFontHeight and cachedBaseFontHeight until OnBaseFontChanged zeroes both. PerformAction
 * handles direct commands itself and sends navigation codes through GetSelectableItem and the
 * grid's selection strategy.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters;
using System.Security.Permissions;
using System.Text;
using System.Runtime.Serialization.Formatters.Soap;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Imaging;
using Infragistics.Shared;



namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>
	/// Represents UltraGrid data layout, formatting, and indexing styles
	/// </summary>
	public partial class UltraGridLayout : KeyedSubObjectBase, ICloneable, ISelectionStrategyProvider, ISerializable, IImageListProvider , ISupportPresets
	{
		#region OnObjectPropChanged
		/// <summary>
		/// Called when the object has changed one of its properties that applications would need to know
		/// about.
		/// </summary>		
		protected override void OnObjectPropChanged(PropChangeInfo propChange)
		{
			// Only ids of the layout's own PropertyIds enum are inspected; a null change or a
			// foreign id goes straight to the base notification.
			if ( null != propChange && propChange.PropId is PropertyIds )
			{
				switch ( (PropertyIds)propChange.PropId )
				{
					// These border, connector and button-image properties feed values cached by
					// StyleUtils, so the cache is dirtied before the base class notifies
					// listeners; this way listeners that redraw read fresh values. Any other
					// property id skips this step.
					case PropertyIds.BorderStyle:
					case PropertyIds.BorderStyleCaption:
					case PropertyIds.RowConnectorColor:
					case PropertyIds.RowConnectorStyle:
					case PropertyIds.FilterDropDownButtonImage:
					case PropertyIds.FilterDropDownButtonImageActive:
					case PropertyIds.SummaryButtonImage:
					case PropertyIds.FixedHeaderOnImage:
					case PropertyIds.FixedHeaderOffImage:
					case PropertyIds.FixedRowOnImage:
					case PropertyIds.FixedRowOffImage:
						StyleUtils.DirtyCachedPropertyVals( this );
						break;
				}
			}
			base.OnObjectPropChanged(propChange);
		}
		#endregion OnObjectPropChanged	
    
		#region ClearCachedCaptionHeight
		
		internal void ClearCachedCaptionHeight()
		{
			// Zero matches the unset value that the font-height caches in this file test for.
			this.cachedCaptionHeight = 0;
		}
		#endregion ClearCachedCaptionHeight	
    
		#region ICloneable Implementation
        /// <summary>
        /// Creates an exact copy of the object
        /// </summary>
        /// <returns>A clone of the object</returns>
		public UltraGridLayout Clone()
		{			
			// Clones every property category; use the overload below to copy only some categories.
			return this.Clone(PropertyCategories.All);
		}

		/// <summary>
		/// Creates an exact copy of the object
		/// </summary>
		/// <param name="propertyCategories">
		/// Flags that indicate which categories of properties should be cloned
		/// </param>		
		/// <returns>A clone of the object</returns>
		public UltraGridLayout Clone(PropertyCategories propertyCategories)
		{
			// Unlike CopyFrom, the new layout is filled directly, without suspending calc manager
			// notifications or raising initializingAllSubItems.
			UltraGridLayout newObject = new UltraGridLayout();
			newObject.InitializeFrom(this, propertyCategories);
			return newObject;
		}
		#endregion ICloneable Implementation	
	
		#region CopyFrom
		/// <summary>
		/// Copies the properties from another object.
		/// </summary>
		/// <param name="source"></param>
		public void CopyFrom(UltraGridLayout source)
		{
			this.CopyFrom(source, PropertyCategories.All);
		}

		/// <summary>
		/// Copies the properties from another object.
		/// </summary>
		/// <param name="source">The object from which to get the properties.</param>
		/// <param name="propertyCategories">Specifies the categories of properties to copy.</param>
		public void CopyFrom(UltraGridLayout source, PropertyCategories propertyCategories)
		{
			// Before initializing preserve the Key of this object.
			//
			string key = this.Key;

			// A null source leaves this layout untouched, Key included.
			if ( source != null )
			{
				// Suspend calc manager notifications
				//
				this.SuspendCalcManagerNotifications();

				// The flag is set for the whole InitializeFrom call and cleared in the finally
				// block, together with resuming calc notifications, so an exception cannot leave
				// either state stuck.
				this.initializingAllSubItems = true;

				try
				{
					this.InitializeFrom( source, propertyCategories );
				}
				finally
				{
					this.initializingAllSubItems = false;
					this.ResumeCalcManagerNotifications();
				}

				// The Key saved before copying is put back, so copying another layout never
				// renames this one.
				this.Key = key;
			}
		}
		#endregion CopyFrom

		#region ClipToParent

		internal void ClipToParent(ref Rectangle rectToClip)
		{
			// Clips in the coordinate space of the display control's parent, because
			// Control.Bounds is relative to that parent.
			ClipToParent(ref rectToClip, false);
		}

		internal void ClipToParent(ref Rectangle rectToClip, bool clientCoords)
		{
			Control parent = grid.ControlForGridDisplay;
			Rectangle boundsRect = parent.Bounds;

			// For client coordinates the bounds are moved to the control's own origin. Example: a
			// control at (10,20) sized 100x50 gives bounds (0,0,100,50) instead of (10,20,100,50).
			if (clientCoords)
			{
				Point parentLocation = grid.ControlForGridDisplay.Location;
				boundsRect.Offset(-1 * parentLocation.X, -1 * parentLocation.Y);
			}

			// If the rectangles do not overlap, Rectangle.Intersect yields Rectangle.Empty, so the
			// caller's rectangle becomes empty.
			rectToClip = Rectangle.Intersect(boundsRect, rectToClip);
		}

		#endregion ClipToParent	

		#region SynchronizedColListsDirty
	
		internal bool SynchronizedColListsDirty
		{
			get { return this.synchronizedColListsDirty; }
			set
			{
				// During the grid's InitializeLayout the flag is forced to true whatever value is
				// assigned.
				if ( this.grid != null && this.grid.InInitializeLayout )
				{
					synchronizedColListsDirty = true;
					return;
				}

				// Clearing the flag is always accepted; setting it is ignored when there are no
				// column scroll regions or they are initializing metrics. Example: assigning true
				// while InitializingMetrics is true leaves the flag unchanged.
				if ( !value || (this.colScrollRegions != null && !this.colScrollRegions.InitializingMetrics))
				{
					this.synchronizedColListsDirty = value;
				}

			}
		}
		#endregion SynchronizedColListsDirty	
    
		#region GetColScrollRegions
		
		internal ColScrollRegionsCollection GetColScrollRegions(
			bool initializeMetrics)
		{
			// Metrics are only initialized once the grid has a handle, has drawn once and is not
			// in InitializeLayout; otherwise the regions are returned as they are.
			if ( initializeMetrics &&
				this.grid != null && 
				this.grid.IsHandleCreated &&
				!this.grid.FirstDraw &&
				!this.grid.InInitializeLayout )
			{
				this.ColScrollRegions.InitializeMetrics();
			}

			return this.ColScrollRegions;
		}
		#endregion GetColScrollRegions	

		#region ScrollableRowCountVersion
	
		internal int ScrollableRowCountVersion
		{
			get
			{ 
				return this.scrollableRowCountVersion;
			}
		}
		#endregion ScrollableRowCountVersion	
    
		#region BumpScrollableRowCountVersion
		/// <summary>
		/// Callers that cached anything based on the scrollable row count can compare
		/// ScrollableRowCountVersion to detect that it changed.
		/// </summary>
		internal void BumpScrollableRowCountVersion()
		{
			++this.scrollableRowCountVersion;

			// Bumping the grand verify version and dirtying the grid element makes the next paint
			// re-verify the element tree against the new count.
			this.BumpGrandVerifyVersion();
			this.DirtyGridElement( true );
		}
		#endregion BumpScrollableRowCountVersion	

		#region GetUIElement

		internal UIElement GetUIElement(bool verify)
		{
            return GetUIElement(verify, false);
        }

        // Specified print templates that use GetUIElement(false) can crash VS.
        //
        internal void EnsureUIElementRectInitialized()
        {
            // The rectangle is only forced when the element exists and its Rect differs from the
            // display control's size at origin (0,0); a matching rectangle skips the work.
            UIElement uiElement = UIElementInternal;

            if( null != uiElement &&
                uiElement.Rect != new Rectangle( new Point( 0, 0 ), grid.ControlForGridDisplay.Size ))
            {
                GetUIElement( true, true );
            }
        }
        
        internal UIElement GetUIElement(bool verify, bool forceInitializeRect)
		{
            UIElement uiElement = UIElementInternal;

            // Re-initializing the rectangle happens before child verification, so children are
            // laid out against the up-to-date bounds.
            if ( forceInitializeRect )
            {
                this.InternalInitializeUltraGridUIElementRect( true );
            }

			if (verify)
				uiElement.VerifyChildElements( true );

			return uiElement;
		}
		#endregion GetUIElement	

		#region ActiveColScrollRegion

        [ Browsable( false ), DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		internal ColScrollRegion ActiveColScrollRegion
		{
			get
			{
				// With a grid attached, the grid's own active region wins; the collection's
				// DefaultActiveRegion is only a fallback for a layout with no grid.
				if ( null != grid )
					return grid.ActiveColScrollRegion;

				ColScrollRegionsCollection regions = this.ColScrollRegions;

				if ( null == regions )
					return null;

				// An empty collection yields null rather than a default region.
				if ( regions.Count < 1 )
					return null;

				return regions.DefaultActiveRegion;
			}
		}
		#endregion ActiveColScrollRegion	
    
		#region ActiveRowScrollRegion

        [ Browsable( false ), DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		internal RowScrollRegion ActiveRowScrollRegion
		{
			get
			{
				// Same fallback order as ActiveColScrollRegion: grid first, then the collection's
				// DefaultActiveRegion, and null when there are no regions.
				if ( null != this.grid )
					return this.grid.ActiveRowScrollRegion;

				RowScrollRegionsCollection regions = this.RowScrollRegions;

				if ( null == regions )
					return null;

				if ( regions.Count < 1 )
					return null;

				return regions.DefaultActiveRegion;
			}
		}
		#endregion ActiveRowScrollRegion	
    
		#region ValidateColRegionParam

		internal ColScrollRegion ValidateColRegionParam( ColScrollRegion colRegionParam ) 
		{			
			ColScrollRegion colRegion = null;

			if ( null != colRegionParam )
			{
				colRegion = colRegionParam;

				// A region owned by another layout is rejected rather than quietly replaced.
				if ( colRegion.Layout != this )
					throw new System.InvalidOperationException( Shared.SR.GetString("LE_InvalidOperationException_175") );
                    
				// Metrics are initialized for an explicitly passed region, as
				// GetActiveColScrollRegion(true) does for the default path, so callers get a
				// region with current metrics either way.
				GetColScrollRegions( true );
			}
			else
			{
				colRegion = GetActiveColScrollRegion( true );
			}

			// Reached with null only when no region was passed and no active region could be
			// resolved.
			if ( colRegion == null )
				throw new System.InvalidOperationException( Shared.SR.GetString("LE_InvalidOperationException_176") );

			return colRegion;
		}
	
		internal RowScrollRegion ValidateRowRegionParam(	RowScrollRegion rowScrollRegionParam )
		{
			RowScrollRegion rowScrollRegion = null;
			if ( null != rowScrollRegionParam )
			{
				rowScrollRegion = rowScrollRegionParam;
				// A foreign region raises ArgumentException here, while the column version raises
				// InvalidOperationException for the same case.
				if (rowScrollRegion.Layout != this)
					throw new System.ArgumentException( Shared.SR.GetString("LE_ArgumentException_177") );
			}
			else
				rowScrollRegion = this.grid.ActiveRowScrollRegion;
			// Null here means no region was passed and the grid has no active row scroll region.
			if (rowScrollRegion == null)
				throw new System.InvalidOperationException( Shared.SR.GetString("LE_InvalidOperationException_178") );
			return rowScrollRegion;
		}
		#endregion ValidateColRegionParam	

		#region ScrollColIntoViewPending

		internal bool ScrollColIntoViewPending
		{
			get
			{
				return this.scrollColIntoViewPending;
			}
			set
			{
				this.scrollColIntoViewPending = value;
			}
		}
		#endregion ScrollColIntoViewPending	
    
		#region CanMergeAdjacentBorders
			
		internal bool CanMergeAdjacentBorders( 
			UIElementBorderStyle borderStyle1, 
			UIElementBorderStyle borderStyle2 )
		{
			// Both styles must be mergeable on their own; equal mergeable styles merge at once.
			// Example: Solid with None gives false, Dotted with Solid gives true.
			if ( this.CanMergeAdjacentBorders( borderStyle1 ) )
				return borderStyle1 == borderStyle2 ? true : this.CanMergeAdjacentBorders( borderStyle2 );

			return false;
		}

		internal bool CanMergeAdjacentBorders( UIElementBorderStyle borderStyle )
		{
			switch ( borderStyle )
			{
				case UIElementBorderStyle.Default:
				case UIElementBorderStyle.Dotted:
				case UIElementBorderStyle.Dashed:
					return true;

				// None falls through to the false result at the end.
				case UIElementBorderStyle.None:
					break;
					
				case UIElementBorderStyle.Solid:
					return true;

				case UIElementBorderStyle.Inset:
				case UIElementBorderStyle.InsetSoft:
				case UIElementBorderStyle.Raised:
				case UIElementBorderStyle.RaisedSoft:
					// The 3D styles merge only in a print layout or when the grid resolves to flat
					// mode, where they are drawn without depth.
					if (this.IsPrintLayout == true || (this.grid != null && grid.UseFlatModeResolved == true))
						return true;
					break;
			}
			
			// Any style not listed above, for example Rounded1, never merges.
			return false;
		}
		#endregion CanMergeAdjacentBorders	

		#region GetButtonThickness
			
		internal int GetButtonThickness( UIElementButtonStyle buttonStyle )
		{
			// The button style is not consulted; every style gets the same fixed thickness.
			return 3;
		}
		#endregion GetButtonThickness	
    
		#region GetBorderThickness

		internal int GetBorderThickness( UIElementBorderStyle borderStyle )
		{
			switch ( borderStyle )
			{
				// Default is always one pixel whatever the rendering mode.
				case UIElementBorderStyle.Default:
					return 1;

				case UIElementBorderStyle.Inset:	
				case UIElementBorderStyle.InsetSoft:
				case UIElementBorderStyle.Rounded1:
					// In print layouts or flat mode these styles are drawn one pixel thick;
					// otherwise they fall through to the computed width.
					if (this.IsPrintLayout == true || (this.grid != null && grid.UseFlatModeResolved == true))
						return 1;
					break;
			}

			// Only the left side width is taken, so this assumes every side of the border has the
			// same thickness.
			return DrawUtility.CalculateBorderWidths( borderStyle, System.Windows.Forms.Border3DSide.Left, 
				null != grid && grid.UseFlatModeResolved ).Left;
		}
		#endregion GetBorderThickness	
    
		#region SizeOfImages

        [ Browsable( false ), DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		internal System.Drawing.Size SizeOfImages 
		{
			get
			{
			
				// Without a grid there is no image list, so an empty size is returned.
				if ( null != grid)
					return grid.GetSizeOfImages();
				else
					return new System.Drawing.Size( 0, 0 );
			}
		}
		#endregion SizeOfImages	
    
		#region RowScrollRange

        internal int RowScrollRange
		{
			get
			{ 
				// With no rows collection the range is 0 rather than an exception.
				return this.Rows == null
					? 0
					: this.Rows.ScrollCount;
			}
		}
		#endregion RowScrollRange

		#region BandZero

		/// <summary>
		/// Returns the first band of the sorted bands.
		/// </summary>
        internal UltraGridBand BandZero
		{
			get
			{
				// Returns null when sortedBands is null or empty, so callers must check before
				// using the band.
				return this.sortedBands != null && this.sortedBands.Count > 0
					? this.sortedBands[ 0 ]
					: null;
			}
		}
		#endregion BandZero

		#region GetActiveColScrollRegion

		internal ColScrollRegion GetActiveColScrollRegion(	
			bool initializeMetrics )
		{
			// Without a grid, GetColScrollRegions(true) cannot initialize metrics because it needs
			// a grid with a handle, so initializeMetrics has no effect on this path.
			if ( null != this.grid )
				return this.grid.GetActiveColScrollRegion( initializeMetrics );

			ColScrollRegionsCollection regions = this.GetColScrollRegions( true );

			if ( null == regions )
				return null;

			if ( regions.Count < 1 )
				return null;

			return regions.DefaultActiveRegion;
		}
		#endregion GetActiveColScrollRegion	

		#region GetRowAtScrollPos

		internal UltraGridRow GetRowAtScrollPos( int pos )
		{
			// pos is a scroll index within Rows, as counted by ScrollCount, not a plain list
			// index.
			return  this.Rows != null
				? this.Rows.GetRowAtScrollIndex( pos )
				: null;
		}
		#endregion GetRowAtScrollPos	

		#region MinRowHeight
	
		internal int MinRowHeight
		{
			get
			{
				// Used only when there are no sorted bands.
				int topMinHeight = 10; // min row height necessary for band 0

				BandsCollection bands = this.sortedBands;

				if ( bands.Count > 0 )
				{   
					// Band 0 always counts, even if hidden, while later bands count only when not
					// hidden. Example: band minimums 18, 15 (hidden) and 16 give 16.
					topMinHeight = bands[ 0 ].GetMinRowHeight();

					for ( int i = 1; i < bands.Count; i++ )
					{
						if ( !bands[ i ].HiddenResolved )
							topMinHeight = Math.Min(topMinHeight, 
								bands[ i ].GetMinRowHeight() );
					}
				}

				return topMinHeight;
			}
		}
		#endregion MinRowHeight	

		#region FontDefault

		private System.Drawing.Font FontDefault
		{
			get
			{
				System.Drawing.Font font = null;

				if ( this.grid != null )
					font = this.grid.Font;

				return font;
			}
		}
		#endregion FontDefault

		#region OnBaseFontChanged
	
		internal void OnBaseFontChanged()
		{
			// Zeroing both caches makes DefaultFontHeight and the next null-text CalculateFontSize
			// call measure again with the new font.
			this.cachedFontHeight = 0;
			this.cachedBaseFontHeight = 0;

			// Bands hold their own font-based metrics and are told separately.
			if ( null != this.bands )
				this.bands.OnBaseFontChanged();
		}
		#endregion OnBaseFontChanged	

		#region DefaultFontHeight

		internal int DefaultFontHeight
		{ 
			get 
			{
				// A value below 1 means not measured yet; OnBaseFontChanged resets it to 0.
				if ( this.cachedFontHeight < 1 )
				{
					// Optimization
					AppearanceData tmpAppData = new AppearanceData();
					// Only font data is merged, since nothing else in the appearance affects the
					// height.
					AppearancePropFlags flags = AppearancePropFlags.FontData;
					// The font comes from the layout's Default appearance merged with the
					// control-area role in its Normal state.
					this.MergeLayoutAppearances( ref tmpAppData, ref flags, LayoutAppearanceIndex.Default, StyleUtils.GetControlAreaRole( this ), AppStyling.RoleState.Normal );
					this.cachedFontHeight = this.CalculateFontHeight( ref tmpAppData );
				}

				return this.cachedFontHeight;
			}

		}
		#endregion DefaultFontHeight	

		#region CalculateFontHeight

		internal int CalculateFontHeight( ref AppearanceData appData )
		{
			System.Drawing.Font font = this.FontDefault;

			// With no grid font there is nothing to measure, so the SUMMARY_FOOTER_SHADE_AMOUNT
			// constant is returned.
			if ( null == font )
				return SUMMARY_FOOTER_SHADE_AMOUNT;

			System.Drawing.Font newFont = null;

			if ( appData.HasFontData )
			{
				// The appearance's font data is applied over the grid font to produce a derived
				// font.
				newFont = appData.CreateFont( font );
				if ( null != newFont )
					font = newFont;
			}

			int hgt = this.CalculateFontHeight( font );

			// Only the font created here is disposed; the grid's own font is never disposed by
			// this method.
			if ( null != newFont )
				newFont.Dispose();

			return hgt;
		}
		#endregion // CalculateFontHeight

		#region CalculateFontSize

		internal Size CalculateFontSize( ref AppearanceData appData, string text )
		{
			// A maxWidth of -1 ends up as a zero-width layout rectangle in MeasureStringF.
			return this.CalculateFontSize( ref appData, text, -1 );
		}

		internal System.Drawing.Size CalculateFontSize( ref AppearanceData appData, string text, Infragistics.Win.TextOrientationInfo textOrientation )
		{
			return this.CalculateFontSize( ref appData, text, -1, textOrientation );
		}

		internal System.Drawing.Size CalculateFontSize( ref AppearanceData appData, string text, int maxWidth )
		{
			return this.CalculateFontSize( ref appData, text, maxWidth, null );
		}

		internal System.Drawing.Size CalculateFontSize( ref AppearanceData appData, string text, int maxWidth, Infragistics.Win.TextOrientationInfo textOrientation )
		{
			System.Drawing.Font font = this.FontDefault;

			// With no grid font both dimensions fall back to the same constant as
			// CalculateFontHeight.
			if ( null == font )
				return new Size( SUMMARY_FOOTER_SHADE_AMOUNT, SUMMARY_FOOTER_SHADE_AMOUNT );
			System.Drawing.Font newFont = null;

			if ( appData.HasFontData )
			{
				newFont = appData.CreateFont( font );
				if ( null != newFont )
					font = newFont;
			}

			Size size = this.CalculateFontSize( font, text, maxWidth, textOrientation );

			// As in CalculateFontHeight, only the derived font is disposed after measuring.
			if ( null != newFont )
				newFont.Dispose();

			return size;
		}

		internal int CalculateFontHeight( System.Drawing.Font font )
		{
			// Passing null text selects the sample-string measurement and the cached base height.
			Size size = this.CalculateFontSize( font, null );
			return size.Height;
		}

		internal System.Drawing.Size CalculateFontSize( System.Drawing.Font font, string text )
		{
			return this.CalculateFontSize( font, text, -1 );
		}

		internal System.Drawing.Size CalculateFontSize( System.Drawing.Font font, string text, int maxWidth )
		{
			return this.CalculateFontSize( font, text, maxWidth, null );
		}

		internal System.Drawing.Size CalculateFontSize( System.Drawing.Font font, string text, int maxWidth, Infragistics.Win.TextOrientationInfo textOrientation )
		{
			System.Drawing.Font fontDefault = this.FontDefault;

			// Null text with the grid's default font, or no font at all, is served from
			// cachedBaseFontHeight with a width of 0. The font check uses reference equality, so
			// an equal but separate Font instance is measured instead.
			if ( null == text && this.cachedBaseFontHeight > 0 )
				if ( fontDefault == font || null == font )
					return new Size( 0, this.cachedBaseFontHeight );

			if ( null == font )
				font = fontDefault;

			if ( null == font )
				return new Size( SUMMARY_FOOTER_SHADE_AMOUNT, SUMMARY_FOOTER_SHADE_AMOUNT );

			// The cached Graphics is handed back through ReleaseCachedGraphics right after
			// measuring; the two calls must stay paired.
			System.Drawing.Graphics gr = this.GetCachedGraphics( );

			// Null or empty text is measured as a fixed sample string, so a height is always
			// produced even with nothing to show.
			System.Drawing.Size size = this.MeasureString(
				gr,
				null == text || 0 == text.Length ? "lWg" : text,
				font, maxWidth, null, textOrientation );

			this.ReleaseCachedGraphics( gr );

			// Only a null-text measurement with the exact default font instance fills the cache;
			// an empty string is measured but not cached.
			if ( null == text && fontDefault == font )
				this.cachedBaseFontHeight = size.Height;

			return size;
		}
		#endregion // CalculateFontSize

		#region MeasureString

		internal System.Drawing.Size MeasureString( 
			System.Drawing.Graphics gr,
			string text,
			System.Drawing.Font font )
		{
			// A maxWidth of 0 gives an unconstrained measurement.
			return this.MeasureString( gr, text, font, 0 );
		}

		internal System.Drawing.Size MeasureString( 
			System.Drawing.Graphics gr,
			string text,
			System.Drawing.Font font, 
			int maxWidth )
		{ 
			// Size.Ceiling rounds each dimension up. Example: 12.2 x 15.01 becomes 13 x 16, so the
			// text is never cut off by rounding down.
			return Size.Ceiling( this.MeasureStringF( gr, text, font, maxWidth ) );
		}

		internal System.Drawing.Size MeasureString( 
			System.Drawing.Graphics gr,
			string text,
			System.Drawing.Font font, 
			System.Drawing.StringFormat sf)
		{
			return this.MeasureString( gr, text, font, 0, sf );
		}

		internal System.Drawing.Size MeasureString(	
			System.Drawing.Graphics gr,
			string text,
			System.Drawing.Font font,
			int maxWidth,
			System.Drawing.StringFormat sf )
		{
			return this.MeasureString( gr, text, font, maxWidth, sf, null );
		}

		internal System.Drawing.Size MeasureString(	
			System.Drawing.Graphics gr,
			string text,
			System.Drawing.Font font,
			int maxWidth,
			System.Drawing.StringFormat sf,
			Infragistics.Win.TextOrientationInfo textOrientation )
		{ 
			return Size.Ceiling( this.MeasureStringF( gr, text, font, maxWidth, sf, textOrientation ) );
		}

		internal System.Drawing.SizeF MeasureStringF( 
			System.Drawing.Graphics gr,
			string text,
			System.Drawing.Font font )
		{
			return this.MeasureStringF( gr, text, font, 0 );
		}

		internal System.Drawing.SizeF MeasureStringF( 
			System.Drawing.Graphics gr,
			string text,
			System.Drawing.Font font, 
			int maxWidth )
		{ 
			return this.MeasureStringF( gr, text, font, maxWidth, null, null );
		}

		internal System.Drawing.SizeF MeasureStringF( 
			System.Drawing.Graphics gr,
			string text,
			System.Drawing.Font font, 
			System.Drawing.StringFormat sf)
		{
			return this.MeasureStringF( gr, text, font, 0, sf, null );
		}

		internal System.Drawing.SizeF MeasureStringF(	
			System.Drawing.Graphics gr,
			string text,
			System.Drawing.Font font,
			int maxWidth,
			System.Drawing.StringFormat sf,
			Infragistics.Win.TextOrientationInfo textOrientation )
		{
			GdiDrawStringFlags flags = 0;

			// Print layouts measure without clipping.
			if (this.IsPrintLayout == true)
				flags |= GdiDrawStringFlags.NoClipping;

			// Only GDI and GDIPlus set a rendering flag; any other mode leaves the choice to
			// DrawUtility's default.
			Infragistics.Win.TextRenderingMode textRenderingMode = this.grid.TextRenderingMode;

			if ( TextRenderingMode.GDI == textRenderingMode )
				flags |= GdiDrawStringFlags.UseGdiTextRendering;
			else if ( TextRenderingMode.GDIPlus == textRenderingMode )
				flags |= GdiDrawStringFlags.UseGdiPlusTextRendering;

			// Height 0 leaves the height unconstrained, and width limits wrapping. A negative
			// maxWidth is clamped to 0, so -1 and 0 measure the same way.
			RectangleF rect = new RectangleF( 0, 0, maxWidth, 0 );
			if (maxWidth < 0)
				rect.Width = 0;

			Infragistics.Win.DrawStringParameters dsp
				= new Infragistics.Win.DrawStringParameters( gr, text, font, null, rect, sf, flags, textOrientation );
            return Infragistics.Win.DrawUtility.MeasureString( ref dsp );
		}
		#endregion MeasureString

		#region ClientRect

		internal System.Drawing.Rectangle ClientRect 
		{
			get
			{
				// Throws unless a grid exists, is created and is visible; a hidden or unbuilt grid
				// has no client rectangle to report.
				if (grid == null || !grid.Created || !grid.Visible)
					throw new System.InvalidOperationException( Shared.SR.GetString("LE_InvalidOperationException_179") );

				return grid.GridClientAreaRectangle;
			}
		}
		#endregion ClientRect	

		#region Snaking
		
		internal bool Snaking
		{
			get
			{
				return this.snaking;
			}
            set
            {
                // Assigns only on a real change.
                if ( this.snaking != value )
                {
                    this.snaking = value;                                        
                }
            }

		}
		#endregion Snaking	
    
		#region TextControlPositionDirty
	
		internal bool TextControlPositionDirty
		{
			get
			{
				return this.textControlPositionDirty;
			}
			set
			{
				this.textControlPositionDirty = value;
			}
		}

		#endregion TextControlPositionDirty

		#region DontUpdateWhenSelecting

		internal bool DontUpdateWhenSelecting
		{
			set
			{
				// PerformAction sets this to true only while a selection strategy processes a
				// keyboard item, and clears it in a finally block.
				this.dontUpdateWhenSelecting = value;
			}
			get
			{
				return this.dontUpdateWhenSelecting;
			}
		}
		#endregion DontUpdateWhenSelecting	

		#region PerformAction

		internal bool PerformAction( UltraGridAction actionCode, bool shiftKeyDown, bool ctlKeyDown ) 
		{
			// Null when the layout's grid is not an UltraGrid; FirstCell and LastCell then return
			// false.
			UltraGrid ultraGrid = this.Grid as UltraGrid;

			switch (actionCode)
			{
				// This and the following direct commands report true even when there is no active
				// cell or row to act on.
				case UltraGridAction.EnterEditMode:
				{                    
					if ( this.ActiveCell != null )
						this.ActiveCell.ToggleEditMode();
					return true;
				}		
				case UltraGridAction.ToggleDropdown:
				{
					if ( this.ActiveCell != null )
						this.ActiveCell.ToggleDropDown();
					return true;
				}
				case UltraGridAction.NextRegion:
				{
					this.ActivateNextRegion();
					return true;
				}
				case UltraGridAction.PrevRegion:
				{            
					this.ActivatePreviousRegion();
					return true;
				}
				case UltraGridAction.CancelCellEditValue:
				{
					// The cancel actions differ: they report false when there is nothing to
					// cancel, so the caller sees the key as unhandled.
					if ( this.ActiveCell == null )
						return false;

					this.ActiveCell.CancelUpdate();
					return true;
				}
				case UltraGridAction.CancelRowUpdate:
				{
					if ( this.ActiveRow == null )
						return false;

					this.ActiveRow.CancelUpdate();
					return true;
				}
				case UltraGridAction.HideDropdown:
				{
					if ( this.ActiveCell != null )
						this.ActiveCell.HideDropDown();
					return true;
				}
				case UltraGridAction.DeactivateCell:
				{
					// EnterEditMode(false) is how this action takes the active cell out of edit
					// mode.
					if ( this.ActiveCell != null )
						this.ActiveCell.EnterEditMode( false );
					return true;
				}
				case UltraGridAction.DeactivateOrDropdownCell:
				{
					if ( this.ActiveCell != null )
					{
						// If leaving edit mode does not succeed, the drop-down is shown instead.
						if ( false == this.ActiveCell.EnterEditMode( false, true ) )
							this.ActiveCell.ShowDropDown();
					}
					return true;
				}
				case UltraGridAction.ExpandRow:
				{                    
					if ( this.ActiveRow != null )
						this.ActiveRow.Expanded = true;

					return true;	
				}
				case UltraGridAction.DeleteRows:
				{
					// The true argument is passed through to DeleteSelectedRows, and the action
					// reports true.
					this.DeleteSelectedRows( true );
					return true;
				}
				case UltraGridAction.FirstCell:
				{					
					if ( ultraGrid == null )
						return false;

					// Deactivate the cell, possibly cancelling editing.
					//
					ultraGrid.ActiveCell = null;

					return true;
				}
					
				case UltraGridAction.LastCell:
				{					
					if ( ultraGrid == null )
						return false;

					// Group-by rows have no ordinary cells, so nothing is activated for them.
					if ( this.ActiveRow != null && ! this.ActiveRow.IsGroupByRow )
					{
						UltraGridCell lastCell			 = null;
						// The search starts at the first visible column of the active row's band,
						// within the grid's active column scroll region.
						UltraGridColumn firstVisibileColumn   = this.ActiveRow.Band.GetFirstVisibleCol( this.grid.ActiveColScrollRegion, false );
						
						if ( firstVisibileColumn != null )
						{
							lastCell = this.ActiveRow.Cells[firstVisibileColumn];

							// Stop iterating if the cell is the same as the active cell.
							//
							while ( null != lastCell && ( lastCell.IsDisabled && lastCell != this.ActiveCell ) )
								lastCell = this.GetNextCell( true, this.ActiveRow, lastCell, 
									shiftKeyDown, ctlKeyDown, false, false, false );
						}

						if ( lastCell != null )
						{
							ultraGrid.ActiveCell = lastCell;

							// Setting the active cell does nothing if it is already the
							// active cell, so update explicitly.
							//
							if ( lastCell == this.ActiveCell )
								this.grid.Update( );
						}
					}

					return true;
					
				}
				case UltraGridAction.CollapseRow:
				{
					if ( this.ActiveRow != null )
						this.ActiveRow.Expanded = false;

					return true;	
				}
					
				case UltraGridAction.ToggleCheckbox:
				{
					// Read-only cells ignore the toggle, but the action still reports true.
					if ( null != this.ActiveCell && this.ActiveCell.CanBeModified )
						this.ActiveCell.ToggleCheckBox();
					
					return true;					
				}
				case UltraGridAction.ExitEditMode:
				{
					if ( null != this.ActiveCell )
						this.ActiveCell.ExitEditMode();

					return true;
				}
				case UltraGridAction.UpdateData:
				{
					UltraGridFilterRow filterRow = this.ActiveRow as UltraGridFilterRow;

					// On a filter row, the update action applies the filters instead of writing
					// data.
					if ( filterRow != null )
					{
						filterRow.ApplyFilters();
						return true;
					}

					UltraGridRow activeRow = this.ActiveRow;

					if ( activeRow != null )
					{
						// Don't update the data while the add-row has not been modified by the user.
						//
						if ( activeRow != activeRow.ParentCollection.CurrentAddRow 
							|| activeRow.ParentCollection.CurrentAddRowModifiedByUser )
						{
							// exit the cell if in edit mode
							//
							UltraGridCell activeCell = this.ActiveCell;

							if ( activeCell != null && activeCell.IsInEditMode )
								activeCell.ExitEditMode( false, false );

							// check the cell again to see if the exit edit mode is/was cancelled
							activeCell = this.ActiveCell;

							// If leaving edit mode was cancelled, the cell is still editing and
							// the row is not updated; the method then returns false.
							if ( activeCell == null || activeCell.IsInEditMode == false )
							{
								// Read before Update, since the update can change whether the row
								// is still a template add-row.
								bool wasAddRowEditMode = activeRow.IsAddRowFromTemplate;

								activeRow.Update();

								activeCell = this.ActiveCell;

								// If the grid is configured to use a template add-row, add this edited add-row
								// to the list of rows and create a new add-row, as long as the active row
								// hasn't changed during the update and all its ancestors are expanded.
								//
								if ( wasAddRowEditMode && activeRow == this.ActiveRow 
									&& ( TemplateAddRowLocation.None != activeRow.ParentCollection.TemplateRowLocationResolved )
									&& activeRow.AllAncestorsExpanded )
								{
									// After the update the template row is added to the data list
									// only when no cell is left in edit mode.
									if ( null == activeCell || ! activeCell.IsInEditMode )
									{
										activeRow.ParentCollection.AddTemplateAddRowToDataList( true );
									}
								}

								return true;
							}
						}
					}				

					break;
				}
				case UltraGridAction.Copy:
				{
					// Clipboard, delete and undo actions all go through PerformMultiCellOperation
					// and return its result.
					return this.PerformMultiCellOperation( MultiCellOperation.Copy );
				}
				case UltraGridAction.Cut:
				{
					return this.PerformMultiCellOperation( MultiCellOperation.Cut );
				}
				case UltraGridAction.Delete:
				{
					return this.PerformMultiCellOperation( MultiCellOperation.Delete );
				}
				case UltraGridAction.Paste:
				{
					return this.PerformMultiCellOperation( MultiCellOperation.Paste );
				}
				case UltraGridAction.Undo:
				{
					return this.PerformMultiCellOperation( MultiCellOperation.Undo );
				}
				case UltraGridAction.Redo:
				{
					return this.PerformMultiCellOperation( MultiCellOperation.Redo );
				}                
				default:
				{
					// The two flags tell the finally block whether EndUpdate and Update are owed,
					// so exits by return or exception still balance BeginUpdate.
					bool doBeginEndUpdateAndUpd = false;
					bool doUpd  = false;

					try
					{
						// When doing PageUp/PageDown with nothing left to page to, skip
						// BeginUpdate/EndUpdate/Update because they dirty the scrollable row count,
						// which is expensive to recalculate and may trigger data fetching.
						// 
						if ( ! ultraGrid.IsUpdating )
						{
							switch ( actionCode )
							{
								case UltraGridAction.PageUpRow:
								case UltraGridAction.PageDownRow:
								case UltraGridAction.PageUpCell:
								case UltraGridAction.PageDownCell:
									
									bool canDoBeginUpdateAndUpdate = false;
									if ( UltraGridAction.PageUpRow == actionCode || UltraGridAction.PageUpCell == actionCode )
									{
										// Page-up needs the redraw suspension only when the first
										// scrollable row is not already visible; page-down checks
										// the last row the same way.
										canDoBeginUpdateAndUpdate = ! this.ActiveRowScrollRegion.IsFirstScrollableRowVisible( );
									}
									else
									{
										canDoBeginUpdateAndUpdate = ! this.ActiveRowScrollRegion.IsLastScrollableRowVisible( );
									}

									if ( canDoBeginUpdateAndUpdate )
									{
										doBeginEndUpdateAndUpd = true;
										ultraGrid.BeginUpdate( );
									}
									break;
							}
						}

						bool cellInEditMode = null != this.ActiveCell && this.ActiveCell.IsInEditMode;
						UltraGridBand activeCellBand = null == this.ActiveCell ? null : this.ActiveCell.Band;
						// GetSelectableItem takes shiftKeyDown by reference and may change it
						// before it reaches the selection strategy.
						GridItemBase nextItem = this.GetSelectableItem( actionCode, ref shiftKeyDown, ctlKeyDown );
			
						if ( null != nextItem )
						{
							// The grid picks the strategy for the item's type; with no item or no
							// strategy the method falls through to return false.
							ISelectionStrategy strategy = ((ISelectionManager)this.Grid).GetSelectionStrategy( nextItem );

							if ( null != strategy )
							{
								bool toggleSelect = false;

								// Only the two toggle actions ask the strategy to toggle selection
								// rather than move it.
								if ( UltraGridAction.ToggleCellSel == actionCode
									|| UltraGridAction.ToggleRowSel == actionCode )
									toggleSelect = true;

								// Let the selection change go through during the keyboard processing
								// even if updates are not allowed when selecting.
								//
								this.dontUpdateWhenSelecting = true;
								bool processKeyboardItemReturnVal = true;
								try
								{
									processKeyboardItemReturnVal = strategy.ProcessKeyBoardItem( nextItem, shiftKeyDown, ctlKeyDown, toggleSelect );
								}
								finally
								{
									this.dontUpdateWhenSelecting = false;
								}

								// A successful keyboard step asks for a repaint in the finally
								// block.
								if ( processKeyboardItemReturnVal )
									doUpd = true;

								if ( ! toggleSelect && processKeyboardItemReturnVal && nextItem is UltraGridCell )
								{
									if ( UltraGridAction.NextCellByTab == actionCode || UltraGridAction.PrevCellByTab == actionCode )
									{
										UltraGridCell nextCell = (UltraGridCell)nextItem;
										// Tabbing onto a cell puts it into edit mode only when the
										// previous cell was editing in the same band, or when the
										// next cell's click action is Edit or EditAndSelectText.
										if ( ( cellInEditMode && activeCellBand == nextCell.Band )
											|| nextCell.CellClickActionResolved == CellClickAction.Edit
											|| nextCell.CellClickActionResolved == CellClickAction.EditAndSelectText )
										{
											((UltraGridCell)nextItem).SetFocusAndActivate( false, true, true );
										}
									}
								}

								return processKeyboardItemReturnVal;
							}
						}
					}
					finally
					{
						// EndUpdate runs before Update, so the repaint happens with redraw
						// re-enabled.
						if ( doBeginEndUpdateAndUpd )
						{
							ultraGrid.EndUpdate( );
						}

						if ( doUpd )
						{
							ultraGrid.Update();
						}
					}

					return false;
				}
			}

			return false;
		}
		#endregion PerformAction	
	}
}
