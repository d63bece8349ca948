// Stand-in for the missing rest of the control library: how mouse and keyboard input select items.
using Infragistics.Shared;

namespace Infragistics.Win
{
	/// <summary>How mouse and keyboard input select items (single, extended, none...).</summary>
	public interface ISelectionStrategy
	{
		/// <summary>Handles a mouse message on an item; true if handled.</summary>
		bool OnMouseMessage(ISelectableItem item, ref MouseMessageInfo msginfo);

		/// <summary>Handles keyboard navigation to an item; true to suppress further handling.</summary>
		bool ProcessKeyBoardItem(ISelectableItem item, bool shift, bool control);

		/// <summary>Handles keyboard navigation to an item; true to suppress further handling.</summary>
		bool ProcessKeyBoardItem(ISelectableItem item, bool shift, bool control, bool forceToggle);

		/// <summary>True if several items can be selected.</summary>
		bool IsMultiSelect { get; }

		/// <summary>True if one item can be selected.</summary>
		bool IsSingleSelect { get; }

		/// <summary>Ends any drag or scroll in progress.</summary>
		void OnCancelMode();

		/// <summary>Whether the item can be moved to with the keyboard.</summary>
		bool CanItemBeNavigatedTo(ISelectableItem selectableItem, bool shiftKeyDown, bool ctlKeyDown);
	}
}
