// Stand-in for the missing rest of the control library: gathers the plain text of report elements.
using System.Text;

namespace Infragistics.Documents.Report.Collectors
{
	/// <summary>
	/// Walks elements and writes their plain text: a text's characters (line breaks kept), the cells
	/// of a quick table row separated by tabs, each row and each text outside a table on a line.
	/// </summary>
	internal class TextCollector : Visitor
	{
		private StringBuilder sb;
		private int cellDepth;

		/// <summary>Creates the collector writing to the builder.</summary>
		public TextCollector( StringBuilder sb )
		{
			this.sb = sb;
		}

		/// <summary>Writes a text's characters; notes entering a cell.</summary>
		public override void Process( Element element )
		{
			Text.Text text = element as Text.Text;
			if ( text != null )
			{
				foreach ( Text.Atoms.Atom atom in text.Atoms )
				{
					Text.Atoms.Char ch = atom as Text.Atoms.Char;
					if ( ch != null )
						this.sb.Append( ch.Value == '\r' ? '\n' : ch.Value );
				}
			}
			else if ( element is QuickTable.QuickTableCell )
				this.cellDepth++;
		}

		/// <summary>Ends a cell with a tab, a row or a text outside a table with a line end.</summary>
		public override void Exit( Element element )
		{
			if ( element is QuickTable.QuickTableCell )
			{
				this.cellDepth--;
				this.sb.Append( '\t' );
			}
			else if ( element is QuickTable.QuickTableRow )
			{
				if ( this.sb.Length > 0 && this.sb[this.sb.Length - 1] == '\t' )
				{
					this.sb.Length--;
					this.sb.Append( '\n' );
				}
			}
			else if ( element is Text.Text && this.cellDepth == 0 )
				this.sb.Append( '\n' );
		}
	}
}
