/*
 * Applies localized text to the desktop calendar form's interface: the three view windows, the
 * toolbar and menu tools, the docked panes, the status bar and the form title. Each caption comes
 * from SR.GetString by resource key. Counted menu entries are built by passing a number into a
 * resource format string. Tools are addressed either by literal keys or by the KEY_ constants
 * shared with the rest of the partial class, and dock panes are looked up by key and skipped when
 * absent. The work runs only once SR is ready and the day view settings tool exists.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using DDay.iCal;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinToolbars;

using Pribedex.Applications.Selmezo.Data;
using NodaTime;
using Pribedex.Applications.Selmezo.Properties;

namespace Pribedex.Applications.Selmezo
{
	/// <summary>
	/// The purpose of this Form is to be a Desktop gadget.
	/// </summary>
	public partial class FormDesktopCalendar : FormBorderlessBase
	{		
		#region OVERRIDES

		/// <summary>
		/// Each call overwrites every caption from the current SR texts rather than appending to
		/// anything, so the method can run any number of times and the last call wins.
		/// </summary>
		protected override void InitializeStrings()
		{
			// One try covers the whole pass, so a throw from any lookup or SR.GetString call stops
			// the remaining assignments. Captions set before that point show the new text, and
			// later ones keep whatever they had.
			try
			{
				// Nothing changes until SR reports it is initialized and Load has made the view
				// settings menus (Load calls this method again once it has). Until then, all
				// captions keep the text set in the designer.
				if (SR.IsInitialized && ultraToolbarsManager.Tools.Exists(KEY_VIEWDAYVIEWSETTINGS))
				{
					// These are the child forms for the three calendar views; setting Text here
					// renames the windows themselves, not toolbar buttons.
					m_formDayView.Text = SR.GetString("DAY");
					m_formWeekView.Text = SR.GetString("WEEK");
					m_formMonthView.Text = SR.GetString("MONTH");

					// Tools are found by their fixed key strings, and only SharedProps.Caption
					// changes. Keys must therefore stay the same in every language for these
					// lookups to keep working.
					ultraToolbarsManager.Tools["Search"].SharedProps.Caption = SR.GetString("SEARCH");
					ultraToolbarsManager.Tools["Print"].SharedProps.Caption = SR.GetString("PRINT");
					ultraToolbarsManager.Tools["Contacts"].SharedProps.Caption = SR.GetString("CONTACTS");
					ultraToolbarsManager.Tools["Sync"].SharedProps.Caption = SR.GetString("SYNC");
					ultraToolbarsManager.Tools["New Event"].SharedProps.Caption = SR.GetString("NEW_EVENT");
					ultraToolbarsManager.Tools["New Task"].SharedProps.Caption = SR.GetString("NEW_TASK");
					ultraToolbarsManager.Tools["New Note"].SharedProps.Caption = SR.GetString("NEW_NOTE");					
					ultraToolbarsManager.Tools["Delete"].SharedProps.Caption = SR.GetString("DELETE");
					ultraToolbarsManager.Tools["Open"].SharedProps.Caption = SR.GetString("OPEN");
					ultraToolbarsManager.Tools["Undo"].SharedProps.Caption = SR.GetString("UNDO");
					ultraToolbarsManager.Tools["Move/Resize"].SharedProps.Caption = SR.GetString("MOVE_RESIZE");
					ultraToolbarsManager.Tools["Select Appearance Theme"].SharedProps.Caption = SR.GetString("SELECT_APPEARANCE_THEME");
					ultraToolbarsManager.Tools["Opacity"].SharedProps.Caption = SR.GetString("OPACITY_LABEL");
					ultraToolbarsManager.Tools["Help"].SharedProps.Caption = SR.GetString("HELP");					
					ultraToolbarsManager.Tools["Switch to Mini Calendar"].SharedProps.Caption = SR.GetString("SWITCH_TO_MINI_CALENDAR");

					// The Today tool is assigned the same TODAY text here and again a few lines
					// below; each assignment leaves the same caption.
					ultraToolbarsManager.Tools["Hide"].SharedProps.Caption = SR.GetString("HIDE");
					ultraToolbarsManager.Tools["Today"].SharedProps.Caption = SR.GetString("TODAY");
					ultraToolbarsManager.Tools["Go To Date"].SharedProps.Caption = SR.GetString("GO_TO_DATE");
					ultraToolbarsManager.Tools["Today"].SharedProps.Caption = SR.GetString("TODAY");
					ultraToolbarsManager.Tools["Today"].SharedProps.Caption = SR.GetString("TODAY");
										
					// Each pane is looked up once to test for null and again to set Text. A pane
					// missing from the dock manager is silently skipped, unlike toolbar tools,
					// which are indexed without a check.
					if (ultraDockManager.PaneFromKey("Tasks") != null)
						ultraDockManager.PaneFromKey("Tasks").Text = SR.GetString("TASKS");

					// A pane found under an empty key gets the same navigation caption as the
					// "Navigation Pane" pane below, so whichever of the two exists ends up
					// labelled alike.
					if (ultraDockManager.PaneFromKey("") != null)
						ultraDockManager.PaneFromKey("").Text = SR.GetString("NAVIGATION_PANE");

					if (ultraDockManager.PaneFromKey("Navigation Pane") != null)
						ultraDockManager.PaneFromKey("Navigation Pane").Text = SR.GetString("NAVIGATION_PANE");

					// The pane keyed "Events" is captioned with the UPCOMING_EVENTS text, not an
					// EVENTS key.
					if (ultraDockManager.PaneFromKey("Events") != null) 
						ultraDockManager.PaneFromKey("Events").Text = SR.GetString("UPCOMING_EVENTS");

					// The status panel is reset to the ready text on every call, replacing any
					// status message that was showing at the time.
					ultraStatusBar.Panels["Current Status"].Text = SR.GetString("READY");

					// Sets the form's own title, which is separate from the captions of the three
					// view windows.
					this.Text = SR.GetString("DESKTOP_CALENDAR");				

					//Day View Settings
					ultraToolbarsManager.Tools[KEY_VIEWDAYVIEWSETTINGS].SharedProps.Caption = SR.GetString("DAY_VIEW_SETTINGS");

					// A count of one uses its own resource key, so the N_DAYS_UC pattern is used
					// only from 2 to 14. For example, if that resource were "{0} Days", the value
					// 3 would format to "3 Days".
					ultraToolbarsManager.Tools[KEY_VIEWDAYVIEWSETTINGSVISIBLEDAYS1].SharedProps.Caption = SR.GetString("ONE_DAY_UC");
					ultraToolbarsManager.Tools[KEY_VIEWDAYVIEWSETTINGSVISIBLEDAYS2].SharedProps.Caption = string.Format(SR.GetString("N_DAYS_UC"), 2);
					ultraToolbarsManager.Tools[KEY_VIEWDAYVIEWSETTINGSVISIBLEDAYS3].SharedProps.Caption = string.Format(SR.GetString("N_DAYS_UC"), 3);
					ultraToolbarsManager.Tools[KEY_VIEWDAYVIEWSETTINGSVISIBLEDAYS4].SharedProps.Caption = string.Format(SR.GetString("N_DAYS_UC"), 4);
					ultraToolbarsManager.Tools[KEY_VIEWDAYVIEWSETTINGSVISIBLEDAYS5].SharedProps.Caption = string.Format(SR.GetString("N_DAYS_UC"), 5);
					ultraToolbarsManager.Tools[KEY_VIEWDAYVIEWSETTINGSVISIBLEDAYS6].SharedProps.Caption = string.Format(SR.GetString("N_DAYS_UC"), 6);
					ultraToolbarsManager.Tools[KEY_VIEWDAYVIEWSETTINGSVISIBLEDAYS7].SharedProps.Caption = string.Format(SR.GetString("N_DAYS_UC"), 7);
					ultraToolbarsManager.Tools[KEY_VIEWDAYVIEWSETTINGSVISIBLEDAYS8].SharedProps.Caption = string.Format(SR.GetString("N_DAYS_UC"), 8);
					ultraToolbarsManager.Tools[KEY_VIEWDAYVIEWSETTINGSVISIBLEDAYS9].SharedProps.Caption = string.Format(SR.GetString("N_DAYS_UC"), 9);
					ultraToolbarsManager.Tools[KEY_VIEWDAYVIEWSETTINGSVISIBLEDAYS10].SharedProps.Caption = string.Format(SR.GetString("N_DAYS_UC"), 10);
					ultraToolbarsManager.Tools[KEY_VIEWDAYVIEWSETTINGSVISIBLEDAYS11].SharedProps.Caption = string.Format(SR.GetString("N_DAYS_UC"), 11);
					ultraToolbarsManager.Tools[KEY_VIEWDAYVIEWSETTINGSVISIBLEDAYS12].SharedProps.Caption = string.Format(SR.GetString("N_DAYS_UC"), 12);
					ultraToolbarsManager.Tools[KEY_VIEWDAYVIEWSETTINGSVISIBLEDAYS13].SharedProps.Caption = string.Format(SR.GetString("N_DAYS_UC"), 13);
					ultraToolbarsManager.Tools[KEY_VIEWDAYVIEWSETTINGSVISIBLEDAYS14].SharedProps.Caption = string.Format(SR.GetString("N_DAYS_UC"), 14);

					// The time slot tools cover only 1, 2, 3, 4, 5, 6, 10, 12, 15, 20, 30 and 60
					// minutes, each of which divides an hour evenly. The number passed to the
					// format always matches the suffix of the key constant, so the caption and the
					// tool agree.
					ultraToolbarsManager.Tools[KEY_VIEWDAYVIEWSETTINGSTIMESLOTLENGTH].SharedProps.Caption = SR.GetString("TIME_SLOT_LENGTH");
					ultraToolbarsManager.Tools[KEY_VIEWDAYVIEWSETTINGSTIMESLOTLENGTH1].SharedProps.Caption = SR.GetString("ONE_MINUTE_UC");
					ultraToolbarsManager.Tools[KEY_VIEWDAYVIEWSETTINGSTIMESLOTLENGTH2].SharedProps.Caption = string.Format(SR.GetString("N_MINUTES_UC"), 2);
					ultraToolbarsManager.Tools[KEY_VIEWDAYVIEWSETTINGSTIMESLOTLENGTH3].SharedProps.Caption = string.Format(SR.GetString("N_MINUTES_UC"), 3);
					ultraToolbarsManager.Tools[KEY_VIEWDAYVIEWSETTINGSTIMESLOTLENGTH4].SharedProps.Caption = string.Format(SR.GetString("N_MINUTES_UC"), 4);
					ultraToolbarsManager.Tools[KEY_VIEWDAYVIEWSETTINGSTIMESLOTLENGTH5].SharedProps.Caption = string.Format(SR.GetString("N_MINUTES_UC"), 5);
					ultraToolbarsManager.Tools[KEY_VIEWDAYVIEWSETTINGSTIMESLOTLENGTH6].SharedProps.Caption = string.Format(SR.GetString("N_MINUTES_UC"), 6);
					ultraToolbarsManager.Tools[KEY_VIEWDAYVIEWSETTINGSTIMESLOTLENGTH10].SharedProps.Caption = string.Format(SR.GetString("N_MINUTES_UC"), 10);
					ultraToolbarsManager.Tools[KEY_VIEWDAYVIEWSETTINGSTIMESLOTLENGTH12].SharedProps.Caption = string.Format(SR.GetString("N_MINUTES_UC"), 12);
					ultraToolbarsManager.Tools[KEY_VIEWDAYVIEWSETTINGSTIMESLOTLENGTH15].SharedProps.Caption = string.Format(SR.GetString("N_MINUTES_UC"), 15);
					ultraToolbarsManager.Tools[KEY_VIEWDAYVIEWSETTINGSTIMESLOTLENGTH20].SharedProps.Caption = string.Format(SR.GetString("N_MINUTES_UC"), 20);
					ultraToolbarsManager.Tools[KEY_VIEWDAYVIEWSETTINGSTIMESLOTLENGTH30].SharedProps.Caption = string.Format(SR.GetString("N_MINUTES_UC"), 30);
					ultraToolbarsManager.Tools[KEY_VIEWDAYVIEWSETTINGSTIMESLOTLENGTH60].SharedProps.Caption = string.Format(SR.GetString("N_MINUTES_UC"), 60);

					// The day view settings reuse the same resource keys as the week view below.
					// GROUPBYDATE gets the date-then-calendar wording and GROUPBYCALENDAR the
					// calendar-then-date wording, and that pairing must stay consistent in both
					// menus.
					ultraToolbarsManager.Tools[KEY_VIEWDAYVIEWSETTINGSCOMBINECALENDARS].SharedProps.Caption = SR.GetString("VIEW_IN_OVERLAY_MODE");
					ultraToolbarsManager.Tools[KEY_VIEWDAYVIEWSETTINGSGROUPBYDATE].SharedProps.Caption = SR.GetString("VIEW_SEPARATE_DATE_CALENDAR_COLUMNS");
					ultraToolbarsManager.Tools[KEY_VIEWDAYVIEWSETTINGSGROUPBYCALENDAR].SharedProps.Caption = SR.GetString("VIEW_SEPARATE_CALENDAR_DATE_COLUMNS");
					ultraToolbarsManager.Tools[KEY_VIEWDAYVIEWSETTINGSSHOWTIMES].SharedProps.Caption = SR.GetString("SHOW_START_END_TIMES");
					ultraToolbarsManager.Tools[KEY_VIEWDAYVIEWSETTINGSSHOWDESCRIPTIONS].SharedProps.Caption = SR.GetString("SHOW_DESCRIPTIONS_DETAILS");


					//Week View Settings
					ultraToolbarsManager.Tools[KEY_VIEWWEEKVIEWSETTINGS].SharedProps.Caption = SR.GetString("WEEK_VIEW_SETTINGS");

					// The week view repeats the day view's overlay, grouping, times and
					// descriptions entries with the same resource keys, and adds week-only choices
					// for columns versus grid and for the set of days shown.
					ultraToolbarsManager.Tools[KEY_VIEWWEEKVIEWSETTINGSCOMBINECALENDARS].SharedProps.Caption = SR.GetString("VIEW_IN_OVERLAY_MODE");
					ultraToolbarsManager.Tools[KEY_VIEWWEEKVIEWSETTINGSENTIREWEEK].SharedProps.Caption = SR.GetString("ENTIRE_WEEK");
					ultraToolbarsManager.Tools[KEY_VIEWWEEKVIEWSETTINGSGROUPBYCALENDAR].SharedProps.Caption = SR.GetString("VIEW_SEPARATE_CALENDAR_DATE_COLUMNS");
					ultraToolbarsManager.Tools[KEY_VIEWWEEKVIEWSETTINGSGROUPBYDATE].SharedProps.Caption = SR.GetString("VIEW_SEPARATE_DATE_CALENDAR_COLUMNS");
					ultraToolbarsManager.Tools[KEY_VIEWWEEKVIEWSETTINGSSHOWDAYSINCOLUMNS].SharedProps.Caption = SR.GetString("SHOW_DAYS_IN_COLUMNS");
					ultraToolbarsManager.Tools[KEY_VIEWWEEKVIEWSETTINGSSHOWDAYSINGRID].SharedProps.Caption = SR.GetString("SHOW_DAYS_IN_GRID");
					ultraToolbarsManager.Tools[KEY_VIEWWEEKVIEWSETTINGSSHOWDESCRIPTIONS].SharedProps.Caption = SR.GetString("SHOW_DESCRIPTIONS_DETAILS");
					ultraToolbarsManager.Tools[KEY_VIEWWEEKVIEWSETTINGSSHOWTIMES].SharedProps.Caption = SR.GetString("SHOW_START_END_TIMES");

					// Same twelve slot lengths and format pattern as the day view list, keyed by
					// the week view's own constants so the two menus can be captioned
					// independently.
					ultraToolbarsManager.Tools[KEY_VIEWWEEKVIEWSETTINGSTIMESLOTLENGTH].SharedProps.Caption = SR.GetString("TIME_SLOT_LENGTH");
					ultraToolbarsManager.Tools[KEY_VIEWWEEKVIEWSETTINGSTIMESLOTLENGTH1].SharedProps.Caption = SR.GetString("ONE_MINUTE_UC");
					ultraToolbarsManager.Tools[KEY_VIEWWEEKVIEWSETTINGSTIMESLOTLENGTH2].SharedProps.Caption = string.Format(SR.GetString("N_MINUTES_UC"), 2);
					ultraToolbarsManager.Tools[KEY_VIEWWEEKVIEWSETTINGSTIMESLOTLENGTH3].SharedProps.Caption = string.Format(SR.GetString("N_MINUTES_UC"), 3);
					ultraToolbarsManager.Tools[KEY_VIEWWEEKVIEWSETTINGSTIMESLOTLENGTH4].SharedProps.Caption = string.Format(SR.GetString("N_MINUTES_UC"), 4);
					ultraToolbarsManager.Tools[KEY_VIEWWEEKVIEWSETTINGSTIMESLOTLENGTH5].SharedProps.Caption = string.Format(SR.GetString("N_MINUTES_UC"), 5);
					ultraToolbarsManager.Tools[KEY_VIEWWEEKVIEWSETTINGSTIMESLOTLENGTH6].SharedProps.Caption = string.Format(SR.GetString("N_MINUTES_UC"), 6);
					ultraToolbarsManager.Tools[KEY_VIEWWEEKVIEWSETTINGSTIMESLOTLENGTH10].SharedProps.Caption = string.Format(SR.GetString("N_MINUTES_UC"), 10);
					ultraToolbarsManager.Tools[KEY_VIEWWEEKVIEWSETTINGSTIMESLOTLENGTH12].SharedProps.Caption = string.Format(SR.GetString("N_MINUTES_UC"), 12);
					ultraToolbarsManager.Tools[KEY_VIEWWEEKVIEWSETTINGSTIMESLOTLENGTH15].SharedProps.Caption = string.Format(SR.GetString("N_MINUTES_UC"), 15);
					ultraToolbarsManager.Tools[KEY_VIEWWEEKVIEWSETTINGSTIMESLOTLENGTH20].SharedProps.Caption = string.Format(SR.GetString("N_MINUTES_UC"), 20);
					ultraToolbarsManager.Tools[KEY_VIEWWEEKVIEWSETTINGSTIMESLOTLENGTH30].SharedProps.Caption = string.Format(SR.GetString("N_MINUTES_UC"), 30);
					ultraToolbarsManager.Tools[KEY_VIEWWEEKVIEWSETTINGSTIMESLOTLENGTH60].SharedProps.Caption = string.Format(SR.GetString("N_MINUTES_UC"), 60);

					ultraToolbarsManager.Tools[KEY_VIEWWEEKVIEWSETTINGSWEEKDAYS].SharedProps.Caption = SR.GetString("WEEKDAYS");
					ultraToolbarsManager.Tools[KEY_VIEWWEEKVIEWSETTINGSWORKDAYS].SharedProps.Caption = SR.GetString("WORK_DAYS");

					//Month View Settings
					ultraToolbarsManager.Tools[KEY_VIEWMONTHVIEWSETTINGS].SharedProps.Caption = SR.GetString("MONTH_VIEW_SETTINGS");

					// The month view has overlay and weekend compression entries but no time slot
					// list.
					ultraToolbarsManager.Tools[KEY_VIEWMONTHVIEWSETTINGSCOMBINECALENDARS].SharedProps.Caption = SR.GetString("VIEW_IN_OVERLAY_MODE");
					ultraToolbarsManager.Tools[KEY_VIEWMONTHVIEWSETTINGSCOMPRESSWEEKENDS].SharedProps.Caption = SR.GetString("COMPRESS_WEEKENDS");

					// This tool gets both a Caption and a Category, each from its own resource
					// key.
					ultraToolbarsManager.Tools[KEY_VIEWMONTHVIEWSETTINGSMAXCALENDARSINVIEW].SharedProps.Caption = SR.GetString("MAXIMUM_CALENDARS_IN_VIEW");
					ultraToolbarsManager.Tools[KEY_VIEWMONTHVIEWSETTINGSMAXCALENDARSINVIEW].SharedProps.Category = SR.GetString("GO");


					ultraToolbarsManager.Tools[KEY_VIEWMONTHVIEWSETTINGSSHOWFULLDATES].SharedProps.Caption = SR.GetString("SHOW_FULL_DATES");
					ultraToolbarsManager.Tools[KEY_VIEWMONTHVIEWSETTINGSSHOWWEEKHEADER].SharedProps.Caption = SR.GetString("SHOW_WEEK_HEADER");

					ultraToolbarsManager.Tools[KEY_VIEWMONTHVIEWSETTINGSVISIBLEWEEKS].SharedProps.Caption = SR.GetString("VISIBLE_WEEKS");
					// One week uses the ONE_WEEK key, and the N_WEEKS_UC pattern covers 2 through
					// 16. The whole-month entry is a separate tool with its own text and no
					// number.
					ultraToolbarsManager.Tools[KEY_VIEWMONTHVIEWSETTINGSVISIBLEWEEKS1].SharedProps.Caption = SR.GetString("ONE_WEEK");
					ultraToolbarsManager.Tools[KEY_VIEWMONTHVIEWSETTINGSVISIBLEWEEKS2].SharedProps.Caption = string.Format(SR.GetString("N_WEEKS_UC"), 2);
					ultraToolbarsManager.Tools[KEY_VIEWMONTHVIEWSETTINGSVISIBLEWEEKS3].SharedProps.Caption = string.Format(SR.GetString("N_WEEKS_UC"), 3);
					ultraToolbarsManager.Tools[KEY_VIEWMONTHVIEWSETTINGSVISIBLEWEEKS4].SharedProps.Caption = string.Format(SR.GetString("N_WEEKS_UC"), 4);
					ultraToolbarsManager.Tools[KEY_VIEWMONTHVIEWSETTINGSVISIBLEWEEKS5].SharedProps.Caption = string.Format(SR.GetString("N_WEEKS_UC"), 5);
					ultraToolbarsManager.Tools[KEY_VIEWMONTHVIEWSETTINGSVISIBLEWEEKS6].SharedProps.Caption = string.Format(SR.GetString("N_WEEKS_UC"), 6);
					ultraToolbarsManager.Tools[KEY_VIEWMONTHVIEWSETTINGSVISIBLEWEEKS7].SharedProps.Caption = string.Format(SR.GetString("N_WEEKS_UC"), 7);
					ultraToolbarsManager.Tools[KEY_VIEWMONTHVIEWSETTINGSVISIBLEWEEKS8].SharedProps.Caption = string.Format(SR.GetString("N_WEEKS_UC"), 8);
					ultraToolbarsManager.Tools[KEY_VIEWMONTHVIEWSETTINGSVISIBLEWEEKS9].SharedProps.Caption = string.Format(SR.GetString("N_WEEKS_UC"), 9);
					ultraToolbarsManager.Tools[KEY_VIEWMONTHVIEWSETTINGSVISIBLEWEEKS10].SharedProps.Caption = string.Format(SR.GetString("N_WEEKS_UC"), 10);
					ultraToolbarsManager.Tools[KEY_VIEWMONTHVIEWSETTINGSVISIBLEWEEKS11].SharedProps.Caption = string.Format(SR.GetString("N_WEEKS_UC"), 11);
					ultraToolbarsManager.Tools[KEY_VIEWMONTHVIEWSETTINGSVISIBLEWEEKS12].SharedProps.Caption = string.Format(SR.GetString("N_WEEKS_UC"), 12);
					ultraToolbarsManager.Tools[KEY_VIEWMONTHVIEWSETTINGSVISIBLEWEEKS13].SharedProps.Caption = string.Format(SR.GetString("N_WEEKS_UC"), 13);
					ultraToolbarsManager.Tools[KEY_VIEWMONTHVIEWSETTINGSVISIBLEWEEKS14].SharedProps.Caption = string.Format(SR.GetString("N_WEEKS_UC"), 14);
					ultraToolbarsManager.Tools[KEY_VIEWMONTHVIEWSETTINGSVISIBLEWEEKS15].SharedProps.Caption = string.Format(SR.GetString("N_WEEKS_UC"), 15);
					ultraToolbarsManager.Tools[KEY_VIEWMONTHVIEWSETTINGSVISIBLEWEEKS16].SharedProps.Caption = string.Format(SR.GetString("N_WEEKS_UC"), 16);
					ultraToolbarsManager.Tools[KEY_VIEWMONTHVIEWSETTINGSVISIBLEWEEKSWHOLEMONTH].SharedProps.Caption = SR.GetString("WHOLE_MONTH");


					// Show Tooltips is addressed by a literal key rather than a KEY_ constant, so
					// renaming that tool's key elsewhere would break this lookup.
					ultraToolbarsManager.Tools["Show Tooltips"].SharedProps.Caption = SR.GetString("SHOW_TOOLTIPS");
				}
			}
			catch (Exception ex)
			{
				// Errors are shown to the user and not rethrown, so a failed localization pass
				// leaves the form usable with mixed old and new captions.
				ErrorHandler.DisplayError(ex);
			}
		}		
		
		#endregion		
	}
}
