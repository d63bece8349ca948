// Stand-in for the missing rest of the control library: the columns of an UltraDataBand.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Win.UltraWinDataSource
{
	/// <summary>
	/// The columns of a band, found by index or key.
	/// </summary>
	public class UltraDataColumnsCollection : IEnumerable
	{
		private UltraDataBand band;
		private List<UltraDataColumn> list = new List<UltraDataColumn>();

		internal UltraDataColumnsCollection( UltraDataBand band )
		{
			this.band = band;
		}

		/// <summary>Number of columns.</summary>
		public int Count { get { return this.list.Count; } }

		/// <summary>The column at the index.</summary>
		public UltraDataColumn this[int index] { get { return this.list[index]; } }

		/// <summary>The column with the key, or null.</summary>
		public UltraDataColumn this[string key]
		{
			get
			{
				foreach ( UltraDataColumn column in this.list )
				{
					if ( string.Equals( column.Key, key, StringComparison.OrdinalIgnoreCase ) )
						return column;
				}
				return null;
			}
		}

		/// <summary>Adds a string column with the key.</summary>
		public UltraDataColumn Add( string key )
		{
			return this.Add( key, typeof( string ) );
		}

		/// <summary>Adds a column with the key and data type.</summary>
		public UltraDataColumn Add( string key, Type dataType )
		{
			UltraDataColumn column = new UltraDataColumn( key );
			column.DataType = dataType;
			this.Add( column );
			return column;
		}

		/// <summary>Adds the column.</summary>
		public int Add( UltraDataColumn column )
		{
			if ( column == null )
				throw new ArgumentNullException( "column" );
			if ( this.Exists( column.Key ) )
				throw new ArgumentException( "A column with the key '" + column.Key + "' already exists." );

			column.SetBand( this.band );
			this.list.Add( column );
			this.OnSchemaChanged();
			return this.list.Count - 1;
		}

		/// <summary>Adds the columns (UltraDataColumn objects or key strings).</summary>
		public void AddRange( object[] columns )
		{
			foreach ( object item in columns )
			{
				if ( item is UltraDataColumn )
					this.Add( (UltraDataColumn)item );
				else if ( item != null )
					this.Add( item.ToString() );
			}
		}

		/// <summary>Removes the column.</summary>
		public void Remove( UltraDataColumn column )
		{
			if ( this.list.Remove( column ) )
			{
				column.SetBand( null );
				this.OnSchemaChanged();
			}
		}

		/// <summary>Removes the column with the key.</summary>
		public void Remove( string key )
		{
			UltraDataColumn column = this[key];
			if ( column != null )
				this.Remove( column );
		}

		/// <summary>Removes the column at the index.</summary>
		public void RemoveAt( int index )
		{
			this.Remove( this.list[index] );
		}

		/// <summary>Removes all columns.</summary>
		public void Clear()
		{
			this.list.Clear();
			this.OnSchemaChanged();
		}

		/// <summary>True if a column has the key.</summary>
		public bool Exists( string key )
		{
			return this[key] != null;
		}

		/// <summary>Position of the column, or -1.</summary>
		public int IndexOf( UltraDataColumn column )
		{
			return this.list.IndexOf( column );
		}

		/// <summary>Position of the column with the key, or -1.</summary>
		public int IndexOf( string key )
		{
			return this.list.IndexOf( this[key] );
		}

		/// <summary>Enumerates the columns.</summary>
		public IEnumerator GetEnumerator()
		{
			return this.list.GetEnumerator();
		}

		private void OnSchemaChanged()
		{
			if ( this.band != null && this.band.DataSource != null && this.band.ParentBand == null )
				this.band.DataSource.Rows.NotifySchemaChanged();
		}
	}
}
