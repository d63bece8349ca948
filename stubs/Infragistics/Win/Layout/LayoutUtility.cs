// Stand-in for the missing rest of the control library: helpers for layout managers and the elements they place.
namespace Infragistics.Win.Layout
{
	/// <summary>Helpers for layout managers and the elements they place.</summary>
	public static class LayoutUtility
	{
		/// <summary>
		/// The layout item of the manager that the element stands for: the element itself or one of its parents when it is
		/// one of the manager's items, else the item given.
		/// </summary>
		public static ILayoutItem GetAssociatedLayoutItem(LayoutManagerBase layoutManager, UIElement element, ILayoutItem defaultItem)
		{
			if (layoutManager == null)
				return defaultItem;
			for (UIElement e = element; e != null; e = e.Parent)
			{
				ILayoutItem item = e as ILayoutItem;
				if (item != null && layoutManager.LayoutItems.Contains(item))
					return item;
				item = e.GetContext(typeof(ILayoutItem), false) as ILayoutItem;
				if (item != null && layoutManager.LayoutItems.Contains(item))
					return item;
			}
			return defaultItem;
		}
	}
}
