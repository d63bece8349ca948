/*
 * Holds QuickTableRow objects in the order a QuickTable measures them, with nothing beyond List
 * itself.
 */
using System.Collections.Generic;

namespace Infragistics.Documents.Report.QuickTable
{
    internal class QuickTableRowCollection : List< QuickTableRow >
    {
        #region Ctor

        public QuickTableRowCollection()
        {
        }

        #endregion // Ctor
    }
}
