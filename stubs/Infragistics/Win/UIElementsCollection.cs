// Stand-in for the missing rest of the control library: the child elements of a UI element.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Win
{
	/// <summary>The child elements of a UI element, in drawing order.</summary>
	public class UIElementsCollection : IEnumerable, ICollection
	{
		private List<UIElement> list;

		/// <summary>Creates an empty collection.</summary>
		public UIElementsCollection()
		{
			this.list = new List<UIElement>();
		}

		/// <summary>Creates an empty collection with the given capacity.</summary>
		public UIElementsCollection(int capacity)
		{
			this.list = new List<UIElement>(Math.Max(0, capacity));
		}

		/// <summary>The number of elements.</summary>
		public int Count { get { return this.list.Count; } }

		/// <summary>The element at the index.</summary>
		public UIElement this[int index]
		{
			get { return this.list[index]; }
			set { this.list[index] = value; }
		}

		/// <summary>Adds an element.</summary>
		public int Add(UIElement element)
		{
			this.list.Add(element);
			return this.list.Count - 1;
		}

		/// <summary>Adds elements.</summary>
		public void AddRange(UIElement[] elements)
		{
			if (elements != null)
				this.list.AddRange(elements);
		}

		/// <summary>Adds elements.</summary>
		public void AddRange(ICollection elements)
		{
			if (elements != null)
				foreach (object o in elements)
					this.list.Add((UIElement)o);
		}

		/// <summary>The elements as an array list (a copy).</summary>
		public static explicit operator ArrayList(UIElementsCollection elements)
		{
			return elements == null ? null : new ArrayListEx(elements);
		}

		/// <summary>The elements as an array list whose clearing clears the collection.</summary>
		public static explicit operator ArrayListEx(UIElementsCollection elements)
		{
			return elements == null ? null : new ArrayListEx(elements);
		}

		/// <summary>Adds the elements of another collection.</summary>
		public void AddRange(UIElementsCollection elements)
		{
			if (elements != null)
				this.list.AddRange(elements.list);
		}

		/// <summary>Inserts the elements of another collection at an index.</summary>
		public void InsertRange(int index, UIElementsCollection elements)
		{
			if (elements != null)
				this.list.InsertRange(index, elements.list);
		}

		/// <summary>Removes a range of elements.</summary>
		public void RemoveRange(int index, int count)
		{
			this.list.RemoveRange(index, count);
		}

		/// <summary>Disposes the elements and empties the collection.</summary>
		public void DisposeElements()
		{
			foreach (UIElement element in this.list.ToArray())
				element.Dispose();
			this.list.Clear();
		}

		/// <summary>Inserts an element.</summary>
		public void Insert(int index, UIElement element)
		{
			this.list.Insert(index, element);
		}

		/// <summary>Inserts elements.</summary>
		public void InsertRange(int index, UIElement[] elements)
		{
			this.list.InsertRange(index, elements);
		}

		/// <summary>Inserts elements.</summary>
		public void InsertRange(int index, ICollection elements)
		{
			List<UIElement> items = new List<UIElement>();
			foreach (object o in elements)
				items.Add((UIElement)o);
			this.list.InsertRange(index, items);
		}

		/// <summary>Removes an element.</summary>
		public void Remove(UIElement element)
		{
			this.list.Remove(element);
		}

		/// <summary>Removes the element at the index.</summary>
		public void RemoveAt(int index)
		{
			this.list.RemoveAt(index);
		}

		/// <summary>Removes every element.</summary>
		public void Clear()
		{
			this.list.Clear();
		}

		/// <summary>True if the element is held.</summary>
		public bool Contains(UIElement element)
		{
			return this.list.Contains(element);
		}

		/// <summary>The index of the element, or -1.</summary>
		public int IndexOf(UIElement element)
		{
			return this.list.IndexOf(element);
		}

		/// <summary>The elements as an array.</summary>
		public UIElement[] ToArray()
		{
			return this.list.ToArray();
		}

		/// <summary>Copies the elements into an array.</summary>
		public void CopyTo(UIElement[] array, int index)
		{
			this.list.CopyTo(array, index);
		}

		/// <summary>Enumerates the elements.</summary>
		void ICollection.CopyTo(Array array, int index)
		{
			((ICollection)this.list).CopyTo(array, index);
		}

		bool ICollection.IsSynchronized { get { return false; } }

		object ICollection.SyncRoot { get { return ((ICollection)this.list).SyncRoot; } }

		public IEnumerator GetEnumerator()
		{
			return this.list.GetEnumerator();
		}
	}
}
