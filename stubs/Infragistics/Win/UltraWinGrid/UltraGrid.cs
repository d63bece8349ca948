// Stand-in for the missing rest of the control library: the rest of the grid control: licence, initialization and selection.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>
	/// The rest of the grid control that the part lacks: its licence, its initialization and
	/// the selection manager calls that select, unselect and activate rows, cells and headers.
	/// </summary>
	public partial class UltraGrid
	{
		private UltraLicense license;
		private int initializing;
		private Selected selected;
		private ISelectableItem pivotItem;
		private ISelectableItem initialSelection;

		/// <summary>The grid's licence (none: an unregistered copy).</summary>
		UltraLicense IUltraLicensedComponent.License { get { return this.license; } }

		/// <summary>True between BeginInit and EndInit.</summary>
		internal bool Initializing { get { return this.initializing > 0; } }

		/// <summary>Starts the designer's initialization.</summary>
		public void BeginInit()
		{
			this.initializing++;
		}

		/// <summary>Ends the designer's initialization.</summary>
		public void EndInit()
		{
			if ( this.initializing > 0 )
				this.initializing--;
		}

		/// <summary>Raises DoubleClickCell.</summary>
		internal void OnDoubleClickCellInternal( DoubleClickCellEventArgs e )
		{
			DoubleClickCellEventHandler handler = this.EventsOptimized[EVENT_DOUBLECLICKCELL] as DoubleClickCellEventHandler;
			if ( handler != null )
				handler( this, e );
		}

		/// <summary>Moves the active row with the arrow, page, Home and End keys; F2 puts the active cell into edit mode;
		/// Delete deletes the selected rows (raising BeforeRowsDeleted) where AllowDelete permits.</summary>
		protected override void OnKeyDown( KeyEventArgs e )
		{
			base.OnKeyDown( e );
			if ( !e.Handled && e.KeyData == Keys.F2 && this.ActiveCell != null )
				e.Handled = !this.ActiveCell.EnterEditMode();
			if ( !e.Handled && e.KeyData == Keys.Delete && this.Selected.Rows.Count > 0 && ( this.ActiveCell == null || !this.ActiveCell.IsInEditMode ) )
				e.Handled = this.PerformAction( UltraGridAction.DeleteRows );
			UltraGridUIElement element = this.DisplayLayout.UIElement;
			if ( !e.Handled && element != null && element.ProcessNavigationKey( e.KeyCode ) )
				e.Handled = true;
		}

		/// <summary>Raises KeyDown for a key pressed in the edit box of a cell; true when it was handled.</summary>
		internal bool OnEditKeyDown( Keys keyData )
		{
			KeyEventArgs e = new KeyEventArgs( keyData );
			this.OnKeyDown( e );
			return e.Handled;
		}

		/// <summary>A character typed on the active cell not in edit mode, when the cell can be edited and its click action edits
		/// (not RowSelect or CellSelect), puts the cell into edit mode with that character in place of its text.</summary>
		internal void EditActiveCellOnKeyPress( KeyPressEventArgs e )
		{
			UltraGridCell cell = this.ActiveCell;
			if ( cell == null || cell.IsInEditMode || char.IsControl( e.KeyChar ) )
				return;
			CellClickAction action = cell.Column.CellClickAction != CellClickAction.Default ? cell.Column.CellClickAction : this.DisplayLayout.Override.CellClickAction;
			if ( action == CellClickAction.RowSelect || action == CellClickAction.CellSelect || cell.EnterEditMode() )
				return;
			( (GridCellTextEditor)cell.EditorResolved ).TextBox.SelectedText = e.KeyChar.ToString();
			e.Handled = true;
		}

		/// <summary>Scrolls the rows with the mouse wheel.</summary>
		protected override void OnMouseWheel( MouseEventArgs e )
		{
			base.OnMouseWheel( e );
			UltraGridUIElement element = this.DisplayLayout.UIElement;
			if ( element != null )
				element.OnMouseWheel( e );
		}

		/// <summary>The grid takes no validator.</summary>
		bool IValidatorClient.IsValidatorSupported { get { return false; } }

		/// <summary>The selected rows, cells and column headers.</summary>
		[Browsable( false ), DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public Selected Selected
		{
			get
			{
				if ( this.selected == null )
					this.selected = new Selected();
				return this.selected;
			}
		}

		Control ISelectionManager.GetControl()
		{
			return this;
		}

		bool ISelectionManager.ActivateItem( ISelectableItem item )
		{
			UltraGridRow row = item as UltraGridRow;
			if ( row == null && item is UltraGridCell )
				row = ( (UltraGridCell)item ).Row;
			if ( row != null )
				this.ActiveRow = row;
			return row != null;
		}

		bool ISelectionManager.SelectItem( ISelectableItem item, bool clearExistingSelection )
		{
			if ( clearExistingSelection )
				this.ClearSelection();
			return this.SetItemSelected( item, true );
		}

		bool ISelectionManager.SelectRange( ISelectableItem item, bool clearExistingSelection )
		{
			if ( clearExistingSelection )
				this.ClearSelection();
			UltraGridRow last = item as UltraGridRow;
			UltraGridRow first = this.pivotItem as UltraGridRow;
			if ( last == null || first == null || last.ParentCollection != first.ParentCollection || last.ParentCollection == null )
				return this.SetItemSelected( item, true );
			RowsCollection rows = last.ParentCollection;
			int a = rows.IndexOf( first ), b = rows.IndexOf( last );
			for ( int i = Math.Min( a, b ); i <= Math.Max( a, b ); i++ )
				this.SetItemSelected( rows[i], true );
			return true;
		}

		bool ISelectionManager.UnselectItem( ISelectableItem item, bool clearExistingSelection )
		{
			if ( clearExistingSelection )
				this.ClearSelection();
			return this.SetItemSelected( item, false );
		}

		bool ISelectionManager.UnselectRange( ISelectableItem item, bool clearExistingSelection )
		{
			return ( (ISelectionManager)this ).UnselectItem( item, clearExistingSelection );
		}

		void ISelectionManager.SetInitialSelection( ISelectableItem item )
		{
			this.initialSelection = item;
		}

		void ISelectionManager.ClearInitialSelection()
		{
			this.initialSelection = null;
		}

		ISelectableItem ISelectionManager.GetPivotItem( ISelectableItem item )
		{
			return this.pivotItem;
		}

		void ISelectionManager.SetPivotItem( ISelectableItem item, bool isRangeSelect )
		{
			if ( !isRangeSelect || this.pivotItem == null )
				this.pivotItem = item;
		}

		ISelectionStrategy ISelectionManager.GetSelectionStrategy( ISelectableItem item )
		{
			return null;
		}

		bool ISelectionManager.IsMaxSelectedItemsExceeded( ISelectableItem item )
		{
			return false;
		}

		void ISelectionManager.TranslateItem( ref ISelectableItem item )
		{
		}

		void ISelectionManager.EnterSnakingMode( ISelectableItem item )
		{
		}

		/// <summary>Unselects all rows, cells and column headers.</summary>
		private void ClearSelection()
		{
			this.Selected.Rows.InternalClear();
			this.Selected.Cells.InternalClear();
			this.Selected.Columns.InternalClear();
		}

		/// <summary>Adds the item to or removes it from the selection.</summary>
		private bool SetItemSelected( ISelectableItem item, bool select )
		{
			if ( item is UltraGridRow )
				return SetSelected( this.Selected.Rows, (UltraGridRow)item, select );
			if ( item is UltraGridCell )
				return SetSelected( this.Selected.Cells, (UltraGridCell)item, select );
			if ( item is ColumnHeader )
				return SetSelected( this.Selected.Columns, (ColumnHeader)item, select );
			return false;
		}

		/// <summary>Adds the item to or removes it from the selected items; true if that changed them.</summary>
		private static bool SetSelected( SelectedRowsCollection collection, UltraGridRow item, bool select )
		{
			bool has = collection.Contains( item );
			if ( select && !has )
				collection.InternalAdd( item );
			else if ( !select && has )
				collection.InternalRemove( item );
			return select != has;
		}

		/// <summary>Adds the item to or removes it from the selected items; true if that changed them.</summary>
		private static bool SetSelected( SelectedCellsCollection collection, UltraGridCell item, bool select )
		{
			bool has = collection.Contains( item );
			if ( select && !has )
				collection.InternalAdd( item );
			else if ( !select && has )
				collection.InternalRemove( item );
			return select != has;
		}

		/// <summary>Adds the item to or removes it from the selected items; true if that changed them.</summary>
		private static bool SetSelected( SelectedColsCollection collection, ColumnHeader item, bool select )
		{
			bool has = collection.Contains( item );
			if ( select && !has )
				collection.InternalAdd( item );
			else if ( !select && has )
				collection.InternalRemove( item );
			return select != has;
		}
	}
}
