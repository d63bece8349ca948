// Stand-in for the missing rest of the control library: the selected cells.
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
	/// The selected cells.
	/// </summary>
	public class SelectedCellsCollection : IEnumerable<UltraGridCell>
	{
		private readonly List<UltraGridCell> items = new List<UltraGridCell>();

		/// <summary>The number of items.</summary>
		public int Count { get { return this.items.Count; } }

		/// <summary>The item at the index.</summary>
		public UltraGridCell this[int index] { get { return this.items[index]; } }

		/// <summary>Adds the item.</summary>
		internal int InternalAdd( UltraGridCell item ) { this.items.Add( item ); return this.items.Count - 1; }

		/// <summary>Removes the item.</summary>
		internal void InternalRemove( UltraGridCell item ) { this.items.Remove( item ); }

		/// <summary>Removes all items.</summary>
		internal void InternalClear() { this.items.Clear(); }

		/// <summary>Unselects all cells.</summary>
		public void Clear()
		{
			foreach ( UltraGridCell cell in this.items )
				cell.Selected = false;
			this.items.Clear();
		}

		/// <summary>The index of the item, or -1.</summary>
		public int IndexOf( UltraGridCell item ) { return this.items.IndexOf( item ); }

		/// <summary>Whether the collection holds the item.</summary>
		public bool Contains( UltraGridCell item ) { return this.items.Contains( item ); }

		/// <summary>Enumerates the items.</summary>
		public IEnumerator<UltraGridCell> GetEnumerator() { return this.items.GetEnumerator(); }

		IEnumerator IEnumerable.GetEnumerator() { return this.items.GetEnumerator(); }
	}
}
