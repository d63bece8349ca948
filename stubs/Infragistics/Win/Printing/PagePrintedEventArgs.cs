// Stand-in for the missing rest of the control library: event data raised after a page of a print document has printed.
using System;
using System.Drawing;

namespace Infragistics.Win.Printing
{
	/// <summary>Event data raised after a page has printed: the graphics it was drawn on.</summary>
	public class PagePrintedEventArgs : EventArgs
	{
		private readonly Graphics graphics;

		/// <summary>Creates the event data.</summary>
		public PagePrintedEventArgs(Graphics graphics)
		{
			this.graphics = graphics;
		}

		/// <summary>Gets the graphics the page was drawn on.</summary>
		public Graphics Graphics { get { return this.graphics; } }
	}
}
