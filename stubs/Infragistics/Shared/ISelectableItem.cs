// Stand-in for the missing rest of the control library: an item that a selection manager can select.
namespace Infragistics.Shared
{
	/// <summary>An item that a selection manager can select, drag and tab to.</summary>
	public interface ISelectableItem
	{
		/// <summary>True if the item can be dragged.</summary>
		bool IsDraggable { get; }
		/// <summary>True if the item can be selected.</summary>
		bool IsSelectable { get; }
		/// <summary>True if the item is selected.</summary>
		bool IsSelected { get; }
		/// <summary>True if the tab key stops at the item.</summary>
		bool IsTabStop { get; }
	}
}
