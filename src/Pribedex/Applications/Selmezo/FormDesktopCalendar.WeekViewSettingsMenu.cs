/*
 * Builds the Week View Settings popup menu for the desktop calendar and sets its check states from
 * the saved program settings. InitializeWeekViewSettingsMenu creates every tool, registers it with
 * ultraToolbarsManager, and adds it to the menu by key. It then reads each tool back from the
 * manager into the m_toolViewWeekViewSettings* fields. Finally it checks the buttons that match
 * ProgramSettings and sets the grouping style of m_formWeekView.WeekViewCols. Both
 * ultraToolbarsManager and m_formWeekView must already be assigned, because the method
 * dereferences both.
 */
#region Namespaces

using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Speech.Synthesis;
using System.Windows.Forms;

using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinGrid;

#endregion Namespaces

namespace Pribedex.Applications.Selmezo {
    /// <summary>
    /// Based on FormCalendar, this class handles setting up and displaying the UI elements that represent the
    /// desktop mode in-app calendar grid and handling button clicks on these elements.
    /// </summary>
    public partial class FormDesktopCalendar : FormBorderlessBase {
        
        // private FormWeekView                    m_formWeekView;                                     // The week view  // declared in FormDesktopCalendar.cs
        private PopupMenuTool                   m_toolViewWeekViewSettings;                         // Tool for the Week View Settings popup menu
        /// <summary>
        /// The two layout buttons share the "Week View Layout" option set. Only Show Days in
        /// Columns is set from a saved setting; Show Days in Grid is never checked directly in this
        /// method.
        /// </summary>
        private StateButtonTool                 m_toolViewWeekViewSettingsShowDaysInColumns;        // Show Days In Columns option
        private StateButtonTool                 m_toolViewWeekViewSettingsShowDaysInGrid;           // Show Days In Grid option
        /// <summary>
        /// Entire Week, Weekdays and Work Days share the "Week View Visible Days" option set.
        /// Exactly one of them is checked during initialization, chosen by the saved settings.
        /// </summary>
        private StateButtonTool                 m_toolViewWeekViewSettingsEntireWeek;               // Show Entire Week option
        private StateButtonTool                 m_toolViewWeekViewSettingsWeekdays;                 // Show Weekdays option
        private StateButtonTool                 m_toolViewWeekViewSettingsWorkDays;                 // Work Days Tool
        /// <summary>
        /// Submenu that holds the twelve time slot buttons below. The buttons are added to it, not
        /// to the top-level settings menu.
        /// </summary>
        private PopupMenuTool                   m_toolViewWeekViewSettingsTimeSlotLength;           // Time Slot Length Menu
        /// <summary>
        /// Each time slot field is looked up by a public KEY_...TIMESLOTLENGTHn constant. That
        /// constant must equal the key the creation loop builds for the same length.
        /// </summary>
        private StateButtonTool                 m_toolViewWeekViewSettingsTimeSlotLength1;          // Time Slot Length 1
        private StateButtonTool                 m_toolViewWeekViewSettingsTimeSlotLength2;          // " 2
        private StateButtonTool                 m_toolViewWeekViewSettingsTimeSlotLength3;          // " 3
        private StateButtonTool                 m_toolViewWeekViewSettingsTimeSlotLength4;          // " 4
        private StateButtonTool                 m_toolViewWeekViewSettingsTimeSlotLength5;          // " 5
        private StateButtonTool                 m_toolViewWeekViewSettingsTimeSlotLength6;          // " 6
        private StateButtonTool                 m_toolViewWeekViewSettingsTimeSlotLength10;         // " 10
        private StateButtonTool                 m_toolViewWeekViewSettingsTimeSlotLength12;         // " 12
        private StateButtonTool                 m_toolViewWeekViewSettingsTimeSlotLength15;         // " 15
        private StateButtonTool                 m_toolViewWeekViewSettingsTimeSlotLength20;         // " 20
        private StateButtonTool                 m_toolViewWeekViewSettingsTimeSlotLength30;         // " 30
        private StateButtonTool                 m_toolViewWeekViewSettingsTimeSlotLength60;         // " 60
        /// <summary>
        /// Combine Calendars and the two Group By buttons share the "Week View Overlay Mode" option
        /// set. Their checked state also decides the grouping style applied to the week view
        /// columns.
        /// </summary>
        private StateButtonTool                 m_toolViewWeekViewSettingsOverlayModeEnabled;       // Combine Calendars
        private StateButtonTool                 m_toolViewWeekViewSettingsOverlayModeDisabledGroupByDate;       // Group By Date
        private StateButtonTool                 m_toolViewWeekViewSettingsOverlayModeDisabledGroupByCalendar;   // Group By Calendar
        /// <summary>
        /// Show Descriptions and Show Times are plain toggles with no option set, so each is
        /// checked or unchecked on its own.
        /// </summary>
        private StateButtonTool                 m_toolViewWeekViewSettingsShowDescription;          // Show Descriptions
        private StateButtonTool                 m_toolViewWeekViewSettingsShowTimes;                // Show Times
        /// <summary>
        /// Key of the top-level popup menu; the method also uses it to read the menu back into
        /// m_toolViewWeekViewSettings.
        /// </summary>
        private const string                    KEY_VIEWWEEKVIEWSETTINGS = "Week View Settings";

