using System.Drawing;
using Infragistics.Win.Printing;
using System.Runtime.InteropServices;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// PrinterBounds class provides information for the printable portion of a page.
    /// </summary>
    public class PrinterBounds
    {
        /// <summary>
        /// GetDeviceCaps indexes for the distance, in device units, from the physical page edge to
        /// the printable area.
        /// </summary>
        private const int PHYSICALOFFSETX = 112;
        private const int PHYSICALOFFSETY = 113;

        [DllImport("gdi32.dll")]
        private static extern int GetDeviceCaps(System.IntPtr hdc, int capindex); 
			
        public readonly int m_hardMarginLeft;
        public readonly int m_hardMarginTop;
        public readonly System.Drawing.Rectangle m_bounds;

        /// <summary>
        /// Initializes a new instance of the <see cref="PrinterBounds"/> class.
        /// </summary>
        /// <param name="e"></param>
        public PrinterBounds(PagePrintingEventArgs e)
        {
            // Throws InvalidCastException unless e is a PageSectionPrintEventArgs. The HDC is
            // released again because the Graphics cannot be drawn on while it is held.
            System.IntPtr hdc = ((PageSectionPrintEventArgs)e).Graphics.GetHdc();
            m_hardMarginLeft = GetDeviceCaps(hdc, PHYSICALOFFSETX);
            m_hardMarginTop = GetDeviceCaps(hdc, PHYSICALOFFSETY); 
            ((PageSectionPrintEventArgs)e).Graphics.ReleaseHdc(hdc);
        }
    }
}
