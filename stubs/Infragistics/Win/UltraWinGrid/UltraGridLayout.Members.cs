// Stand-in for the missing rest of the control library: members of UltraGridLayout that its callers use (generated scaffold, defaults only).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>
	/// Members of UltraGridLayout that its callers use; generated scaffold with defaults, to be given real behaviour.
	/// </summary>
	partial class UltraGridLayout
	{
		/// <summary>The row a page up or page down from the row lands on: a page is the rows shown in the active row scroll region.</summary>
		internal UltraGridRow PerformPageUpDownHelper( UltraGridAction actionCode, UltraGridRow row )
		{
			if ( row == null || row.ParentCollection == null )
				return row;
			RowsCollection rows = row.ParentCollection;
			int page = 10;
			if ( this.Grid != null && this.Grid.ActiveRowScrollRegion != null && this.Grid.ActiveRowScrollRegion.VisibleRows != null )
				page = Math.Max( 1, this.Grid.ActiveRowScrollRegion.VisibleRows.Count - 1 );
			string name = actionCode.ToString();
			bool up = name.IndexOf( "PageUp", StringComparison.Ordinal ) >= 0;
			int index = rows.IndexOf( row ) + ( up ? -page : page );
			index = Math.Max( 0, Math.Min( rows.Count - 1, index ) );
			return rows.Count > 0 ? rows[index] : row;
		}

		/// <summary>AddNewBox (kept as set).</summary>
		internal AddNewBox AddNewBox { get { if ( this.addNewBoxLazy == null ) this.addNewBoxLazy = new AddNewBox( ); return this.addNewBoxLazy; } set { this.addNewBoxLazy = value; } }
		private AddNewBox addNewBoxLazy;

		/// <summary>AllowCardPrinting (kept as set).</summary>
		internal AllowCardPrinting AllowCardPrinting { get; set; }

		/// <summary>Appearance (kept as set).</summary>
		internal Infragistics.Win.AppearanceBase Appearance { get; set; }

		/// <summary>AppearanceHolders (kept as set).</summary>
		internal Infragistics.Win.AppearanceHolder[] AppearanceHolders
		{
			get
			{
				if ( this.appearanceHolders == null )
					this.appearanceHolders = new Infragistics.Win.AppearanceHolder[ System.Enum.GetValues( typeof( LayoutAppearanceIndex ) ).Length ];
				return this.appearanceHolders;
			}
		}

		/// <summary>Appearances (kept as set).</summary>
		internal Infragistics.Win.AppearancesCollection Appearances { get; set; }

		/// <summary>ApplyLoadedBands.</summary>
		internal void ApplyLoadedBands(  )
		{
			
		}

		/// <summary>AutoFitAllColumns (kept as set).</summary>
		internal bool AutoFitAllColumns { get; set; }

		/// <summary>AutoFitExtendLastColumn (kept as set).</summary>
		internal bool AutoFitExtendLastColumn { get; set; }

		/// <summary>Bands (kept as set).</summary>
		internal BandsCollection Bands { get { return this.MadeBands; } }

		/// <summary>BorderStyle (kept as set).</summary>
		internal Infragistics.Win.UIElementBorderStyle BorderStyle { get; set; }

		/// <summary>BorderStyleCaption (kept as set).</summary>
		internal Infragistics.Win.UIElementBorderStyle BorderStyleCaption { get; set; }

		/// <summary>BorderStyleResolved (kept as set).</summary>
		internal Infragistics.Win.UIElementBorderStyle BorderStyleResolved { get; set; }

		/// <summary>BumpFixedHeadersVerifyVersion.</summary>
		internal void BumpFixedHeadersVerifyVersion(  )
		{
			
		}

		/// <summary>BumpGrandVerifyVersion.</summary>
		internal void BumpGrandVerifyVersion(  )
		{
			
		}

		/// <summary>BumpRowChildElementsCacheVersion.</summary>
		internal void BumpRowChildElementsCacheVersion(  )
		{
			
		}

		/// <summary>BumpRowLayoutVersion.</summary>
		internal void BumpRowLayoutVersion(  )
		{
			
		}

		private ColScrollRegionsCollection colScrollRegionsKept;

		/// <summary>ColScrollRegions (kept as set; an empty collection until one is set, so a designer can add regions).</summary>
		internal ColScrollRegionsCollection ColScrollRegions
		{
			get { return this.colScrollRegionsKept ?? (this.colScrollRegionsKept = new ColScrollRegionsCollection()); }
			set { this.colScrollRegionsKept = value; }
		}

		/// <summary>ColumnChooserEnabled (kept as set).</summary>
		internal object ColumnChooserEnabled { get; set; }

		/// <summary>DataAreaElement (kept as set).</summary>
		internal DataAreaUIElement DataAreaElement { get; set; }

		/// <summary>DirtyCachedCellAppearanceData.</summary>
		internal void DirtyCachedCellAppearanceData(  )
		{
			
		}

		/// <summary>DirtyDataAreaElement.</summary>
		internal void DirtyDataAreaElement( object a0 = null, object a1 = null )
		{
			
		}

		/// <summary>DirtyGridElement.</summary>
		/// <remarks>Lays the grid's element out again and redraws it.</remarks>
		internal void DirtyGridElement( object a0 = null )
		{
			if ( this.HasUIElement )
				this.UIElement.DirtyChildElements( true );
		}

		/// <summary>EmptyRowSettings (kept as set).</summary>
		internal EmptyRowSettings EmptyRowSettings { get { return this.MadeEmptyRowSettings; } set { this.emptyRowSettingsMade = value; } }

		/// <summary>FilterDropDownButtonImage (kept as set).</summary>
		internal Image FilterDropDownButtonImage { get; set; }

		/// <summary>FilterDropDownButtonImageActive (kept as set).</summary>
		internal object FilterDropDownButtonImageActive { get; set; }

		/// <summary>FixedHeaderOffImage (kept as set).</summary>
		internal Image FixedHeaderOffImage { get; set; }

		/// <summary>FixedHeaderOnImage (kept as set).</summary>
		internal Image FixedHeaderOnImage { get; set; }

		/// <summary>FixedRowOffImage (kept as set).</summary>
		internal Image FixedRowOffImage { get; set; }

		/// <summary>FixedRowOnImage (kept as set).</summary>
		internal Image FixedRowOnImage { get; set; }

		/// <summary>GetAppearanceIfAllocated.</summary>
		internal Infragistics.Win.AppearanceBase GetAppearanceIfAllocated( object a0 = null )
		{
			return default( Infragistics.Win.AppearanceBase );
		}

		/// <summary>GetCachedGraphics.</summary>
		internal System.Drawing.Graphics GetCachedGraphics(  )
		{
			return default( System.Drawing.Graphics );
		}

		/// <summary>Grid (kept as set).</summary>
		internal UltraGridBase Grid { get { return this.grid; } set { this.grid = value; } }

		/// <summary>GroupByBox (kept as set).</summary>
		internal GroupByBox GroupByBox { get { return this.MadeGroupByBox; } set { this.groupByBox = value; } }

		/// <summary>HasAppearance (kept as set).</summary>
		internal bool HasAppearance { get; set; }

		/// <summary>HasEmptyRowSettings (kept as set).</summary>
		internal bool HasEmptyRowSettings { get; set; }

		/// <summary>HasOverride (kept as set).</summary>
		internal bool HasOverride { get; set; }

		/// <summary>ImageRenderer (kept as set).</summary>
		internal Infragistics.Win.EmbeddableEditorBase ImageRenderer { get; set; }

		/// <summary>InitGrid.</summary>
		internal void InitGrid( object a0 = null )
		{
			
		}

		/// <summary>InterBandSpacing (kept as set).</summary>
		internal int InterBandSpacing { get; set; }

		/// <summary>InternalSetIsExportLayout.</summary>
		internal void InternalSetIsExportLayout( object a0 = null )
		{
			
		}

		/// <summary>IsDisplayLayout (kept as set).</summary>
		internal bool IsDisplayLayout { get; set; }

		/// <summary>IsExportLayout (kept as set).</summary>
		internal bool IsExportLayout { get; set; }

		/// <summary>IsPrintLayout (kept as set).</summary>
		internal bool IsPrintLayout { get; set; }

		/// <summary>ListManagerUpdated.</summary>
		internal void ListManagerUpdated(  )
		{
			
		}

		/// <summary>MaxBandDepth (kept as set).</summary>
		internal int MaxBandDepth { get; set; }

		/// <summary>MaxBandDepthEnforced (kept as set).</summary>
		internal int MaxBandDepthEnforced { get; set; }

		/// <summary>MaxColScrollRegions (kept as set).</summary>
		internal object MaxColScrollRegions { get; set; }

		/// <summary>MaxRowScrollRegions (kept as set).</summary>
		internal object MaxRowScrollRegions { get; set; }

		/// <summary>OnEditorAfterExitEditMode (kept as set).</summary>
		internal void OnEditorAfterExitEditMode( object sender, EventArgs e )
		{
		}

		/// <summary>OnEditorBeforeExitEditMode (kept as set).</summary>
		internal void OnEditorBeforeExitEditMode( object sender, Infragistics.Win.BeforeExitEditModeEventArgs e )
		{
		}

		/// <summary>OnMaskEditControlInvalidChar (kept as set).</summary>
		internal void OnMaskEditControlInvalidChar( object sender, EventArgs e )
		{
			// The grid shows nothing more for a refused character or operation.
		}

		/// <summary>OnMaskEditControlInvalidOperation (kept as set).</summary>
		internal void OnMaskEditControlInvalidOperation( object sender, EventArgs e )
		{
			// The grid shows nothing more for a refused character or operation.
		}

		/// <summary>OnOverrideChanged.</summary>
		internal void OnOverrideChanged( object a0 = null, object a1 = null )
		{
			
		}

		/// <summary>Override (kept as set).</summary>
		public UltraGridOverride Override { get { return this.MadeOverride; } set { this.overrideMade = value; } }

		/// <summary>OverrideOwner (kept as set).</summary>
		internal bool OverrideOwner { get; set; }

		/// <summary>PerformMultiCellOperation.</summary>
		internal bool PerformMultiCellOperation( object a0 = null )
		{
			return default( bool );
		}

		/// <summary>PriorityScrolling (kept as set).</summary>
		internal object PriorityScrolling { get; set; }

		/// <summary>ReInitializeSummarySettingsHolders.</summary>
		internal void ReInitializeSummarySettingsHolders(  )
		{
			
		}

		/// <summary>ReleaseCachedGraphics.</summary>
		internal void ReleaseCachedGraphics( object a0 = null )
		{
			
		}

		/// <summary>ResetEmptyRowSettings.</summary>
		internal void ResetEmptyRowSettings(  )
		{
			
		}

		/// <summary>ResumeCalcManagerNotifications.</summary>
		internal void ResumeCalcManagerNotifications(  )
		{
			
		}

		/// <summary>RetainRowPropertyCategories (kept as set).</summary>
		internal RowPropertyCategories RetainRowPropertyCategories { get; set; }

		/// <summary>RowChildElementsCacheVersion (kept as set).</summary>
		internal int RowChildElementsCacheVersion { get; set; }

		/// <summary>RowConnectorColor (kept as set).</summary>
		internal Color RowConnectorColor { get; set; }

		/// <summary>RowConnectorStyle (kept as set).</summary>
		internal object RowConnectorStyle { get; set; }

		/// <summary>RowConnectorStyleResolved (kept as set).</summary>
		internal RowConnectorStyle RowConnectorStyleResolved { get; set; }

		/// <summary>RowScrollRegions (kept as set).</summary>
		internal RowScrollRegionsCollection RowScrollRegions { get; set; }

		/// <summary>Rows (kept as set).</summary>
		internal RowsCollection Rows { get; set; }

		/// <summary>ScrollStyle (kept as set).</summary>
		internal object ScrollStyle { get; set; }

		/// <summary>Scrollbars (kept as set).</summary>
		internal object Scrollbars { get; set; }

		/// <summary>ShouldSerializeAddNewBox.</summary>
		internal bool ShouldSerializeAddNewBox(  )
		{
			return default( bool );
		}

		/// <summary>ShouldSerializeAppearances.</summary>
		internal bool ShouldSerializeAppearances(  )
		{
			return default( bool );
		}

		/// <summary>Whether the layout fits its columns to the grid's width (AutoFitStyle other than None), to save.</summary>
		internal bool ShouldSerializeAutoFitStyle(  )
		{
			return this.AutoFitStyle != AutoFitStyle.None;
		}

		/// <summary>Whether the layout has bands to save.</summary>
		internal bool ShouldSerializeBands(  )
		{
			return this.Bands.Count > 0;
		}

		/// <summary>ShouldSerializeBorderStyle.</summary>
		internal bool ShouldSerializeBorderStyle(  )
		{
			return default( bool );
		}

		/// <summary>ShouldSerializeBorderStyleCaption.</summary>
		internal bool ShouldSerializeBorderStyleCaption(  )
		{
			return default( bool );
		}

		/// <summary>ShouldSerializeCaptionVisible.</summary>
		internal bool ShouldSerializeCaptionVisible(  )
		{
			return default( bool );
		}

		/// <summary>ShouldSerializeCellHottrackInvalidationStyle.</summary>
		internal bool ShouldSerializeCellHottrackInvalidationStyle(  )
		{
			return default( bool );
		}

		/// <summary>ShouldSerializeClipboardCellDelimiter.</summary>
		internal bool ShouldSerializeClipboardCellDelimiter(  )
		{
			return default( bool );
		}

		/// <summary>ShouldSerializeClipboardCellSeparator.</summary>
		internal bool ShouldSerializeClipboardCellSeparator(  )
		{
			return default( bool );
		}

		/// <summary>ShouldSerializeClipboardRowSeparator.</summary>
		internal bool ShouldSerializeClipboardRowSeparator(  )
		{
			return default( bool );
		}

		/// <summary>ShouldSerializeColScrollRegions.</summary>
		internal bool ShouldSerializeColScrollRegions(  )
		{
			return default( bool );
		}

		/// <summary>ShouldSerializeColumnChooserEnabled.</summary>
		internal bool ShouldSerializeColumnChooserEnabled(  )
		{
			return default( bool );
		}

		/// <summary>ShouldSerializeColumnScrollbarSmallChange.</summary>
		internal bool ShouldSerializeColumnScrollbarSmallChange(  )
		{
			return default( bool );
		}

		/// <summary>ShouldSerializeEmptyRowSettings.</summary>
		internal bool ShouldSerializeEmptyRowSettings(  )
		{
			return default( bool );
		}

		/// <summary>ShouldSerializeFilterDropDownButtonImage.</summary>
		internal bool ShouldSerializeFilterDropDownButtonImage(  )
		{
			return default( bool );
		}

		/// <summary>ShouldSerializeFilterDropDownButtonImageActive.</summary>
		internal bool ShouldSerializeFilterDropDownButtonImageActive(  )
		{
			return default( bool );
		}

		/// <summary>ShouldSerializeFixedHeaderOffImage.</summary>
		internal bool ShouldSerializeFixedHeaderOffImage(  )
		{
			return default( bool );
		}

		/// <summary>ShouldSerializeFixedHeaderOnImage.</summary>
		internal bool ShouldSerializeFixedHeaderOnImage(  )
		{
			return default( bool );
		}

		/// <summary>ShouldSerializeFixedRowOffImage.</summary>
		internal bool ShouldSerializeFixedRowOffImage(  )
		{
			return default( bool );
		}

		/// <summary>ShouldSerializeFixedRowOnImage.</summary>
		internal bool ShouldSerializeFixedRowOnImage(  )
		{
			return default( bool );
		}

		/// <summary>Whether the layout has a group-by box to save (whether it is shown).</summary>
		internal bool ShouldSerializeGroupByBox(  )
		{
			return this.groupByBox != null;
		}

		/// <summary>ShouldSerializeInterBandSpacing.</summary>
		internal bool ShouldSerializeInterBandSpacing(  )
		{
			return default( bool );
		}

		/// <summary>ShouldSerializeLoadStyle.</summary>
		internal bool ShouldSerializeLoadStyle(  )
		{
			return default( bool );
		}

		/// <summary>ShouldSerializeMaxBandDepth.</summary>
		internal bool ShouldSerializeMaxBandDepth(  )
		{
			return default( bool );
		}

		/// <summary>ShouldSerializeMaxColScrollRegions.</summary>
		internal bool ShouldSerializeMaxColScrollRegions(  )
		{
			return default( bool );
		}

		/// <summary>ShouldSerializeMaxRowScrollRegions.</summary>
		internal bool ShouldSerializeMaxRowScrollRegions(  )
		{
			return default( bool );
		}

		/// <summary>ShouldSerializeNewBandLoadStyle.</summary>
		internal bool ShouldSerializeNewBandLoadStyle(  )
		{
			return default( bool );
		}

		/// <summary>ShouldSerializeNewColumnLoadStyle.</summary>
		internal bool ShouldSerializeNewColumnLoadStyle(  )
		{
			return default( bool );
		}

		/// <summary>ShouldSerializeOverride.</summary>
		internal bool ShouldSerializeOverride(  )
		{
			return default( bool );
		}

		/// <summary>ShouldSerializePriorityScrolling.</summary>
		internal bool ShouldSerializePriorityScrolling(  )
		{
			return default( bool );
		}

		/// <summary>ShouldSerializeRowConnectorColor.</summary>
		internal bool ShouldSerializeRowConnectorColor(  )
		{
			return default( bool );
		}

		/// <summary>ShouldSerializeRowConnectorStyle.</summary>
		internal bool ShouldSerializeRowConnectorStyle(  )
		{
			return default( bool );
		}

		/// <summary>ShouldSerializeRowScrollRegions.</summary>
		internal bool ShouldSerializeRowScrollRegions(  )
		{
			return default( bool );
		}

		/// <summary>ShouldSerializeScrollBounds.</summary>
		internal bool ShouldSerializeScrollBounds(  )
		{
			return default( bool );
		}

		/// <summary>ShouldSerializeScrollStyle.</summary>
		internal bool ShouldSerializeScrollStyle(  )
		{
			return default( bool );
		}

		/// <summary>ShouldSerializeScrollbars.</summary>
		internal bool ShouldSerializeScrollbars(  )
		{
			return default( bool );
		}

		/// <summary>ShouldSerializeSummaryButtonImage.</summary>
		internal bool ShouldSerializeSummaryButtonImage(  )
		{
			return default( bool );
		}

		/// <summary>ShouldSerializeTabNavigation.</summary>
		internal bool ShouldSerializeTabNavigation(  )
		{
			return default( bool );
		}

		/// <summary>ShouldSerializeUseFixedHeaders.</summary>
		internal bool ShouldSerializeUseFixedHeaders(  )
		{
			return default( bool );
		}

		/// <summary>ShouldSerializeValueLists.</summary>
		internal bool ShouldSerializeValueLists(  )
		{
			return default( bool );
		}

		/// <summary>ShouldSerializeViewStyle.</summary>
		internal bool ShouldSerializeViewStyle(  )
		{
			return default( bool );
		}

		/// <summary>ShouldSerializeViewStyleBand.</summary>
		internal bool ShouldSerializeViewStyleBand(  )
		{
			return default( bool );
		}

		/// <summary>SummaryButtonImage (kept as set).</summary>
		internal Image SummaryButtonImage { get; set; }

		/// <summary>SuspendCalcManagerNotifications.</summary>
		internal void SuspendCalcManagerNotifications(  )
		{
			
		}

		/// <summary>SynchGridBackColor.</summary>
		internal void SynchGridBackColor(  )
		{
			
		}

		/// <summary>TabNavigation (kept as set).</summary>
		internal TabNavigation TabNavigation { get; set; }

		/// <summary>ValueLists (kept as set; an empty collection until set).</summary>
		internal ValueListsCollection ValueLists
		{
			get { return this.valueLists ?? ( this.valueLists = new ValueListsCollection() ); }
			set { this.valueLists = value; }
		}

		private ValueListsCollection valueLists;

		/// <summary>ViewStyle (kept as set).</summary>
		internal object ViewStyle { get; set; }

		/// <summary>How the bands show; a change groups the grid's rows by its group-by columns (OutlookGroupBy) or shows them ungrouped.</summary>
		internal ViewStyleBand ViewStyleBand
		{
			get { return this.viewStyleBand; }
			set
			{
				if ( this.viewStyleBand == value )
					return;
				this.viewStyleBand = value;
				RowsCollection rows = this.grid != null ? this.grid.RowsIfMade : null;
				if ( rows != null && rows.Band != null )
					rows.SortBy( new List<UltraGridColumn>( rows.Band.SortedColumns ) );
				if ( this.HasUIElement )
					this.UIElement.DirtyChildElements( true );
			}
		}

		/// <summary>ViewStyleImpl (kept as set).</summary>
		internal ViewStyleBase ViewStyleImpl { get; set; }

		/// <summary>cardScrollbarSmallChange (kept as set).</summary>
		internal object cardScrollbarSmallChange { get; set; }

		/// <summary>cardSettings (kept as set).</summary>
		internal object cardSettings { get; set; }

		/// <summary>cardTextFormatFlags (kept as set).</summary>
		internal object cardTextFormatFlags { get; set; }
	}
}
