// Stand-in for the missing rest of the control library: a control's value lists, by key.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win.UltraWinGrid;

namespace Infragistics.Win
{
	/// <summary>
	/// A control's value lists, by key.
	/// </summary>
	public class ValueListsCollection : IEnumerable<ValueList>
	{
		private readonly List<ValueList> items = new List<ValueList>();

		/// <summary>The number of lists.</summary>
		public int Count { get { return this.items.Count; } }

		/// <summary>The list at the index.</summary>
		public ValueList this[int index] { get { return this.items[index]; } }

		/// <summary>Adds the list.</summary>
		public ValueList Add( ValueList list ) { this.items.Add( list ); return list; }

		/// <summary>Removes all lists.</summary>
		public void Clear() { this.items.Clear(); }

		/// <summary>Enumerates the lists.</summary>
		public IEnumerator<ValueList> GetEnumerator() { return this.items.GetEnumerator(); }

		IEnumerator IEnumerable.GetEnumerator() { return this.items.GetEnumerator(); }
	}
}
