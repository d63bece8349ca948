// Stand-in for the missing rest of the control library: a layout item that belongs to a group.
namespace Infragistics.Win.Layout
{
	/// <summary>A layout item that belongs to a group.</summary>
	public interface ILayoutChildItem : ILayoutItem
	{
		/// <summary>The group the item is in, or null.</summary>
		ILayoutGroup AssociatedGroup { get; }

		/// <summary>The group the item sits in (null: the top level).</summary>
		ILayoutGroup ParentGroup { get; }

		/// <summary>The group an item dropped on this one at the location goes into.</summary>
		ILayoutGroup GetDropGroup(GridBagLayoutDragStrategy.DropLocation dropLocation);
	}
}
