using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using Pribedex.Applications.Selmezo.Data;
// using Pribedex.Applications.Selmezo.Exceptions;

namespace Pribedex.Applications.Selmezo
{
	/// <summary>
	/// A list of events.  Events may be filtered by begin and end date.
	/// </summary>
	public partial class ControlEventList : LocalizableControl
	{
		// private static UltraCalendarInfo m_calendarInfo;  // declared in ControlEventList.SharedState.cs
		// private static FormMain m_mainForm;  // declared in ControlEventList.SharedState.cs

		/// <summary>
		/// Opens the active event when the Enter key is pressed.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ultraGridEvents_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				// Enter only opens an event when double-click opening is enabled, and only for a
				// row whose object cell is filled.
				if (e.KeyCode == Keys.Enter && ultraGridEvents.ActiveRow != null && ultraGridEvents.ActiveRow.GetCellValue(COL_OBJECT) != null && m_openOnDoubleClick )
				{
					// The following code determines if this is the "real" object or
					// a cloned item in the event list that was created in a background
					// thread and needs to be fetched from the calendar.  If this results
					// in the selected item being opened when we are done, then set this
					// item to be selected as well, in case the user did not hit F5.
					Appointment app = (Appointment) ultraGridEvents.ActiveRow.GetCellValue(COL_OBJECT);
					// Rows built in a background thread hold clones with no assigned owner, so the
					// live appointment is looked up in the calendar by its UID and times before it
					// is used.
					if (app.Owner == m_calendarInfo.Owners.UnassignedOwner)
					{
						EventData eventData = Utilities.GetEventData(app);
						app = Utilities.GetAppointment(m_calendarInfo, eventData.UID,
													   app.StartDateTime, app.EndDateTime);
					}
			    	// The selection flag is read from the appointment that will actually be
			    	// opened, which after the lookup is the calendar's copy rather than the row's
			    	// clone.
			    	if (app.IsSelected)
			    	{
			    		m_mainForm.SelectAppointment(app);
			    	}
					
					m_mainForm.OpenEvent(app, true, "");
					// Marking the key handled keeps the grid from also applying its default Enter
					// behavior to the row.
					e.Handled = true;
				}
			}
			catch (Exception error)
			{
				// Errors are shown to the user instead of being thrown out of the key handler.
				ErrorHandler.DisplayError(error);
			}
		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		[SuppressMessage("ReSharper", "DelegateSubtraction")]
		protected override void Dispose( bool disposing )
		{
			// The following is necessary because if we re-display a form that was previously
			// disposed without exiting SelmeZo, we get an error in InitializeComponent().
			try
			{
				// Stopping the timer first keeps a Tick from firing a refresh against controls
				// that are being torn down while the handlers below are detached.
				timerRefresh.Stop();
				
				// Every handler is removed so a redisplayed list does not get duplicate
				// subscriptions and the shared static form and calendar do not keep this control
				// alive.
				ultraGridEvents.MouseDown -=  ultraGridEvents_MouseDown;
				ultraGridEvents.DoubleClickRow -= ultraGridEvents_DoubleClickRow;
				ultraGridEvents.BeforeRowsDeleted -= ultraGridEvents_BeforeRowsDeleted;
				ultraGridEvents.BeforeSortChange -= ultraGridEvents_BeforeSortChange;
				ultraGridEvents.AfterSortChange -= ultraGridEvents_AfterSortChange;
				ultraGridEvents.SelectionDrag -= ultraGridEvents_SelectionDrag;
				ultraGridEvents.InitializeLayout -= ultraGridEvents_InitializeLayout;
				ultraGridEvents.MouseLeaveElement -= ultraGridEvents_MouseLeaveElement;
				ultraGridEvents.AfterRowActivate -= ultraGridEvents_AfterRowActivate;
				ultraGridEvents.CellChange -= ultraGridEvents_CellChange;
				ultraGridEvents.MouseEnterElement -= ultraGridEvents_MouseEnterElement;
				ultraGridEvents.AfterSelectChange -= ultraGridEvents_AfterSelectChange;
				ultraGridEvents.AfterRowFilterChanged -= ultraGridEvents_AfterRowFilterChanged;
				ultraGridEvents.KeyDown -= ultraGridEvents_KeyDown;

				ultraCalendarComboEndDateEvents.ValueChanged -= ultraCalendarComboEndDateEvents_ValueChanged;
				ultraCalendarComboStartDateEvents.ValueChanged -= ultraCalendarComboStartDateEvents_ValueChanged;
				ultraComboEditorShowRangeEvents.ValueChanged -= ultraComboEditorShowRangeEvents_ValueChanged;

				ultraComboEditorTextSearchEvents.AfterCloseUp -= ultraComboEditorTextSearchEvents_AfterCloseUp;
				ultraComboEditorTextSearchEvents.Leave -= ultraComboEditorTextSearchEvents_Leave;
				ultraComboEditorTextSearchEvents.KeyDown -= ultraComboEditorTextSearchEvents_KeyDown;
				ultraComboEditorTextSearchEvents.EditorButtonClick -= ultraComboEditorTextSearchEvents_EditorButtonClick;
				
				ultraToolbarsManager.BeforeToolDropdown -= ultraToolbarsManager_BeforeToolDropdown;
				ultraToolbarsManager.ToolClick -= ultraToolbarsManager_ToolClick;

				this.Resize -= ControlEventList_Resize;
				this.Enter -= ControlEventList_Enter;
				timerRefresh.Tick -= timerRefresh_Tick;
			}
			catch
			{
			}

			// Components are disposed only on an explicit dispose, whether or not detaching the
			// handlers failed.
			if( disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
	}
}
