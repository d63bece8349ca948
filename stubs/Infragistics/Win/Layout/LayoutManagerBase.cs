// Stand-in for the missing rest of the control library: the base of the layout managers.
using System.Collections.Generic;
using System.Drawing;

namespace Infragistics.Win.Layout
{
	/// <summary>The base of the layout managers: holds the items and places them in a container.</summary>
	public abstract class LayoutManagerBase
	{
		private readonly LayoutItemsCollection items = new LayoutItemsCollection();

		/// <summary>The items, each with its constraint.</summary>
		public LayoutItemsCollection LayoutItems { get { return this.items; } }

		/// <summary>Forgets cached sizes.</summary>
		public virtual void InvalidateLayout() { }

		/// <summary>Places the items in the container.</summary>
		public abstract void LayoutContainer(ILayoutContainer container, object containerContext);

		/// <summary>The size the items would like together.</summary>
		public abstract Size CalculatePreferredSize(ILayoutContainer container, object containerContext);
	}
}
