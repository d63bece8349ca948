/*
 * Holds state that every ControlCalendarItems instance shares through static fields, together with
 * delegate types for category, priority and location changes. Each of the three kinds gets an
 * added, removed and renamed delegate in the same sender-and-arguments form.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinSchedule;

namespace Pribedex.Applications.Selmezo
{
    public partial class ControlCalendarItems : LocalizableControl
    {
        #region " Private Fields "

        /// <summary>
        /// Static, so one reference is shared by all instances, and it stays null until something
        /// assigns it.
        /// </summary>
        private static FormMain m_mainForm = null;
        private static UltraCalendarInfo m_calendarInfo = null;

        /// <summary>
        /// These three also start null and are shared across instances.
        /// </summary>
        private static Categories m_categories = null;
        private static Priorities m_priorities = null;
        private static EventLocations m_locations = null;
        
        /// <summary>
        /// Created at type initialization, unlike the fields above, so it starts empty rather than
        /// null.
        /// </summary>
        private static List<ProcessingInProgressInfo> m_processingInProgress = new List<ProcessingInProgressInfo>();

        #endregion
        
        #region " Category Delegates "

        /// <summary>
        /// Each delegate takes the sender plus an argument type specific to added, removed or
        /// renamed.
        /// </summary>
        delegate void categories_CategoryAddedEventDelegate(object sender, CategoryEventArgs e);
        delegate void categories_CategoryRemovedEventDelegate(object sender, CategoryRemovedEventArgs e);
        delegate void categories_CategoryRenamedEventDelegate(object sender, CategoryRenamedEventArgs e);

        #endregion

        #region " Priority Delegates "

        delegate void priorities_PriorityAddedEventDelegate(object sender, PriorityEventArgs e);
        delegate void priorities_PriorityRemovedEventDelegate(object sender, PriorityRemovedEventArgs e);
        delegate void priorities_PriorityRenamedEventDelegate(object sender, PriorityRenamedEventArgs e);
        
        #endregion

        #region " Location Delegates "

        delegate void locations_LocationAddedEventDelegate(object sender, LocationEventArgs e);
        delegate void locations_LocationRemovedEventDelegate(object sender, LocationRemovedEventArgs e);
        delegate void locations_LocationRenamedEventDelegate(object sender, LocationRenamedEventArgs e);
        
        #endregion
    }
}
