// Stand-in for the missing rest of the control library: members of UltraGridColumn that its callers use (generated scaffold, defaults only).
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
	/// Members of UltraGridColumn that its callers use; generated scaffold with defaults, to be given real behaviour.
	/// </summary>
	partial class UltraGridColumn
	{
		/// <summary>Tells the column's listeners that a property changed (reachable by the column's header).</summary>
		internal new void NotifyPropChange( object propId, PropChangeInfo trigger )
		{
			base.NotifyPropChange( propId, trigger );
		}

		/// <summary>ActivationResolved (kept as set).</summary>
		internal Activation ActivationResolved { get; set; }

		/// <summary>AllowGroupByResolved (kept as set).</summary>
		internal Infragistics.Win.DefaultableBoolean AllowGroupByResolved { get; set; }

		/// <summary>AutoSizeEdit (kept as set).</summary>
		internal DefaultableBoolean AutoSizeEdit { get; set; }

		/// <summary>BumpCellChildElementsCacheVersion.</summary>
		internal void BumpCellChildElementsCacheVersion(  )
		{
			
		}

		/// <summary>CalculateHeaderRect.</summary>
		internal void CalculateHeaderRect<T0, T1>( ref T0 a0, ref T1 a1, object a2 = null )
		{
			
		}

		/// <summary>CanBeModified.</summary>
		internal bool CanBeModified( object a0 = null )
		{
			return default( bool );
		}

		/// <summary>CanInitializeFrom.</summary>
		internal bool CanInitializeFrom( object a0 = null )
		{
			return default( bool );
		}

		/// <summary>CardCellHeight (kept as set).</summary>
		internal int CardCellHeight { get; set; }

		/// <summary>CardLabelSize (kept as set).</summary>
		internal System.Drawing.Size CardLabelSize { get; set; }

		/// <summary>CellButtonAppearance (kept as set).</summary>
		internal Infragistics.Win.AppearanceBase CellButtonAppearance { get; set; }

		/// <summary>CellSizeResolved (kept as set).</summary>
		internal Size CellSizeResolved { get; set; }

		/// <summary>CellWidthDefault (kept as set).</summary>
		internal sbyte CellWidthDefault { get; set; }

		/// <summary>ClickSortIndicator.</summary>
		internal void ClickSortIndicator(  )
		{
			
		}

		/// <summary>Clone.</summary>
		internal UltraGridColumn Clone( object a0 = null )
		{
			return default( UltraGridColumn );
		}

		/// <summary>ColSpan (kept as set).</summary>
		internal int ColSpan { get; set; }

		/// <summary>Constraint (kept as set).</summary>
		internal Infragistics.Win.ValueConstraint Constraint { get { if ( this.constraintLazy == null ) this.constraintLazy = new Infragistics.Win.ValueConstraint( ); return this.constraintLazy; } set { this.constraintLazy = value; } }
		private Infragistics.Win.ValueConstraint constraintLazy;

		/// <summary>ConvertValueToDataType.</summary>
		internal object ConvertValueToDataType( object a0 = null )
		{
			return default( object );
		}

		/// <summary>DefaultCellValue (kept as set).</summary>
		internal object DefaultCellValue { get; set; }

		/// <summary>DirtyDefaultEditor.</summary>
		internal void DirtyDefaultEditor(  )
		{
			
		}

		/// <summary>Editor (kept as set).</summary>
		internal EmbeddableEditorBase Editor { get; set; }

		/// <summary>EditorOwnerInfo (kept as set).</summary>
		internal EmbeddableEditorOwnerInfo EditorOwnerInfo { get { if ( this.editorOwnerInfoLazy == null ) this.editorOwnerInfoLazy = new EmbeddableEditorOwnerInfo( this ); return this.editorOwnerInfoLazy; } set { this.editorOwnerInfoLazy = value; } }
		private EmbeddableEditorOwnerInfo editorOwnerInfoLazy;

		/// <summary>ExcludeFromColumnChooserResolved (kept as set).</summary>
		internal ExcludeFromColumnChooser ExcludeFromColumnChooserResolved { get; set; }

		/// <summary>Extent (kept as set).</summary>
		internal int Extent { get; set; }

		/// <summary>FilterCellAppearance (kept as set).</summary>
		internal Infragistics.Win.AppearanceBase FilterCellAppearance { get; set; }

		/// <summary>FilterOperandStyleResolved (kept as set).</summary>
		internal FilterOperandStyle FilterOperandStyleResolved { get; set; }

		/// <summary>FilterOperatorEditor (kept as set).</summary>
		internal Infragistics.Win.EmbeddableEditorBase FilterOperatorEditor { get; set; }

		/// <summary>FilterOperatorEditorOwnerInfo (kept as set).</summary>
		internal Infragistics.Win.EmbeddableEditorOwnerBase FilterOperatorEditorOwnerInfo { get; set; }

		/// <summary>FirstItemInLevel (kept as set).</summary>
		internal bool FirstItemInLevel { get; set; }

		/// <summary>The format the cell values are shown with (a .NET format string).</summary>
		public string Format { get; set; }

		/// <summary>FormatInfo (kept as set).</summary>
		internal System.IFormatProvider FormatInfo { get; set; }

		/// <summary>FormulaErrorAppearance (kept as set).</summary>
		internal Infragistics.Win.AppearanceBase FormulaErrorAppearance { get; set; }

		/// <summary>GetCachedCellAppearance.</summary>
		internal bool GetCachedCellAppearance( bool selected, ref AppearanceData appData, ref ResolveAppearanceContext context )
		{
			// No cell appearance is cached: the caller resolves it.
			return false;
		}

		/// <summary>GetDataColumn.</summary>
		internal System.Data.DataColumn GetDataColumn(  )
		{
			return default( System.Data.DataColumn );
		}

		/// <summary>GetDisplayLevel.</summary>
		internal int GetDisplayLevel(  )
		{
			return default( int );
		}

		/// <summary>GetEditor.</summary>
		internal Infragistics.Win.EmbeddableEditorBase GetEditor( object a0 = null )
		{
			return default( Infragistics.Win.EmbeddableEditorBase );
		}

		/// <summary>GetMergedCell.</summary>
		internal MergedCell GetMergedCell( object a0 = null )
		{
			return default( MergedCell );
		}

		/// <summary>GetResizeRange.</summary>
		internal void GetResizeRange<T0, T1>( ref T0 a0, ref T1 a1 )
		{
			
		}

		/// <summary>Group (kept as set).</summary>
		internal UltraGridGroup Group { get; set; }

		/// <summary>GroupId (kept as set).</summary>
		internal int GroupId { get; set; }

		/// <summary>GroupResolved (kept as set).</summary>
		internal UltraGridGroup GroupResolved { get; set; }

		/// <summary>HasActiveFormula (kept as set).</summary>
		internal bool HasActiveFormula { get; set; }

		/// <summary>HasCellButtonAppearance (kept as set).</summary>
		internal bool HasCellButtonAppearance { get; set; }

		/// <summary>HasFilterCellAppearance (kept as set).</summary>
		internal bool HasFilterCellAppearance { get; set; }

		/// <summary>HasFormulaErrorAppearance (kept as set).</summary>
		internal bool HasFormulaErrorAppearance { get; set; }

		/// <summary>HasMergedCellAppearance (kept as set).</summary>
		internal bool HasMergedCellAppearance { get; set; }

		/// <summary>HasRowLayoutColumnInfo (kept as set).</summary>
		internal bool HasRowLayoutColumnInfo { get; set; }

		/// <summary>HasValueList (kept as set).</summary>
		internal bool HasValueList { get; set; }

		/// <summary>HiddenResolved (kept as set).</summary>
		internal bool HiddenResolved { get; set; }

		/// <summary>InsertAfterLinkedList.</summary>
		internal void InsertAfterLinkedList( object a0 = null )
		{
			
		}

		/// <summary>The column's place among its band's columns in the order they are shown, or -1 without a band.</summary>
		internal int InternalGetVisiblePosition(  )
		{
			return this.Band == null ? -1 : GetColumnsInVisibleOrder( this.Band ).IndexOf( this );
		}

		/// <summary>Moves the column to the place among its band's columns (the others keep their order); the grid lays itself out again when it moved.</summary>
		internal void InternalSetVisiblePosition( int position )
		{
			List<UltraGridColumn> order = GetColumnsInVisibleOrder( this.Band );
			int from = order.IndexOf( this );
			order.Remove( this );
			int to = Math.Max( 0, Math.Min( position, order.Count ) );
			order.Insert( to, this );
			for ( int i = 0; i < order.Count; i++ )
				order[i].Header.visiblePos = i;
			if ( from != to && this.Band.Layout != null )
				this.Band.Layout.DirtyGridElement( true );
		}

		/// <summary>The band's columns by the positions their headers keep (a column given none after the others), else in the band's order.</summary>
		internal static List<UltraGridColumn> GetColumnsInVisibleOrder( UltraGridBand band )
		{
			List<UltraGridColumn> order = new List<UltraGridColumn>( band.Columns );
			order.Sort( delegate( UltraGridColumn a, UltraGridColumn b )
			{
				int r = ( (uint)a.Header.visiblePos ).CompareTo( (uint)b.Header.visiblePos );
				return r != 0 ? r : a.Index.CompareTo( b.Index );
			} );
			return order;
		}

		/// <summary>IsBound (kept as set).</summary>
		internal bool IsBound { get; set; }

		/// <summary>IsChaptered (kept as set).</summary>
		internal bool IsChaptered { get; set; }

		/// <summary>IsColumnBorderMerged (kept as set).</summary>
		internal bool IsColumnBorderMerged { get; set; }

		/// <summary>IsColumnStyleButton.</summary>
		internal bool IsColumnStyleButton( object a0 = null )
		{
			return default( bool );
		}

		/// <summary>IsGroupByColumn (kept as set).</summary>
		internal bool IsGroupByColumn { get; set; }

		/// <summary>LastItem (kept as set).</summary>
		internal bool LastItem { get; set; }

		/// <summary>LastItemInLevel (kept as set).</summary>
		internal bool LastItemInLevel { get; set; }

		/// <summary>Layout (kept as set).</summary>
		internal UltraGridLayout Layout { get; set; }

		/// <summary>Level (kept as set).</summary>
		internal int Level { get; set; }

		/// <summary>LevelResolved (kept as set).</summary>
		internal int LevelResolved { get; set; }

		/// <summary>LockedWidth (kept as set).</summary>
		internal bool LockedWidth { get; set; }

		/// <summary>MaxLength (kept as set).</summary>
		internal int MaxLength { get; set; }

		/// <summary>MaxValue (kept as set).</summary>
		internal object MaxValue { get; set; }

		/// <summary>MaxValueExclusive (kept as set).</summary>
		internal object MaxValueExclusive { get; set; }

		/// <summary>MaximumSize (kept as set).</summary>
		internal Size MaximumSize { get; set; }

		/// <summary>MergedCellAppearance (kept as set).</summary>
		internal Infragistics.Win.AppearanceBase MergedCellAppearance { get; set; }

		/// <summary>MergedCellEnabledResolved (kept as set).</summary>
		internal bool MergedCellEnabledResolved { get; set; }

		/// <summary>MergedCellStyleResolved (kept as set).</summary>
		internal MergedCellStyle MergedCellStyleResolved { get; set; }

		/// <summary>MinLength (kept as set).</summary>
		internal int MinLength { get; set; }

		/// <summary>MinValue (kept as set).</summary>
		internal object MinValue { get; set; }

		/// <summary>MinValueExclusive (kept as set).</summary>
		internal object MinValueExclusive { get; set; }

		/// <summary>MinWidth (kept as set).</summary>
		internal int MinWidth { get; set; }

		/// <summary>NullTextResolved (kept as set).</summary>
		internal string NullTextResolved { get; set; }

		/// <summary>Nullable (kept as set).</summary>
		internal Nullable Nullable { get; set; }

		/// <summary>PositionInfo (kept as set).</summary>
		internal PositionInfo PositionInfo { get; set; }

		/// <summary>RegexPattern (kept as set).</summary>
		internal string RegexPattern { get; set; }

		/// <summary>RelativeOrigin (kept as set).</summary>
		internal int RelativeOrigin { get; set; }

		/// <summary>ResetDefaultCellValue.</summary>
		internal void ResetDefaultCellValue(  )
		{
			
		}

		/// <summary>ResetMaxLength.</summary>
		internal void ResetMaxLength(  )
		{
			
		}

		/// <summary>ResetMaxValue.</summary>
		internal void ResetMaxValue(  )
		{
			
		}

		/// <summary>ResetMaxValueExclusive.</summary>
		internal void ResetMaxValueExclusive(  )
		{
			
		}

		/// <summary>ResetMinLength.</summary>
		internal void ResetMinLength(  )
		{
			
		}

		/// <summary>ResetMinValue.</summary>
		internal void ResetMinValue(  )
		{
			
		}

		/// <summary>ResetMinValueExclusive.</summary>
		internal void ResetMinValueExclusive(  )
		{
			
		}

		/// <summary>ResetNullable.</summary>
		internal void ResetNullable(  )
		{
			
		}

		/// <summary>ResetRegexPattern.</summary>
		internal void ResetRegexPattern(  )
		{
			
		}

		/// <summary>ResetValueList.</summary>
		internal void ResetValueList(  )
		{
			
		}

		/// <summary>ResolveAppearance.</summary>
		internal void ResolveAppearance( ref AppearanceData appData, ref ResolveAppearanceContext context )
		{
			if ( null != this.Band )
				this.Band.ResolveAppearance( ref appData, ref context );
		}

		/// <summary>RowLayoutColumnInfo (kept as set).</summary>
		internal RowLayoutColumnInfo RowLayoutColumnInfo { get; set; }

		/// <summary>SetCachedCellAppearance.</summary>
		internal void SetCachedCellAppearance<T1, T2>( object a0, ref T1 a1, ref T2 a2 )
		{
			
		}

		/// <summary>SetPositionInfo.</summary>
		internal void SetPositionInfo( object a0 = null )
		{
			
		}

		/// <summary>ShouldBtnElementBeCreated.</summary>
		internal bool ShouldBtnElementBeCreated( object a0 = null, object a1 = null, object a2 = null )
		{
			return default( bool );
		}

		/// <summary>ShouldBtnElementSpaceBeReserved.</summary>
		internal bool ShouldBtnElementSpaceBeReserved<T1>( object a0, ref T1 a1, object a2 = null, object a3 = null )
		{
			return default( bool );
		}

		/// <summary>ShouldCellValueBeDisplayedInCard.</summary>
		internal bool ShouldCellValueBeDisplayedInCard( object a0 = null )
		{
			return default( bool );
		}

		/// <summary>ShouldCheckForImageCellValue (kept as set).</summary>
		internal bool ShouldCheckForImageCellValue { get; set; }

		/// <summary>The column's sort direction; a direction set on a column of a bound grid's band sorts the band's rows by it
		/// (the column joins the band's sorted columns).</summary>
		internal SortIndicator SortIndicator
		{
			get { return this.sortIndicator; }
			set
			{
				this.sortIndicator = value;
				if ( this.sorting || ( value != SortIndicator.Ascending && value != SortIndicator.Descending ) || this.Band == null || this.Band.Layout == null || this.Band.Layout.Grid == null )
					return;
				this.sorting = true;
				try { this.Band.SortedColumns.Add( this, value == SortIndicator.Descending, this.IsGroupByColumn ); }
				finally { this.sorting = false; }
			}
		}

		private SortIndicator sortIndicator;
		private bool sorting;

		/// <summary>Style (kept as set).</summary>
		internal ColumnStyle Style { get; set; }

		/// <summary>UpdateHeaderCheckBox.</summary>
		internal void UpdateHeaderCheckBox( object a0 = null )
		{
			
		}

		/// <summary>ValueBasedAppearance (kept as set).</summary>
		internal IValueAppearance ValueBasedAppearance { get; set; }

		/// <summary>ValueList (kept as set).</summary>
		internal IValueList ValueList { get; set; }

		/// <summary>XsdSuppliedConstraints (kept as set).</summary>
		internal XsdConstraintFlags XsdSuppliedConstraints { get; set; }

		/// <summary>isSynchronized (kept as set).</summary>
		internal bool isSynchronized { get; set; }

		/// <summary>synchronizedWidth (kept as set).</summary>
		internal int synchronizedWidth { get; set; }
	}
}
