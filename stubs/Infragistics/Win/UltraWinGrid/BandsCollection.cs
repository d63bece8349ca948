// Stand-in for the missing rest of the control library: the layout's bands, one for the bound list and one for each child relation.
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
	/// The layout's bands, one for the bound list and one for each child relation.
	/// </summary>
	public partial class BandsCollection : IEnumerable<UltraGridBand>
	{
		private readonly List<UltraGridBand> items = new List<UltraGridBand>();

		/// <summary>The number of items.</summary>
		public int Count { get { return this.items.Count; } }

		/// <summary>The item at the index.</summary>
		public UltraGridBand this[int index] { get { return this.items[index]; } }

		/// <summary>Adds the item.</summary>
		internal int InternalAdd( UltraGridBand item ) { this.items.Add( item ); return this.items.Count - 1; }

		/// <summary>Removes the item.</summary>
		internal void InternalRemove( UltraGridBand item ) { this.items.Remove( item ); }

		/// <summary>Removes all items.</summary>
		internal void InternalClear() { this.items.Clear(); }

		/// <summary>The index of the item, or -1.</summary>
		public int IndexOf( UltraGridBand item ) { return this.items.IndexOf( item ); }

		/// <summary>Whether the collection holds the item.</summary>
		public bool Contains( UltraGridBand item ) { return this.items.Contains( item ); }

		/// <summary>Enumerates the items.</summary>
		public BandEnumerator GetEnumerator() { return new BandEnumerator( this.items ); }

		IEnumerator<UltraGridBand> IEnumerable<UltraGridBand>.GetEnumerator() { return new BandEnumerator( this.items ); }

		IEnumerator IEnumerable.GetEnumerator() { return this.items.GetEnumerator(); }
	}
}
