// Stand-in for the missing rest of the control library: the layout's row scroll regions.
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
	/// The layout's row scroll regions.
	/// </summary>
	public partial class RowScrollRegionsCollection : SubObjectBase, IEnumerable<RowScrollRegion>
	{
		private readonly List<RowScrollRegion> items = new List<RowScrollRegion>();

		/// <summary>The number of items.</summary>
		public int Count { get { return this.items.Count; } }

		/// <summary>The item at the index.</summary>
		public RowScrollRegion this[int index] { get { return this.items[index]; } }

		/// <summary>Adds the item.</summary>
		internal int InternalAdd( RowScrollRegion item ) { this.items.Add( item ); return this.items.Count - 1; }

		/// <summary>Removes the item.</summary>
		internal void InternalRemove( RowScrollRegion item ) { this.items.Remove( item ); }

		/// <summary>Removes all items.</summary>
		internal void InternalClear() { this.items.Clear(); }

		/// <summary>The index of the item, or -1.</summary>
		public int IndexOf( RowScrollRegion item ) { return this.items.IndexOf( item ); }

		/// <summary>Whether the collection holds the item.</summary>
		public bool Contains( RowScrollRegion item ) { return this.items.Contains( item ); }

		/// <summary>Enumerates the items.</summary>
		public IEnumerator<RowScrollRegion> GetEnumerator() { return this.items.GetEnumerator(); }

		IEnumerator IEnumerable.GetEnumerator() { return this.items.GetEnumerator(); }
	}
}
