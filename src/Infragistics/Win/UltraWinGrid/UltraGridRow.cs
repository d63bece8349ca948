/*
 * Works out the look of one cell in a row by layering many appearance sources in a fixed order of
 * precedence, from edit-mode, hot-track, active and selected states down to column, band-default
 * and row-level settings. A merge step only fills properties still flagged as unresolved in the
 * resolve context, and the method returns as soon as none remain. When no row-specific source took
 * part, the result is stored on the column and reused for later cells of that column. The rest of
 * the file covers add-row state queries, routing of sub-object property changes into layout
 * dirtying or invalidation, and row geometry: level offsets and heights, total height and scroll
 * position.
 */
#region Using directives
using System.Drawing;
using System.ComponentModel.Design.Serialization;
using System.Security.Permissions;
using Infragistics.Win;
using Infragistics.Shared;
using Infragistics.Win.AppStyling;
#endregion Using directives

namespace Infragistics.Win.UltraWinGrid
{
	#region UltraGridRow

    public partial class UltraGridRow : ActivateableGridItemBase, IUIElementTextProvider, IUIElementProvider, ISparseArrayMultiItem 
	{
		#region Appearance Resolution Constants

		/// <summary>
		/// Flag masks used by the cell resolution below; caching is considered only when the
		/// caller's requested flags equal CacheableRequestedProps exactly, so a partial or extended
		/// request is never served from or written to the column cache.
		/// </summary>
		private const AppearancePropFlags CacheableRequestedProps = (AppearancePropFlags)137438953471L;
		private const AppearancePropFlags EditModeGradientProp = (AppearancePropFlags)268435456L;
		private const AppearancePropFlags DataErrorImageProps = (AppearancePropFlags)16832L;
		private const AppearancePropFlags RowRelatedProps = (AppearancePropFlags)34359742464L;
		/// <summary>
		/// Checked on the resolved data to decide whether the template or add-row back-color
		/// shading at the end of ResolveCellAppearance applies.
		/// </summary>
		private const AppearancePropFlags AddRowShadeProp = (AppearancePropFlags)1L;
		private const GradientStyle EditModeGradientStyle = (GradientStyle)1;

		/// <summary>
		/// Role states passed along with band override lookups so app-styling role settings for the
		/// matching state take part in the merge and in the caching checks.
		/// </summary>
		private const RoleState DefaultRoleState = (RoleState)1L;
		private const RoleState HotTrackRoleState = (RoleState)4L;
		private const RoleState DataErrorRoleState = (RoleState)64L;
		private const RoleState FilterRowRoleState = (RoleState)512L;
		private const RoleState FilteredInRoleState = (RoleState)1024L;
		private const RoleState FilteredOutRoleState = (RoleState)2048L;
		private const RoleState FilterRowActiveRoleState = (RoleState)4096L;
		private const RoleState FixedRoleState = (RoleState)16384L;
		private const RoleState HotTrackRowRoleState = (RoleState)65536L;
		private const RoleState MergedRoleState = (RoleState)131072L;
		private const RoleState AlternateRoleState = (RoleState)262144L;
		private const RoleState AddRowRoleState = (RoleState)524288L;
		private const RoleState TemplateAddRowRoleState = (RoleState)1048576L;
		private const RoleState ReadOnlyRoleState = (RoleState)16777216L;
		private const RoleState CardAreaRoleState = (RoleState)34359738368L;

		/// <summary>
		/// Property ids looked up in a PropChangeInfo by OnSubObjectPropChanged to choose between
		/// dirtying the grid element and only invalidating the row.
		/// </summary>
		private const AppearancePropIds ImagePropId = (AppearancePropIds)4;
		private const AppearancePropIds ImageHAlignPropId = (AppearancePropIds)9;
		private const AppearancePropIds FontDataPropId = (AppearancePropIds)7;
		private const AppearancePropIds TextTrimmingPropId = (AppearancePropIds)8;
		private const AppearancePropIds TextHAlignPropId = (AppearancePropIds)6;
		private const AppearancePropIds TextVAlignPropId = (AppearancePropIds)5;

		#endregion Appearance Resolution Constants