        /// <summary>
        /// Tool keys double as the text the manager uses to find each tool. Two tools added with
        /// the same key would collide in ultraToolbarsManager.Tools.
        /// </summary>
        private const string                    KEY_VIEWWEEKVIEWSETTINGSSHOWDAYSINCOLUMNS   = "Show Days in Columns";
        private const string                    KEY_VIEWWEEKVIEWSETTINGSSHOWDAYSINGRID      = "Show Days in Grid";
        private const string                    KEY_VIEWWEEKVIEWSETTINGSENTIREWEEK          = "Entire Week";
        private const string                    KEY_VIEWWEEKVIEWSETTINGSWEEKDAYS            = "Weekdays";
        private const string                    KEY_VIEWWEEKVIEWSETTINGSWORKDAYS            = "Work Days";
        /// <summary>
        /// Used both as the submenu key and as the option set key for the time slot buttons. It is
        /// also the prefix of every time slot button key.
        /// </summary>
        private const string                    KEY_VIEWWEEKVIEWSETTINGSTIMESLOTLENGTH      = "Week View Time Slot Length";
        /// <summary>
        /// The public time slot keys are "Week View Time Slot Length" plus a space plus one entry
        /// of the timeSlots array. For example, "1 Minute" gives this exact string.
        /// </summary>
        public const string                     KEY_VIEWWEEKVIEWSETTINGSTIMESLOTLENGTH1     = "Week View Time Slot Length 1 Minute";
        public const string                     KEY_VIEWWEEKVIEWSETTINGSTIMESLOTLENGTH2     = "Week View Time Slot Length 2 Minutes";
        public const string                     KEY_VIEWWEEKVIEWSETTINGSTIMESLOTLENGTH3     = "Week View Time Slot Length 3 Minutes";
        public const string                     KEY_VIEWWEEKVIEWSETTINGSTIMESLOTLENGTH4     = "Week View Time Slot Length 4 Minutes";
        public const string                     KEY_VIEWWEEKVIEWSETTINGSTIMESLOTLENGTH5     = "Week View Time Slot Length 5 Minutes";
        public const string                     KEY_VIEWWEEKVIEWSETTINGSTIMESLOTLENGTH6     = "Week View Time Slot Length 6 Minutes";
        public const string                     KEY_VIEWWEEKVIEWSETTINGSTIMESLOTLENGTH10    = "Week View Time Slot Length 10 Minutes";
        public const string                     KEY_VIEWWEEKVIEWSETTINGSTIMESLOTLENGTH12    = "Week View Time Slot Length 12 Minutes";
        public const string                     KEY_VIEWWEEKVIEWSETTINGSTIMESLOTLENGTH15    = "Week View Time Slot Length 15 Minutes";
        public const string                     KEY_VIEWWEEKVIEWSETTINGSTIMESLOTLENGTH20    = "Week View Time Slot Length 20 Minutes";
        public const string                     KEY_VIEWWEEKVIEWSETTINGSTIMESLOTLENGTH30    = "Week View Time Slot Length 30 Minutes";
        public const string                     KEY_VIEWWEEKVIEWSETTINGSTIMESLOTLENGTH60    = "Week View Time Slot Length 60 Minutes";
        /// <summary>
        /// Private keys for the overlay mode buttons; they are only used inside this class in the
        /// code shown.
        /// </summary>
        private const string                    KEY_VIEWWEEKVIEWSETTINGSCOMBINECALENDARS    = "Week View Combine Calendars";
        private const string                    KEY_VIEWWEEKVIEWSETTINGSGROUPBYDATE         = "Week View Group By Date";
        private const string                    KEY_VIEWWEEKVIEWSETTINGSGROUPBYCALENDAR     = "Week View Group By Calendar";

