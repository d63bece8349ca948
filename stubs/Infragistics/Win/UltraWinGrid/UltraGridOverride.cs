// Stand-in for the missing rest of the control library: the settings of the grid that a band can override: allowed actions, selection types and appearances.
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
	/// The settings of the grid that a band can override: allowed actions, selection types and appearances.
	/// </summary>
	public partial class UltraGridOverride : SubObjectBase
	{
		/// <summary>The indexes of the override's appearances.</summary>
		internal enum OverrideAppearanceIndex
		{
			/// <summary>ActiveCardCaption.</summary>
			ActiveCardCaption,
			/// <summary>ActiveCell.</summary>
			ActiveCell,
			/// <summary>ActiveRow.</summary>
			ActiveRow,
			/// <summary>ActiveRowCellAppearance.</summary>
			ActiveRowCellAppearance,
			/// <summary>AddRowAppearance.</summary>
			AddRowAppearance,
			/// <summary>AddRowCellAppearance.</summary>
			AddRowCellAppearance,
			/// <summary>CardArea.</summary>
			CardArea,
			/// <summary>CardCaption.</summary>
			CardCaption,
			/// <summary>Cell.</summary>
			Cell,
			/// <summary>CellAppearance.</summary>
			CellAppearance,
			/// <summary>CellButton.</summary>
			CellButton,
			/// <summary>DataErrorCellAppearance.</summary>
			DataErrorCellAppearance,
			/// <summary>DataErrorRowAppearance.</summary>
			DataErrorRowAppearance,
			/// <summary>EditCell.</summary>
			EditCell,
			/// <summary>FilterCellAppearance.</summary>
			FilterCellAppearance,
			/// <summary>FilterCellAppearanceActive.</summary>
			FilterCellAppearanceActive,
			/// <summary>FilterRowAppearance.</summary>
			FilterRowAppearance,
			/// <summary>FilterRowAppearanceActive.</summary>
			FilterRowAppearanceActive,
			/// <summary>FilteredInCellAppearance.</summary>
			FilteredInCellAppearance,
			/// <summary>FilteredInRowAppearance.</summary>
			FilteredInRowAppearance,
			/// <summary>FilteredOutCellAppearance.</summary>
			FilteredOutCellAppearance,
			/// <summary>FilteredOutRowAppearance.</summary>
			FilteredOutRowAppearance,
			/// <summary>FixedCellAppearance.</summary>
			FixedCellAppearance,
			/// <summary>FixedHeaderAppearance.</summary>
			FixedHeaderAppearance,
			/// <summary>FixedRowAppearance.</summary>
			FixedRowAppearance,
			/// <summary>FixedRowCellAppearance.</summary>
			FixedRowCellAppearance,
			/// <summary>FormulaErrorAppearance.</summary>
			FormulaErrorAppearance,
			/// <summary>GroupByColumn.</summary>
			GroupByColumn,
			/// <summary>GroupByColumnHeader.</summary>
			GroupByColumnHeader,
			/// <summary>Header.</summary>
			Header,
			/// <summary>HeaderAppearance.</summary>
			HeaderAppearance,
			/// <summary>HotTrackCellAppearance.</summary>
			HotTrackCellAppearance,
			/// <summary>HotTrackRowAppearance.</summary>
			HotTrackRowAppearance,
			/// <summary>HotTrackRowCellAppearance.</summary>
			HotTrackRowCellAppearance,
			/// <summary>MergedCellAppearance.</summary>
			MergedCellAppearance,
			/// <summary>ReadOnlyCellAppearance.</summary>
			ReadOnlyCellAppearance,
			/// <summary>Row.</summary>
			Row,
			/// <summary>RowAlternate.</summary>
			RowAlternate,
			/// <summary>RowAppearance.</summary>
			RowAppearance,
			/// <summary>RowPreview.</summary>
			RowPreview,
			/// <summary>RowSelector.</summary>
			RowSelector,
			/// <summary>RowSelectorHeaderAppearance.</summary>
			RowSelectorHeaderAppearance,
			/// <summary>SelectedCardCaption.</summary>
			SelectedCardCaption,
			/// <summary>SelectedCell.</summary>
			SelectedCell,
			/// <summary>SelectedRow.</summary>
			SelectedRow,
			/// <summary>SummaryFooterAppearance.</summary>
			SummaryFooterAppearance,
			/// <summary>SummaryFooterCaptionAppearance.</summary>
			SummaryFooterCaptionAppearance,
			/// <summary>SummaryValueAppearance.</summary>
			SummaryValueAppearance,
			/// <summary>TemplateAddRowAppearance.</summary>
			TemplateAddRowAppearance,
			/// <summary>TemplateAddRowCellAppearance.</summary>
			TemplateAddRowCellAppearance,
			/// <summary>The number of appearances.</summary>
			LastValue
		}
	}
}
