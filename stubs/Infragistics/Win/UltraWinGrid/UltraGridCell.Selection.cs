// Stand-in for the missing rest of the control library: a cell's text selection while it is edited, and setting its value.
using System;

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>A cell's text selection while it is edited, and setting its value.</summary>
	partial class UltraGridCell
	{
		private int selStart;
		private int selLength;

		private string SelectableText { get { return this.Text ?? string.Empty; } }

		/// <summary>Where the selection in the cell's text starts (kept within the text).</summary>
		public int SelStart
		{
			get { return this.IsInEditMode ? this.EditorResolved.SelectionStart : Math.Min( this.selStart, this.SelectableText.Length ); }
			set { if ( this.IsInEditMode ) this.EditorResolved.SelectionStart = value; this.selStart = Math.Max( 0, value ); }
		}

		/// <summary>How many characters of the cell's text are selected (kept within the text).</summary>
		public int SelLength
		{
			get { return this.IsInEditMode ? this.EditorResolved.SelectionLength : Math.Min( this.selLength, this.SelectableText.Length - this.SelStart ); }
			set { if ( this.IsInEditMode ) this.EditorResolved.SelectionLength = value; this.selLength = Math.Max( 0, value ); }
		}

		/// <summary>The selected part of the cell's text.</summary>
		public string SelText
		{
			get { return this.SelectableText.Substring( this.SelStart, this.SelLength ); }
		}

		/// <summary>Sets the cell's value, as the user's edit would (the undo flag is accepted; the stand-in keeps no undo history).</summary>
		/// <returns>True: the value was set.</returns>
		public bool SetValue( object value, bool storeInUndoStack )
		{
			this.Value = value;
			if ( this.IsInEditMode )
				this.SetEditText( this.ValueText );
			return true;
		}
	}
}
