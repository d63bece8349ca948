/*
 * Lets the user pick one of the signed-in account's Google calendars and link it to a local
 * calendar for syncing. Load downloads the calendar list asynchronously into an explorer bar split
 * by access role. Selecting an item raises ActiveItemChanged, which fills the right-hand panel
 * either from the linked local calendar's stored sync settings or from the Google entry's colours.
 * m_activeItem is the state every handler starts from: its Tag gives the CalendarListEntry, and
 * GoogleCalendar.GetLocalCalendar turns that into the linked local calendar or null. The add/sync
 * button writes fresh sync settings and the chosen appearance into the local calendar, creating it
 * first if needed, then hands it to the main form's synchronizer, while the account button strips
 * Google sync links from local calendars, resets authentication and reloads the list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Pribedex.Applications.Selmezo.Data;
using Pribedex.Applications.Selmezo.Properties;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win;
using Infragistics.Win.UltraWinExplorerBar;
using Google.Apis.Calendar.v3.Data;
using Infragistics.Win.UltraWinSchedule;
using Google.Apis.Calendar.v3;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.Misc;
using Infragistics.Shared;
using System.Threading.Tasks;


namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// Derives from LocalizableForm and overrides its InitializeStrings; the constructor calls that
    /// override itself, right after the designer code has run.
    /// </summary>
    public class FormAddGoogleCalendar : LocalizableForm
    {
        //------------- Fields ---------------
        private static UltraCalendarInfo m_calendarInfo;
        /// <summary>
        /// Static, so every instance of the dialog shares it; Load assigns it from
        /// Utilities.MainForm each time, and the add and appearance handlers use it to create
        /// calendars, redraw the calendar list and start syncs.
        /// </summary>
        private static FormMain          m_mainForm;
        /// <summary>
        /// The selected explorer bar item, whose Tag is the CalendarListEntry for that Google
        /// calendar. It is null until the first selection, and while it is null the add and change
        /// handlers do nothing.
        /// </summary>
        private UltraExplorerBarItem     m_activeItem;
        /// <summary>
        /// Only the designer's initial button text; InitializeStrings replaces it with the
        /// localized string when SR is initialized.
        /// </summary>
        private const string DIFFERENT_ACCOUNT = "Use a different account...";
        /// <summary>
        /// Designer container, disposed in Dispose only when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBoxBottom;
        private Infragistics.Win.Misc.UltraButton ultraButtonHelp;
        private Infragistics.Win.Misc.UltraButton ultraButtonClose;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBoxMain;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.SplitContainer splitContainer;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar ultraExplorerBar;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBoxCalendar;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBoxContent;
        /// <summary>
        /// Holds the working appearance for the selected calendar; its AppearanceChanged event
        /// pushes edits to a calendar that is already linked locally.
        /// </summary>
        private ControlAppearanceProperties controlAppearanceProperties;
        /// <summary>
        /// Its text also acts as the mode: the click handler compares it with the localized
        /// ADD_CALENDAR string to choose which progress message to show.
        /// </summary>
        private Infragistics.Win.Misc.UltraButton ultraButtonAddSync;
        /// <summary>
        /// Shows the last sync time, and is reused for the progress messages set by the add/sync
        /// button.
        /// </summary>
        private Infragistics.Win.Misc.UltraLabel ultraLabelLastSync;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBoxSyncOptions;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBoxAppearance;
        /// <summary>
        /// Each item's data value is the fixed English key "1-way: Google Calendar to SelmeZo" and
        /// its display text is localized; the code reads Value for the key and SelectedIndex for
        /// the stored direction.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditorSyncDirection;
        private Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel ultraFormattedLinkLabelSyncDirInfo;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditorApplyDefaults;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditorAutoSync;
        private Infragistics.Win.Misc.UltraLabel ultraLabelManualSync;
        private Infragistics.Win.Misc.UltraButton ultraButtonAccount;
        private System.Windows.Forms.Panel panelDifferentAccount;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditorSyncColor;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditorIncludeReminders;
        /// <summary>
        /// Starts true and is cleared only while ActiveItemChanged loads a calendar into the
        /// controls; the combo, appearance and apply-defaults handlers check it before writing
        /// anything back.
        /// </summary>
        private bool m_processEvents = true;

        //---------------------------------------------
        //
        //  Constructors
        //
        //---------------------------------------------

        //-------------------------------------------------------------
        public FormAddGoogleCalendar(FormMain mainForm)
        {
            // Builds the controls and wires the designer event handlers; InitializeStrings has to
            // come after it because it writes into those controls.
            InitializeComponent();

            this.InitializeStrings();
        }

        //-------------------------------------------------------------
        protected override void InitializeStrings()
        {
            // When the string resources are not initialized, every control keeps the English text
            // set in the designer.
            if (SR.IsInitialized)
            {
                this.ultraButtonHelp.Text                                        = SR.GetString("HELP");
                this.ultraButtonClose.Text                                       = SR.GetString("CLOSE");
                // Groups 0 and 1 are the two groups added in the designer; InitializeCalendarList
                // fills them with writable calendars and all other calendars respectively.
                this.ultraExplorerBar.Groups[0].Text                             = SR.GetString("MY_GOOGLE_CALENDARS");
                this.ultraExplorerBar.Groups[1].Text                             = SR.GetString("OTHER_GOOGLE_CALENDARS");
                this.ultraGroupBoxCalendar.Text                                  = SR.GetString("MY_CALENDAR");
                this.ultraGroupBoxAppearance.Text                                = SR.GetString("CALENDAR_APPEARANCE");
                this.ultraGroupBoxSyncOptions.Text                               = SR.GetString("SYNC_OPTIONS");
                // The value is formatted link markup. The "#" href only makes the text clickable,
                // and a click raises LinkClicked, which opens the upgrade dialog.
                this.ultraFormattedLinkLabelSyncDirInfo.Value                    = SR.GetString("THE_PRO_VERSION_CAN_SYNC_2_WAY_WITH_GOOGLE_CALENDAR") + " <a href=\"#\">" + SR.GetString("CLICK_HERE_FOR_A_FREE_TRIAL") + "</a>";
                this.ultraCheckEditorAutoSync.Text                               = SR.GetString("SYNC_AUTOMATICALLY");
                this.ultraCheckEditorIncludeReminders.Text                       = SR.GetString("INCLUDE_REMINDERS");
                this.ultraCheckEditorSyncColor.Text                              = SR.GetString("SYNC_CALENDAR_COLOR");
                this.ultraCheckEditorApplyDefaults.Text                          = SR.GetString("APPLY_EVENT_DEFAULTS_TO_NEW_EVENTS_SYNCED_FROM_GOOGLE_CALENDAR");
                this.ultraLabel1.Text                                            = SR.GetString("SYNC_DIRECTION_LABEL");
                this.ultraButtonAddSync.Text                                     = SR.GetString("ADD_CALENDAR");
                this.ultraButtonAccount.Text                                     = SR.GetString("USE_A_DIFFERENT_ACCOUNT");
                this.Text                                                        = SR.GetString("ADD_GOOGLE_CALENDAR");
            }
        }

        //-------------------------------------------------------------
        private void UpdateLastSyncLabel(Owner calendar)
        {
            // Errors are logged with ErrorHandler.StackError and then rethrown, so
            // ActiveItemChanged's catch block is the one that shows them to the user.
            try
            {
                // Only calendars whose Tag is SerializableCalendarData are handled. Task
                // calendars, and calendars tagged with anything else, leave the label unchanged.
                if (calendar.Tag is SerializableCalendarData)
                {
                    CalendarData calendarData = Utilities.GetCalendarData(calendar);

                    // The label is rebuilt from the localized prefix plus one space, and either
                    // the time or the word for never is appended below, so no old value is left
                    // behind.
                    this.ultraLabelLastSync.Text = SR.GetString("LAST_SYNCED_WITH_GOOGLE_CALENDAR_LABEL") + " ";
                    DateTime time;
                    // A returned time is printed with DateTime.ToString(), which uses the current
                    // culture's default date and time format.
                    if (Utilities.GetLastGoogleSyncLocal(calendarData.GoogleSync, out time))
                        this.ultraLabelLastSync.Text += time.ToString();
                    else
                        this.ultraLabelLastSync.Text += SR.GetString("NEVER");
                }
            }
            catch (Exception e)
            {
                ErrorHandler.StackError(e);
                throw;
            }
        }

        //---------------------------------------------------------------
        private async void FormAddGoogleCalendar_Load(object sender, EventArgs e)
        {
            // Load is async void, so nothing awaits it; every exception, including a failed
            // calendar download, has to be caught here rather than left to reach the message loop.
            try
            {
                // Both static fields are taken from the application's main form before anything
                // else in the dialog reads them.
                m_mainForm      = Utilities.MainForm;
                m_calendarInfo  = m_mainForm.CalendarInfo;

                // A random appearance is a placeholder. A calendar with no local copy takes its
                // colours from Google, and one with a local copy takes its header appearance.
                this.controlAppearanceProperties.Appearance = AppearanceFactory.GetAppearance(new Random());

                // Cursor.Current is reset in finally, so the wait cursor is cleared on success, on
                // failure and on close.
                Cursor.Current = Cursors.WaitCursor;
                // The await hands control back to the message loop while the list downloads, so
                // Shown can run before any items exist. ActiveItemChanged can also run inside this
                // call when InitializeCalendarList selects the first item.
                await InitializeCalendarList();

                // Fill in combo
                this.ultraComboEditorSyncDirection.Items.Add("1-way: Google Calendar to SelmeZo", SR.GetString("ONE_WAY_GOOGLE_CALENDAR_TO_SELMEZO"));
                // The combo is filled only after the list has loaded, but ActiveItemChanged for a
                // remote calendar clears and refills it anyway.
                this.ultraComboEditorSyncDirection.Text                = this.ultraComboEditorSyncDirection.Items[0].DisplayText;

                // Only the 1-way direction is offered here, so the upgrade link is shown and the
                // apply-defaults and sync-colour boxes are hidden, even though the add handler
                // still reads both boxes' Checked values.
                this.ultraFormattedLinkLabelSyncDirInfo.Visible        = true;
                this.ultraCheckEditorApplyDefaults.Visible             = false;
                this.ultraCheckEditorSyncColor.Visible                 = false;

                // The combo is placed 4 pixels to the right of the label because the label
                // auto-sizes to its localized text. This is done again in Shown, after layout.
                this.ultraComboEditorSyncDirection.Left = this.ultraLabel1.Right + 4;    
            }
            catch (Exception ee)
            {
                // The localized explanation is followed by the exception's own message, so the
                // user sees the underlying cause.
                FormMessageBox.Show(this, SR.GetString("SELMEZO_IS_UNABLE_TO_CONNECT_TO_GOOGLE_CALENDAR") + "\n\n" + SR.GetString("THE_FOLLOWING_ERROR_OCCURRED_LABEL") + "\n" + ee.Message, SR.GetString("UNABLE_TO_CONNECT_TO_GOOGLE_CALENDAR"), MessageBoxButtons.OK);
                // Opacity is set to 0 so the half-built dialog does not flash while Close is
                // processed.
                this.Opacity = 0d;
                // Closing from inside Load ends the dialog before the user can interact with it.
                this.Close();
            }
            finally
            {
                // Runs on every path out of Load, including after Close in the catch block.
                Cursor.Current = Cursors.Default;
            }
        }

        //------------------------------------------------------
        private async System.Threading.Tasks.Task InitializeCalendarList()
        {
            // The form can be closed before this runs, or while the account-switch handler is
            // awaiting. Touching disposed controls would throw.
            if (!this.IsDisposed)
            {
                // Both groups are emptied first because this method also runs after switching
                // accounts, and the old account's calendars must not remain in the bar.
                this.ultraExplorerBar.Groups[0].Items.Clear();
                this.ultraExplorerBar.Groups[1].Items.Clear();
                // The bar stays disabled while the list downloads. This keeps a selection from
                // being made against an item list that is only partly filled.
                this.ultraExplorerBar.Enabled = false;
                // Any failure here propagates to the caller: Load reports a connection error and
                // closes, while the account button shows the error and keeps the dialog open.
                IList<CalendarListEntry> calendarList = await GoogleCalendar.GetCalendarListAsync();

                // An empty list leaves both groups empty, so no item is selected and the calendar
                // panel stays hidden.
                foreach (CalendarListEntry calendar in calendarList)
                {
                    Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem item;
                    // Calendars where the user has the "owner" or "writer" role go into the first
                    // group. Every other access role, such as "reader", goes into the second
                    // group.
                    if(calendar.AccessRole == "owner" || calendar.AccessRole == "writer")
                        item = this.ultraExplorerBar.Groups[0].Items.Add(calendar.Id, calendar.Summary);
                    else
                        item = this.ultraExplorerBar.Groups[1].Items.Add(calendar.Id, calendar.Summary);
                    // Each item's Tag holds its CalendarListEntry. The select, add and change
                    // handlers cast the Tag back to that type.
                    item.Tag = calendar;
                }
                // Re-enabled only once every entry has been added.
                this.ultraExplorerBar.Enabled = true;
                // Selecting the first item raises ActiveItemChanged, which fills the right-hand
                // panel. Own calendars are preferred, and when both groups are empty nothing is
                // selected.
                if (this.ultraExplorerBar.Groups[0].Items.Count > 0)
                    this.ultraExplorerBar.Groups[0].Items[0].Active = true;
                else if (this.ultraExplorerBar.Groups[1].Items.Count > 0)
                    this.ultraExplorerBar.Groups[1].Items[0].Active = true;

            }
        }
       
        //---------------------------------------------------------------
        private void ultraExplorerBar_ActiveItemChanged(object sender, ItemEventArgs e)
        {
            try
            {
                // A null item means the selection was cleared. The calendar panel is then hidden
                // and m_activeItem keeps the previous item.
                if (e.Item != null)
                {
                    // Stored so the button and change handlers, which receive no item argument,
                    // can find the selected calendar.
                    m_activeItem = e.Item;

                    this.ultraGroupBoxCalendar.Visible            = true;
                    string title                                  = e.Item.Text;
                    // The group box title is the Google calendar's summary, the item text given
                    // when the list was built.
                    this.ultraGroupBoxCalendar.Text               = title;
                    // Loading values into the controls raises their change events. With this flag
                    // cleared, those handlers do not write the values back into the calendar's
                    // stored settings. It must be set to true again on every exit path, including
                    // the catch block.
                    m_processEvents                               = false; // We don't trigger events while loading new calendar info.

                    // The as cast gives null if the Tag is not a CalendarListEntry, and that null
                    // is passed straight to GetLocalCalendar.
                    CalendarListEntry calendar = e.Item.Tag as CalendarListEntry;

                    // Returns the local calendar already linked to this Google calendar, or null
                    // when there is none; that null decides which of the two branches below runs.
                    Owner localCalendar = GoogleCalendar.GetLocalCalendar(calendar);

                    if (localCalendar != null)
                    {
                        // The stored sync settings of the linked calendar drive the controls
                        // below.
                        CalendarData localCalendarData = Utilities.GetCalendarData(localCalendar);  // Load settings from local calendar

                        // Puts the button in sync mode, because this calendar already has a local
                        // copy.
                        this.ultraButtonAddSync.Text                   = SR.GetString("SYNC_NOW");
                        // A clone is used so that edits in the appearance control do not change
                        // the calendar's header appearance directly. Changes reach the calendar
                        // only through AppearanceChanged.
                        this.controlAppearanceProperties.Appearance    = (Infragistics.Win.Appearance)localCalendar.HeaderAppearance.Clone();
                        // The last-sync label is shown only for linked calendars;
                        // UpdateLastSyncLabel fills in its text below.
                        this.ultraLabelLastSync.Visible                = true;
                        // Example: a stored direction of 0 selects Items[0]. With only the one
                        // 1-way item present, any larger value fails the count check below.
                        int selectedDirection                          = (int)localCalendarData.GoogleSync.SyncDirection;
                        // The stored direction is treated as an index into the combo. An index
                        // outside the current items leaves the selection unchanged instead of
                        // throwing.
                        if (this.ultraComboEditorSyncDirection.Items.Count > selectedDirection)
                            this.ultraComboEditorSyncDirection.SelectedItem = this.ultraComboEditorSyncDirection.Items[selectedDirection];
                        // Reminders and direction are the only stored options loaded here; the
                        // auto-sync, apply-defaults and sync-colour boxes keep whatever state they
                        // had.
                        this.ultraCheckEditorIncludeReminders.Checked  = localCalendarData.GoogleSync.IncludeReminders;

                        // Fills in the last-sync label for the calendar just loaded.
                        UpdateLastSyncLabel(localCalendar);
                    }
                    else
                    {
                        // Load settings from remote calendar
                        this.ultraButtonAddSync.Text                   = SR.GetString("ADD_CALENDAR");

                        // Cleared so that a calendar being newly added starts without event
                        // defaults applied.
                        this.ultraCheckEditorApplyDefaults.Checked     = false;

                        // Set appearance
                        Infragistics.Win.AppearanceBase appearance = this.controlAppearanceProperties.Appearance;

                        // Get colors
                        if (!String.IsNullOrEmpty(calendar.BackgroundColor))
                        {
                            // The appearance is the control's current object, edited in place.
                            // FromHtml parses Google's hex colour string, so for example "#ff0000"
                            // gives pure red.
                            appearance.BackColor = System.Drawing.ColorTranslator.FromHtml(calendar.BackgroundColor);
                            // The second gradient colour is derived from the Google background
                            // colour by calling ModifyBrightness with 0.8.
                            appearance.BackColor2 = RGBHSL.ModifyBrightness(appearance.BackColor, 0.8f);
                        }
                        // The fore colour is applied only when Google supplies one; otherwise the
                        // previous fore colour stays in the edited appearance.
                        if (!String.IsNullOrEmpty(calendar.ForegroundColor))
                        {
                            appearance.ForeColor = System.Drawing.ColorTranslator.FromHtml(calendar.ForegroundColor);
                        }

                        // Set gradient
                        appearance.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;

                        // Apply appearance
                        this.controlAppearanceProperties.Appearance = appearance;

                        // Hide/unhide stuff
                        this.ultraLabelLastSync.Visible                = false;

                        // The combo is rebuilt because a Google calendar with no local copy can
                        // only be added as 1-way. Its first item is then selected.
                        this.ultraComboEditorSyncDirection.Items.Clear();
                        // The item's data value is the fixed key the add handler compares against;
                        // its display text is localized.
                        this.ultraComboEditorSyncDirection.Items.Add("1-way: Google Calendar to SelmeZo", SR.GetString("ONE_WAY_GOOGLE_CALENDAR_TO_SELMEZO"));
                        // This changes the value while m_processEvents is false, so ValueChanged
                        // writes nothing back.
                        this.ultraComboEditorSyncDirection.SelectedItem = this.ultraComboEditorSyncDirection.Items[0];    
                    }
                    // Re-armed only after every control holds its new value.
                    m_processEvents                        = true;
                }
                else
                    this.ultraGroupBoxCalendar.Visible = false;

            }
            catch (Exception ee)
            {
                // The flag is restored before the error is shown, so later user edits are written
                // back again.
                m_processEvents = true;
                ErrorHandler.DisplayError(ee);
            }

        }

        //---------------------------------------------------------------
        private void ultraButtonAddSync_Click(object sender, EventArgs e)
        {
            try
            {
                // Without a selection there is no CalendarListEntry to add, so the click does
                // nothing.
                if (m_activeItem != null)
                {
                    // Inform that we're attempting connect
                    if (this.ultraButtonAddSync.Text == SR.GetString("ADD_CALENDAR"))
                        this.ultraLabelLastSync.Text = SR.GetString("ADDING_GOOGLE_CALENDAR_THIS_MIGHT_TAKE_A_FEW_SECONDS");
                    else
                        this.ultraLabelLastSync.Text = SR.GetString("SYNCING_WITH_GOOGLE_CALENDAR_THIS_MIGHT_TAKE_A_FEW_SECONDS");
                    // Refresh forces the label to paint now. The rest of this handler runs on the
                    // UI thread, and without it the message would not appear until the handler
                    // returns.
                    this.ultraLabelLastSync.Refresh();

                    // Create a local calendar and sync it if it doesn't already exist
                    CalendarListEntry calendar = (CalendarListEntry)m_activeItem.Tag;
                    // Looked up again at click time rather than cached, so a calendar created by
                    // an earlier click is found and reused.
                    Owner localCalendar        = GoogleCalendar.GetLocalCalendar(calendar);
                    bool calendarCreated       = false;
                    // With no local calendar linked to this Google id, a new one is created.
                    // calendarCreated records this so the calendar list is redrawn only after the
                    // appearance has been set.
                    if (localCalendar == null)
                    {
                        calendarCreated = true;
                        // The new calendar is named after the Google calendar's summary; the other
                        // arguments are passed to the main form unchanged.
                        localCalendar   = m_mainForm.CreateNewCalendar(calendar.Summary, SR.GetString("ADD_GOOGLE_CALENDAR"), false, false, true);
                    }

                    // Calendar is read only if it's been set to 1-way
                    if (this.ultraComboEditorSyncDirection.Value.ToString() == "1-way: Google Calendar to SelmeZo")
                        localCalendar.Locked = true;

                    // Create settings
                    CalendarData localCalendarData              = Utilities.GetCalendarData(localCalendar);
                    // A new GoogleSyncSettings replaces any existing one, even when the calendar
                    // already exists. Pressing "Sync now" therefore resets every stored option to
                    // the current UI values, and LastSyncTicks is reset as well.
                    localCalendarData.GoogleSync                = new GoogleSyncSettings();
                    localCalendarData.GoogleSync.CalendarAddress = calendar.Id;
                    // Pass-through from the "apply defaults" check box. That box is hidden in
                    // Load, and when a calendar has no local copy the select handler sets it to
                    // false.
                    localCalendarData.GoogleSync.ApplyDefaultsToNewEvents = this.ultraCheckEditorApplyDefaults.Checked;
                    // Reminders come straight from the check box, which ActiveItemChanged filled
                    // from stored settings for a linked calendar and left as it was for a new one.
                    localCalendarData.GoogleSync.IncludeReminders = this.ultraCheckEditorIncludeReminders.Checked;
                    // -1 marks the calendar as never synced, so UpdateLastSyncLabel shows "never"
                    // until the first sync stores a time.
                    localCalendarData.GoogleSync.LastSyncTicks     = -1;
                    // This 0 is overwritten a few lines below by the value parsed from the combo.
                    // Both assignments must stay ahead of SyncWithGoogle.
                    localCalendarData.GoogleSync.SyncDirection     = 0;
                    // Frequency is stored as one of two fixed strings, "Automatically" or
                    // "Manually", chosen by the auto-sync box.
                    if (ultraCheckEditorAutoSync.Checked)
                        localCalendarData.GoogleSync.Frequency = "Automatically";
                    else
                        localCalendarData.GoogleSync.Frequency = "Manually";

                    // Read from a box that Load hides, so it carries its designer default of
                    // checked.
                    localCalendarData.GoogleSync.SyncColor = ultraCheckEditorSyncColor.Checked;
                    // The value is compared against the combo's fixed item key, never its display
                    // text, so the check still works when the UI is translated.
                    localCalendarData.GoogleSync.SyncDirection = GoogleCalendar.StringToSyncDir(this.ultraComboEditorSyncDirection.Value.ToString());

                    // Update appearance
                    localCalendar.HeaderAppearance = this.controlAppearanceProperties.Appearance;

                    if (calendarCreated)
                        m_mainForm.UpdateCalendarListAppearance();

                    // Sync
                    m_mainForm.Synchronizer.SyncWithGoogle(localCalendar);

                        // After the sync call the button is in sync mode, so a second click shows
                        // the syncing message and rewrites the same calendar's settings.
                        this.ultraButtonAddSync.Text                   = SR.GetString("SYNC_NOW");
                        this.ultraLabelLastSync.Visible                = true;
                        // This final message replaces the progress text shown at the start of the
                        // click.
                        this.ultraLabelLastSync.Text                   = SR.GetString("SYNCING_YOU_SHOULD_SEE_YOUR_GOOGLE_CALENDAR_EVENTS_WITHIN_A_FEW_SECONDS");

                }
            }
            catch (Exception ee)
            {

                // A failure at any step, from creating the calendar to starting the sync, is shown
                // here and the dialog stays open. Settings already written to the calendar remain
                // in place.
                ErrorHandler.DisplayError(ee);
            }
        }

        //------------------------------------------------------
        private void ultraComboEditorSyncDirection_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Skipped while ActiveItemChanged is loading values, and before any calendar is
                // selected.
                if (m_processEvents && m_activeItem != null)
                {
                    CalendarListEntry calendar = (CalendarListEntry)m_activeItem.Tag;
                    Owner localCalendar        = GoogleCalendar.GetLocalCalendar(calendar);
                    // For a calendar not yet added there is nothing to update; the combo's value
                    // is read when the add button is pressed.
                    if (localCalendar != null)
                    {
                        CalendarData localCalendarData          = Utilities.GetCalendarData(localCalendar);
                        // The combo's selected index is stored as the direction, the same index
                        // ActiveItemChanged uses to restore it.
                        localCalendarData.GoogleSync.SyncDirection     = (GoogleSyncSettings.SyncDirectionType)ultraComboEditorSyncDirection.SelectedIndex;
                    }
                }
            }
            catch (Exception ee)
            {
                ErrorHandler.DisplayError(ee);
            }
        }

        
        //---------------------------------------------------------------------
        private void controlAppearanceProperties_AppearanceChanged(object sender, EventArgs e)
        {
            try
            {
                // Edits made while a calendar is being loaded, or while nothing is selected, are
                // ignored.
                if (m_processEvents && m_activeItem != null)
                {
                    CalendarListEntry calendar = (CalendarListEntry)m_activeItem.Tag;
                    Owner localCalendar = GoogleCalendar.GetLocalCalendar(calendar);
                    if (localCalendar != null)
                    {
                        // Edits apply immediately only to a calendar that already exists locally.
                        // For a calendar not yet added, the appearance is applied when Add is
                        // pressed.
                        localCalendar.HeaderAppearance = this.controlAppearanceProperties.Appearance;
                        // Applies the new header appearance to the calendar's display; the next
                        // line redraws the calendar list so its entry matches.
                        m_mainForm.UpdateCalendarAppearance(localCalendar, true);
                        m_mainForm.UpdateCalendarListAppearance();
                    }
                }
            }
            catch (Exception ee)
            {
                ErrorHandler.DisplayError(ee);
            }
        }


        //---------------------------------------------------------------------
        private void FormAddGoogleCalendar_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set in the designer, so the form sees F1 and Escape even when a child
            // control has focus. F1 reuses the help button's handler with null event arguments.
            if (e.KeyCode == Keys.F1)
                this.ultraButtonHelp_Click(sender, null);
            else if (e.KeyCode == Keys.Escape)
                this.Close();
        }

        //-------------------------------------------------------------------------------
        private void ultraButtonHelp_Click(object sender, EventArgs e)
        {
            // Opens this dialog's help page, with the form as owner.
            Utilities.ShowHelp(this, "addgooglecalendar.html");
        }

        //-------------------------------------------------------------------
        private void FormAddGoogleCalendar_Shown(object sender, EventArgs e)
        {
            try
            {
                // Repeats Load's positioning now that the label has its final auto-sized width.
                this.ultraComboEditorSyncDirection.Left = this.ultraLabel1.Right + 4;     
                // Selection is forced again after the form is shown, and the handler is called
                // directly, in case the select action did not raise ActiveItemChanged. Only the
                // first group is checked, so a dialog with no own calendars keeps whatever Load
                // selected.
                if (this.ultraExplorerBar.Groups.Count > 0 && this.ultraExplorerBar.Groups[0].Items.Count > 0)
                {
                    // Focus moves to the bar before the select actions below are performed on it.
                    this.ActiveControl = this.ultraExplorerBar;

                    // Deselecting first means the select-first action re-selects item 0 even if it
                    // is already selected.
                    this.ultraExplorerBar.PerformAction(UltraExplorerBarAction.DeselectCurrentSelected);
                    this.ultraExplorerBar.PerformAction(UltraExplorerBarAction.SelectFirstItem);
                    // The handler is called directly so the panel is filled for item 0 even when
                    // the select actions raise no event.
                    this.ultraExplorerBar_ActiveItemChanged(sender, new ItemEventArgs(this.ultraExplorerBar.Groups[0].Items[0]));

                    // The handler has already set this field; it is set again so it points at item
                    // 0 either way.
                    m_activeItem = this.ultraExplorerBar.Groups[0].Items[0];
                }

            }
            catch (Exception ee)
            {
                ErrorHandler.DisplayError(ee);
            }
        }

        //-------------------------------------------------------------------------------
        private void ultraFormattedLinkLabelSyncDirInfo_LinkClicked(object sender, Infragistics.Win.FormattedLinkLabel.LinkClickedEventArgs e)
        {
            try
            {

                // Opens the upgrade dialog modally, passing the application's main form.
                FormAboutLite form = new FormAboutLite(Utilities.MainForm, FormAboutLite.UpgradeType.TO_PRO);
                form.ShowDialog(this);
                // Disposed explicitly, because a form shown with ShowDialog is not disposed when
                // it closes.
                form.Dispose();
            }
            catch (Exception ee)
            {
                ErrorHandler.DisplayError(ee);
            }

        }

        //-------------------------------------------------------------------------------
        private void ultraCheckEditorApplyDefaults_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Gated like the other change handlers; only a calendar that is already linked
                // locally is updated, right away.
                if (m_processEvents && m_activeItem != null)
                {
                    CalendarListEntry calendar = (CalendarListEntry)m_activeItem.Tag;
                    Owner localCalendar        = GoogleCalendar.GetLocalCalendar(calendar);
                    if (localCalendar != null)
                    {
                        CalendarData localCalendarData          = Utilities.GetCalendarData(localCalendar);
                        // Written straight into the stored settings; the add handler writes the
                        // same box's value again when pressed.
                        localCalendarData.GoogleSync.ApplyDefaultsToNewEvents     = ultraCheckEditorApplyDefaults.Checked;
                    }
                }
            }
            catch (Exception ee)
            {
                ErrorHandler.DisplayError(ee);
            }
        }

        //-------------------------------------------------------------------------------
        private void ultraCheckEditorAutoSync_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The manual-sync note appears only when automatic sync is off. The designer
                // starts with the box checked and the note hidden, so the two match from the
                // start.
                ultraLabelManualSync.Visible = !ultraCheckEditorAutoSync.Checked;
            }
            catch (Exception ee)
            {
                ErrorHandler.DisplayError(ee);
            }

        }

        //-------------------------------------------------------------------------------
        private async void ultraButtonAccount_Click(object sender, EventArgs e)
        {
            try
            {

                // Builds the instruction text: two explanatory paragraphs followed by four
                // numbered steps.
                StringBuilder text = new StringBuilder();
                text.AppendLine(SR.GetString("SELMEZO_SYNCS_WITH_ONE_GOOGLE_ACCOUNT"));
                text.AppendLine();
                text.AppendLine(SR.GetString("CALENDARS_CAN_BE_SHARED_BETWEEN_GOOGLE_ACCOUNTS"));
                text.AppendLine();
                text.AppendLine();
                text.AppendLine(SR.GetString("TO_ADD_CALENDARS_BELONGING_TO_A_DIFFERENT_GOOGLE_ACCOUNT"));
                text.AppendLine("1. " + SR.GetString("OPEN_GOOGLE_CALENDAR_IN_A_WEB_BROWSER"));
                text.AppendLine("2. " + SR.GetString("SIGN_INTO_THE_DESIRED_GOOGLE_CALENDAR_ACCOUNT"));
                text.AppendLine("3. " + SR.GetString("CLICK_THE_OK_BUTTON_ON_THIS_WINDOW"));
                text.AppendLine("4. " + SR.GetString("ALLOW_SELMEZO_TO_CONNECT_TO_THE_NEW_ACCOUNT"));
                // Cancel, or closing the message box, leaves every calendar and the current
                // sign-in unchanged.
                if (FormMessageBox.Show(this, text.ToString(), SR.GetString("CONNECT_TO_A_DIFFERENT_GOOGLE_ACCOUNT"), System.Windows.Forms.MessageBoxButtons.OKCancel) == System.Windows.Forms.DialogResult.OK)
                {
                    // Tracks whether any calendar lost its sync settings, so the list redraw below
                    // can be skipped when none did.
                    bool anyFound = false;

                    // Remove all Google syncs
                    foreach (Owner calendar in Utilities.CalendarInfo.Owners)
                    {
                        // Unassigned and disposed owners are skipped; every other owner in the
                        // calendar info is checked.
                        if (!calendar.IsUnassigned && !calendar.Disposed)
                        {

                            // Event calendars and task calendars keep their settings in different
                            // Tag types, so each is handled by its own branch.
                            if (calendar.Tag is SerializableCalendarData)
                            {
                                var calendarData = Utilities.GetCalendarData(calendar);
                                if (calendarData.GoogleSync != null)
                                {
                                    // Setting GoogleSync to null removes this calendar's Google
                                    // sync settings.
                                    calendarData.GoogleSync = null;
                                    // Sequence is incremented, and Tag is replaced with a new
                                    // serializable wrapper, so the changed data is stored as a new
                                    // version.
                                    calendarData.Sequence++;
                                    calendar.Tag = new SerializableCalendarData(calendarData);
                                    anyFound = true;

                                }
                            }
                            else if (calendar.Tag is SerializableTaskCalendarData)
                            {
                                var taskCalendarData = Utilities.GetTaskCalendarData(calendar);
                                if (taskCalendarData.GoogleSync != null)
                                {
                                    taskCalendarData.GoogleSync = null;
                                    taskCalendarData.Sequence++;
                                    // Same versioning step as for event calendars, using the task
                                    // calendar wrapper type.
                                    calendar.Tag = new SerializableTaskCalendarData(taskCalendarData);
                                    anyFound = true;

                                }
                            }
                        }
                    }
                    // The main calendar list is redrawn only when at least one sync link was
                    // removed.
                    if (anyFound)
                        Utilities.MainForm.UpdateCalendarList();

                    // Authentication is reset before the list is reloaded. GetCalendarListAsync
                    // then has to sign in again, which can be under the account now open in the
                    // browser.
                    ClientCredentials.ResetAuthentication();
                    // Reloads both groups from the newly authenticated account and selects its
                    // first calendar, if it has any.
                    await this.InitializeCalendarList();
                }
            }
            catch (Exception eee)
            {
                ErrorHandler.DisplayError(eee);
            }
        }

        //-------------------------------------------------------------------------------
        protected override void Dispose(bool disposing)
        {
            try
            {
                // The handlers are detached before disposal so events raised during teardown do
                // not reach a half-disposed form. Any failure here is ignored so that disposal
                // continues.
                this.ultraButtonHelp.Click -= new System.EventHandler(this.ultraButtonHelp_Click);
                this.ultraExplorerBar.ActiveItemChanged -= new Infragistics.Win.UltraWinExplorerBar.ActiveItemChangedEventHandler(this.ultraExplorerBar_ActiveItemChanged);
                this.controlAppearanceProperties.AppearanceChanged -= new System.EventHandler(this.controlAppearanceProperties_AppearanceChanged);
                this.ultraCheckEditorApplyDefaults.CheckedChanged -= new System.EventHandler(this.ultraCheckEditorApplyDefaults_CheckedChanged);
                this.ultraFormattedLinkLabelSyncDirInfo.LinkClicked -= new Infragistics.Win.FormattedLinkLabel.LinkClickedEventHandler(this.ultraFormattedLinkLabelSyncDirInfo_LinkClicked);
                this.ultraComboEditorSyncDirection.ValueChanged -= new System.EventHandler(this.ultraComboEditorSyncDirection_ValueChanged);
                this.ultraButtonAddSync.Click -= new System.EventHandler(this.ultraButtonAddSync_Click);
                this.Shown -= new System.EventHandler(this.FormAddGoogleCalendar_Shown);
                this.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.FormAddGoogleCalendar_KeyDown);
                this.ultraCheckEditorAutoSync.CheckedChanged -= new System.EventHandler(this.ultraCheckEditorAutoSync_CheckedChanged);
            }
            catch
            {
            }

            // The last active explorer bar item is disposed here. m_activeItem can still be null
            // if no calendar was ever selected.
            if (m_activeItem != null)
                m_activeItem.Dispose();

            // The designer container is disposed only on an explicit Dispose, not on the finalizer
            // path.
            if (disposing && (components != null))
                components.Dispose();

            // The base form releases its own resources last.
            base.Dispose(disposing);
        }

        //-------------------------------------------------------------------------------
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup2 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAddGoogleCalendar));
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            this.ultraButtonAddSync = new Infragistics.Win.Misc.UltraButton();
            this.ultraGroupBoxMain = new Infragistics.Win.Misc.UltraGroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.ultraExplorerBar = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
            this.panelDifferentAccount = new System.Windows.Forms.Panel();
            this.ultraButtonAccount = new Infragistics.Win.Misc.UltraButton();
            this.ultraGroupBoxContent = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraGroupBoxCalendar = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraGroupBoxAppearance = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraCheckEditorSyncColor = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.controlAppearanceProperties = new ControlAppearanceProperties();
            this.ultraGroupBoxSyncOptions = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraCheckEditorIncludeReminders = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraLabelManualSync = new Infragistics.Win.Misc.UltraLabel();
            this.ultraCheckEditorAutoSync = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraComboEditorSyncDirection = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraCheckEditorApplyDefaults = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraFormattedLinkLabelSyncDirInfo = new Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel();
            this.ultraLabelLastSync = new Infragistics.Win.Misc.UltraLabel();
            this.ultraGroupBoxBottom = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraButtonHelp = new Infragistics.Win.Misc.UltraButton();
            this.ultraButtonClose = new Infragistics.Win.Misc.UltraButton();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxMain)).BeginInit();
            this.ultraGroupBoxMain.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExplorerBar)).BeginInit();
            this.panelDifferentAccount.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxContent)).BeginInit();
            this.ultraGroupBoxContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxCalendar)).BeginInit();
            this.ultraGroupBoxCalendar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxAppearance)).BeginInit();
            this.ultraGroupBoxAppearance.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorSyncColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxSyncOptions)).BeginInit();
            this.ultraGroupBoxSyncOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorIncludeReminders)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorAutoSync)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorSyncDirection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorApplyDefaults)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxBottom)).BeginInit();
            this.ultraGroupBoxBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraButtonAddSync
            // 
            appearance1.Image = Pribedex.Applications.Selmezo.Properties.Resources.calendar_google_16x16;
            this.ultraButtonAddSync.Appearance = appearance1;
            this.ultraButtonAddSync.ImageSize = new System.Drawing.Size(24, 24);
            this.ultraButtonAddSync.Location = new System.Drawing.Point(14, 28);
            this.ultraButtonAddSync.Name = "ultraButtonAddSync";
            this.ultraButtonAddSync.Size = new System.Drawing.Size(177, 34);
            this.ultraButtonAddSync.TabIndex = 0;
            this.ultraButtonAddSync.Text = "&Add Calendar";
            this.ultraButtonAddSync.Click += new System.EventHandler(this.ultraButtonAddSync_Click);
            // 
            // ultraGroupBoxMain
            // 
            this.ultraGroupBoxMain.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.None;
            this.ultraGroupBoxMain.Controls.Add(this.panel1);
            this.ultraGroupBoxMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBoxMain.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBoxMain.Name = "ultraGroupBoxMain";
            this.ultraGroupBoxMain.Size = new System.Drawing.Size(834, 445);
            this.ultraGroupBoxMain.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.splitContainer);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(1, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(832, 444);
            this.panel1.TabIndex = 0;
            // 
            // splitContainer
            // 
            this.splitContainer.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.Location = new System.Drawing.Point(0, 0);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Panel1.Controls.Add(this.ultraExplorerBar);
            this.splitContainer.Panel1.Controls.Add(this.panelDifferentAccount);
            this.splitContainer.Panel2.BackColor = System.Drawing.Color.Transparent;
            this.splitContainer.Panel2.Controls.Add(this.ultraGroupBoxContent);
            this.splitContainer.Size = new System.Drawing.Size(832, 444);
            this.splitContainer.SplitterDistance = 230;
            this.splitContainer.TabIndex = 0;
            // 
            // ultraExplorerBar
            // 
            this.ultraExplorerBar.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraExplorerBar.ColumnSpacing = 0;
            this.ultraExplorerBar.Dock = System.Windows.Forms.DockStyle.Fill;
            ultraExplorerBarGroup1.Text = "My Google Calendars";
            ultraExplorerBarGroup2.Text = "Other Google Calendars";
            this.ultraExplorerBar.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
            ultraExplorerBarGroup1,
            ultraExplorerBarGroup2});
            this.ultraExplorerBar.GroupSettings.AllowDrag = Infragistics.Win.DefaultableBoolean.False;
            this.ultraExplorerBar.GroupSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
            this.ultraExplorerBar.GroupSettings.AllowItemDrop = Infragistics.Win.DefaultableBoolean.False;
            this.ultraExplorerBar.GroupSettings.AllowItemUncheck = Infragistics.Win.DefaultableBoolean.True;
            this.ultraExplorerBar.GroupSettings.ItemSort = Infragistics.Win.UltraWinExplorerBar.ItemSortType.None;
            this.ultraExplorerBar.GroupSpacing = 0;
            this.ultraExplorerBar.ItemSettings.AllowDragCopy = Infragistics.Win.UltraWinExplorerBar.ItemDragStyle.None;
            this.ultraExplorerBar.ItemSettings.AllowDragMove = Infragistics.Win.UltraWinExplorerBar.ItemDragStyle.None;
            this.ultraExplorerBar.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
            appearance2.Image = "calendar_faded.png";
            this.ultraExplorerBar.ItemSettings.AppearancesSmall.Appearance = appearance2;
            this.ultraExplorerBar.ItemSettings.Style = Infragistics.Win.UltraWinExplorerBar.ItemStyle.StateButton;
            this.ultraExplorerBar.Location = new System.Drawing.Point(0, 42);
            this.ultraExplorerBar.Margins.Bottom = 4;
            this.ultraExplorerBar.Margins.Left = 4;
            this.ultraExplorerBar.Margins.Right = 4;
            this.ultraExplorerBar.Margins.Top = 12;
            this.ultraExplorerBar.Name = "ultraExplorerBar";
            this.ultraExplorerBar.ShowDefaultContextMenu = false;
            this.ultraExplorerBar.Size = new System.Drawing.Size(226, 398);
            this.ultraExplorerBar.TabIndex = 1;
            this.ultraExplorerBar.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.ultraExplorerBar.ViewStyle = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarViewStyle.Office2007;
            this.ultraExplorerBar.ActiveItemChanged += new Infragistics.Win.UltraWinExplorerBar.ActiveItemChangedEventHandler(this.ultraExplorerBar_ActiveItemChanged);
            // 
            // panelDifferentAccount
            // 
            this.panelDifferentAccount.BackColor = System.Drawing.Color.Transparent;
            this.panelDifferentAccount.Controls.Add(this.ultraButtonAccount);
            this.panelDifferentAccount.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelDifferentAccount.Location = new System.Drawing.Point(0, 0);
            this.panelDifferentAccount.Name = "panelDifferentAccount";
            this.panelDifferentAccount.Padding = new System.Windows.Forms.Padding(8);
            this.panelDifferentAccount.Size = new System.Drawing.Size(226, 42);
            this.panelDifferentAccount.TabIndex = 2;
            this.panelDifferentAccount.Text = "panel2";
            // 
            // ultraButtonAccount
            // 
            this.ultraButtonAccount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraButtonAccount.Location = new System.Drawing.Point(8, 8);
            this.ultraButtonAccount.Name = "ultraButtonAccount";
            this.ultraButtonAccount.Size = new System.Drawing.Size(210, 26);
            this.ultraButtonAccount.TabIndex = 0;
            this.ultraButtonAccount.Text = DIFFERENT_ACCOUNT;
            this.ultraButtonAccount.Click += new System.EventHandler(this.ultraButtonAccount_Click);
            // 
            // ultraGroupBoxContent
            // 
            this.ultraGroupBoxContent.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.None;
            this.ultraGroupBoxContent.Controls.Add(this.ultraGroupBoxCalendar);
            this.ultraGroupBoxContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBoxContent.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBoxContent.Name = "ultraGroupBoxContent";
            this.ultraGroupBoxContent.Size = new System.Drawing.Size(594, 440);
            this.ultraGroupBoxContent.TabIndex = 0;
            // 
            // ultraGroupBoxCalendar
            // 
            this.ultraGroupBoxCalendar.Controls.Add(this.ultraGroupBoxAppearance);
            this.ultraGroupBoxCalendar.Controls.Add(this.ultraGroupBoxSyncOptions);
            this.ultraGroupBoxCalendar.Controls.Add(this.ultraButtonAddSync);
            this.ultraGroupBoxCalendar.Controls.Add(this.ultraLabelLastSync);
            this.ultraGroupBoxCalendar.Dock = System.Windows.Forms.DockStyle.Fill;
            appearance3.FontData.SizeInPoints = 12F;
            this.ultraGroupBoxCalendar.HeaderAppearance = appearance3;
            this.ultraGroupBoxCalendar.Location = new System.Drawing.Point(1, 0);
            this.ultraGroupBoxCalendar.Name = "ultraGroupBoxCalendar";
            this.ultraGroupBoxCalendar.Size = new System.Drawing.Size(592, 439);
            this.ultraGroupBoxCalendar.TabIndex = 0;
            this.ultraGroupBoxCalendar.Text = "My Calendar";
            this.ultraGroupBoxCalendar.Visible = false;
            // 
            // ultraGroupBoxAppearance
            // 
            this.ultraGroupBoxAppearance.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraGroupBoxAppearance.Controls.Add(this.ultraCheckEditorSyncColor);
            this.ultraGroupBoxAppearance.Controls.Add(this.controlAppearanceProperties);
            this.ultraGroupBoxAppearance.Location = new System.Drawing.Point(14, 248);
            this.ultraGroupBoxAppearance.Name = "ultraGroupBoxAppearance";
            this.ultraGroupBoxAppearance.Size = new System.Drawing.Size(570, 185);
            this.ultraGroupBoxAppearance.TabIndex = 3;
            this.ultraGroupBoxAppearance.Text = "Calendar Appearance";
            // 
            // ultraCheckEditorSyncColor
            // 
            this.ultraCheckEditorSyncColor.AutoSize = true;
            this.ultraCheckEditorSyncColor.BackColor = System.Drawing.Color.Transparent;
            this.ultraCheckEditorSyncColor.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraCheckEditorSyncColor.Checked = true;
            this.ultraCheckEditorSyncColor.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ultraCheckEditorSyncColor.Location = new System.Drawing.Point(12, 27);
            this.ultraCheckEditorSyncColor.Name = "ultraCheckEditorSyncColor";
            this.ultraCheckEditorSyncColor.Size = new System.Drawing.Size(121, 17);
            this.ultraCheckEditorSyncColor.TabIndex = 0;
            this.ultraCheckEditorSyncColor.Text = "Sync calendar color";
            this.ultraCheckEditorSyncColor.UseMnemonics = true;
            // 
            // controlAppearanceProperties
            // 
            this.controlAppearanceProperties.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.controlAppearanceProperties.Appearance = null;
            this.controlAppearanceProperties.BackColor = System.Drawing.Color.Transparent;
            this.controlAppearanceProperties.Location = new System.Drawing.Point(6, 50);
            this.controlAppearanceProperties.MinimumSize = new System.Drawing.Size(420, 77);
            this.controlAppearanceProperties.Name = "controlAppearanceProperties";
            this.controlAppearanceProperties.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.controlAppearanceProperties.Size = new System.Drawing.Size(557, 133);
            this.controlAppearanceProperties.TabIndex = 1;
            // 
            // ultraGroupBoxSyncOptions
            // 
            this.ultraGroupBoxSyncOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraGroupBoxSyncOptions.Controls.Add(this.ultraCheckEditorIncludeReminders);
            this.ultraGroupBoxSyncOptions.Controls.Add(this.ultraLabelManualSync);
            this.ultraGroupBoxSyncOptions.Controls.Add(this.ultraCheckEditorAutoSync);
            this.ultraGroupBoxSyncOptions.Controls.Add(this.ultraComboEditorSyncDirection);
            this.ultraGroupBoxSyncOptions.Controls.Add(this.ultraLabel1);
            this.ultraGroupBoxSyncOptions.Controls.Add(this.ultraCheckEditorApplyDefaults);
            this.ultraGroupBoxSyncOptions.Controls.Add(this.ultraFormattedLinkLabelSyncDirInfo);
            this.ultraGroupBoxSyncOptions.Location = new System.Drawing.Point(14, 65);
            this.ultraGroupBoxSyncOptions.Name = "ultraGroupBoxSyncOptions";
            this.ultraGroupBoxSyncOptions.Size = new System.Drawing.Size(570, 177);
            this.ultraGroupBoxSyncOptions.TabIndex = 2;
            this.ultraGroupBoxSyncOptions.Text = "Sync Options";
            // 
            // ultraCheckEditorIncludeReminders
            // 
            appearance4.BackColor = System.Drawing.Color.Transparent;
            this.ultraCheckEditorIncludeReminders.Appearance = appearance4;
            this.ultraCheckEditorIncludeReminders.AutoSize = true;
            this.ultraCheckEditorIncludeReminders.BackColor = System.Drawing.Color.Transparent;
            this.ultraCheckEditorIncludeReminders.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraCheckEditorIncludeReminders.Checked = true;
            this.ultraCheckEditorIncludeReminders.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ultraCheckEditorIncludeReminders.Location = new System.Drawing.Point(23, 70);
            this.ultraCheckEditorIncludeReminders.Name = "ultraCheckEditorIncludeReminders";
            this.ultraCheckEditorIncludeReminders.Size = new System.Drawing.Size(119, 17);
            this.ultraCheckEditorIncludeReminders.TabIndex = 3;
            this.ultraCheckEditorIncludeReminders.Text = "&Include reminders";
            this.ultraCheckEditorIncludeReminders.UseMnemonics = true;
            // 
            // ultraLabelManualSync
            // 
            this.ultraLabelManualSync.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance5.BackColor = System.Drawing.Color.Transparent;
            appearance5.Image = Pribedex.Applications.Selmezo.Properties.Resources.Help;
            appearance5.ImageVAlign = Infragistics.Win.VAlign.Top;
            this.ultraLabelManualSync.Appearance = appearance5;
            this.ultraLabelManualSync.ImageSize = new System.Drawing.Size(24, 24);
            this.ultraLabelManualSync.Location = new System.Drawing.Point(12, 127);
            this.ultraLabelManualSync.Name = "ultraLabelManualSync";
            this.ultraLabelManualSync.Size = new System.Drawing.Size(551, 44);
            this.ultraLabelManualSync.TabIndex = 5;
            this.ultraLabelManualSync.Text = resources.GetString("ultraLabelManualSync.Text");
            this.ultraLabelManualSync.Visible = false;
            // 
            // ultraCheckEditorAutoSync
            // 
            this.ultraCheckEditorAutoSync.AutoSize = true;
            this.ultraCheckEditorAutoSync.BackColor = System.Drawing.Color.Transparent;
            this.ultraCheckEditorAutoSync.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraCheckEditorAutoSync.Checked = true;
            this.ultraCheckEditorAutoSync.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ultraCheckEditorAutoSync.Location = new System.Drawing.Point(23, 50);
            this.ultraCheckEditorAutoSync.Name = "ultraCheckEditorAutoSync";
            this.ultraCheckEditorAutoSync.Size = new System.Drawing.Size(116, 17);
            this.ultraCheckEditorAutoSync.TabIndex = 2;
            this.ultraCheckEditorAutoSync.Text = "Sync automatically";
            this.ultraCheckEditorAutoSync.UseMnemonics = true;
            this.ultraCheckEditorAutoSync.CheckedChanged += new System.EventHandler(this.ultraCheckEditorAutoSync_CheckedChanged);
            // 
            // ultraComboEditorSyncDirection
            // 
            this.ultraComboEditorSyncDirection.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            this.ultraComboEditorSyncDirection.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.ultraComboEditorSyncDirection.Location = new System.Drawing.Point(145, 23);
            this.ultraComboEditorSyncDirection.MaxDropDownItems = 16;
            this.ultraComboEditorSyncDirection.Name = "ultraComboEditorSyncDirection";
            this.ultraComboEditorSyncDirection.Size = new System.Drawing.Size(224, 21);
            this.ultraComboEditorSyncDirection.TabIndex = 1;
            this.ultraComboEditorSyncDirection.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
            this.ultraComboEditorSyncDirection.ValueChanged += new System.EventHandler(this.ultraComboEditorSyncDirection_ValueChanged);
            // 
            // ultraLabel1
            // 
            appearance6.BackColor = System.Drawing.Color.Transparent;
            appearance6.TextHAlignAsString = "Right";
            this.ultraLabel1.Appearance = appearance6;
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(12, 27);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(78, 14);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "Sync &direction:";
            // 
            // ultraCheckEditorApplyDefaults
            // 
            this.ultraCheckEditorApplyDefaults.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance7.TextVAlignAsString = "Top";
            this.ultraCheckEditorApplyDefaults.Appearance = appearance7;
            this.ultraCheckEditorApplyDefaults.BackColor = System.Drawing.Color.Transparent;
            this.ultraCheckEditorApplyDefaults.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraCheckEditorApplyDefaults.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.ultraCheckEditorApplyDefaults.Location = new System.Drawing.Point(23, 92);
            this.ultraCheckEditorApplyDefaults.Name = "ultraCheckEditorApplyDefaults";
            this.ultraCheckEditorApplyDefaults.Size = new System.Drawing.Size(540, 36);
            this.ultraCheckEditorApplyDefaults.TabIndex = 4;
            this.ultraCheckEditorApplyDefaults.Text = "Apply event &defaults to new events synced from Google Calendar";
            this.ultraCheckEditorApplyDefaults.UseMnemonics = true;
            this.ultraCheckEditorApplyDefaults.CheckedChanged += new System.EventHandler(this.ultraCheckEditorApplyDefaults_CheckedChanged);
            // 
            // ultraFormattedLinkLabelSyncDirInfo
            // 
            this.ultraFormattedLinkLabelSyncDirInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance8.BackColor = System.Drawing.Color.Transparent;
            appearance8.FontData.BoldAsString = "False";
            appearance8.FontData.ItalicAsString = "False";
            appearance8.FontData.Name = "Microsoft Sans Serif";
            appearance8.FontData.SizeInPoints = 8.25F;
            appearance8.FontData.StrikeoutAsString = "False";
            appearance8.FontData.UnderlineAsString = "False";
            this.ultraFormattedLinkLabelSyncDirInfo.Appearance = appearance8;
            this.ultraFormattedLinkLabelSyncDirInfo.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraFormattedLinkLabelSyncDirInfo.Location = new System.Drawing.Point(22, 92);
            this.ultraFormattedLinkLabelSyncDirInfo.Name = "ultraFormattedLinkLabelSyncDirInfo";
            this.ultraFormattedLinkLabelSyncDirInfo.Size = new System.Drawing.Size(541, 28);
            this.ultraFormattedLinkLabelSyncDirInfo.TabIndex = 4;
            this.ultraFormattedLinkLabelSyncDirInfo.TabStop = true;
            this.ultraFormattedLinkLabelSyncDirInfo.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
            this.ultraFormattedLinkLabelSyncDirInfo.Value = "The Pro version can sync 2-way with Google Calendar.<br/><a href=\"#\">Click here for a free trial!</a>";
            this.ultraFormattedLinkLabelSyncDirInfo.Visible = false;
            this.ultraFormattedLinkLabelSyncDirInfo.LinkClicked += new Infragistics.Win.FormattedLinkLabel.LinkClickedEventHandler(this.ultraFormattedLinkLabelSyncDirInfo_LinkClicked);
            // 
            // ultraLabelLastSync
            // 
            this.ultraLabelLastSync.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance9.BackColor = System.Drawing.Color.Transparent;
            appearance9.ImageVAlign = Infragistics.Win.VAlign.Middle;
            appearance9.TextVAlignAsString = "Middle";
            this.ultraLabelLastSync.Appearance = appearance9;
            this.ultraLabelLastSync.Location = new System.Drawing.Point(197, 31);
            this.ultraLabelLastSync.Name = "ultraLabelLastSync";
            this.ultraLabelLastSync.Size = new System.Drawing.Size(387, 28);
            this.ultraLabelLastSync.TabIndex = 1;
            // 
            // ultraGroupBoxBottom
            // 
            this.ultraGroupBoxBottom.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.None;
            this.ultraGroupBoxBottom.Controls.Add(this.ultraButtonHelp);
            this.ultraGroupBoxBottom.Controls.Add(this.ultraButtonClose);
            this.ultraGroupBoxBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ultraGroupBoxBottom.Location = new System.Drawing.Point(0, 445);
            this.ultraGroupBoxBottom.Name = "ultraGroupBoxBottom";
            this.ultraGroupBoxBottom.Size = new System.Drawing.Size(834, 48);
            this.ultraGroupBoxBottom.TabIndex = 0;
            // 
            // ultraButtonHelp
            // 
            this.ultraButtonHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ultraButtonHelp.Location = new System.Drawing.Point(12, 10);
            this.ultraButtonHelp.Name = "ultraButtonHelp";
            this.ultraButtonHelp.Size = new System.Drawing.Size(85, 26);
            this.ultraButtonHelp.TabIndex = 0;
            this.ultraButtonHelp.Text = "Help";
            this.ultraButtonHelp.Click += new System.EventHandler(this.ultraButtonHelp_Click);
            // 
            // ultraButtonClose
            // 
            this.ultraButtonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraButtonClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ultraButtonClose.Location = new System.Drawing.Point(737, 10);
            this.ultraButtonClose.Name = "ultraButtonClose";
            this.ultraButtonClose.Size = new System.Drawing.Size(85, 26);
            this.ultraButtonClose.TabIndex = 1;
            this.ultraButtonClose.Text = "Close";
            // 
            // FormAddGoogleCalendar
            // 
            this.AcceptButton = this.ultraButtonAddSync;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(834, 493);
            this.Controls.Add(this.ultraGroupBoxMain);
            this.Controls.Add(this.ultraGroupBoxBottom);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(766, 531);
            this.Name = "FormAddGoogleCalendar";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Add Google Calendar";
            this.Load += new System.EventHandler(this.FormAddGoogleCalendar_Load);
            this.Shown += new System.EventHandler(this.FormAddGoogleCalendar_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormAddGoogleCalendar_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxMain)).EndInit();
            this.ultraGroupBoxMain.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraExplorerBar)).EndInit();
            this.panelDifferentAccount.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxContent)).EndInit();
            this.ultraGroupBoxContent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxCalendar)).EndInit();
            this.ultraGroupBoxCalendar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxAppearance)).EndInit();
            this.ultraGroupBoxAppearance.ResumeLayout(false);
            this.ultraGroupBoxAppearance.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorSyncColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxSyncOptions)).EndInit();
            this.ultraGroupBoxSyncOptions.ResumeLayout(false);
            this.ultraGroupBoxSyncOptions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorIncludeReminders)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorAutoSync)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorSyncDirection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorApplyDefaults)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxBottom)).EndInit();
            this.ultraGroupBoxBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
