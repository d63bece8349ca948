// Stand-in for the missing rest of the control library: exports a grid to an Excel workbook.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using Infragistics.Documents.Excel;

namespace Infragistics.Win.UltraWinGrid.ExcelExport
{
	/// <summary>
	/// Exports a grid's data to an Excel workbook: a header row of the column captions, then one
	/// row for each bound row.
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

		/// <summary>Exports the grid to the worksheet; list-valued properties (child bands) are left out.</summary>
		public void Export( UltraGridBase grid, Worksheet worksheet )
		{
			PropertyDescriptorCollection props = grid.GetBoundProperties();
			List<PropertyDescriptor> columns = new List<PropertyDescriptor>();
			foreach ( PropertyDescriptor prop in props )
			{
				if ( !typeof( IList ).IsAssignableFrom( prop.PropertyType ) || prop.PropertyType == typeof( string ) )
					columns.Add( prop );
			}
			for ( int c = 0; c < columns.Count; c++ )
				worksheet.Rows[0].Cells[c].Value = columns[c].DisplayName;

			IList list = grid.GetBoundList();
			if ( list == null )
				return;
			for ( int r = 0; r < list.Count; r++ )
			{
				for ( int c = 0; c < columns.Count; c++ )
					worksheet.Rows[r + 1].Cells[c].Value = columns[c].GetValue( list[r] );
			}
		}
	}
}
