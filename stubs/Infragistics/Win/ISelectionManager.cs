// Stand-in for the missing rest of the control library: a control that selects items for its selection strategies.
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win
{
	/// <summary>A control that selects, activates and drags items on behalf of its selection strategies.</summary>
	public interface ISelectionManager
	{
		/// <summary>The control.</summary>
		Control GetControl();
		/// <summary>Activates an item; false if cancelled.</summary>
		bool ActivateItem(ISelectableItem item);
		/// <summary>Selects an item; false if cancelled.</summary>
		bool SelectItem(ISelectableItem item, bool clearExistingSelection);
		/// <summary>Selects the range from the pivot item to the item; false if cancelled.</summary>
		bool SelectRange(ISelectableItem item, bool clearExistingSelection);
		/// <summary>Unselects an item; false if cancelled.</summary>
		bool UnselectItem(ISelectableItem item, bool clearExistingSelection);
		/// <summary>Unselects the range from the pivot item to the item; false if cancelled.</summary>
		bool UnselectRange(ISelectableItem item, bool clearExistingSelection);
		/// <summary>Remembers the selection at the start of a drag selection.</summary>
		void SetInitialSelection(ISelectableItem item);
		/// <summary>Forgets the initial selection.</summary>
		void ClearInitialSelection();
		/// <summary>The pivot item range selection starts from.</summary>
		ISelectableItem GetPivotItem(ISelectableItem item);
		/// <summary>Sets the pivot item.</summary>
		void SetPivotItem(ISelectableItem item, bool isRangeSelect);
		/// <summary>The strategy that selects the item.</summary>
		ISelectionStrategy GetSelectionStrategy(ISelectableItem item);
		/// <summary>True if the item can be selected with the current selection.</summary>
		bool IsItemSelectableWithCurrentSelection(ISelectableItem item);
		/// <summary>True if selecting the item would exceed the maximum selection.</summary>
		bool IsMaxSelectedItemsExceeded(ISelectableItem item);
		/// <summary>The item nearest the point.</summary>
		ISelectableItem ItemNearestPoint(Point point, ISelectableItem lastItem);
		/// <summary>Replaces an item by the one that is really selected.</summary>
		void TranslateItem(ref ISelectableItem item);
		/// <summary>Starts snaking selection from the item.</summary>
		void EnterSnakingMode(ISelectableItem item);
		/// <summary>Starts dragging an item; false if not allowed.</summary>
		bool OnDragStart(ISelectableItem item, Point mousePosition);
		/// <summary>Moves a drag.</summary>
		void OnDragMove(ref MouseMessageInfo msginfo);
		/// <summary>Ends a drag.</summary>
		void OnDragEnd(bool cancelled);
		/// <summary>Handles the mouse up that ends a selection.</summary>
		void OnMouseUp(ref MouseMessageInfo msginfo);
		/// <summary>True if a drag at the point needs horizontal scrolling; the timer interval is returned through the ref parameter.</summary>
		bool DoesDragNeedScrollHorizontal(Point mouseLocation, ref int timerInterval);
		/// <summary>True if a drag at the point needs vertical scrolling; the timer interval is returned through the ref parameter.</summary>
		bool DoesDragNeedScrollVertical(Point mouseLocation, ref int timerInterval);
		/// <summary>Scrolls horizontally during a drag.</summary>
		void DoDragScrollHorizontal(int timerInterval);
		/// <summary>Scrolls vertically during a drag.</summary>
		void DoDragScrollVertical(int timerInterval);
	}
}