	    /// <summary>
	    /// Fills appData for the cell of this row in the given column. Sources are merged from most
	    /// to least specific, and each one can only supply properties still marked in
	    /// context.UnresolvedProps, so an earlier layer wins over a later one for any property both
	    /// set. The outer finally always copies the remaining unresolved mask back into
	    /// requestedProps, so the caller learns what is still missing even after an early return or
	    /// a cache hit.
	    /// </summary>
	    internal void ResolveCellAppearance(UltraGridColumn column, ref AppearanceData appData, ref AppearancePropFlags requestedProps,
            bool cellAppearanceOnly, bool forceSelected, ForceActive forceActive,
            bool isMergedCell, bool hotTrackingCell, bool hotTrackingRow, bool isProxyResolution)
	    {
            UltraGridBand band = this.band;
            UltraGridLayout layout = band.Layout;

            AppStyling.ResolutionOrderInfo roleResolutionOrder;
            // The cell role comes with the resolution order that decides, through UseControlInfo,
            // whether control-level appearance objects are merged at all; the row role is used for
            // row-level override checks and merges.
            AppStyling.UIRole cellRole = StyleUtils.GetRole(layout, StyleUtils.Role.Cell, out roleResolutionOrder);
            AppStyling.UIRole rowRole = StyleUtils.GetRole(layout, StyleUtils.Role.Row);

			// Resolve role
			//
            ResolveAppearanceContext context = new ResolveAppearanceContext(typeof(UltraGridCell), requestedProps);
            // The context carries state flags such as IsInEdit, IsActiveCell or IsSelected; each
            // block below sets one flag, resolves against the band, then clears it so later
            // ResolveAppearance calls do not reapply that state.
            context.Role = cellRole;
            context.ResolutionOrder = roleResolutionOrder;

            try
            {
                if (this.IsCard)
                    context.IsCard = true;

                bool isEmptyRow = this.IsEmptyRow;

                // Caching starts enabled only for a plain full request on an ordinary row; nearly
                // every later block that brings in row- or cell-specific appearance turns it off,
                // because the cache lives on the column and is shared by all of its rows.
                bool cacheAppData = !cellAppearanceOnly && !forceSelected && CacheableRequestedProps == requestedProps && 
                    !isMergedCell && !isEmptyRow && !hotTrackingRow && !hotTrackingCell;

				// Resolve cell appearance, if any
				//
                Appearance cellObjectLevelExternalAppearance = null;
                // If the grid reports no external cell appearance, the out value is discarded so
                // later checks only see a real appearance object.
                if (null != layout)
                {
                    UltraGridBase grid = layout.Grid;
                    if (null != grid && !grid.GetExternalCellAppearance(column, this, out cellObjectLevelExternalAppearance))
                        cellObjectLevelExternalAppearance = null;
                }

                UltraGridCell cell = null;
                // Uses an existing cell object only, so resolving appearance for an untouched cell
                // does not create one.
                cell = null == column ? null : GetCellIfAllocated(column);
                // Edit-mode appearance comes first and ends the method if it resolves everything;
                // merged cells never take this path.
                if (null != cell && cell.IsInEditMode && !isMergedCell)
                {
                    context.IsInEdit = true;
                    band.ResolveAppearance(ref appData, ref context);

                    if (0 == context.UnresolvedProps)
                        return;

                    context.IsInEdit = false;
                    // When the edit-mode gradient flag is still unresolved, the gradient style is
                    // forced here and the flag cleared, so no lower layer can supply a different
                    // gradient for a cell being edited.
                    if (0 != (EditModeGradientProp & context.UnresolvedProps))
                    {
                        appData.BackGradientStyle = EditModeGradientStyle;
                        context.UnresolvedProps &= ~EditModeGradientProp;				
                    }				   
                    
                    cacheAppData = false;
                }

                // Cell hot-track is merged before row hot-track, so for the same property the
                // hovered cell's setting beats the hovered row's cell setting.
                if (hotTrackingCell)
                {
                    band.MergeBLOverrideAppearances(ref appData, ref context, UltraGridOverride.OverrideAppearanceIndex.HotTrackCellAppearance, HotTrackRoleState );
                }

                if (hotTrackingRow)
                {
                    band.MergeBLOverrideAppearances(ref appData, ref context, UltraGridOverride.OverrideAppearanceIndex.HotTrackRowCellAppearance, HotTrackRowRoleState );
                }

                bool activeAppearancesEnabled = band.ActiveAppearancesEnabledResolved;

                bool selectedAppearancesEnabled = band.SelectedAppearancesEnabledResolved;

                bool isActiveRowInternal = this.IsActiveRowInternal;

                if (activeAppearancesEnabled)
                {
                    // The active layer applies when this non-merged cell is in the active row, or
                    // when the caller forces activity through any ForceActive value other than
                    // Never.
                    if ((!isMergedCell && isActiveRowInternal) || ForceActive.Never != forceActive)
                    {
                        // The masked comparison tests the CellAlways bit inside forceActive, so a
                        // combined force value still counts as forcing the cell active.
                        context.IsActiveCell = null != cell && cell.IsActiveCell || ForceActive.CellAlways == (ForceActive.CellAlways & forceActive);

                        if (cellAppearanceOnly)
                        {
                            context.IsCellOnly = true;
                        }
                        else
                        {
                            // Proxy resolution never marks the row active, so only cell-level
                            // active appearance applies in that case.
                            if (!isProxyResolution)
                                context.IsActiveRow = isActiveRowInternal || ForceActive.RowAlways == (ForceActive.RowAlways & forceActive);

                            context.IsCellOnly = false;
                        }

                        // The cell's own active appearance is merged only when the cell is treated
                        // as active.
                        if (null != cell && cell.HasActiveAppearance && context.IsActiveCell)
                            cell.ActiveAppearance.MergeData(ref appData, ref context.UnresolvedProps);

                        band.ResolveAppearance(ref appData, ref context);

                        if (0 == context.UnresolvedProps)
                            return;

                        // Both active flags are cleared once the active layer is merged so later
                        // band resolutions do not repeat it, and caching is disabled because the
                        // result now depends on this row being active.
                        context.IsActiveCell = false;
                        context.IsActiveRow = false;
                        cacheAppData = false;
                    }
                }

                // Selects which of the column's two cache slots, selected or normal, is read and
                // written further down.
                bool needCacheSelectedAppData = false;

                // Only merge in selected appearance when the selection appearances are enabled.
                // 						
                if (selectedAppearancesEnabled)
                {
                    // A selected column header selects the cell even for merged cells, while the
                    // cell's and row's own selection only count for non-merged cells.
                    if (forceSelected
                        || (! isMergedCell && ((null != cell && cell.Selected) || this.Selected))
                        || column.Header.Selected)
                    {
                        // The selected layer is skipped for empty rows, for proxy resolution and
                        // whenever a selection overlay border color is set, in which case the cell
                        // keeps its normal appearance.
                        if (!isEmptyRow && !isProxyResolution 
                            && layout.SelectionOverlayBorderColorResolved == Color.Empty
                            )
                        {
                            needCacheSelectedAppData = true;

                            if (null != cell && cell.HasSelectedAppearance)
                                cell.SelectedAppearance.MergeData(ref appData, ref context.UnresolvedProps);

                            context.IsSelected = true;
                            band.ResolveAppearance(ref appData, ref context);

                            if (0 == context.UnresolvedProps)
                                return;

                            context.IsSelected = false;
                        }
                    }
                }

                // Row-level data error is checked once here; it disables caching and is reused in
                // the row-level section near the end.
                bool hasDataError = this.HasDataError();
                if (hasDataError)
                    cacheAppData = false;

                // Data error cell appearance is merged with the DataErrorImageProps bits hidden
                // from the mask, then restored by a second XOR. Example: unresolved is A|B with B
                // in DataErrorImageProps; dataErrorFlag is B, the mask becomes A, the merge may
                // clear A, and the second XOR sets B again, so this layer can never supply B.
                if (false == isMergedCell && this.HasDataError(column))
                {
                    AppearancePropFlags dataErrorFlag = DataErrorImageProps & context.UnresolvedProps;
                    context.UnresolvedProps = context.UnresolvedProps ^ dataErrorFlag;

                    band.MergeBLOverrideAppearances(ref appData, ref context, UltraGridOverride.OverrideAppearanceIndex.DataErrorCellAppearance, DataErrorRoleState);
                    context.UnresolvedProps = context.UnresolvedProps ^ dataErrorFlag;
                    cacheAppData = false;
                }

                if (null != cell)
                {
                    // The external (grid-supplied) cell appearance is merged before the cell's own
                    // appearance, so it wins for properties both set; both are ignored when the
                    // role resolution order excludes control info.
                    if (cell.HasAppearance || null != cellObjectLevelExternalAppearance)
                    {
                        if (roleResolutionOrder.UseControlInfo)
                        {
                            if (null != cellObjectLevelExternalAppearance)
                                cellObjectLevelExternalAppearance.MergeData(ref appData, ref context.UnresolvedProps);

                            if (cell.HasAppearance)
                                cell.Appearance.MergeData(ref appData, ref context.UnresolvedProps);

                            // if the unresolved flags are 0, then return
                            //
                            if (0 == context.UnresolvedProps)
                                return;

                            cacheAppData = false;
                        }
                    }
                }

                // If the column has a value list then get the row's cell.
                //
                if (null == cell && column.HasValueList)
                    cell = this.Cells[column];

                // The editor may change appearance based on the cell value; comparing the mask
                // before and after detects whether it contributed, and only then is caching turned
                // off.
                if (! IsEmptyRow)
                {
                    AppearancePropFlags unresolvedPropsBackup = context.UnresolvedProps;
                    ResolveEditorCellValueAppearance(column, ref appData, ref context.UnresolvedProps);
                    if (unresolvedPropsBackup != context.UnresolvedProps)
                        cacheAppData = false;
                }

                // Indexing Cells here creates the cell if needed so its formula error state can be
                // read; a formula error layers the column's formula error appearance, then the
                // band's formula-error state, with no early return.
                if (null != column && column.HasActiveFormula && !IsEmptyRow)
                {
                    cell = this.Cells[column];
                    if (cell.HasFormulaCalcError)
                    {
                        cacheAppData = false;

                        context.IsFormulaError = true;
                        if (column.HasFormulaErrorAppearance && roleResolutionOrder.UseControlInfo)
                            column.FormulaErrorAppearance.MergeData(ref appData, ref context.UnresolvedProps);

                        band.ResolveAppearance(ref appData, ref context);

                        context.IsFormulaError = false;

                        cacheAppData = false;
                    }
                }

                // The row's CellAppearance applies to every cell of this row, so using it makes
                // the result row-specific and uncacheable.
                if (this.HasCellAppearance && roleResolutionOrder.UseControlInfo)
                {
                    this.cellAppearance.MergeData(ref appData, ref context.UnresolvedProps);			

                    if (0 == context.UnresolvedProps)
                        return;

                    cacheAppData = false;
                }

                // Value-based appearance is only evaluated for data rows and uses the same value
                // the filter comparison sees; the result depends on the value, so caching is off.
                if (null != column.ValueBasedAppearance && this.IsDataRow)
                {
                    CellContextProvider cellContext = new CellContextProvider(this, column);
                    object value = UltraGridBand.GetValueForFilterComparision(this, column);
                    column.ValueBasedAppearance.ResolveAppearance(ref appData, ref context.UnresolvedProps, value, cellContext);
                    cacheAppData = false;                    
                }

                // A row Appearance is merged later for every cell of this row, so its presence
                // alone rules out caching.
                if (cacheAppData && this.HasAppearance)
                    cacheAppData = false;

                // Filtered-in or filtered-out appearance is planned only for non-empty rows with
                // filters; add rows turn it off just below and then also never cache.
                bool isCacheFilterRow = this.HasFilters && false == this.IsEmptyRow;
                bool applyFilterRowActiveApp = isCacheFilterRow;
                
                bool shouldApplyTemplateAddRowAppearance = this.ShouldApplyTemplateAddRowAppearance();
                bool shouldApplyAddRowAppearance = this.ShouldApplyAddRowAppearance();
                if (shouldApplyTemplateAddRowAppearance || shouldApplyAddRowAppearance)
                    applyFilterRowActiveApp = cacheAppData = false;

                bool isFiltered = this.IsFilteredOut;
                // Caching survives filtering only when the band has neither a row nor a cell
                // override for the row's current filtered state; otherwise a cached result would
                // leak that state to other rows of the column.
                if (applyFilterRowActiveApp && cacheAppData)
                {
                    cacheAppData = false == band.HasBLOverrideAppearance(isFiltered
                        ? UltraGridOverride.OverrideAppearanceIndex.FilteredOutRowAppearance
                        : UltraGridOverride.OverrideAppearanceIndex.FilteredInRowAppearance, 
                        rowRole, roleResolutionOrder, 
                        isFiltered ? FilteredOutRoleState : FilteredInRoleState)
                        && false == band.HasBLOverrideAppearance(isFiltered
                        ? UltraGridOverride.OverrideAppearanceIndex.FilteredOutCellAppearance
                        : UltraGridOverride.OverrideAppearanceIndex.FilteredInCellAppearance, 
                        cellRole, roleResolutionOrder, 
                        isFiltered ? FilteredOutRoleState : FilteredInRoleState);
                }

                // Fixed rows stay cacheable only when neither a fixed-row nor a fixed-row-cell
                // override exists.
                bool shouldApplyFixedAppearance = this.ShouldApplyFixedAppearance();
                if (shouldApplyFixedAppearance && cacheAppData)
                {
                    cacheAppData = false == band.HasBLOverrideAppearance(UltraGridOverride.OverrideAppearanceIndex.FixedRowAppearance, rowRole, roleResolutionOrder, FixedRoleState)
                        && false == band.HasBLOverrideAppearance(UltraGridOverride.OverrideAppearanceIndex.FixedRowCellAppearance, cellRole, roleResolutionOrder, FixedRoleState);
                }

                // The filter row stays cacheable only if there is no active-filter override (when
                // filters apply), no filter row or filter cell override, and no column filter cell
                // appearance that control info would merge.
                bool isFilterRow = this.IsFilterRow;
                if (isFilterRow && cacheAppData)
                {
                    if (isCacheFilterRow)
                    {
                        cacheAppData = false == band.HasBLOverrideAppearance(UltraGridOverride.OverrideAppearanceIndex.FilterRowAppearanceActive, rowRole, roleResolutionOrder, FilterRowActiveRoleState) 
                            && false == band.HasBLOverrideAppearance(UltraGridOverride.OverrideAppearanceIndex.FilterCellAppearanceActive, cellRole, roleResolutionOrder, FilterRowActiveRoleState);
                    }

                    cacheAppData = cacheAppData && false == band.HasBLOverrideAppearance(UltraGridOverride.OverrideAppearanceIndex.FilterRowAppearance, rowRole, roleResolutionOrder, FilterRowRoleState)
                        && false == band.HasBLOverrideAppearance(UltraGridOverride.OverrideAppearanceIndex.FilterCellAppearance, cellRole, roleResolutionOrder, FilterRowRoleState) 
                        && (false == column.HasFilterCellAppearance || false == roleResolutionOrder.UseControlInfo );
                }

                // The override check runs before IsAlternate; an alternate row only counts, and
                // only blocks caching, when an alternate override exists.
                bool isAlternate = band.HasBLOverrideAppearance(UltraGridOverride.OverrideAppearanceIndex.RowAlternate, rowRole, roleResolutionOrder, AlternateRoleState) && this.IsAlternate;
                if (isAlternate)
                    cacheAppData = false;

                // Read-only cell appearance applies to data rows whose cell this column cannot
                // modify, and is merged before the cache lookup because it differs per row.
                if (   band.HasBLOverrideAppearance( UltraGridOverride.OverrideAppearanceIndex.ReadOnlyCellAppearance, cellRole, roleResolutionOrder, ReadOnlyRoleState ) 
                    && ! column.CanBeModified( this ) && this.IsDataRow )
                {
                    cacheAppData = false;
                    band.MergeBLOverrideAppearances( ref appData, ref context, UltraGridOverride.OverrideAppearanceIndex.ReadOnlyCellAppearance, ReadOnlyRoleState );
                }

                // On a cache hit the method returns at once; the outer finally still writes back
                // the unresolved mask held by the context.
                if (cacheAppData && column.GetCachedCellAppearance(needCacheSelectedAppData, ref appData, ref context))
                    return;

                // The inner finally stores the result on every exit path, early returns included,
                // as long as caching is still enabled.
                try
                {
                    // Merge in merged cell appearance.
                    //
                    if (isMergedCell && roleResolutionOrder.UseControlInfo && column.HasMergedCellAppearance)
                        column.MergedCellAppearance.MergeData(ref appData, ref context.UnresolvedProps);

                    // Also take into account the filter cell appearance.
                    //
                    if (isFilterRow && column.HasFilterCellAppearance && roleResolutionOrder.UseControlInfo)
                        column.FilterCellAppearance.MergeData(ref appData, ref context.UnresolvedProps);

                    // From here the layers are column-wide: the column's own appearance, then band
                    // states for fixed columns and, in the OutlookGroupBy view, group-by columns.
                    column.ResolveAppearance(ref appData, ref context);

                    if (0 == context.UnresolvedProps)
                        return;

                    if (column.Header.FixedResolved)
                    {
                        context.IsFixedColumn = true;
                        band.ResolveAppearance(ref appData, ref context);
                        context.IsFixedColumn = false;
                    }

                    if (column.IsGroupByColumn && ViewStyleBand.OutlookGroupBy == layout.ViewStyleBand)
                    {
                        context.IsGroupByColumn = true;
                        band.ResolveAppearance(ref appData, ref context);
                        context.IsGroupByColumn = false;
                    }

                    // Cell-level filtered appearance for the row's current filtered state.
                    if (applyFilterRowActiveApp)
                    {
                        band.MergeBLOverrideAppearances(
                            ref appData, ref context, 
                            isFiltered
                            ? UltraGridOverride.OverrideAppearanceIndex.FilteredOutCellAppearance
                            : UltraGridOverride.OverrideAppearanceIndex.FilteredInCellAppearance, 
                            isFiltered ? FilteredOutRoleState : FilteredInRoleState);

                        if (0 == context.UnresolvedProps)
                            return;
                    }

                    // Shading state for add rows: -1 means no shading, 0 means an add-row layer
                    // applies and the decision is pending, 1 means shade. For example, if the
                    // add-row cell appearance already set the shade property, the check before the
                    // default cell merge moves it to -1 and the explicit color is left alone.
                    int isTemplateCachedProperty = -1;

                    // Template add-row cell appearance is used while the template or an untouched
                    // row made from it is shown; otherwise the plain add-row cell appearance is
                    // used.
                    if (shouldApplyTemplateAddRowAppearance || shouldApplyAddRowAppearance)
                    {
                        isTemplateCachedProperty = 0;

                        band.MergeBLOverrideAppearances(
                            ref appData, ref context, 
                            shouldApplyTemplateAddRowAppearance
                            ? UltraGridOverride.OverrideAppearanceIndex.TemplateAddRowCellAppearance
                            : UltraGridOverride.OverrideAppearanceIndex.AddRowCellAppearance, 
                            shouldApplyTemplateAddRowAppearance
                            ? TemplateAddRowRoleState
                            : AddRowRoleState);
                    }

                    // Fixed appearance.
                    //
                    if (shouldApplyFixedAppearance)
                    {
                        band.MergeBLOverrideAppearances(ref appData, ref context, UltraGridOverride.OverrideAppearanceIndex.FixedRowCellAppearance, FixedRoleState);
                    }

                    if (isFilterRow)
                    {
                        // Active filter cell appearance is merged only when this filter row has
                        // filters in this column, and before the general filter cell appearance so
                        // it takes precedence.
                        if (isCacheFilterRow && ((UltraGridFilterRow)this).HasActiveFilters(column))
                            band.MergeBLOverrideAppearances(ref appData, ref context, UltraGridOverride.OverrideAppearanceIndex.FilterCellAppearanceActive, FilterRowActiveRoleState);

                        band.MergeBLOverrideAppearances(ref appData, ref context, UltraGridOverride.OverrideAppearanceIndex.FilterCellAppearance, FilterRowRoleState);
                    }

                    if (isEmptyRow)
                        layout.EmptyRowSettings.ResolveCellAppearance( ref appData, ref context );

                    // Row-level objects are merged into the cell here with the RowRelatedProps
                    // bits taken out of the mask and restored afterwards, so the external row
                    // appearance and the row Appearance cannot supply those properties at this
                    // stage.
                    if (!cellAppearanceOnly && roleResolutionOrder.UseControlInfo)
                    {
                        // Since at the cell level the row appearances are not cached, we need to grab the
                        // row appearances at this time.
                        //
                        AppearancePropFlags rowRelatedFlagsFound = context.UnresolvedProps & RowRelatedProps;					
                        context.UnresolvedProps &= ~RowRelatedProps;

                        // Resolve for external properties.
                        // 
                        cellObjectLevelExternalAppearance = null;
                        if (null != layout)
                        {
                            UltraGridBase grid = layout.Grid;
                            if (null != grid && grid.GetExternalRowAppearance(this, out cellObjectLevelExternalAppearance))
                            {
                                cellObjectLevelExternalAppearance.MergeData(ref appData, ref context.UnresolvedProps);
                            }
                        }

                        if (this.HasAppearance)
                            this.Appearance.MergeData(ref appData, ref context.UnresolvedProps);

                        context.UnresolvedProps |= rowRelatedFlagsFound;
                            
                        if (0 == context.UnresolvedProps)
                            return;
                    }

                    // we want to merge in the merged state last so that unresolved props
                    // get resolved with it if possible
                    //
                    if (isMergedCell)
                        band.MergeBLOverrideAppearances(ref appData, ref context, UltraGridOverride.OverrideAppearanceIndex.MergedCellAppearance, MergedRoleState );

                    // If a more specific layer already set the shade property before the default
                    // cell override, shading is cancelled.
                    if (isTemplateCachedProperty == 0 && appData.HasPropertyBeenSet(AddRowShadeProp))
                        isTemplateCachedProperty = -1;

                    // Card-area role state is resolved only for cards.
                    if (context.IsCard)
                        StyleUtils.ResolveAppearance(CardAreaRoleState, ref appData, ref context);

                    // The band's default Cell override fills whatever remains from all specific
                    // layers.
                    band.MergeBLOverrideAppearances(ref appData, ref context, UltraGridOverride.OverrideAppearanceIndex.Cell, DefaultRoleState );

                    // If the default cell override is what set the shade property, shading is
                    // confirmed.
                    if (isTemplateCachedProperty == 0 && appData.HasPropertyBeenSet(AddRowShadeProp))
                        isTemplateCachedProperty = 1;

                    // The row-level tail runs only for full cell requests; it repeats each state
                    // at row level so a row setting fills properties no cell-level layer set.
                    if (!cellAppearanceOnly)
                    {
                        if (hotTrackingRow)
                        {
                            band.MergeBLOverrideAppearances(ref appData, ref context, UltraGridOverride.OverrideAppearanceIndex.HotTrackRowAppearance, rowRole, HotTrackRoleState);
                        }

                        // Same XOR masking as for the cell data error: the row data error
                        // appearance cannot supply the DataErrorImageProps bits.
                        if (hasDataError)
                        {
                            AppearancePropFlags dataErrorFlag = DataErrorImageProps & context.UnresolvedProps;
                            context.UnresolvedProps = context.UnresolvedProps ^ dataErrorFlag;

                            band.MergeBLOverrideAppearances(ref appData, ref context, UltraGridOverride.OverrideAppearanceIndex.DataErrorRowAppearance, rowRole, DataErrorRoleState);

                            context.UnresolvedProps = context.UnresolvedProps ^ dataErrorFlag;
                        }

                        if (applyFilterRowActiveApp)
                        {
                            band.MergeBLOverrideAppearances(
                                ref appData, ref context, 
                                isFiltered
                                ? UltraGridOverride.OverrideAppearanceIndex.FilteredOutRowAppearance
                                : UltraGridOverride.OverrideAppearanceIndex.FilteredInRowAppearance, 
                                rowRole, 
                                isFiltered ? FilteredOutRoleState : FilteredInRoleState);

                            if (0 == context.UnresolvedProps)
                                return;
                        }

                        if (shouldApplyTemplateAddRowAppearance || shouldApplyAddRowAppearance)
                        {
                            band.MergeBLOverrideAppearances(
                                ref appData, ref context, 
                                shouldApplyTemplateAddRowAppearance
                                ? UltraGridOverride.OverrideAppearanceIndex.TemplateAddRowAppearance
                                : UltraGridOverride.OverrideAppearanceIndex.AddRowAppearance, 
                                rowRole, 
                                shouldApplyTemplateAddRowAppearance
                                ? TemplateAddRowRoleState
                                : AddRowRoleState);

                            // If the add-row row appearance still left the shade property unset,
                            // shading is also confirmed, so the final check relies on a later step
                            // setting it.
                            if (isTemplateCachedProperty == 0 && false == appData.HasPropertyBeenSet(AddRowShadeProp))
                                isTemplateCachedProperty = 1;
                        }
                        
                        if (shouldApplyFixedAppearance)
                        {
                            band.MergeBLOverrideAppearances(ref appData, ref context, UltraGridOverride.OverrideAppearanceIndex.FixedRowAppearance, rowRole, FixedRoleState);
                        }

                        if (isFilterRow)
                        {
                            if (isCacheFilterRow)
                                band.MergeBLOverrideAppearances(ref appData, ref context, UltraGridOverride.OverrideAppearanceIndex.FilterRowAppearanceActive, rowRole, FilterRowActiveRoleState);

                            band.MergeBLOverrideAppearances(ref appData, ref context, UltraGridOverride.OverrideAppearanceIndex.FilterRowAppearance, rowRole, FilterRowRoleState);
                        }

                        if (isEmptyRow)
                            layout.EmptyRowSettings.ResolveRowAppearance( ref appData, ref context );

                        if (isAlternate)
                        {
                            context.IsAlternate = true;
                            band.ResolveAppearance(ref appData, ref context);

                            if (0 == context.UnresolvedProps)
                                return;

                            context.IsAlternate = false;
                        }

                        if (context.IsCard)
                            StyleUtils.ResolveAppearance(rowRole, CardAreaRoleState, ref appData, ref context);

                        // The band's base resolution, then grid-supplied defaults, then color
                        // fallbacks based on the system window colors.
                        band.ResolveAppearance(ref appData, ref context);

                        // We need to call ResolveExternalCellAppearanceDefaults().
                        //
                        layout.Grid.ResolveExternalCellAppearanceDefaults(
                            this, column, 
                            ref appData, ref requestedProps, 
                            cellAppearanceOnly, forceSelected, forceActive, 
                            isMergedCell, hotTrackingCell, hotTrackingRow, isProxyResolution );

                        layout.ResolveColors(
                            ref appData, ref context,
                            SystemColors.Window,
                            SystemColors.WindowFrame,
                            SystemColors.WindowText,
                            false);

                        // Shift the back color like we do for fixed rows and filter rows.
                        // 
                        if (1 == isTemplateCachedProperty
                            && 0 != ParentCollection.TemplateRowLocationDefault 
                            && appData.HasPropertyBeenSet(AddRowShadeProp))
                        {
                            // Shading applies only when the shade state is 1, the collection's
                            // TemplateRowLocationDefault is non-zero and the shade property is now
                            // set; add rows shift the back color by 25 and template add rows by
                            // 50.
                            appData.BackColor = UltraGridLayout.GetColorShade(appData.BackColor, 
                                shouldApplyAddRowAppearance ? 25 : 50);
                        }
                    }

                    return;
                }
                finally
                {
                    // If the cacheAppData flag is true then cache the resolved appearance data.
                    //
                    if ( cacheAppData )
                    {
                        // A copy of requestedProps is passed; this finally runs before the outer
                        // one, so it still holds the caller's original request, not the unresolved
                        // remainder.
                        AppearancePropFlags savedRequestedFlags = requestedProps;
                        column.SetCachedCellAppearance( needCacheSelectedAppData, ref appData, ref savedRequestedFlags );
                    }
                }
            }
            finally
            {
                // Reports the still-unresolved flags back to the caller on every exit path.
                requestedProps = context.UnresolvedProps;
            }
	    }
		
