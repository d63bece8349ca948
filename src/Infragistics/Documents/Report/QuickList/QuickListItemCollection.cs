/*
 * Holds QuickListItem objects in insertion order, adding nothing beyond List itself.
 */
using System.Collections.Generic;

namespace Infragistics.Documents.Report.QuickList
{
    internal class QuickListItemCollection : List< QuickListItem >
    {
        #region Ctor

        public QuickListItemCollection()
        {
        }

        #endregion // Ctor
    }
}
