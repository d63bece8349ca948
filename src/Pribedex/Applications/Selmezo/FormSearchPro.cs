/*
 * Runs a tabbed search dialog for events, tasks, notes and contacts, with one shared text combo
 * shown on every tab, and hands the chosen text, field and tab back to the caller through
 * SearchText, SearchField and SearchType. The constructor loads each tab's saved range and dates
 * from ProgramSettings while m_processEvents is still false, then turns the guard on. The Shown
 * handler then selects the starting tab, and the tab-change handler recomputes that tab's range
 * and moves AcceptButton to its Find button. The range combos, the date pickers and
 * UpdateDateRange all write the same m_startDate and m_endDate, and each one turns m_processEvents
 * off while it writes the other controls, so their ValueChanged handlers do not feed back into
 * each other. A Find click or Enter captures the text, adds it to the recent-search history in
 * ProgramSettings, and saves the range and dates before the dialog closes; Load and FormClosing
 * restore and save the window position.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;

namespace Pribedex.Applications.Selmezo
{

    /// <summary>
    /// After the dialog closes with OK, a caller reads SearchText, SearchField and SearchType. The
    /// Events and Notes tabs both write m_startDate and m_endDate, so these fields hold whatever
    /// the most recent range or date update computed, on whichever tab made it.
    /// </summary>
    public class FormSearchPro : LocalizableForm
    {
        #region Member Variables

        /// <summary>
        /// This field is static, so the most recently constructed dialog's main form is shared by
        /// all instances.
        /// </summary>
        private static FormMain m_mainForm;

        /// <summary>
        /// Only UpdateSearchItems reads this limit. It is checked before the new text is added, and
        /// only when that text is not already in the history.
        /// </summary>
        const int MAX_SEARCH_ITEMS = 50;

        /// <summary>
        /// Guard shared by every range and date handler. It is false until the constructor finishes
        /// loading saved values, and it is false again while any handler writes combo values, so
        /// the ValueChanged events raised by those writes return without acting. Each path that
        /// clears the guard, the catch blocks included, sets it back to true.
        /// </summary>
        private bool m_processEvents;
        /// <summary>
        /// Starts empty and is set only in the Find click handlers; the Enter key reaches those
        /// handlers too. A dialog closed without a search therefore reports an empty SearchText.
        /// </summary>
        private string m_searchText = "";
        /// <summary>
        /// Holds the untranslated DataValue of the Events or Tasks field combo, such as "Title",
        /// never the localized display text.
        /// </summary>
        private string m_searchField = "";
        /// <summary>
        /// Must be one of the four tab keys. The constructor replaces it with its argument, and
        /// FormSearchPro_Shown uses it to pick the starting tab.
        /// </summary>
        private string m_defaultSearchType = "Events";
        /// <summary>
        /// Written by UpdateDateRange and by the date-picker handlers of both tabs. No property
        /// exposes it; the range handlers and Find handlers copy it into ProgramSettings.
        /// </summary>
        private DateTime m_startDate;
        /// <summary>
        /// Most range cases leave it at 23:59:59 so that the final day is fully inside the range.
        /// The default and null-range branches leave a midnight time instead.
        /// </summary>
        private DateTime m_endDate;

        /// <summary>
        /// Dispose releases this container only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBoxMain;
        private Infragistics.Win.Misc.UltraLabel ultraLabelText;
        private Infragistics.Win.Misc.UltraButton ultraButtonFindEvents;
        private Infragistics.Win.Misc.UltraButton ultraButtonCancelEvents;
        /// <summary>
        /// A single combo shared by all four tabs through the tab control's SharedControls, so text
        /// typed on one tab is still there after switching to another.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditorText;
        private ControlCalendarCombo ultraCalendarComboStartDateEvents;
        /// <summary>
        /// Its items' DataValues are the English range names that UpdateDateRange switches on.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditorSearchRangeEvents;
        private Infragistics.Win.Misc.UltraLabel ultraLabelToEvents;
        private ControlCalendarCombo ultraCalendarComboEndDateEvents;
        private Infragistics.Win.Misc.UltraLabel ultraLabelDateRangeEvents;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditorFieldEvents;
        private Infragistics.Win.Misc.UltraLabel ultraLabelFieldEvents;
        /// <summary>
        /// Its tab keys are the strings that SearchType returns and that the Shown and tab-change
        /// handlers look up.
        /// </summary>
        private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControlSearch;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        /// <summary>
        /// Pages 1 to 4 hold the Events, Tasks, Notes and Contacts controls in that order.
        /// InitializeComponent also adds the shared text combo and its label to page 3.
        /// </summary>
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
        private Infragistics.Win.Misc.UltraButton ultraButtonCancelTasks;
        private Infragistics.Win.Misc.UltraButton ultraButtonFindTasks;
        private Infragistics.Win.Misc.UltraButton ultraButtonCancelNotes;
        private Infragistics.Win.Misc.UltraButton ultraButtonFindNotes;
        /// <summary>
        /// The Notes counterpart of the events range combo, with sixteen items instead of
        /// seventeen.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditorSearchRangeNotes;
        private ControlCalendarCombo ultraCalendarComboStartDateNotes;
        private Infragistics.Win.Misc.UltraLabel ultraLabelToNotes;
        private ControlCalendarCombo ultraCalendarComboEndDateNotes;
        private Infragistics.Win.Misc.UltraLabel ultraLabelDateRangeNotes;
        /// <summary>
        /// Its items carry the DataValues "Any text field", "Task" and "Details"; InitializeStrings
        /// labels the second one with the TITLE string.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditorFieldTasks;
        private Infragistics.Win.Misc.UltraLabel ultraLabelFieldTasks;
        private Infragistics.Win.Misc.UltraButton ultraButtonCancelContacts;
        private Infragistics.Win.Misc.UltraButton ultraButtonFindContacts;

        #endregion


        #region Properties

        /// <summary>
        /// Meaningful only after a Find. Otherwise it is the empty string, or the text from an
        /// earlier Find on this instance.
        /// </summary>
        public string SearchText
        {
            get
            {
                return m_searchText;
            }
        }

        /// <summary>
        /// Returns the untranslated field value, for example "Location", or the empty string when
        /// neither the Events nor the Tasks Find has run.
        /// </summary>
        public string SearchField
        {
            get
            {
                return m_searchField;
            }
        }

        /// <summary>
        /// This returns the key of the active tab, which is one of "Events", "Tasks", "Notes" or
        /// "Contacts".
        /// </summary>
        public string SearchType
        {
            get
            {
                // Reads the tab control each time, so the value follows whichever tab is active
                // when the caller reads it.
                return ultraTabControlSearch.ActiveTab.Key;
            }
        }

        #endregion


        #region Constructors


        /// <summary>
        /// mainForm goes into the static m_mainForm, which ResetSearchHistory and the "The selected
        /// dates" range use later. defaultType must be a tab key, because the Shown handler indexes
        /// Tabs with it.
        /// </summary>
        public FormSearchPro(FormMain mainForm, string defaultType)
        {

            // InitializeComponent must run first, because InitializeStrings indexes the combo
            // items and tabs that it creates.
            InitializeComponent();
            InitializeStrings();

            ultraTabControlSearch.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.ExcelAdvanced;

            m_mainForm = mainForm;
            m_defaultSearchType = defaultType;

            // Assigning the untranslated DataValue selects item 0 of each field combo, which
            // InitializeStrings has already labelled in the current language.
            ultraComboEditorFieldEvents.Value = "Any text field";
            ultraComboEditorFieldTasks.Value = "Any text field";

            ultraCalendarComboStartDateEvents.Value = ProgramSettings.ViewEventSearchStartDate;
            ultraCalendarComboEndDateEvents.Value = ProgramSettings.ViewEventSearchEndDate;
            // The range handler's visibility step runs even while the guard is off, so a saved
            // "All dates" hides the date pickers straight away.
            ultraComboEditorSearchRangeEvents.Value = ProgramSettings.ViewEventSearchRange;

            ultraCalendarComboStartDateNotes.Value = ProgramSettings.ViewNoteSearchStartDate;
            ultraCalendarComboEndDateNotes.Value = ProgramSettings.ViewNoteSearchEndDate;
            ultraComboEditorSearchRangeNotes.Value = ProgramSettings.ViewNoteSearchRange;

            // The saved values above are loaded while the guard is still off, so they do not
            // trigger recomputation or overwrite the settings. From here on, value changes are
            // processed.
            m_processEvents = true;

            // This assignment happens after the guard is on, so the ValueChanged handler computes
            // this year's range and saves it as the new setting.
            if (ultraComboEditorSearchRangeEvents.Value == null)
            {
                ultraComboEditorSearchRangeEvents.Value = "This calendar year";
            }

            if (ultraComboEditorSearchRangeNotes.Value == null)
            {
                ultraComboEditorSearchRangeNotes.Value = "This calendar year";
            }

            // The combo text is empty at construction, so this only fills the drop-down from the
            // stored history.
            UpdateSearchItems(ultraComboEditorText);

            // Focus starts in the shared text combo. The Shown and tab-change handlers set it
            // there again later.
            this.ActiveControl = ultraComboEditorText;

        }  // Constructor

        #endregion  // Constructors


        #region Methods

        /// <summary>
        /// Item indices must follow the order the items were added in InitializeComponent. The
        /// notes range list has no "Tomorrow", so its indices sit one lower than the events list
        /// from "This week" onward. Only DisplayText is localized; DataValue stays in English
        /// because UpdateDateRange switches on it.
        /// </summary>
        protected override void InitializeStrings()
        {
            // When the string resources are not initialized, the English texts set in
            // InitializeComponent stay in place.
            if (SR.IsInitialized)
            {
                ultraButtonCancelEvents.Text = SR.GetString("CANCEL");
                ultraButtonFindEvents.Text = SR.GetString("FIND");
                ultraButtonCancelTasks.Text = SR.GetString("CANCEL");
                ultraButtonFindTasks.Text = SR.GetString("FIND");
                ultraButtonCancelNotes.Text = SR.GetString("CANCEL");
                ultraButtonFindNotes.Text = SR.GetString("FIND");
                ultraButtonCancelContacts.Text = SR.GetString("CANCEL");
                ultraButtonFindContacts.Text = SR.GetString("FIND");

                ultraComboEditorFieldEvents.Items[0].DisplayText = SR.GetString("ANY_TEXT_FIELD");
                ultraComboEditorFieldEvents.Items[1].DisplayText = SR.GetString("TITLE");
                ultraComboEditorFieldEvents.Items[2].DisplayText = SR.GetString("LOCATION");
                ultraComboEditorFieldEvents.Items[3].DisplayText = SR.GetString("DESCRIPTION");
                // Sets the text the field combo shows directly to the localized "any field" label.
                ultraComboEditorFieldEvents.Text = SR.GetString("ANY_TEXT_FIELD");

                ultraComboEditorSearchRangeEvents.Items[0].DisplayText = SR.GetString("TODAY");
                ultraComboEditorSearchRangeEvents.Items[1].DisplayText = SR.GetString("TOMORROW");
                ultraComboEditorSearchRangeEvents.Items[2].DisplayText = SR.GetString("THIS_WEEK");
                // The THE_NEXT_N_DAYS string is formatted with the day count. These counts have to
                // match the "The next N days" DataValues at the same index, or the label and the
                // computed range will disagree.
                ultraComboEditorSearchRangeEvents.Items[3].DisplayText = string.Format(SR.GetString("THE_NEXT_N_DAYS"), 7);
                ultraComboEditorSearchRangeEvents.Items[4].DisplayText = string.Format(SR.GetString("THE_NEXT_N_DAYS"), 14);
                ultraComboEditorSearchRangeEvents.Items[5].DisplayText = string.Format(SR.GetString("THE_NEXT_N_DAYS"), 31);
                ultraComboEditorSearchRangeEvents.Items[6].DisplayText = string.Format(SR.GetString("THE_NEXT_N_DAYS"), 90);
                ultraComboEditorSearchRangeEvents.Items[7].DisplayText = string.Format(SR.GetString("THE_NEXT_N_DAYS"), 180);
                ultraComboEditorSearchRangeEvents.Items[8].DisplayText = string.Format(SR.GetString("THE_NEXT_N_DAYS"), 365);
                ultraComboEditorSearchRangeEvents.Items[9].DisplayText = SR.GetString("PREVIOUS_MONTH");
                ultraComboEditorSearchRangeEvents.Items[10].DisplayText = SR.GetString("THIS_CALENDAR_MONTH");
                ultraComboEditorSearchRangeEvents.Items[11].DisplayText = SR.GetString("THIS_CALENDAR_MONTH_AND_THE_NEXT");
                ultraComboEditorSearchRangeEvents.Items[12].DisplayText = SR.GetString("NEXT_MONTH");
                ultraComboEditorSearchRangeEvents.Items[13].DisplayText = SR.GetString("THIS_CALENDAR_YEAR");
                ultraComboEditorSearchRangeEvents.Items[14].DisplayText = SR.GetString("A_RANGE_OF_DATES");
                ultraComboEditorSearchRangeEvents.Items[15].DisplayText = SR.GetString("THE_SELECTED_DATES");
                ultraComboEditorSearchRangeEvents.Items[16].DisplayText = SR.GetString("ALL_DATES");

                ultraLabelFieldEvents.Text = SR.GetString("IN_THIS_FIELD_LABEL");
                ultraLabelToEvents.Text = SR.GetString("TO");
                ultraLabelDateRangeEvents.Text = SR.GetString("DATE_RANGE_LABEL");
                ultraLabelText.Text = SR.GetString("FIND_THIS_TEXT_LABEL");

                ultraComboEditorFieldTasks.Items[0].DisplayText = SR.GetString("ANY_TEXT_FIELD");
                // Task item 1 has DataValue "Task" but takes the TITLE label; item 2 has DataValue
                // "Details".
                ultraComboEditorFieldTasks.Items[1].DisplayText = SR.GetString("TITLE");
                ultraComboEditorFieldTasks.Items[2].DisplayText = SR.GetString("DETAILS");
                ultraComboEditorFieldTasks.Text = SR.GetString("ANY_TEXT_FIELD");
                ultraLabelFieldTasks.Text = SR.GetString("IN_THIS_FIELD_LABEL");

                ultraComboEditorSearchRangeNotes.Items[0].DisplayText = SR.GetString("TODAY");
                ultraComboEditorSearchRangeNotes.Items[1].DisplayText = SR.GetString("THIS_WEEK");
                ultraComboEditorSearchRangeNotes.Items[2].DisplayText = string.Format(SR.GetString("THE_NEXT_N_DAYS"), 7);
                ultraComboEditorSearchRangeNotes.Items[3].DisplayText = string.Format(SR.GetString("THE_NEXT_N_DAYS"), 14);
                ultraComboEditorSearchRangeNotes.Items[4].DisplayText = string.Format(SR.GetString("THE_NEXT_N_DAYS"), 31);
                ultraComboEditorSearchRangeNotes.Items[5].DisplayText = string.Format(SR.GetString("THE_NEXT_N_DAYS"), 90);
                ultraComboEditorSearchRangeNotes.Items[6].DisplayText = string.Format(SR.GetString("THE_NEXT_N_DAYS"), 180);
                ultraComboEditorSearchRangeNotes.Items[7].DisplayText = string.Format(SR.GetString("THE_NEXT_N_DAYS"), 365);
                ultraComboEditorSearchRangeNotes.Items[8].DisplayText = SR.GetString("PREVIOUS_MONTH");
                ultraComboEditorSearchRangeNotes.Items[9].DisplayText = SR.GetString("THIS_CALENDAR_MONTH");
                ultraComboEditorSearchRangeNotes.Items[10].DisplayText = SR.GetString("THIS_CALENDAR_MONTH_AND_THE_NEXT");
                ultraComboEditorSearchRangeNotes.Items[11].DisplayText = SR.GetString("NEXT_MONTH");
                ultraComboEditorSearchRangeNotes.Items[12].DisplayText = SR.GetString("THIS_CALENDAR_YEAR");
                ultraComboEditorSearchRangeNotes.Items[13].DisplayText = SR.GetString("A_RANGE_OF_DATES");
                ultraComboEditorSearchRangeNotes.Items[14].DisplayText = SR.GetString("THE_SELECTED_DATES");
                ultraComboEditorSearchRangeNotes.Items[15].DisplayText = SR.GetString("ALL_DATES");

                ultraLabelToNotes.Text = SR.GetString("TO");
                ultraLabelDateRangeNotes.Text = SR.GetString("DATE_RANGE_LABEL");

                // Tabs are looked up by key rather than by index, so these lines do not depend on
                // the order of the tabs.
                ultraTabControlSearch.Tabs["Events"].Text = SR.GetString("EVENTS");
                ultraTabControlSearch.Tabs["Tasks"].Text = SR.GetString("TASKS");
                ultraTabControlSearch.Tabs["Notes"].Text = SR.GetString("NOTES");
                ultraTabControlSearch.Tabs["Contacts"].Text = SR.GetString("CONTACTS");

                // Sets the form's caption.
                Text = SR.GetString("SEARCH");
            }
        }

        /// <summary>
        /// Clears the drop-down and text only when the main form reports that the stored history
        /// was reset.
        /// </summary>
        private void ResetSearchHistory()
        {
            try
            {
                // The main form decides whether the history is reset. The dialog only mirrors a
                // true result by emptying its drop-down and the typed text.
                if (m_mainForm.ResetSearchHistory())
                {
                    ultraComboEditorText.Items.Clear();
                    ultraComboEditorText.Text = "";
                }

            }  // end try
            catch (Exception error)
            {
                // The error is recorded and then passed up. Each EditorButtonClick handler catches
                // it and shows it with DisplayError.
                ErrorHandler.StackError(error);
                throw error;
            }

        } // ResetSearchHistory


        /// <summary>
        /// Recomputes the start and end of the chosen date range and writes them back to both date
        /// combos. m_processEvents is turned off while the combos are written, so their
        /// ValueChanged handlers do not switch the range back to "A range of dates" or recompute
        /// it. Ends fall on the last second of a day, so the whole final day is included.
        /// </summary>
        private void UpdateDateRange(Infragistics.Win.UltraWinEditors.UltraComboEditor comboRange, Infragistics.Win.UltraWinSchedule.UltraCalendarCombo comboStart, Infragistics.Win.UltraWinSchedule.UltraCalendarCombo comboEnd)
        {
            try
            {
                // A call made while another update is already running returns without touching
                // m_startDate, m_endDate or the combos.
                if (m_processEvents)
                {
                    m_processEvents = false;

                    // currentDate is read once, so the month and year cases all work from the same
                    // date; the other cases read DateTime.Today again.
                    DateTime currentDate = DateTime.Today;

                    if (comboRange.Value != null)
                    {

                        // The value is the untranslated DataValue. Any string without a case here,
                        // "All dates" included, falls to the default branch.
                        switch (comboRange.Value.ToString())
                        {
                            case "Today":
                                {
                                    m_startDate = DateTime.Today;
                                    m_endDate = DateTime.Today;
                                    break;
                                }

                            case "Tomorrow":
                                {
                                    m_startDate = DateTime.Today.AddDays(1);
                                    m_endDate = DateTime.Today.AddDays(1);
                                    break;
                                }

                            case "This week":
                                {
                                    // Which weekday counts as the first day depends on
                                    // Utilities.GetFirstDayOfWeek.
                                    m_startDate = Utilities.GetFirstDayOfWeek(DateTime.Today);
                                    // Six days plus 23:59:59 covers the whole seven-day week from
                                    // the first day that Utilities.GetFirstDayOfWeek returns.
                                    m_endDate = m_startDate.Add(new TimeSpan(6, 23, 59, 59));
                                    break;
                                }

                            case "The next 7 days":
                                {
                                    m_startDate = DateTime.Today;
                                    // The end is today plus seven days at 23:59:59, so eight
                                    // calendar days are covered. For example, starting 10 March,
                                    // the range runs to 17 March 23:59:59. The other "next N days"
                                    // cases follow the same pattern.
                                    m_endDate = DateTime.Today.Add(new TimeSpan(7, 23, 59, 59));
                                    break;
                                }

                            case "The next 14 days":
                                {
                                    m_startDate = DateTime.Today;
                                    m_endDate = DateTime.Today.Add(new TimeSpan(14, 23, 59, 59));
                                    break;
                                }

                            case "The next 31 days":
                                {
                                    m_startDate = DateTime.Today;
                                    m_endDate = DateTime.Today.Add(new TimeSpan(31, 23, 59, 59));
                                    break;
                                }

                            case "The next 90 days":
                                {
                                    m_startDate = DateTime.Today;
                                    m_endDate = DateTime.Today.Add(new TimeSpan(90, 23, 59, 59));
                                    break;
                                }

                            case "The next 180 days":
                                {
                                    m_startDate = DateTime.Today;
                                    m_endDate = DateTime.Today.Add(new TimeSpan(180, 23, 59, 59));
                                    break;
                                }

                            case "The next 365 days":
                                {
                                    m_startDate = DateTime.Today;
                                    m_endDate = DateTime.Today.Add(new TimeSpan(365, 23, 59, 59));
                                    break;
                                }

                            case "Previous month":
                                {
                                    // Start from the first of this month and step back one month.
                                    // The end is the first of the following month minus one
                                    // second. For example, on 15 March the range is 1 February
                                    // 00:00:00 to 28 February 23:59:59.
                                    m_startDate = new DateTime(currentDate.Year, currentDate.Month, 1);
                                    m_startDate = m_startDate.AddMonths(-1);
                                    m_endDate = m_startDate.AddMonths(1);
                                    m_endDate = m_endDate.Subtract(new TimeSpan(0, 0, 1));
                                    break;
                                }

                            case "This calendar month":
                                {
                                    // For example, on 15 March the range runs from 1 March
                                    // 00:00:00 to 31 March 23:59:59. Adding one month to the first
                                    // and then taking off one second gives the right end for
                                    // months of 28 to 31 days.
                                    m_startDate = new DateTime(currentDate.Year, currentDate.Month, 1);
                                    m_endDate = m_startDate.AddMonths(1);
                                    m_endDate = m_endDate.Subtract(new TimeSpan(0, 0, 1));
                                    break;
                                }

                            case "This month and the next":
                                {
                                    m_startDate = new DateTime(currentDate.Year, currentDate.Month, 1);
                                    // Two months on from the first of this month, minus one
                                    // second. For example, on 15 March the range ends on 30 April
                                    // at 23:59:59.
                                    m_endDate = m_startDate.AddMonths(2);
                                    m_endDate = m_endDate.Subtract(new TimeSpan(0, 0, 1));
                                    break;
                                }

                            case "Next month":
                                {
                                    m_startDate = new DateTime(currentDate.Year, currentDate.Month, 1);
                                    // For example, on 31 January the start is 1 February and the
                                    // end is the last day of February at 23:59:59. Starting from
                                    // the first of the month keeps AddMonths from clamping a day
                                    // such as the 31st.
                                    m_startDate = m_startDate.AddMonths(1);
                                    m_endDate = m_startDate.AddMonths(1);
                                    m_endDate = m_endDate.Subtract(new TimeSpan(0, 0, 1));
                                    break;
                                }

                            case "This calendar year":
                                {
                                    m_startDate = new DateTime(currentDate.Year, 1, 1);
                                    // The range runs from 1 January 00:00:00 to 31 December
                                    // 23:59:59 of the current year.
                                    m_endDate = m_startDate.AddMonths(12);
                                    m_endDate = m_endDate.Subtract(new TimeSpan(0, 0, 1));
                                    break;
                                }

                            case "A range of dates":
                                {
                                    // An empty combo value keeps the previous start. The date is
                                    // read from the displayed Text rather than from Value.
                                    if (comboStart.Value.ToString().Length > 0)
                                    {
                                        // The parse reads the picker's displayed text. On failure
                                        // TryParse sets m_startDate to DateTime.MinValue.
                                        DateTime.TryParse(comboStart.Text, out m_startDate);
                                    }

                                    if (comboEnd.Value.ToString().Length > 0)
                                    {
                                        // returnDate's initial value is always overwritten by
                                        // TryParse, with DateTime.MinValue if parsing fails. .Date
                                        // drops any time of day before the 86399 seconds are
                                        // added, so an end of 20 May 14:00 becomes 20 May
                                        // 23:59:59.
                                        DateTime returnDate = DateTime.Today;
                                        DateTime.TryParse(comboEnd.Text, out returnDate);
                                        m_endDate = returnDate.Date;
                                        // 86399 seconds is 23:59:59, so the chosen end day is
                                        // searched in full.
                                        m_endDate = m_endDate.AddSeconds(86399);
                                    }
                                    break;
                                }

                            case "The selected dates":
                                {
                                    // When the main calendar has selected ranges, the search spans
                                    // from the start of the first range to the end of the last
                                    // one, including any gaps between them. With nothing selected,
                                    // the span of dates the main form currently displays is used
                                    // instead.
                                    if (m_mainForm.CalendarInfo.SelectedDateRanges.Count > 0)
                                    {
                                        m_startDate = m_mainForm.CalendarInfo.SelectedDateRanges[0].StartDate;
                                        m_endDate = m_mainForm.CalendarInfo.SelectedDateRanges[m_mainForm.CalendarInfo.SelectedDateRanges.Count - 1].EndDate;
                                        break;
                                    }
                                    else
                                    {
                                        m_startDate = m_mainForm.FirstDisplayedDate;
                                        m_endDate = m_mainForm.LastDisplayedDate;
                                        break;
                                    }
                                }

                            default:
                                {
                                    // Ranges not listed above, including "All dates", fall back to
                                    // one month back through twelve months ahead. For "All dates"
                                    // the date combos are hidden, so these values are not shown.
                                    m_startDate = DateTime.Today.AddMonths(-1);
                                    // For example, on 15 March this gives 15 February to 15 March
                                    // of the next year, both at midnight.
                                    m_endDate = DateTime.Today.AddMonths(12);
                                    break;
                                }
                        }  // End switch
                    }
                    else
                    {
                        // A null range gets the same one-month-back, twelve-months-ahead default.
                        m_startDate = DateTime.Today.AddMonths(-1);
                        m_endDate = DateTime.Today.AddMonths(12);
                    }

                    // Assigning these raises the date combos' ValueChanged events. They return at
                    // once because m_processEvents is still false here.
                    comboStart.Value = m_startDate;
                    // The end picker is written after the start picker. Both writes happen while
                    // the guard is off, so neither one moves the other.
                    comboEnd.Value = m_endDate;

                    m_processEvents = true;
                }
            }
            catch (Exception error)
            {
                ErrorHandler.StackError(error);

                // The guard is restored before rethrowing; otherwise every date and range handler
                // in the form would stay switched off.
                m_processEvents = true;
                throw;
            }

        } // UpdateDateRange:(UltraComboEditor, UltraCalendarCombo, UltraCalendarCombo) : void


        /// <summary>
        /// Records the current text in the recent-search history kept in ProgramSettings, then
        /// rebuilds the drop-down list from that history. Empty text and duplicates are never
        /// stored. The oldest entry sits at index 0 and is dropped before adding once the count
        /// passes MAX_SEARCH_ITEMS, so the stored list settles at 51 entries.
        /// </summary>
        private void UpdateSearchItems(Infragistics.Win.UltraWinEditors.UltraComboEditor comboEditor)
        {
            try
            {
                // Empty text skips the storing step, but the drop-down is still rebuilt below. The
                // constructor relies on this to fill the list.
                if (comboEditor.Text.Length > 0)
                {
                    if (ProgramSettings.RecentSearchStrings == null)
                    {
                        // The setting may never have been saved yet, so the collection is created
                        // on first use.
                        ProgramSettings.RecentSearchStrings = new System.Collections.Specialized.StringCollection();
                    }
                    // StringCollection.Contains compares strings exactly, so "Meeting" and
                    // "meeting" are stored as two separate entries.
                    if (!(ProgramSettings.RecentSearchStrings.Contains(comboEditor.Text)))
                    {
                        if (ProgramSettings.RecentSearchStrings.Count > MAX_SEARCH_ITEMS)
                        {
                            ProgramSettings.RecentSearchStrings.RemoveAt(0);
                        }

                        ProgramSettings.RecentSearchStrings.Add(comboEditor.Text);
                    }

                }

                // The combo's list is rebuilt from the whole history each time, not just appended
                // to.
                ultraComboEditorText.Items.Clear();

                // Read again after the update so that a history created above is included. It can
                // be null only when the text was empty and no history has been created yet.
                System.Collections.Specialized.StringCollection stringCollection = ProgramSettings.RecentSearchStrings;

                if ((stringCollection != null) && (stringCollection.Count > 0))
                {
                    // The history is walked newest first.
                    for (int index = stringCollection.Count - 1; index >= 0; index--)
                    {
                        string text = stringCollection[index];
                        // Each history string becomes an item. The combo's SortStyle is set to
                        // Ascending in InitializeComponent.
                        ultraComboEditorText.Items.Add(text);
                    }
                }

            }
            catch (Exception error)
            {
                ErrorHandler.StackError(error);
                throw;
            }

        } // UpdateSearchItems:(UltraComboEditor) : void

        #region Dialog Events

        /// <summary>
        /// KeyPreview is on, so this sees F1 and Escape before the focused control. The return
        /// stops F1 from falling through.
        /// </summary>
        private void FormSearch_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview lets this handler see F1 from any control on the form, the date pickers
            // and buttons included.
            if (e.KeyCode == Keys.F1)
            {
                Utilities.ShowHelp(this, "searchwindow.html");
                return;
            }

            if (e.KeyCode == Keys.Escape)
            {
                // Closing raises FormClosing, which saves the window position.
                this.Close();
            }

        } // FormSearch_KeyDown:(object, KeyEventArgs) : void

        /// <summary>
        /// Captures the text and field for the caller and stores the text in the history. The range
        /// and dates are saved so the next dialog opens with them. The button's DialogResult is OK,
        /// so the form closes after this runs.
        /// </summary>
        private void ultraButtonFindNextEvents_Click(object sender, EventArgs e)
        {
            try
            {
                // The text is taken as typed, with no check for empty text. Empty text still
                // reaches SearchText but is not added to the history.
                m_searchText = ultraComboEditorText.Text;
                // Value is the untranslated DataValue, for example "Description", even when the
                // combo shows a translated label.
                m_searchField = ultraComboEditorFieldEvents.Value.ToString();

                UpdateSearchItems(ultraComboEditorText);

                ProgramSettings.ViewEventSearchRange = ultraComboEditorSearchRangeEvents.Value.ToString();
                ProgramSettings.ViewEventSearchStartDate = m_startDate;
                ProgramSettings.ViewEventSearchEndDate = m_endDate;
            }
            catch (Exception error)
            {
                // Errors are shown to the user and are not rethrown.
                ErrorHandler.DisplayError(error);
            }

        } // ultraButtonFindNextEvents_Click:(object, EventArgs) : void


        /// <summary>
        /// Tasks use a field but no date range, so only the text and field are captured.
        /// </summary>
        private void ultraButtonFindNextTasks_Click(object sender, EventArgs e)
        {
            try
            {
                m_searchText = ultraComboEditorText.Text;
                // Uses the Tasks field combo's DataValue, for example "Details".
                m_searchField = ultraComboEditorFieldTasks.Value.ToString();

                UpdateSearchItems(ultraComboEditorText);

            }
            catch (Exception error)
            {
                ErrorHandler.DisplayError(error);
            }

        } // ultraButtonFindNextTasks_Click:(object, EventArgs) : void


        /// <summary>
        /// Handles keys in the shared text combo; this is the only KeyDown handler wired to it.
        /// Enter sets OK before clicking the active tab's Find button (AcceptButton, which follows the
        /// tab) and closing. Escape hides the form rather than closing it.
        /// </summary>
        private void ultraComboEditorTextEvents_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {

                // Enter does not consult the tab-specific KeyDown handlers below; it clicks
                // whichever Find button is currently the AcceptButton.
                if (e.KeyCode == Keys.Enter)
                {
                    this.DialogResult = DialogResult.OK;
                    this.AcceptButton.PerformClick();
                    this.Close();
                }
                else if (e.KeyCode == Keys.F1)
                {
                    // F1 shows the same help page as the form-level KeyDown handler.
                    Utilities.ShowHelp(this, "searchwindow.html");
                }
                else if (e.KeyCode == Keys.Escape)
                {
                    this.Visible = false;
                }

            }
            catch (Exception error)
            {
                ErrorHandler.DisplayError(error);
            }

        } // ultraComboEditorTextEvents_KeyDown:(object, KeyEventArgs) : void


        /// <summary>
        /// Same key handling for the tasks search.
        /// </summary>
        private void ultraComboEditorTextTasks_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {

                if (e.KeyCode == Keys.Enter)
                {
                    this.DialogResult = DialogResult.OK;
                    // Calls the Tasks Find handler directly, with null event arguments, instead of
                    // going through AcceptButton.
                    ultraButtonFindNextTasks_Click(this, null);
                    this.Close();
                }
                else if (e.KeyCode == Keys.F1)
                {
                    Utilities.ShowHelp(this, "searchwindow.html");
                }
                else if (e.KeyCode == Keys.Escape)
                {
                    this.Visible = false;
                }

            }
            catch (Exception error)
            {
                ErrorHandler.DisplayError(error);
            }

        } // ultraComboEditorTextTasks_KeyDown:(object, KeyEventArgs) : void


        /// <summary>
        /// Runs the range recomputation only when not already inside another update, then saves the
        /// range and dates so the dialog reopens with them. The date pickers are hidden for "All
        /// dates". That visibility step runs even while the guard is off.
        /// </summary>
        private void ultraComboEditorShowRangeEvents_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_processEvents)
                {
                    UpdateDateRange(ultraComboEditorSearchRangeEvents, ultraCalendarComboStartDateEvents, ultraCalendarComboEndDateEvents);

                    // The null check only keeps a null range name out of the settings; the dates
                    // are saved either way.
                    if (ultraComboEditorSearchRangeEvents.Value != null)
                    {
                        ProgramSettings.ViewEventSearchRange = ultraComboEditorSearchRangeEvents.Value.ToString();
                    }
                    ProgramSettings.ViewEventSearchStartDate = m_startDate;
                    ProgramSettings.ViewEventSearchEndDate = m_endDate;
                }

                // Compares the untranslated DataValue, so a translated "All dates" label does not
                // affect the test.
                ultraCalendarComboStartDateEvents.Visible = (ultraComboEditorSearchRangeEvents.Value.ToString() != "All dates");
                ultraLabelToEvents.Visible = (ultraComboEditorSearchRangeEvents.Value.ToString() != "All dates");
                ultraCalendarComboEndDateEvents.Visible = (ultraComboEditorSearchRangeEvents.Value.ToString() != "All dates");

            }
            catch (Exception error)
            {
                ErrorHandler.DisplayError(error);
            }

        } // ultraComboEditorShowRangeEvents_ValueChanged:(object, EventArgs) : void


        /// <summary>
        /// The user picked a start date by hand. If the stored end now falls before it, the end is
        /// moved to that day at 23:59:59 so the range never runs backwards. The range combo is then
        /// switched to "A range of dates". Because the guard is off, that switch does not recompute
        /// the dates.
        /// </summary>
        private void ultraCalendarComboStartDateEvents_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_processEvents)
                {
                    m_processEvents = false;

                    DateTime returnDate = DateTime.Today;
                    // On a failed parse, TryParse sets its out argument to DateTime.MinValue; the
                    // Today initial value does not survive.
                    DateTime.TryParse(ultraCalendarComboStartDateEvents.Text, out returnDate);

                    // The check uses the stored m_endDate, which either tab may have set last, not
                    // the text in the end picker. For example, if the start is set to 20 May while
                    // m_endDate is 10 May 23:59:59, the end becomes 20 May 23:59:59.
                    if (m_endDate < returnDate)
                    {
                        m_endDate = returnDate;
                        m_endDate = m_endDate.Add(new TimeSpan(23, 59, 59));
                        ultraCalendarComboEndDateEvents.Value = m_endDate;
                    }

                    ultraComboEditorSearchRangeEvents.Value = "A range of dates";

                    // The start is parsed again after the range combo is set, so m_startDate holds
                    // the start the user entered.
                    DateTime.TryParse(ultraCalendarComboStartDateEvents.Text, out m_startDate);

                    m_processEvents = true;
                }

            }
            catch (Exception error)
            {
                // The guard is restored before the error is shown, so the date and range handlers
                // keep working after a failure.
                m_processEvents = true;
                ErrorHandler.DisplayError(error);
            }


        } // ultraCalendarComboStartDateEvents_ValueChanged:(object, EventArgs) : void


        /// <summary>
        /// The mirror of the start-date handler. A start later than the new end is pulled back to
        /// the end day, and the end is stored at 23:59:59 of the chosen day.
        /// </summary>
        private void ultraCalendarComboEndDateEvents_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_processEvents)
                {
                    m_processEvents = false;

                    DateTime returnDate = DateTime.Today;
                    DateTime.TryParse(ultraCalendarComboEndDateEvents.Text, out returnDate);

                    // For example, if the end is set to 5 May while m_startDate is 12 May, the
                    // start becomes 5 May as parsed from the end picker's text.
                    if (m_startDate > returnDate)
                    {
                        m_startDate = returnDate;
                        ultraCalendarComboStartDateEvents.Value = m_startDate;
                    }

                    ultraComboEditorSearchRangeEvents.Value = "A range of dates";

                    // The end is parsed a second time into m_endDate and pushed to 23:59:59, while
                    // the end picker keeps the plain date that was picked.
                    DateTime.TryParse(ultraCalendarComboEndDateEvents.Text, out m_endDate);
                    m_endDate = m_endDate.Add(new TimeSpan(23, 59, 59));

                    m_processEvents = true;
                }


            }
            catch (Exception error)
            {
                m_processEvents = true;
                ErrorHandler.DisplayError(error);
            }

        } // ultraCalendarComboEndDateEvents_ValueChanged:(object, EventArgs) : void


        /// <summary>
        /// Events and Notes recompute their range on entry, so relative ranges such as "Today"
        /// follow the current date. AcceptButton is moved to the visible tab's Find button so that
        /// Enter triggers the right search. Tasks and Contacts have no date range.
        /// </summary>
        private void ultraTabControlSearch_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
        {
            try
            {

                // The text combo is a shared control that appears on every tab, so focus is
                // returned to it after each switch.
                this.ActiveControl = ultraComboEditorText;

                // Keys are compared as strings. A key with no case here leaves AcceptButton
                // unchanged.
                switch (e.Tab.Key)
                {
                    case "Events":
                        {
                            // Recomputing overwrites m_startDate and m_endDate, which both tabs
                            // share, so dates computed on the Notes tab are replaced when Events
                            // is entered, and the other way round.
                            UpdateDateRange(ultraComboEditorSearchRangeEvents, ultraCalendarComboStartDateEvents, ultraCalendarComboEndDateEvents);
                            this.AcceptButton = ultraButtonFindEvents;
                            break;
                        }

                    case "Notes":
                        {
                            UpdateDateRange(ultraComboEditorSearchRangeNotes, ultraCalendarComboStartDateNotes, ultraCalendarComboEndDateNotes);
                            this.AcceptButton = ultraButtonFindNotes;
                            break;
                        }

                    case "Tasks":
                        {
                            // Tasks have no date range, so m_startDate and m_endDate keep the
                            // values the last range update left.
                            this.AcceptButton = ultraButtonFindTasks;
                            break;
                        }

                    case "Contacts":
                        {
                            this.AcceptButton = ultraButtonFindContacts;
                            break;
                        }


                }  // End Switch

            }
            catch (Exception error)
            {
                ErrorHandler.DisplayError(error);
            }
        }


        /// <summary>
        /// The tab is chosen here rather than in the constructor, and the tab-change handler sets
        /// the range and AcceptButton. The shared text combo is then stretched from just past its
        /// label to the right edge of the Cancel button. The field and range combos are aligned
        /// under it, with each date picker placed after the one before it.
        /// </summary>
        private void FormSearchPro_Shown(object sender, EventArgs e)
        {
            try
            {
                // An unknown m_defaultSearchType key makes the Tabs indexer fail, and the error is
                // shown by the catch below.
                ultraTabControlSearch.ActiveTab = ultraTabControlSearch.Tabs[m_defaultSearchType];
                // When this changes the selected tab, SelectedTabChanged runs the range update and
                // moves AcceptButton. For Events, InitializeComponent already made the Events Find
                // button the AcceptButton.
                ultraTabControlSearch.SelectedTab = ultraTabControlSearch.Tabs[m_defaultSearchType];

                this.ActiveControl = ultraComboEditorText;

                // This runs after the label has auto-sized to its localized text, so the combos
                // follow the translated width. For example, a label at 9 with width 71 ends at 80,
                // so the text combo starts at 82 and is 569 − 82 = 487 wide, 569 being the Cancel
                // button's right edge.
                ultraComboEditorText.Left = ultraLabelText.Right + 2;
                ultraComboEditorText.Width = (ultraButtonCancelEvents.Right - ultraComboEditorText.Left);

                ultraComboEditorFieldEvents.Left = ultraComboEditorText.Left;
                ultraComboEditorSearchRangeEvents.Left = ultraComboEditorText.Left;
                // Each date control is placed a fixed gap after the previous one: 4 pixels after
                // the range combo, then 2 pixels on each side of the "to" label.
                ultraCalendarComboStartDateEvents.Left = ultraComboEditorSearchRangeEvents.Right + 4;
                ultraLabelToEvents.Left = ultraCalendarComboStartDateEvents.Right + 2;
                ultraCalendarComboEndDateEvents.Left = ultraLabelToEvents.Right + 2;

                ultraComboEditorFieldTasks.Left = ultraComboEditorText.Left;

                // The Notes row sits at the same left edge as the Events row, so both tabs line up
                // under the text combo.
                ultraComboEditorSearchRangeNotes.Left = ultraComboEditorText.Left;
                ultraCalendarComboStartDateNotes.Left = ultraComboEditorSearchRangeNotes.Right + 4;
                ultraLabelToNotes.Left = ultraCalendarComboStartDateNotes.Right + 2;
                ultraCalendarComboEndDateNotes.Left = ultraLabelToNotes.Right + 2;
            }
            catch (Exception error)
            {
                ErrorHandler.DisplayError(error);
            }

        } // FormSearchPro_Shown:(object, EventArgs) : void


        /// <summary>
        /// Notes counterpart of the events range handler. It saves to the note settings instead.
        /// </summary>
        private void ultraComboEditorSearchRangeNotes_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_processEvents)
                {
                    UpdateDateRange(ultraComboEditorSearchRangeNotes, ultraCalendarComboStartDateNotes, ultraCalendarComboEndDateNotes);

                    if (ultraComboEditorSearchRangeNotes.Value != null)
                    {
                        // The range name goes to the Notes settings, which the constructor loads
                        // into this combo the next time the dialog is built.
                        ProgramSettings.ViewNoteSearchRange = ultraComboEditorSearchRangeNotes.Value.ToString();
                    }
                    ProgramSettings.ViewNoteSearchStartDate = m_startDate;
                    ProgramSettings.ViewNoteSearchEndDate = m_endDate;
                }

                // The Notes pickers and "to" label are hidden on the same DataValue test that the
                // Events tab uses.
                ultraCalendarComboStartDateNotes.Visible = (ultraComboEditorSearchRangeNotes.Value.ToString() != "All dates");
                ultraLabelToNotes.Visible = (ultraComboEditorSearchRangeNotes.Value.ToString() != "All dates");
                ultraCalendarComboEndDateNotes.Visible = (ultraComboEditorSearchRangeNotes.Value.ToString() != "All dates");

            }
            catch (Exception error)
            {
                ErrorHandler.DisplayError(error);
            }

        } // ultraComboEditorSearchRangeNotes_ValueChanged:(object, EventArgs) : void


        /// <summary>
        /// Notes counterpart of the start-date handler for events. It follows the same rules and
        /// uses the same shared m_startDate and m_endDate.
        /// </summary>
        private void ultraCalendarComboStartDateNotes_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_processEvents)
                {
                    m_processEvents = false;

                    DateTime returnDate = DateTime.Today;
                    DateTime.TryParse(ultraCalendarComboStartDateNotes.Text, out returnDate);

                    // m_endDate may have been set last by the Events tab, because both tabs share
                    // it.
                    if (m_endDate < returnDate)
                    {
                        m_endDate = returnDate;
                        m_endDate = m_endDate.Add(new TimeSpan(23, 59, 59));
                        ultraCalendarComboEndDateNotes.Value = m_endDate;
                    }

                    ultraComboEditorSearchRangeNotes.Value = "A range of dates";

                    DateTime.TryParse(ultraCalendarComboStartDateNotes.Text, out m_startDate);

                    m_processEvents = true;
                }

            }
            catch (Exception error)
            {
                m_processEvents = true;
                ErrorHandler.DisplayError(error);
            }


        } // ultraCalendarComboStartDateNotes_ValueChanged:(object, EventArgs) : void


        /// <summary>
        /// Notes counterpart of the end-date handler for events.
        /// </summary>
        private void ultraCalendarComboEndDateNotes_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_processEvents)
                {
                    m_processEvents = false;

                    DateTime returnDate = DateTime.Today;
                    DateTime.TryParse(ultraCalendarComboEndDateNotes.Text, out returnDate);

                    if (m_startDate > returnDate)
                    {
                        m_startDate = returnDate;
                        ultraCalendarComboStartDateNotes.Value = m_startDate;
                    }

                    ultraComboEditorSearchRangeNotes.Value = "A range of dates";

                    // As with events, the picker keeps the chosen date and only m_endDate moves to
                    // 23:59:59.
                    DateTime.TryParse(ultraCalendarComboEndDateNotes.Text, out m_endDate);
                    m_endDate = m_endDate.Add(new TimeSpan(23, 59, 59));

                    m_processEvents = true;
                }


            }
            catch (Exception error)
            {
                m_processEvents = true;
                ErrorHandler.DisplayError(error);
            }

        } // ultraCalendarComboEndDateNotes_ValueChanged:(object, EventArgs) : void


        /// <summary>
        /// Notes have no field choice, so m_searchField keeps its previous value.
        /// </summary>
        private void ultraButtonFindNotes_Click(object sender, EventArgs e)
        {
            try
            {
                // Takes the shared text as typed, in the same way as the other Find handlers.
                m_searchText = ultraComboEditorText.Text;

                UpdateSearchItems(ultraComboEditorText);

                // The range name comes from the untranslated DataValue and is saved with the
                // current shared dates.
                ProgramSettings.ViewNoteSearchRange = ultraComboEditorSearchRangeNotes.Value.ToString();
                ProgramSettings.ViewNoteSearchStartDate = m_startDate;
                ProgramSettings.ViewNoteSearchEndDate = m_endDate;
            }
            catch (Exception error)
            {
                ErrorHandler.DisplayError(error);
            }

        } // ultraButtonFindNotes_Click:(object, EventArgs) : void


        /// <summary>
        /// Same key handling for the notes search.
        /// </summary>
        private void ultraComboEditorTextNotes_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {

                if (e.KeyCode == Keys.Enter)
                {
                    this.DialogResult = DialogResult.OK;
                    // Runs the Notes Find handler directly, with null event arguments.
                    ultraButtonFindNotes_Click(this, null);
                    this.Close();
                }
                else if (e.KeyCode == Keys.F1)
                {
                    Utilities.ShowHelp(this, "searchwindow.html");
                }
                else if (e.KeyCode == Keys.Escape)
                {
                    this.Visible = false;
                }

            }
            catch (Exception error)
            {
                ErrorHandler.DisplayError(error);
            }

        } // ultraComboEditorTextNotes_KeyDown:(object, KeyEventArgs) : void


        /// <summary>
        /// Contacts capture only the search text.
        /// </summary>
        private void ultraButtonFindContacts_Click(object sender, EventArgs e)
        {
            try
            {
                // SearchField keeps whatever an earlier Events or Tasks Find set.
                m_searchText = ultraComboEditorText.Text;

                UpdateSearchItems(ultraComboEditorText);
            }
            catch (Exception error)
            {
                ErrorHandler.DisplayError(error);
            }

        } // ultraButtonFindContacts_Click:(object, EventArgs) : void


        /// <summary>
        /// Same key handling for the contacts search.
        /// </summary>
        private void ultraComboEditorTextContacts_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {

                if (e.KeyCode == Keys.Enter)
                {
                    this.DialogResult = DialogResult.OK;
                    // Runs the Contacts Find handler directly before closing with OK.
                    ultraButtonFindContacts_Click(this, null);
                    this.Close();
                }
                else if (e.KeyCode == Keys.F1)
                {
                    Utilities.ShowHelp(this, "searchwindow.html");
                }
                else if (e.KeyCode == Keys.Escape)
                {
                    this.Visible = false;
                }

            }
            catch (Exception error)
            {
                ErrorHandler.DisplayError(error);
            }

        } // ultraComboEditorTextContacts_KeyDown:(object, KeyEventArgs) : void


        /// <summary>
        /// The "X" button on the text combo clears the search history.
        /// </summary>
        private void ultraComboEditorTextEvents_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            try
            {
                // The text combo has a single editor button, the "X", so any button click here
                // asks for a reset. An error that ResetSearchHistory rethrows is shown here.
                ResetSearchHistory();

            }
            catch (Exception error)
            {
                ErrorHandler.DisplayError(error);
            }

        } // ultraComboEditorTextEvents_EditorButtonClick:(object, EditorButtonEventArgs) : void


        private void ultraComboEditorTextTasks_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            try
            {
                // Performs the same history reset as the events handler and shows any error the
                // same way.
                ResetSearchHistory();

            }
            catch (Exception error)
            {
                ErrorHandler.DisplayError(error);
            }

        } // ultraComboEditorTextTasks_EditorButtonClick:(object, EditorButtonEventArgs) : void


        private void ultraComboEditorTextNotes_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            try
            {
                // Performs the same history reset and shows any error.
                ResetSearchHistory();

            }
            catch (Exception error)
            {
                ErrorHandler.DisplayError(error);
            }

        } // ultraComboEditorTextNotes_EditorButtonClick:(object, EditorButtonEventArgs) : void


        private void ultraComboEditorTextContacts_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            try
            {
                // Performs the same history reset and shows any error.
                ResetSearchHistory();

            }
            catch (Exception error)
            {
                ErrorHandler.DisplayError(error);
            }

        } // ultraComboEditorTextContacts_EditorButtonClick:(object, EditorButtonEventArgs) : void


        /// <summary>
        /// The saved position is used only when both coordinates are nonzero. The form must then be
        /// at least half visible in each dimension within the working area of its screen. Otherwise
        /// it is centred using the width and height of that working area.
        /// </summary>
        private void FormSearchPro_Load(object sender, EventArgs e)
        {
            try
            {
                // A zero in either coordinate counts as no saved position, so a form saved exactly
                // at x = 0 or y = 0 is not restored.
                if ((ProgramSettings.FormSearchLeft != 0) && ((ProgramSettings.FormSearchTop != 0)))
                {
                    this.Left = ProgramSettings.FormSearchLeft;
                    this.Top = ProgramSettings.FormSearchTop;

                    //// Make sure not off screen
                    Rectangle screenRectangleFirstMonitor = Screen.GetWorkingArea(this);
                    // Both working-area rectangles come from the screen that holds the form after
                    // it has been moved to the saved position.
                    Rectangle screenRectangle = Screen.GetWorkingArea(this);

                    // The client area in screen coordinates is tested, so the title bar and
                    // borders are not counted.
                    Rectangle formRectangle = this.RectangleToScreen(this.DisplayRectangle);

                    // Get the intersection
                    screenRectangle.Intersect(formRectangle);

                    // Check to see if more than half visible
                    if ((screenRectangle.Width < (formRectangle.Width / 2)) || (screenRectangle.Height < (formRectangle.Height / 2)))
                    {
                        // Position is not ok - go back to default
                        this.Left = (screenRectangleFirstMonitor.Width / 2) - (this.Width / 2);
                        // Centring uses only the working area's width and height. For example,
                        // with a working area 1920 wide and a form 600 wide, Left is 960 − 300 =
                        // 660.
                        this.Top = (screenRectangleFirstMonitor.Height / 2) - (this.Height / 2);

                    }

                }

            }
            catch (Exception error)
            {
                ErrorHandler.DisplayError(error);
            }
        }


        /// <summary>
        /// Saves the position on every close, whether through Find, Cancel or Escape, so it can be
        /// restored the next time the dialog loads.
        /// </summary>
        private void FormSearchPro_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Saves the outer Left and Top, the same values that Load assigns back.
                ProgramSettings.FormSearchLeft = this.Left;
                ProgramSettings.FormSearchTop = this.Top;
            }
            catch (Exception error)
            {
                ErrorHandler.DisplayError(error);
            }

        } // FormSearchPro_FormClosing:(object, FormClosingEventArgs) : void

        #endregion Dialog Events


        #region Windows Stuff


        /// <summary>
        /// Handlers are detached before the components are disposed. Any failure while detaching is
        /// ignored so that disposal still completes.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                // Each -= builds a new delegate to the same method, which matches and removes the
                // subscription that InitializeComponent added.
                ultraComboEditorText.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.ultraComboEditorTextEvents_KeyDown);
                ultraComboEditorText.EditorButtonClick -= new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.ultraComboEditorTextEvents_EditorButtonClick);
                ultraButtonFindEvents.Click -= new System.EventHandler(this.ultraButtonFindNextEvents_Click);
                ultraCalendarComboStartDateEvents.ValueChanged -= new EventHandler(ultraCalendarComboStartDateEvents_ValueChanged);
                ultraComboEditorSearchRangeEvents.ValueChanged -= new EventHandler(this.ultraComboEditorShowRangeEvents_ValueChanged);
                ultraCalendarComboEndDateEvents.ValueChanged -= new EventHandler(ultraCalendarComboEndDateEvents_ValueChanged);

                ultraButtonFindTasks.Click -= new System.EventHandler(this.ultraButtonFindNextTasks_Click);

                ultraButtonFindNotes.Click -= new System.EventHandler(this.ultraButtonFindNotes_Click);
                ultraComboEditorSearchRangeNotes.ValueChanged -= new EventHandler(this.ultraComboEditorSearchRangeNotes_ValueChanged);
                ultraCalendarComboStartDateNotes.ValueChanged -= new EventHandler(ultraCalendarComboStartDateNotes_ValueChanged);
                ultraCalendarComboEndDateNotes.ValueChanged -= new EventHandler(ultraCalendarComboEndDateNotes_ValueChanged);

                ultraButtonFindContacts.Click -= new System.EventHandler(ultraButtonFindContacts_Click);

                ultraTabControlSearch.SelectedTabChanged -= new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.ultraTabControlSearch_SelectedTabChanged);
                this.Shown -= new EventHandler(FormSearchPro_Shown);
                this.KeyDown -= new KeyEventHandler(FormSearch_KeyDown);
            }
            catch
            { 
                // Don't care if it fails.  It's just for safety.
            }

            // The components container is released only on an explicit Dispose call, not when
            // called from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Base disposal runs last, after the handlers are detached and the components are
            // released.
            base.Dispose(disposing);
        }


        /// <summary>
        /// Builds the four tab pages and their controls, gives each range and field item its
        /// untranslated DataValue, and makes the text combo and its label shared across tabs. Only
        /// the text combo's KeyDown is wired, to the Events handler. The form has a fixed border,
        /// stays on top and previews keys. The Events Find button starts as the AcceptButton, and
        /// every Find button has DialogResult OK.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton1 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem9 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem10 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem11 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem12 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem13 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem14 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem15 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem16 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem17 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem18 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem19 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem20 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem21 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton2 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem22 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem23 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem24 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem25 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem26 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem27 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem28 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem29 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem30 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem31 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem32 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem33 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem34 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem35 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem36 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem37 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem38 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem39 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem40 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton3 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton4 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraButtonCancelEvents = new Infragistics.Win.Misc.UltraButton();
            this.ultraButtonFindEvents = new Infragistics.Win.Misc.UltraButton();
            this.ultraComboEditorFieldEvents = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraCalendarComboStartDateEvents = new ControlCalendarCombo();
            this.ultraComboEditorSearchRangeEvents = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabelFieldEvents = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabelToEvents = new Infragistics.Win.Misc.UltraLabel();
            this.ultraCalendarComboEndDateEvents = new ControlCalendarCombo();
            this.ultraLabelDateRangeEvents = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraButtonCancelTasks = new Infragistics.Win.Misc.UltraButton();
            this.ultraButtonFindTasks = new Infragistics.Win.Misc.UltraButton();
            this.ultraComboEditorFieldTasks = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabelFieldTasks = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraButtonCancelNotes = new Infragistics.Win.Misc.UltraButton();
            this.ultraButtonFindNotes = new Infragistics.Win.Misc.UltraButton();
            this.ultraComboEditorSearchRangeNotes = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraCalendarComboStartDateNotes = new ControlCalendarCombo();
            this.ultraLabelToNotes = new Infragistics.Win.Misc.UltraLabel();
            this.ultraCalendarComboEndDateNotes = new ControlCalendarCombo();
            this.ultraLabelDateRangeNotes = new Infragistics.Win.Misc.UltraLabel();
            this.ultraComboEditorText = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabelText = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraButtonCancelContacts = new Infragistics.Win.Misc.UltraButton();
            this.ultraButtonFindContacts = new Infragistics.Win.Misc.UltraButton();
            this.ultraGroupBoxMain = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraTabControlSearch = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorFieldEvents)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCalendarComboStartDateEvents)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorSearchRangeEvents)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCalendarComboEndDateEvents)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorFieldTasks)).BeginInit();
            this.ultraTabPageControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorSearchRangeNotes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCalendarComboStartDateNotes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCalendarComboEndDateNotes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorText)).BeginInit();
            this.ultraTabPageControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxMain)).BeginInit();
            this.ultraGroupBoxMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControlSearch)).BeginInit();
            this.ultraTabControlSearch.SuspendLayout();
            this.ultraTabSharedControlsPage1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.ultraButtonCancelEvents);
            this.ultraTabPageControl1.Controls.Add(this.ultraButtonFindEvents);
            this.ultraTabPageControl1.Controls.Add(this.ultraComboEditorFieldEvents);
            this.ultraTabPageControl1.Controls.Add(this.ultraCalendarComboStartDateEvents);
            this.ultraTabPageControl1.Controls.Add(this.ultraComboEditorSearchRangeEvents);
            this.ultraTabPageControl1.Controls.Add(this.ultraLabelFieldEvents);
            this.ultraTabPageControl1.Controls.Add(this.ultraLabelToEvents);
            this.ultraTabPageControl1.Controls.Add(this.ultraCalendarComboEndDateEvents);
            this.ultraTabPageControl1.Controls.Add(this.ultraLabelDateRangeEvents);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(577, 165);
            // 
            // ultraButtonCancelEvents
            // 
            this.ultraButtonCancelEvents.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraButtonCancelEvents.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ultraButtonCancelEvents.Location = new System.Drawing.Point(484, 123);
            this.ultraButtonCancelEvents.Name = "ultraButtonCancelEvents";
            this.ultraButtonCancelEvents.Size = new System.Drawing.Size(85, 34);
            this.ultraButtonCancelEvents.TabIndex = 7;
            this.ultraButtonCancelEvents.Text = "Cancel";
            // 
            // ultraButtonFindEvents
            // 
            this.ultraButtonFindEvents.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance1.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.ZoomHS;
            this.ultraButtonFindEvents.Appearance = appearance1;
            this.ultraButtonFindEvents.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ultraButtonFindEvents.ImageSize = new System.Drawing.Size(24, 24);
            this.ultraButtonFindEvents.Location = new System.Drawing.Point(393, 123);
            this.ultraButtonFindEvents.Name = "ultraButtonFindEvents";
            this.ultraButtonFindEvents.Size = new System.Drawing.Size(85, 34);
            this.ultraButtonFindEvents.TabIndex = 6;
            this.ultraButtonFindEvents.Text = "&Find";
            this.ultraButtonFindEvents.Click += new System.EventHandler(this.ultraButtonFindNextEvents_Click);
            // 
            // ultraComboEditorFieldEvents
            // 
            this.ultraComboEditorFieldEvents.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem1.DataValue = "Any text field";
            valueListItem2.DataValue = "Title";
            valueListItem3.DataValue = "Location";
            valueListItem4.DataValue = "Description";
            this.ultraComboEditorFieldEvents.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3,
            valueListItem4});
            this.ultraComboEditorFieldEvents.LimitToList = true;
            this.ultraComboEditorFieldEvents.Location = new System.Drawing.Point(85, 44);
            this.ultraComboEditorFieldEvents.MaxDropDownItems = 16;
            this.ultraComboEditorFieldEvents.Name = "ultraComboEditorFieldEvents";
            this.ultraComboEditorFieldEvents.Size = new System.Drawing.Size(197, 21);
            this.ultraComboEditorFieldEvents.TabIndex = 3;
            this.ultraComboEditorFieldEvents.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            // 
            // ultraCalendarComboStartDateEvents
            // 
            this.ultraCalendarComboStartDateEvents.DateButtons.Add(dateButton1);
            this.ultraCalendarComboStartDateEvents.Location = new System.Drawing.Point(288, 71);
            this.ultraCalendarComboStartDateEvents.MaximumSize = new System.Drawing.Size(89, 21);
            this.ultraCalendarComboStartDateEvents.Name = "ultraCalendarComboStartDateEvents";
            this.ultraCalendarComboStartDateEvents.NonAutoSizeHeight = 21;
            this.ultraCalendarComboStartDateEvents.Size = new System.Drawing.Size(89, 21);
            this.ultraCalendarComboStartDateEvents.TabIndex = 10;
            this.ultraCalendarComboStartDateEvents.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            this.ultraCalendarComboStartDateEvents.Value = "";
            this.ultraCalendarComboStartDateEvents.ValueChanged += new System.EventHandler(this.ultraCalendarComboStartDateEvents_ValueChanged);
            // 
            // ultraComboEditorSearchRangeEvents
            // 
            this.ultraComboEditorSearchRangeEvents.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem5.DataValue = "Today";
            valueListItem6.DataValue = "Tomorrow";
            valueListItem7.DataValue = "This week";
            valueListItem8.DataValue = "The next 7 days";
            valueListItem9.DataValue = "The next 14 days";
            valueListItem10.DataValue = "The next 31 days";
            valueListItem11.DataValue = "The next 90 days";
            valueListItem12.DataValue = "The next 180 days";
            valueListItem13.DataValue = "The next 365 days";
            valueListItem14.DataValue = "Previous month";
            valueListItem15.DataValue = "This calendar month";
            valueListItem16.DataValue = "This month and the next";
            valueListItem17.DataValue = "Next month";
            valueListItem18.DataValue = "This calendar year";
            valueListItem19.DataValue = "A range of dates";
            valueListItem20.DataValue = "The selected dates";
            valueListItem21.DataValue = "All dates";
            this.ultraComboEditorSearchRangeEvents.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem5,
            valueListItem6,
            valueListItem7,
            valueListItem8,
            valueListItem9,
            valueListItem10,
            valueListItem11,
            valueListItem12,
            valueListItem13,
            valueListItem14,
            valueListItem15,
            valueListItem16,
            valueListItem17,
            valueListItem18,
            valueListItem19,
            valueListItem20,
            valueListItem21});
            this.ultraComboEditorSearchRangeEvents.Location = new System.Drawing.Point(85, 71);
            this.ultraComboEditorSearchRangeEvents.MaxDropDownItems = 17;
            this.ultraComboEditorSearchRangeEvents.Name = "ultraComboEditorSearchRangeEvents";
            this.ultraComboEditorSearchRangeEvents.Size = new System.Drawing.Size(197, 21);
            this.ultraComboEditorSearchRangeEvents.TabIndex = 8;
            this.ultraComboEditorSearchRangeEvents.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            this.ultraComboEditorSearchRangeEvents.ValueChanged += new System.EventHandler(this.ultraComboEditorShowRangeEvents_ValueChanged);
            // 
            // ultraLabelFieldEvents
            // 
            appearance2.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabelFieldEvents.Appearance = appearance2;
            this.ultraLabelFieldEvents.AutoSize = true;
            this.ultraLabelFieldEvents.Location = new System.Drawing.Point(9, 47);
            this.ultraLabelFieldEvents.Name = "ultraLabelFieldEvents";
            this.ultraLabelFieldEvents.Size = new System.Drawing.Size(61, 14);
            this.ultraLabelFieldEvents.TabIndex = 2;
            this.ultraLabelFieldEvents.Text = "&in this field:";
            // 
            // ultraLabelToEvents
            // 
            appearance3.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabelToEvents.Appearance = appearance3;
            this.ultraLabelToEvents.AutoSize = true;
            this.ultraLabelToEvents.Location = new System.Drawing.Point(381, 75);
            this.ultraLabelToEvents.Name = "ultraLabelToEvents";
            this.ultraLabelToEvents.Size = new System.Drawing.Size(14, 14);
            this.ultraLabelToEvents.TabIndex = 11;
            this.ultraLabelToEvents.Text = "t&o";
            // 
            // ultraCalendarComboEndDateEvents
            // 
            this.ultraCalendarComboEndDateEvents.DateButtons.Add(dateButton2);
            this.ultraCalendarComboEndDateEvents.Location = new System.Drawing.Point(418, 71);
            this.ultraCalendarComboEndDateEvents.MaximumSize = new System.Drawing.Size(89, 21);
            this.ultraCalendarComboEndDateEvents.Name = "ultraCalendarComboEndDateEvents";
            this.ultraCalendarComboEndDateEvents.NonAutoSizeHeight = 21;
            this.ultraCalendarComboEndDateEvents.Size = new System.Drawing.Size(89, 21);
            this.ultraCalendarComboEndDateEvents.TabIndex = 12;
            this.ultraCalendarComboEndDateEvents.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            this.ultraCalendarComboEndDateEvents.Value = "";
            this.ultraCalendarComboEndDateEvents.ValueChanged += new System.EventHandler(this.ultraCalendarComboEndDateEvents_ValueChanged);
            // 
            // ultraLabelDateRangeEvents
            // 
            appearance4.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabelDateRangeEvents.Appearance = appearance4;
            this.ultraLabelDateRangeEvents.AutoSize = true;
            this.ultraLabelDateRangeEvents.Location = new System.Drawing.Point(9, 75);
            this.ultraLabelDateRangeEvents.Name = "ultraLabelDateRangeEvents";
            this.ultraLabelDateRangeEvents.Size = new System.Drawing.Size(63, 14);
            this.ultraLabelDateRangeEvents.TabIndex = 9;
            this.ultraLabelDateRangeEvents.Text = "&Date range:";
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.ultraButtonCancelTasks);
            this.ultraTabPageControl2.Controls.Add(this.ultraButtonFindTasks);
            this.ultraTabPageControl2.Controls.Add(this.ultraComboEditorFieldTasks);
            this.ultraTabPageControl2.Controls.Add(this.ultraLabelFieldTasks);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(577, 165);
            // 
            // ultraButtonCancelTasks
            // 
            this.ultraButtonCancelTasks.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraButtonCancelTasks.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ultraButtonCancelTasks.Location = new System.Drawing.Point(484, 123);
            this.ultraButtonCancelTasks.Name = "ultraButtonCancelTasks";
            this.ultraButtonCancelTasks.Size = new System.Drawing.Size(85, 34);
            this.ultraButtonCancelTasks.TabIndex = 23;
            this.ultraButtonCancelTasks.Text = "Cancel";
            // 
            // ultraButtonFindTasks
            // 
            this.ultraButtonFindTasks.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance5.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.ZoomHS;
            this.ultraButtonFindTasks.Appearance = appearance5;
            this.ultraButtonFindTasks.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ultraButtonFindTasks.ImageSize = new System.Drawing.Size(24, 24);
            this.ultraButtonFindTasks.Location = new System.Drawing.Point(393, 123);
            this.ultraButtonFindTasks.Name = "ultraButtonFindTasks";
            this.ultraButtonFindTasks.Size = new System.Drawing.Size(85, 34);
            this.ultraButtonFindTasks.TabIndex = 22;
            this.ultraButtonFindTasks.Text = "&Find";
            this.ultraButtonFindTasks.Click += new System.EventHandler(this.ultraButtonFindNextTasks_Click);
            // 
            // ultraComboEditorFieldTasks
            // 
            this.ultraComboEditorFieldTasks.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem22.DataValue = "Any text field";
            valueListItem23.DataValue = "Task";
            valueListItem24.DataValue = "Details";
            this.ultraComboEditorFieldTasks.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem22,
            valueListItem23,
            valueListItem24});
            this.ultraComboEditorFieldTasks.LimitToList = true;
            this.ultraComboEditorFieldTasks.Location = new System.Drawing.Point(85, 44);
            this.ultraComboEditorFieldTasks.MaxDropDownItems = 16;
            this.ultraComboEditorFieldTasks.Name = "ultraComboEditorFieldTasks";
            this.ultraComboEditorFieldTasks.Size = new System.Drawing.Size(197, 21);
            this.ultraComboEditorFieldTasks.TabIndex = 16;
            this.ultraComboEditorFieldTasks.Text = "Any text field";
            this.ultraComboEditorFieldTasks.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            // 
            // ultraLabelFieldTasks
            // 
            appearance6.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabelFieldTasks.Appearance = appearance6;
            this.ultraLabelFieldTasks.AutoSize = true;
            this.ultraLabelFieldTasks.Location = new System.Drawing.Point(9, 47);
            this.ultraLabelFieldTasks.Name = "ultraLabelFieldTasks";
            this.ultraLabelFieldTasks.Size = new System.Drawing.Size(61, 14);
            this.ultraLabelFieldTasks.TabIndex = 15;
            this.ultraLabelFieldTasks.Text = "&in this field:";
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.ultraButtonCancelNotes);
            this.ultraTabPageControl3.Controls.Add(this.ultraButtonFindNotes);
            this.ultraTabPageControl3.Controls.Add(this.ultraComboEditorSearchRangeNotes);
            this.ultraTabPageControl3.Controls.Add(this.ultraCalendarComboStartDateNotes);
            this.ultraTabPageControl3.Controls.Add(this.ultraLabelToNotes);
            this.ultraTabPageControl3.Controls.Add(this.ultraCalendarComboEndDateNotes);
            this.ultraTabPageControl3.Controls.Add(this.ultraLabelDateRangeNotes);
            this.ultraTabPageControl3.Controls.Add(this.ultraComboEditorText);
            this.ultraTabPageControl3.Controls.Add(this.ultraLabelText);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(1, 37);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(577, 165);
            // 
            // ultraButtonCancelNotes
            // 
            this.ultraButtonCancelNotes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraButtonCancelNotes.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ultraButtonCancelNotes.Location = new System.Drawing.Point(484, 123);
            this.ultraButtonCancelNotes.Name = "ultraButtonCancelNotes";
            this.ultraButtonCancelNotes.Size = new System.Drawing.Size(85, 34);
            this.ultraButtonCancelNotes.TabIndex = 32;
            this.ultraButtonCancelNotes.Text = "Cancel";
            // 
            // ultraButtonFindNotes
            // 
            this.ultraButtonFindNotes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance7.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.ZoomHS;
            this.ultraButtonFindNotes.Appearance = appearance7;
            this.ultraButtonFindNotes.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ultraButtonFindNotes.ImageSize = new System.Drawing.Size(24, 24);
            this.ultraButtonFindNotes.Location = new System.Drawing.Point(393, 123);
            this.ultraButtonFindNotes.Name = "ultraButtonFindNotes";
            this.ultraButtonFindNotes.Size = new System.Drawing.Size(85, 34);
            this.ultraButtonFindNotes.TabIndex = 31;
            this.ultraButtonFindNotes.Text = "&Find";
            this.ultraButtonFindNotes.Click += new System.EventHandler(this.ultraButtonFindNotes_Click);
            // 
            // ultraComboEditorSearchRangeNotes
            // 
            this.ultraComboEditorSearchRangeNotes.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem25.DataValue = "Today";
            valueListItem26.DataValue = "This week";
            valueListItem27.DataValue = "The next 7 days";
            valueListItem28.DataValue = "The next 14 days";
            valueListItem29.DataValue = "The next 31 days";
            valueListItem30.DataValue = "The next 90 days";
            valueListItem31.DataValue = "The next 180 days";
            valueListItem32.DataValue = "The next 365 days";
            valueListItem33.DataValue = "Previous month";
            valueListItem34.DataValue = "This calendar month";
            valueListItem35.DataValue = "This month and the next";
            valueListItem36.DataValue = "Next month";
            valueListItem37.DataValue = "This calendar year";
            valueListItem38.DataValue = "A range of dates";
            valueListItem39.DataValue = "The selected dates";
            valueListItem40.DataValue = "All dates";
            this.ultraComboEditorSearchRangeNotes.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem25,
            valueListItem26,
            valueListItem27,
            valueListItem28,
            valueListItem29,
            valueListItem30,
            valueListItem31,
            valueListItem32,
            valueListItem33,
            valueListItem34,
            valueListItem35,
            valueListItem36,
            valueListItem37,
            valueListItem38,
            valueListItem39,
            valueListItem40});
            this.ultraComboEditorSearchRangeNotes.Location = new System.Drawing.Point(85, 44);
            this.ultraComboEditorSearchRangeNotes.MaxDropDownItems = 17;
            this.ultraComboEditorSearchRangeNotes.Name = "ultraComboEditorSearchRangeNotes";
            this.ultraComboEditorSearchRangeNotes.Size = new System.Drawing.Size(197, 21);
            this.ultraComboEditorSearchRangeNotes.TabIndex = 26;
            this.ultraComboEditorSearchRangeNotes.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            this.ultraComboEditorSearchRangeNotes.ValueChanged += new System.EventHandler(this.ultraComboEditorSearchRangeNotes_ValueChanged);
            // 
            // ultraCalendarComboStartDateNotes
            // 
            this.ultraCalendarComboStartDateNotes.DateButtons.Add(dateButton3);
            this.ultraCalendarComboStartDateNotes.Location = new System.Drawing.Point(288, 44);
            this.ultraCalendarComboStartDateNotes.MaximumSize = new System.Drawing.Size(89, 21);
            this.ultraCalendarComboStartDateNotes.Name = "ultraCalendarComboStartDateNotes";
            this.ultraCalendarComboStartDateNotes.NonAutoSizeHeight = 21;
            this.ultraCalendarComboStartDateNotes.Size = new System.Drawing.Size(89, 21);
            this.ultraCalendarComboStartDateNotes.TabIndex = 28;
            this.ultraCalendarComboStartDateNotes.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            this.ultraCalendarComboStartDateNotes.Value = "";
            this.ultraCalendarComboStartDateNotes.ValueChanged += new System.EventHandler(this.ultraCalendarComboStartDateNotes_ValueChanged);
            // 
            // ultraLabelToNotes
            // 
            appearance8.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabelToNotes.Appearance = appearance8;
            this.ultraLabelToNotes.AutoSize = true;
            this.ultraLabelToNotes.Location = new System.Drawing.Point(379, 47);
            this.ultraLabelToNotes.Name = "ultraLabelToNotes";
            this.ultraLabelToNotes.Size = new System.Drawing.Size(14, 14);
            this.ultraLabelToNotes.TabIndex = 29;
            this.ultraLabelToNotes.Text = "t&o";
            // 
            // ultraCalendarComboEndDateNotes
            // 
            this.ultraCalendarComboEndDateNotes.DateButtons.Add(dateButton4);
            this.ultraCalendarComboEndDateNotes.Location = new System.Drawing.Point(418, 44);
            this.ultraCalendarComboEndDateNotes.MaximumSize = new System.Drawing.Size(89, 21);
            this.ultraCalendarComboEndDateNotes.Name = "ultraCalendarComboEndDateNotes";
            this.ultraCalendarComboEndDateNotes.NonAutoSizeHeight = 21;
            this.ultraCalendarComboEndDateNotes.Size = new System.Drawing.Size(89, 21);
            this.ultraCalendarComboEndDateNotes.TabIndex = 30;
            this.ultraCalendarComboEndDateNotes.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            this.ultraCalendarComboEndDateNotes.Value = "";
            this.ultraCalendarComboEndDateNotes.ValueChanged += new System.EventHandler(this.ultraCalendarComboEndDateNotes_ValueChanged);
            // 
            // ultraLabelDateRangeNotes
            // 
            appearance9.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabelDateRangeNotes.Appearance = appearance9;
            this.ultraLabelDateRangeNotes.AutoSize = true;
            this.ultraLabelDateRangeNotes.Location = new System.Drawing.Point(9, 48);
            this.ultraLabelDateRangeNotes.Name = "ultraLabelDateRangeNotes";
            this.ultraLabelDateRangeNotes.Size = new System.Drawing.Size(63, 14);
            this.ultraLabelDateRangeNotes.TabIndex = 27;
            this.ultraLabelDateRangeNotes.Text = "&Date range:";
            // 
            // ultraComboEditorText
            // 
            this.ultraComboEditorText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraComboEditorText.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            appearance10.FontData.BoldAsString = "True";
            appearance10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(84)))), ((int)(((byte)(38)))));
            appearance10.TextHAlignAsString = "Center";
            editorButton1.Appearance = appearance10;
            editorButton1.Text = "X";
            this.ultraComboEditorText.ButtonsRight.Add(editorButton1);
            this.ultraComboEditorText.Location = new System.Drawing.Point(85, 17);
            this.ultraComboEditorText.MaxDropDownItems = 16;
            this.ultraComboEditorText.Name = "ultraComboEditorText";
            this.ultraComboEditorText.Size = new System.Drawing.Size(481, 21);
            this.ultraComboEditorText.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            this.ultraComboEditorText.TabIndex = 1;
            this.ultraComboEditorText.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            this.ultraComboEditorText.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.ultraComboEditorTextEvents_EditorButtonClick);
            this.ultraComboEditorText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ultraComboEditorTextEvents_KeyDown);
            // 
            // ultraLabelText
            // 
            appearance11.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabelText.Appearance = appearance11;
            this.ultraLabelText.AutoSize = true;
            this.ultraLabelText.Location = new System.Drawing.Point(9, 20);
            this.ultraLabelText.Name = "ultraLabelText";
            this.ultraLabelText.Size = new System.Drawing.Size(71, 14);
            this.ultraLabelText.TabIndex = 0;
            this.ultraLabelText.Text = "Find this &text:";
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.ultraButtonCancelContacts);
            this.ultraTabPageControl4.Controls.Add(this.ultraButtonFindContacts);
            this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size(577, 165);
            // 
            // ultraButtonCancelContacts
            // 
            this.ultraButtonCancelContacts.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraButtonCancelContacts.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ultraButtonCancelContacts.Location = new System.Drawing.Point(484, 123);
            this.ultraButtonCancelContacts.Name = "ultraButtonCancelContacts";
            this.ultraButtonCancelContacts.Size = new System.Drawing.Size(85, 34);
            this.ultraButtonCancelContacts.TabIndex = 36;
            this.ultraButtonCancelContacts.Text = "Cancel";
            // 
            // ultraButtonFindContacts
            // 
            this.ultraButtonFindContacts.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance12.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.ZoomHS;
            this.ultraButtonFindContacts.Appearance = appearance12;
            this.ultraButtonFindContacts.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ultraButtonFindContacts.ImageSize = new System.Drawing.Size(24, 24);
            this.ultraButtonFindContacts.Location = new System.Drawing.Point(393, 123);
            this.ultraButtonFindContacts.Name = "ultraButtonFindContacts";
            this.ultraButtonFindContacts.Size = new System.Drawing.Size(85, 34);
            this.ultraButtonFindContacts.TabIndex = 35;
            this.ultraButtonFindContacts.Text = "&Find";
            this.ultraButtonFindContacts.Click += new System.EventHandler(this.ultraButtonFindContacts_Click);
            // 
            // ultraGroupBoxMain
            // 
            this.ultraGroupBoxMain.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RoundedSolid3D;
            this.ultraGroupBoxMain.Controls.Add(this.ultraTabControlSearch);
            this.ultraGroupBoxMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBoxMain.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBoxMain.Name = "ultraGroupBoxMain";
            this.ultraGroupBoxMain.Size = new System.Drawing.Size(583, 206);
            this.ultraGroupBoxMain.TabIndex = 0;
            // 
            // ultraTabControlSearch
            // 
            this.ultraTabControlSearch.Controls.Add(this.ultraTabSharedControlsPage1);
            this.ultraTabControlSearch.Controls.Add(this.ultraTabPageControl1);
            this.ultraTabControlSearch.Controls.Add(this.ultraTabPageControl2);
            this.ultraTabControlSearch.Controls.Add(this.ultraTabPageControl3);
            this.ultraTabControlSearch.Controls.Add(this.ultraTabPageControl4);
            this.ultraTabControlSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraTabControlSearch.ImageSize = new System.Drawing.Size(24, 24);
            this.ultraTabControlSearch.Location = new System.Drawing.Point(1, 0);
            this.ultraTabControlSearch.Name = "ultraTabControlSearch";
            this.ultraTabControlSearch.SharedControls.AddRange(new System.Windows.Forms.Control[] {
            this.ultraComboEditorText,
            this.ultraLabelText});
            this.ultraTabControlSearch.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.ultraTabControlSearch.Size = new System.Drawing.Size(581, 205);
            this.ultraTabControlSearch.TabIndex = 13;
            this.ultraTabControlSearch.TabPadding = new System.Drawing.Size(4, 4);
            appearance13.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.event_16x16;
            ultraTab1.Appearance = appearance13;
            ultraTab1.Key = "Events";
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "Events";
            appearance14.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.TaskHS;
            ultraTab2.Appearance = appearance14;
            ultraTab2.Key = "Tasks";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "Tasks";
            appearance15.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.NoteHS;
            ultraTab3.Appearance = appearance15;
            ultraTab3.Key = "Notes";
            ultraTab3.TabPage = this.ultraTabPageControl3;
            ultraTab3.Text = "Notes";
            appearance16.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.contacts;
            ultraTab4.Appearance = appearance16;
            ultraTab4.Key = "Contacts";
            ultraTab4.TabPage = this.ultraTabPageControl4;
            ultraTab4.Text = "Contacts";
            this.ultraTabControlSearch.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4});
            this.ultraTabControlSearch.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.ultraTabControlSearch_SelectedTabChanged);
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Controls.Add(this.ultraComboEditorText);
            this.ultraTabSharedControlsPage1.Controls.Add(this.ultraLabelText);
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(577, 165);
            // 
            // FormSearchPro
            // 
            this.AcceptButton = this.ultraButtonFindEvents;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(583, 206);
            this.Controls.Add(this.ultraGroupBoxMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSearchPro";
            this.ShowInTaskbar = false;
            this.Text = "Search";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormSearchPro_FormClosing);
            this.Load += new System.EventHandler(this.FormSearchPro_Load);
            this.Shown += new System.EventHandler(this.FormSearchPro_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormSearch_KeyDown);
            this.ultraTabPageControl1.ResumeLayout(false);
            this.ultraTabPageControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorFieldEvents)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCalendarComboStartDateEvents)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorSearchRangeEvents)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCalendarComboEndDateEvents)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            this.ultraTabPageControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorFieldTasks)).EndInit();
            this.ultraTabPageControl3.ResumeLayout(false);
            this.ultraTabPageControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorSearchRangeNotes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCalendarComboStartDateNotes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCalendarComboEndDateNotes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorText)).EndInit();
            this.ultraTabPageControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxMain)).EndInit();
            this.ultraGroupBoxMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControlSearch)).EndInit();
            this.ultraTabControlSearch.ResumeLayout(false);
            this.ultraTabSharedControlsPage1.ResumeLayout(false);
            this.ultraTabSharedControlsPage1.PerformLayout();
            this.ResumeLayout(false);

        }


        #endregion Windows Stuff


        #endregion Methods


    } // FormSearchPro

} // namespace Pribedex.Applications.Selmezo
