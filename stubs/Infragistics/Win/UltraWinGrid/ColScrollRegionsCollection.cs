// Stand-in for the missing rest of the control library: the layout's column scroll regions.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>
	/// The layout's column scroll regions.
	/// </summary>
	public partial class ColScrollRegionsCollection : SubObjectBase, IEnumerable<ColScrollRegion>
	{
		private readonly List<ColScrollRegion> items = new List<ColScrollRegion>();

		/// <summary>The number of items.</summary>
		public int Count { get { return this.items.Count; } }

		/// <summary>The item at the index.</summary>
		public ColScrollRegion this[int index] { get { return this.items[index]; } }

		/// <summary>Adds the item.</summary>
		internal int InternalAdd( ColScrollRegion item ) { this.items.Add( item ); return this.items.Count - 1; }

		/// <summary>Adds a region (as a designer writes it) and returns its index.</summary>
		public int Add( ColScrollRegion item ) { return this.InternalAdd( item ); }

		/// <summary>Removes the item.</summary>
		internal void InternalRemove( ColScrollRegion item ) { this.items.Remove( item ); }

		/// <summary>Removes all items.</summary>
		internal void InternalClear() { this.items.Clear(); }

		/// <summary>The index of the item, or -1.</summary>
		public int IndexOf( ColScrollRegion item ) { return this.items.IndexOf( item ); }

		/// <summary>Whether the collection holds the item.</summary>
		public bool Contains( ColScrollRegion item ) { return this.items.Contains( item ); }

		/// <summary>Enumerates the items.</summary>
		public IEnumerator<ColScrollRegion> GetEnumerator() { return this.items.GetEnumerator(); }

		IEnumerator IEnumerable.GetEnumerator() { return this.items.GetEnumerator(); }
	}
}
