// Stand-in for the missing rest of the control library: a text cell of a quick table row.
namespace Infragistics.Documents.Report.QuickTable
{
	/// <summary>A cell holding a text in the default style.</summary>
	internal class TextCell : QuickTableCell, ITextCell
	{
		/// <summary>Creates the cell holding the text.</summary>
		public TextCell( Report report, string text )
			: base( report )
		{
			Text.Text element = new Text.Text( report );
			element.AddContent( text );
			element.InitializeParent( this );
			this._content.Add( element );
		}

		/// <summary>Text cells are quick table cells.</summary>
		public override ElementType Type { get { return ElementType.QuickTableCell; } }
	}
}
