// Stand-in for the missing rest of the control library: the plain text editor a grid cell is edited with (a text box over the cell).
using System;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>
	/// The plain text editor a grid cell is edited with: a text box shown over the cell while it is in edit mode.
	/// Enter reaches the grid's KeyDown first and, unless handled there, commits the edit; Escape cancels it; leaving the
	/// text box commits it. A double-click on the text box (its first press may be the grid's) is the grid's row double-click.
	/// </summary>
	internal class GridCellTextEditor : EmbeddableEditorBase
	{
		private readonly CellTextBox textBox;

		/// <summary>Creates the editor of the cell.</summary>
		internal GridCellTextEditor( UltraGridCell cell )
		{
			this.textBox = new CellTextBox( cell );
			this.textBox.Visible = false;
		}

		/// <summary>The text box the cell is edited in.</summary>
		internal TextBox TextBox { get { return this.textBox; } }

		/// <summary>The text being edited.</summary>
		public override string CurrentEditText { get { return this.textBox.Text; } }

		/// <summary>The text can be selected in part.</summary>
		public override bool SupportsSelectableText { get { return true; } }

		/// <summary>Start of the selected text (kept within the text).</summary>
		public override int SelectionStart
		{
			get { return this.textBox.SelectionStart; }
			set { this.textBox.SelectionStart = Math.Max( 0, Math.Min( value, this.textBox.TextLength ) ); }
		}

		/// <summary>Length of the selected text (kept within the text).</summary>
		public override int SelectionLength
		{
			get { return this.textBox.SelectionLength; }
			set { this.textBox.SelectionLength = Math.Max( 0, Math.Min( value, this.textBox.TextLength - this.textBox.SelectionStart ) ); }
		}

		/// <summary>True if the text box has focus.</summary>
		public override bool Focused { get { return this.textBox.Focused; } }

		/// <summary>Gives the text box focus.</summary>
		public override bool Focus() { return this.textBox.Focus(); }

		/// <summary>A copy of the editor (for the same cell).</summary>
		public override EmbeddableEditorBase Clone( EmbeddableEditorOwnerBase defaultOwner ) { return new GridCellTextEditor( this.textBox.Cell ); }

		/// <summary>The editor shows no embeddable element: the grid draws the cell.</summary>
		public override Type GetEmbeddableElementType() { return typeof( EmbeddableUIElementBase ); }

		/// <summary>The editor shows no embeddable element: the grid draws the cell (null).</summary>
		public override EmbeddableUIElementBase GetEmbeddableElement( UIElement parentElement, EmbeddableEditorOwnerBase owner, object ownerContext,
			bool includeEditElements, bool reserveSpaceForEditElements, bool drawOuterBorders, bool isToolTip, EmbeddableUIElementBase previousElement )
		{
			return null;
		}

		/// <summary>The text box: Enter (unless the grid's KeyDown handles it) commits and Escape cancels the cell's edit before
		/// the form sees the keys; a double-click raises the grid's DoubleClickCell and DoubleClickRow.</summary>
		private class CellTextBox : TextBox
		{
			internal readonly UltraGridCell Cell;
			private bool doubleClicked;

			internal CellTextBox( UltraGridCell cell ) { this.Cell = cell; }

			protected override bool ProcessCmdKey( ref Message msg, Keys keyData )
			{
				UltraGrid grid = this.Parent as UltraGrid;
				if ( keyData == Keys.Enter && grid != null && grid.OnEditKeyDown( keyData ) )
					return true;
				if ( keyData == Keys.Escape || keyData == Keys.Enter )
				{
					this.Cell.ExitEditMode( keyData == Keys.Escape, false );
					return true;
				}
				return base.ProcessCmdKey( ref msg, keyData );
			}

			/// <summary>A left press ending a double-click, on the text box (counted once) or begun by a press on the grid, is the
			/// grid's double-click on the cell.</summary>
			protected override void OnMouseDown( MouseEventArgs e )
			{
				base.OnMouseDown( e );
				UltraGrid grid = this.Parent as UltraGrid;
				if ( e.Button != MouseButtons.Left || grid == null )
					return;
				this.doubleClicked = e.Clicks > 1 ? !this.doubleClicked : grid.TakeSecondClick( this.PointToScreen( e.Location ) );
				if ( this.doubleClicked )
					grid.DisplayLayout.UIElement.OnRowDoubleClick( this.Cell.Row, this.Cell );
			}

			protected override void OnLeave( EventArgs e )
			{
				base.OnLeave( e );
				this.Cell.ExitEditMode();
			}

			protected override void OnTextChanged( EventArgs e )
			{
				base.OnTextChanged( e );
				this.Cell.OnEditTextChanged();
			}
		}
	}
}
