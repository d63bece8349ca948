// Stand-in for the missing rest of the control library: the child bands (one for each child relation) of a row.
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
	/// The child bands (one for each child relation) of a row.
	/// </summary>
	public partial class ChildBandsCollection : IEnumerable<UltraGridChildBand>
	{
		private readonly List<UltraGridChildBand> items = new List<UltraGridChildBand>();

		/// <summary>The number of items.</summary>
		public int Count { get { return this.items.Count; } }

		/// <summary>The item at the index.</summary>
		public UltraGridChildBand this[int index] { get { return this.items[index]; } }

		/// <summary>Adds the item.</summary>
		internal int InternalAdd( UltraGridChildBand item ) { this.items.Add( item ); return this.items.Count - 1; }

		/// <summary>Removes the item.</summary>
		internal void InternalRemove( UltraGridChildBand item ) { this.items.Remove( item ); }

		/// <summary>Removes all items.</summary>
		internal void InternalClear() { this.items.Clear(); }

		/// <summary>The index of the item, or -1.</summary>
		public int IndexOf( UltraGridChildBand item ) { return this.items.IndexOf( item ); }

		/// <summary>Whether the collection holds the item.</summary>
		public bool Contains( UltraGridChildBand item ) { return this.items.Contains( item ); }

		/// <summary>Enumerates the items.</summary>
		public IEnumerator<UltraGridChildBand> GetEnumerator() { return this.items.GetEnumerator(); }

		IEnumerator IEnumerable.GetEnumerator() { return this.items.GetEnumerator(); }
	}
}