		/// <summary>
		/// Button appearance precedence is the cell's button appearance, then the column's cell
		/// button appearance, then the band override CellButton, each filling only flags still set.
		/// </summary>
		internal void ResolveCellButtonAppearance( UltraGridColumn column, ref AppearanceData appData, ref AppearancePropFlags flags )
		{
            UltraGridBand band = this.band;
			UltraGridCell cell = this.GetCellIfAllocated( column );


				// This changes the cell image and button image for the active cell.
				//
				if ( null != cell && cell.HasButtonAppearance )
                    cell.ButtonAppearance.MergeData( ref appData, ref flags );

				// These appearances are for an inactive cell.
				//
				if ( column.HasCellButtonAppearance )
                    column.CellButtonAppearance.MergeData( ref appData, ref flags );

				band.MergeBLOverrideAppearances( ref appData, ref flags, UltraGridOverride.OverrideAppearanceIndex.CellButton );

		}
        
        #region ChangedToIsAddRow(Replaced InternalSetIsAddRow and isAddRow)
        /// <summary>
		/// Gets a value that determines whether the row is an add-row. 
		/// </summary>
		/// <value>
		/// Read only boolean returning true if the row is an add-row.
		/// </value>
		public bool IsAddRow { get { if ( ! isAddRow ) return false; if ( endEditCalled ) return false; if ( this.Band != null && ( ! this.Band.inAddNew && ! this.AreAllAncestorsCurrentRows ) ) { this.InternalSetIsAddRow( false ); return false; } return true; } }
        /// <summary>
        /// Raw add-row flag, without the checks in IsAddRow, which can also clear the flag as a
        /// side effect.
        /// </summary>
        internal bool InternalIsAddRow { get { return this.isAddRow; } }
        /// <summary>
        /// Setting true also records this row as the band's last added row; setting false leaves
        /// that record unchanged.
        /// </summary>
        internal void InternalSetIsAddRow(bool val)
        {
            this.isAddRow = val;

            if (this.isAddRow)
                // Set the lastAddedRow to this add-row.
                //
                this.Band.InternalSetLastAddedRow(this);
        }
        #endregion //ChangedToIsAddRow(Replaced InternalSetIsAddRow and isAddRow)

