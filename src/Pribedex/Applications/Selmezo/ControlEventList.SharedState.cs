/*
 * Static fields shared by every ControlEventList instance (calendar data, its synchronizer, the
 * main form, the event search filter and in-progress records), plus delegate types matching two
 * event-handler signatures.
 */
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinToolbars;
using System;
using System.Collections.Generic;
using System.Resources;
using System.Windows;
using System.Windows.Forms;
// using Pribedex.Applications.Selmezo.HtmlEditor;
// using Pribedex.CalendarControl.Calendar;

namespace Pribedex.Applications.Selmezo
{
	public partial class ControlEventList : LocalizableControl
	{
		private static UltraCalendarInfo m_calendarInfo = null;
		private static CalendarSynchronizer m_synchronizer = null;
		private static FormMain m_mainForm = null;

		/// <summary>
		/// Initial filter is an empty search string over the "Any text field" field; being static,
		/// a change from one instance is seen by all.
		/// </summary>
		private static string m_searchStringEvents = "";
		private static string m_searchFieldEvents = "Any text field";

		private delegate void CalendarInfoChangedDelegate(Object sender, Infragistics.Win.UltraWinSchedule.CalendarInfoChangedEventArgs e);

		/// <summary>
		/// Created at type initialization, so it starts non-null and every instance shares one
		/// list.
		/// </summary>
		private static List<ProcessingInProgressInfo> m_processingInProgress = new List<ProcessingInProgressInfo>();

		private delegate void timerRefresh_TickDelegate(Object source, EventArgs e);
	};
}
