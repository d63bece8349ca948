// Stand-in for the missing rest of the control library: the grid's display layout and the rows of its bound list.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using Infragistics.Win.UltraWinDataSource;

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>
	/// The grid's display layout and its root rows: band zero takes a column for each property of the
	/// bound list's items, and a row for each item of the list.
	/// </summary>
	public abstract partial class UltraGridBase
	{
		private UltraGridLayout displayLayout;
		private UltraGridBand bandZero;
		private RowsCollection rows;
		private object rowsSource;

		/// <summary>The layout the grid shows its data with.</summary>
		[Browsable( false ), DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
		public UltraGridLayout DisplayLayout
		{
			get
			{
				if ( this.displayLayout == null )
				{
					this.displayLayout = new UltraGridLayout();
					this.displayLayout.Grid = this;
				}
				return this.displayLayout;
			}
		}

		/// <summary>The band of the bound list (band zero), made from its item properties.</summary>
		internal UltraGridBand BandZero
		{
			get
			{
				this.VerifyRows();
				return this.bandZero;
			}
		}

		/// <summary>The root rows: one for each item of the bound list.</summary>
		[Browsable( false )]
		public RowsCollection Rows
		{
			get
			{
				this.VerifyRows();
				return this.rows;
			}
		}

		/// <summary>The root rows if they were made (no binding is done to get them).</summary>
		internal RowsCollection RowsIfMade { get { return this.rows; } }

		/// <summary>Rebuilds the band and the rows when the data source or member changed.</summary>
		private void VerifyRows()
		{
			object source = this.DataSource == null ? null : (object)( this.DataSource.GetHashCode() ^ this.DataMember.GetHashCode() );
			if ( this.rows != null && object.Equals( source, this.rowsSource ) )
				return;
			this.rowsSource = source;
			this.childGridBands.Clear();
			this.bandZero = new UltraGridBand( this.DataMember.Length > 0 ? this.DataMember : "Band 0" );
			this.bandZero.Layout = this.DisplayLayout;
			foreach ( PropertyDescriptor property in this.GetBoundProperties() )
			{
				if ( typeof( IList ).IsAssignableFrom( property.PropertyType ) )
					continue;
				// a bound column the designer set up (activation, hidden, width, position) is the designer's column
				UltraGridColumn column = this.GetDesignedColumn( property.Name );
				if ( column != null )
					this.bandZero.Columns.InternalAdd( column );
				else
					column = this.bandZero.Columns.Add( property.Name );
				column.PropertyDescriptor = property;
			}
			// the unbound columns the designer added to the band of the same key (e.g. button columns) join it
			foreach ( UltraGridBand designed in this.DisplayLayout.BandsSerializer )
				if ( designed.Key == this.bandZero.Key )
					foreach ( UltraGridColumn column in designed.Columns )
						if ( column.PropertyDescriptor == null && !this.bandZero.Columns.Exists( column.Key ) )
							this.bandZero.Columns.InternalAdd( column );
			// and band zero shows its column headers as the designer's band does
			foreach ( UltraGridBand designed in this.DisplayLayout.BandsSerializer )
				if ( designed.Key == this.bandZero.Key )
					this.bandZero.ColHeadersVisible = designed.ColHeadersVisible;
			this.rows = new RowsCollection( this.bandZero, null );
			IList list = this.GetBoundList();
			if ( list != null )
				foreach ( object item in list )
					this.rows.InternalAdd( new UltraGridRow( this.bandZero, this.rows, item ) );
			this.HookBoundList( list );
			this.FireEvent( GridEventIds.InitializeLayout, new InitializeLayoutEventArgs( this.DisplayLayout ) );
			foreach ( UltraGridRow row in this.rows )
				this.FireEvent( GridEventIds.InitializeRow, new InitializeRowEventArgs( row, false ) );
		}

		/// <summary>The grid bands made for the child bands of the bound UltraDataSource band.</summary>
		private readonly Dictionary<UltraDataBand, UltraGridBand> childGridBands = new Dictionary<UltraDataBand, UltraGridBand>();

		/// <summary>A grid band for each child band (at any depth) of the bound UltraDataSource band, parent before child,
		/// made when first asked for and given the data band's columns added since. Plain bound lists have none.</summary>
		internal List<UltraGridBand> GetChildBands()
		{
			List<UltraGridBand> bands = new List<UltraGridBand>();
			UltraDataRowsCollection list = this.GetBoundList() as UltraDataRowsCollection;
			if ( list != null && this.BandZero != null )
				this.AddChildBands( list.Band, this.bandZero, bands );
			return bands;
		}

		private void AddChildBands( UltraDataBand dataBand, UltraGridBand parentBand, List<UltraGridBand> bands )
		{
			foreach ( UltraDataBand child in dataBand.ChildBands )
			{
				UltraGridBand band;
				if ( !this.childGridBands.TryGetValue( child, out band ) )
				{
					band = new UltraGridBand( child.Key );
					band.Layout = this.DisplayLayout;
					band.ParentBand = parentBand;
					this.childGridBands[child] = band;
				}
				if ( band.Columns.Count < child.Columns.Count )
					foreach ( PropertyDescriptor property in UltraDataRowsCollection.GetBandProperties( child ) )
						if ( !typeof( IList ).IsAssignableFrom( property.PropertyType ) && !band.Columns.Exists( property.Name ) )
							band.Columns.Add( property.Name ).PropertyDescriptor = property;
				bands.Add( band );
				this.AddChildBands( child, band, bands );
			}
		}

		/// <summary>The column of the key in the designer's band of band zero's key, or null.</summary>
		private UltraGridColumn GetDesignedColumn( string key )
		{
			foreach ( UltraGridBand designed in this.DisplayLayout.BandsSerializer )
				if ( designed.Key == this.bandZero.Key && designed.Columns.Exists( key ) )
					return designed.Columns[key];
			return null;
		}

		private IBindingList hookedList;

		/// <summary>Follows the changes of the bound list (when it reports them).</summary>
		private void HookBoundList( IList list )
		{
			IBindingList bindingList = list as IBindingList;
			if ( bindingList == this.hookedList )
				return;
			if ( this.hookedList != null )
				this.hookedList.ListChanged -= this.OnBoundListChanged;
			this.hookedList = bindingList;
			if ( bindingList != null )
				bindingList.ListChanged += this.OnBoundListChanged;
		}

		/// <summary>Keeps the rows in step with the bound list: a row for an added item, none for a deleted one,
		/// all rows made again (band kept) when the list was reset or reordered or its items' columns changed.</summary>
		private void OnBoundListChanged( object sender, ListChangedEventArgs e )
		{
			IList list = sender as IList;
			if ( this.rows == null || list == null || this.IsDisposed )
				return;
			switch ( e.ListChangedType )
			{
				case ListChangedType.ItemChanged:
					break;
				case ListChangedType.ItemAdded:
					if ( e.NewIndex < 0 || e.NewIndex >= list.Count )
						goto default;
					UltraGridRow added = new UltraGridRow( this.bandZero, this.rows, list[e.NewIndex] );
					this.rows.InternalInsert( e.NewIndex, added );
					this.FireEvent( GridEventIds.InitializeRow, new InitializeRowEventArgs( added, false ) );
					break;
				case ListChangedType.ItemDeleted:
					UltraGridRow deleted = this.rows.InternalRemoveAt( e.NewIndex );
					if ( deleted == null )
						goto default;
					this.ForgetRow( deleted );
					break;
				case ListChangedType.PropertyDescriptorChanged:
					// a column added to or removed from the list's items is one of band zero's, or no longer
					PropertyDescriptorCollection properties = this.GetBoundProperties();
					foreach ( PropertyDescriptor property in properties )
						if ( !typeof( IList ).IsAssignableFrom( property.PropertyType ) && !this.bandZero.Columns.Exists( property.Name ) )
							this.bandZero.Columns.Add( property.Name ).PropertyDescriptor = property;
					for ( int i = this.bandZero.Columns.Count - 1; i >= 0; i-- )
						if ( this.bandZero.Columns[i].PropertyDescriptor != null && properties.Find( this.bandZero.Columns[i].Key, false ) == null )
							this.bandZero.Columns.Remove( this.bandZero.Columns[i] );
					goto default;
				default:
					foreach ( UltraGridRow row in this.rows )
						this.ForgetRow( row );
					this.rows.InternalClear();
					foreach ( object item in list )
						this.rows.InternalAdd( new UltraGridRow( this.bandZero, this.rows, item ) );
					this.rows.ApplySort();
					foreach ( UltraGridRow row in this.rows )
						this.FireEvent( GridEventIds.InitializeRow, new InitializeRowEventArgs( row, false ) );
					break;
			}
			this.Invalidate();
		}

		/// <summary>Drops a row that left the list from the selection and from being the active row.</summary>
		private void ForgetRow( UltraGridRow row )
		{
			UltraGrid grid = this as UltraGrid;
			if ( grid != null && grid.Selected.Rows.Contains( row ) )
				grid.Selected.Rows.InternalRemove( row );
			// a cell of the row left in edit mode closes its editor
			if ( grid != null && grid.ActiveCellInternal != null && grid.ActiveCellInternal.Row == row && grid.ActiveCellInternal.IsInEditMode )
				grid.ActiveCellInternal.ExitEditMode( true, true );
			if ( this.ActiveRow == row )
				this.ActiveRow = null;
		}
	}
}
