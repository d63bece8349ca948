// Stand-in for the missing rest of the control library: a grid cell's edit mode (a text box over the cell that writes the cell's value).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>A grid cell's edit mode: a text box over the cell; committing writes the cell's value
	/// (BeforeCellUpdate can refuse it, AfterCellUpdate follows), cancelling keeps the old value.</summary>
	partial class UltraGridCell
	{
		private GridCellTextEditor editor;
		private bool isInEditMode;
		private bool settingEditText;
		private bool exitingEditMode;

		/// <summary>The editor the cell is edited with (made on first use).</summary>
		internal EmbeddableEditorBase EditorResolved
		{
			get { return this.TextEditor; }
		}

		private GridCellTextEditor TextEditor
		{
			get { return this.editor ?? ( this.editor = new GridCellTextEditor( this ) ); }
		}

		/// <summary>Whether the cell is being edited.</summary>
		public bool IsInEditMode { get { return this.isInEditMode; } }

		/// <summary>Whether the cell's value can be edited as text: the grid, band, column, row and cell allow editing, the
		/// value can be written, and it is not a check box or button cell.</summary>
		internal bool CanEditText
		{
			get
			{
				UltraGrid grid = this.row.GetGrid() as UltraGrid;
				return grid != null && !this.IsFilterRowCell
					&& this.Activation == Activation.AllowEdit && this.column.CellActivation == Activation.AllowEdit && this.row.Activation == Activation.AllowEdit
					&& grid.DisplayLayout.Override.AllowUpdate != DefaultableBoolean.False && this.column.Band.Override.AllowUpdate != DefaultableBoolean.False
					&& ( this.column.PropertyDescriptor == null || !this.column.PropertyDescriptor.IsReadOnly )
					&& this.column.DataType != typeof( bool ) && this.column.Style != ColumnStyle.Button && this.column.Style != ColumnStyle.EditButton;
			}
		}

		/// <summary>Enters edit mode: activates the cell and shows the text box over it with the cell's text (the cell of
		/// a column edited by a colour picker takes the colour chosen in the picker's dialog instead).</summary>
		/// <returns>True when the cell could not enter edit mode.</returns>
		internal bool EnterEditMode( object a0 = null, object a1 = null )
		{
			if ( this.isInEditMode )
				return false;
			UltraGrid grid = this.row.GetGrid() as UltraGrid;
			if ( !this.CanEditText )
				return true;
			if ( grid.ActiveCell != this )
				grid.ActiveCell = this;
			// a colour picker that is the column's editor picks the cell's colour in its dialog
			Infragistics.Win.UltraWinEditors.UltraColorPicker picker = this.column.EditorComponent as Infragistics.Win.UltraWinEditors.UltraColorPicker;
			if ( picker != null && grid.ActiveCell == this )
			{
				Color? chosen = picker.ChooseColor( this.Value is Color ? (Color)this.Value : Color.Empty, grid.FindForm() );
				if ( chosen.HasValue && !grid.OnBeforeCellUpdate( this, chosen.Value ) )
					this.Value = chosen.Value;
				return false;
			}
			Rectangle rect = this.GetCellRect( grid );
			if ( grid.ActiveCell != this || rect.IsEmpty )
				return true;

			TextBox box = this.TextEditor.TextBox;
			this.SetEditText( this.Text );
			box.Font = grid.Font;
			box.Bounds = rect;
			this.isInEditMode = true;
			if ( box.Parent != grid )
				grid.Controls.Add( box );
			box.Visible = true;
			box.BringToFront();
			box.Focus();
			box.SelectAll();
			return false;
		}

		/// <summary>Leaves edit mode. Unless cancelled (<paramref name="a0"/> true), a changed text is converted to the column's
		/// type and written to the cell after BeforeCellUpdate; a refused or unreadable text keeps the cell in edit mode unless
		/// forced (<paramref name="a1"/> true).</summary>
		/// <returns>True when the cell stays in edit mode.</returns>
		internal bool ExitEditMode( object a0 = null, object a1 = null )
		{
			if ( !this.isInEditMode || this.exitingEditMode )
				return this.isInEditMode;
			bool cancel = a0 is bool && (bool)a0;
			bool force = a1 is bool && (bool)a1;
			UltraGrid grid = this.row.GetGrid() as UltraGrid;
			this.exitingEditMode = true;
			try
			{
				string text = this.TextEditor.CurrentEditText;
				if ( !cancel && text != this.ValueText )
				{
					object newValue;
					bool valid = this.TryConvertEditText( text, out newValue );
					if ( ( !valid || ( grid != null && grid.OnBeforeCellUpdate( this, newValue ) ) ) && !force )
						return true;
					if ( valid )
					{
						this.isInEditMode = false;
						this.valueBeforeEdit = this.Value;
						this.writingEdit = true;
						try
						{
							this.Value = newValue;
						}
						finally
						{
							this.writingEdit = false;
						}
					}
				}
				this.isInEditMode = false;
				TextBox box = this.TextEditor.TextBox;
				bool hadFocus = box.ContainsFocus;
				box.Visible = false;
				if ( grid != null )
				{
					grid.Controls.Remove( box );
					if ( hadFocus && grid.CanFocus )
						grid.Focus();
					grid.Invalidate();
				}
				return false;
			}
			finally
			{
				this.exitingEditMode = false;
			}
		}

		/// <summary>Enters edit mode, or leaves it (committing) when the cell is in it.</summary>
		internal void ToggleEditMode()
		{
			if ( this.isInEditMode )
				this.ExitEditMode();
			else
				this.EnterEditMode();
		}

		/// <summary>Leaves edit mode without writing the edited text.</summary>
		internal void CancelUpdate()
		{
			this.ExitEditMode( true, true );
		}

		/// <summary>Puts text into the text box (without raising CellChange).</summary>
		private void SetEditText( string text )
		{
			this.settingEditText = true;
			try
			{
				this.TextEditor.TextBox.Text = text ?? string.Empty;
			}
			finally
			{
				this.settingEditText = false;
			}
		}

		/// <summary>Raises the grid's CellChange while the user types in the cell.</summary>
		internal void OnEditTextChanged()
		{
			UltraGridBase grid = this.row.GetGrid();
			if ( this.isInEditMode && !this.settingEditText && grid != null )
				grid.FireEvent( GridEventIds.CellChange, new CellEventArgs( this ) );
		}

		/// <summary>The cell's value as text (not the edit text).</summary>
		private string ValueText
		{
			get
			{
				bool editing = this.isInEditMode;
				this.isInEditMode = false;
				try { return this.Text ?? string.Empty; }
				finally { this.isInEditMode = editing; }
			}
		}

		/// <summary>Converts the edited text to the column's type; empty text is no value (DBNull).</summary>
		private bool TryConvertEditText( string text, out object value )
		{
			Type type = this.column.DataType;
			value = text;
			if ( type == typeof( string ) || type == typeof( object ) )
				return true;
			if ( text.Length == 0 )
			{
				value = DBNull.Value;
				return true;
			}
			try
			{
				value = TypeDescriptor.GetConverter( Nullable.GetUnderlyingType( type ) ?? type ).ConvertFromString( text );
				return true;
			}
			catch ( Exception )
			{
				return false;
			}
		}

		/// <summary>Where the cell is shown in the grid (scrolled into view); empty when it is not shown.</summary>
		private Rectangle GetCellRect( UltraGrid grid )
		{
			UltraGridUIElement main = grid.DisplayLayout.GetUIElement( false ) as UltraGridUIElement;
			if ( main == null )
				return Rectangle.Empty;
			main.EnsureRowVisible( this.row );
			main.DirtyChildElements( false );
			UIElement element = main.GetDescendant( typeof( CellUIElement ), this );
			return element != null ? element.Rect : Rectangle.Empty;
		}
	}
}
