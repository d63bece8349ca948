// Stand-in for the missing rest of the control library: grid enumeration UltraGridAction (the actions a key or call performs on the grid).
namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>The actions a key or a PerformAction call performs on the grid.</summary>
	public enum UltraGridAction
	{
		/// <summary>AboveCell.</summary>
		AboveCell,
		/// <summary>AboveRow.</summary>
		AboveRow,
		/// <summary>BelowCell.</summary>
		BelowCell,
		/// <summary>BelowRow.</summary>
		BelowRow,
		/// <summary>CancelCellEditValue.</summary>
		CancelCellEditValue,
		/// <summary>CancelRowUpdate.</summary>
		CancelRowUpdate,
		/// <summary>CollapseRow.</summary>
		CollapseRow,
		/// <summary>CommitRow.</summary>
		CommitRow,
		/// <summary>Copy.</summary>
		Copy,
		/// <summary>Cut.</summary>
		Cut,
		/// <summary>DeactivateCell.</summary>
		DeactivateCell,
		/// <summary>DeactivateOrDropdownCell.</summary>
		DeactivateOrDropdownCell,
		/// <summary>Delete.</summary>
		Delete,
		/// <summary>DeleteRows.</summary>
		DeleteRows,
		/// <summary>EnterEditMode.</summary>
		EnterEditMode,
		/// <summary>ExitEditMode.</summary>
		ExitEditMode,
		/// <summary>ExpandRow.</summary>
		ExpandRow,
		/// <summary>FirstCell.</summary>
		FirstCell,
		/// <summary>FirstCellInBand.</summary>
		FirstCellInBand,
		/// <summary>FirstCellInGrid.</summary>
		FirstCellInGrid,
		/// <summary>FirstCellInRow.</summary>
		FirstCellInRow,
		/// <summary>FirstRowInBand.</summary>
		FirstRowInBand,
		/// <summary>FirstRowInGrid.</summary>
		FirstRowInGrid,
		/// <summary>HideDropdown.</summary>
		HideDropdown,
		/// <summary>LastCell.</summary>
		LastCell,
		/// <summary>LastCellInBand.</summary>
		LastCellInBand,
		/// <summary>LastCellInGrid.</summary>
		LastCellInGrid,
		/// <summary>LastCellInRow.</summary>
		LastCellInRow,
		/// <summary>LastRowFirstColumn.</summary>
		LastRowFirstColumn,
		/// <summary>LastRowInBand.</summary>
		LastRowInBand,
		/// <summary>LastRowInGrid.</summary>
		LastRowInGrid,
		/// <summary>NextCell.</summary>
		NextCell,
		/// <summary>NextCellByTab.</summary>
		NextCellByTab,
		/// <summary>NextCellInBand.</summary>
		NextCellInBand,
		/// <summary>NextRegion.</summary>
		NextRegion,
		/// <summary>NextRow.</summary>
		NextRow,
		/// <summary>NextRowByTab.</summary>
		NextRowByTab,
		/// <summary>PageDownCell.</summary>
		PageDownCell,
		/// <summary>PageDownRow.</summary>
		PageDownRow,
		/// <summary>PageUpCell.</summary>
		PageUpCell,
		/// <summary>PageUpRow.</summary>
		PageUpRow,
		/// <summary>Paste.</summary>
		Paste,
		/// <summary>PrevCell.</summary>
		PrevCell,
		/// <summary>PrevCellByTab.</summary>
		PrevCellByTab,
		/// <summary>PrevCellInBand.</summary>
		PrevCellInBand,
		/// <summary>PrevRegion.</summary>
		PrevRegion,
		/// <summary>PrevRow.</summary>
		PrevRow,
		/// <summary>PrevRowByTab.</summary>
		PrevRowByTab,
		/// <summary>Redo.</summary>
		Redo,
		/// <summary>ToggleCellSel.</summary>
		ToggleCellSel,
		/// <summary>ToggleCheckbox.</summary>
		ToggleCheckbox,
		/// <summary>ToggleDropdown.</summary>
		ToggleDropdown,
		/// <summary>ToggleRowSel.</summary>
		ToggleRowSel,
		/// <summary>Undo.</summary>
		Undo,
		/// <summary>UpdateData.</summary>
		UpdateData,
	}
}
