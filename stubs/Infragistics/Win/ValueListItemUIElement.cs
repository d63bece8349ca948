// Stand-in for the missing rest of the control library: the UI element of one item in a value list drop-down.
using System;

namespace Infragistics.Win
{
	/// <summary>
	/// The element that draws one <see cref="Infragistics.Win.ValueListItem"/> of a drop-down list.
	/// </summary>
	public class ValueListItemUIElement : UIElement
	{
		private readonly ValueListItem valueListItem;

		/// <summary>Creates the element of an item.</summary>
		/// <param name="parent">The parent element.</param>
		/// <param name="valueListItem">The item it draws.</param>
		public ValueListItemUIElement(UIElement parent, ValueListItem valueListItem) : base(parent)
		{
			this.valueListItem = valueListItem;
		}

		/// <summary>Gets the item the element draws.</summary>
		public ValueListItem ValueListItem
		{
			get { return this.valueListItem; }
		}
	}
}