		/// <summary>
		/// Indicates whether the row is the template add-row.
		/// </summary>
		public bool IsTemplateAddRow{ get { return null != this.parentCollection ? this == this.parentCollection.TemplateAddRowInternal : false; } }

        /// <summary>
        /// True when this row is the collection's current add row, that is, the row created from
        /// the template add-row.
        /// </summary>
        internal bool IsAddRowFromTemplate { get { return null != this.parentCollection ? this == this.parentCollection.CurrentAddRow : false; } }
        /// <summary>
        /// These two split the template-created add row by whether the collection reports user
        /// edits to it since it was added.
        /// </summary>
        internal bool IsModifiedAddRowFromTemplate { get { return this.IsAddRowFromTemplate && this.parentCollection.CurrentAddRowModifiedByUser; } }
        internal bool IsUnModifiedAddRowFromTemplate { get { return this.IsAddRowFromTemplate && ! this.parentCollection.CurrentAddRowModifiedByUser; } }

        /// <summary>
        /// Indicates whether whether the add-row is unmodified since the add-row was last added.
        /// For the template add-row, this returns true if the template add-row user has not
        /// typed in anything in the template add-row since the last row was added from the 
        /// template add-row.
        /// </summary>
		public bool IsUnmodifiedTemplateAddRow { get { return this.IsUnModifiedAddRowFromTemplate; } }

