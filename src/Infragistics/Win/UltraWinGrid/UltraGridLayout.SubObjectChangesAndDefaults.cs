/*
 * Part of the grid layout class: it turns change notifications from the layout's sub-objects into
 * layout property changes, invalidating cached heights, UI elements and version counters as
 * needed. It also resolves defaults for row spacing, selection types, row selector width and tip
 * style, each read from the layout-level override object only when that property has a serialized
 * value, and otherwise from a fixed fallback. The version counters chain together: bumping row
 * filters bumps the cell child element cache version, which in turn bumps the row child element
 * cache version.
 */
using System;
using System.ComponentModel;
using Infragistics.Shared;
using Infragistics.Win.UltraWinScrollBar;

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>
	/// Returns information about the Layout of the grid.
	/// </summary>
	public partial class UltraGridLayout
	{
		#region ClearBandRowHeightMetrics

		/// <summary>
		/// Passing null clears cached heights on every band rather than on one band.
		/// </summary>
		internal void ClearBandRowHeightMetrics( )
		{
			ClearBandRowHeightMetrics( null );
		}


		/// <summary>
		/// With a band, only that band's cached heights are cleared. With null, each band in
		/// sortedBands is cleared. If sortedBands is null, nothing happens.
		/// </summary>
		internal void ClearBandRowHeightMetrics( UltraGridBand band )
		{
			if ( null != band )
			{
				band.ClearCachedHeightValues( );
				return;
			}
			else if ( null != this.sortedBands )
			{
				for ( int i = 0; i < this.sortedBands.Count; i++ )
					this.sortedBands[i].ClearCachedHeightValues( );
			}
		}

		#endregion // ClearBandRowHeightMetrics

		#region SubObjectPropChanged

		// OnPropertyChanged doesn't pass any event parameters so we need to override this
		// and make sure OnPropertyChanged gets called for the right object
		protected override void OnSubObjectPropChanged( PropChangeInfo propChange )
		{
			// Override changes first go through OnOverrideChanged with a null second argument, and
			// only then are re-raised under the Override id.
			if ( propChange.Source == this.overrideObj )
			{
				this.OnOverrideChanged( propChange, null );
				this.NotifyPropChange( PropertyIds.Override, propChange );
				
			}
			else if ( propChange.Source == this.addNewBox )
			{
				// Listed ids can change the add-new box's size or whether it shows, so the whole
				// grid element is dirtied. Any other PropertyIds value dirties only the existing
				// box element's children. Ids that are not PropertyIds skip both steps and are
				// only forwarded.
				bool verifyElements = false;

				if ( propChange.PropId is PropertyIds )
				{
					// We need to handle the Hidden property as well.
					//
					PropertyIds propId = (PropertyIds)propChange.PropId;
					switch ( propId )
					{
						case PropertyIds.AddNewBoxStyle:
						case PropertyIds.Appearance:
						case PropertyIds.ButtonAppearance:
						case PropertyIds.Hidden:
							verifyElements = true;
							break;
					}
					
					if ( verifyElements )
						this.DirtyGridElement( true );
					else
					{
						UIElement mainElement = this.GetUIElement( false );
						// GetUIElement may return null, in which case no descendant search is made
						// and nothing is dirtied.
						UIElement addNewBoxUIElement = null != mainElement ? mainElement.GetDescendant( typeof( AddNewBoxUIElement ) ) : null;
						if ( null != addNewBoxUIElement )
							addNewBoxUIElement.DirtyChildElements( );
					}
				}

				this.NotifyPropChange( PropertyIds.AddNewBox, propChange );
			
			}
			else if ( propChange.Source == this.groupByBox )
			{
				// Same pattern as the add-new box, but with a longer list of ids that force a full
				// grid dirty, adding Prompt, band labels, group-by box style and label border
				// style.
				bool verifyElements = false;

				if ( propChange.PropId is PropertyIds )
				{
					PropertyIds propId = (PropertyIds)propChange.PropId;
					switch ( propId )
					{
						case PropertyIds.AddNewBoxStyle:
						case PropertyIds.Appearance:
						case PropertyIds.ButtonAppearance:
						case PropertyIds.Hidden:
						case PropertyIds.Prompt:
						case PropertyIds.ShowBandLabels:
						case PropertyIds.GroupByBoxStyle:
						case PropertyIds.BandLabelBorderStyle:
							verifyElements = true;
							break;
					}

					if ( verifyElements )
						this.DirtyGridElement( true );
					else
					{
						UIElement mainElement = this.GetUIElement( false );
						UIElement groupByBoxUIElement = null != mainElement ? mainElement.GetDescendant( typeof( GroupByBoxUIElement ) ) : null;
						if ( null != groupByBoxUIElement )
							groupByBoxUIElement.DirtyChildElements( );
					}
				}

				this.NotifyPropChange( PropertyIds.GroupByBox, propChange );
			}
			else if ( propChange.Source == this.bands )
			{
				// Collection and helper sub-objects need no invalidation here; their changes are
				// forwarded under their own id.
				this.NotifyPropChange( PropertyIds.Bands, propChange );
			}
			else if ( propChange.Source == this.colScrollRegions )
			{
				this.NotifyPropChange( PropertyIds.ColScrollRegions, propChange );
			}
			else if ( propChange.Source == this.rowScrollRegions )
			{
				this.NotifyPropChange( PropertyIds.RowScrollRegions, propChange );
			}
			else if ( propChange.Source == this.valuelists )
			{
				this.NotifyPropChange( PropertyIds.ValueLists, propChange );
			}
			else if ( propChange.Source == this.appearances )
			{
				this.NotifyPropChange( Infragistics.Win.AppearancePropIds.Appearances, propChange );
			}
			else if ( propChange.Source == this.scrollbarLook )
			{
				this.NotifyPropChange( PropertyIds.ScrollBarLook, propChange );
			}
			else if ( this.filterOperatorValueListAll == propChange.Source )
			{
				NotifyPropChange( PropertyIds.FilterOperatorsValueList, propChange );
			}
			else if ( this.emptyRowSettings == propChange.Source )
			{
				// Empty row settings affect verification and cached cell elements, so both
				// versions are bumped before the grid is dirtied. The cell bump also bumps the row
				// child element version.
				this.BumpGrandVerifyVersion();
				this.BumpCellChildElementsCacheVersion();
				this.DirtyGridElement( true );
				NotifyPropChange( PropertyIds.EmptyRowSettings, propChange );
			}
			else if ( this.rowSelectorImages == propChange.Source )
			{
				// Row selector image changes dirty the grid with the parameterless overload, not
				// the true variant used elsewhere.
				this.DirtyGridElement();
				NotifyPropChange( PropertyIds.RowSelectorImages, propChange );
			}
			else
			{
				// Fallback: the source is matched against the root appearance of each holder that
				// has an appearance. The first match is handled and the method returns. A change
				// from an unmatched source is neither handled nor forwarded.
				if ( this.appearanceHolders != null )
				{
					for ( int i = 0; i < this.appearanceHolders.Length; i++ )
					{
						if ( this.appearanceHolders[i] != null &&
							this.appearanceHolders[i].HasAppearance &&
							propChange.Source == this.appearanceHolders[i].RootAppearance )
						{
							// Determine whether any of the changed props
							// affect the actual size layout of the controls
							//
							bool changesLayout = propChange.FindPropId( Infragistics.Win.AppearancePropIds.FontData ) != null;
							bool changeChildElementCaching = propChange.FindPropId( Infragistics.Win.AppearancePropIds.Cursor ) != null;
							// Background image or image style changes count as position changes.
							bool changesPosition = null != propChange.FindPropId( Infragistics.Win.AppearancePropIds.ImageBackground ) ||
								null != propChange.FindPropId( Infragistics.Win.AppearancePropIds.ImageBackgroundStyle );

							// Holder 0 gets extra handling. A BackColor change syncs the grid back
							// color, the base font is always re-cached, and a Cursor change bumps
							// the cell child element cache version.
							if ( 0 == i )
							{
								if ( (Infragistics.Win.AppearancePropIds)( propChange.PropId ) == Infragistics.Win.AppearancePropIds.BackColor )
									SynchGridBackColor();

								// Make sure font gets cached
								this.OnBaseFontChanged();

								if ( changeChildElementCaching )
									this.BumpCellChildElementsCacheVersion();
							}
						
							// The grid element is dirtied only for font, cursor or background
							// image changes. For example, a change that touches only ForeColor
							// leaves the grid element alone, but the caption height is still
							// reset.
							if ( changesLayout || changesPosition || changeChildElementCaching )
								this.DirtyGridElement( true );
						
							// Clear the height cache if necessary
							this.cachedCaptionHeight = 0;

							// The forwarded id is the AppearancePropIds entry at the same index as
							// the matching holder.
							this.NotifyPropChange( AppearancePropIds[i], propChange );

							return;
						}
					}
				}
			}
		}
		#endregion SubObjectPropChanged

		#region RowSizingAutoMaxLinesDefault
		[ Browsable( false ) ]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		internal int RowSizingAutoMaxLinesDefault
		{
			// The override's value is used only when ShouldSerializeRowSizingAutoMaxLines reports
			// it is set; otherwise the default is 0.
			get { return this.HasOverride && 
				this.overrideObj.ShouldSerializeRowSizingAutoMaxLines() 
				? this.overrideObj.RowSizingAutoMaxLines 
				: 0; }
		}
		#endregion RowSizingAutoMaxLines

		#region RowSpacingBeforeDefault

		[ Browsable( false ) ]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		internal int RowSpacingBeforeDefault
		{
			get 
			{			
				// Starts at 0 and is replaced only by an explicitly set override value; the same
				// pattern holds for the other spacing defaults below.
				int value = 0;
			
				if ( this.HasOverride &&
					this.overrideObj.ShouldSerializeRowSpacingBefore() )
				{
					value = this.overrideObj.RowSpacingBefore;
				}

				return value; 
			}
		}
		#endregion RowSpacingBeforeDefault		
	
		#region RowSpacingAfterDefault
		[ Browsable( false ) ]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		internal int RowSpacingAfterDefault
		{
			get 
			{								
				int value = 0;
			
				if ( this.HasOverride &&
					this.overrideObj.ShouldSerializeRowSpacingAfter() )
				{
					value = this.overrideObj.RowSpacingAfter;
				}

				return value; 
			}
		}
		#endregion RowSpacingAfter		

		#region GroupByRowSpacingBeforeDefault
		internal int GroupByRowSpacingBeforeDefault
		{
			get 
			{			
				int value = 0;
			
				if ( this.HasOverride &&
					this.overrideObj.ShouldSerializeGroupByRowSpacingBefore() )
				{
					value = this.overrideObj.GroupByRowSpacingBefore;
				}

				return value;									
			}
		}
		#endregion GroupByRowSpacingBeforeDefault		
	
		#region GroupByRowSpacingAfterDefault
		internal int GroupByRowSpacingAfterDefault
		{
			get 
			{			
				int value = 0;
			
				if ( this.HasOverride &&
					this.overrideObj.ShouldSerializeGroupByRowSpacingAfter() )
				{
					value = this.overrideObj.GroupByRowSpacingAfter;
				}

				return value;
			}
		}
		#endregion GroupByRowSpacingAfterDefault		

		#region SelectTypeCellDefault
		[ Browsable( false ) ]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		internal SelectType SelectTypeCellDefault
		{
			get
			{
				// Without a set override value, cell selection defaults to Extended, as the
				// column, row and group-by row defaults also do.
				if ( this.HasOverride &&
					this.overrideObj.ShouldSerializeSelectTypeCell() )
				{
					return this.overrideObj.SelectTypeCell;
				}
				else
					return SelectType.Extended;
			}
		}
		#endregion SelectTypeCellDefault

		#region SelectTypeColDefault
		[ Browsable( false ) ]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		internal SelectType SelectTypeColDefault
		{
			get
			{
				if ( this.HasOverride &&
					this.overrideObj.ShouldSerializeSelectTypeCol() )
				{
					return this.overrideObj.SelectTypeCol;
				}
				else
					return SelectType.Extended;
			}
		}
		#endregion SelectTypeColDefault

		#region SelectTypeRowDefault
		[ Browsable( false ) ]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		internal SelectType SelectTypeRowDefault
		{
			get
			{
				if ( this.HasOverride &&
					this.overrideObj.ShouldSerializeSelectTypeRow() )
				{
					return this.overrideObj.SelectTypeRow;
				}
				else
					return SelectType.Extended;
			}
		}
		#endregion SelectTypeRowDefault	

		#region GetRowSelectorWidthDefault
		/// <summary>
		/// An explicitly set override width wins outright, and band is not read at all in that
		/// case. Otherwise the width is built up from the band's resolved features and clamped to
		/// at least 19.
		/// </summary>
		internal int GetRowSelectorWidthDefault( UltraGridBand band )
		{			
			if ( this.HasOverride &&
				this.overrideObj.ShouldSerializeRowSelectorWidth() )
			{
				return this.overrideObj.RowSelectorWidth;
			}

			// Worked example: base 15, +16 with data error info, +13 for a fixed row button
			// indicator, plus the row number width, +14 for a row edit template selector image.
			// With none of these and a number width of 0, the result is 15, raised to 19. With
			// only data error info, it is 31.
			int w = 15;

			if ( band.SupportsDataErrorInfoOnRowsResolved )
				w += 16;

			if ( Infragistics.Win.UltraWinGrid.FixedRowIndicator.Button == band.FixedRowIndicatorResolved )
				w += 13;

			w += band.GetRowSelectorNumberWidth( );

			if ( ( band.RowEditTemplateUITypeResolved & RowEditTemplateUIType.RowSelectorImage ) != 0 )
				w += 14;

			w = Math.Max( w, 19 );

			return w;
		}

		#endregion GetRowSelectorWidthDefault

		#region SelectTypeGroupByRowDefault

		[ Browsable( false ) ]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		internal SelectType SelectTypeGroupByRowDefault
		{
			get
			{
				if ( this.HasOverride &&
					this.overrideObj.ShouldSerializeSelectTypeGroupByRow() )
				{
					return this.overrideObj.SelectTypeGroupByRow;
				}
				else
					return SelectType.Extended;
			}
		}
		#endregion SelectTypeGroupByRowDefault

		#region TipStyleRowConnectorDefault

		[ Browsable( false ) ]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		internal Infragistics.Win.UltraWinGrid.TipStyle TipStyleRowConnectorDefault
		{
			get
			{
				// Without a set override value, row connector tips default to Show.
				if ( this.HasOverride &&
					this.overrideObj.ShouldSerializeTipStyleRowConnector() )
				{
					return this.overrideObj.TipStyleRowConnector;
				}
				else
					return TipStyle.Show;
			}
		}
		#endregion

		#region BumpCellChildElementsCacheVersion

		/// <summary>
		/// Read-only access to the counter incremented by BumpCellChildElementsCacheVersion.
		/// </summary>
		internal int CellChildElementsCacheVersion
		{
			get { return this.cellChildElementsCacheVersion; }
		}

		internal void BumpCellChildElementsCacheVersion()
		{
			// A cell-level bump always cascades to the row child element version as well.
			this.cellChildElementsCacheVersion++;
			this.BumpRowChildElementsCacheVersion();
		}

		#endregion BumpCellChildElementsCacheVersion

		#region BumpRowFiltersVersion

		internal int RowFiltersVersion
		{
			get { return this.rowFiltersVersionNumber; }
		}

		internal void BumpRowFiltersVersion()
		{
			// A row filter change invalidates cached cell and row child elements and the grand
			// verify version along with its own counter.
			this.rowFiltersVersionNumber++;
			this.BumpCellChildElementsCacheVersion( );
			this.BumpGrandVerifyVersion();
		}

		#endregion BumpRowFiltersVersion

		#region BumpSummariesVersion
		/// <summary>
		/// Only non-null bands that report HasSummaries have their summaries version bumped; other
		/// bands are left untouched.
		/// </summary>
		internal void BumpSummariesVersion()
		{
			BandsCollection bands = this.bands;
			for ( int i = 0; i < bands.Count; i++ )
			{
				UltraGridBand band = bands[i];

				if ( band != null && band.HasSummaries )
				{
					band.Summaries.BumpSummariesVersion();
				}
			}
		}
		#endregion //BumpSummariesVersion  
    }
}
