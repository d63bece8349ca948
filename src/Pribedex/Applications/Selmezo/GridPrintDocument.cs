using System.ComponentModel;
using Infragistics.Win.UltraWinGrid;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// The print document of the program's list grids (events, tasks, notes, contacts and
    /// distribution lists): prints the grid it is given, as the grid print document does.
    /// </summary>
    public class GridPrintDocument : UltraGridPrintDocument
    {
        /// <summary>
        /// Creates the document.
        /// </summary>
        public GridPrintDocument()
        {
        }

        /// <summary>
        /// Creates the document and adds it to the container of the form or control.
        /// </summary>
        public GridPrintDocument(IContainer container) : base(container)
        {
        }
    }
}
