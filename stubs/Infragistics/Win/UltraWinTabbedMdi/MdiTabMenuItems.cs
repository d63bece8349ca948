// Stand-in for the missing rest of the control library: the items of a tab's context menu (the value is the item's index).
namespace Infragistics.Win.UltraWinTabbedMdi
{
	/// <summary>The items of a tab's context menu; the value is the item's index in the manager's items.</summary>
	public enum MdiTabMenuItems
	{
		/// <summary>Close the tab's form.</summary>
		Close,
		/// <summary>The separator after Close.</summary>
		CloseSeparator,
		/// <summary>Move the tab to a new group below.</summary>
		NewHorizontalGroup,
		/// <summary>Move the tab to a new group to the right.</summary>
		NewVerticalGroup,
		/// <summary>Move the tab to the next group.</summary>
		MoveToNextGroup,
		/// <summary>Move the tab to the previous group.</summary>
		MoveToPreviousGroup,
		/// <summary>The separator before Maximize.</summary>
		MaximizeSeparator,
		/// <summary>Maximize the tab's group.</summary>
		Maximize,
		/// <summary>The separator before Cancel.</summary>
		CancelSeparator,
		/// <summary>Cancel the drag.</summary>
		Cancel,
	}
}
