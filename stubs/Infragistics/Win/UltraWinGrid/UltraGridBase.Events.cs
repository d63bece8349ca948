// Stand-in for the missing rest of the control library: the grid's events and how they are raised.
using System;
using System.Collections.Generic;

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>The grid's events, raised through <see cref="FireEvent"/> by their ids.</summary>
	public abstract partial class UltraGridBase
	{
		private readonly Dictionary<GridEventIds, Delegate> gridHandlers = new Dictionary<GridEventIds, Delegate>();

		private void AddGridHandler( GridEventIds id, Delegate handler )
		{
			Delegate existing;
			this.gridHandlers.TryGetValue( id, out existing );
			this.gridHandlers[id] = Delegate.Combine( existing, handler );
		}

		private void RemoveGridHandler( GridEventIds id, Delegate handler )
		{
			Delegate existing;
			if ( this.gridHandlers.TryGetValue( id, out existing ) )
				this.gridHandlers[id] = Delegate.Remove( existing, handler );
		}

		/// <summary>Whether the event has handlers.</summary>
		internal bool HasGridHandler( GridEventIds id )
		{
			Delegate existing;
			return this.gridHandlers.TryGetValue( id, out existing ) && existing != null;
		}

		/// <summary>Raises the event with the id (its handlers get the grid and the event data).</summary>
		internal void FireEvent( GridEventIds id, EventArgs e )
		{
			Delegate handler;
			if ( !this.gridHandlers.TryGetValue( id, out handler ) || handler == null )
				return;
			try
			{
				handler.DynamicInvoke( this, e );
			}
			catch ( System.Reflection.TargetInvocationException ex )
			{
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture( ex.InnerException ?? ex ).Throw();
			}
		}

		/// <summary>Raised when the layout is initialized (after binding).</summary>
		public event InitializeLayoutEventHandler InitializeLayout
		{
			add { this.AddGridHandler( GridEventIds.InitializeLayout, value ); }
			remove { this.RemoveGridHandler( GridEventIds.InitializeLayout, value ); }
		}

		/// <summary>Raised when a row is initialized (after binding).</summary>
		public event InitializeRowEventHandler InitializeRow
		{
			add { this.AddGridHandler( GridEventIds.InitializeRow, value ); }
			remove { this.RemoveGridHandler( GridEventIds.InitializeRow, value ); }
		}

		/// <summary>Raised when the selection changed.</summary>
		public event AfterSelectChangeEventHandler AfterSelectChange
		{
			add { this.AddGridHandler( GridEventIds.AfterSelectChange, value ); }
			remove { this.RemoveGridHandler( GridEventIds.AfterSelectChange, value ); }
		}

		/// <summary>Raised when a cell became the active cell.</summary>
		public event EventHandler AfterCellActivate
		{
			add { this.AddGridHandler( GridEventIds.AfterCellActivate, value ); }
			remove { this.RemoveGridHandler( GridEventIds.AfterCellActivate, value ); }
		}

		/// <summary>Raised when a row became the active row.</summary>
		public event EventHandler AfterRowActivate
		{
			add { this.AddGridHandler( GridEventIds.AfterRowActivate, value ); }
			remove { this.RemoveGridHandler( GridEventIds.AfterRowActivate, value ); }
		}

		/// <summary>Raised when a cell's value is changed by the user.</summary>
		public event CellEventHandler CellChange
		{
			add { this.AddGridHandler( GridEventIds.CellChange, value ); }
			remove { this.RemoveGridHandler( GridEventIds.CellChange, value ); }
		}

		/// <summary>Raised when a cell's value was updated.</summary>
		public event CellEventHandler AfterCellUpdate
		{
			add { this.AddGridHandler( GridEventIds.AfterCellUpdate, value ); }
			remove { this.RemoveGridHandler( GridEventIds.AfterCellUpdate, value ); }
		}

		/// <summary>Raised when a row is double-clicked.</summary>
		public event DoubleClickRowEventHandler DoubleClickRow
		{
			add { this.AddGridHandler( GridEventIds.DoubleClickRow, value ); }
			remove { this.RemoveGridHandler( GridEventIds.DoubleClickRow, value ); }
		}

		/// <summary>Raised when a cell is clicked.</summary>
		public event ClickCellEventHandler ClickCell
		{
			add { this.AddGridHandler( GridEventIds.ClickCell, value ); }
			remove { this.RemoveGridHandler( GridEventIds.ClickCell, value ); }
		}

		/// <summary>Raised when rows are deleted (can cancel).</summary>
		public event BeforeRowsDeletedEventHandler BeforeRowsDeleted
		{
			add { this.AddGridHandler( GridEventIds.BeforeRowsDeleted, value ); }
			remove { this.RemoveGridHandler( GridEventIds.BeforeRowsDeleted, value ); }
		}

		/// <summary>Raised when a band's sort changes (can cancel).</summary>
		public event BeforeSortChangeEventHandler BeforeSortChange
		{
			add { this.AddGridHandler( GridEventIds.BeforeSortChange, value ); }
			remove { this.RemoveGridHandler( GridEventIds.BeforeSortChange, value ); }
		}

		/// <summary>Raised after rows were deleted.</summary>
		public event EventHandler AfterRowsDeleted
		{
			add { this.AddGridHandler( GridEventIds.AfterRowsDeleted, value ); }
			remove { this.RemoveGridHandler( GridEventIds.AfterRowsDeleted, value ); }
		}

		/// <summary>Raised when the button of a cell (of a column that shows buttons) is clicked.</summary>
		public event CellEventHandler ClickCellButton
		{
			add { this.AddGridHandler( GridEventIds.ClickCellButton, value ); }
			remove { this.RemoveGridHandler( GridEventIds.ClickCellButton, value ); }
		}

		/// <summary>Raised after a keyboard action was performed.</summary>
		public event AfterUltraGridPerformActionEventHandler AfterPerformAction
		{
			add { this.AddGridHandler( GridEventIds.AfterPerformAction, value ); }
			remove { this.RemoveGridHandler( GridEventIds.AfterPerformAction, value ); }
		}

		/// <summary>Raised when a band's sort changed.</summary>
		public event BandEventHandler AfterSortChange
		{
			add { this.AddGridHandler( GridEventIds.AfterSortChange, value ); }
			remove { this.RemoveGridHandler( GridEventIds.AfterSortChange, value ); }
		}

	}
}
