// Stand-in for the missing rest of the control library: an exporter of the grid's rows (to a file format).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>
	/// An exporter of the grid's rows (to a file format).
	/// </summary>
	public interface IUltraGridExporter
	{
		/// <summary>Called before the grid exports: the exporter gets the export layout and its rows.</summary>
		void BeginExport( UltraGridLayout exportLayout, RowsCollection rows );

		/// <summary>Called after the export; true when it stopped before the last row.</summary>
		void EndExport( bool canceled );
	}
}
