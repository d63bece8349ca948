// Stand-in for the missing rest of the control library: a cell's text and its value before editing.
namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>A cell's text and its value before editing.</summary>
	partial class UltraGridCell
	{
		/// <summary>The cell's value as text (the column's format applied); the text being typed while the cell is edited.</summary>
		public string Text
		{
			get
			{
				if ( this.IsInEditMode )
					return this.EditorResolved.CurrentEditText;
				object value = this.Value;
				if ( value == null || value is System.DBNull )
					return this.Column.NullText;
				System.IFormattable formattable = value as System.IFormattable;
				if ( formattable != null && !string.IsNullOrEmpty( this.Column.Format ) )
					return formattable.ToString( this.Column.Format, null );
				return value.ToString();
			}
		}

		/// <summary>The cell's value before the edit being written (its value when none is).</summary>
		public object OriginalValue { get { return this.writingEdit ? this.valueBeforeEdit : this.Value; } }

		private bool writingEdit;
		private object valueBeforeEdit;
	}
}