        /// <summary>
        /// Keys for the two independent toggles at the end of the menu.
        /// </summary>
        private const string                    KEY_VIEWWEEKVIEWSETTINGSSHOWDESCRIPTIONS    = "Week View Show Descriptions";
        private const string                    KEY_VIEWWEEKVIEWSETTINGSSHOWTIMES           = "Week View Show Times";

        /// <summary>
        /// The manager that owns every tool and option set created here. It must be non-null before
        /// InitializeWeekViewSettingsMenu runs, or the first Tools.Add throws and the catch below
        /// swallows the error.
        /// </summary>
        private UltraToolbarsManager            ultraToolbarsManager;                               // Toolbars manager holding the menu tools
        
        #region Methods

        /// <summary>
        /// Creates and initializes the Week View Settings menu and its menu items
        /// </summary>
        /// <returns></returns>
        private PopupMenuTool InitializeWeekViewSettingsMenu() {

            
            // Main Week View Settings toolbar button/menu
            PopupMenuTool settingsMenu = new PopupMenuTool(KEY_VIEWWEEKVIEWSETTINGS);
            // Any exception in this block is caught and discarded. The method still returns
            // settingsMenu, but tools added after the failing step, the field links and the saved
            // check states may be missing.
            try {
                // Every tool here is given the "View" category, which the toolbars manager uses to
                // group tools by category.
                settingsMenu.SharedProps.Category = "View";
                // Small image for the menu button, taken from the project resources.
                settingsMenu.SharedProps.AppearancesSmall.Appearance.Image = Selmezo.Properties.Resources.week_view_settings;
                // The menu is registered with the manager before any child is added. The lookup at
                // the end reads it back by the same key.
                ultraToolbarsManager.Tools.Add(settingsMenu);

                // Option sets - radio groups
                ultraToolbarsManager.OptionSets.Add(false, "Week View Layout");
                // Option sets must exist before the buttons index OptionSets by these names below.
                ultraToolbarsManager.OptionSets.Add(false, "Week View Visible Days");

                // Show Days in Columns
                StateButtonTool toolViewStatusReminderMessagesShow = new StateButtonTool(KEY_VIEWWEEKVIEWSETTINGSSHOWDAYSINCOLUMNS);
                // Each state button repeats the same pattern: set its category, show a checkmark
                // when in a menu, join an option set, register it, then add it to the menu by key.
                toolViewStatusReminderMessagesShow.SharedProps.Category = "View";
                toolViewStatusReminderMessagesShow.MenuDisplayStyle = StateButtonMenuDisplayStyle.DisplayCheckmark;
                toolViewStatusReminderMessagesShow.OptionSet = ultraToolbarsManager.OptionSets["Week View Layout"];
                ultraToolbarsManager.Tools.Add(toolViewStatusReminderMessagesShow);
                // AddTool takes only a key, so the tool has to be added to
                // ultraToolbarsManager.Tools first, as on the line above.
                settingsMenu.Tools.AddTool(toolViewStatusReminderMessagesShow.Key);

                // Show Days in Grid
                StateButtonTool toolViewStatusReminderMessagesShowInWindow = new StateButtonTool(KEY_VIEWWEEKVIEWSETTINGSSHOWDAYSINGRID);
                toolViewStatusReminderMessagesShowInWindow.SharedProps.Category = "View";
                toolViewStatusReminderMessagesShowInWindow.MenuDisplayStyle = StateButtonMenuDisplayStyle.DisplayCheckmark;
                toolViewStatusReminderMessagesShowInWindow.OptionSet = ultraToolbarsManager.OptionSets["Week View Layout"];
                ultraToolbarsManager.Tools.Add(toolViewStatusReminderMessagesShowInWindow);
                settingsMenu.Tools.AddTool(toolViewStatusReminderMessagesShowInWindow.Key);

                // Show whole week
                StateButtonTool toolViewStatusbarReminderMessages = new StateButtonTool(KEY_VIEWWEEKVIEWSETTINGSENTIREWEEK);
                toolViewStatusbarReminderMessages.SharedProps.Category = "View";
                toolViewStatusbarReminderMessages.MenuDisplayStyle = StateButtonMenuDisplayStyle.DisplayCheckmark;
                toolViewStatusbarReminderMessages.OptionSet = ultraToolbarsManager.OptionSets["Week View Visible Days"];
                ultraToolbarsManager.Tools.Add(toolViewStatusbarReminderMessages);
                // IsFirstInGroup starts a new group at Entire Week, setting the visible-days
                // choices apart from the layout choices above.
                settingsMenu.Tools.AddTool(toolViewStatusbarReminderMessages.Key).InstanceProps.IsFirstInGroup = true;

                // Weekdays
                StateButtonTool toolViewStatusbar = new StateButtonTool(KEY_VIEWWEEKVIEWSETTINGSWEEKDAYS);
                toolViewStatusbar.SharedProps.Category = "View";
                toolViewStatusbar.MenuDisplayStyle = StateButtonMenuDisplayStyle.DisplayCheckmark;
                toolViewStatusbar.OptionSet = ultraToolbarsManager.OptionSets["Week View Visible Days"];
                ultraToolbarsManager.Tools.Add(toolViewStatusbar);
                settingsMenu.Tools.AddTool(toolViewStatusbar.Key);

                // Work Days button, the third member of the "Week View Visible Days" option set.
                StateButtonTool toolViewStatusbarReminders = new StateButtonTool(KEY_VIEWWEEKVIEWSETTINGSWORKDAYS);
                toolViewStatusbarReminders.SharedProps.Category = "View";
                toolViewStatusbarReminders.MenuDisplayStyle = StateButtonMenuDisplayStyle.DisplayCheckmark;
                toolViewStatusbarReminders.OptionSet = ultraToolbarsManager.OptionSets["Week View Visible Days"];
                ultraToolbarsManager.Tools.Add(toolViewStatusbarReminders);
                settingsMenu.Tools.AddTool(toolViewStatusbarReminders.Key);

                // These labels set the order of the submenu items. They also form the time slot
                // keys and match the case labels of the switch that reads
                // DesktopTimeSlotIntervalWeekView.
                string[] timeSlots = { "1 Minute", "2 Minutes", "3 Minutes", "4 Minutes", "5 Minutes", "6 Minutes", "10 Minutes", "12 Minutes", "15 Minutes", "20 Minutes", "30 Minutes", "60 Minutes" };

                // The submenu is registered and given its own option set before the loop. The loop
                // then uses both by the same key.
                PopupMenuTool toolViewWeekViewSettingsTimeSlotLength = new PopupMenuTool(KEY_VIEWWEEKVIEWSETTINGSTIMESLOTLENGTH);
                toolViewWeekViewSettingsTimeSlotLength.SharedProps.Category = "View";
                ultraToolbarsManager.Tools.Add(toolViewWeekViewSettingsTimeSlotLength);
                // The option set reuses the submenu key as its name. Option sets and tools are
                // stored in separate collections of the manager.
                ultraToolbarsManager.OptionSets.Add(false, KEY_VIEWWEEKVIEWSETTINGSTIMESLOTLENGTH);
                // The submenu starts a new group in the settings menu after the visible-days
                // choices.
                settingsMenu.Tools.AddTool(toolViewWeekViewSettingsTimeSlotLength.Key).InstanceProps.IsFirstInGroup = true;

                // One state button is created per label. For "15 Minutes", the key is "Week View
                // Time Slot Length 15 Minutes", which equals
                // KEY_VIEWWEEKVIEWSETTINGSTIMESLOTLENGTH15.
                foreach (string timeSlot in timeSlots) {
                    StateButtonTool toolViewWeekViewSettingsTimeSlotLengthN = new StateButtonTool(KEY_VIEWWEEKVIEWSETTINGSTIMESLOTLENGTH + " " + timeSlot);
                    toolViewWeekViewSettingsTimeSlotLengthN.SharedProps.Category = "View";
                    toolViewWeekViewSettingsTimeSlotLengthN.MenuDisplayStyle = StateButtonMenuDisplayStyle.DisplayCheckmark;
                    // All twelve buttons join the same option set, so choosing one length unchecks
                    // the previous one.
                    toolViewWeekViewSettingsTimeSlotLengthN.OptionSet = ultraToolbarsManager.OptionSets[KEY_VIEWWEEKVIEWSETTINGSTIMESLOTLENGTH];
                    ultraToolbarsManager.Tools.Add(toolViewWeekViewSettingsTimeSlotLengthN);
                    // The button is added to the submenu, not to settingsMenu, so it appears one
                    // level down.
                    toolViewWeekViewSettingsTimeSlotLength.Tools.AddTool(toolViewWeekViewSettingsTimeSlotLengthN.Key);
                }

                // Created here rather than with the first two option sets, just before the three
                // overlay mode buttons that use it.
                ultraToolbarsManager.OptionSets.Add(false, "Week View Overlay Mode");

                // Combine Calendars
                StateButtonTool toolViewStatusbarRemByDate = new StateButtonTool(KEY_VIEWWEEKVIEWSETTINGSCOMBINECALENDARS);
                toolViewStatusbarRemByDate.SharedProps.Category = "View";
                // Starts checked; the saved-settings block below overrides this by checking
                // whichever overlay button the settings select.
                toolViewStatusbarRemByDate.Checked = true;
                toolViewStatusbarRemByDate.MenuDisplayStyle = StateButtonMenuDisplayStyle.DisplayCheckmark;
                toolViewStatusbarRemByDate.OptionSet = ultraToolbarsManager.OptionSets["Week View Overlay Mode"];
                ultraToolbarsManager.Tools.Add(toolViewStatusbarRemByDate);
                settingsMenu.Tools.AddTool(toolViewStatusbarRemByDate.Key).InstanceProps.IsFirstInGroup = true;

                // Group By Date
                StateButtonTool toolViewStatusbarRemByDateXLabel = new StateButtonTool(KEY_VIEWWEEKVIEWSETTINGSGROUPBYDATE);
                toolViewStatusbarRemByDateXLabel.SharedProps.Category = "View";
                // Starts unchecked. Its final state comes from DesktopWeekViewGroupByDate, unless
                // DesktopSingleOverlayInWeekView takes precedence.
                toolViewStatusbarRemByDateXLabel.Checked = false;
                toolViewStatusbarRemByDateXLabel.MenuDisplayStyle = StateButtonMenuDisplayStyle.DisplayCheckmark;
                toolViewStatusbarRemByDateXLabel.OptionSet = ultraToolbarsManager.OptionSets["Week View Overlay Mode"];
                ultraToolbarsManager.Tools.Add(toolViewStatusbarRemByDateXLabel);
                settingsMenu.Tools.AddTool(toolViewStatusbarRemByDateXLabel.Key);

                // Group By Calendar
                StateButtonTool toolViewStatusbarRemByTime = new StateButtonTool(KEY_VIEWWEEKVIEWSETTINGSGROUPBYCALENDAR);
                toolViewStatusbarRemByTime.SharedProps.Category = "View";
                toolViewStatusbarRemByTime.Checked = false;
                toolViewStatusbarRemByTime.MenuDisplayStyle = StateButtonMenuDisplayStyle.DisplayCheckmark;
                toolViewStatusbarRemByTime.OptionSet = ultraToolbarsManager.OptionSets["Week View Overlay Mode"];
                ultraToolbarsManager.Tools.Add(toolViewStatusbarRemByTime);
                settingsMenu.Tools.AddTool(toolViewStatusbarRemByTime.Key);

                // Show Times
                StateButtonTool toolViewStatusbarRemByTimeShow = new StateButtonTool(KEY_VIEWWEEKVIEWSETTINGSSHOWTIMES);
                toolViewStatusbarRemByTimeShow.SharedProps.Category = "View";
                // Show Times starts checked and has no option set. No saved setting is applied to
                // it in this method, so it stays checked after initialization.
                toolViewStatusbarRemByTimeShow.Checked = true;
                toolViewStatusbarRemByTimeShow.MenuDisplayStyle = StateButtonMenuDisplayStyle.DisplayCheckmark;
                // Registered and added to the menu as the first item of its own group, separated
                // from the overlay mode buttons.
                ultraToolbarsManager.Tools.Add(toolViewStatusbarRemByTimeShow);
                settingsMenu.Tools.AddTool(toolViewStatusbarRemByTimeShow.Key).InstanceProps.IsFirstInGroup = true;


                // Show Descriptions
                StateButtonTool toolViewShowDescription = new StateButtonTool(KEY_VIEWWEEKVIEWSETTINGSSHOWDESCRIPTIONS);
                toolViewShowDescription.SharedProps.Category = "View";
                toolViewShowDescription.Checked = true;
                toolViewShowDescription.MenuDisplayStyle = StateButtonMenuDisplayStyle.DisplayCheckmark;
                ultraToolbarsManager.Tools.Add(toolViewShowDescription);
                settingsMenu.Tools.AddTool(toolViewShowDescription.Key);
                
                
                
                // Link all these to their corresponding tools
                m_toolViewWeekViewSettings                                      = (PopupMenuTool)ultraToolbarsManager.Tools[KEY_VIEWWEEKVIEWSETTINGS];
                m_toolViewWeekViewSettingsShowDaysInColumns                     = (StateButtonTool)ultraToolbarsManager.Tools[KEY_VIEWWEEKVIEWSETTINGSSHOWDAYSINCOLUMNS];
                m_toolViewWeekViewSettingsShowDaysInGrid                        = (StateButtonTool)ultraToolbarsManager.Tools[KEY_VIEWWEEKVIEWSETTINGSSHOWDAYSINGRID];
                m_toolViewWeekViewSettingsEntireWeek                            = (StateButtonTool)ultraToolbarsManager.Tools[KEY_VIEWWEEKVIEWSETTINGSENTIREWEEK];
                m_toolViewWeekViewSettingsWeekdays                              = (StateButtonTool)ultraToolbarsManager.Tools[KEY_VIEWWEEKVIEWSETTINGSWEEKDAYS];
                m_toolViewWeekViewSettingsWorkDays                              = (StateButtonTool)ultraToolbarsManager.Tools[KEY_VIEWWEEKVIEWSETTINGSWORKDAYS];
                m_toolViewWeekViewSettingsTimeSlotLength                        = (PopupMenuTool)ultraToolbarsManager.Tools[KEY_VIEWWEEKVIEWSETTINGSTIMESLOTLENGTH];
                // These twelve lookups depend on the public constants spelling each key exactly as
                // the loop built it from timeSlots.
                m_toolViewWeekViewSettingsTimeSlotLength1                       = (StateButtonTool)ultraToolbarsManager.Tools[KEY_VIEWWEEKVIEWSETTINGSTIMESLOTLENGTH1];
                m_toolViewWeekViewSettingsTimeSlotLength2                       = (StateButtonTool)ultraToolbarsManager.Tools[KEY_VIEWWEEKVIEWSETTINGSTIMESLOTLENGTH2];
                m_toolViewWeekViewSettingsTimeSlotLength3                       = (StateButtonTool)ultraToolbarsManager.Tools[KEY_VIEWWEEKVIEWSETTINGSTIMESLOTLENGTH3];
                m_toolViewWeekViewSettingsTimeSlotLength4                       = (StateButtonTool)ultraToolbarsManager.Tools[KEY_VIEWWEEKVIEWSETTINGSTIMESLOTLENGTH4];
                m_toolViewWeekViewSettingsTimeSlotLength5                       = (StateButtonTool)ultraToolbarsManager.Tools[KEY_VIEWWEEKVIEWSETTINGSTIMESLOTLENGTH5];
                m_toolViewWeekViewSettingsTimeSlotLength6                       = (StateButtonTool)ultraToolbarsManager.Tools[KEY_VIEWWEEKVIEWSETTINGSTIMESLOTLENGTH6];
                m_toolViewWeekViewSettingsTimeSlotLength10                      = (StateButtonTool)ultraToolbarsManager.Tools[KEY_VIEWWEEKVIEWSETTINGSTIMESLOTLENGTH10];
                m_toolViewWeekViewSettingsTimeSlotLength12                      = (StateButtonTool)ultraToolbarsManager.Tools[KEY_VIEWWEEKVIEWSETTINGSTIMESLOTLENGTH12];
                m_toolViewWeekViewSettingsTimeSlotLength15                      = (StateButtonTool)ultraToolbarsManager.Tools[KEY_VIEWWEEKVIEWSETTINGSTIMESLOTLENGTH15];
                m_toolViewWeekViewSettingsTimeSlotLength20                      = (StateButtonTool)ultraToolbarsManager.Tools[KEY_VIEWWEEKVIEWSETTINGSTIMESLOTLENGTH20];
                m_toolViewWeekViewSettingsTimeSlotLength30                      = (StateButtonTool)ultraToolbarsManager.Tools[KEY_VIEWWEEKVIEWSETTINGSTIMESLOTLENGTH30];
                m_toolViewWeekViewSettingsTimeSlotLength60                      = (StateButtonTool)ultraToolbarsManager.Tools[KEY_VIEWWEEKVIEWSETTINGSTIMESLOTLENGTH60];
                m_toolViewWeekViewSettingsOverlayModeEnabled                    = (StateButtonTool)ultraToolbarsManager.Tools[KEY_VIEWWEEKVIEWSETTINGSCOMBINECALENDARS];
                m_toolViewWeekViewSettingsOverlayModeDisabledGroupByDate        = (StateButtonTool)ultraToolbarsManager.Tools[KEY_VIEWWEEKVIEWSETTINGSGROUPBYDATE];
                m_toolViewWeekViewSettingsOverlayModeDisabledGroupByCalendar    = (StateButtonTool)ultraToolbarsManager.Tools[KEY_VIEWWEEKVIEWSETTINGSGROUPBYCALENDAR];
                m_toolViewWeekViewSettingsShowTimes                             = (StateButtonTool)ultraToolbarsManager.Tools[KEY_VIEWWEEKVIEWSETTINGSSHOWTIMES];
                m_toolViewWeekViewSettingsShowDescription                       = (StateButtonTool)ultraToolbarsManager.Tools[KEY_VIEWWEEKVIEWSETTINGSSHOWDESCRIPTIONS];
                
                
                // Set all the settings to match the saved settings
                
                m_toolViewWeekViewSettingsShowDaysInColumns.Checked = ProgramSettings.DesktopWeekViewShowDaysInColumns;  
                
                // The checks run in this order, so Entire Week wins when both flags are true.
                // Example: DesktopWeekViewEntire true and DesktopWeekViewWorkDays true checks only
                // Entire Week. With both false, Weekdays is checked.
                if (ProgramSettings.DesktopWeekViewEntire) {
                    m_toolViewWeekViewSettingsEntireWeek.Checked = true;
                    
                } else if (ProgramSettings.DesktopWeekViewWorkDays) {
                    m_toolViewWeekViewSettingsWorkDays.Checked = true;

                } else {
                    m_toolViewWeekViewSettingsWeekdays.Checked = true;
                }

                // Single-overlay mode takes precedence over group-by-date. Each branch checks one
                // overlay button and sets the grouping style of the week view columns.
                if (ProgramSettings.DesktopSingleOverlayInWeekView) {
                    m_toolViewWeekViewSettingsOverlayModeEnabled.Checked = true;
                    // Requires m_formWeekView and its WeekViewCols to exist. Combine Calendars and
                    // Group By Calendar both set DateWithinOwner.
                    m_formWeekView.WeekViewCols.GroupingStyle = DayViewGroupingStyle.DateWithinOwner;

                } else if (ProgramSettings.DesktopWeekViewGroupByDate) {
                    m_toolViewWeekViewSettingsOverlayModeDisabledGroupByDate.Checked = true;
                    // Group By Date is the only branch that sets OwnerWithinDate.
                    m_formWeekView.WeekViewCols.GroupingStyle = DayViewGroupingStyle.OwnerWithinDate;

                } else {
                    m_toolViewWeekViewSettingsOverlayModeDisabledGroupByCalendar.Checked = true;
                    m_formWeekView.WeekViewCols.GroupingStyle = DayViewGroupingStyle.DateWithinOwner;
                }

                // Overwrites the default checked state set when the tool was created.
                m_toolViewWeekViewSettingsShowDescription.Checked = ProgramSettings.DesktopWeekViewShowDescription;

                // The saved interval is compared as an exact string against the same labels used
                // to build the buttons. A value matching no case, including null, checks no time
                // slot button here.
                switch (ProgramSettings.DesktopTimeSlotIntervalWeekView) {
                    case "1 Minute":
                        m_toolViewWeekViewSettingsTimeSlotLength1.Checked = true;
                        break;
                    case "2 Minutes":
                        m_toolViewWeekViewSettingsTimeSlotLength2.Checked = true;
                        break;
                    case "3 Minutes":
                        m_toolViewWeekViewSettingsTimeSlotLength3.Checked = true;
                        break;
                    case "4 Minutes":
                        m_toolViewWeekViewSettingsTimeSlotLength4.Checked = true;
                        break;
                    case "5 Minutes":
                        m_toolViewWeekViewSettingsTimeSlotLength5.Checked = true;
                        break;
                    case "6 Minutes":
                        m_toolViewWeekViewSettingsTimeSlotLength6.Checked = true;
                        break;
                    case "10 Minutes":
                        m_toolViewWeekViewSettingsTimeSlotLength10.Checked = true;
                        break;
                    case "12 Minutes":
                        m_toolViewWeekViewSettingsTimeSlotLength12.Checked = true;
                        break;
                    case "15 Minutes":
                        m_toolViewWeekViewSettingsTimeSlotLength15.Checked = true;
                        break;
                    case "20 Minutes":
                        m_toolViewWeekViewSettingsTimeSlotLength20.Checked = true;
                        break;
                    case "30 Minutes":
                        m_toolViewWeekViewSettingsTimeSlotLength30.Checked = true;
                        break;
                    // The "60 Minutes" case checks the last button in the time slot submenu.
                    case "60 Minutes":
                        m_toolViewWeekViewSettingsTimeSlotLength60.Checked = true;
                        break;
                }
                
            }
            catch (Exception) {
            }

            // The menu is returned even if initialization failed partway through. The caller
            // receives whatever tools were added before the exception.
            return settingsMenu;        
        }

        #endregion Methods
    }
}
