// Stand-in for the missing rest of the control library: a row of an UltraDataSource band.
using System;
using System.Collections.Generic;

namespace Infragistics.Win.UltraWinDataSource
{
	/// <summary>
	/// A row of a data source band: its cell values by column and its child rows in each child band.
	/// </summary>
	public class UltraDataRow
	{
		private UltraDataBand band;
		private UltraDataRow parentRow;
		internal UltraDataRowsCollection parentCollection;
		private Dictionary<UltraDataColumn, object> values = new Dictionary<UltraDataColumn, object>();
		private Dictionary<UltraDataBand, UltraDataRowsCollection> childRows = new Dictionary<UltraDataBand, UltraDataRowsCollection>();

		private object[] pendingValues;

		internal UltraDataRow( UltraDataBand band, UltraDataRow parentRow )
		{
			this.band = band;
			this.parentRow = parentRow;
		}

		/// <summary>
		/// Creates a row not yet in a data source, with its values as column key and value pairs
		/// (key, value, key, value, ...); they are set when the row is added to a rows collection.
		/// </summary>
		public UltraDataRow( object[] keyValuePairs )
		{
			this.pendingValues = keyValuePairs;
		}

		/// <summary>Joins the row to the band (for a row created on its own) and sets its pending values.</summary>
		internal void Attach( UltraDataBand band, UltraDataRow parentRow )
		{
			this.band = band;
			this.parentRow = parentRow;
			if ( this.pendingValues != null )
			{
				for ( int i = 0; i + 1 < this.pendingValues.Length; i += 2 )
				{
					UltraDataColumn column = band.Columns[Convert.ToString( this.pendingValues[i] )];
					if ( column != null )
						this.values[column] = this.pendingValues[i + 1];
				}
				this.pendingValues = null;
			}
		}

		/// <summary>The band of the row.</summary>
		public UltraDataBand Band { get { return this.band; } }

		/// <summary>The row above, or null for a root row.</summary>
		public UltraDataRow ParentRow { get { return this.parentRow; } }

		/// <summary>Position of the row in its collection, or -1 once removed.</summary>
		public int Index { get { return this.parentCollection == null ? -1 : this.parentCollection.IndexOf( this ); } }

		/// <summary>Free data of the caller.</summary>
		public object Tag { get; set; }

		/// <summary>Gets or sets the value in the column with the key.</summary>
		public object this[ string key ]
		{
			get { return this.GetCellValue( key ); }
			set { this.SetCellValue( key, value ); }
		}

		/// <summary>The value in the column with the key.</summary>
		public object GetCellValue( string key )
		{
			return this.GetCellValue( this.GetColumn( key ) );
		}

		/// <summary>The value in the column at the index.</summary>
		public object GetCellValue( int columnIndex )
		{
			return this.GetCellValue( this.band.Columns[columnIndex] );
		}

		/// <summary>The value in the column; the column's default value when never set; DBNull when empty.</summary>
		public object GetCellValue( UltraDataColumn column )
		{
			object value;
			if ( this.values.TryGetValue( column, out value ) )
				return value ?? DBNull.Value;
			return column.DefaultValue ?? DBNull.Value;
		}

		/// <summary>Sets the value in the column with the key, raising the update events.</summary>
		public void SetCellValue( string key, object value )
		{
			this.SetCellValue( this.GetColumn( key ), value, true );
		}

		/// <summary>Sets the value in the column with the key; fireNotifications raises the update events.</summary>
		public void SetCellValue( string key, object value, bool fireNotifications )
		{
			this.SetCellValue( this.GetColumn( key ), value, fireNotifications );
		}

		/// <summary>Sets the value in the column at the index, raising the update events.</summary>
		public void SetCellValue( int columnIndex, object value )
		{
			this.SetCellValue( this.band.Columns[columnIndex], value, true );
		}

		/// <summary>Sets the value in the column, raising the update events.</summary>
		public void SetCellValue( UltraDataColumn column, object value )
		{
			this.SetCellValue( column, value, true );
		}

		/// <summary>Sets the value in the column; fireNotifications raises the update events (the updating one may cancel).</summary>
		public void SetCellValue( UltraDataColumn column, object value, bool fireNotifications )
		{
			UltraDataSource ds = this.band.DataSource;

			if ( fireNotifications && ds != null && !ds.OnCellDataUpdating( this, column, value ) )
				return;

			this.values[column] = value;

			if ( fireNotifications && ds != null )
				ds.OnCellDataUpdated( this, column );

			if ( this.parentCollection != null )
				this.parentCollection.NotifyItemChanged( this );
		}

		/// <summary>The rows of this row in the child band at the index.</summary>
		public UltraDataRowsCollection GetChildRows( int childBandIndex )
		{
			return this.GetChildRows( this.band.ChildBands[childBandIndex] );
		}

		/// <summary>The rows of this row in the child band with the key.</summary>
		public UltraDataRowsCollection GetChildRows( string childBandKey )
		{
			UltraDataBand child = this.band.ChildBands[childBandKey];
			if ( child == null )
				throw new ArgumentException( "No child band '" + childBandKey + "'." );
			return this.GetChildRows( child );
		}

		/// <summary>The rows of this row in the child band.</summary>
		public UltraDataRowsCollection GetChildRows( UltraDataBand childBand )
		{
			UltraDataRowsCollection rows;
			if ( !this.childRows.TryGetValue( childBand, out rows ) )
			{
				rows = new UltraDataRowsCollection( this.band.DataSource, childBand, this );
				this.childRows[childBand] = rows;
			}
			return rows;
		}

		private UltraDataColumn GetColumn( string key )
		{
			UltraDataColumn column = this.band.Columns[key];
			if ( column == null )
				throw new ArgumentException( "No column '" + key + "' in band '" + this.band.Key + "'." );
			return column;
		}
	}
}
