// Stand-in for the missing rest of the control library: the items of a layout manager, each with its constraint.
using System.Collections.Generic;

namespace Infragistics.Win.Layout
{
	/// <summary>The items of a layout manager, in order, each with the constraint it was added with.</summary>
	public class LayoutItemsCollection : List<ILayoutItem>
	{
		private readonly Dictionary<ILayoutItem, object> constraints = new Dictionary<ILayoutItem, object>();

		/// <summary>Adds an item with its constraint (or sets the constraint of an item already held).</summary>
		public void Add(ILayoutItem item, object constraint)
		{
			if (!this.Contains(item))
				this.Add(item);
			this.constraints[item] = constraint;
		}

		/// <summary>The constraint an item was added with, null when none.</summary>
		public object GetConstraint(ILayoutItem item)
		{
			object constraint;
			return item != null && this.constraints.TryGetValue(item, out constraint) ? constraint : null;
		}

		/// <summary>Removes an item and its constraint.</summary>
		public new bool Remove(ILayoutItem item)
		{
			this.constraints.Remove(item);
			return base.Remove(item);
		}

		/// <summary>Removes all items and constraints.</summary>
		public new void Clear()
		{
			this.constraints.Clear();
			base.Clear();
		}
	}
}
