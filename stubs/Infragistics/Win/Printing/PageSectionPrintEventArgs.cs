// Stand-in for the missing rest of the control library: event data raised while a section (header, footer, body) of a page prints.
using System.Drawing;
using System.Drawing.Printing;

namespace Infragistics.Win.Printing
{
	/// <summary>
	/// Event data raised while a section of a page prints: the graphics it is drawn on and its bounds.
	/// </summary>
	public class PageSectionPrintEventArgs : PagePrintingEventArgs
	{
		private readonly Graphics graphics;
		private readonly Rectangle bounds;

		/// <summary>Creates the event data for a section drawn on the given graphics within the given bounds.</summary>
		public PageSectionPrintEventArgs(PrintPageEventArgs printPageEventArgs, Graphics graphics, Rectangle bounds)
			: base(printPageEventArgs)
		{
			this.graphics = graphics;
			this.bounds = bounds;
		}

		/// <summary>Gets the graphics the section is drawn on.</summary>
		public Graphics Graphics { get { return this.graphics; } }

		/// <summary>Gets the bounds of the section.</summary>
		public Rectangle Bounds { get { return this.bounds; } }
	}
}