        /// <summary>
        /// Regular add-row appearance needs an add row outside template-appearance state whose band
        /// records its last added row as added through the grid; by construction it never overlaps
        /// the template case.
        /// </summary>
        internal bool ShouldApplyAddRowAppearance( ) 
		{ 
			return this.IsAddRow && ! this.ShouldApplyTemplateAddRowAppearance( ) 
				&& null != this.BandInternal && this.BandInternal.lastAddedRowAddedThroughGrid;
		}

        /// <summary>
        /// Template styling stays on the template row and on a row made from it until the user
        /// edits it, after which the regular add-row check takes over.
        /// </summary>
        internal bool ShouldApplyTemplateAddRowAppearance( ) { return this.IsTemplateAddRow || this.IsUnModifiedAddRowFromTemplate; }

		/// <summary>
		/// Activates the first visible cell of this row in the active column scroll region and puts
		/// it in edit mode; only works when the layout's grid is an UltraGrid.
		/// </summary>
		internal void EnterFirstCellInEditMode( ) 
		{
            UltraGrid grid = null;grid= null != this.Layout ? this.Layout.Grid as UltraGrid : null;
			if ( null == grid )
				return;

            UltraGridColumn firstVisibleCol = this.Band.GetFirstVisibleCol(this.Layout.ActiveColScrollRegion, false);
			if ( null != firstVisibleCol && null != this.Cells ) 
			{
				UltraGridCell cell = this.Cells[firstVisibleCol];

				// If the activation of the cell was cancelled, then we don't want to enter
				// the edit mode. Enter in edit mode only if the cell was activated.
				//
				grid.ActiveCell = cell;
				// Setting ActiveCell can be cancelled, so edit mode is entered only if the layout
				// really made this cell active.
				if ( cell == this.Layout.ActiveCell )
					cell.EnterEditMode( );
			}
		}

