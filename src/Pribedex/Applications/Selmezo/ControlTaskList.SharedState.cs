#define trace

using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Windows.Forms;
using Infragistics.Win.UltraWinSchedule;
using System.Net.Mail;
using Google.Apis.Auth.OAuth2;
using Google.Apis.Calendar.v3;
using Google.Apis.Tasks.v1;
using Google.Apis.Util.Store;
using Google.Apis.Services;
using Infragistics.Win.UltraWinToolbars;
using Microsoft.VisualBasic;
using Infragistics;
using HtmlAgilityPack;
using System.Speech.Synthesis;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using WinFormHtmlEditor;
using Infragistics.Win;
using Infragistics.Win.UltraWinTree;
using System.Web;
using MailKit;
using DDay.iCal;
using DDay.iCal.Tools;
using Infragistics.Win.UltraWinListView;
using ICSharpCode.SharpZipLib.Zip;
using Infragistics.Documents.Excel;
using Infragistics.Win.AppStyling;
using Pribedex.Applications.Selmezo.Data;

namespace Pribedex.Applications.Selmezo
{
    public partial class ControlTaskList : LocalizableControl
    {


        /// <summary>
        /// Static, so every ControlTaskList instance reads and writes one shared calendar,
        /// synchronizer and main window; it stays null until assigned.
        /// </summary>
        private static UltraCalendarInfo m_calendarInfo = null;
        private static CalendarSynchronizer m_synchronizer = null;
        private static FormMain m_mainForm = null;
        /// <summary>
        /// Starts empty and with the any-field choice, so the first task search matches on every
        /// text field.
        /// </summary>
        // private static string m_searchStringTasks = "";  // declared in ControlTaskList.TimersAndDispose.cs
        // private static string m_searchFieldTasks = "Any text field";  // declared in ControlTaskList.TimersAndDispose.cs
        /// <summary>
        /// Static and created once, so operations listed here are shared by all instances for the
        /// life of the process.
        /// </summary>
        private static List<ProcessingInProgressInfo> m_processingInProgress = new List<ProcessingInProgressInfo>();
        private delegate void CalendarInfoChangedDelegate(Object sender, CalendarInfoChangedEventArgs e);

        /// <summary>
        /// Matches the timer tick signature, so the tick can be passed to Invoke with its original
        /// arguments.
        /// </summary>
        private delegate void timerRefresh_TickDelegate(System.Object source, EventArgs e);
    }
}
