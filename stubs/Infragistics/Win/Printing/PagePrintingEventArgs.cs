// Stand-in for the missing rest of the control library: event data raised before a page of a print document prints.
using System.ComponentModel;
using System.Drawing.Printing;

namespace Infragistics.Win.Printing
{
	/// <summary>
	/// Event data raised before a page prints; setting Cancel skips the page.
	/// </summary>
	public class PagePrintingEventArgs : CancelEventArgs
	{
		private readonly PrintPageEventArgs printPageEventArgs;

		/// <summary>Creates the event data for the page being printed.</summary>
		public PagePrintingEventArgs(PrintPageEventArgs printPageEventArgs)
		{
			this.printPageEventArgs = printPageEventArgs;
		}

		/// <summary>Gets the print document's data of the page.</summary>
		public PrintPageEventArgs PrintPageEventArgs { get { return this.printPageEventArgs; } }
	}
}
