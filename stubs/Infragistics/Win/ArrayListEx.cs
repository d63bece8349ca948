// Stand-in for the missing rest of the control library: an array list whose changes go to the collection it was made from.
using System.Collections;

namespace Infragistics.Win
{
	/// <summary>An array list over a collection of elements: clearing it clears the collection.</summary>
	public class ArrayListEx : ArrayList
	{
		private readonly UIElementsCollection elements;

		/// <summary>Creates the list over a collection of elements.</summary>
		public ArrayListEx(UIElementsCollection elements) : base(elements != null ? elements.ToArray() : new UIElement[0])
		{
			this.elements = elements;
		}

		/// <summary>Empties the list and the collection it was made from.</summary>
		public override void Clear()
		{
			base.Clear();
			if (this.elements != null)
				this.elements.Clear();
		}
	}
}
