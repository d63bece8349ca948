// Stand-in for the missing rest of the control library: the columns of a band, by position and by key.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>
	/// The columns of a band (or group), by position and by key (case-insensitive, as the grid matches keys).
	/// </summary>
	public partial class ColumnsCollection : IEnumerable<UltraGridColumn>
	{
		private readonly List<UltraGridColumn> items = new List<UltraGridColumn>();
		private readonly UltraGridBand band;

		/// <summary>Creates an empty collection.</summary>
		internal ColumnsCollection()
		{
		}

		/// <summary>Creates the columns of the band.</summary>
		internal ColumnsCollection( UltraGridBand band )
		{
			this.band = band;
		}

		/// <summary>The number of columns.</summary>
		public int Count { get { return this.items.Count; } }

		/// <summary>The number of columns (as the array-style callers name it).</summary>
		internal int Length { get { return this.items.Count; } }

		/// <summary>The column at the position.</summary>
		public UltraGridColumn this[int index] { get { return this.items[index]; } }

		/// <summary>The column of the key; throws when there is none.</summary>
		public UltraGridColumn this[string key]
		{
			get
			{
				int i = this.IndexOf( key );
				if ( i < 0 )
					throw new ArgumentException( "Key not found: " + key, "key" );
				return this.items[i];
			}
		}

		/// <summary>True if a column has the key.</summary>
		public bool Exists( string key )
		{
			return this.IndexOf( key ) >= 0;
		}

		/// <summary>The position of the column of the key, or -1.</summary>
		public int IndexOf( string key )
		{
			for ( int i = 0; i < this.items.Count; i++ )
				if ( string.Equals( this.items[i].Key, key, StringComparison.OrdinalIgnoreCase ) )
					return i;
			return -1;
		}

		/// <summary>The position of the column, or -1.</summary>
		public int IndexOf( UltraGridColumn column )
		{
			return this.items.IndexOf( column );
		}

		/// <summary>True if the collection holds the column.</summary>
		public bool Contains( UltraGridColumn column )
		{
			return this.items.Contains( column );
		}

		/// <summary>Adds an unbound column with the key.</summary>
		public UltraGridColumn Add( string key )
		{
			UltraGridColumn column = new UltraGridColumn( key );
			this.InternalAdd( column );
			return column;
		}

		/// <summary>Adds the column and gives it the band.</summary>
		internal int InternalAdd( UltraGridColumn column )
		{
			if ( this.band != null )
				column.InitBand( this.band );
			this.items.Add( column );
			return this.items.Count - 1;
		}

		/// <summary>Removes the column.</summary>
		public void Remove( UltraGridColumn column )
		{
			this.items.Remove( column );
		}

		/// <summary>Removes the column of the key.</summary>
		public void Remove( string key )
		{
			int i = this.IndexOf( key );
			if ( i >= 0 )
				this.items.RemoveAt( i );
		}

		/// <summary>Removes all columns.</summary>
		internal void InternalClear()
		{
			this.items.Clear();
		}

		/// <summary>Clears the cached drawing values of the columns.</summary>
		internal void ClearDrawCache()
		{
			foreach ( UltraGridColumn column in this.items )
				column.ClearFontCache();
		}

		/// <summary>Sorts the columns with the comparer.</summary>
		internal void Sort( IComparer<UltraGridColumn> comparer )
		{
			this.items.Sort( comparer );
		}

		/// <summary>Enumerates the columns.</summary>
		public ColumnEnumerator GetEnumerator() { return new ColumnEnumerator( this.items ); }

		IEnumerator<UltraGridColumn> IEnumerable<UltraGridColumn>.GetEnumerator() { return this.items.GetEnumerator(); }

		IEnumerator IEnumerable.GetEnumerator() { return this.items.GetEnumerator(); }
	}
}
