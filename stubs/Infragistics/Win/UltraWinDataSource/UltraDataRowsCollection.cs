// Stand-in for the missing rest of the control library: the rows of an UltraDataSource band, a bindable list.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace Infragistics.Win.UltraWinDataSource
{
	/// <summary>
	/// The rows of one band under one parent row (or the root rows). Bound controls see the band's
	/// columns as properties of each row, and each child band as a list property.
	/// </summary>
	public class UltraDataRowsCollection : IBindingList, ITypedList, IUltraDataRowsCollection
	{
		private UltraDataSource dataSource;
		private UltraDataBand band;
		private UltraDataRow parentRow;
		private List<UltraDataRow> list = new List<UltraDataRow>();

		internal UltraDataRowsCollection( UltraDataSource dataSource, UltraDataBand band, UltraDataRow parentRow )
		{
			this.dataSource = dataSource;
			this.band = band;
			this.parentRow = parentRow;
		}

		/// <summary>The band of the rows.</summary>
		public UltraDataBand Band { get { return this.band; } }

		/// <summary>The row that owns these rows, or null for the root rows.</summary>
		public UltraDataRow ParentRow { get { return this.parentRow; } }

		/// <summary>Number of rows.</summary>
		public int Count { get { return this.list.Count; } }

		/// <summary>The row at the index.</summary>
		public UltraDataRow this[int index] { get { return this.list[index]; } }

		/// <summary>Adds a row with default values, raising RowAdded.</summary>
		public UltraDataRow Add()
		{
			return this.Insert( this.list.Count, null, true );
		}

		/// <summary>Adds a row with default values; fireNotifications raises RowAdded.</summary>
		public UltraDataRow Add( bool fireNotifications )
		{
			return this.Insert( this.list.Count, null, fireNotifications );
		}

		/// <summary>Adds a row whose values follow the band's column order.</summary>
		public UltraDataRow Add( object[] values )
		{
			return this.Insert( this.list.Count, values, true );
		}

		/// <summary>Adds a row whose values follow the band's column order; fireNotifications raises RowAdded.</summary>
		public UltraDataRow Add( bool fireNotifications, object[] values )
		{
			return this.Insert( this.list.Count, values, fireNotifications );
		}

		/// <summary>Adds the rows: each item is an UltraDataRow made on its own, or an array of values in column order.</summary>
		public void AddRange( object[] rows )
		{
			foreach ( object item in rows )
			{
				UltraDataRow row = item as UltraDataRow;
				if ( row == null )
				{
					this.Add( item as object[] );
					continue;
				}
				if ( row.parentCollection != null )
					throw new ArgumentException( "The row already belongs to a rows collection." );
				row.Attach( this.band, this.parentRow );
				row.parentCollection = this;
				this.list.Add( row );
				if ( this.dataSource != null )
					this.dataSource.OnRowAdded( row );
				this.OnListChanged( new ListChangedEventArgs( ListChangedType.ItemAdded, this.list.Count - 1 ) );
			}
		}

		/// <summary>Inserts a row with default values at the index.</summary>
		public UltraDataRow Insert( int index )
		{
			return this.Insert( index, null, true );
		}

		/// <summary>Inserts a row whose values follow the band's column order at the index.</summary>
		public UltraDataRow Insert( int index, object[] values )
		{
			return this.Insert( index, values, true );
		}

		private UltraDataRow Insert( int index, object[] values, bool fireNotifications )
		{
			UltraDataRow row = new UltraDataRow( this.band, this.parentRow );
			if ( values != null )
			{
				int n = Math.Min( values.Length, this.band.Columns.Count );
				for ( int i = 0; i < n; i++ )
					row.SetCellValue( this.band.Columns[i], values[i], false );
			}
			row.parentCollection = this;
			this.list.Insert( index, row );

			if ( fireNotifications && this.dataSource != null )
				this.dataSource.OnRowAdded( row );

			this.OnListChanged( new ListChangedEventArgs( ListChangedType.ItemAdded, index ) );
			return row;
		}

		/// <summary>Removes the row, raising RowDeleted.</summary>
		public void Remove( UltraDataRow row )
		{
			int index = this.list.IndexOf( row );
			if ( index >= 0 )
				this.RemoveAt( index );
		}

		/// <summary>Removes the row (the notifications are raised either way).</summary>
		public void Remove( UltraDataRow row, bool fireNotifications )
		{
			this.Remove( row );
		}

		/// <summary>Removes the row at the index, raising RowDeleted.</summary>
		public void RemoveAt( int index )
		{
			UltraDataRow row = this.list[index];
			this.list.RemoveAt( index );
			row.parentCollection = null;

			if ( this.dataSource != null )
				this.dataSource.OnRowDeleted( row );

			this.OnListChanged( new ListChangedEventArgs( ListChangedType.ItemDeleted, index ) );
		}

		/// <summary>Removes all rows.</summary>
		public void Clear()
		{
			foreach ( UltraDataRow row in this.list )
				row.parentCollection = null;
			this.list.Clear();
			this.NotifyReset();
		}

		/// <summary>Position of the row, or -1.</summary>
		public int IndexOf( UltraDataRow row )
		{
			return this.list.IndexOf( row );
		}

		/// <summary>True if the row is in the collection.</summary>
		public bool Contains( UltraDataRow row )
		{
			return this.list.Contains( row );
		}

		/// <summary>Enumerates the rows.</summary>
		public IEnumerator GetEnumerator()
		{
			return this.list.GetEnumerator();
		}

		#region Binding

		/// <summary>Raised when rows are added, removed or changed.</summary>
		public event ListChangedEventHandler ListChanged;

		internal void NotifyReset()
		{
			this.OnListChanged( new ListChangedEventArgs( ListChangedType.Reset, -1 ) );
		}

		internal void NotifySchemaChanged()
		{
			this.OnListChanged( new ListChangedEventArgs( ListChangedType.PropertyDescriptorChanged, null ) );
		}

		internal void NotifyItemChanged( UltraDataRow row )
		{
			int index = this.list.IndexOf( row );
			if ( index >= 0 )
				this.OnListChanged( new ListChangedEventArgs( ListChangedType.ItemChanged, index ) );
		}

		private void OnListChanged( ListChangedEventArgs e )
		{
			if ( this.dataSource != null && this.dataSource.NotificationsSuspended )
				return;
			if ( this.ListChanged != null )
				this.ListChanged( this, e );
		}

		PropertyDescriptorCollection ITypedList.GetItemProperties( PropertyDescriptor[] listAccessors )
		{
			UltraDataBand target = this.band;
			if ( listAccessors != null && listAccessors.Length > 0 )
			{
				ChildBandDescriptor last = listAccessors[listAccessors.Length - 1] as ChildBandDescriptor;
				if ( last != null )
					target = last.ChildBand;
			}
			return GetBandProperties( target );
		}

		string ITypedList.GetListName( PropertyDescriptor[] listAccessors )
		{
			return this.band.Key;
		}

		internal static PropertyDescriptorCollection GetBandProperties( UltraDataBand band )
		{
			List<PropertyDescriptor> props = new List<PropertyDescriptor>();
			foreach ( UltraDataColumn column in band.Columns )
				props.Add( new ColumnDescriptor( column ) );
			foreach ( UltraDataBand child in band.ChildBands )
				props.Add( new ChildBandDescriptor( child ) );
			return new PropertyDescriptorCollection( props.ToArray() );
		}

		bool IBindingList.AllowNew { get { return this.band.AllowAdd; } }
		bool IBindingList.AllowEdit { get { return true; } }
		bool IBindingList.AllowRemove { get { return this.band.AllowDeleteResolved; } }
		bool IBindingList.SupportsChangeNotification { get { return true; } }
		bool IBindingList.SupportsSearching { get { return false; } }
		bool IBindingList.SupportsSorting { get { return false; } }
		bool IBindingList.IsSorted { get { return false; } }
		PropertyDescriptor IBindingList.SortProperty { get { return null; } }
		ListSortDirection IBindingList.SortDirection { get { return ListSortDirection.Ascending; } }
		/// <summary>A row added through the binding list (a bound grid's add-row) starts with no value (DBNull) in each
		/// cell whose column has no default value.</summary>
		object IBindingList.AddNew()
		{
			object[] values = new object[this.band.Columns.Count];
			for ( int i = 0; i < values.Length; i++ )
				values[i] = this.band.Columns[i].DefaultValue ?? DBNull.Value;
			return this.Add( values );
		}
		void IBindingList.AddIndex( PropertyDescriptor property ) { }
		void IBindingList.ApplySort( PropertyDescriptor property, ListSortDirection direction ) { throw new NotSupportedException(); }
		int IBindingList.Find( PropertyDescriptor property, object key ) { throw new NotSupportedException(); }
		void IBindingList.RemoveIndex( PropertyDescriptor property ) { }
		void IBindingList.RemoveSort() { throw new NotSupportedException(); }

		bool IList.IsReadOnly { get { return false; } }
		bool IList.IsFixedSize { get { return false; } }
		object IList.this[int index] { get { return this.list[index]; } set { throw new NotSupportedException(); } }
		int IList.Add( object value ) { UltraDataRow row = this.Add(); return row.Index; }
		bool IList.Contains( object value ) { return this.list.Contains( value as UltraDataRow ); }
		int IList.IndexOf( object value ) { return this.list.IndexOf( value as UltraDataRow ); }
		void IList.Insert( int index, object value ) { this.Insert( index ); }
		void IList.Remove( object value ) { this.Remove( value as UltraDataRow ); }
		bool ICollection.IsSynchronized { get { return false; } }
		object ICollection.SyncRoot { get { return this; } }
		void ICollection.CopyTo( Array array, int index ) { ( (ICollection)this.list ).CopyTo( array, index ); }

		private class ColumnDescriptor : PropertyDescriptor
		{
			private UltraDataColumn column;

			public ColumnDescriptor( UltraDataColumn column ) : base( column.Key, null )
			{
				this.column = column;
			}

			public override Type ComponentType { get { return typeof( UltraDataRow ); } }
			public override bool IsReadOnly { get { return this.column.ReadOnly == DefaultableBoolean.True; } }
			public override Type PropertyType { get { return this.column.DataType; } }
			public override string DisplayName { get { return this.column.Caption ?? this.column.Key; } }
			public override bool CanResetValue( object component ) { return false; }
			public override void ResetValue( object component ) { }
			public override bool ShouldSerializeValue( object component ) { return false; }
			public override object GetValue( object component ) { return ( (UltraDataRow)component ).GetCellValue( this.column ); }
			public override void SetValue( object component, object value ) { ( (UltraDataRow)component ).SetCellValue( this.column, value ); }
		}

		private class ChildBandDescriptor : PropertyDescriptor
		{
			public readonly UltraDataBand ChildBand;

			public ChildBandDescriptor( UltraDataBand childBand ) : base( childBand.Key, null )
			{
				this.ChildBand = childBand;
			}

			public override Type ComponentType { get { return typeof( UltraDataRow ); } }
			public override bool IsReadOnly { get { return true; } }
			public override Type PropertyType { get { return typeof( UltraDataRowsCollection ); } }
			public override bool CanResetValue( object component ) { return false; }
			public override void ResetValue( object component ) { }
			public override bool ShouldSerializeValue( object component ) { return false; }
			public override object GetValue( object component ) { return ( (UltraDataRow)component ).GetChildRows( this.ChildBand ); }
			public override void SetValue( object component, object value ) { }
		}

		#endregion Binding
	}
}
