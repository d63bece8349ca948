// Stand-in for the missing rest of the control library: the grid's display layout and the rows of its bound list.
using System;
using System.Collections;
using System.ComponentModel;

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

		/// <summary>Rebuilds the band and the rows when the data source or member changed.</summary>
		private void VerifyRows()
		{
			object source = this.DataSource == null ? null : (object)( this.DataSource.GetHashCode() ^ this.DataMember.GetHashCode() );
			if ( this.rows != null && object.Equals( source, this.rowsSource ) )
				return;
			this.rowsSource = source;
			this.bandZero = new UltraGridBand( this.DataMember.Length > 0 ? this.DataMember : "Band 0" );
			this.bandZero.Layout = this.DisplayLayout;
			foreach ( PropertyDescriptor property in this.GetBoundProperties() )
			{
				if ( typeof( IList ).IsAssignableFrom( property.PropertyType ) )
					continue;
				UltraGridColumn column = this.bandZero.Columns.Add( property.Name );
				column.PropertyDescriptor = property;
			}
			this.rows = new RowsCollection( this.bandZero, null );
			IList list = this.GetBoundList();
			if ( list != null )
				foreach ( object item in list )
					this.rows.InternalAdd( new UltraGridRow( this.bandZero, this.rows, item ) );
			this.FireEvent( GridEventIds.InitializeLayout, new InitializeLayoutEventArgs( this.DisplayLayout ) );
			foreach ( UltraGridRow row in this.rows )
				this.FireEvent( GridEventIds.InitializeRow, new InitializeRowEventArgs( row, false ) );
		}
	}
}
