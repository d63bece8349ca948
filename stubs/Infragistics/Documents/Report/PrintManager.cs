// Stand-in for the missing rest of the control library: prints a report's pages.
using System.Drawing;
using System.Drawing.Printing;

namespace Infragistics.Documents.Report
{
	/// <summary>Prints the pages of a report on a printer.</summary>
	internal class PrintManager
	{
		private Report report;
		private string printerName;

		/// <summary>Creates the manager for the printer (null: the default printer).</summary>
		public PrintManager( Report report, string printerName )
		{
			this.report = report;
			this.printerName = printerName;
		}

		/// <summary>Prints the pages, with or without the status dialog.</summary>
		public void Print( Projection.IProjectionPageCollection pages, bool showPrintStatusDialog )
		{
			using ( PrintDocument doc = new PrintDocument() )
			{
				if ( !string.IsNullOrEmpty( this.printerName ) )
					doc.PrinterSettings.PrinterName = this.printerName;
				if ( !showPrintStatusDialog )
					doc.PrintController = new StandardPrintController();
				int index = 0;
				doc.PrintPage += delegate( object sender, PrintPageEventArgs e )
				{
					e.Graphics.PageUnit = GraphicsUnit.Point;
					pages[index].Draw( new GdiGraphics( e.Graphics ) );
					index++;
					e.HasMorePages = index < pages.Count;
				};
				if ( pages.Count > 0 )
					doc.Print();
			}
		}
	}
}