		/// <summary>
		/// Indicates whether the row is for group-by data.
		/// </summary>
		public virtual bool IsGroupByRow{ get { return false; } }
		
		// When the columns change on the layout, the grid re-fires the initialize row
		// so the new columns are populated in the rows.
		// 
		internal void OnColumnsChanged( )
		{
			// If the grid is InitializeLayout'ing then we shouldn't re-fire the initialize
			// row, because it will get fired later on.
			// 
			if ( this.Layout.Grid.InInitializeLayout )
				return;


			// Re-fires InitializeRow unless the layout is initializing all its sub-items.
			if ( ! this.Layout.InitializingAllSubItems )
				this.FireInitializeRow( true );
		}

		/// <summary>
		/// Lets other grid classes route a change through the protected override.
		/// </summary>
		internal void InternalOnSubObjectPropChanged( PropChangeInfo propChange )
		{
			this.OnSubObjectPropChanged( propChange );
		}
 
		/// <summary>
		/// Raises OnSubObjectPropChanged event for appearance.
		/// </summary>
		/// <param name="propChange"></param>
		protected override void OnSubObjectPropChanged( PropChangeInfo propChange )
		{
			// Each sub-object change is forwarded under its own property id and handled by exactly
			// one branch.
			if ( propChange.Source == this.cells )
			{
				base.NotifyPropChange( PropertyIds.Cells, propChange );
				return;
			}

			// Any change to the row or row cell appearance bumps the cell child element cache
			// version before deciding how much to repaint.
			if ( propChange.Source == this.appearance || propChange.Source == this.cellAppearance )
			{
				this.Band.Layout.BumpCellChildElementsCacheVersion( );

                // Image changes can alter element sizes, so the grid element is dirtied; font and
                // text alignment or trimming changes only invalidate this row in all regions.
                if (null != propChange.FindPropId(ImagePropId) || null != propChange.FindPropId(ImageHAlignPropId))
				{
                    // Only the rows need to be dirtied here, not the whole display layout.
                    //
                    band.Layout.DirtyGridElement( true ); 
				}
                else if (null != propChange.FindPropId(FontDataPropId)
                    || null != propChange.FindPropId(TextTrimmingPropId)
                    || null != propChange.FindPropId(TextHAlignPropId)
                    || null != propChange.FindPropId(TextVAlignPropId))
                {
                    this.InvalidateItemAllRegions(true, true);
                }

				// Drop-downs also bump their item image size version, since image size may depend
				// on these appearances.
				UltraDropDownBase dropDown = this.GetGrid( ) as UltraDropDownBase;
				if ( null != dropDown )
					dropDown.BumpItemImageSizeVersion( );

				if ( this.cellAppearance == propChange.Source )
					base.NotifyPropChange( PropertyIds.CellAppearance, propChange );
				else
					base.NotifyPropChange( PropertyIds.Appearance, propChange );

				return;
			}

			if ( this.rowSelectorAppearance == propChange.Source )
			{
				base.NotifyPropChange( PropertyIds.RowSelectorAppearance, propChange );
				return;
			}

			if ( this.previewAppearance == propChange.Source )
			{
				base.NotifyPropChange( PropertyIds.RowPreviewAppearance, propChange );
				return;
			}
		}

