// Stand-in for the missing rest of the control library: exports a grid to an Excel workbook.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Infragistics.Documents.Excel;

namespace Infragistics.Win.UltraWinGrid.ExcelExport
{
	/// <summary>
	/// Exports a grid to an Excel workbook: a header row of the visible column captions, then the
	/// rows as the grid shows them.
	/// </summary>
	public class UltraGridExcelExporter : Component
	{
		/// <summary>Creates the exporter.</summary>
		public UltraGridExcelExporter()
		{
		}

		/// <summary>Creates the exporter and adds it to the container.</summary>
		public UltraGridExcelExporter( IContainer container ) : this()
		{
			if ( container != null )
				container.Add( this );
		}

		/// <summary>Exports the grid to a new workbook, saves it to the file and returns it.</summary>
		public Workbook Export( UltraGridBase grid, string fileName )
		{
			Workbook workbook = this.Export( grid, new Workbook() );
			workbook.Save( fileName );
			return workbook;
		}

		/// <summary>Exports the grid to a new worksheet of the workbook and returns the workbook.</summary>
		public Workbook Export( UltraGridBase grid, Workbook workbook )
		{
			if ( grid == null )
				throw new ArgumentNullException( "grid" );
			Worksheet sheet = workbook.Worksheets.Add( "Sheet" + ( workbook.Worksheets.Count + 1 ) );
			this.Export( grid, sheet );
			return workbook;
		}

		/// <summary>Exports the grid to the worksheet as the grid shows it: band zero's visible columns under their captions, then
		/// each shown row with its child rows below it, set in a column for each level (a child band's captions above its rows when
		/// the band shows its headers, a group-by row's description in its first cell).</summary>
		public void Export( UltraGridBase grid, Worksheet worksheet )
		{
			List<UltraGridColumn> columns = UltraGridUIElement.GetDisplayedColumns( grid );
			for ( int c = 0; c < columns.Count; c++ )
				worksheet.Rows[0].Cells[c].Value = columns[c].Header.Caption;
			int r = 1;
			this.ExportRows( grid.Rows, worksheet, 0, ref r );
		}

		private void ExportRows( RowsCollection rows, Worksheet worksheet, int level, ref int r )
		{
			List<UltraGridColumn> columns = null;
			foreach ( UltraGridRow row in rows )
			{
				if ( row.Hidden || row.HiddenResolved || row.IsFilteredOut )
					continue;
				if ( row.IsGroupByRow )
					worksheet.Rows[r++].Cells[level].Value = row.Description;
				else
				{
					if ( columns == null )
					{
						columns = UltraGridUIElement.GetDisplayedColumns( row.Band );
						if ( row.Band.ParentBand != null && row.Band.ColHeadersVisible )
						{
							for ( int c = 0; c < columns.Count; c++ )
								worksheet.Rows[r].Cells[level + c].Value = columns[c].Header.Caption;
							r++;
						}
					}
					for ( int c = 0; c < columns.Count; c++ )
						worksheet.Rows[r].Cells[level + c].Value = row.Cells[columns[c]].Value;
					r++;
				}
				if ( row.ChildBands != null )
					foreach ( UltraGridChildBand child in row.ChildBands )
						this.ExportRows( child.Rows, worksheet, row.IsGroupByRow ? level : level + 1, ref r );
			}
		}
	}
}
