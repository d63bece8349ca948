// Stand-in for the missing rest of the control library: the selected column headers.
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
	/// The selected column headers.
	/// </summary>
	public partial class SelectedColsCollection : DisposableObjectCollectionBase, IEnumerable<ColumnHeader>
	{
		private readonly List<ColumnHeader> items = new List<ColumnHeader>();

		/// <summary>The number of items.</summary>
		public override int Count { get { return this.items.Count; } }

		/// <summary>The item at the index.</summary>
		public ColumnHeader this[int index] { get { return this.items[index]; } }

		/// <summary>Adds the item.</summary>
		internal int InternalAdd( ColumnHeader item ) { this.items.Add( item ); return this.items.Count - 1; }

		/// <summary>Removes the item.</summary>
		internal void InternalRemove( ColumnHeader item ) { this.items.Remove( item ); }

		/// <summary>Removes all items.</summary>
		internal void InternalClear() { this.items.Clear(); }

		/// <summary>The index of the item, or -1.</summary>
		public int IndexOf( ColumnHeader item ) { return this.items.IndexOf( item ); }

		/// <summary>Whether the collection holds the item.</summary>
		public bool Contains( ColumnHeader item ) { return this.items.Contains( item ); }

		/// <summary>Enumerates the items.</summary>
		IEnumerator<ColumnHeader> IEnumerable<ColumnHeader>.GetEnumerator() { return this.items.GetEnumerator(); }

		/// <summary>Copies the columns to an array.</summary>
		public override void CopyTo( Array array, int index ) { ((ICollection)this.items).CopyTo( array, index ); }

		/// <summary>Enumerates the columns.</summary>
		public override IEnumerator GetEnumerator() { return this.items.GetEnumerator(); }
	}
}