		/// <summary>
		/// Pixel offset from the row's top to the given column level: the row border thickness
		/// unless measuring from inside it, plus the per-level offset when the layout has more than
		/// one level and the level is above the last one.
		/// </summary>
		internal int GetLevelOffset( int nLevel, bool fromInsideTopBorder )
		{
			int returnVal = 0;

			int nColLevel = band.ActualColDisplayLevels;

			UIElementBorderStyle borderStyle = band.BorderStyleRowResolved;

			if ( !fromInsideTopBorder )
				returnVal += band.Layout.GetBorderThickness( borderStyle );

			if ( nLevel < nColLevel ) // we're not inside the cell border
			{
				if ( nColLevel > 1 )
					returnVal += GetOffsetPerLevelHelper( nLevel );
				else
					return returnVal;
			}
			else // we are inside the border of the last cell so no offset needed
			{
				return returnVal;
			}
			return returnVal;
		}
	
		/// <summary>
		/// Example: BaseHeight 20 with a row border thickness of 1 gives 18.
		/// </summary>
		internal int HeightInsideRowBorders
		{
			get 
			{
				int nHeight = this.BaseHeight;

				UIElementBorderStyle borderStyle = band.BorderStyleRowResolved;

				int borderThickness = band.Layout.GetBorderThickness( borderStyle );

				nHeight -= borderThickness * 2;

				return nHeight;
			}
		}

