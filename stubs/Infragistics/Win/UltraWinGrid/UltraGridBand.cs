// Stand-in for the missing rest of the control library: the rest of the grid band: its serialization.
using System;
using System.Linq;
using System.Runtime.Serialization;
using System.Security.Permissions;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>
	/// The rest of the band that the part lacks: writing the band into a saved layout, reading it back
	/// and giving a loaded band's column settings to the band of the same key.
	/// </summary>
	[Serializable]
	public partial class UltraGridBand
	{
		/// <summary>The columns of a band read from a saved layout, in their visible order, and the keys of the columns it was sorted by.</summary>
		private UltraGridColumn[] loadedColumns;
		private string[] loadedSortedColumns;

		/// <summary>Reads a band of a saved layout: its key, its columns (in their visible order) and the columns it is sorted by
		/// (kept aside: the columns are read completely only once the whole layout is).</summary>
		protected UltraGridBand( SerializationInfo info, StreamingContext context ) : this( info.GetString( "Key" ) )
		{
			this.loadedColumns = (UltraGridColumn[])info.GetValue( "Columns", typeof( UltraGridColumn[] ) );
			this.loadedSortedColumns = (string[])info.GetValue( "SortedColumns", typeof( string[] ) );
		}

		/// <summary>Writes the band's key, its columns (in their visible order) and the keys of the columns it is sorted by into the saved layout.</summary>
		[SecurityPermission( SecurityAction.Demand, SerializationFormatter = true )]
		void ISerializable.GetObjectData( SerializationInfo info, StreamingContext context )
		{
			info.AddValue( "Key", this.Key );
			info.AddValue( "Columns", UltraGridColumn.GetColumnsInVisibleOrder( this ).ToArray() );
			info.AddValue( "SortedColumns", this.SortedColumns.Select( c => c.Key ).ToArray() );
		}

		/// <summary>Gives the columns of the band the widths, visible order, sort and grouping of the loaded band's columns of the same keys.</summary>
		internal void InitializeFrom( UltraGridBand source )
		{
			if ( source.loadedColumns == null )
				return;
			for ( int i = 0; i < source.loadedColumns.Length; i++ )
			{
				if ( !this.Columns.Exists( source.loadedColumns[i].Key ) )
					continue;
				UltraGridColumn column = this.Columns[source.loadedColumns[i].Key];
				column.Width = source.loadedColumns[i].Width;
				column.Header.VisiblePosition = i;
			}
			foreach ( string key in source.loadedSortedColumns )
			{
				UltraGridColumn loaded = Array.Find( source.loadedColumns, c => c.Key == key );
				if ( loaded != null && this.Columns.Exists( key ) )
					this.SortedColumns.Add( this.Columns[key], loaded.SortIndicator == SortIndicator.Descending, loaded.IsGroupByColumn );
			}
			// then the columns the loaded band was not sorted by stop sorting it (and lose a direction a designer gave them)
			foreach ( UltraGridColumn loaded in source.loadedColumns )
			{
				if ( Array.IndexOf( source.loadedSortedColumns, loaded.Key ) >= 0 || !this.Columns.Exists( loaded.Key ) )
					continue;
				UltraGridColumn column = this.Columns[loaded.Key];
				this.SortedColumns.Remove( column );
				if ( column.SortIndicator != SortIndicator.Disabled )
					column.SortIndicator = SortIndicator.None;
			}
		}
	}
}
