/*
 * Builds the day view settings drop-down menu in the form's toolbar manager the first time it is
 * called, then sets its check states from the saved program settings. The menu holds four groups
 * with a divider between each: a choice of one to fourteen visible days, a time slot length
 * submenu, a three-way overlay or grouping choice, and two independent toggles for showing times
 * and descriptions. The buttons in each either-or group share a named option set, so checking one
 * clears the others. After creating the tools, the method fetches them back by key into form
 * fields and copies the saved day count, slot interval, grouping and description flag onto them.
 * It also sets the day view's grouping style to match.
 */
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinToolbars;
using Pribedex.Applications.Selmezo.Properties;

namespace Pribedex.Applications.Selmezo
{
    public partial class FormDesktopCalendar : FormBorderlessBase
    {
        /// <summary>
        /// Returns the new menu, or null when a tool with the menu key already exists, so only the
        /// first call builds anything and callers have to allow for null. Any exception inside is
        /// caught and discarded. In that case whatever retVal held at that moment is returned,
        /// which can be null or a menu that is already registered but only partly filled.
        /// </summary>
        private PopupMenuTool InitializeDayViewSettingsMenu()
        {
            PopupMenuTool retVal = null;
            try
            {
                // Tool keys must be unique within the manager, so this check keeps a repeat call
                // from adding the same keys again. A repeat call also leaves the m_ fields and the
                // day view's grouping style as they were.
                if (!ultraToolbarsManager.Tools.Exists(KEY_VIEWDAYVIEWSETTINGS))
                {
                    retVal = new PopupMenuTool(KEY_VIEWDAYVIEWSETTINGS);
                    retVal.SharedProps.Category = "View";
                    retVal.SharedProps.AppearancesSmall.Appearance.Image = Properties.Resources.day_view_settings;
                    // The tool is registered with the manager first and only then placed into a
                    // menu by key through AddTool. Every child tool below follows the same two
                    // steps in this order.
                    ultraToolbarsManager.Tools.Add(retVal);
                    // Groups the fourteen day-count buttons. Passing false as the allow-all-up
                    // flag means one button in the set stays checked at all times.
                    ultraToolbarsManager.OptionSets.Add(false, "Visible Days");
                    // Each key is the count plus a unit. For example, i = 1 gives "1 Day" and i =
                    // 7 gives "7 Days".
                    for (int i = 1; i <= 14; i++)
                    {
                        string daysText = " Days";
                        if (i == 1) { daysText = " Day"; }
                        StateButtonTool toolVisibleDays = new StateButtonTool(i.ToString() + daysText);
                        toolVisibleDays.SharedProps.Category = "View";
                        toolVisibleDays.MenuDisplayStyle = StateButtonMenuDisplayStyle.CheckBox;
                        toolVisibleDays.OptionSet = ultraToolbarsManager.OptionSets["Visible Days"];
                        ultraToolbarsManager.Tools.Add(toolVisibleDays);
                        retVal.Tools.AddTool(toolVisibleDays.Key);
                        // Day 1 starts checked so the set has a selection even when the saved day
                        // count matches no case in the switch below.
                        if (i == 1) { toolVisibleDays.Checked = true; }
                    }
                    // Time Slot Length
                    PopupMenuTool toolTimeSlots = new PopupMenuTool(KEY_VIEWDAYVIEWSETTINGSTIMESLOTLENGTH);
                    toolTimeSlots.SharedProps.Category = "View";
                    ultraToolbarsManager.Tools.Add(toolTimeSlots);
                    ultraToolbarsManager.OptionSets.Add(false, KEY_VIEWDAYVIEWSETTINGSTIMESLOTLENGTH);
                    // IsFirstInGroup is set on the instance that AddTool returns. It draws a
                    // divider above the submenu in this menu only, not on the shared tool.
                    retVal.Tools.AddTool(toolTimeSlots.Key).InstanceProps.IsFirstInGroup = true;
                    // These are exactly the twelve divisors of 60, from 1 to 60 minutes. The same
                    // strings appear as cases in the interval switch below and must match the
                    // saved setting values character for character.
                    string[] timeSlotNames = new string[] { "1 Minute", "2 Minutes", "3 Minutes", "4 Minutes", "5 Minutes", "6 Minutes", "10 Minutes", "12 Minutes", "15 Minutes", "20 Minutes", "30 Minutes", "60 Minutes" };
                    foreach (var timeSlotName in timeSlotNames)
                    {
                        // A key is the submenu key, a space and the name, such as the submenu key
                        // followed by " 15 Minutes". No slot button is checked here, so if the
                        // saved interval matches none of them, the submenu shows nothing checked.
                        StateButtonTool toolTimeSlot = new StateButtonTool(KEY_VIEWDAYVIEWSETTINGSTIMESLOTLENGTH + " " + timeSlotName);
                        toolTimeSlot.SharedProps.Category = "View";
                        toolTimeSlot.MenuDisplayStyle = StateButtonMenuDisplayStyle.CheckBox;
                        toolTimeSlot.OptionSet = ultraToolbarsManager.OptionSets[KEY_VIEWDAYVIEWSETTINGSTIMESLOTLENGTH];
                        ultraToolbarsManager.Tools.Add(toolTimeSlot);
                        // Slot buttons go into the submenu, not into retVal, and share their own
                        // option set keyed by the submenu key.
                        toolTimeSlots.Tools.AddTool(toolTimeSlot.Key);
                    }
                    // Overlay Mode
                    ultraToolbarsManager.OptionSets.Add(false, "Day View Overlay Mode");
                    // The combine button and the two grouping buttons below share the "Day View
                    // Overlay Mode" set, which makes them one three-way choice. Combine starts
                    // checked as the default until the saved settings are applied.
                    StateButtonTool toolViewDayViewSettingsWrapCalendars = new StateButtonTool(KEY_VIEWDAYVIEWSETTINGSCOMBINECALENDARS);
                    toolViewDayViewSettingsWrapCalendars.SharedProps.Category = "View";
                    toolViewDayViewSettingsWrapCalendars.Checked = true;
                    toolViewDayViewSettingsWrapCalendars.MenuDisplayStyle = StateButtonMenuDisplayStyle.CheckBox;
                    toolViewDayViewSettingsWrapCalendars.OptionSet = ultraToolbarsManager.OptionSets["Day View Overlay Mode"];
                    ultraToolbarsManager.Tools.Add(toolViewDayViewSettingsWrapCalendars);
                    retVal.Tools.AddTool(toolViewDayViewSettingsWrapCalendars.Key).InstanceProps.IsFirstInGroup = true;
                    StateButtonTool toolViewDayViewSettingsOverlayModeDisabledGroupByDate = new StateButtonTool(KEY_VIEWDAYVIEWSETTINGSGROUPBYDATE);
                    toolViewDayViewSettingsOverlayModeDisabledGroupByDate.SharedProps.Category = "View";
                    // Both grouping options start unchecked. The settings block near the end
                    // decides which of the three overlay-set buttons ends up checked.
                    toolViewDayViewSettingsOverlayModeDisabledGroupByDate.Checked = false;
                    toolViewDayViewSettingsOverlayModeDisabledGroupByDate.MenuDisplayStyle = StateButtonMenuDisplayStyle.CheckBox;
                    toolViewDayViewSettingsOverlayModeDisabledGroupByDate.OptionSet = ultraToolbarsManager.OptionSets["Day View Overlay Mode"];
                    ultraToolbarsManager.Tools.Add(toolViewDayViewSettingsOverlayModeDisabledGroupByDate);
                    retVal.Tools.AddTool(toolViewDayViewSettingsOverlayModeDisabledGroupByDate.Key);
                    StateButtonTool toolViewDayViewSettingsOverlayModeDisabledGroupByCalendar = new StateButtonTool(KEY_VIEWDAYVIEWSETTINGSGROUPBYCALENDAR);
                    toolViewDayViewSettingsOverlayModeDisabledGroupByCalendar.SharedProps.Category = "View";
                    toolViewDayViewSettingsOverlayModeDisabledGroupByCalendar.Checked = false;
                    toolViewDayViewSettingsOverlayModeDisabledGroupByCalendar.MenuDisplayStyle = StateButtonMenuDisplayStyle.CheckBox;
                    toolViewDayViewSettingsOverlayModeDisabledGroupByCalendar.OptionSet = ultraToolbarsManager.OptionSets["Day View Overlay Mode"];
                    ultraToolbarsManager.Tools.Add(toolViewDayViewSettingsOverlayModeDisabledGroupByCalendar);
                    retVal.Tools.AddTool(toolViewDayViewSettingsOverlayModeDisabledGroupByCalendar.Key);
                    // Times and Descriptions
                    StateButtonTool toolViewDayViewSettingsShowTimes = new StateButtonTool(KEY_VIEWDAYVIEWSETTINGSSHOWTIMES);
                    toolViewDayViewSettingsShowTimes.SharedProps.Category = "View";
                    toolViewDayViewSettingsShowTimes.Checked = true;
                    toolViewDayViewSettingsShowTimes.MenuDisplayStyle = StateButtonMenuDisplayStyle.CheckBox;
                    // Show times and show descriptions have no option set, so each toggles on its
                    // own. Show times stays checked, because no saved setting is applied to it in
                    // this method.
                    ultraToolbarsManager.Tools.Add(toolViewDayViewSettingsShowTimes);
                    retVal.Tools.AddTool(toolViewDayViewSettingsShowTimes.Key).InstanceProps.IsFirstInGroup = true;
                    StateButtonTool toolViewDayViewSettingsShowDescriptions = new StateButtonTool(KEY_VIEWDAYVIEWSETTINGSSHOWDESCRIPTIONS);
                    toolViewDayViewSettingsShowDescriptions.SharedProps.Category = "View";
                    toolViewDayViewSettingsShowDescriptions.Checked = true;
                    toolViewDayViewSettingsShowDescriptions.MenuDisplayStyle = StateButtonMenuDisplayStyle.CheckBox;
                    ultraToolbarsManager.Tools.Add(toolViewDayViewSettingsShowDescriptions);
                    retVal.Tools.AddTool(toolViewDayViewSettingsShowDescriptions.Key);
                    // Create Variables
                    m_toolViewDayViewSettings = (PopupMenuTool)ultraToolbarsManager.Tools[KEY_VIEWDAYVIEWSETTINGS];
                    // Visible Days
                    m_toolViewDayViewSettingsVisibleDays1 = (StateButtonTool)ultraToolbarsManager.Tools[KEY_VIEWDAYVIEWSETTINGSVISIBLEDAYS1];
                    // Each lookup relies on its KEY_VIEWDAYVIEWSETTINGSVISIBLEDAYSn constant
                    // equalling the key built in the loop, such as "2 Days" for n = 2. The loop's
                    // key format and these constants have to be kept in step.
                    m_toolViewDayViewSettingsVisibleDays2 = (StateButtonTool)ultraToolbarsManager.Tools[KEY_VIEWDAYVIEWSETTINGSVISIBLEDAYS2];
                    m_toolViewDayViewSettingsVisibleDays3 = (StateButtonTool)ultraToolbarsManager.Tools[KEY_VIEWDAYVIEWSETTINGSVISIBLEDAYS3];
                    m_toolViewDayViewSettingsVisibleDays4 = (StateButtonTool)ultraToolbarsManager.Tools[KEY_VIEWDAYVIEWSETTINGSVISIBLEDAYS4];
                    m_toolViewDayViewSettingsVisibleDays5 = (StateButtonTool)ultraToolbarsManager.Tools[KEY_VIEWDAYVIEWSETTINGSVISIBLEDAYS5];
                    m_toolViewDayViewSettingsVisibleDays6 = (StateButtonTool)ultraToolbarsManager.Tools[KEY_VIEWDAYVIEWSETTINGSVISIBLEDAYS6];
                    m_toolViewDayViewSettingsVisibleDays7 = (StateButtonTool)ultraToolbarsManager.Tools[KEY_VIEWDAYVIEWSETTINGSVISIBLEDAYS7];
                    m_toolViewDayViewSettingsVisibleDays8 = (StateButtonTool)ultraToolbarsManager.Tools[KEY_VIEWDAYVIEWSETTINGSVISIBLEDAYS8];
                    m_toolViewDayViewSettingsVisibleDays9 = (StateButtonTool)ultraToolbarsManager.Tools[KEY_VIEWDAYVIEWSETTINGSVISIBLEDAYS9];
                    m_toolViewDayViewSettingsVisibleDays10 = (StateButtonTool)ultraToolbarsManager.Tools[KEY_VIEWDAYVIEWSETTINGSVISIBLEDAYS10];
                    m_toolViewDayViewSettingsVisibleDays11 = (StateButtonTool)ultraToolbarsManager.Tools[KEY_VIEWDAYVIEWSETTINGSVISIBLEDAYS11];
                    m_toolViewDayViewSettingsVisibleDays12 = (StateButtonTool)ultraToolbarsManager.Tools[KEY_VIEWDAYVIEWSETTINGSVISIBLEDAYS12];
                    m_toolViewDayViewSettingsVisibleDays13 = (StateButtonTool)ultraToolbarsManager.Tools[KEY_VIEWDAYVIEWSETTINGSVISIBLEDAYS13];
                    m_toolViewDayViewSettingsVisibleDays14 = (StateButtonTool)ultraToolbarsManager.Tools[KEY_VIEWDAYVIEWSETTINGSVISIBLEDAYS14];
                    // Time Slots
                    m_toolViewDayViewSettingsTimeSlotLength = (PopupMenuTool)ultraToolbarsManager.Tools[KEY_VIEWDAYVIEWSETTINGSTIMESLOTLENGTH];
                    // Each lookup relies on its constant equalling the composite key built in the
                    // slot loop. The number in the field name is the minute count from the
                    // matching name in the list.
                    m_toolViewDayViewSettingsTimeSlotLength1 = (StateButtonTool)ultraToolbarsManager.Tools[KEY_VIEWDAYVIEWSETTINGSTIMESLOTLENGTH1];
                    m_toolViewDayViewSettingsTimeSlotLength2 = (StateButtonTool)ultraToolbarsManager.Tools[KEY_VIEWDAYVIEWSETTINGSTIMESLOTLENGTH2];
                    m_toolViewDayViewSettingsTimeSlotLength3 = (StateButtonTool)ultraToolbarsManager.Tools[KEY_VIEWDAYVIEWSETTINGSTIMESLOTLENGTH3];
                    m_toolViewDayViewSettingsTimeSlotLength4 = (StateButtonTool)ultraToolbarsManager.Tools[KEY_VIEWDAYVIEWSETTINGSTIMESLOTLENGTH4];
                    m_toolViewDayViewSettingsTimeSlotLength5 = (StateButtonTool)ultraToolbarsManager.Tools[KEY_VIEWDAYVIEWSETTINGSTIMESLOTLENGTH5];
                    m_toolViewDayViewSettingsTimeSlotLength6 = (StateButtonTool)ultraToolbarsManager.Tools[KEY_VIEWDAYVIEWSETTINGSTIMESLOTLENGTH6];
                    m_toolViewDayViewSettingsTimeSlotLength10 = (StateButtonTool)ultraToolbarsManager.Tools[KEY_VIEWDAYVIEWSETTINGSTIMESLOTLENGTH10];
                    m_toolViewDayViewSettingsTimeSlotLength12 = (StateButtonTool)ultraToolbarsManager.Tools[KEY_VIEWDAYVIEWSETTINGSTIMESLOTLENGTH12];
                    m_toolViewDayViewSettingsTimeSlotLength15 = (StateButtonTool)ultraToolbarsManager.Tools[KEY_VIEWDAYVIEWSETTINGSTIMESLOTLENGTH15];
                    m_toolViewDayViewSettingsTimeSlotLength20 = (StateButtonTool)ultraToolbarsManager.Tools[KEY_VIEWDAYVIEWSETTINGSTIMESLOTLENGTH20];
                    m_toolViewDayViewSettingsTimeSlotLength30 = (StateButtonTool)ultraToolbarsManager.Tools[KEY_VIEWDAYVIEWSETTINGSTIMESLOTLENGTH30];
                    m_toolViewDayViewSettingsTimeSlotLength60 = (StateButtonTool)ultraToolbarsManager.Tools[KEY_VIEWDAYVIEWSETTINGSTIMESLOTLENGTH60];
                    // Overlay Mode
                    m_toolViewDayViewSettingsOverlayModeEnabled = (StateButtonTool)ultraToolbarsManager.Tools[KEY_VIEWDAYVIEWSETTINGSCOMBINECALENDARS];
                    // The field named OverlayModeEnabled holds the combine-calendars button
                    // created above.
                    m_toolViewDayViewSettingsOverlayModeDisabledGroupByDate = (StateButtonTool)ultraToolbarsManager.Tools[KEY_VIEWDAYVIEWSETTINGSGROUPBYDATE];
                    m_toolViewDayViewSettingsOverlayModeDisabledGroupByCalendar = (StateButtonTool)ultraToolbarsManager.Tools[KEY_VIEWDAYVIEWSETTINGSGROUPBYCALENDAR];
                    // Show Times and Descriptions
                    m_toolViewDayViewSettingsShowTimes = (StateButtonTool)ultraToolbarsManager.Tools[KEY_VIEWDAYVIEWSETTINGSSHOWTIMES];
                    m_toolViewDayViewSettingsShowDescription = (StateButtonTool)ultraToolbarsManager.Tools[KEY_VIEWDAYVIEWSETTINGSSHOWDESCRIPTIONS];
                    // Set Current Settings
                    if (ProgramSettings.DesktopSingleOverlayInDayView)
                    {
                        // Single overlay wins over group-by-date, and grouping by calendar is the
                        // fallback when both flags are false. For example, overlay false and
                        // group-by-date true checks the date button and sets Date. Checking any
                        // button here unchecks the default combine button through the shared set,
                        // and each branch sets the view's GroupingStyle so the view agrees with
                        // the menu.
                        m_toolViewDayViewSettingsOverlayModeEnabled.Checked = true;
                        m_formDayView.DayView.GroupingStyle = DayViewGroupingStyle.None;
                    }
                    else if (ProgramSettings.DesktopDayViewGroupByDate)
                    {
                        m_toolViewDayViewSettingsOverlayModeDisabledGroupByDate.Checked = true;
                        m_formDayView.DayView.GroupingStyle = DayViewGroupingStyle.Date;
                    }
                    else
                    {
                        m_toolViewDayViewSettingsOverlayModeDisabledGroupByCalendar.Checked = true;
                        m_formDayView.DayView.GroupingStyle = DayViewGroupingStyle.Calendar;
                    }
                    // Only the description toggle reads a saved setting. The times toggle keeps
                    // its initial checked state.
                    m_toolViewDayViewSettingsShowDescription.Checked = ProgramSettings.DesktopDayViewShowDescription;
                    // A count from 1 to 14 checks its button, and through the option set this
                    // clears the initial "1 Day" check. Any other value, such as 0 or 15, falls to
                    // default and leaves "1 Day" checked. Only button state changes in this
                    // switch; the view's visible day count is not set in this method.
                    switch (ProgramSettings.DesktopDayViewDayCount)
                    {
                        case 1:
                            m_toolViewDayViewSettingsVisibleDays1.Checked = true;
                            break;
                        case 2:
                            m_toolViewDayViewSettingsVisibleDays2.Checked = true;
                            break;
                        case 3:
                            m_toolViewDayViewSettingsVisibleDays3.Checked = true;
                            break;
                        case 4:
                            m_toolViewDayViewSettingsVisibleDays4.Checked = true;
                            break;
                        case 5:
                            m_toolViewDayViewSettingsVisibleDays5.Checked = true;
                            break;
                        case 6:
                            m_toolViewDayViewSettingsVisibleDays6.Checked = true;
                            break;
                        case 7:
                            m_toolViewDayViewSettingsVisibleDays7.Checked = true;
                            break;
                        case 8:
                            m_toolViewDayViewSettingsVisibleDays8.Checked = true;
                            break;
                        case 9:
                            m_toolViewDayViewSettingsVisibleDays9.Checked = true;
                            break;
                        case 10:
                            m_toolViewDayViewSettingsVisibleDays10.Checked = true;
                            break;
                        case 11:
                            m_toolViewDayViewSettingsVisibleDays11.Checked = true;
                            break;
                        case 12:
                            m_toolViewDayViewSettingsVisibleDays12.Checked = true;
                            break;
                        case 13:
                            m_toolViewDayViewSettingsVisibleDays13.Checked = true;
                            break;
                        case 14:
                            m_toolViewDayViewSettingsVisibleDays14.Checked = true;
                            break;
                        default:
                            break;
                    }
                    // Matching uses exact, case-sensitive comparison against the same names used
                    // to build the keys. A null or unmatched string falls to default and leaves
                    // every slot button unchecked.
                    switch (ProgramSettings.DesktopTimeSlotIntervalDayView)
                    {
                        case "1 Minute":
                            m_toolViewDayViewSettingsTimeSlotLength1.Checked = true;
                            break;
                        case "2 Minutes":
                            m_toolViewDayViewSettingsTimeSlotLength2.Checked = true;
                            break;
                        case "3 Minutes":
                            m_toolViewDayViewSettingsTimeSlotLength3.Checked = true;
                            break;
                        case "4 Minutes":
                            m_toolViewDayViewSettingsTimeSlotLength4.Checked = true;
                            break;
                        case "5 Minutes":
                            m_toolViewDayViewSettingsTimeSlotLength5.Checked = true;
                            break;
                        case "6 Minutes":
                            m_toolViewDayViewSettingsTimeSlotLength6.Checked = true;
                            break;
                        case "10 Minutes":
                            m_toolViewDayViewSettingsTimeSlotLength10.Checked = true;
                            break;
                        case "12 Minutes":
                            m_toolViewDayViewSettingsTimeSlotLength12.Checked = true;
                            break;
                        case "15 Minutes":
                            m_toolViewDayViewSettingsTimeSlotLength15.Checked = true;
                            break;
                        case "20 Minutes":
                            m_toolViewDayViewSettingsTimeSlotLength20.Checked = true;
                            break;
                        case "30 Minutes":
                            m_toolViewDayViewSettingsTimeSlotLength30.Checked = true;
                            break;
                        case "60 Minutes":
                            m_toolViewDayViewSettingsTimeSlotLength60.Checked = true;
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (System.Exception)
            {
            }
            // Null when the menu already existed. Otherwise it is the same object stored in
            // m_toolViewDayViewSettings, unless an exception ended the build early.
            return retVal;
        }
    }
}
