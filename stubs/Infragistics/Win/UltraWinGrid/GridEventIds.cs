// Stand-in for the missing rest of the control library: the values of grid event ids.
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
	/// The values of grid event ids.
	/// </summary>
	public enum GridEventIds
	{
		/// <summary>AfterCellActivate.</summary>
		AfterCellActivate,
		/// <summary>AfterCellListCloseUp.</summary>
		AfterCellListCloseUp,
		/// <summary>AfterEnterEditMode.</summary>
		AfterEnterEditMode,
		/// <summary>AfterRowLayoutItemResized.</summary>
		AfterRowLayoutItemResized,
		/// <summary>AfterRowsDeleted.</summary>
		AfterRowsDeleted,
		/// <summary>AfterSelectChange.</summary>
		AfterSelectChange,
		/// <summary>AfterSummaryDialog.</summary>
		AfterSummaryDialog,
		/// <summary>BeforeAutoSizeEdit.</summary>
		BeforeAutoSizeEdit,
		/// <summary>BeforeCellActivate.</summary>
		BeforeCellActivate,
		/// <summary>BeforeCellDeactivate.</summary>
		BeforeCellDeactivate,
		/// <summary>BeforeCellListDropDown.</summary>
		BeforeCellListDropDown,
		/// <summary>BeforeEnterEditMode.</summary>
		BeforeEnterEditMode,
		/// <summary>BeforePrint.</summary>
		BeforePrint,
		/// <summary>BeforeRowLayoutItemResized.</summary>
		BeforeRowLayoutItemResized,
		/// <summary>BeforeRowsDeleted.</summary>
		BeforeRowsDeleted,
		/// <summary>BeforeSelectChange.</summary>
		BeforeSelectChange,
		/// <summary>BeforeSummaryDialog.</summary>
		BeforeSummaryDialog,
		/// <summary>CellListSelect.</summary>
		CellListSelect,
		/// <summary>Error.</summary>
		Error,
		/// <summary>InitializeLayout.</summary>
		InitializeLayout,
		/// <summary>InitializeLogicalPrintPage.</summary>
		InitializeLogicalPrintPage,
		/// <summary>OnSelectionDrag.</summary>
		OnSelectionDrag,
		/// <summary>InitializeRow.</summary>
		InitializeRow,
		/// <summary>AfterRowActivate.</summary>
		AfterRowActivate,
		/// <summary>CellChange.</summary>
		CellChange,
		/// <summary>AfterCellUpdate.</summary>
		AfterCellUpdate,
		/// <summary>DoubleClickRow.</summary>
		DoubleClickRow,
		/// <summary>ClickCell.</summary>
		ClickCell,
		/// <summary>BeforeSortChange.</summary>
		BeforeSortChange,
		/// <summary>AfterSortChange.</summary>
		AfterSortChange,
		/// <summary>ClickCellButton.</summary>
		ClickCellButton,
		/// <summary>AfterPerformAction.</summary>
		AfterPerformAction,
	}
}
