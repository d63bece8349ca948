#region Using directives

using Infragistics.Shared;
using Infragistics.Win;
using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Globalization;
using System.Runtime.Serialization;
using System.Reflection;
using System.Windows.Forms;
using System.Collections.Generic;

#endregion // Using directives 

namespace Infragistics.Win.UltraWinGrid
{
    #region UltraGridLayout Class

	public partial class UltraGridLayout : 
	    KeyedSubObjectBase, 
	    ICloneable,
		ISelectionStrategyProvider,
		ISerializable,
		IImageListProvider, 
		ISupportPresets	
	{
        #region UltraGridLayout Member Variables

		/// <summary>
		/// The entries are in the same order as the LayoutAppearanceIndex values 0 to 3.
		/// </summary>
		private static readonly PropertyIds[] AppearancePropIds = 
			new PropertyIds[] { PropertyIds.Appearance, PropertyIds.CaptionAppearance,
				PropertyIds.SplitterBarHorizontalAppearance, PropertyIds.SplitterBarVerticalAppearance
			};

		private static object ONE = 1;

		#region CellActivationResolved
		internal bool ActiveAppearancesEnabledResolved
		{
			get
			{				
				// The override decides only when its value has been set explicitly. Any set value
				// other than True resolves to false, and when no override is set the result is
				// true.
				if ( this.HasOverride && this.overrideObj.ShouldSerializeActiveAppearancesEnabled() )
					return this.overrideObj.ActiveAppearancesEnabled == DefaultableBoolean.True ? true : false;

				return true;
			}
		}

		internal bool SelectedAppearancesEnabledResolved
		{
			get
			{				
				// Same rule as ActiveAppearancesEnabledResolved: only an explicitly set override
				// value applies, and without one the result is true.
				if ( this.HasOverride && this.overrideObj.ShouldSerializeSelectedAppearancesEnabled() )
					return this.overrideObj.SelectedAppearancesEnabled == DefaultableBoolean.True ? true : false;

				return true;
			}
		}

		#endregion //CellActivationResolved
		#endregion // UltraGridLayout Member Variables

		#region UltraGridLayout Properties

		#region AllowCardPrinting

		/// <summary>
		/// Indicates whether the object property has been modified from its default setting.
		/// </summary>
		/// <returns>True if the property has been modified from its default setting.</returns>
		protected bool ShouldSerializeAllowCardPrinting() 
		{ 
			// Never is the default, so only other values are written.
			return (AllowCardPrinting.Never != this.AllowCardPrinting);
		}

		/// <summary>
		/// Resets the object property to its default setting.
		/// </summary>
		/// <seealso cref="AllowCardPrinting"/>
		public void ResetAllowCardPrinting()
		{
			this.AllowCardPrinting = AllowCardPrinting.Never;
		}

		#endregion AllowCardPrinting

		#region SortedBands

		/// <summary>
		/// Returns a collection of bands in an order as they should appear on the printout.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// <b>SortedBands</b> property provides an ordered collection of bands. The bands are
		/// ordered based on their positions (band indexes) within their parents and their levels
		/// within the hierarchy in depth first manner. For example, in a hierarchy like the following
		/// 
		/// <br>CategoryBand (level 0) -> ProductBand (level 1) -> OrderBand (level 2).</br>
		/// <br>&nbsp;&nbsp;&nbsp;&nbsp;CustomerBand (level 1)</br>
		/// 
		/// <br>the sorted order of the bands will be</br>
		/// 
		/// <br>1. CategoryBand</br>
		/// <br>2. ProductBand</br>
		/// <br>3. OrderBand</br>
		/// <br>4. CustomerBand</br>
		/// 
		/// </p>
		/// </remarks>
		[LocalizedDescription("LD_UltraGridLayout_P_SortedBands")]
		[LocalizedCategory("LC_Data")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable( false )]
		public BandsCollection SortedBands
		{
			get
			{
				if ( null == this.sortedBands )
				{
					this.sortedBands = new BandsCollection( this, true );
					// A freshly built collection gets a new version number, so anything compared
					// against the old number no longer matches.
					this.BumpSortedBandsVersion( );
				}

				return this.sortedBands;
			}
		}

		// Called whenever the sorted bands ordering is dirtied (that is if a band is added
		// or removed or an existing band gets modified in regards to the hierarchical arrangement).
		//
		internal void BumpSortedBandsVersion( ) 
		{
			// At int.MaxValue the version wraps to int.MinValue instead of overflowing. This way
			// every bump still yields a value different from the previous one.
			if ( this.sortedBandsVersion < int.MaxValue )
				this.sortedBandsVersion++;
			else
				this.sortedBandsVersion = int.MinValue;
		}

		#endregion // SortedBands
		#region IsInSetCellValue

		internal bool IsInSetCellValue
		{
			get
			{
				return this.isInSetCellValue;
			}
			set 
			{
				this.isInSetCellValue = value;
			} 
		}

		#endregion // IsInSetCellValue

        #region SelectionOverlayColor

        /// <summary>
        /// Specifies the color of the highlight to be placed over a selected cell or row
        /// that allows the selected cell or row to be highlighted even when the grid is not focused.
        /// </summary>
        [LocalizedDescription("LD_UltraGridLayout_P_SelectionOverlayColor")]
        public Color SelectionOverlayColor
        {
            get
            {
                return selectionOverlayColor;
            }

            set
            {
                // Assigning the current value returns early, without dirtying the cache or raising
                // a notification.
                if (selectionOverlayColor == value) return;

                selectionOverlayColor = value;

                // The cache is dirtied before the change is announced, so a handler reading
                // SelectionOverlayColorResolved does not get the stale value.
                StyleUtils.DirtyCachedPropertyVals(this);

                NotifyPropChange(PropertyIds.SelectionOverlayColor);
            }
        }

        internal Color SelectionOverlayColorResolved
        {
            get
            {
                Color c = this.SelectionOverlayColor;

                Color externalColor;
                if (null != this.grid && this.grid.GetExternalSelectionOverlayColor(out externalColor))
                    c = externalColor;

                object cached;
                // The external colour replaces the property value only as input to the cache. Once
                // a value is cached it is returned until DirtyCachedPropertyVals clears it, which
                // every setter here calls.
                if (!StyleUtils.GetCachedPropertyVal(this, StyleUtils.CustomProperty.SelectionOverlayColor, out cached))
                    cached = StyleUtils.CachePropertyValue(this, StyleUtils.CustomProperty.SelectionOverlayColor,
                        c, Color.Empty, Color.Empty);

                // If it is opaque then make it more transparent.
                //
                Color color = (Color)cached;
                if (Color.Empty != color && 255 == color.A)
                {
                    // An opaque overlay would hide the cell underneath, so a colour with alpha 255
                    // is redrawn at alpha 21 (about 8% of 255) with the same RGB. For example, Red
                    // (255,255,0,0) becomes (21,255,0,0). A colour that already carries its own
                    // alpha, such as 128, is kept unchanged.
                    color = Color.FromArgb(21, color);
                }

                return color;
            } // get
        } // SelectionOverlayColorResolved

        /// <summary>
        /// Indicates whether the SelectionOverlayColor property has been modified from its default setting.
        /// </summary>
        /// <returns>True if the property has been modified from its default setting.</returns>
        protected internal bool ShouldSerializeSelectionOverlayColor()
        {
            // Color.Empty is the unset value, and Reset assigns it.
            return this.selectionOverlayColor != Color.Empty;
        }

        /// <summary>
        /// Resets the SelectionOverlayColor property to its default setting.
        /// </summary>
        public void ResetSelectionOverlayColor()
        {
            this.SelectionOverlayColor = Color.Empty;
        }
        
        #endregion // SelectionOverlayColor

        #region SelectionOverlayBorderColor

        /// <summary>
        /// Specifies the color of the highlight border to be placed over a selected cell or row
        /// that allows the selected cell or row to be highlighted even when the grid is not focused.
        /// </summary>
        [LocalizedDescription("LD_UltraGridLayout_P_SelectionOverlayBorderColor")]
        public Color SelectionOverlayBorderColor
        {
            get
            {
                return selectionOverlayBorderColor;
            }

            set
            {
                if (selectionOverlayBorderColor == value) return;

                selectionOverlayBorderColor = value;

                StyleUtils.DirtyCachedPropertyVals(this);

                NotifyPropChange(PropertyIds.SelectionOverlayBorderColor);
            }
        } // SelectionOverlayBorderColor

        internal Color SelectionOverlayBorderColorResolved
        {
            get
            {
                Color c = this.SelectionOverlayBorderColor;

                Color externalColor;
                if (null != this.grid && this.grid.GetExternalSelectionOverlayBorderColor(out externalColor))
                    c = externalColor;

                object cached;
                if (!StyleUtils.GetCachedPropertyVal(this, StyleUtils.CustomProperty.SelectionOverlayBorderColor, out cached))
                    cached = StyleUtils.CachePropertyValue(this, StyleUtils.CustomProperty.SelectionOverlayBorderColor,
                        c, Color.Empty, this.SelectionOverlayColorResolved != Color.Empty ? Color.Black : Color.Empty);

                return (Color)cached;
            } // get
        } // SelectionOverlayBorderColorResolved

        /// <summary>
        /// Indicates whether the SelectionOverlayBorderColor property has been modified from its default setting.
        /// </summary>
        /// <returns>True if the property has been modified from its default setting.</returns>
        protected internal bool ShouldSerializeSelectionOverlayBorderColor()
        {
            return this.selectionOverlayBorderColor != Color.Empty;
        }

        /// <summary>
        /// Resets the SelectionOverlayBorderColor property to its default setting.
        /// </summary>
        public void ResetSelectionOverlayBorderColor()
        {
            this.SelectionOverlayBorderColor = Color.Empty;
        }
        
        #endregion // SelectionOverlayBorderColor

        #region RowSelectorImages
		/// <summary>
		/// Returns or sets the row selector images.
		/// </summary>
		[LocalizedDescription("LD_UltraGridLayout_P_RowSelectorImages")]
		[LocalizedCategory("LC_Appearance")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public RowSelectorImageInfo RowSelectorImages
		{
			get
			{
				if (this.rowSelectorImages == null)
				{
					this.rowSelectorImages = new RowSelectorImageInfo(this);
					// Changes inside the image info are forwarded through this layout's sub-object
					// handler.
					this.rowSelectorImages.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				return this.rowSelectorImages;
			}
		}

		internal bool HasRowSelectorImages
		{
			get
			{
				return this.rowSelectorImages != null;
			}
		}


		/// <summary>
		/// Indicates whether the object property has been modified from its default setting.
		/// </summary>
		/// <returns>True if the property has been modified from its default setting.</returns>
		protected bool ShouldSerializeRowSelectorImages()
		{
			// The field is checked instead of the property, so asking whether to serialize never
			// creates the image info.
			if (this.HasRowSelectorImages)
			{
				return this.rowSelectorImages.ShouldSerialize();
			}

			return false;
		}


		/// <summary>
		/// Resets the object property to its default setting.
		/// </summary>
		public void ResetRowSelectorImages()
		{
			// Reset does nothing when the images were never created, since there is nothing to
			// restore.
			if (this.HasRowSelectorImages)
			{
				this.rowSelectorImages.Reset();
			}
		}
		#endregion //RowSelectorImages

        #region SelectionOverlayBorderThickness

        /// <summary>
        /// Specifies the thickness in pixels of the border that is drawn inside of the cell/row to show the selection highlight border.
        /// </summary>
        [LocalizedDescription("LD_UltraGridLayout_P_SelectionOverlayBorderThickness")]
        public int SelectionOverlayBorderThickness
        {
            get
            {
                return selectionOverlayBorderThickness;
            }

            set
            {
                if (selectionOverlayBorderThickness == value) return;

                selectionOverlayBorderThickness = value;

                StyleUtils.DirtyCachedPropertyVals(this);

                NotifyPropChange(PropertyIds.SelectionOverlayBorderThickness);
            }
        } // SelectionOverlayBorderThickness

        internal int SelectionOverlayBorderThicknessResolved
        {
            get
            {
                int c = this.SelectionOverlayBorderThickness;

                int externalThickness;
                if (null != this.grid && this.grid.GetExternalSelectionOverlayBorderThickness(out externalThickness))
                    c = externalThickness;

                object cached;
                if (!StyleUtils.GetCachedPropertyVal(this, StyleUtils.CustomProperty.SelectionOverlayBorderThickness, out cached))
                    cached = StyleUtils.CachePropertyValue(this, StyleUtils.CustomProperty.SelectionOverlayBorderThickness,
                        c, -1, 3);

                return (int)cached;
            } // get
        } // SelectionOverlayBorderThicknessResolved

        /// <summary>
        /// Indicates whether the SelectionOverlayBorderThickness property has been modified from its default setting.
        /// </summary>
        /// <returns>True if the property has been modified from its default setting.</returns>
        protected internal bool ShouldSerializeSelectionOverlayBorderThickness()
        {
            // -1 is the unset thickness. Any other value, including 0, is serialized.
            return this.selectionOverlayBorderThickness != -1;
        }

        /// <summary>
        /// Resets the SelectionOverlayBorderThickness property to its default setting.
        /// </summary>
        public void ResetSelectionOverlayBorderThickness()
        {
            this.SelectionOverlayBorderThickness = -1;
        }

        #endregion // SelectionOverlayBorderThickness

        #region DefaultSelectedForeColor/BackColor

        #region DefaultSelectedBackColor

        /// <summary>
        /// Specifies the BackColor for selected cells and rows when a SelectedAppearance is not defined when the grid is focused.
        /// </summary>
        /// <seealso cref="DefaultSelectedForeColor"/>
        /// <seealso cref="ResetDefaultSelectedBackColor"/>
        /// <seealso cref="ResetDefaultSelectedForeColor"/>
        [LocalizedCategory("LC_Appearance")]
        [LocalizedDescription("LD_UltraGridLayout_P_DefaultSelectedBackColor")]
        public Color DefaultSelectedBackColor
        {
            get
            {
                return this.defaultSelectedBackColor;
            }

            set
            {
                if ( this.defaultSelectedBackColor != value )
                {
                    this.defaultSelectedBackColor = value;

                    // The cached resolved colour is cleared before the notification, so listeners
                    // that read the resolved value see the new one. The grid element is dirtied as
                    // well so it repaints with the new default.
                    StyleUtils.DirtyCachedPropertyVals( this );
                    this.DirtyGridElement();
                
                    this.NotifyPropChange( PropertyIds.DefaultSelectedBackColor );
                }
            }
        }

        internal Color DefaultSelectedBackColorResolved
        {
            get
            {
                object cached;
                if ( !StyleUtils.GetCachedPropertyVal( this, StyleUtils.CustomProperty.DefaultSelectedBackColor, out cached ) )
                    cached = StyleUtils.CachePropertyValue( this, StyleUtils.CustomProperty.DefaultSelectedBackColor,
                        this.DefaultSelectedBackColor, SystemColors.Highlight, SystemColors.Highlight );

                return (Color)cached;
            }
        }
        
        /// <summary>
        /// This method returns whether DefaultSelectedBackColor should be serialized or not.
        /// </summary>
        /// <returns>True if DefaultSelectedBackColor differs from the default value.</returns>
        protected internal bool ShouldSerializeDefaultSelectedBackColor()
        {
            // Color equality also compares whether a colour is a known system colour. A FromArgb
            // colour with the same ARGB as Highlight is therefore still serialized.
            return this.DefaultSelectedBackColor != SystemColors.Highlight;
        }
        
        /// <summary>
        /// This method resets the DefaultSelectedBackColor property.
        /// </summary>
        public void ResetDefaultSelectedBackColor()
        {
            this.DefaultSelectedBackColor = SystemColors.Highlight;
        }

        #endregion // DefaultSelectedBackColor

        #region DefaultSelectedForeColor

        /// <summary>
        /// Specifies the ForeColor for selected cells and rows when a SelectedAppearance is not defined and the grid is focused.
        /// </summary>
        [LocalizedCategory("LC_Appearance")]
        [LocalizedDescription("LD_UltraGridLayout_P_DefaultSelectedForeColor")]
        public Color DefaultSelectedForeColor
        {
            get
            {
                return this.defaultSelectedForeColor;
            }

            set
            {
                if ( this.defaultSelectedForeColor != value )
                {
                    this.defaultSelectedForeColor = value;

                    StyleUtils.DirtyCachedPropertyVals( this );
                    this.DirtyGridElement();
                
                    this.NotifyPropChange( PropertyIds.DefaultSelectedForeColor );
                }
            }
        }

        internal Color DefaultSelectedForeColorResolved
        {
            get
            {
                object cached;
                if ( !StyleUtils.GetCachedPropertyVal( this, StyleUtils.CustomProperty.DefaultSelectedForeColor, out cached ) )
                    cached = StyleUtils.CachePropertyValue( this, StyleUtils.CustomProperty.DefaultSelectedForeColor,
                        this.DefaultSelectedForeColor, SystemColors.HighlightText, SystemColors.HighlightText );

                return (Color)cached;
            }
        }

        /// <summary>
        /// This method returns whether DefaultSelectedForeColor should be serialized or not.
        /// </summary>
        /// <returns>True if DefaultSelectedForeColor differs from the default value.</returns>
        protected internal bool ShouldSerializeDefaultSelectedForeColor()
        {
            // As with the back colour, only the SystemColors.HighlightText value itself counts as
            // the default.
            return this.DefaultSelectedForeColor != SystemColors.HighlightText;
        }
        
        /// <summary>
        /// This method resets the DefaultSelectedForeColor property.
        /// </summary>
        public void ResetDefaultSelectedForeColor()
        {
            this.DefaultSelectedForeColor = SystemColors.HighlightText;
        }
        
        #endregion // DefaultSelectedForeColor
        
        #endregion // DefaultSelectedForeColor/BackColor


		#region UIElementInternal

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
        internal UIElement UIElementInternal
		{
			get
			{
				// The root element is created on first use and only once a grid is attached.
				// Without a grid this returns null.
				if ( this.element == null && this.grid != null )
					this.element = this.grid.CreateRootElement( this );

				return this.element;
			}
		} 
		#endregion

		#region InternalInitializeUltraGridUIElementRect

		// There are times when we want to initialize the
		// rect of the ui element without regenerating the
        // child elements - but we cannot use the verify
        // function since it will recreate elements - esp.
        // if the grid is not visible.
        //
		internal void InternalInitializeUltraGridUIElementRect(  bool verify )
		{
			// An existing element only has its rect initialized. An element is created and its
			// children verified only when verify is true, and nothing happens without a grid.
			if ( this.Grid != null )
			{
				if ( this.UIElement != null )
				{
					this.UIElement.InternalInitializeRect( verify );
					return;
				}

                if (verify)
                    this.UIElementInternal.VerifyChildElements(false);
			}
		}
		#endregion // InternalInitializeUltraGridUIElementRect

		#endregion // UltraGridLayout Properties

		#region UltraGridLayout Methods

		#region PerformAutoResizeColumns

		/// <summary>
		/// Resizes the columns of all the bands to best fit the current datasource. 
		/// </summary>
		/// <param name="sizeHiddenColumns">Indicates whether to fit columns with hidden visibilities</param>
		/// <param name="autoSizeType">Allows for specifying whether to size only the column headings or only the visible rows</param>
		public void PerformAutoResizeColumns( bool sizeHiddenColumns, 
			PerformAutoSizeType autoSizeType )
		{
			this.PerformAutoResizeColumns( sizeHiddenColumns, autoSizeType, true );
		}

		/// <summary>
		/// Resizes the columns of all the bands to best fit the current datasource. 
		/// </summary>
		/// <param name="sizeHiddenColumns">Indicates whether to fit columns with hidden visibilities</param>
		/// <param name="autoSizeType">Allows for specifying whether to size only the column headings or only the visible rows</param>
		/// <param name="includeHeader">Indicates whether to include the header in the autofit dimensions.</param>
		public void PerformAutoResizeColumns( 
			bool sizeHiddenColumns, 
			PerformAutoSizeType autoSizeType,
			bool includeHeader )
		{
			this.PerformAutoResizeHelper( sizeHiddenColumns, autoSizeType, includeHeader );
		}

		private void PerformAutoResizeHelper( 
			bool sizeHiddenColumns, 
			PerformAutoSizeType autoSizeType,
			bool includeHeader )
		{
			// Enumerate the sortedBands.
			//
			BandEnumerator enumerator = this.SortedBands.GetEnumerator();

			while ( enumerator.MoveNext() )
			{
				UltraGridBand band = enumerator.Current;

				band.PerformAutoResizeColumns( sizeHiddenColumns, autoSizeType, includeHeader );
			}
		}

		#endregion // PerformAutoResizeColumns

		#region PerformAutoSizeCards

		/// <summary>
		/// <p>Resizes the card area of all bands to a fixed size defined by CardWidth and CardHeight or to best fit the visible rows.</p>
		/// </summary>
		/// <param name="includeHiddenColumns">Indicates whether hidden columns should be included in the autofit height calculation.</param>
		public void PerformAutoResizeCards( bool includeHiddenColumns )	
		{
            // Enumerate the sortedBands.
            //
			BandEnumerator e = this.SortedBands.GetEnumerator( );
            
			while ( e.MoveNext( ) )
			{
				UltraGridBand band = e.Current;
				band.PerformAutoResizeCards( includeHiddenColumns );
			}
		}
		#endregion // PerformAutoSizeCards

		#region GetAutoCompleteFilterCondition
		/// <summary>
		/// Returns the filter condition to use for auto-completion. Returns null 
		/// if there is no grid.
		/// </summary>
		/// <param name="filterMode">
		/// The filter mode from which to obtain the property values.
		/// </param> 
		internal FilterCondition GetAutoCompleteFilterCondition( AutoSuggestFilterMode filterMode )
		{
			// Without a grid there is nothing to supply a condition, so callers must allow for
			// null.
			if ( null == this.grid )
				return null;

			return this.grid.GetAutoCompleteFilterCondition( filterMode );
		}

		internal FilterCondition AutoCompleteFilterCondition
		{
			get
			{
				// The condition comes from the Default filter mode.
				return this.GetAutoCompleteFilterCondition( AutoSuggestFilterMode.Default );
			}
		}
		#endregion // GetAutoCompleteFilterCondition

		#region BeginCaching
		internal void BeginCaching()
		{
			// The count rises even when there are no bands and nothing is allocated. Each
			// BeginCaching must therefore be matched by one EndCaching for the count to get back
			// to zero.
			this.cacheListenerCount++;


			// With no bands, the dictionaries stay null and the IsCaching properties all stay
			// false.
			if ( null != this.bands && this.bands.Count > 0 )
			{				
				// Nested BeginCaching calls reuse the dictionaries already created, so every
				// nested caller shares one cache.
				if ( null == this.cachedBandData )
				{
					// do a dicitionary with an initial capacity to avoid several reallocations
					this.cachedBandData = new Dictionary<UltraGridBand, CachedBandInfo>( this.bands.Count );
				}

				if ( null == this.cachedRowData )
				{				
					this.cachedRowData = new Dictionary<UltraGridRow, CachedRowInfo>();
				}

				// Only cache if more than 1 band in the hierarchy. This avoids allocating
				// dictionary/memory if the hierarchy has one level.
				// 
				if ( this.bands.Count > 1 && null == this.cachedChildBandsData )
				{
					// do a dicitionary with an initial capacity to avoid several reallocations
					this.cachedChildBandsData = new Dictionary<ChildBandsCollection, CachedChildBandsInfo>( this.bands.Count );
				}
			}
		}
		#endregion // BeginCaching

		#region EndCaching
		internal void EndCaching()
		{
			// When the cache listener count becomes 0 stop caching.
			// 
			if ( --this.cacheListenerCount == 0 )
			{
				if ( null != this.cachedBandData )
				{
					this.cachedBandData.Clear();
					this.cachedBandData = null;
				}

				if ( null != this.cachedRowData )
				{
					this.cachedRowData.Clear();
					this.cachedRowData = null;
				}

				if ( null != this.cachedChildBandsData )
				{
					this.cachedChildBandsData.Clear();
					this.cachedChildBandsData = null;
				}
			}
		}
		#endregion // EndCaching

		#region CachedBandInfo class

		internal class CachedBandInfo
		{
			/// <summary>
			/// A null value means hidden-ness has not been worked out yet for the band.
			/// </summary>
			private Nullable<bool> hidden;

			public Nullable<bool> Hidden
			{
				get
				{
					return this.hidden;
				}
				set
				{
					this.hidden = value;
				}
			}

			/// <summary>
			/// -1 marks a level not yet computed. Real levels start at 0.
			/// </summary>
			private int	hierarchicalLevel	= -1;

			public int HierarchicalLevel 
			{
				get
				{
					return this.hierarchicalLevel;
				}
				set
				{
					this.hierarchicalLevel = value;
				}
			}
		}
		#endregion // CachedBandInfo class

		#region CachedChildBandsInfo class

		internal class CachedChildBandsInfo
		{
			/// <summary>
			/// -1 means the scroll count has not been computed yet.
			/// </summary>
			private int	scrollCount			= -1;

			public int ScrollCount 
			{
				get
				{
					return this.scrollCount;
				}
				set
				{
					this.scrollCount = value;
				}
			}
		}
		#endregion // CachedChildBandsInfo class

		#region CachedRowInfo class

		internal class CachedRowInfo
		{
			/// <summary>
			/// Every field starts at -1 to mean "not yet computed", because 0 is a valid height,
			/// spacing or count.
			/// </summary>
			private int	baseHeight			= -1;
			private int	rowSpacingBefore	= -1;
			private int	rowSpacingAfter		= -1;
			private int	scrollCount			= -1;

			public int BaseHeight 
			{
				get
				{
					return this.baseHeight;
				}
				set
				{
					this.baseHeight = value;
				}
			}

			public int RowSpacingBefore 
			{
				get
				{
					return this.rowSpacingBefore;
				}
				set
				{
					this.rowSpacingBefore = value;
				}
			}

			public int RowSpacingAfter 
			{
				get
				{
					return this.rowSpacingAfter;
				}
				set
				{
					this.rowSpacingAfter = value;
				}
			}

			public int ScrollCount 
			{
				get
				{
					return this.scrollCount;
				}
				set
				{
					this.scrollCount = value;
				}
			}
		}
		#endregion // CachedRowInfo class

		#region IsCachingBandInfo
		internal bool IsCachingBandInfo
		{
			get
			{
				return null != this.cachedBandData;
			}
		}
		#endregion // IsCachingBandInfo

		#region IsCachingChildBandsInfo
		internal bool IsCachingChildBandsInfo
		{
			get
			{
				return null != this.cachedChildBandsData;
			}
		}
		#endregion // IsCachingChildBandsInfo

		#region IsCachingRowInfo
		internal bool IsCachingRowInfo
		{
			get
			{
				return null != this.cachedRowData;
			}
		}
		#endregion // IsCachingRowInfo

		#region CachedBandData
		internal Dictionary<UltraGridBand, CachedBandInfo> CachedBandData
		{
			get
			{
				return this.cachedBandData;
			}
		}
		#endregion // CachedBandData
	
		#region CachedChildBandsData
		internal Dictionary<ChildBandsCollection, CachedChildBandsInfo> CachedChildBandsData
		{
			get
			{
				return this.cachedChildBandsData;
			}
		}
		#endregion // CachedChildBandsData

		#region CachedRowData
		internal Dictionary<UltraGridRow, CachedRowInfo> CachedRowData
		{
			get
			{
				return this.cachedRowData;
			}
		}
		#endregion // CachedRowData

		#endregion // UltraGridLayout Methods
		
		#region UltraGridLayout Methods Private
		
		private void MergeExternalAppearance( ref AppearanceData appData, ref AppearancePropFlags flags,
			UltraGridOverride.OverrideAppearanceIndex index )
		{
			// Nothing is merged when no grid is attached.
			if ( this.Grid != null )
			{
				AppearanceBase extApp = null;
				bool haveAppearance = false;
				// Only these five indices have an external source. Any other index leaves appData
				// and flags untouched.
				switch ( index ) 
				{ 
					case UltraGridOverride.OverrideAppearanceIndex.CellAppearance:
						haveAppearance = this.Grid.GetExternalOverrideCellAppearance( null, out extApp );
						break;

					case UltraGridOverride.OverrideAppearanceIndex.HeaderAppearance:
						haveAppearance = this.Grid.GetExternalOverrideHeaderAppearance( null, out extApp );
						break;

					case UltraGridOverride.OverrideAppearanceIndex.RowAppearance:
						haveAppearance = this.Grid.GetExternalOverrideRowAppearance( 
							null, out extApp );
						break;

					case UltraGridOverride.OverrideAppearanceIndex.RowSelector:
						haveAppearance = this.Grid.GetExternalOverrideRowSelectorAppearance( 
							null, out extApp );
						break;

					case UltraGridOverride.OverrideAppearanceIndex.RowSelectorHeaderAppearance:
						haveAppearance = this.Grid.GetExternalOverrideRowSelectorHeaderAppearance( 
							null, out extApp );
						break;
				}

				if ( haveAppearance )
				{
					// extApp is used only when the grid reported that it supplied one.
					extApp.MergeData( ref appData, ref flags );
				}
			}
		}
		#endregion // UltraGridLayout Methods Private

		#region LayoutAppearanceIndex Enum
		// enumerate appearances within this object's appearance array
		// 
		internal enum LayoutAppearanceIndex // : int
		{
			/// <summary>
			/// These values are positions in the layout's appearance array, in the same order as
			/// AppearancePropIds.
			/// </summary>
			Default = 0,
			Caption = 1,
			SplitterBarHorizontalAppearance = 2,
			SplitterBarVerticalAppearance = 3,
		}
		#endregion // LayoutAppearanceIndex Enum

		#region DisplayLayoutTypeConverter class

		/// <summary>
		/// TypeConverter for layouts to return only the display layout's display layout properties.
		/// </summary>
		public sealed class DisplayLayoutTypeConverter : ExpandableObjectConverter
		{
			#region GetProperties
			
			/// <summary>
			/// Returns the collection of properties of the specified value.
			/// </summary>
			/// <param name="context">An ITypeDescriptorContext that provides a format context.</param>
			/// <param name="value">An Object that specifies the type of array for which to get properties.</param>
			/// <param name="attributes">An array of type Attribute that is used as a filter.</param>
			/// <returns>A PropertyDescriptorCollection with the properties that are exposed for this data type,
			///  or null if there are no properties.</returns>
			public override PropertyDescriptorCollection GetProperties( ITypeDescriptorContext context, object value, Attribute[] attributes )
			{
				PropertyDescriptorCollection collection = base.GetProperties( context, value, attributes );

				// Need to filter out some extraneous properties from the layout's editor
				//
				UltraGridLayout gridLayout = value as UltraGridLayout;
			
				// Only layouts on an UltraDropDownBase grid are filtered. Every other layout gets
				// the base property list unchanged.
				if ( null != collection && gridLayout != null
					&& gridLayout.grid is UltraDropDownBase )
				{
					int		length = 0;

					// The first pass counts the kept properties so the array can be sized exactly.
					// Both passes must use the same filter, or the copy would run past the array
					// or leave null slots.
					for ( int i=0; i < collection.Count;i++ )
					{
						if ( ! DisplayLayoutTypeConverter.FilterOutProperty( collection[i] ) )
							length ++;
					}

					PropertyDescriptor[] newProps	= new PropertyDescriptor[ length ];

					int index = 0;

					for ( int i=0; i < collection.Count;i++ )
					{
						if ( ! DisplayLayoutTypeConverter.FilterOutProperty( collection[i] ) )
						{
							newProps[index] = collection[i];
							index++;
						}
					}

					return new PropertyDescriptorCollection( newProps );
				}

				return collection;
			}

			private static bool FilterOutProperty( PropertyDescriptor pd )
			{
				// The match is on DisplayName, so a property whose display name differs from these
				// strings is not filtered out.
				switch ( pd.DisplayName )
				{
					case "ViewStyle": 
					case "ViewStyleBand": 
					case "AddNewBox":
					case "GroupByBox": 
					case "MaxColScrollRegions": 
					case "MaxRowScrollRegions": 
					case "TabNavigation":
					case "ValueLists":
					case "InterBandSpacing":
					case "RowConnectorStyle":
					case "RowConnectorColor":
                    case "Key":
						return true;
				}
				
				return false;
			}
			#endregion // GetProperties
		}
		#endregion // DisplayLayoutTypeConverter class

		#region LayoutTypeConverter class

		/// <summary>
		/// TypeConverter for layouts to create a new layout or expand
		/// to show its contents.
		/// </summary>
		public sealed class LayoutTypeConverter : ExpandableObjectConverter
		{

			/// <summary>
			/// Returns whether this converter can convert the object to
			/// the specified type.
			/// </summary>
			/// <param name="context">An ITypeDescriptorContext that provides a format context.</param>
			/// <param name="destinationType">A Type that represents the type to which you want to convert
			/// the specified value.</param>
			/// <returns>true if this converter can perform the specified conversion; otherwise, false.</returns>
			public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
			{
				if ( destinationType == typeof( InstanceDescriptor ) )
					return true;
			
				return base.CanConvertTo(context, destinationType);
			}

			/// <summary>
			/// Converts the given value object, with an optional type context and culture information,
			/// to the specified type.
			/// </summary>
			/// <param name="context">An ITypeDescriptorContext that provides a format context.</param>
			/// <param name="culture">A CultureInfo. If not provided, the current culture is assumed.</param>
			/// <param name="value">The Object to convert.</param>
			/// <param name="destinationType">The Type to convert the value parameter to.</param>
			/// <returns>An Object that represents the converted value.</returns>
			public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
			{
				// A null destination type throws before any conversion is tried.
				if ( destinationType == null )
					throw new ArgumentNullException(SR.GetString("LE_ArgumentNullException_20"));

				if ( destinationType == typeof( InstanceDescriptor ) &&
					value is UltraGridLayout )
				{
					// Define the type descriptor to return
					UltraGridLayout layout = (UltraGridLayout)value;
					
					// see if we have a key
					bool hasKeyValue = layout.Key != null && layout.Key.Length > 0; 

					// get the appropriate constructor
					ConstructorInfo ctor = hasKeyValue 
						? typeof( UltraGridLayout ).GetConstructor( new Type[] { typeof(string) } )
						: typeof( UltraGridLayout ).GetConstructor( Type.EmptyTypes );

					// If the constructor lookup fails, the call falls through to the base
					// converter.
					if ( null != ctor )
					{
						// use the setting constructor
						return hasKeyValue ? new InstanceDescriptor( ctor, new object[] { layout.Key }, false )
							: new InstanceDescriptor( ctor, new object[] { }, false );
					}
				}
		
				// Let the base class try the convert
				return base.ConvertTo(context, culture, value, destinationType);
			}
		}
		#endregion // LayoutTypeConverter class

		#region FilterOperandEditorWithCombo Class
		private class FilterOperandEditorWithCombo : EditorWithCombo
		{
			internal FilterOperandEditorWithCombo( )
			{
			}

			protected override void OnTextBoxMouseWheel( MouseEventArgs e )
			{
				EmbeddableUIElementBase elem = this.IsInEditMode ? this.ElementBeingEdited : null;

				if ( null != elem )
				{
					// An element outside a filter cell yields null here, and the null checks below
					// then pass the event to the base handling.
					FilterCellUIElement fceUI = (FilterCellUIElement)elem.GetAncestor( typeof( FilterCellUIElement ) );
					UltraGridFilterCell filterCell =  null != fceUI ? fceUI.Cell as UltraGridFilterCell : null;
					if ( null != filterCell )
					{
                        // Make sure the ValueList is available - this isn't always the case.
                        //
						Infragistics.Win.ValueList extValList = filterCell.Column.FilterOperatorEditorOwnerInfo.GetValueList(filterCell) as Infragistics.Win.ValueList;
                        if (extValList != null)
                        {
                            // While the operand's value list is dropped down, the wheel scrolls
                            // that list, and the return keeps the text box from handling the same
                            // wheel event.
                            if (extValList.IsDroppedDown)
                            {
                                extValList.ProcessOnMouseWheel(e);
                                return;
                            }
                        }
					}
				}

				base.OnTextBoxMouseWheel(e);
			}
		}
		#endregion // FilterOperandEditorWithCombo Class

		#region RowComparerByRelation Class

		// This is used to compare rows in a bottom up manner.
		//
		private class RowComparerByRelation : IComparer<UltraGridRow>
		{
			internal RowComparerByRelation( )
			{
			}

			/// <summary>
			/// Ancestors are compared before the rows themselves. Rows under different parents sort
			/// by their parents: a child of the row at index 0 sorts before a child of the row at
			/// index 1, whatever their own indexes. Siblings under one parent fall through to their
			/// own Index.
			/// </summary>
			private int CompareHelper( UltraGridRow x, UltraGridRow y, bool sameLevelRowsComparisonOnly )
			{
				int retVal;

				UltraGridRow xpr = x.ParentRow;
				if ( null != xpr )
				{
					retVal = this.CompareHelper( xpr, y, true );
					if ( 0 != retVal )
						return retVal;
				}

				UltraGridRow ypr = y.ParentRow;
				if ( null != ypr )
				{
					retVal = this.CompareHelper( x, ypr, true );
					if ( 0 != retVal )
						return retVal;
				}

				int xlevel = x.OverallHierarchyLevel;

				retVal = xlevel.CompareTo( y.OverallHierarchyLevel );
				// With sameLevelRowsComparisonOnly set, a row is being compared with an ancestor
				// of the other row, or the reverse. A level difference there carries no ordering,
				// so 0 lets the caller go on to the next step.
				if ( 0 != retVal )
				{
					// If the hierarchy levels are different and we are only interested
					// in comparing rows of same level, then return 0. This is the case
					// when we are not looking at the immediate parent row's, but some
					// of its ancestor's level.
					// 
					if ( sameLevelRowsComparisonOnly )
						return 0;

					return retVal;
				}

				int xIndex = x.Index;
				return xIndex.CompareTo( y.Index );
			}

			#region IComparer<UltraGridRow> Members

			public int Compare( UltraGridRow x, UltraGridRow y )
			{
				// The same instance compares equal, and a null row sorts before any non-null row.
				if ( x == y )
					return 0;

				if ( null == x )
					return -1;

				if ( null == y )
					return 1;

				return this.CompareHelper( x, y, false );
			}

			#endregion
		}

		#endregion // RowComparerByRelation Class

		#region ListIndexComparer Class

		// Compares rows by their list indexes, taking the ancestor rows into account.
		//
		internal class ListIndexComparer : IComparer<UltraGridRow>
		{
			/// <summary>
			/// Parents are compared only when both rows have one. Their ListIndex decides first,
			/// and only a tie falls back to the rows' own ListIndex. A top-level row against a
			/// child row compares the two rows' own ListIndex directly.
			/// </summary>
			private int AncestorRowIndexComparer( UltraGridRow row1, UltraGridRow row2 )
			{
				UltraGridRow parentRow1 = row1.ParentRow;
			
				if ( parentRow1 != null )
				{
					UltraGridRow parentRow2 = row2.ParentRow;

					if ( parentRow2 != null )
					{
						int i = this.AncestorRowIndexComparer( parentRow1, parentRow2 ); 

						if ( i != 0 )
							return i;
					}
				}

				int index1 = row1.ListIndex;
				int index2 = row2.ListIndex;
							
				if ( index1 < index2 )
					return -1;		

				if ( index1 > index2 )
					return 1;		

				return 0;
			}

			#region IComparer<UltraGridRow> Members

			public int Compare( UltraGridRow row1, UltraGridRow row2 )
			{
				if ( row1 != null && row2 != null )
					return this.AncestorRowIndexComparer( row1, row2 );

				return -1;
			}

			#endregion
		}
		#endregion // ListIndexComparer Class
    }
	#endregion // UltraGridLayout Class
}
