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

		/// <summary>Adds a new empty value list.</summary>
		public ValueList Add() { return this.Add( new ValueList() ); }

		/// <summary>Removes all lists.</summary>
		public void Clear() { this.items.Clear(); }

		/// <summary>Gives the value lists the owner's appearances collection (they keep their own appearances here).</summary>
		public void InitAppearances( object appearances ) { }

		/// <summary>Connects the value lists' appearance holders to the owner's appearances (they keep their own appearances here).</summary>
		public void InitAppearanceHolders() { }

		/// <summary>Copies the value lists of another collection.</summary>
		public void InitializeFrom( ValueListsCollection source )
		{
			this.items.Clear();
			if ( source != null )
				this.items.AddRange( source.items );
		}

		/// <summary>Enumerates the lists.</summary>
		public IEnumerator<ValueList> GetEnumerator() { return this.items.GetEnumerator(); }

		IEnumerator IEnumerable.GetEnumerator() { return this.items.GetEnumerator(); }
	}
}
