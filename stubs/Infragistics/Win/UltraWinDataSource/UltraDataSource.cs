// Stand-in for the missing rest of the control library: an in-memory bindable data source of bands, columns and rows.
using System;
using System.Collections;
using System.ComponentModel;

namespace Infragistics.Win.UltraWinDataSource
{
	/// <summary>
	/// A data source held in memory: a root band with columns, its rows, and child bands under each row.
	/// Bound controls see the root rows as a bindable list.
	/// </summary>
	public class UltraDataSource : Component, IListSource, ISupportInitialize
	{
		private UltraDataBand band;
		private UltraDataRowsCollection rows;
		private int suspendCount;

		/// <summary>Creates an empty data source.</summary>
		public UltraDataSource()
		{
			this.band = new UltraDataBand( this, null, "Band 0" );
			this.rows = new UltraDataRowsCollection( this, this.band, null );
		}

		/// <summary>Creates an empty data source and adds it to the container.</summary>
		public UltraDataSource( IContainer container ) : this()
		{
			if ( container != null )
				container.Add( this );
		}

		/// <summary>The root band.</summary>
		public UltraDataBand Band { get { return this.band; } }

		/// <summary>The rows of the root band.</summary>
		public UltraDataRowsCollection Rows { get { return this.rows; } }

		/// <summary>Whether bound controls may add rows to the root band.</summary>
		public bool AllowAdd { get { return this.band.AllowAdd; } set { this.band.AllowAdd = value; } }

		/// <summary>Whether bound controls may delete rows of the root band.</summary>
		public bool AllowDelete { get { return this.allowDelete; } set { this.allowDelete = value; } }
		private bool allowDelete = true;

		/// <summary>Kept for callers that set it; values given to rows are kept as they are.</summary>
		public bool SynchronizeWithImportedObject { get; set; }

		/// <summary>True while binding notifications are held back.</summary>
		internal bool NotificationsSuspended { get { return this.suspendCount > 0; } }

		/// <summary>Holds back list change notifications to bound controls.</summary>
		public void SuspendBindingNotifications()
		{
			this.suspendCount++;
		}

		/// <summary>Resumes list change notifications; with reset, bound controls reload all rows.</summary>
		public void ResumeBindingNotifications( bool reset )
		{
			if ( this.suspendCount > 0 )
				this.suspendCount--;

			if ( this.suspendCount == 0 && reset )
				this.rows.NotifyReset();
		}

		/// <summary>Resumes list change notifications and reloads bound controls.</summary>
		public void ResumeBindingNotifications()
		{
			this.ResumeBindingNotifications( true );
		}

		/// <summary>Raised after a row is added.</summary>
		public event RowAddedEventHandler RowAdded;

		/// <summary>Raised after a row is deleted.</summary>
		public event RowDeletedEventHandler RowDeleted;

		/// <summary>Raised before a cell value changes; may be cancelled.</summary>
		public event CellDataUpdatingEventHandler CellDataUpdating;

		/// <summary>Raised after a cell value changed.</summary>
		public event CellDataUpdatedEventHandler CellDataUpdated;

		internal void OnRowAdded( UltraDataRow row )
		{
			if ( this.RowAdded != null )
				this.RowAdded( this, new RowAddedEventArgs( row ) );
		}

		internal void OnRowDeleted( UltraDataRow row )
		{
			if ( this.RowDeleted != null )
				this.RowDeleted( this, new RowDeletedEventArgs( row ) );
		}

		internal bool OnCellDataUpdating( UltraDataRow row, UltraDataColumn column, object newValue )
		{
			if ( this.CellDataUpdating == null )
				return true;

			CellDataUpdatingEventArgs e = new CellDataUpdatingEventArgs( row, column, newValue );
			this.CellDataUpdating( this, e );
			return !e.Cancel;
		}

		internal void OnCellDataUpdated( UltraDataRow row, UltraDataColumn column )
		{
			if ( this.CellDataUpdated != null )
				this.CellDataUpdated( this, new CellDataUpdatedEventArgs( row, column ) );
		}

		/// <summary>Starts the designer's initialization: notifications are held until EndInit.</summary>
		public void BeginInit()
		{
			this.SuspendBindingNotifications();
		}

		/// <summary>Ends the designer's initialization; bound controls reload the rows.</summary>
		public void EndInit()
		{
			this.ResumeBindingNotifications( true );
		}

		bool IListSource.ContainsListCollection { get { return false; } }

		IList IListSource.GetList()
		{
			return this.rows;
		}
	}
}