		/// <summary>
		/// Height of one column level inside the row borders, excluding any auto-preview area.
		/// Example with 60 pixels, three levels, zero cell spacing and mergeable borders: offsets
		/// are 19 and 39, so level 0 is 19+1=20, level 1 is 39-19+1=21 and the last level is
		/// 60-39=21, adjacent levels sharing one pixel.
		/// </summary>
		internal int GetLevelHeight( int level )
		{
			int levelHeight = this.HeightInsideRowBorders;

            if (this.AutoPreviewEnabled)
				levelHeight -= AutoPreviewHeight;

			int colLevels = this.Band.ActualColDisplayLevels;

			// Levels at or beyond the display level count get the full inner height.
			if ( level >= colLevels ) // Last level ( inside cell ). This should be default.
				return levelHeight;
			
			if ( colLevels > 1 )
			{
				int offset = GetOffsetPerLevelHelper( level );
				if ( level == colLevels-1 )
					levelHeight -= offset;
				else
				{
					// Middle levels span to the next level's offset; the extra pixel lets the
					// level overlap the shared border of the next one.
					levelHeight = GetOffsetPerLevelHelper( level + 1 ) - offset;
					if ( band.CellSpacingResolved == 0 &&
						this.Layout.CanMergeAdjacentBorders( band.BorderStyleCellResolved ) )
						levelHeight += 1;
				}
			}
			return levelHeight;
		}

		/// <summary>
		/// Splits the usable height by LevelCountResolved with integer division, so offsets round
		/// down; with merged borders and zero cell spacing each offset above 1 pulls back by one
		/// pixel.
		/// </summary>
		private int GetOffsetPerLevelHelper( int nLevel )
		{
			// Divide the total height of the row into equal offsets
			if ( nLevel < 1 )
				return 0;

			int levels = this.Band.LevelCountResolved;
			int totalHeight = this.HeightInsideRowBorders;

            if (this.AutoPreviewEnabled)
				totalHeight -= AutoPreviewHeight;

			// Example: 60 pixels, 3 levels, level 1 gives 60*1/3=20, then 19 after the border
			// adjustment.
			int offset = totalHeight * nLevel / levels;

			// This is a hack to deal with the cell border display with non-merging borders
			// There are different borders verses those on the bottom of the row
			if ( nLevel > 0 &&
				offset > 1 &&
				band.CellSpacingResolved == 0 &&
				this.Layout.CanMergeAdjacentBorders( band.BorderStyleCellResolved ) )
				offset -= 1;

			return offset;
		}

		#region Infragistics Internal
		// Layout property that returns the band's layout. This is for easy access
		//
		internal UltraGridLayout Layout
		{
			get { return this.band.Layout; }
		}

		/// <summary>
		/// The overall height including before and after spacing.
		/// </summary>
		internal virtual int TotalHeight
		{
			get
			{
				// Example: 2 before, base height 20 and 3 after give 25.
				return this.RowSpacingBeforeResolved + this.BaseHeight + this.RowSpacingAfterResolved;
			}
		}
		
		/// <summary>
		/// Position of this row in the flattened scroll order, or -1 when this row or any ancestor
		/// has no scroll index. For a child row it adds the scroll counts of visible sibling child
		/// bands listed before its own band, one for the parent row itself and the parent's
		/// position, recursively up the tree.
		/// </summary>
		internal int ScrollPosition
		{
            get
            {
                // Index within the parent collection's own scroll order; negative means the row is
                // not scrollable there.
                int i = this.ParentCollection.GetScrollIndex( this );
                if ( i < 0 )
                    return -1;

                UltraGridRow parentRow = this.ParentRow;
                if ( null != parentRow )
                {
                    ChildBandsCollection childCollection = parentRow.ChildBands;
                    if ( null != childCollection )
                    {
                        UltraGridChildBand childBand = this.ParentChildBand;
                        // Hidden child bands contribute nothing, and the loop stops at this row's
                        // own child band.
                        for ( int j = 0; j < childCollection.Count; j++ )
                        {
                            UltraGridChildBand temp = childCollection[j];
                            if ( temp == childBand )
                                break;

                            if ( null != temp && !temp.Band.HiddenResolved )
                                i = i + temp.Rows.ScrollCount;
                        }
                    }

                    // Example: index 2 in its band, a preceding visible band with 5 scroll rows
                    // and a parent at position 4 give 2+5+1+4=12.
                    i++;

                    int p_row_sp = parentRow.ScrollPosition;

                    if ( p_row_sp >= 0 )
                        i = i + p_row_sp;
                    else
                        i = -1;
                }

                return i; 
            } // get
        }

		#endregion // Infragistics Internal
	}

	#endregion UltraGridRow
}
