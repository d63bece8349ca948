// Stand-in for the missing rest of the control library: the selected rows.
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
	/// The selected rows.
	/// </summary>
	public partial class SelectedRowsCollection : IEnumerable<UltraGridRow>
	{
		private readonly List<UltraGridRow> items = new List<UltraGridRow>();

		/// <summary>The number of items.</summary>
		public int Count { get { return this.items.Count; } }

		/// <summary>The item at the index.</summary>
		public UltraGridRow this[int index] { get { return this.items[index]; } }

		/// <summary>Adds the item.</summary>
		internal int InternalAdd( UltraGridRow item ) { this.items.Add( item ); return this.items.Count - 1; }

		/// <summary>Removes the item.</summary>
		internal void InternalRemove( UltraGridRow item ) { this.items.Remove( item ); }

		/// <summary>Removes all items.</summary>
		internal void InternalClear() { this.items.Clear(); }

		/// <summary>Unselects all rows.</summary>
		public void Clear() { this.items.Clear(); }

		/// <summary>The index of the item, or -1.</summary>
		public int IndexOf( UltraGridRow item ) { return this.items.IndexOf( item ); }

		/// <summary>Whether the collection holds the item.</summary>
		public bool Contains( UltraGridRow item ) { return this.items.Contains( item ); }

		/// <summary>Enumerates the items.</summary>
		public IEnumerator<UltraGridRow> GetEnumerator() { return this.items.GetEnumerator(); }

		IEnumerator IEnumerable.GetEnumerator() { return this.items.GetEnumerator(); }
	}
}
