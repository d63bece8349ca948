namespace Infragistics.Win.UltraWinGrid
{
    using System;
    using System.Drawing;
    using System.Collections;
    using System.ComponentModel;
    using System.IO;
    using System.Windows.Forms;
    using System.Reflection;
    using System.Runtime.Serialization;
    using System.Runtime.Serialization.Formatters;
    using System.Runtime.Serialization.Formatters.Binary;
    using System.Text;
    using System.Runtime.InteropServices;
    using Infragistics.Shared;
	using Infragistics.Win.UltraWinScrollBar;

	public partial class UltraGridLayout : 
		Infragistics.Shared.KeyedSubObjectBase, 
		System.ICloneable, 
		Infragistics.Win.UltraWinGrid.ISelectionStrategyProvider,
		System.Runtime.Serialization.ISerializable,
		Infragistics.Win.IImageListProvider,
        Infragistics.Win.ISupportPresets        
    {
		#region  Public Methods 
        #region (private) IsInfragisticsAssembly
        private bool IsInfragisticsAssembly(string assemblyName, string assemblySuffix)
        {
            if (null != assemblyName)
            {
                for (int i = 0; i < AssemblyRef.AllowedAssemblyPrefixes.Length; i++)
                {
                    string assemblyNamePrefix = AssemblyRef.AllowedAssemblyPrefixes[i];
                    
                    // With a prefix P and suffix S, a name matches only if it begins with "P.S.v".
                    // A null name never matches.
                    if (assemblyName.StartsWith(string.Format("{0}.{1}.v", assemblyNamePrefix, assemblySuffix)) == true)
                        return true;
                }
            }

            return false;
        }
        #endregion //IsInfragisticsAssembly

		// SSP 8/30/01 UWG95
		// Added InitAppearanceHolders function.
		//
		/// <summary>
		/// Re-initializes the overrideAppearance objects associated with the core UI elements.
		/// </summary>
		internal void InitAppearanceHolders( )
		{
			// Value lists are only reinitialized if they have already been created.
			if ( null != this.valuelists )
				this.valuelists.InitAppearanceHolders( );

			this.Bands.InitAppearanceHolders( );
		}


		#region Load

		public void Load( UltraGridLayout newLayout, PropertyCategories propertyCategories )
		{
			// The flag marks a layout load in progress. Resetting it in finally keeps it from
			// staying set if CopyFrom throws.
			this.isApplyingLayout = true;

			try
			{
				this.CopyFrom( newLayout, propertyCategories );
			}
			finally
			{
				this.isApplyingLayout = false;
			}
		}

		

		#endregion Load

		#region Save

		/// <summary>
		/// Saves the layout to the specified Stream.
		/// </summary>
		/// <param name="stream">The stream to save the layout to.</param>
		public void Save( System.IO.Stream stream)
		{
			this.Save( stream, PropertyCategories.All );
        }
		/// <summary>
		/// Saves the layout as a binary stream to the specified file.
		/// </summary>
		/// <param name="filename">The file name to save the layout to.</param>
		public void Save( string filename )
		{
            // FileMode.Create truncates an existing file. The stream is closed in finally, so the
            // handle is released even if serialization throws; a partly written file then remains.
            System.IO.FileStream fileStream = new System.IO.FileStream(filename, System.IO.FileMode.Create, System.IO.FileAccess.Write);
			try
			{
				this.Save( fileStream );
			}
			finally
			{
				fileStream.Close();
			}
		}
		/// <summary>
		/// Saves the layout to the specified Stream.
		/// </summary>
		/// <param name="stream">The stream to save the layout to.</param>
		/// <param name="propertyCategories">Indicates which property will be saved on the band.</param>
		public void Save( System.IO.Stream stream, PropertyCategories propertyCategories )
		{
			// The writability check runs before anything is written. The stream is neither closed
			// nor repositioned here; it stays with the caller.
			if ( !stream.CanWrite )
                throw new ArgumentException(SR.GetString("LE_ArgumentException_181"), SR.GetString("LE_ArgumentException_183"));

            // The property categories travel in the streaming context, so the layout's own
            // serialization code can read which parts to write.
            BinaryFormatter bf = new BinaryFormatter ( 
				null, 
				new StreamingContext(StreamingContextStates.Persistence, propertyCategories ) );			
            // Simple assembly style writes assembly names without version details, so saved data
            // is not bound to one exact assembly version.
            bf.AssemblyFormat = FormatterAssemblyStyle.Simple;
			bf.Serialize(stream, this);
		}

		/// <summary>
		/// Saves layout to the file specified.
		/// </summary>
		/// <param name="filename">The file name to save the layout to.</param>
		/// <param name="propertyCategories">Indicates which property will be saved on the band.</param>
		public void Save( string filename , PropertyCategories propertyCategories)
		{
			System.IO.FileStream fileStream;
			fileStream = new System.IO.FileStream(filename,System.IO.FileMode.Create,System.IO.FileAccess.Write);
			try 
			{
				this.Save(fileStream,propertyCategories);
			} 
			finally 
			{
				fileStream.Close();
			}
		}

		/// <summary>
		/// Saves the layout to the specified Stream using Xml representation.
		/// </summary>
		/// <param name="stream">The stream to save the layout to.</param>
		public void SaveAsXml( System.IO.Stream stream)
		{
			this.SaveAsXml( stream, PropertyCategories.All );
		}
		/// <summary>
		/// Saves the layout as an Xml file to the specified file name.
		/// </summary>
		/// <param name="filename">The file name to save the layout to.</param>
		public void SaveAsXml( string filename )
		{
			System.IO.FileStream fileStream;
			fileStream = new System.IO.FileStream(filename, System.IO.FileMode.Create, System.IO.FileAccess.Write);
			try 
			{
				SaveAsXml(fileStream, PropertyCategories.All);
			} 
			finally 
			{
				fileStream.Close();
			}
		}

		/// <summary>
		/// Saves the layout to the specified Stream using Xml representation.
		/// </summary>
		/// <param name="stream">The stream to save the layout to.</param>
		/// <param name="propertyCategories">Indicates which property groups will be saved on the band.</param>
		public void SaveAsXml( System.IO.Stream stream, PropertyCategories propertyCategories )
		{
			if ( !stream.CanWrite )
                throw new ArgumentException(SR.GetString("LE_ArgumentException_181"), SR.GetString("LE_ArgumentException_183"));

            // Same as the binary save, but written as SOAP XML with the same categories and
            // assembly style.
            System.Runtime.Serialization.Formatters.Soap.SoapFormatter  sf = new System.Runtime.Serialization.Formatters.Soap.SoapFormatter( 
				null, 
				new StreamingContext(StreamingContextStates.Persistence, propertyCategories) );
            sf.AssemblyFormat = FormatterAssemblyStyle.Simple;
			sf.Serialize(stream, this);
		}

		/// <summary>
		/// Saves layout to the Xml file specified.
		/// </summary>
		/// <param name="filename">The file name to save the layout to.</param>
		/// <param name="propertyCategories">Indicates which property groups will be saved on the band.</param>
		public void SaveAsXml( string filename , PropertyCategories propertyCategories )
		{
			System.IO.FileStream fileStream;
			fileStream = new System.IO.FileStream(filename, System.IO.FileMode.Create, System.IO.FileAccess.Write);
			try 
			{
				this.SaveAsXml(fileStream, propertyCategories);
			} 
			finally 
			{
				fileStream.Close();
			}
		}

		#endregion Save
		#endregion Public Methods

		#region ICloneable Members
		object System.ICloneable.Clone()
		{
			// MemberwiseClone copies every field as it stands, references included. InitializeFrom
			// then re-applies all categories from this layout onto the clone.
			UltraGridLayout clone = (UltraGridLayout)base.MemberwiseClone();

			clone.InitializeFrom( this, PropertyCategories.All );
			return clone;
		}
		#endregion

		#region InitializeFrom


		internal void InitializeFrom( UltraGridLayout source, PropertyCategories propertyCategories )
		{
			#region Move The Simple Types

			// This first group is assigned through the property setters, while the fields below
			// are written directly, so only this group goes through setter logic.
			this.InterBandSpacing   = source.interBandSpacing ;
			this.MaxColScrollRegions = source.maxColScrollRegions;
			this.MaxRowScrollRegions = source.maxRowScrollRegions;
			this.BorderStyle        = source.borderStyle ;
			this.RowConnectorStyle	= source.rowConnectorStyle;
			this.RowConnectorColor  = source.rowConnectorColor;
			this.Scrollbars       = source.scrollbars;
			this.TabNavigation      = source.tabNavigation;
			this.ViewStyle          = source.viewStyle;
			this.ViewStyleBand      = source.viewStyleBand;
			this.autoFitStyle		= source.autoFitStyle;
			this.maxBandDepth       = source.maxBandDepth;
			this.priorityScrolling	= source.priorityScrolling;
			this.scrollStyle		= source.scrollStyle;

			// The band map stuff cannot be cloned for obvious reasons.

			if ( 0 != ( (int)PropertyCategories.Appearance & (int)propertyCategories ) )
				this.borderStyleCaption	= source.borderStyleCaption;

			//PS 07/31/03 Never cloned this property at first
			this.sigmaImage = source.sigmaImage;
            this.filterDropDownButtonImage = source.filterDropDownButtonImage;
            this.filterDropDownButtonImageActive = source.filterDropDownButtonImageActive;
			this.useFixedHeaders = source.useFixedHeaders;
			this.fixedHeaderOnImage = source.fixedHeaderOnImage;
			this.fixedHeaderOffImage = source.fixedHeaderOffImage;
			this.fixedRowOnImage = source.fixedRowOnImage;
			this.fixedRowOffImage = source.fixedRowOffImage;
			this.captionVisible = source.captionVisible;
			// SSP 8/22/01 UWG98 00651
			//
			this.newColumnLoadStyle = source.newColumnLoadStyle;
			this.newBandLoadStyle = source.newBandLoadStyle;
			this.columnScrollbarSmallChange = source.columnScrollbarSmallChange;
			this.scrollBounds = source.scrollBounds;
			this.loadStyle = source.loadStyle;
			this.columnChooserEnabled = source.columnChooserEnabled;
			this.clipboardCellDelimiter = source.clipboardCellDelimiter;
			this.clipboardCellSeparator = source.clipboardCellSeparator;
			this.clipboardRowSeparator = source.clipboardRowSeparator;

			// The target's empty-row settings are either replaced or reset, so none of its own
			// values survive the copy.
			if( null != source.emptyRowSettings )
				this.EmptyRowSettings.InitializeFrom( source.emptyRowSettings );
			else
				this.ResetEmptyRowSettings();

			//card printing
			this.allowCardPrinting = source.allowCardPrinting;
            // MRS NAS v8.3 - CardView
            this.cardSettings           = source.cardSettings;
            this.cardScrollbarSmallChange = source.cardScrollbarSmallChange;
            this.cardTextFormatFlags = source.cardTextFormatFlags;

			// When the source has no row selector images, the target's are reset only if they hold
			// non-default values.
			if ( source.HasRowSelectorImages )
				this.RowSelectorImages.InitializeFrom( source.rowSelectorImages );
			else if ( this.HasRowSelectorImages && this.rowSelectorImages.ShouldSerialize() )
				this.rowSelectorImages.ResetInternal();

			// Appearances
			if ( 0 != ( propertyCategories & PropertyCategories.AppearanceCollection ) )
			{
				// First clear all items from the collection
				//				
				if ( null != this.appearances )
					this.appearances.Clear( );

				// Initialize and Copy the collection items
				//
				if ( null != source.appearances )
					this.Appearances.CloneAndAppendContents( source.appearances );
			}

			#endregion Move The Simple Types

			#region Clone Collections

			// Now handle the collections
			//
			if ( 0 != ( propertyCategories & PropertyCategories.ColScrollRegions ) )
			{
				if ( null != source.colScrollRegions )
				{
					// SSP 3/15/07 - Optimizations
					// Instead of pass in propertyCategories.All use the passed in property categories.
					// 
					this.ColScrollRegions.InitializeFrom( source.colScrollRegions, propertyCategories );
					// Scroll region metrics are dirtied after the regions are replaced so sizes
					// are recomputed from the copied regions.
					this.colScrollRegions.DirtyMetrics( );
				}
				else if ( null != this.colScrollRegions )
					this.colScrollRegions.Clear( );
			}

			if ( 0 != ( propertyCategories & PropertyCategories.RowScrollRegions ) )
			{
				if ( null != source.rowScrollRegions )
				{
					// SSP 3/15/07 - Optimizations
					// Instead of pass in PropertyCategories.All use the passed in property 
					// categories.
					// 
					this.RowScrollRegions.InitializeFrom( source.rowScrollRegions, propertyCategories );
				}
				else if ( null != this.rowScrollRegions )
					this.rowScrollRegions.Clear( );
			}

			if ( 0 != ( propertyCategories & PropertyCategories.ValueLists ) )
			{
				if ( null != source.valuelists )
					this.ValueLists.InitializeFrom( source.valuelists );
				else if ( null != this.valuelists )
					this.valuelists.Clear( );
			}

			//Clone the Override
			if ( 0 != ( propertyCategories & PropertyCategories.Override ) )
			{
                if ( source.OverrideOwner != null )
                {
                    // JAS v5.2 Office2007 Color Scheme Support 4/28/05 and 11/3/05
                    // Now pass along what properties (including others) we are applying to the override.
                    // Ensure the has an override before proceeding.
                    // Apply the category restrictions as necessary.
                    //
                    this.Override.InitializeFrom( source.Override, propertyCategories );

                    // Restrictions are applied after the copy so they act on the final override
                    // values.
                    this.Override.ApplyResolutionOrderRestrictions( );
                }
                else if ( source.overrideObj == null )
                    this.Override.Reset( );
			}

			// Bands
			//
			if ( 0 != ( propertyCategories & PropertyCategories.Bands ) )
				if ( null != source.bands )
				{
					this.Bands.InitializeFrom( source.bands, propertyCategories );

					// Summary settings holders are rebuilt once the band collection has been
					// replaced.
					this.ReInitializeSummarySettingsHolders( );

					// SSP 11/29/04
					// We need to call this method outside the loop in InitializeFrom 
					// in UltraGridBands collections
					//
					this.Bands.DirtyBandOrder( );

					this.Bands.DirtyEditStyle();

					// Column metrics are dirtied only for display, print and export layouts.
					if ( this.IsDisplayLayout || this.IsPrintLayout || this.IsExportLayout )
						this.ColScrollRegions.DirtyMetrics( );
				}

			#endregion Clone Collections

			// AS 10/20/05
			if (0 != (propertyCategories & PropertyCategories.General))
			{
				// Clone any of the appearance holders that were hooked into the classes
				// SSP 8/30/01 UWG95
				// Loop through the appearance holders like we are doing below rather than
				// requiring that PropertyCategories.Appearance be supplied since this is 
				// causing appearances to be out of sync at run time because the appearance
				// holder object points to the old appearance object. Also _required_ assigning
				// subobject property change handler for the appearance holder.
				//
				if ( null != source.appearanceHolders )
				{
					// The loop runs over the source's holder count but indexes the target's array,
					// so the target's array must be at least as long as the source's. Each slot is
					// unhooked from the change handler before it is overwritten and hooked again
					// after, so no handler is attached twice or left on a replaced holder.
					for ( int i = 0; i < source.appearanceHolders.Length; ++i )
					{
						// SSP 8/30/01 UWG95
						// Make sure to unhook from appearance object. Since we are 
						// re-initializing the appearance holder, we need to unhook first
						// otherwise notifications won't get unhooked.
						//
						if ( null != this.AppearanceHolders[i] )
							this.appearanceHolders[i].SubObjectPropChanged -= new Infragistics.Shared.SubObjectPropChangeEventHandler( this.SubObjectPropChangeHandler );

						if ( null != source.appearanceHolders[i]  )
						{
							// Note: althougth this method does not appear to handle a case when there was
							// already an apperance object which became null as a result of initializing
							// from source, but that is really taken care of by the initialization
							// of Override is done above which initializes the Override to a null
							// which will release the appearances.
							//							
							this.AppearanceHolders[i] = source.appearanceHolders[i].Clone();
							// The cloned holder is pointed at this layout's Appearances
							// collection, so it resolves against the target's appearances rather
							// than the source's.
							this.AppearanceHolders[i].Collection = this.Appearances;

							// SSP 8/30/01 UWG95
							// Hook into appearance holders subobject property change event.
							//
							this.appearanceHolders[i].SubObjectPropChanged += new Infragistics.Shared.SubObjectPropChangeEventHandler( this.SubObjectPropChangeHandler );
						}
						else
							this.AppearanceHolders[i] = null;
					}
				}
				else
					this.appearanceHolders = null;
			}

			// Make sure we call SynchGridBackColor after initializing appearances from source
			// since UltraGridLayout changes system colors to reflect the back color of the grid
			// and we want to make sure that the system colors are in sync with the grid back
			// color after intializing because _borderstyle (or something like that) internal member.
			this.SynchGridBackColor( );

			// The key is copied whatever categories are given.
			this.Key = source.Key;
			if ( 0 != ( propertyCategories & PropertyCategories.General ) )
			{
				// The tag is copied only when the source's tag would be serialized; otherwise the
				// target keeps its own tag.
				if ( source.ShouldSerializeTag() )
					this.tagValue = source.Tag;
			}

			#region Clone AddNewBox

			//Clone AddNewBox
			if ( 0 != ( propertyCategories & PropertyCategories.General ) )
			{
				if ( null != source.addNewBox )
					this.AddNewBox.InitializeFrom( source.addNewBox, propertyCategories );
				else
					this.AddNewBox.Reset( );
			}

			#endregion AddNewBox

			#region Clone GroupByBox

			if ( 0 != ( propertyCategories & PropertyCategories.General ) )
			{
				if ( null != source.groupByBox )
					this.GroupByBox.InitializeFrom( source.groupByBox, propertyCategories );
				else
					this.GroupByBox.Reset( );
			}
			#endregion //GroupByBox

			// JAS/JJD 9/12/01
			// Added ScrollBarLook, and ReInitializeScrollBarLook
			//
			this.ScrollBarLook = source.ScrollBarLook.Clone( );

			// Clear the cached caption height if the font is changed by the above statements.
			this.ClearCachedCaptionHeight( );

            // Cached font heights are reset so they are measured again, since the copied settings
            // may change fonts.
            this.cachedBaseFontHeight = 0;
            this.cachedFontHeight = 0;

            // The invalidation steps below run after every copy above, so each cache is rebuilt
            // from the final state.
            this.ClearBandRowHeightMetrics( null );

			this.DirtyGridElement( true );
			this.BumpCellChildElementsCacheVersion( );
			this.BumpFixedHeadersVerifyVersion( );
			this.BumpRowLayoutVersion( );
			this.BumpScrollableRowCountVersion( );

			// Repaints only when the layout is attached to a grid.
			if ( null != this.grid )
				this.grid.Invalidate( );

            // JAS v5.2 Office2007 Color Scheme Support 4/11/05
            this.defaultSelectedBackColor = source.defaultSelectedBackColor;
            this.defaultSelectedForeColor = source.defaultSelectedForeColor;
            this.selectionOverlayBorderColor = source.selectionOverlayBorderColor;
            this.selectionOverlayBorderThickness = source.selectionOverlayBorderThickness;
            this.selectionOverlayColor = source.selectionOverlayColor;

            // MRS 3/9/2009 - Optimization
            if ( source.ShouldSerializeSelectionOverlayBorderColor() ||
                source.ShouldSerializeSelectionOverlayBorderThickness() ||
                source.ShouldSerializeSelectionOverlayColor() ||
                source.ShouldSerializeDefaultSelectedBackColor() ||
                source.ShouldSerializeDefaultSelectedForeColor() )
            {
                // MRS 1/28/2009 - Optimization
                StyleUtils.DirtyCachedPropertyVals(this);
            }
		}

		#endregion InitializeFrom

		#region UIElement

		/// <summary>
		/// Returns the UltraGridUIElement.
		/// </summary>
		/// <remarks>
		/// <para class="body">Returns the UltraGridUIElement for the grid. UIElements provide a hierarchy that can be used to determine where on the control an event is occurring. For example, you could use it to determine if a column header was double-clicked, so as to perform an autofit on that column.</para>
		/// </remarks>
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		[ Browsable( false ) ]
		public UltraGridUIElement UIElement
		{
			get
			{ 
				// Null when the main element is missing or is not an UltraGridUIElement.
				return this.UIElementInternal as UltraGridUIElement;
			}
		}

		internal bool HasUIElement
		{
			get
			{
				// Checks the field directly, so asking never creates an element.
				return null != this.element;
			}
		}

		#endregion UIElement

		#region ClearSelectionStrategies

		private void ClearSelectionStrategies( )
		{
			this.selectionStrategyCell = null;
			this.selectionStrategyColumn = null;
			this.selectionStrategyGroupByRow = null;
			this.selectionStrategyRow = null;

			if ( null != this.overrideObj )
				this.overrideObj.ClearSelectionStrategies( );
		}

		#endregion ClearSelectionStrategies

		#region ClearMainUIElement

		/// <summary>
		/// Clears the main UI element.
		/// </summary>
		internal void ClearMainUIElement( )
		{
			// Release all the row references in the colScrollRegions and rowScrollRegions.
			// Otherwise rows that were added to grid and discarded will never be garbage
			// collected.
			//
			// SSP 2/16/05
			// Release reference to the GroupBy rows in the pivot items.
			// 
			if ( null != this.colScrollRegions )
			{
				// Pivot cells and items are released here so discarded rows are not kept alive by
				// the scroll regions.
				foreach ( ColScrollRegion csr in this.colScrollRegions )
				{
					csr.SetPivotCell( null );
					csr.SetPivotItem( null );
				}
			}

			if ( null != this.rowScrollRegions )
			{
				foreach ( RowScrollRegion rsr in this.rowScrollRegions )
				{
					// SSP 2/16/05
					// Release reference to the GroupBy rows in the pivot items.
					// 
					rsr.SetPivotItem( null );
					rsr.FirstRow = null;
				}
			}

			this.ClearSelectionStrategies( );

			// AS - Memory Missing Holds 07/31/03 WTG24136
			// Check to make sure the grid is of type UltraGrid before accessing the Selected property.
			//
			UltraGrid ultraGrid = this.grid as UltraGrid;
			// Selection is cleared only on an UltraGrid whose Selected object already exists, so
			// none is created just to be emptied.
			if ( null != ultraGrid && ultraGrid.HasSelectedBeenAllocated )
				ultraGrid.Selected.ClearAllSelected( );

			// Dispose the cached editors in clear main ui elemtn too.
			//
			this.DisposeCachedEditors( );

			UltraGridUIElement ultraGridUIElement = this.element as UltraGridUIElement;

			// Main elements that are not an UltraGridUIElement are kept; only their child list is
			// emptied and marked dirty for rebuilding.
			if ( null == ultraGridUIElement && null != this.element )
			{
				( (Infragistics.Win.ArrayListEx)this.element.ChildElements ).Clear( );
				this.element.DirtyChildElements( true );
			}
			else
			{
				// The Dispose( ) method will clear out the main element for us
				//
				if ( null != this.element && false == ultraGridUIElement.inVerifyChildElements )
				{
					this.element.Dispose( );
					this.element = null;

					// A new main element is only set up for a live, undisposed layout and grid
					// that has a DataSource. Otherwise the element stays null until something else
					// creates it.
					if ( !this.Disposed &&
						this.grid != null &&
						!this.grid.IsDisposed &&
						!this.grid.Disposing &&
						this.grid.DataSource != null )
					{
						this.InternalInitializeUltraGridUIElementRect( true );
					}
				}
			}
		}

		#endregion ClearMainUIElement

		#region ScrollBarLook

        /// <summary>
        /// <p class="body">Returns or sets the <see cref="ScrollBarLook"/> object that determines the look of scrollbars for a control.</p>
        /// </summary>
        /// <remarks>
        /// <p class="body">A <b>ScrollBarLook</b> object sets the look of scrollbars, allowing you to specify visual styles for scrollbars unrelated to the standard Windows scrollbar styles. Since the control can only display a single ScrollBarLook style, the change applies to all scrollbars on the control.</p>
        /// <p class="body">If you set the <b>ScrollBarLook</b>'s <b>ViewStyle</b> and <b>ScrollBars</b> (<see cref="UltraControlBase.ScrollBars"/>) properties to the correct values, more than one control can share a <b>ScrollBarLook</b> object. New <b>ScrollBarLook</b> objects are created independenly if you do not set either the control's <b>ScrollBars</b> property or the <b>ScrollBarLook</b> object's <b>ViewStyle</b> property.</p>
        /// <p class="body">For more information about the properties you can set using the ScrollBarLook Collection Editor, see the documentation for <see cref="ScrollBarLook">ScrollBarLook members</see>.</p>
        /// </remarks>
        /// <seealso cref="UltraControlBase.ScrollBars"/>
        /// <seealso cref="ScrollBarLook.ViewStyle"/>
        /// <seealso cref="ScrollBarLook"/>
        [LocalizedCategory("LC_Appearance")]
        [LocalizedDescription("LD_ListIndexComparer_P_ScrollBarLook")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public ScrollBarLook ScrollBarLook
        {
            get
            {
                // The look is created lazily, and again if the previous one was disposed. It is
                // hooked for change notifications and pushed to every scroll region before it is
                // returned. Reading the property on a source layout can create one there too.
                if (null == this.scrollbarLook || this.scrollbarLook.Disposed)
                {
                    this.scrollbarLook = new ScrollBarLook(this.Appearances);
                    ((SubObjectBase)this.scrollbarLook).SubObjectPropChanged += this.SubObjectPropChangeHandler;
                    this.scrollbarLook.InitializeAppearances(this.Appearances);
                    this.ReInitializeScrollBarLook();
                }

                return this.scrollbarLook;
            }

            set
            {
                // Assigning the current instance returns early, so its handler is not added twice.
                if (this.scrollbarLook == value)
                    return;

                // The old look is unhooked before replacement so it no longer notifies this
                // layout. Assigning null gives every region a null look; the next read of the
                // property creates a new one.
                if (null != this.scrollbarLook)
                    ((SubObjectBase)this.scrollbarLook).SubObjectPropChanged -= this.SubObjectPropChangeHandler;

                this.scrollbarLook = value;
                this.ReInitializeScrollBarLook();

                if (null != this.scrollbarLook)
                {
                    ((SubObjectBase)this.scrollbarLook).SubObjectPropChanged += this.SubObjectPropChangeHandler;
                    this.scrollbarLook.InitializeAppearances(this.Appearances);
                }

                this.NotifyPropChange(PropertyIds.ScrollBarLook);
            }
        }
        #region ReInitializeScrollBarLook
        /// <summary>
        /// All column and row scroll regions share the single look held by this layout.
        /// </summary>
        private void ReInitializeScrollBarLook()
        {
            if (null != this.colScrollRegions)
            {
               foreach ( ColScrollRegion csr in this.ColScrollRegions )
                   csr.ScrollBarInfo.ScrollBarLook = this.scrollbarLook;
            }

            if (null != this.rowScrollRegions)
            {
                foreach ( RowScrollRegion rsr in this.RowScrollRegions )
                    rsr.ScrollBarInfo.ScrollBarLook = this.scrollbarLook;
            }
        }
        #endregion //ReInitializeScrollBarLook

        // MRS 3/9/2009 - Optimization
        /// <summary>
        /// Returns or sets a value determining whether the <see cref="ScrollBarLook" /> property is persisted.
        /// </summary>
        /// <returns>(Read Only) True if the <b>ScrollBarLook</b> (<see cref="ScrollBarLook"/>) property should be persisted.</returns>
        /// <remarks>
        /// <p class="body">Use the <b>ShouldSerializeScrollBarLook</b> method to test whether or not the <b>ScrollBarLook</b> property needs to be persisted. If it has been set to its default value, the method will return false, indicating that the property does not need to be serialized.</p>
        /// <p class="body">Note that the <b>ShouldSerializeScrollBarLook</b> method is also used at design time to determine whether to persist the value of <b>ScrollBarLook</b>. Since this is typically done by the control's designer, at run-time, it is recommended that you use the <b>ShouldSerializeScrollBarLook</b> method to determine if the value of the <b>ScrollBarLook</b> property is different from the default.</p>
        /// </remarks>
        /// <seealso cref="ScrollBarLook"/>
        /// <seealso cref="ResetScrollBarLook"/>
        protected bool ShouldSerializeScrollBarLook()
        {
            // A look that was never created has nothing to persist.
            return (null != this.scrollbarLook && this.scrollbarLook.ShouldSerialize());
        }

        /// <summary>
        /// Sets the appearance back to its default values.
        /// </summary>
        /// <seealso cref="ScrollBarLook"/>
        /// <seealso cref="ShouldSerializeScrollBarLook"/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetScrollBarLook()
        {
            // Resets only a look that already exists; it does not create one just to reset it.
            if (null != this.scrollbarLook)
                this.ScrollBarLook.Reset();
        }        

		#endregion ScrollBarLook
		
		#region Embedded Editors


		internal bool DontFireCellChangeEvent
		{
			get
			{
				return this.dontFireCellChangeEvent;
			}
			set
			{
				this.dontFireCellChangeEvent = value;
			}
		}


		internal CancelableAutoSizeEditEventArgs LastAutoSizeEditEventArgs
		{
			get
			{
				return this.lastAutoSizeEditEventArgs;
			}
			set
			{
				this.lastAutoSizeEditEventArgs = value;
			}
		}


		internal Infragistics.Win.EmbeddableUIElementBase EmbeddableElementBeingEdited
		{
			get
			{
				return this.embeddableElementBeingEdited;
			}
			set
			{
				this.embeddableElementBeingEdited = value;

				// Clearing the edited element also clears both of its scroll regions. Setting a
				// non-null element leaves the regions for the caller to set.
				if ( null == this.embeddableElementBeingEdited )
				{
					this.EmbeddableElementBeingEdited_ColScrollRegion = null;
					this.EmbeddableElementBeingEdited_RowScrollRegion = null;
				}
			}
		}

		internal Infragistics.Win.UltraWinGrid.RowScrollRegion EmbeddableElementBeingEdited_RowScrollRegion
		{
			get
			{
				return this.embeddableElementBeingEdited_RowScrollRegion;
			}
			set
			{
				this.embeddableElementBeingEdited_RowScrollRegion = value;
			}
		}


		internal Infragistics.Win.UltraWinGrid.ColScrollRegion EmbeddableElementBeingEdited_ColScrollRegion
		{
			get
			{
				return this.embeddableElementBeingEdited_ColScrollRegion;
			}
			set
			{
				this.embeddableElementBeingEdited_ColScrollRegion = value;
			}
		}


		internal bool CancellingEditOperationFlag
		{
			get
			{
				return this.cancellingEditOperationFlag;
			}
			set
			{
				this.cancellingEditOperationFlag = value;
			}
		}


		internal bool ForceExitEditOperationFlag
		{
			get
			{
				return this.forceExitEditOperationFlag;
			}
			set
			{
				this.forceExitEditOperationFlag = value;
			}
		}

		
		/// <summary>
		/// Returns a reference to the cell that is being edited.
		/// </summary>
		internal UltraGridCell CellInEditMode
		{
			get
			{
				// Null unless the active cell exists and is in edit mode.
				UltraGridCell activeCell = this.ActiveCell;

				// SSP 3/12/03 - Row Layout Functionality
				// Added IsInEditMode to the UltraGridCell and use that property instead of 
				// this.editMode.
				//
				return null != activeCell && activeCell.IsInEditMode ? activeCell : null;
			}
		}

		
		/// <summary>
		/// Returns a reference to the editor that is being edited.
		/// </summary>
		internal Infragistics.Win.EmbeddableEditorBase EditorInEditMode
		{
			get
			{
				UltraGridCell activeCell = this.CellInEditMode;

				if ( null != activeCell )
				{
					// Both the cell and its resolved editor must be in edit mode for the editor to
					// be returned.
					Infragistics.Win.EmbeddableEditorBase editor = activeCell.EditorResolved;
				
					if ( null != editor && editor.IsInEditMode )
						return editor;
				}

				return null;
			}
		}

		
		internal void HookIntoEditor( Infragistics.Win.EmbeddableEditorBase editor )
		{
			// Hooking the same editor again is a no-op, so its events never get a second
			// subscription that would fire each handler twice.
			if ( this.lastHookedEditor == editor )
				return;
			
			// Only one editor is hooked at a time; the previous one is released first. The editor
			// passed in must not be null, because it is dereferenced right after.
			this.UnHookFromEditor( );

			this.lastHookedEditor = editor;
			
			this.lastHookedEditor.BeforeEnterEditMode += this.EmbeddableEditor_BeforeEnterEditModeEventHandler;
			this.lastHookedEditor.AfterEnterEditMode += this.EmbeddableEditor_AfterEnterEditModeEventHandler;
			this.lastHookedEditor.BeforeExitEditMode += this.EmbeddableEditor_BeforeExitEditModeEventHandler;
			this.lastHookedEditor.AfterExitEditMode += this.EmbeddableEditor_AfterExitEditModeEventHandler;
			
			if ( this.lastHookedEditor.SupportsDropDown )
			{
				this.lastHookedEditor.BeforeDropDown += this.EmbeddableEditor_BeforeDropDownEventHandler;
				this.lastHookedEditor.AfterCloseUp += this.EmbeddableEditor_AfterCloseupEventHandler;
				this.lastHookedEditor.SelectionChanged += this.EmbeddableEditor_SelectionChangedEventHandler;
			}

			this.lastHookedEditor.KeyDown += this.EmbeddableEditor_KeyDownEventHandler;
			this.lastHookedEditor.KeyUp += this.EmbeddableEditor_KeyUpEventHandler;
			this.lastHookedEditor.KeyPress += this.EmbeddableEditor_KeyPressEventHandler;
		}


		internal void UnHookFromEditor( )
		{
			if ( null != this.lastHookedEditor )
			{
				this.lastHookedEditor.BeforeEnterEditMode -= this.EmbeddableEditor_BeforeEnterEditModeEventHandler;
				this.lastHookedEditor.AfterEnterEditMode -= this.EmbeddableEditor_AfterEnterEditModeEventHandler;
				this.lastHookedEditor.BeforeExitEditMode -= this.EmbeddableEditor_BeforeExitEditModeEventHandler;
				this.lastHookedEditor.AfterExitEditMode -= this.EmbeddableEditor_AfterExitEditModeEventHandler;
				
				// This must test the same condition as HookIntoEditor. If SupportsDropDown changed
				// between hooking and unhooking, the drop-down handlers stay attached to the old
				// editor.
				if ( this.lastHookedEditor.SupportsDropDown )
				{
					this.lastHookedEditor.BeforeDropDown -= this.EmbeddableEditor_BeforeDropDownEventHandler;
					this.lastHookedEditor.AfterCloseUp -= this.EmbeddableEditor_AfterCloseupEventHandler;
					this.lastHookedEditor.SelectionChanged -= this.EmbeddableEditor_SelectionChangedEventHandler;
				}

				this.lastHookedEditor.KeyDown -= this.EmbeddableEditor_KeyDownEventHandler;
				this.lastHookedEditor.KeyUp -= this.EmbeddableEditor_KeyUpEventHandler;
				this.lastHookedEditor.KeyPress -= this.EmbeddableEditor_KeyPressEventHandler;
				
				this.lastHookedEditor = null;
			}
		}


        internal System.Windows.Forms.KeyEventHandler EmbeddableEditor_KeyDownEventHandler
        {
            get
            {
                // The delegate is created once and cached, so every hook and unhook of an editor
                // reuses the same instance.
                if ( null == this.embeddableEditor_KeyDownEventHandler )
					this.embeddableEditor_KeyDownEventHandler = new System.Windows.Forms.KeyEventHandler( this.OnEditorKeyDown );

                return this.embeddableEditor_KeyDownEventHandler;
            }
        }

		
		
        internal System.Windows.Forms.KeyEventHandler EmbeddableEditor_KeyUpEventHandler
        {
            get
            {
                if ( null == this.embeddableEditor_KeyUpEventHandler )
					this.embeddableEditor_KeyUpEventHandler = new System.Windows.Forms.KeyEventHandler( this.OnEditorKeyUp );

                return this.embeddableEditor_KeyUpEventHandler;
            }
        }

		
		
        internal System.Windows.Forms.KeyPressEventHandler EmbeddableEditor_KeyPressEventHandler
        {
            get
            {
                if ( null == this.embeddableEditor_KeyPressEventHandler )
					this.embeddableEditor_KeyPressEventHandler = new System.Windows.Forms.KeyPressEventHandler( this.OnEditorKeyPress );

                return this.embeddableEditor_KeyPressEventHandler;
            }
        }

		
		
        internal System.EventHandler EmbeddableEditor_AfterExitEditModeEventHandler
        {
            get
            {
                if ( null == this.embeddableEditor_AfterExitEditModeEventHandler )
					this.embeddableEditor_AfterExitEditModeEventHandler = new System.EventHandler( this.OnEditorAfterExitEditMode );

                return this.embeddableEditor_AfterExitEditModeEventHandler;
            }
        }

		
		
        internal Infragistics.Win.BeforeExitEditModeEventHandler EmbeddableEditor_BeforeExitEditModeEventHandler
        {
            get
            {
                if ( null == this.embeddableEditor_BeforeExitEditModeEventHandler )
					this.embeddableEditor_BeforeExitEditModeEventHandler = new Infragistics.Win.BeforeExitEditModeEventHandler( this.OnEditorBeforeExitEditMode );

                return this.embeddableEditor_BeforeExitEditModeEventHandler;
            }
        }

		
		
        internal System.EventHandler EmbeddableEditor_AfterEnterEditModeEventHandler
        {
            get
            {
                if ( null == this.embeddableEditor_AfterEnterEditModeEventHandler )
					this.embeddableEditor_AfterEnterEditModeEventHandler = new System.EventHandler( this.OnEditorAfterEnterEditMode );

                return this.embeddableEditor_AfterEnterEditModeEventHandler;
            }
        }

		
		
        internal System.ComponentModel.CancelEventHandler EmbeddableEditor_BeforeEnterEditModeEventHandler
        {
            get
            {
                if ( null == this.embeddableEditor_BeforeEnterEditModeEventHandler )
					this.embeddableEditor_BeforeEnterEditModeEventHandler = new System.ComponentModel.CancelEventHandler( this.OnEditorBeforeEnterEditMode );

                return this.embeddableEditor_BeforeEnterEditModeEventHandler;
            }
        }

		
		
        internal System.ComponentModel.CancelEventHandler EmbeddableEditor_BeforeDropDownEventHandler
        {
            get
            {
                if ( null == this.embeddableEditor_BeforeDropDownEventHandler )
					this.embeddableEditor_BeforeDropDownEventHandler = new System.ComponentModel.CancelEventHandler( this.OnEditorBeforeDropDown);

                return this.embeddableEditor_BeforeDropDownEventHandler;
            }
        }

		
		
        internal System.EventHandler EmbeddableEditor_AfterCloseupEventHandler
        {
            get
            {
                if ( null == this.embeddableEditor_AfterCloseupEventHandler )
					this.embeddableEditor_AfterCloseupEventHandler = new System.EventHandler( this.OnEditorAfterCloseup );

                return this.embeddableEditor_AfterCloseupEventHandler;
            }
        }

		
		
        internal System.EventHandler EmbeddableEditor_SelectionChangedEventHandler
        {
            get
            {
                if ( null == this.embeddableEditor_SelectionChangedEventHandler )
					this.embeddableEditor_SelectionChangedEventHandler = new System.EventHandler( this.OnEditorSelectionChanged );

                return this.embeddableEditor_SelectionChangedEventHandler;
            }
        }

		
		
		internal void OnEditorBeforeDropDown(object sender, System.ComponentModel.CancelEventArgs e)
		{
			UltraGrid ultraGrid = this.Grid as UltraGrid;

			UltraGridCell activeCell = this.ActiveCell;
			// Goes on only for an active cell that is in edit mode or whose row shows the edit
			// template; && binds tighter than ||.
			if ( null == activeCell || !activeCell.IsInEditMode && !activeCell.Row.IsEditTemplateShown )
				return;


			
			if (null != ultraGrid)
			{
				// SSP 3/25/02 FR01149
				// Fire the BeforeRowFilterDropDown event if the cell in question is a
				// filter row cell.
				//
				if ( activeCell.IsFilterRowCell )
				{
					UltraGridFilterRow row = (UltraGridFilterRow)activeCell.Row;

					UltraGridColumn column = activeCell.Column;
					FilterOperandStyle operandStyle = column.FilterOperandStyleResolved;
					
					// Load the filter dropdown before we send out the BeforeRowFilterDropDown event if
					// the value list is empty so the user can add more items to it if he or she wishes
					// to.
					// Combo and DropDownList drop downs can now be switched out if a FilterUIProvider
					// has been set. The SortedList and MultiSelectList are not as easily switched
					// so if they are the drop down, we need to keep them.
					Infragistics.Win.ValueList filterDropDown = ultraGrid.FilterDropDown;
					// The filter list is loaded here only while it is empty. Items that handlers
					// already put in, for example in BeforeRowFilterDropDown, are not loaded a
					// second time.
					if (	null != filterDropDown 
						&& filterDropDown.ValueListItems.Count <= 0 
						)
					{
						// This sort of backwards logic is pretty ugly but bottom line is that if a FUIP is set
						// we need to load the drop down on the fly or else we end up getting a blank drop down
						// because the FUIP set it a value in from the OperatorDropDownItemsQuerying.
						// However if the drop down has already been loaded, we don't want to bother with calling
						// LoadFilterValueListHelper again... In other words we still want to be able to support
						// the users loading them up at BeforeRowFilterDropDown, but we also don't want to load
						// them up twice for no reason.
						if (FilterOperandStyle.Combo == operandStyle ||
							FilterOperandStyle.DropDownList == operandStyle ||
							FilterOperandStyle.FilterUIProvider == operandStyle)
						{
							// With a FilterUIProvider the loaded values are added to whatever the
							// list already holds; the other operand styles load with no options.
							bool isFUIP = operandStyle == FilterOperandStyle.FilterUIProvider;

							// When filtering applies to all rows in the band, a null row
							// collection is passed so the list and the event cover the whole band
							// instead of one sibling collection.
							bool filterDropDownApplicableToAllRowsInBand = 
								RowFilterMode.AllRowsInBand == row.Band.RowFilterModeResolved;
							
							row.Band.LoadFilterValueListHelper( 
								filterDropDown, 
								filterDropDownApplicableToAllRowsInBand ? null : row.ParentCollection,
								column, 
								isFUIP, 
								isFUIP ? FilterValueListOptions.AddToExisting : FilterValueListOptions.None );


							BeforeRowFilterDropDownEventArgs e_Filter = new BeforeRowFilterDropDownEventArgs( 
								column,
								filterDropDownApplicableToAllRowsInBand ? null : row.ParentCollection,
								filterDropDown );

							ultraGrid.FireCommonEvent( CommonEventIds.BeforeRowFilterDropDown, e_Filter );
							if ( e_Filter.Cancel )
							{
								e.Cancel = true;
							}
							// Returns after the filter event, so BeforeCellListDropDown is not
							// fired for a filter cell whose list was loaded in this path.
							return;
						}
					}
				}


				CancelableCellEventArgs ev = new CancelableCellEventArgs( activeCell ); 
				ultraGrid.FireEvent( GridEventIds.BeforeCellListDropDown, ev );
				// The drop-down's cancel flag is overwritten with the result of
				// BeforeCellListDropDown.
				e.Cancel = ev.Cancel;
			}
		}

		
		
		internal void OnEditorSelectionChanged(object sender, System.EventArgs e)
		{
			UltraGrid ultraGrid = this.Grid as UltraGrid;

			UltraGridCell activeCell = this.ActiveCell;
			if ( null == activeCell || !activeCell.IsInEditMode && !activeCell.Row.IsEditTemplateShown )
				return;
			

			// SSP 3/25/02 FR01149
			// Let the filter cell handle setting the operand when the user changes the operand
			// edit.
			//
			if ( activeCell.IsFilterRowCell )
			{
				((UltraGridFilterCell)activeCell).OnOperandSelectionChanged( sender, e );
			}

			if (null != ultraGrid)
			{
				CellEventArgs ev = new CellEventArgs( activeCell ); 
			
				ultraGrid.FireEvent( GridEventIds.CellListSelect, ev );
			}
		}

		
		
		internal void OnEditorAfterCloseup(object sender, System.EventArgs e)
		{
			UltraGrid ultraGrid = this.Grid as UltraGrid;

			UltraGridCell activeCell = this.ActiveCell;
			if ( null == activeCell || !activeCell.IsInEditMode && !activeCell.Row.IsEditTemplateShown )
				return;
			

			if (null != ultraGrid)
			{
				CellEventArgs ev = new CellEventArgs( activeCell ); 
			
				ultraGrid.FireEvent( GridEventIds.AfterCellListCloseUp, ev );
			}
		}


		internal void OnEditorKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
            UltraGrid ultraGrid = this.Grid as UltraGrid;

			// Valid only when the layout's grid is an UltraGrid; for any other grid the as-cast
			// yields null and this call throws.
			ultraGrid.OnKeyDownForwarded( e );
		}

		
		
		internal void OnEditorKeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
            UltraGrid ultraGrid = this.Grid as UltraGrid;

			ultraGrid.OnKeyUpForwarded( e );
		}

		
		
		internal void OnEditorKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			UltraGrid ultraGrid = this.Grid as UltraGrid;

			ultraGrid.OnKeyPressForwarded( e );
		}


		internal void OnEditorBeforeEnterEditMode( object sender, System.ComponentModel.CancelEventArgs e )
		{
			// Both exit flags are cleared at the start of every edit so nothing from a previous
			// edit carries over.
			forceExitEditOperationFlag = false;
			cancellingEditOperationFlag = false;
			
			UltraGrid ultraGrid = this.Grid as UltraGrid;
			
			if ( null != ultraGrid )
			{
				ultraGrid.FireEvent( GridEventIds.BeforeEnterEditMode, e );
			}
			
			UltraGridCell activeCell = this.ActiveCell;

			// SSP 1/6/03
			// Added AutoSizeEdit property to the Override and Layout. With that we need to
			// handle the BeforeAutosizeEdit event here.
			//
			if ( ! e.Cancel && null != ultraGrid && null != activeCell &&
				Infragistics.Win.DefaultableBoolean.True == activeCell.Column.AutoSizeEdit )
			{
				// Earlier autosize args are dropped before the event. New args are kept only if
				// the event is not cancelled. None of this runs when BeforeEnterEditMode was
				// cancelled or AutoSizeEdit is not True.
				this.LastAutoSizeEditEventArgs = null;

				CancelableAutoSizeEditEventArgs e2 = new CancelableAutoSizeEditEventArgs( activeCell.Column.AutoSizeEdit );
				ultraGrid.FireEvent( GridEventIds.BeforeAutoSizeEdit, e2 );

				if ( ! e2.Cancel )
					this.LastAutoSizeEditEventArgs = e2;
			}
		}


		internal void OnEditorAfterEnterEditMode( object sender, System.EventArgs e )
		{
			UltraGrid ultraGrid = this.Grid as UltraGrid;
			UltraGridCell activeCell = this.ActiveCell;

			// The cell runs its own post-entry processing before AfterEnterEditMode is fired.
			if ( null == activeCell )
				return;

			// JJD 8/08/01
			// Force the control to perform any necessary
			// processing after entering edit mode
			//
			activeCell.OnAfterCellEnterEditMode( ); 
						

			if (null != ultraGrid)
			{
				ultraGrid.FireEvent( GridEventIds.AfterEnterEditMode, e );
			}
		}
	}




	#endregion Embedded Editors

}
