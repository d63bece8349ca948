/*
 * Holds the note list control's static state, which every instance of the class shares rather than
 * holding its own copy.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Web;
using Microsoft.Win32;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinListView;
using Pribedex.Applications.Selmezo.Data;
using Infragistics.Win.UltraWinTree;
using Google.Apis.Calendar.v3;
using Google.Apis.Calendar.v3.Data;
using Google.Apis.Auth.OAuth2;
using Google.Apis.Util.Store;
using Google.Apis;
using Google.Apis.Requests;
using DDay.iCal;
using NodaTime;
using Google.Apis.Tasks.v1;
using Google.Apis.Tasks.v1.Data;
using Google.Apis.Auth.OAuth2.Responses;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// Notes
    /// </summary>
    public partial class ControlNoteList : LocalizableControl
    {
        /// <summary>
        /// Starts null, so any code that reads it must allow for no calendar info being set yet.
        /// </summary>
        private static UltraCalendarInfo m_calendarInfo = null;
        private static FormMain m_mainForm = null;
        private static CalendarSynchronizer m_synchronizer = null;
        private static string m_searchStringNotes = "";
        /// <summary>
        /// Created once for the type and shared by every instance, so entries added through one
        /// control are visible to all of them.
        /// </summary>
        private static List<ProcessingInProgressInfo> m_processingInProgress = new List<ProcessingInProgressInfo>();
        /// <summary>
        /// Has the same parameters as a calendar-info-changed handler, so such a handler can be
        /// wrapped and passed as one value.
        /// </summary>
        private delegate void CalendarInfoChangedDelegate(object sender, CalendarInfoChangedEventArgs e);
        private delegate void timerRefresh_TickDelegate(object source, EventArgs e);
    }
}
