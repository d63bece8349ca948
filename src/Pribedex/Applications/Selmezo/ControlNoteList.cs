/*
 * Shows notes, which are Appointment objects, in a grid that can be filtered and grouped, with a
 * date-range combo, start and end date combos, a text search box and a toolbar menu. The host
 * first supplies the main window, calendar info, synchronizer and layout file through setters, and
 * then calls Initialize. Initialize restores the saved range setting while it marks itself busy,
 * so ProcessEvents reads false during setup. Selection queries walk the grid recursively: rows
 * with child bands count as group headers, and their leaf rows are collected, each holding its
 * Appointment in the Object cell. A grid layout can be copied from another list in memory or saved
 * to an XML file.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolTip;
using System.Text.RegularExpressions;

namespace Pribedex.Applications.Selmezo
{
  public partial class ControlNoteList : LocalizableControl
  {
    public event MouseEventHandler RightClickNote;
    public event EventHandler DoubleClickNote;
    public event EventHandler AfterSelectChanged;
    public event EventHandler ListRefreshed;

    public UltraCalendarInfo CalendarInfo
    {
      set
      {
        // Besides storing the calendar info, the setter hides the Type column, removes the
        // row-selector header, allows extended multi-row selection and turns row filtering on, so
        // it overrides any earlier ShowRowFilters = false.
        m_calendarInfo = value;
        ultraGridNotes.DisplayLayout.Bands[0].Columns[COL_TYPE].Hidden = true;
        ultraGridNotes.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.None;
        ultraGridNotes.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
        ultraGridNotes.DisplayLayout.Override.AllowRowFiltering = DefaultableBoolean.True;
      }
    }

    public void UpdateCulture()
    {
      try
      {
        // Errors here are shown to the user through DisplayError and not rethrown, unlike most
        // other methods in this class, which stack the error and rethrow it.
        m_culture = Utilities.MainForm.CurrentCulture;

        //Force visible items to update the current culture
        ForceRefreshNoteList(false);
      }
      catch (Exception er)
      {
        ErrorHandler.DisplayError(er);
      }
    }

    /// <summary>
    /// Static, so every ControlNoteList instance shares the calendar info last assigned through any
    /// of them.
    /// </summary>
    // static UltraCalendarInfo m_calendarInfo;  // declared in ControlNoteList.StaticFields.cs

    public FormMain MainForm
    {
      set
      {
        m_mainForm = value;
      }
    }

    public bool ColumnButtonVisible
    {
      get
      {
        return ultraDropDownButtonColumnsNotes.Visible;
      }
      set
      {
        ultraDropDownButtonColumnsNotes.Visible = value;
      }
    }

    public string LayoutFileNameNotes
    {
      set
      {
        m_layoutFileNameNotes = value;
      }
    }

    /// <summary>
    /// Whether the list answers its own events: false while processing is switched off or
    /// while a change of its own (marked with AddCurrentProcessing) runs, so the range combo's
    /// handler setting the date combos is not taken as the user's edit of a range.
    /// </summary>
    public bool ProcessEvents
    {
      // True only while processing is switched on and no AddCurrentProcessing mark is outstanding;
      // one open mark is enough to make it false.
      get { return m_processEvents && m_processingInProgress.Count == 0; }
      set
      {
        m_processEvents = value;
        // Picks up additions/deletions of events while processing was paused.
        // Not before the list is joined to the main window (its grid raises events while it is built).
        if (m_processEvents && m_mainForm != null && m_dataChangedWhileProcessingDisabled)
        {
          RefreshNoteList(false);
          // The flag starts as true, so the first time processing is switched on after the main
          // window is set, the list always refreshes once; after that it refreshes only if the
          // flag is set again.
          m_dataChangedWhileProcessingDisabled = false;
        }
      }
    }

    public bool ProcessDeleteKey
    {
      get
      {
        // Tells the caller whether to act on the Delete key: false whenever the start or end date
        // combo has the focus, true otherwise.
        bool process = true;
        if (ultraCalendarComboStartDateNotes.Focused
          || ultraCalendarComboEndDateNotes.Focused)
        {
          process = false;
        }
        return process;
      }
    }

    public bool RefreshWhileHidden
    {
      get
      {
        return m_refreshWhileHidden;
      }
      set
      {
        m_refreshWhileHidden = value;
      }
    }

    public Appointment ExcludeNote
    {
      set
      {
        m_excludeNote = value;
      }
    }
	
	public UltraGridPrintDocument PrintDocument
    {
      get
      {
        return ultraGridPrintDocument;
      }
    }
	
    public IUIElementDrawFilter DrawFilter
    {
      set
      {
        // Replaces the GridDrawFilter that the constructor installs.
        ultraGridNotes.DrawFilter = value;
      }
    }

    public bool OpenOnDoubleClick
    {
      set
      {
        m_openOnDoubleClick = value;
      }
    }

    public bool ShowRowFilters
    {
      get
      {
        // Reports true only for an explicit True; Default or False both read as false.
        return (ultraGridNotes.DisplayLayout.Override.AllowRowFiltering == DefaultableBoolean.True);
      }
      set
      {
        if (value)
          ultraGridNotes.DisplayLayout.Override.AllowRowFiltering = DefaultableBoolean.True;
        else
          ultraGridNotes.DisplayLayout.Override.AllowRowFiltering = DefaultableBoolean.False;
      }
    }

    public AutoFitStyle AutoFitStyle
    {
      get
      {
        return ultraGridNotes.DisplayLayout.AutoFitStyle;
      }
      set
      {
        ultraGridNotes.DisplayLayout.AutoFitStyle = value;
      }
    }

    public string ShowRange
    {
      set
      {
        // The value must match one of the range combo's item values, such as the "A range of
        // dates" and "All dates" strings that Initialize checks.
        ultraComboEditorShowRangeNotes.Value = value;
      }
    }

    public Appointment ActiveNote
    {
      get
      {
        Appointment appt = null;

        try
        {
          if (ultraGridNotes.ActiveRow != null)
          {
            // Null when there is no active row; the 'as' cast also gives null when the Object cell
            // holds something other than an Appointment.
            appt = ultraGridNotes.ActiveRow.GetCellValue(ControlNoteList.COL_OBJECT) as Appointment;
          }
        }
        catch (Exception er)
        {
          ErrorHandler.StackError(er);
          throw;
        }

        return appt;
      }
    }

    public List<Appointment> SelectedNotes
    {
      get
      {
        List<Appointment> list = new List<Appointment>();
        List<UltraGridRow> rows = new List<UltraGridRow>();

        // Only leaf rows are checked, so a selected group header adds nothing by itself; only its
        // selected child rows count.
        GetNoteRows(ultraGridNotes.Rows, ref rows);

        foreach (UltraGridRow row in rows)
        {
          if (row.Selected)
          {
            // A direct cast, so a non-Appointment value in the Object cell throws; a null cell
            // adds null unless ExcludeNote is also null.
            Appointment appt = (Appointment)row.GetCellValue(COL_OBJECT);
            // The note set through ExcludeNote is left out even when its row is selected.
            if (appt != m_excludeNote)
            {
              list.Add(appt);
            }
          }
        }
        return list;
      }
    }

    void GetNoteRows(RowsCollection rows, ref List<UltraGridRow> noteRows)
    {
      try
      {
        // Recurses through every child band whether or not the header is expanded, so rows under
        // collapsed groups are collected too. Example: a group row holding two notes contributes
        // those two rows and never the group row itself.
        foreach (UltraGridRow row in rows)
        {
          // Get child rows of header rows, otherwise add rows as is.
          if (row.ChildBands != null && row.ChildBands.Count > 0)
          {
            foreach (UltraGridChildBand band in row.ChildBands)
            {
              GetNoteRows(band.Rows, ref noteRows);
            }
          }
          else
          {
            noteRows.Add(row);
          }
        }
      }
      catch (Exception er)
      {
        ErrorHandler.StackError(er);
        throw er;
      }
    }

    void GetExpandedHeaderRows(RowsCollection rows, ref List<UltraGridRow> headerRows)
    {
      try
      {
        foreach (UltraGridRow row in rows)
        {
          // Unlike GetNoteRows, this collects the header rows themselves and only descends into
          // expanded ones. Example: an expanded group holding a collapsed subgroup adds the group
          // and the subgroup, but nothing below the collapsed subgroup.
          if (row.ChildBands != null && row.ChildBands.Count > 0 && row.Expanded)
          {
            headerRows.Add(row);
            foreach (UltraGridChildBand band in row.ChildBands)
            {
              GetExpandedHeaderRows(band.Rows, ref headerRows);
            }
          }
        }
      }
      catch (Exception er)
      {
        ErrorHandler.StackError(er);
        throw er;
      }
    }

    /// <summary>
    /// Column keys shared by the grid and its data source; the Object column carries the
    /// Appointment for each row.
    /// </summary>
    const string COL_OBJECT = "Object";
    const string COL_TYPE = "Type";
    const string COL_DATE = "Date";
    const string COL_NOTE = "Note";
    const string COL_CALENDAR = "Calendar";
    const string COL_CATEGORY = "Category";
    const string COL_SORTABLE_DATE = "SortableDate";

    const string KEY_DATE = "Date";
    const string KEY_NOTE = "Note";
    const string KEY_CALENDAR = "Calendar";
    const string KEY_CATEGORY = "Category";

    /// <summary>
    /// Toolbar tool keys; the visible captions are replaced with localized text in
    /// InitializeStrings, so these keys must stay as they are.
    /// </summary>
    const string MENU_COLUMN_CHOOSER = "Column Chooser";
    const string MENU_SHOW_GROUP_BY_BOX = "Show Group By Box Notes";
    const string MENU_SAVE_CURRENT_FILTER = "Save Current Filter Notes";
    const string MENU_LOAD_FILTER = "Load Filter Notes";
    const string MENU_FILTER = "Filter Notes";
    const string MENU_RESET_FILTER = "Reset Filter Notes";
    const string MENU_REFRESH_NOTE_LIST = "Refresh Note List";
    const string MENU_EXPORT_TO_EXCEL = "Export to Excel Notes";
    const string MENU_NEW_NOTE = "New Note";
    const string MENU_DELETE_NOTE = "Delete Note";
    const string MENU_OPEN_NOTE = "Open Note";

    const string STATUS_SELECTED = "Selected";

    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.ImageList imageList;
    private GridPrintDocument ultraGridPrintDocument;
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager;
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ControlEventListView_Toolbars_Dock_Area_Left;
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ControlEventListView_Toolbars_Dock_Area_Right;
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ControlEventListView_Toolbars_Dock_Area_Top;
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ControlEventListView_Toolbars_Dock_Area_Bottom;
    private Infragistics.Win.UltraWinGrid.ExcelExport.UltraGridExcelExporter ultraGridExcelExporter;
    private Infragistics.Win.SupportDialogs.FilterUIProvider.UltraGridFilterUIProvider ultraGridFilterUIProvider;
    private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager;
    private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage3;
    private Infragistics.Win.Misc.UltraDropDownButton ultraDropDownButton1;
    private Infragistics.Win.Misc.UltraDropDownButton ultraDropDownButton2;
    private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSourceNotes;
    private System.Windows.Forms.Panel panelNotesTop;
    private Infragistics.Win.UltraWinTabControl.UltraTabStripControl ultraTabStripControlSearchResultsNotes;
    private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage5;
    private ControlGrid ultraGridNotes;
    private System.Windows.Forms.Timer timerRefresh;
    private System.Windows.Forms.Timer timerTooltip;
    private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox;
    private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditorShowRangeNotes;
    private Infragistics.Win.Misc.UltraLabel ultraLabelDateRangeNotes;
    private ControlCalendarCombo ultraCalendarComboStartDateNotes;
    private Infragistics.Win.Misc.UltraLabel ultraLabelToNotes;
    private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditorTextSearchNotes;
    private Infragistics.Win.Misc.UltraDropDownButton ultraDropDownButtonColumnsNotes;
    private ControlCalendarCombo ultraCalendarComboEndDateNotes;
    private Infragistics.Win.UltraWinStatusBar.UltraStatusBar ultraStatusBar;

    string m_layoutFileNameNotes = "";

    bool m_refreshWhileHidden;
    DateTime m_startDateNotes = DateTime.Today;
    DateTime m_endDateNotes = DateTime.Today;
    bool m_initialized = false;
    bool m_processEvents = true;
    /// <summary>
    /// Starts as true so that the first enabling of ProcessEvents forces a refresh.
    /// </summary>
    bool m_dataChangedWhileProcessingDisabled = true;
    string m_format = ProgramSettings.ReminderDateTimeFormat;
    /// <summary>
    /// The current thread culture is used until UpdateCulture takes the main window's culture.
    /// </summary>
    System.Globalization.CultureInfo m_culture = System.Globalization.CultureInfo.CurrentCulture;

    /// <summary>
    /// Lookups from an appointment to its grid row and to its data-source row.
    /// </summary>
    Dictionary<Appointment, UltraGridRow> m_noteGridRowCache = new Dictionary<Appointment, UltraGridRow>();
    Dictionary<Appointment, UltraDataRow> m_noteDataRowCache = new Dictionary<Appointment, UltraDataRow>();

    Appointment m_excludeNote;
    bool m_clearSelections;
    bool m_openOnDoubleClick = true;

    // static FormMain m_mainForm;  // declared in ControlNoteList.StaticFields.cs
    // static CalendarSynchronizer m_synchronizer;  // declared in ControlNoteList.StaticFields.cs

    public CalendarSynchronizer Synchronizer
    {
      set
      {
        m_synchronizer = value;
      }
    }

    public ControlNoteList()
    {
      InitializeComponent();
      // Must follow InitializeComponent, because it writes into the toolbar tools and combo items
      // that InitializeComponent creates.
      InitializeStrings();

      ultraTabStripControlSearchResultsNotes.Style = UltraTabControlStyle.Office2003;
      ultraGridNotes.DrawFilter = new GridDrawFilter();
    }

    protected override void InitializeStrings()
    {
      // When the string resources are not ready, the designer captions stay in place.
      if (SR.IsInitialized)
      {
        ultraToolbarsManager.Tools[MENU_COLUMN_CHOOSER].SharedProps.Caption = SR.GetString("COLUMN_CHOOSER");
        ultraToolbarsManager.Tools[MENU_SHOW_GROUP_BY_BOX].SharedProps.Caption = SR.GetString("SHOW_GROUP_BY_BOX");
        ultraToolbarsManager.Tools[MENU_SAVE_CURRENT_FILTER].SharedProps.Caption = SR.GetString("SAVE_CURRENT_FILTER");
        ultraToolbarsManager.Tools[MENU_LOAD_FILTER].SharedProps.Caption = SR.GetString("LOAD_FILTER");
        ultraToolbarsManager.Tools[MENU_FILTER].SharedProps.Caption = SR.GetString("FILTER");
        ultraToolbarsManager.Tools[MENU_RESET_FILTER].SharedProps.Caption = SR.GetString("RESET_FILTER");
        ultraToolbarsManager.Tools[MENU_REFRESH_NOTE_LIST].SharedProps.Caption = SR.GetString("REFRESH_NOTE_LIST");
        ultraToolbarsManager.Tools[MENU_EXPORT_TO_EXCEL].SharedProps.Caption = SR.GetString("EXPORT_TO_EXCEL");
        ultraToolbarsManager.Tools[MENU_NEW_NOTE].SharedProps.Caption = SR.GetString("NEW_NOTE");
        ultraToolbarsManager.Tools[MENU_DELETE_NOTE].SharedProps.Caption = SR.GetString("DELETE_NOTE");
        ultraToolbarsManager.Tools[MENU_OPEN_NOTE].SharedProps.Caption = SR.GetString("OPEN_NOTE");

        // The indexes assume a fixed order of exactly 17 range items (0 to 16); reordering the
        // combo items without updating these lines would mislabel them.
        ultraComboEditorShowRangeNotes.Items[0].DisplayText = SR.GetString("TODAY");
        ultraComboEditorShowRangeNotes.Items[1].DisplayText = SR.GetString("TOMORROW");
        ultraComboEditorShowRangeNotes.Items[2].DisplayText = SR.GetString("THIS_WEEK");
        // Items 3 to 8 share one format string, filled with 7, 14, 31, 90, 180 and 365 days.
        ultraComboEditorShowRangeNotes.Items[3].DisplayText = string.Format(SR.GetString("THE_NEXT_N_DAYS"), 7);
        ultraComboEditorShowRangeNotes.Items[4].DisplayText = string.Format(SR.GetString("THE_NEXT_N_DAYS"), 14);
        ultraComboEditorShowRangeNotes.Items[5].DisplayText = string.Format(SR.GetString("THE_NEXT_N_DAYS"), 31);
        ultraComboEditorShowRangeNotes.Items[6].DisplayText = string.Format(SR.GetString("THE_NEXT_N_DAYS"), 90);
        ultraComboEditorShowRangeNotes.Items[7].DisplayText = string.Format(SR.GetString("THE_NEXT_N_DAYS"), 180);
        ultraComboEditorShowRangeNotes.Items[8].DisplayText = string.Format(SR.GetString("THE_NEXT_N_DAYS"), 365);
        ultraComboEditorShowRangeNotes.Items[9].DisplayText = SR.GetString("PREVIOUS_MONTH");
        ultraComboEditorShowRangeNotes.Items[10].DisplayText = SR.GetString("THIS_CALENDAR_MONTH");
        ultraComboEditorShowRangeNotes.Items[11].DisplayText = SR.GetString("THIS_CALENDAR_MONTH_AND_THE_NEXT");
        ultraComboEditorShowRangeNotes.Items[12].DisplayText = SR.GetString("NEXT_MONTH");
        ultraComboEditorShowRangeNotes.Items[13].DisplayText = SR.GetString("THIS_CALENDAR_YEAR");
        ultraComboEditorShowRangeNotes.Items[14].DisplayText = SR.GetString("A_RANGE_OF_DATES");
        ultraComboEditorShowRangeNotes.Items[15].DisplayText = SR.GetString("THE_SELECTED_DATES");
        ultraComboEditorShowRangeNotes.Items[16].DisplayText = SR.GetString("ALL_DATES");
        ultraLabelDateRangeNotes.Text = SR.GetString("DATE_RANGE_LABEL");
        ultraLabelToNotes.Text = SR.GetString("TO");
        ultraComboEditorTextSearchNotes.NullText =  SR.GetString("SEARCH");
        ultraToolTipManager.GetUltraToolTip(ultraComboEditorTextSearchNotes).ToolTipText = SR.GetString("SEARCH_NOTES_TOOLTIP");

        ultraStatusBar.Panels[STATUS_SELECTED].Text = "";

        // Repositions the controls after the label and item texts have changed.
        UpdateControlPositions();
      }
    }

    public void Initialize()
    {
      try
      {
        // While this mark is open, ProcessEvents reads false, so the range and date changes below
        // are not handled as user edits.
        AddCurrentProcessing(System.Reflection.MethodBase.GetCurrentMethod());

        // Only "A range of dates" restores the saved start and end dates; for other ranges the
        // fields keep their values, which default to today.
        if (ProgramSettings.ViewNoteListRange == "A range of dates")
        {
          m_startDateNotes = ProgramSettings.ViewNoteListStartDate;
          m_endDateNotes = ProgramSettings.ViewNoteListEndDate;
        }
        else if (ProgramSettings.ViewNoteListRange == "All dates")
        {
          // "All dates" hides both date combos and the "to" label, because no bounds apply.
          ultraCalendarComboStartDateNotes.Visible = false;
          ultraCalendarComboEndDateNotes.Visible = false;
          ultraLabelToNotes.Visible = false;
        }

        ultraComboEditorShowRangeNotes.Value = ProgramSettings.ViewNoteListRange;

        UpdateNoteDateRange();
        UpdateSearchItems(string.Empty);

        // The date combos are filled after UpdateNoteDateRange, so they show whatever dates that
        // call leaves in the fields.
        ultraCalendarComboStartDateNotes.Value = m_startDateNotes;
        ultraCalendarComboEndDateNotes.Value = m_endDateNotes;

        RemoveCurrentProcessing(System.Reflection.MethodBase.GetCurrentMethod());

        ((StateButtonTool)this.ultraToolbarsManager.Tools[MENU_SHOW_GROUP_BY_BOX]).Checked = !ultraGridNotes.DisplayLayout.GroupByBox.Hidden;
      }
      catch (Exception er)
      {
        ErrorHandler.StackError(er);
        throw;
      }
      finally
      {
        RemoveCurrentProcessing(System.Reflection.MethodBase.GetCurrentMethod());
        // Set in finally, so the list counts as initialized even when setup throws.
        m_initialized = true;
      }
    }

    public void Activate()
    {
      try
      {
        if (ultraGridNotes.ActiveRow != null)
        {
          // When the active row has child rows, the first child is activated and selected in its
          // place. Example: an active group holding three notes activates its first note.
          if (ultraGridNotes.ActiveRow.ChildBands != null && ultraGridNotes.ActiveRow.ChildBands[0].Rows.Count > 0)
          {
            UltraGridRow row = ultraGridNotes.ActiveRow;
            row.ChildBands[0].Rows[0].Activate();
            row.ChildBands[0].Rows[0].Selected = true;
          }
          else
          {
            UltraGridRow row = ultraGridNotes.ActiveRow;
            // Clearing ActiveRow first means the same row is activated afresh rather than left as
            // it was.
            ultraGridNotes.ActiveRow = null;
            row.Activate();
            row.Selected = true;
          }
        }
      }
      catch (Exception er)
      {
        ErrorHandler.StackError(er);
        throw er;
      }
    }

    public void CopySettings(ControlNoteList copyFrom)
    {
      try
      {
        using (MemoryStream ms = new MemoryStream())
        {
          // The whole display layout of the other list is serialized into memory and loaded here,
          // which also copies its column, sort and filter settings.
          copyFrom.ultraGridNotes.DisplayLayout.Save(ms);
          // Rewinds to the start; without this, Load would begin reading at the end of the stream.
          ms.Seek(0, SeekOrigin.Begin);
          this.ultraGridNotes.DisplayLayout.Load(ms);
          ms.Close();
        }
      }
      catch (Exception er)
      {
        ErrorHandler.StackError(er);
        throw;
      }
    }

    public void Search(string searchText, string searchField, string searchType)
    {
      try
      {
        // Any search type other than "Notes" is ignored without error.
        if (searchType == "Notes")
          SearchNotes(searchText, searchField);
      }
      catch (Exception er)
      {
        ErrorHandler.StackError(er);
        throw;
      }
    }

    public void SearchNotes(string searchText, string searchField)
    {
      try
      {
        ultraComboEditorTextSearchNotes.Text = searchText;
        // A search uses the saved search range and dates rather than the list's current range.
        m_startDateNotes = ProgramSettings.ViewNoteSearchStartDate;
        m_endDateNotes = ProgramSettings.ViewNoteSearchEndDate;
        ultraComboEditorShowRangeNotes.Value = ProgramSettings.ViewNoteSearchRange;
        UpdateSearchItems(searchText);
        // Passes the combo's text rather than the argument, so the search uses whatever the combo
        // holds after UpdateSearchItems.
        RefreshNoteSearchResults(ultraComboEditorTextSearchNotes.Text);
      }
      catch (Exception er)
      {
        ErrorHandler.StackError(er);
        throw;
      }
    }

    public void SelectAllNotes()
    {
      try
      {
        // Select all appointments displayed in the note list, which
        // may involve child rows.
        List<Appointment> appointments = new List<Appointment>();
        List<UltraGridRow> nonAppointmentDate = new List<UltraGridRow>();

        List<UltraGridRow> rows = new List<UltraGridRow>();

        GetNoteRows(ultraGridNotes.Rows, ref rows);

        foreach (UltraGridRow row in rows)
        {
          // Skip filtered out rows.
          if (!row.IsFilteredOut)
          {
            Appointment appt = row.GetCellValue(COL_OBJECT) as Appointment;
            if (appt != null)
            {
              // Select only appointments that have a date set.
              if (appt.StartDateTime.Year > 1)
              {
                appointments.Add(appt);
              }
              else
              {
                nonAppointmentDate.Add(row);
              }
            }
          }
        }

        // Dated notes are selected through the calendar info, while undated rows are selected
        // directly in the grid below.
        Utilities.SelectAppointments(appointments, m_calendarInfo);

        foreach (UltraGridRow row in nonAppointmentDate)
        {
          row.Selected = true;
        }
      }
      catch (Exception er)
      {
        ErrorHandler.StackError(er);
        throw;
      }
    }

    public void SaveNotesLayout()
    {
      try
      {
        //Save the note list's current row height so that when we restore it
        //the user's row height is the right height.
        if (this.ultraGridNotes.Rows.Count > 0)
        {
          // Only the first row's height is stored; with no rows, the previously saved height is
          // kept.
          ProgramSettings.NoteListRowHeight = this.ultraGridNotes.Rows[0].Height;
        }

        // Writes the layout as XML to the file named through LayoutFileNameNotes; any exception
        // from this step or the row-height step is caught and dropped.
        this.ultraGridNotes.DisplayLayout.SaveAsXml(m_layoutFileNameNotes);
      }
      catch
      {
      }
    }
  }
}
