// Stand-in for the missing rest of the control library: the settings new cells of a report table take.
namespace Infragistics.Documents.Report.Table
{
	/// <summary>Settings a new cell takes: those set replace the cell's own.</summary>
	internal class TableCellPattern
	{
		/// <summary>Borders, or null.</summary>
		public Borders Borders { get; set; }
		/// <summary>Background, or null.</summary>
		public Background Background { get; set; }
		/// <summary>Paddings, or null.</summary>
		public Paddings Paddings { get; set; }
		/// <summary>Alignment, or null.</summary>
		public ContentAlignment Alignment { get; set; }

		/// <summary>Applies the settings to the cell.</summary>
		public void Apply( ITableCell cell )
		{
			TableCell target = (TableCell)cell;
			if ( this.Borders != null )
				target.Borders = this.Borders;
			if ( this.Background != null )
				target.Background = this.Background;
			if ( this.Paddings != null )
				target.Paddings = this.Paddings;
			if ( this.Alignment != null )
				target.Alignment = this.Alignment;
		}
	}
}
