/*
 * Edits the custom field definitions for events, tasks, notes and contacts, with one tab, grid and
 * UltraDataSource for each type. Both constructors copy the lists held by Utilities.CustomFields
 * into the data sources, subscribe to the manager's added, modified and removed events, and set
 * m_processEvents only after the rows are loaded, so the data source handlers mark m_dirty only
 * for later changes. Toolbar actions add, delete and reorder rows in the grid on the active tab.
 * CellChange, CellDataUpdated and tab changes keep each row's Format editor in step with its type.
 * The manager is written only from the OK button, which calls SaveCustomFields for each type to
 * reconcile its list with the grid by UID. Dispose removes the three manager subscriptions.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Drawing;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;

using Pribedex.Applications.Selmezo.Data;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// Lets the user define custom fields for events, tasks, notes and contacts.
    /// </summary>
    public class FormCustomFields : LocalizableForm
    {
        // Tools for the toolbar
        private const string TOOL_NEW_FIELD = "New Field";
        /// <summary>
        /// InitializeComponent uses these strings both as the ButtonTool keys and as the tools'
        /// captions, so they are also the text shown when the string table is not initialized.
        /// Renaming one changes the key that ToolClick switches on.
        /// </summary>
        private const string TOOL_DELETE_FIELD = "Delete Field";
        private const string TOOL_MOVE_UP = "Move Up";
        private const string TOOL_MOVE_DOWN = "Move Down";

        // Column names
        private const string COL_FIELD_NAME = "Field Name";
        /// <summary>
        /// Grid columns and data source columns both take their keys from these constants in
        /// InitializeComponent. Row values are added positionally in the order name, UID, type,
        /// format, which is not the order these constants are listed in.
        /// </summary>
        private const string COL_FIELD_TYPE = "Field Type";
        private const string COL_FORMAT = "Format";
        /// <summary>
        /// The UID column is hidden in every grid. Its text is the key that every lookup in this
        /// form uses to match a data row, a grid row and a stored field.
        /// </summary>
        private const string COL_UID = "UID";

        // Flag that indicates whether any changes were made
        private bool m_dirty;

        // Tells whether to process events from the data source
        private bool m_processEvents;

        // Flag that indicates whether the form is closing
        private bool m_closing;
   
        /// <summary>
        /// Gets the currently active grid.
        /// </summary>
        private UltraGrid ActiveGrid
        {
            get
            {
                // InitializeGrid, UpdateToolbar, DeleteField, the move methods, the tab handler
                // and CellDataUpdated all reach a grid through this property, so they act on
                // whatever tab is active when they run.
                UltraGrid grid = ultraGridEvents;

                // With no active tab, the events grid is used.
                if (ultraTabControl.ActiveTab != null)
                {
                    // Tab indexes 0 to 3 follow the order Events, Tasks, Notes, Contacts in which
                    // the designer adds the tabs. All four Active* members rely on that order.
                    switch (ultraTabControl.ActiveTab.Index)
                    {
                        case 0: grid = ultraGridEvents; break;
                        case 1: grid = ultraGridTasks; break;
                        case 2: grid = ultraGridNotes; break;
                        case 3: grid = ultraGridContacts; break;
                    }
                }

                // An active tab whose index lies outside 0 to 3 also returns the events grid,
                // because the switch has no default and the starting value is kept.
                return grid;
            }
        }

        /// <summary>
        /// Gets the active data source.
        /// </summary>
        private UltraDataSource ActiveDataSource
        {
            get
            {
                // ActiveTab is read without a null check, so a tab must be active. CreateNewField
                // adds its new row through this property.
                UltraDataSource dataSource = null;

                // An index outside 0 to 3 gives null.
                switch (ultraTabControl.ActiveTab.Index)
                {
                    case 0: dataSource = ultraDataSourceEvents; break;
                    case 1: dataSource = ultraDataSourceTasks; break;
                    case 2: dataSource = ultraDataSourceNotes; break;
                    case 3: dataSource = ultraDataSourceContacts; break;
                }

                return dataSource;
            }
        }

        /// <summary>
        /// Gets the active data type.
        /// </summary>
        private DataType ActiveDataType
        {
            get
            {
                // This starting value is never returned: indexes 0 to 3 each assign their own
                // type, and every other index throws. DeleteField passes the result to
                // FormDeleteCustomField.
                DataType dataType = DataType.DATA_EVENT;

                switch (ultraTabControl.ActiveTab.Index)
                {
                    case 0: dataType = DataType.DATA_EVENT; break;
                    case 1: dataType = DataType.DATA_TASK; break;
                    case 2: dataType = DataType.DATA_NOTE; break;
                    case 3: dataType = DataType.DATA_CONTACT; break;
                    // Unlike the other Active* members, an index outside 0 to 3 throws here
                    // instead of falling back.
                    default: throw new InvalidOperationException("A tab has not been selected.");
                }

                return dataType;
            }
        }

        /// <summary>
        /// Returns the manager's stored list for the active tab, not the grid rows, so it does not
        /// hold rows added, edited or deleted in this dialog since it opened. CreateNewField and
        /// DeleteField hand it to their prompt forms. An index outside 0 to 3 gives null.
        /// </summary>
        private CustomFieldList ActiveCustomFieldList
        {
            get
            {
                CustomFieldList customFieldList = null;

                switch (ultraTabControl.ActiveTab.Index)
                {
                    // Unlike InitializeGrid, this reads Utilities.CustomFields without a null
                    // check, so the manager must exist whenever a prompt is opened.
                    case 0: customFieldList = Utilities.CustomFields.EventFields; break;
                    case 1: customFieldList = Utilities.CustomFields.TaskFields; break;
                    case 2: customFieldList = Utilities.CustomFields.NoteFields; break;
                    case 3: customFieldList = Utilities.CustomFields.ContactFields; break;
                }

                return customFieldList;
            }
        }
        #region Construction/Destruction

        /// <summary>
        /// Constructs a new instance of the FormCustomFields class.
        /// </summary>
        public FormCustomFields()
        {
            // The data source handlers are wired inside InitializeComponent and fire while the
            // grids load, but they leave m_dirty alone while m_processEvents is still false.
            InitializeComponent();
            
            // Runs after InitializeComponent because it writes into the tools, tabs, grid headers
            // and combo editors created there, including the field-type list that the Type columns
            // use as their editor.
            this.InitializeStrings();

            // The events tab is made active before the grids load, because ActiveGrid and the
            // other Active* members read the active tab.
            ultraTabControl.ActiveTab = ultraTabControl.Tabs[0];
            ultraTabControl.SelectedTab = ultraTabControl.Tabs[0];

            // Each call fills one data source from the manager's list and then refreshes the
            // Format editors of ActiveGrid, which here is the events grid. The other grids get
            // their editors when their tab is first shown.
            this.InitializeGrid(DataType.DATA_EVENT);
            this.InitializeGrid(DataType.DATA_TASK);
            this.InitializeGrid(DataType.DATA_NOTE);
            this.InitializeGrid(DataType.DATA_CONTACT);

            // Watch for any changes to customn fiels
            Utilities.CustomFields.CustomFieldAdded += new CustomFieldManager.CustomFieldAddedEventHandler(this.CustomFields_CustomFieldAdded);
            // These handlers find rows by UID through GetDataSource and GetDataRow, so one
            // subscription per event serves all four tabs. Dispose removes all three.
            Utilities.CustomFields.CustomFieldModified += new CustomFieldManager.CustomFieldModifiedEventHandler(this.CustomFields_CustomFieldModified);
            Utilities.CustomFields.CustomFieldRemoved += new CustomFieldManager.CustomFieldRemovedEventHandler(this.CustomFields_CustomFieldRemoved);

            // Column counts are read from the settings here and written back only by OK.
            ultraNumericEditorColumnsEvent.Value = ProgramSettings.NumberCustomFieldColumnsOnEventEditor;
            // Contacts have no column-count editor, so only three settings are read here and only
            // three are written back.
            ultraNumericEditorColumnsTask.Value = ProgramSettings.NumberCustomFieldColumnsOnTaskEditor;
            ultraNumericEditorColumnsNote.Value = ProgramSettings.NumberCustomFieldColumnsOnNoteEditor;

            // UpdateData commits any pending grid edits into the data sources.
            ultraGridEvents.UpdateData();
            ultraGridTasks.UpdateData();
            ultraGridNotes.UpdateData();
            ultraGridContacts.UpdateData();

            // Set last so that rows loaded by InitializeGrid do not mark the dialog dirty.
            m_processEvents = true;
        }
        
        /// <summary>
        /// Does the same setup as the parameterless constructor but chooses the tab from
        /// initialTabType and can open the new-field prompt at once. Here m_processEvents is set
        /// before the column counts are read and UpdateData runs, whereas the other constructor
        /// sets it last.
        /// </summary>
        public FormCustomFields(DataType initialTabType, bool createNewField)
        {
            InitializeComponent();

            this.InitializeStrings();


            // The tab is chosen before CreateNewField runs below, since that adds the field to the
            // active tab's list and grid. Any other DataType leaves the designer's default tab.
            switch (initialTabType)
            {
                // Each type maps to the same tab index that ActiveGrid, ActiveDataSource,
                // ActiveDataType and ActiveCustomFieldList use.
                case DataType.DATA_EVENT:
                    ultraTabControl.ActiveTab = ultraTabControl.Tabs[0];
                    ultraTabControl.SelectedTab = ultraTabControl.Tabs[0]; 
                    break;
                case DataType.DATA_TASK:
                    ultraTabControl.ActiveTab = ultraTabControl.Tabs[1];
                    ultraTabControl.SelectedTab = ultraTabControl.Tabs[1]; 
                    break;
                case DataType.DATA_NOTE:
                    ultraTabControl.ActiveTab = ultraTabControl.Tabs[2];
                    ultraTabControl.SelectedTab = ultraTabControl.Tabs[2]; 
                    break;
                case DataType.DATA_CONTACT:
                    ultraTabControl.ActiveTab = ultraTabControl.Tabs[3];
                    ultraTabControl.SelectedTab = ultraTabControl.Tabs[3]; 
                    break;
            }

            // The grids load after the tab is chosen, so the Format editor refresh at the end of
            // each InitializeGrid call applies to the chosen tab's grid rather than to the events
            // grid.
            this.InitializeGrid(DataType.DATA_EVENT);
            this.InitializeGrid(DataType.DATA_TASK);
            this.InitializeGrid(DataType.DATA_NOTE);
            this.InitializeGrid(DataType.DATA_CONTACT);


            // Watch for any changes to customn fiels
            Utilities.CustomFields.CustomFieldAdded += new CustomFieldManager.CustomFieldAddedEventHandler(this.CustomFields_CustomFieldAdded);
            Utilities.CustomFields.CustomFieldModified += new CustomFieldManager.CustomFieldModifiedEventHandler(this.CustomFields_CustomFieldModified);
            Utilities.CustomFields.CustomFieldRemoved += new CustomFieldManager.CustomFieldRemovedEventHandler(this.CustomFields_CustomFieldRemoved);

            // From here on, row changes raised by UpdateData or CreateNewField count as edits.
            m_processEvents = true;

            ultraNumericEditorColumnsEvent.Value = ProgramSettings.NumberCustomFieldColumnsOnEventEditor;
            ultraNumericEditorColumnsTask.Value = ProgramSettings.NumberCustomFieldColumnsOnTaskEditor;
            ultraNumericEditorColumnsNote.Value = ProgramSettings.NumberCustomFieldColumnsOnNoteEditor;

            ultraGridEvents.UpdateData();
            ultraGridTasks.UpdateData();
            ultraGridNotes.UpdateData();
            ultraGridContacts.UpdateData();

            // Opens the new-field prompt at once on the chosen tab. Cancelling it leaves the
            // dialog open with no new row.
            if (createNewField)
            {
                // ShowDialog blocks, so the constructor does not return until the prompt is
                // closed.
                this.CreateNewField();
            }
        }
        #endregion Construction/Destruction

        #region Initialization

        /// <summary>
        /// Sets every caption the user sees from the SR string table, fills the field-type list,
        /// and relabels each format choice with sample output.
        /// </summary>
        protected override void InitializeStrings()
        {
            // Without the string table, the designer's English captions stay and the field-type
            // list stays empty.
            if (SR.IsInitialized)
            {
                ultraLabelColumnsEvent.Text = SR.GetString("NUMBER_OF_CUSTOM_FIELD_COLUMNS_ON_EVENT_EDITOR_LABEL");
                ultraLabelColumnsTask.Text = SR.GetString("NUMBER_OF_CUSTOM_FIELD_COLUMNS_ON_EVENT_EDITOR_LABEL");
                ultraLabelColumnsNote.Text = SR.GetString("NUMBER_OF_CUSTOM_FIELD_COLUMNS_ON_EVENT_EDITOR_LABEL");

                // Tools are looked up by key, so only the text shown changes. The keys that
                // ToolClick switches on stay the same.
                ultraToolbarsManager.Tools[TOOL_NEW_FIELD].SharedProps.Caption = SR.GetString("NEW_FIELD");
                ultraToolbarsManager.Tools[TOOL_DELETE_FIELD].SharedProps.Caption = SR.GetString("DELETE_FIELD");
                ultraToolbarsManager.Tools[TOOL_MOVE_UP].SharedProps.Caption = SR.GetString("MOVE_UP");
                ultraToolbarsManager.Tools[TOOL_MOVE_DOWN].SharedProps.Caption = SR.GetString("MOVE_DOWN");

                // Tabs are found by the keys given to them in InitializeComponent rather than by
                // index, so this block does not depend on the tab order.
                ultraTabControl.Tabs["Events"].Text = SR.GetString("EVENT_FIELDS");
                ultraTabControl.Tabs["Tasks"].Text = SR.GetString("TASK_FIELDS");
                ultraTabControl.Tabs["Notes"].Text = SR.GetString("NOTE_FIELDS");
                ultraTabControl.Tabs["Contacts"].Text = SR.GetString("CONTACT_FIELDS");
                
                // Each grid has its own band and columns, so the three visible headers are set
                // once per grid. The hidden UID column is left as it is.
                ultraGridEvents.DisplayLayout.Bands[0].Columns[COL_FIELD_NAME].Header.Caption = SR.GetString("FIELD_NAME");
                ultraGridEvents.DisplayLayout.Bands[0].Columns[COL_FIELD_TYPE].Header.Caption = SR.GetString("FIELD_TYPE");
                ultraGridEvents.DisplayLayout.Bands[0].Columns[COL_FORMAT].Header.Caption = SR.GetString("FORMAT");

                ultraGridTasks.DisplayLayout.Bands[0].Columns[COL_FIELD_NAME].Header.Caption = SR.GetString("FIELD_NAME");
                ultraGridTasks.DisplayLayout.Bands[0].Columns[COL_FIELD_TYPE].Header.Caption = SR.GetString("FIELD_TYPE");
                ultraGridTasks.DisplayLayout.Bands[0].Columns[COL_FORMAT].Header.Caption = SR.GetString("FORMAT");

                ultraGridNotes.DisplayLayout.Bands[0].Columns[COL_FIELD_NAME].Header.Caption = SR.GetString("FIELD_NAME");
                ultraGridNotes.DisplayLayout.Bands[0].Columns[COL_FIELD_TYPE].Header.Caption = SR.GetString("FIELD_TYPE");
                ultraGridNotes.DisplayLayout.Bands[0].Columns[COL_FORMAT].Header.Caption = SR.GetString("FORMAT");

                ultraGridContacts.DisplayLayout.Bands[0].Columns[COL_FIELD_NAME].Header.Caption = SR.GetString("FIELD_NAME");
                ultraGridContacts.DisplayLayout.Bands[0].Columns[COL_FIELD_TYPE].Header.Caption = SR.GetString("FIELD_TYPE");
                ultraGridContacts.DisplayLayout.Bands[0].Columns[COL_FORMAT].Header.Caption = SR.GetString("FORMAT");

                ultraButtonHelp.Text = SR.GetString("HELP");
                ultraButtonOK.Text = SR.GetString("OK");
                ultraButtonCancel.Text = SR.GetString("CANCEL");

                // Cleared first so that a repeated call does not list each type twice. The editor
                // sorts its items in ascending order, so the order of the Adds does not set the
                // display order.
                ultraComboEditorFieldType.Items.Clear();
                // Each item's data value is the CustomFieldTypeEnum value stored in the Type cell,
                // and its text is the localized name. URL alone uses a fixed caption.
                ultraComboEditorFieldType.Items.Add(CustomFieldTypeEnum.CURRENCY, SR.GetString("CURRENCY"));
                ultraComboEditorFieldType.Items.Add(CustomFieldTypeEnum.DATE, SR.GetString("DATE"));
                ultraComboEditorFieldType.Items.Add(CustomFieldTypeEnum.DATE_AND_TIME, SR.GetString("DATE_AND_TIME"));
                ultraComboEditorFieldType.Items.Add(CustomFieldTypeEnum.DURATION, SR.GetString("DURATION"));
                ultraComboEditorFieldType.Items.Add(CustomFieldTypeEnum.INTEGER, SR.GetString("INTEGER"));
                ultraComboEditorFieldType.Items.Add(CustomFieldTypeEnum.NUMBER, SR.GetString("NUMBER"));
                ultraComboEditorFieldType.Items.Add(CustomFieldTypeEnum.PERCENT, SR.GetString("PERCENT"));
                ultraComboEditorFieldType.Items.Add(CustomFieldTypeEnum.TEXT, SR.GetString("TEXT"));
                ultraComboEditorFieldType.Items.Add(CustomFieldTypeEnum.TIME, SR.GetString("TIME"));
                ultraComboEditorFieldType.Items.Add(CustomFieldTypeEnum.URL, "URL");
                ultraComboEditorFieldType.Items.Add(CustomFieldTypeEnum.YESNO, SR.GetString("YES_NO"));
                ultraComboEditorFieldType.Items.Add(CustomFieldTypeEnum.VALUE_LIST, SR.GetString("VALUE_LIST"));
                // Only the combo editor's own style is set here. In the grids, the Type columns
                // are forced to DropDownList, by the designer for events and by the
                // InitializeLayout handlers for all four grids.
                ultraComboEditorFieldType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;

                // Each format choice is shown as that format applied to a sample value, so users
                // see the result rather than the code. Example in an English culture: "N2" shows
                // 1234.56789 as 1,234.57 and "F0" shows it as 1235. "P1" shows 0.123456789 as 12.3
                // with a percent sign, and the date formats use the current time.
                DateTime now = DateTime.Now;
                double number = 1234.56789;
                double percent = 0.123456789;

                foreach (ValueListItem item in ultraComboEditorFormatDate.Items)
                {
                    // DataValue stays the format string stored in the Format cell; only the text
                    // shown changes.
                    item.DisplayText = now.ToString(item.DataValue.ToString());
                }

                // The date-and-time choices defined in InitializeComponent are "g" and "f", and
                // the date choices are "d" and "D". Each is shown as the current time formatted
                // that way.
                foreach (ValueListItem item in ultraComboEditorFormatDateTime.Items)
                {
                    item.DisplayText = now.ToString(item.DataValue.ToString());
                }

                // The number list holds G, N0 to N4, F0 to F4 and E0 to E3, and each is shown as
                // the same sample value formatted with it.
                foreach (ValueListItem item in ultraComboEditorFormatNumber.Items)
                {
                    item.DisplayText = number.ToString(item.DataValue.ToString());
                }


                // The percent choices are P and P0 to P3. The P format multiplies by 100, so the
                // sample 0.123456789 shows as about 12 percent.
                foreach (ValueListItem item in ultraComboEditorFormatPercent.Items)
                {
                    item.DisplayText = percent.ToString(item.DataValue.ToString());
                }

                // This hint appears in grey italics in an empty value-list cell, as set by the
                // NullTextAppearance in InitializeComponent.
                ultraTextEditorValueList.NullText = SR.GetString("USE_SEMICOLONS_TO_SEPARATE_VALUES");
            }
        }
        #endregion Initialization

        #region Private Methods

        /// <summary>
        /// Gets the data source for the specified data type.
        /// </summary>
        private UltraDataSource GetDataSource(DataType dataType)
        {
            // Used by the manager's event handlers, which receive a DataType rather than a tab
            // index. It maps the four types to the same data sources as InitializeGrid and
            // SaveCustomFields.
            UltraDataSource dataSource = null;

            // An unknown DataType gives null.
            switch (dataType)
            {
                case DataType.DATA_EVENT: dataSource = ultraDataSourceEvents; break;
                case DataType.DATA_TASK: dataSource = ultraDataSourceTasks; break;
                case DataType.DATA_NOTE: dataSource = ultraDataSourceNotes; break;
                case DataType.DATA_CONTACT: dataSource = ultraDataSourceContacts; break;
            }

            return dataSource;
        }

        /// <summary>
        /// Gets the custom field row in the data source.
        /// </summary>
        private UltraDataRow GetDataRow(UltraDataSource dataSource, string id)
        {
            // A null dataSource throws when Rows is read, and a null UID cell throws on ToString,
            // so callers need a known DataType and rows whose UID is set.
            UltraDataRow dataRow = null;

            // This is a linear scan on the UID string. It returns the first match, or null when no
            // row carries the id.
            foreach (UltraDataRow row in dataSource.Rows)
            {
                // String == compares ordinally and is case-sensitive, so UIDs must match exactly.
                if (row.GetCellValue(COL_UID).ToString() == id)
                {
                    dataRow = row;
                    break;
                }
            }

            return dataRow;
        }

        /// <summary>
        /// Initialize a grid.
        /// </summary>
        private void InitializeGrid(DataType dataType)
        {
            // When there is no manager, the grid is left empty.
            if (Utilities.CustomFields != null)
            {
                // An unknown DataType leaves both variables null, and SuspendBindingNotifications
                // then throws, so dataType must be one of the four types.
                UltraDataSource dataSource = null;
                CustomFieldList customFields = null;

                switch (dataType)
                {
                    case DataType.DATA_EVENT: dataSource = ultraDataSourceEvents; customFields = Utilities.CustomFields.EventFields; break;
                    case DataType.DATA_TASK: dataSource = ultraDataSourceTasks; customFields = Utilities.CustomFields.TaskFields; break;
                    case DataType.DATA_NOTE: dataSource = ultraDataSourceNotes; customFields = Utilities.CustomFields.NoteFields; break;
                    case DataType.DATA_CONTACT: dataSource = ultraDataSourceContacts; customFields = Utilities.CustomFields.ContactFields; break;
                }

                // Notifications are held while the rows are added one by one. They are resumed
                // with a reset in finally, so the grid still refreshes if an Add throws.
                dataSource.SuspendBindingNotifications();
                try
                {
                    // Rows are added in the manager's list order, and that grid order is what
                    // SaveCustomFields later writes back as field positions.
                    foreach (CustomField customField in customFields.Fields)
                    {
                        // The values are positional and must follow the data source's column
                        // order: name, UID, type, format.
                        dataSource.Rows.Add(new object[]{
                                   customField.Name, 
                                   customField.UID,
                                   customField.Type,
                                   customField.Format});
                    }
                }
                finally
                {
                    dataSource.ResumeBindingNotifications(true);
                }

                // The grid refreshed here is the one on the active tab, not necessarily the grid
                // for dataType. The others are refreshed by ultraTabControl_ActiveTabChanged when
                // they are shown.
                foreach (UltraGridRow row in ActiveGrid.Rows)
                {
                    UpdateFormatEditor(row);
                }
            }
        }

        /// <summary>
        /// Saves changes made to the custom fields.
        /// </summary>
        private void SaveChanges()
        {
            // The four types are reconciled in this order. An exception in one leaves the later
            // types unsaved, while the earlier ones have already been written to the manager.
            SaveCustomFields(DataType.DATA_EVENT);
            SaveCustomFields(DataType.DATA_TASK);
            SaveCustomFields(DataType.DATA_NOTE);
            SaveCustomFields(DataType.DATA_CONTACT);
        }

        /// <summary>
        /// Saves changes made to custom fields.
        /// </summary>
        private void SaveCustomFields(DataType dataType)
        {
            // Brings the manager's list for one data type in line with its grid. Rows with unknown
            // UIDs are added, kept fields are moved and updated, and fields with no row left are
            // deleted.
            Dictionary<string, CustomField> oldCustomFields = new Dictionary<string, CustomField>();
            CustomFieldList customFields = null;
            UltraDataSource dataSource = null;
            UltraGrid grid = null;

            // Each type brings together its stored list, its data source and its grid, and all
            // three are used together below.
            switch (dataType)
            {
                case DataType.DATA_EVENT:
                    customFields = Utilities.CustomFields.EventFields;
                    dataSource = ultraDataSourceEvents;
                    grid = ultraGridEvents;
                    break;
                case DataType.DATA_TASK:
                    customFields = Utilities.CustomFields.TaskFields;
                    dataSource = ultraDataSourceTasks;
                    grid = ultraGridTasks;
                    break;
                case DataType.DATA_NOTE:
                    customFields = Utilities.CustomFields.NoteFields;
                    dataSource = ultraDataSourceNotes;
                    grid = ultraGridNotes;
                    break;
                case DataType.DATA_CONTACT:
                    customFields = Utilities.CustomFields.ContactFields;
                    dataSource = ultraDataSourceContacts;
                    grid = ultraGridContacts;
                    break;
            }

            // This list starts with every stored UID. Each grid row that matches one takes it out,
            // so what remains after the loop is the set the user deleted. Example: stored A, B, C
            // with grid rows C, A leaves only B.
            List<string> removedUIDs = new List<string>();

            // Record existing custom fields
            foreach (CustomField customField in customFields.Fields)
            {
                // Dictionary.Add throws ArgumentException if two stored fields share a UID, so the
                // stored list must hold unique UIDs.
                oldCustomFields.Add(customField.UID, customField);
                removedUIDs.Add(customField.UID);
            }

            // Loop through the data source and insert new fields and move fields where necessary
            for (int i = 0; i < dataSource.Rows.Count; i++)
            {
                // Row i of the grid supplies both the field's values and its target position i in
                // the list.
                UltraGridRow row = grid.Rows[i];
                // The loop bound is the data source's row count, while the values come from
                // grid.Rows, so both must hold the same rows. ToString is called on the name,
                // format and UID cells, so a null in any of them throws and stops the save.
                string name = row.GetCellValue(COL_FIELD_NAME).ToString();
                // The cast unboxes the cell value, so the Type cell must hold a
                // CustomFieldTypeEnum. Any other value throws InvalidCastException.
                CustomFieldTypeEnum type = (CustomFieldTypeEnum)row.GetCellValue(COL_FIELD_TYPE);
                string format = row.GetCellValue(COL_FORMAT).ToString();

                // A blank format gets the type's default. Example: a CURRENCY row with no format
                // is stored as "C". INTEGER, TEXT, URL, YESNO, DURATION and VALUE_LIST have no
                // default and keep the empty string.
                if (format.Length == 0)
                {
                    switch (type)
                    {
                        case CustomFieldTypeEnum.CURRENCY: format = "C"; break;
                        case CustomFieldTypeEnum.DATE: format = "d"; break;
                        case CustomFieldTypeEnum.DATE_AND_TIME: format = "g"; break;
                        case CustomFieldTypeEnum.NUMBER: format = "G"; break;
                        case CustomFieldTypeEnum.PERCENT: format = "P"; break;
                        case CustomFieldTypeEnum.TIME: format = "t"; break;
                    }
                }

                string uid = row.GetCellValue(COL_UID).ToString();
                CustomField customField = null;

                // A UID that is not found leaves customField null, which sends the row to the add
                // branch below. This is the case for rows created in this dialog.
                oldCustomFields.TryGetValue(uid, out customField);

                // Worked example with stored fields A and B and grid rows B and N, where N is new:
                // row 0 is B, which is found at index 1 and moved to 0. Row 1 is N, which is
                // unknown, so it is added. A stays in removedUIDs and is deleted after the loop.
                if (customField != null)
                {
                    // Taking the UID out here keeps a matched field from being deleted after the
                    // loop.
                    removedUIDs.Remove(customField.UID);

                    // Move the field if it was moved
                    if (customFields.Fields.IndexOf(customField) != i)
                    {
                        // Example: with stored A, B, C and grid rows C, A, field C sits at index
                        // 2, not 0, so it is moved to position 0.
                        Utilities.CustomFields.MoveField(i, uid);
                    }

                    // Update the field if it was changed
                    if (customField.Name != name || customField.Format != format || customField.Type != type) 
                    {
                        // The replacement keeps the UID, so the grid rows and the change events
                        // still match it, and it gets a fresh timestamp.
                        CustomField newCustomField = new CustomField();
                        // A field is replaced only when its name, format or type differs, so a row
                        // that is unchanged keeps its old timestamp.
                        newCustomField.Name = name;
                        newCustomField.Type = type;
                        newCustomField.Format = format;
                        newCustomField.TimeStampTicks = Utilities.GetCurrentTimestamp().Ticks;
                        newCustomField.UID = uid;

                        Utilities.CustomFields.UpdateCustomField(dataType, newCustomField);
                    }
                }
                else
                {
                    // Add the field if it is new
                    CustomField newCustomField = new CustomField();
                    // A row added in this dialog gets its timestamp now, at save time, and not
                    // when the prompt created it.
                    newCustomField.Name = name;
                    newCustomField.Type = type;
                    newCustomField.Format = format;
                    newCustomField.TimeStampTicks = Utilities.GetCurrentTimestamp().Ticks;
                    newCustomField.UID = uid;

                    Utilities.CustomFields.AddCustomField(dataType, newCustomField);
                }
            }

            // Delete custom fields that were removed
            foreach (string uid in removedUIDs)
            {
                // This runs after all adds, moves and updates. Each UID left here belongs to a
                // stored field that no longer has a grid row.
                Utilities.CustomFields.DeleteCustomField(dataType, uid);
            }
        }

        /// <summary>
        /// Updates the toolbar.
        /// </summary>
        private void UpdateToolbar()
        {
            // Called from the selection, row-activation, cell-activation and tab-change handlers
            // and after each move. New Field is not touched here; only the other three tools
            // depend on the grid state.
            UltraGrid grid = this.ActiveGrid;

            // Delete needs an active row or any selection.
            ultraToolbarsManager.Tools[TOOL_DELETE_FIELD].SharedProps.Enabled = grid.ActiveRow != null ||
                                                                                grid.Selected.Rows.Count > 0;
            // Move Up and Move Down need exactly one selected row, or no selection and an active
            // row, and that row must not be at the edge. Example: with three rows and the last one
            // selected, Move Up is on and Move Down is off. With two rows selected, both are off.
            ultraToolbarsManager.Tools[TOOL_MOVE_UP].SharedProps.Enabled = (grid.Selected.Rows.Count == 1 && grid.Selected.Rows[0].Index != 0) ||
                                                                           (grid.Selected.Rows.Count == 0 && grid.ActiveRow != null && grid.ActiveRow.Index > 0);
            ultraToolbarsManager.Tools[TOOL_MOVE_DOWN].SharedProps.Enabled = (grid.Selected.Rows.Count == 1 && grid.Selected.Rows[0].Index < grid.Rows.Count - 1) ||
                                                                             (grid.Selected.Rows.Count == 0 && grid.ActiveRow != null && grid.ActiveRow.Index < grid.Rows.Count - 1);
        }

        /// <summary>
        /// Shows the appropriate editor for the type of custom field.
        /// </summary>
        private void UpdateFormatEditor(UltraGridRow row)
        {
            // The Format cell's editor depends on the row's type, so this must run again whenever
            // the type changes or another grid is shown. The cast requires the Type cell to hold a
            // CustomFieldTypeEnum.
            CustomFieldTypeEnum type = (CustomFieldTypeEnum)row.Cells[COL_FIELD_TYPE].Value;

            // CURRENCY, TIME, TEXT, INTEGER, URL, YESNO and DURATION have no case of their own and
            // take the default branch.
            switch (type)
            {
                case CustomFieldTypeEnum.DATE:
                    // The combo editors are attached cell by cell, so one hidden editor control
                    // serves every row of this type in all four grids.
                    row.Cells[COL_FORMAT].EditorComponent = ultraComboEditorFormatDate;
                    row.Cells[COL_FORMAT].Style = ColumnStyle.DropDownList;
                    row.Cells[COL_FORMAT].Activation = Activation.AllowEdit;
                    // ResetBackColor removes the silver that the default branch set, for a row
                    // whose type changed from one without a format editor.
                    row.Cells[COL_FORMAT].Appearance.ResetBackColor();
                    break;

                case CustomFieldTypeEnum.DATE_AND_TIME:
                    row.Cells[COL_FORMAT].EditorComponent = ultraComboEditorFormatDateTime;
                    row.Cells[COL_FORMAT].Style = ColumnStyle.DropDownList;
                    row.Cells[COL_FORMAT].Activation = Activation.AllowEdit;
                    row.Cells[COL_FORMAT].Appearance.ResetBackColor();
                    break;

                case CustomFieldTypeEnum.NUMBER:
                    row.Cells[COL_FORMAT].EditorComponent = ultraComboEditorFormatNumber;
                    row.Cells[COL_FORMAT].Style = ColumnStyle.DropDownList;
                    row.Cells[COL_FORMAT].Activation = Activation.AllowEdit;
                    row.Cells[COL_FORMAT].Appearance.ResetBackColor();
                    break;

                case CustomFieldTypeEnum.PERCENT:
                    row.Cells[COL_FORMAT].EditorComponent = ultraComboEditorFormatPercent;
                    row.Cells[COL_FORMAT].Style = ColumnStyle.DropDownList;
                    row.Cells[COL_FORMAT].Activation = Activation.AllowEdit;
                    row.Cells[COL_FORMAT].Appearance.ResetBackColor();
                    break;

                // For a value list, the Format cell holds the list items themselves, typed as text
                // separated by semicolons.
                case CustomFieldTypeEnum.VALUE_LIST:
                    row.Cells[COL_FORMAT].EditorComponent = ultraTextEditorValueList;
                    row.Cells[COL_FORMAT].Style = ColumnStyle.Default;
                    row.Cells[COL_FORMAT].Activation = Activation.AllowEdit;
                    row.Cells[COL_FORMAT].Appearance.ResetBackColor();
                    break;

                // Types without a format choice, such as TEXT or INTEGER, get a grey read-only
                // cell and lose any format they had.
                default:
                    row.Cells[COL_FORMAT].Activation = Activation.NoEdit;
                    row.Cells[COL_FORMAT].Style = ColumnStyle.Default;
                    row.Cells[COL_FORMAT].Appearance.BackColor = System.Drawing.Color.Silver;
                    row.Cells[COL_FORMAT].EditorComponent = null;
                    // The default branch also runs while the grids load and when tabs change.
                    // Example: a stored CURRENCY field with format "C" shows an empty Format cell,
                    // and because that cell is blank, SaveCustomFields writes "C" back and sees no
                    // change.
                    row.Cells[COL_FORMAT].Value = "";
                    break;
            }
        }

        /// <summary>
        /// Asks for a new custom field and adds it to the active grid.
        /// </summary>
        private void CreateNewField()
        {
            // The using block disposes the prompt once its CustomField has been read.
            using (FormNewCustomField form = new FormNewCustomField(this.ActiveCustomFieldList))
            {
                form.StartPosition = FormStartPosition.CenterParent;

                // Cancelling the prompt changes nothing.
                if (form.ShowDialog() == DialogResult.OK)
                {
                    // The field is only placed in the grid here. It reaches the manager through
                    // SaveCustomFields when OK is pressed.
                    CustomField customField = form.CustomField;

                    // Same positional column order as in InitializeGrid: name, UID, type, format.
                    this.ActiveDataSource.Rows.Add(new object[]{
                                   customField.Name, 
                                   customField.UID,
                                   customField.Type,
                                   customField.Format});

                    // Set explicitly, because adding a field is an edit whatever m_processEvents
                    // holds.
                    m_dirty = true;

                    foreach (UltraGridRow row in ActiveGrid.Rows)
                    {
                        // The data source add gives no grid row, so the grid row is found by
                        // matching UID.
                        if (row.GetCellValue(COL_UID).ToString() == customField.UID)
                        {
                            // Only the new row stays selected, so Delete and Move act on it. Its
                            // Format editor is then set for its type.
                            this.ActiveGrid.Selected.Rows.Clear();
                            row.Selected = true;
                            row.Activate();

                            // This call is needed because the row add runs no code that sets an
                            // editor: ultraDataSource_RowAdded only updates m_dirty.
                            this.UpdateFormatEditor(row);
                            
                            break;
                        }
                    }

                    
                }
            }
        }

        /// <summary>
        /// Deletes the selected or active fields.
        /// </summary>
        private void DeleteField()
        {
            UltraGrid grid = this.ActiveGrid;

            // The field to delete is confirmed (or picked) in FormDeleteCustomField first; only
            // its row stays selected for the deletion below.
            UltraGridRow current = grid.Selected.Rows.Count > 0 ? grid.Selected.Rows[0] : grid.ActiveRow;
            // An empty name is passed when there is neither a selected row nor an active row.
            using (FormDeleteCustomField form = new FormDeleteCustomField(this.ActiveCustomFieldList, this.ActiveDataType, current == null ? "" : current.GetCellValue(COL_FIELD_NAME).ToString()))
            {
                // Any result other than OK returns before a row is touched.
                if (form.ShowDialog(this) != DialogResult.OK)
                    return;
                grid.Selected.Rows.Clear();
                // Selects each row whose UID equals DeletedFieldId. With unique UIDs that is one
                // row, or none if the prompt named a field that this grid does not show.
                foreach (UltraGridRow row in grid.Rows)
                    if (row.GetCellValue(COL_UID).ToString() == form.DeletedFieldId)
                        row.Selected = true;
                // Returning here, when no row matched, stops the ActiveRow fallback below from
                // deleting a row that the prompt did not name.
                if (grid.Selected.Rows.Count == 0)
                    return;
            }

            if (grid.Selected.Rows.Count > 0)
            {
                // This runs backwards because each Delete takes the row out of Selected.Rows,
                // which shifts the later indexes.
                for (int i = grid.Selected.Rows.Count - 1; i >= 0; i--)
                {
                    // Delete(false) removes the row without the grid's confirmation prompt.
                    grid.Selected.Rows[i].Delete(false);
                    m_dirty = true;
                }
            }
            else if (grid.ActiveRow != null)
            {
                grid.ActiveRow.Delete(false);
            }
        }

        /// <summary>
        /// Moves the selected or active field up.
        /// </summary>
        private void MoveUp()
        {
            UltraGrid grid = this.ActiveGrid;

            // A single selected row takes precedence over the active row. UpdateToolbar disables
            // this tool for the first row, which keeps the target index at 0 or above.
            if (grid.Selected.Rows.Count == 1)
            {
                // SaveCustomFields takes each field's position from grid.Rows, so the order set
                // here is the order that gets saved.
                grid.Rows.Move(grid.Selected.Rows[0], grid.Selected.Rows[0].Index - 1);
            }
            else if (grid.ActiveRow != null)
            {
                grid.Rows.Move(grid.ActiveRow, grid.ActiveRow.Index - 1);
            }

            // The toolbar is refreshed because the moved row's index has changed.
            this.UpdateToolbar();
            // The move is marked dirty directly, because the data source handlers react only to
            // added rows, deleted rows and updated cells.
            m_dirty = true;
        }

        /// <summary>
        /// Moves the selected or active field down.
        /// </summary>
        private void MoveDown()
        {
            UltraGrid grid = this.ActiveGrid;

            // A single selected row takes precedence over the active row. UpdateToolbar disables
            // this tool for the last row, which keeps the target index below Rows.Count.
            if (grid.Selected.Rows.Count == 1)
            {
                // Mirrors MoveUp, with the target one row lower.
                grid.Rows.Move(grid.Selected.Rows[0], grid.Selected.Rows[0].Index + 1);
            }
            else if (grid.ActiveRow != null)
            {
                grid.Rows.Move(grid.ActiveRow, grid.ActiveRow.Index + 1);
            }

            this.UpdateToolbar();
            m_dirty = true;
        }
        #endregion Private Methods

        #region Private Events

        #region Toolbar

        /// <summary>
        /// Handles the ToolClick event of the toolbar.
        /// </summary>
        private void ultraToolbarsManager_ToolClick(object sender, ToolClickEventArgs e)
        {
            // An exception from any of the four actions is shown by ErrorHandler and does not
            // close the dialog.
            try
            {
                // The keys are the ButtonTool keys built in InitializeComponent from the TOOL_
                // constants. Any other key does nothing.
                switch (e.Tool.Key)
                {
                    case TOOL_NEW_FIELD: this.CreateNewField(); break;
                    case TOOL_DELETE_FIELD: this.DeleteField(); break;
                    case TOOL_MOVE_UP: this.MoveUp(); break;
                    case TOOL_MOVE_DOWN: this.MoveDown(); break;
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }
        #endregion Toolbar

        /// <summary>
        /// Rebuilds each grid's Format editors whenever its tab becomes active, because
        /// InitializeGrid refreshed only the grid that was active at load time.
        /// </summary>
        private void ultraTabControl_ActiveTabChanged(object sender, Infragistics.Win.UltraWinTabControl.ActiveTabChangedEventArgs e)
        {
            try
            {
                // The newly shown grid needs its toolbar state and Format editors refreshed.
                this.UpdateToolbar();

                foreach (UltraGridRow row in ActiveGrid.Rows)
                {
                    this.UpdateFormatEditor(row);
                }

                // Commits any pending edit in the newly active grid.
                this.ActiveGrid.UpdateData();
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Handles the CustomFieldRemoved event of the Utilities.CustomFields
        /// </summary>
        private void CustomFields_CustomFieldRemoved(object sender, CustomFieldEventArgs e)
        {
            try
            {
                // Rows removed on behalf of the manager are not user edits, so m_processEvents
                // stays off until finally restores it.
                m_processEvents = false;

                // GetDataSource returns null for an unknown type, and GetDataRow then throws. The
                // catch below shows that error.
                UltraDataSource dataSource = this.GetDataSource(e.DataType);
                UltraDataRow row = this.GetDataRow(dataSource, e.CustomField.UID);

                // A field already deleted in this dialog has no row, and then nothing happens.
                if (row != null)
                {
                    dataSource.Rows.Remove(row);
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
            finally
            {
                // The flag is set to true here, not restored to its earlier value, even if it was
                // false when the handler was entered.
                m_processEvents = true;
            }
        }

        /// <summary>
        /// Handles the CustomFieldModified event of the Utilities.CustomFields
        /// </summary>
        private void CustomFields_CustomFieldModified(object sender, CustomFieldEventArgs e)
        {
            // Off the UI thread, the call is reposted to this form with BeginInvoke and returns.
            // It is dropped once the form is closing or being disposed.
            if (Utilities.MainForm.InvokeRequired)
            {
                // The thread check is made on Utilities.MainForm, while the call is posted through
                // this form.
                if (!this.Disposing && !m_closing)
                {
                    // The posted call comes back into this same method on the UI thread, where
                    // InvokeRequired is false, so the else branch runs.
                    this.BeginInvoke(new CustomFields_CustomFieldModifiedDelegate(CustomFields_CustomFieldModified), new object[]{sender, e});
                }
            }
            else
            {
                try
                {
                    m_processEvents = false;

                    UltraDataSource dataSource = this.GetDataSource(e.DataType);
                    UltraDataRow row = this.GetDataRow(dataSource, e.CustomField.UID);

                    // A UID that is not in the grid is ignored. A type written here also rebuilds
                    // the row's Format editor through ultraDataSource_CellDataUpdated.
                    if (row != null)
                    {
                        row.SetCellValue(COL_FIELD_NAME, e.CustomField.Name);
                        row.SetCellValue(COL_FIELD_TYPE, e.CustomField.Type);
                        row.SetCellValue(COL_FORMAT, e.CustomField.Format);
                    }
                }
                catch (Exception ex)
                {
                    ErrorHandler.DisplayError(ex);
                }
                finally
                {
                    m_processEvents = true;
                }
            }
        }

        /// <summary>
        /// Handles the CustomFieldAdded event of the Utilities.CustomFields
        /// </summary>
        private void CustomFields_CustomFieldAdded(object sender, CustomFieldEventArgs e)
        {
            // Handles threads the same way as CustomFields_CustomFieldModified: it reposts from
            // other threads and drops the event once the form is closing or disposing.
            if (Utilities.MainForm.InvokeRequired)
            {
                if (!this.Disposing && !m_closing)
                {
                    this.BeginInvoke(new CustomFields_CustomFieldAddedDelegate(CustomFields_CustomFieldAdded), new object[]{sender, e});
                }
            }
            else
            {
                try
                {
                    m_processEvents = false;

                    UltraDataSource dataSource = this.GetDataSource(e.DataType);
                    UltraDataRow row = this.GetDataRow(dataSource, e.CustomField.UID);

                    // The row check means that if this event arrives for a field the grid already
                    // shows, such as one just saved from this dialog, no second row is added.
                    if (row == null)
                    {
                        dataSource.Rows.Add(new object[]{
                                                            e.CustomField.Name, 
                                                            e.CustomField.UID,
                                                            e.CustomField.Type,
                                                            e.CustomField.Format});
                    }
                }
                catch (Exception ex)
                {
                    ErrorHandler.DisplayError(ex);
                }
                finally
                {
                    m_processEvents = true;
                }
            }
        }

        #region Grids

        /// <summary>
        /// Handles the AfterSelectChange event of the UltraGridBase.
        /// </summary>
        private void ultraGrid_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
            try
            {
                // The selection, row-activation and cell-activation handlers share this body
                // because each of those events changes what Delete and Move act on.
                this.UpdateToolbar();
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Handles the AfterRowActivate event of the UltraGridBase.
        /// </summary>
        private void ultraGrid_AfterRowActivate(object sender, EventArgs e)
        {
            try
            {
                this.UpdateToolbar();
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }
        
        /// <summary>
        /// Handles the AfterCellActivate event of the UltraGridBase.
        /// </summary>
        private void ultraGrid_AfterCellActivate(object sender, EventArgs e)
        {
            try
            {
                this.UpdateToolbar();
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Handles the CellChange event of the UltraGrid.
        /// </summary>
        private void ultraGrid_CellChange(object sender, CellEventArgs e)
        {
            try
            {
                if (e.Cell.Column.Key == COL_FIELD_TYPE)
                {   
                    // CellChange fires while the type drop-down is still in edit mode, when
                    // e.Cell.Value still holds the old type. Leaving the cell commits the new
                    // type, so the switch below sees it.
                    this.ActiveGrid.PerformAction(UltraGridAction.DeactivateCell);
                    // After any type change, the active cell is therefore the first cell of the
                    // last row, not the row that was edited.
                    this.ActiveGrid.PerformAction(UltraGridAction.LastRowFirstColumn);
                    // Update is Control.Update, which repaints the grid's invalidated area at
                    // once.
                    this.ActiveGrid.Update();

                    // Choosing a new type resets the format to that type's default. Example:
                    // switching to PERCENT sets "P", and switching to TEXT clears it. CURRENCY and
                    // TIME are cleared here and only get "C" and "t" when SaveCustomFields runs.
                    switch ((CustomFieldTypeEnum)e.Cell.Value)
                    {
                        // DATE, DATE_AND_TIME, NUMBER and PERCENT get the same defaults here as
                        // SaveCustomFields gives to a blank format.
                        case CustomFieldTypeEnum.DATE: e.Cell.Row.Cells[COL_FORMAT].Value = "d"; break;
                        case CustomFieldTypeEnum.DATE_AND_TIME: e.Cell.Row.Cells[COL_FORMAT].Value = "g"; break;
                        case CustomFieldTypeEnum.NUMBER: e.Cell.Row.Cells[COL_FORMAT].Value = "G"; break;
                        case CustomFieldTypeEnum.PERCENT: e.Cell.Row.Cells[COL_FORMAT].Value = "P"; break;
                        default: e.Cell.Row.Cells[COL_FORMAT].Value = ""; break;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }
        #endregion Grids

        #region Data Sources
        /// <summary>
        /// Handles the CellDataUpdated event of the UltraDataSource.
        /// </summary>
        private void ultraDataSource_CellDataUpdated(object sender, CellDataUpdatedEventArgs e)
        {
            try
            {
                // Writes made by the manager's event handlers run with m_processEvents false, so
                // they do not mark the dialog dirty.
                if (m_processEvents)
                {
                    m_dirty = true;
                }

                // A type change, whether from the user or the manager, needs the row's Format
                // editor rebuilt. The grid row is found by its UID.
                if (e.Column.Key == COL_FIELD_TYPE)
                {
                    string uid = e.Row.GetCellValue(COL_UID).ToString();

                    // Only ActiveGrid is searched, so a type that the manager writes into another
                    // tab's data source gets its editor when that tab is next shown.
                    foreach (UltraGridRow row in ActiveGrid.Rows)
                    {
                        if (row.Cells[COL_UID].Value.ToString() == uid)
                        {
                            UpdateFormatEditor(row);
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Handles the RowAdded event of the UltraDataSource.
        /// </summary>
        private void ultraDataSource_RowAdded(object sender, RowAddedEventArgs e)
        {
            try
            {
                // Rows loaded in the constructor arrive before m_processEvents is set, so only
                // later additions count as edits.
                if (m_processEvents)
                {
                    // m_processEvents is true from the constructor's end onwards, except while a
                    // manager handler runs, so rows from the new-field prompt count as edits.
                    m_dirty = true;
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }

        }

        /// <summary>
        /// Handles the RowDeleted event of the UltraDataSource.
        /// </summary>
        private void ultraDataSource_RowDeleted(object sender, RowDeletedEventArgs e)
        {
            try
            {
                // Deletions made while m_processEvents is off, as in
                // CustomFields_CustomFieldRemoved, do not count as edits.
                if (m_processEvents)
                {
                    m_dirty = true;
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }
        #endregion Data Sources

        #region Buttons
        /// <summary>
        /// Handles the Click event of ultraButtonOK.
        /// </summary>
        private void ultraButtonOK_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Set first so that Added and Modified events arriving from other threads during
                // or after the save are not posted to a closing form.
                m_closing = true;

                // Grid edits reach the manager only here. Cancel and Esc leave the manager's lists
                // as they were.
                if (m_dirty)
                {
                    // When nothing marked the dialog dirty, OK makes no calls to the manager's
                    // field lists.
                    this.SaveChanges();
                }

                // Column counts are saved even when no field changed. The editors limit them to 1
                // through 8.
                ProgramSettings.NumberCustomFieldColumnsOnEventEditor = Convert.ToInt32(ultraNumericEditorColumnsEvent.Value);
                // Convert.ToInt32 turns each editor's boxed Value into the int that the settings
                // take.
                ProgramSettings.NumberCustomFieldColumnsOnTaskEditor = Convert.ToInt32(ultraNumericEditorColumnsTask.Value);
                ProgramSettings.NumberCustomFieldColumnsOnNoteEditor = Convert.ToInt32(ultraNumericEditorColumnsNote.Value);

                // DialogResult is set before Close, so the caller of ShowDialog sees OK.
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ae)
            {
                // A failed save shows the error and leaves the dialog open.
                ErrorHandler.DisplayError(ae);
            }
        }

        /// <summary>
        /// Handles the Click event of ultraButtonCancel.
        /// </summary>
        private void ultraButtonCancel_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Nothing is written. The grid edits are simply discarded with the form.
                DialogResult = DialogResult.Cancel;
                Close();
            }
            catch (Exception ae)
            {
                ErrorHandler.DisplayError(ae);
            }
        }

        /// <summary>
        /// Handles the Click event of ultraButtonHelp.
        /// </summary>
        private void ultraButtonHelp_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Opens this dialog's help page. F1 in the KeyDown handler comes here as well.
                Utilities.ShowHelp(this, "customdata.html");
            }
            catch (Exception ae)
            {
                ErrorHandler.DisplayError(ae);
            }
        }
        #endregion Buttons

        #region Form

        /// <summary>
        /// Handles the KeyDown event of the FormCustomFields.
        /// </summary>
        private void FormCustomFields_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                // KeyPreview is set in the designer, so these keys reach the form before the
                // focused grid.
                if (e.KeyCode == Keys.F1)
                {
                    // The handler is called with null event args, which ultraButtonHelp_Click does
                    // not read.
                    ultraButtonHelp_Click(sender, null);
                    // Handled keeps the key from being processed further by the focused control.
                    e.Handled = true;
                }
                else if (e.KeyCode == Keys.Escape)
                {
                    // Esc closes without saving. Closing a modal form this way reports Cancel.
                    Close();
                }
            }
            catch (Exception ae)
            {
                ErrorHandler.DisplayError(ae);
            }
        }
        #endregion Form

        #endregion Private Events

        private void ultraGridEvents_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                // The Type column is forced to a drop-down list, so only the types offered by
                // ultraComboEditorFieldType can be chosen. That keeps the cell a
                // CustomFieldTypeEnum, as the casts elsewhere expect.
                ultraGridEvents.DisplayLayout.Bands[0].Columns[COL_FIELD_TYPE].Style = ColumnStyle.DropDownList;
            }
            catch (Exception ae)
            {
                ErrorHandler.DisplayError(ae);
            }
        }

        /// <summary>
        /// The designer sets no Style on the Type column of the task, note and contact grids, so
        /// this handler is what makes it a drop-down list there.
        /// </summary>
        private void ultraGridTasks_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                ultraGridTasks.DisplayLayout.Bands[0].Columns[COL_FIELD_TYPE].Style = ColumnStyle.DropDownList;
            }
            catch (Exception ae)
            {
                ErrorHandler.DisplayError(ae);
            }
        }

        private void ultraGridNotes_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                ultraGridNotes.DisplayLayout.Bands[0].Columns[COL_FIELD_TYPE].Style = ColumnStyle.DropDownList;
            }
            catch (Exception ae)
            {
                ErrorHandler.DisplayError(ae);
            }
        }

        private void ultraGridContacts_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                ultraGridContacts.DisplayLayout.Bands[0].Columns[COL_FIELD_TYPE].Style = ColumnStyle.DropDownList;
            }
            catch (Exception ae)
            {
                ErrorHandler.DisplayError(ae);
            }
        }


        #region Private Delegates

        /// <summary>
        /// These signatures match the manager handlers, so BeginInvoke can repost a call with the
        /// same sender and arguments.
        /// </summary>
        private delegate void CustomFields_CustomFieldAddedDelegate(object source, CustomFieldEventArgs e);
        private delegate void CustomFields_CustomFieldDeletedDelegate(object source, CustomFieldEventArgs e);
        private delegate void CustomFields_CustomFieldModifiedDelegate(object source, CustomFieldEventArgs e);
        #endregion Private Delegates

        #region Dispose

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources
        /// </summary>
        /// <param name="disposing"><b>true</b> to release both managed and unmanaged resources; <b>false</b> to release only unmanaged resources.</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (Utilities.CustomFields != null)
                {
                    // Each subscription holds a reference to this form, so the handlers are
                    // removed here to stop the manager reaching the form after disposal. A new
                    // delegate for the same method and target removes the earlier one.
                    Utilities.CustomFields.CustomFieldAdded -= new CustomFieldManager.CustomFieldAddedEventHandler(this.CustomFields_CustomFieldAdded);
                    Utilities.CustomFields.CustomFieldModified -= new CustomFieldManager.CustomFieldModifiedEventHandler(this.CustomFields_CustomFieldModified);
                    Utilities.CustomFields.CustomFieldRemoved -= new CustomFieldManager.CustomFieldRemovedEventHandler(this.CustomFields_CustomFieldRemoved);
                }

                if (components != null)
                {
                    // components holds the data sources and the toolbar manager, which
                    // InitializeComponent created with this.components as their container.
                    components.Dispose();
                }
            }
            
            // The base call disposes the form's child controls.
            base.Dispose( disposing );
        }
        #endregion Dispose

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn fieldName = new Infragistics.Win.UltraWinGrid.UltraGridColumn(FormCustomFields.COL_FIELD_NAME);
            Infragistics.Win.UltraWinGrid.UltraGridColumn uid = new Infragistics.Win.UltraWinGrid.UltraGridColumn(FormCustomFields.COL_UID);
            Infragistics.Win.UltraWinGrid.UltraGridColumn fieldType = new Infragistics.Win.UltraWinGrid.UltraGridColumn(FormCustomFields.COL_FIELD_TYPE);
            Infragistics.Win.UltraWinGrid.UltraGridColumn formatColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn(FormCustomFields.COL_FORMAT);
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(FormCustomFields.COL_FIELD_NAME);
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(FormCustomFields.COL_UID);
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(FormCustomFields.COL_FIELD_TYPE);
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(FormCustomFields.COL_FORMAT);
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(FormCustomFields.COL_FIELD_NAME);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(FormCustomFields.COL_UID);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(FormCustomFields.COL_FIELD_TYPE);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(FormCustomFields.COL_FORMAT);
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn5 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(FormCustomFields.COL_FIELD_NAME);
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn6 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(FormCustomFields.COL_UID);
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn7 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(FormCustomFields.COL_FIELD_TYPE);
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn8 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(FormCustomFields.COL_FORMAT);
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(FormCustomFields.COL_FIELD_NAME);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(FormCustomFields.COL_UID);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(FormCustomFields.COL_FIELD_TYPE);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(FormCustomFields.COL_FORMAT);
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn9 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(FormCustomFields.COL_FIELD_NAME);
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn10 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(FormCustomFields.COL_UID);
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn11 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(FormCustomFields.COL_FIELD_TYPE);
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn12 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(FormCustomFields.COL_FORMAT);
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand4 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(FormCustomFields.COL_FIELD_NAME);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(FormCustomFields.COL_UID);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(FormCustomFields.COL_FIELD_TYPE);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(FormCustomFields.COL_FORMAT);
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn13 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(FormCustomFields.COL_FIELD_NAME);
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn14 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(FormCustomFields.COL_UID);
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn15 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(FormCustomFields.COL_FIELD_TYPE);
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn16 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(FormCustomFields.COL_FORMAT);
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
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
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem16 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem17 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem18 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem19 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem20 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem21 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem22 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem23 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem24 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.UltraWinToolbars.UltraToolbar _FormEvent_Toolbars_0_Toolbar = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Main");
            Infragistics.Win.UltraWinToolbars.ButtonTool new_field = new Infragistics.Win.UltraWinToolbars.ButtonTool(FormCustomFields.TOOL_NEW_FIELD);
            Infragistics.Win.UltraWinToolbars.ButtonTool deleteField = new Infragistics.Win.UltraWinToolbars.ButtonTool(FormCustomFields.TOOL_DELETE_FIELD);
            Infragistics.Win.UltraWinToolbars.ButtonTool moveUp = new Infragistics.Win.UltraWinToolbars.ButtonTool(FormCustomFields.TOOL_MOVE_UP);
            Infragistics.Win.UltraWinToolbars.ButtonTool moveDown = new Infragistics.Win.UltraWinToolbars.ButtonTool(FormCustomFields.TOOL_MOVE_DOWN);
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool ultraToolbarsButtonTool26 = new Infragistics.Win.UltraWinToolbars.ButtonTool(FormCustomFields.TOOL_NEW_FIELD);
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool ultraToolbarsButtonTool27 = new Infragistics.Win.UltraWinToolbars.ButtonTool(FormCustomFields.TOOL_DELETE_FIELD);
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool ultraToolbarsButtonTool28 = new Infragistics.Win.UltraWinToolbars.ButtonTool(FormCustomFields.TOOL_MOVE_UP);
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool ultraToolbarsButtonTool29 = new Infragistics.Win.UltraWinToolbars.ButtonTool(FormCustomFields.TOOL_MOVE_DOWN);
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            this.ultraComboEditorFieldType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraGridEvents = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraDataSourceEvents = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.panelColumnsEvent = new System.Windows.Forms.Panel();
            this.ultraNumericEditorColumnsEvent = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabelColumnsEvent = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraGridTasks = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraDataSourceTasks = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.panelColumnsTask = new System.Windows.Forms.Panel();
            this.ultraNumericEditorColumnsTask = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabelColumnsTask = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panelColumnsNote = new System.Windows.Forms.Panel();
            this.ultraNumericEditorColumnsNote = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabelColumnsNote = new Infragistics.Win.Misc.UltraLabel();
            this.ultraGridNotes = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraDataSourceNotes = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraGridContacts = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraDataSourceContacts = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.panelMain = new System.Windows.Forms.Panel();
            this.ultraComboEditorFormatNumber = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraTabControl = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraComboEditorFormatPercent = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraTextEditorValueList = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraComboEditorFormatDate = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraComboEditorFormatDateTime = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.panelMainBottom = new System.Windows.Forms.Panel();
            this.ultraButtonHelp = new Infragistics.Win.Misc.UltraButton();
            this.panel6 = new System.Windows.Forms.Panel();
            this.ultraButtonCancel = new Infragistics.Win.Misc.UltraButton();
            this.ultraButtonOK = new Infragistics.Win.Misc.UltraButton();
            this._FormEvent_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._FormEvent_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FormEvent_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FormEvent_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorFieldType)).BeginInit();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridEvents)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSourceEvents)).BeginInit();
            this.panelColumnsEvent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorColumnsEvent)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridTasks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSourceTasks)).BeginInit();
            this.panelColumnsTask.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorColumnsTask)).BeginInit();
            this.ultraTabPageControl3.SuspendLayout();
            this.panelColumnsNote.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorColumnsNote)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridNotes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSourceNotes)).BeginInit();
            this.ultraTabPageControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridContacts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSourceContacts)).BeginInit();
            this.panelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorFormatNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl)).BeginInit();
            this.ultraTabControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorFormatPercent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorValueList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorFormatDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorFormatDateTime)).BeginInit();
            this.panelMainBottom.SuspendLayout();
            this.panel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraComboEditorFieldType
            // 
            this.ultraComboEditorFieldType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.ultraComboEditorFieldType.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.ultraComboEditorFieldType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.ultraComboEditorFieldType.Location = new System.Drawing.Point(88, 75);
            this.ultraComboEditorFieldType.MaxDropDownItems = 16;
            this.ultraComboEditorFieldType.Name = "ultraComboEditorFieldType";
            this.ultraComboEditorFieldType.Size = new System.Drawing.Size(237, 21);
            this.ultraComboEditorFieldType.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            this.ultraComboEditorFieldType.TabIndex = 24;
            this.ultraComboEditorFieldType.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            this.ultraComboEditorFieldType.Visible = false;
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.ultraGridEvents);
            this.ultraTabPageControl1.Controls.Add(this.panelColumnsEvent);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(116, 1);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(545, 445);
            // 
            // ultraGridEvents
            // 
            this.ultraGridEvents.DataSource = this.ultraDataSourceEvents;
            appearance25.BorderColor = System.Drawing.Color.Transparent;
            appearance25.BorderColor2 = System.Drawing.Color.Transparent;
            this.ultraGridEvents.DisplayLayout.Appearance = appearance25;
            this.ultraGridEvents.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            fieldName.Header.VisiblePosition = 0;
            fieldName.Width = 233;
            uid.Header.VisiblePosition = 1;
            uid.Hidden = true;
            uid.Width = 166;
            fieldType.EditorComponent = this.ultraComboEditorFieldType;
            fieldType.Header.VisiblePosition = 2;
            fieldType.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            fieldType.Width = 167;
            formatColumn.Header.VisiblePosition = 3;
            formatColumn.Width = 126;
            ultraGridBand1.Columns.AddRange(new object[] {
            fieldName,
            uid,
            fieldType,
            formatColumn});
            this.ultraGridEvents.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ultraGridEvents.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraGridEvents.DisplayLayout.MaxColScrollRegions = 1;
            this.ultraGridEvents.DisplayLayout.MaxRowScrollRegions = 1;
            this.ultraGridEvents.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
            this.ultraGridEvents.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGridEvents.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGridEvents.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.ultraGridEvents.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.Select;
            this.ultraGridEvents.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.ultraGridEvents.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this.ultraGridEvents.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.ultraGridEvents.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ultraGridEvents.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.ExtendedAutoDrag;
            this.ultraGridEvents.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGridEvents.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraGridEvents.Location = new System.Drawing.Point(0, 0);
            this.ultraGridEvents.Name = "ultraGridEvents";
            this.ultraGridEvents.Size = new System.Drawing.Size(545, 405);
            this.ultraGridEvents.TabIndex = 0;
            this.ultraGridEvents.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            this.ultraGridEvents.AfterCellActivate += new System.EventHandler(this.ultraGrid_AfterCellActivate);
            this.ultraGridEvents.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ultraGridEvents_InitializeLayout);
            this.ultraGridEvents.AfterRowActivate += new System.EventHandler(this.ultraGrid_AfterRowActivate);
            this.ultraGridEvents.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ultraGrid_CellChange);
            this.ultraGridEvents.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.ultraGrid_AfterSelectChange);
            // 
            // ultraDataSourceEvents
            // 
            ultraDataColumn3.DataType = typeof(object);
            ultraDataColumn4.DataType = typeof(object);
            this.ultraDataSourceEvents.Band.Columns.AddRange(new object[] {
            ultraDataColumn1,
            ultraDataColumn2,
            ultraDataColumn3,
            ultraDataColumn4});
            this.ultraDataSourceEvents.CellDataUpdated += new Infragistics.Win.UltraWinDataSource.CellDataUpdatedEventHandler(this.ultraDataSource_CellDataUpdated);
            this.ultraDataSourceEvents.RowAdded += new Infragistics.Win.UltraWinDataSource.RowAddedEventHandler(this.ultraDataSource_RowAdded);
            this.ultraDataSourceEvents.RowDeleted += new Infragistics.Win.UltraWinDataSource.RowDeletedEventHandler(this.ultraDataSource_RowDeleted);
            // 
            // panelColumnsEvent
            // 
            this.panelColumnsEvent.Controls.Add(this.ultraNumericEditorColumnsEvent);
            this.panelColumnsEvent.Controls.Add(this.ultraLabelColumnsEvent);
            this.panelColumnsEvent.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelColumnsEvent.Location = new System.Drawing.Point(0, 405);
            this.panelColumnsEvent.Name = "panelColumnsEvent";
            this.panelColumnsEvent.Padding = new System.Windows.Forms.Padding(8);
            this.panelColumnsEvent.Size = new System.Drawing.Size(545, 40);
            this.panelColumnsEvent.TabIndex = 1;
            // 
            // ultraNumericEditorColumnsEvent
            // 
            this.ultraNumericEditorColumnsEvent.Dock = System.Windows.Forms.DockStyle.Left;
            this.ultraNumericEditorColumnsEvent.Location = new System.Drawing.Point(257, 8);
            this.ultraNumericEditorColumnsEvent.MaxValue = 8;
            this.ultraNumericEditorColumnsEvent.MinValue = 1;
            this.ultraNumericEditorColumnsEvent.Name = "ultraNumericEditorColumnsEvent";
            this.ultraNumericEditorColumnsEvent.PromptChar = ' ';
            this.ultraNumericEditorColumnsEvent.Size = new System.Drawing.Size(67, 21);
            this.ultraNumericEditorColumnsEvent.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
            this.ultraNumericEditorColumnsEvent.TabIndex = 1;
            this.ultraNumericEditorColumnsEvent.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            this.ultraNumericEditorColumnsEvent.Value = 3;
            // 
            // ultraLabelColumnsEvent
            // 
            appearance28.BackColor = System.Drawing.Color.Transparent;
            appearance28.TextVAlignAsString = "Middle";
            this.ultraLabelColumnsEvent.Appearance = appearance28;
            this.ultraLabelColumnsEvent.AutoSize = true;
            this.ultraLabelColumnsEvent.Dock = System.Windows.Forms.DockStyle.Left;
            this.ultraLabelColumnsEvent.Location = new System.Drawing.Point(8, 8);
            this.ultraLabelColumnsEvent.Name = "ultraLabelColumnsEvent";
            this.ultraLabelColumnsEvent.Size = new System.Drawing.Size(249, 24);
            this.ultraLabelColumnsEvent.TabIndex = 0;
            this.ultraLabelColumnsEvent.Text = "Number of custom field columns on Event Editor:";
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.ultraGridTasks);
            this.ultraTabPageControl2.Controls.Add(this.panelColumnsTask);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(545, 445);
            // 
            // ultraGridTasks
            // 
            this.ultraGridTasks.DataSource = this.ultraDataSourceTasks;
            appearance27.BorderColor = System.Drawing.Color.Transparent;
            appearance27.BorderColor2 = System.Drawing.Color.Transparent;
            this.ultraGridTasks.DisplayLayout.Appearance = appearance27;
            this.ultraGridTasks.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Width = 234;
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Hidden = true;
            ultraGridColumn2.Width = 164;
            ultraGridColumn3.EditorComponent = this.ultraComboEditorFieldType;
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.Width = 166;
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridColumn4.Width = 126;
            ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4});
            this.ultraGridTasks.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.ultraGridTasks.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraGridTasks.DisplayLayout.MaxColScrollRegions = 1;
            this.ultraGridTasks.DisplayLayout.MaxRowScrollRegions = 1;
            this.ultraGridTasks.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
            this.ultraGridTasks.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGridTasks.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGridTasks.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.ultraGridTasks.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.Select;
            this.ultraGridTasks.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.ultraGridTasks.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this.ultraGridTasks.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.ultraGridTasks.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ultraGridTasks.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.ExtendedAutoDrag;
            this.ultraGridTasks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGridTasks.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraGridTasks.Location = new System.Drawing.Point(0, 0);
            this.ultraGridTasks.Name = "ultraGridTasks";
            this.ultraGridTasks.Size = new System.Drawing.Size(545, 405);
            this.ultraGridTasks.TabIndex = 0;
            this.ultraGridTasks.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            this.ultraGridTasks.AfterCellActivate += new System.EventHandler(this.ultraGrid_AfterCellActivate);
            this.ultraGridTasks.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ultraGridTasks_InitializeLayout);
            this.ultraGridTasks.AfterRowActivate += new System.EventHandler(this.ultraGrid_AfterRowActivate);
            this.ultraGridTasks.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ultraGrid_CellChange);
            this.ultraGridTasks.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.ultraGrid_AfterSelectChange);
            // 
            // ultraDataSourceTasks
            // 
            ultraDataColumn7.DataType = typeof(object);
            ultraDataColumn8.DataType = typeof(object);
            this.ultraDataSourceTasks.Band.Columns.AddRange(new object[] {
            ultraDataColumn5,
            ultraDataColumn6,
            ultraDataColumn7,
            ultraDataColumn8});
            this.ultraDataSourceTasks.CellDataUpdated += new Infragistics.Win.UltraWinDataSource.CellDataUpdatedEventHandler(this.ultraDataSource_CellDataUpdated);
            this.ultraDataSourceTasks.RowAdded += new Infragistics.Win.UltraWinDataSource.RowAddedEventHandler(this.ultraDataSource_RowAdded);
            this.ultraDataSourceTasks.RowDeleted += new Infragistics.Win.UltraWinDataSource.RowDeletedEventHandler(this.ultraDataSource_RowDeleted);
            // 
            // panelColumnsTask
            // 
            this.panelColumnsTask.Controls.Add(this.ultraNumericEditorColumnsTask);
            this.panelColumnsTask.Controls.Add(this.ultraLabelColumnsTask);
            this.panelColumnsTask.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelColumnsTask.Location = new System.Drawing.Point(0, 405);
            this.panelColumnsTask.Name = "panelColumnsTask";
            this.panelColumnsTask.Padding = new System.Windows.Forms.Padding(8);
            this.panelColumnsTask.Size = new System.Drawing.Size(545, 40);
            this.panelColumnsTask.TabIndex = 2;
            // 
            // ultraNumericEditorColumnsTask
            // 
            this.ultraNumericEditorColumnsTask.Dock = System.Windows.Forms.DockStyle.Left;
            this.ultraNumericEditorColumnsTask.Location = new System.Drawing.Point(253, 8);
            this.ultraNumericEditorColumnsTask.MaxValue = 8;
            this.ultraNumericEditorColumnsTask.MinValue = 1;
            this.ultraNumericEditorColumnsTask.Name = "ultraNumericEditorColumnsTask";
            this.ultraNumericEditorColumnsTask.PromptChar = ' ';
            this.ultraNumericEditorColumnsTask.Size = new System.Drawing.Size(67, 21);
            this.ultraNumericEditorColumnsTask.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
            this.ultraNumericEditorColumnsTask.TabIndex = 1;
            this.ultraNumericEditorColumnsTask.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            this.ultraNumericEditorColumnsTask.Value = 3;
            // 
            // ultraLabelColumnsTask
            // 
            appearance33.BackColor = System.Drawing.Color.Transparent;
            appearance33.TextVAlignAsString = "Middle";
            this.ultraLabelColumnsTask.Appearance = appearance33;
            this.ultraLabelColumnsTask.AutoSize = true;
            this.ultraLabelColumnsTask.Dock = System.Windows.Forms.DockStyle.Left;
            this.ultraLabelColumnsTask.Location = new System.Drawing.Point(8, 8);
            this.ultraLabelColumnsTask.Name = "ultraLabelColumnsTask";
            this.ultraLabelColumnsTask.Size = new System.Drawing.Size(245, 24);
            this.ultraLabelColumnsTask.TabIndex = 0;
            this.ultraLabelColumnsTask.Text = "Number of custom field columns on Task Editor:";
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.panelColumnsNote);
            this.ultraTabPageControl3.Controls.Add(this.ultraGridNotes);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(545, 445);
            // 
            // panelColumnsNote
            // 
            this.panelColumnsNote.Controls.Add(this.ultraNumericEditorColumnsNote);
            this.panelColumnsNote.Controls.Add(this.ultraLabelColumnsNote);
            this.panelColumnsNote.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelColumnsNote.Location = new System.Drawing.Point(0, 405);
            this.panelColumnsNote.Name = "panelColumnsNote";
            this.panelColumnsNote.Padding = new System.Windows.Forms.Padding(8);
            this.panelColumnsNote.Size = new System.Drawing.Size(545, 40);
            this.panelColumnsNote.TabIndex = 2;
            // 
            // ultraNumericEditorColumnsNote
            // 
            this.ultraNumericEditorColumnsNote.Dock = System.Windows.Forms.DockStyle.Left;
            this.ultraNumericEditorColumnsNote.Location = new System.Drawing.Point(252, 8);
            this.ultraNumericEditorColumnsNote.MaxValue = 8;
            this.ultraNumericEditorColumnsNote.MinValue = 1;
            this.ultraNumericEditorColumnsNote.Name = "ultraNumericEditorColumnsNote";
            this.ultraNumericEditorColumnsNote.PromptChar = ' ';
            this.ultraNumericEditorColumnsNote.Size = new System.Drawing.Size(67, 21);
            this.ultraNumericEditorColumnsNote.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
            this.ultraNumericEditorColumnsNote.TabIndex = 1;
            this.ultraNumericEditorColumnsNote.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            this.ultraNumericEditorColumnsNote.Value = 2;
            // 
            // ultraLabelColumnsNote
            // 
            appearance34.BackColor = System.Drawing.Color.Transparent;
            appearance34.TextVAlignAsString = "Middle";
            this.ultraLabelColumnsNote.Appearance = appearance34;
            this.ultraLabelColumnsNote.AutoSize = true;
            this.ultraLabelColumnsNote.Dock = System.Windows.Forms.DockStyle.Left;
            this.ultraLabelColumnsNote.Location = new System.Drawing.Point(8, 8);
            this.ultraLabelColumnsNote.Name = "ultraLabelColumnsNote";
            this.ultraLabelColumnsNote.Size = new System.Drawing.Size(244, 24);
            this.ultraLabelColumnsNote.TabIndex = 0;
            this.ultraLabelColumnsNote.Text = "Number of custom field columns on Note Editor:";
            // 
            // ultraGridNotes
            // 
            this.ultraGridNotes.DataSource = this.ultraDataSourceNotes;
            appearance32.BorderColor = System.Drawing.Color.Transparent;
            appearance32.BorderColor2 = System.Drawing.Color.Transparent;
            this.ultraGridNotes.DisplayLayout.Appearance = appearance32;
            this.ultraGridNotes.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn5.Header.VisiblePosition = 0;
            ultraGridColumn5.Width = 234;
            ultraGridColumn6.Header.VisiblePosition = 1;
            ultraGridColumn6.Hidden = true;
            ultraGridColumn6.Width = 164;
            ultraGridColumn7.EditorComponent = this.ultraComboEditorFieldType;
            ultraGridColumn7.Header.VisiblePosition = 2;
            ultraGridColumn7.Width = 166;
            ultraGridColumn8.Header.VisiblePosition = 3;
            ultraGridColumn8.Width = 126;
            ultraGridBand3.Columns.AddRange(new object[] {
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8});
            this.ultraGridNotes.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
            this.ultraGridNotes.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraGridNotes.DisplayLayout.MaxColScrollRegions = 1;
            this.ultraGridNotes.DisplayLayout.MaxRowScrollRegions = 1;
            this.ultraGridNotes.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
            this.ultraGridNotes.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGridNotes.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGridNotes.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.ultraGridNotes.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.Select;
            this.ultraGridNotes.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.ultraGridNotes.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this.ultraGridNotes.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.ultraGridNotes.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ultraGridNotes.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            this.ultraGridNotes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGridNotes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraGridNotes.Location = new System.Drawing.Point(0, 0);
            this.ultraGridNotes.Name = "ultraGridNotes";
            this.ultraGridNotes.Size = new System.Drawing.Size(545, 445);
            this.ultraGridNotes.TabIndex = 0;
            this.ultraGridNotes.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            this.ultraGridNotes.AfterCellActivate += new System.EventHandler(this.ultraGrid_AfterCellActivate);
            this.ultraGridNotes.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ultraGridNotes_InitializeLayout);
            this.ultraGridNotes.AfterRowActivate += new System.EventHandler(this.ultraGrid_AfterRowActivate);
            this.ultraGridNotes.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ultraGrid_CellChange);
            this.ultraGridNotes.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.ultraGrid_AfterSelectChange);
            // 
            // ultraDataSourceNotes
            // 
            ultraDataColumn11.DataType = typeof(object);
            ultraDataColumn12.DataType = typeof(object);
            this.ultraDataSourceNotes.Band.Columns.AddRange(new object[] {
            ultraDataColumn9,
            ultraDataColumn10,
            ultraDataColumn11,
            ultraDataColumn12});
            this.ultraDataSourceNotes.CellDataUpdated += new Infragistics.Win.UltraWinDataSource.CellDataUpdatedEventHandler(this.ultraDataSource_CellDataUpdated);
            this.ultraDataSourceNotes.RowAdded += new Infragistics.Win.UltraWinDataSource.RowAddedEventHandler(this.ultraDataSource_RowAdded);
            this.ultraDataSourceNotes.RowDeleted += new Infragistics.Win.UltraWinDataSource.RowDeletedEventHandler(this.ultraDataSource_RowDeleted);
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.ultraGridContacts);
            this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size(545, 445);
            // 
            // ultraGridContacts
            // 
            this.ultraGridContacts.DataSource = this.ultraDataSourceContacts;
            appearance39.BorderColor = System.Drawing.Color.Transparent;
            appearance39.BorderColor2 = System.Drawing.Color.Transparent;
            this.ultraGridContacts.DisplayLayout.Appearance = appearance39;
            this.ultraGridContacts.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn9.Header.VisiblePosition = 0;
            ultraGridColumn9.Width = 234;
            ultraGridColumn10.Header.VisiblePosition = 1;
            ultraGridColumn10.Hidden = true;
            ultraGridColumn10.Width = 164;
            ultraGridColumn11.EditorComponent = this.ultraComboEditorFieldType;
            ultraGridColumn11.Header.VisiblePosition = 2;
            ultraGridColumn11.Width = 166;
            ultraGridColumn12.Header.VisiblePosition = 3;
            ultraGridColumn12.Width = 126;
            ultraGridBand4.Columns.AddRange(new object[] {
            ultraGridColumn9,
            ultraGridColumn10,
            ultraGridColumn11,
            ultraGridColumn12});
            this.ultraGridContacts.DisplayLayout.BandsSerializer.Add(ultraGridBand4);
            this.ultraGridContacts.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraGridContacts.DisplayLayout.MaxColScrollRegions = 1;
            this.ultraGridContacts.DisplayLayout.MaxRowScrollRegions = 1;
            this.ultraGridContacts.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
            this.ultraGridContacts.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGridContacts.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGridContacts.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.ultraGridContacts.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.Select;
            this.ultraGridContacts.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.ultraGridContacts.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this.ultraGridContacts.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.ultraGridContacts.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ultraGridContacts.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.ExtendedAutoDrag;
            this.ultraGridContacts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGridContacts.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraGridContacts.Location = new System.Drawing.Point(0, 0);
            this.ultraGridContacts.Name = "ultraGridContacts";
            this.ultraGridContacts.Size = new System.Drawing.Size(545, 445);
            this.ultraGridContacts.TabIndex = 0;
            this.ultraGridContacts.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            this.ultraGridContacts.AfterCellActivate += new System.EventHandler(this.ultraGrid_AfterCellActivate);
            this.ultraGridContacts.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ultraGridContacts_InitializeLayout);
            this.ultraGridContacts.AfterRowActivate += new System.EventHandler(this.ultraGrid_AfterRowActivate);
            this.ultraGridContacts.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ultraGrid_CellChange);
            this.ultraGridContacts.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.ultraGrid_AfterSelectChange);
            // 
            // ultraDataSourceContacts
            // 
            ultraDataColumn15.DataType = typeof(object);
            ultraDataColumn16.DataType = typeof(object);
            this.ultraDataSourceContacts.Band.Columns.AddRange(new object[] {
            ultraDataColumn13,
            ultraDataColumn14,
            ultraDataColumn15,
            ultraDataColumn16});
            this.ultraDataSourceContacts.CellDataUpdated += new Infragistics.Win.UltraWinDataSource.CellDataUpdatedEventHandler(this.ultraDataSource_CellDataUpdated);
            this.ultraDataSourceContacts.RowAdded += new Infragistics.Win.UltraWinDataSource.RowAddedEventHandler(this.ultraDataSource_RowAdded);
            this.ultraDataSourceContacts.RowDeleted += new Infragistics.Win.UltraWinDataSource.RowDeletedEventHandler(this.ultraDataSource_RowDeleted);
            // 
            // panelMain
            // 
            this.panelMain.BackColor = System.Drawing.Color.Transparent;
            this.panelMain.Controls.Add(this.ultraComboEditorFormatNumber);
            this.panelMain.Controls.Add(this.ultraComboEditorFieldType);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 0);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(664, 482);
            this.panelMain.TabIndex = 0;
            // 
            // ultraComboEditorFormatNumber
            // 
            this.ultraComboEditorFormatNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.ultraComboEditorFormatNumber.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.ultraComboEditorFormatNumber.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            valueListItem1.DataValue = "G";
            valueListItem2.DataValue = "N0";
            valueListItem3.DataValue = "N1";
            valueListItem4.DataValue = "N2";
            valueListItem5.DataValue = "N3";
            valueListItem6.DataValue = "N4";
            valueListItem7.DataValue = "F0";
            valueListItem8.DataValue = "F1";
            valueListItem9.DataValue = "F2";
            valueListItem10.DataValue = "F3";
            valueListItem11.DataValue = "F4";
            valueListItem12.DataValue = "E0";
            valueListItem13.DataValue = "E1";
            valueListItem14.DataValue = "E2";
            valueListItem15.DataValue = "E3";
            this.ultraComboEditorFormatNumber.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3,
            valueListItem4,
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
            valueListItem15});
            this.ultraComboEditorFormatNumber.Location = new System.Drawing.Point(88, 102);
            this.ultraComboEditorFormatNumber.MaxDropDownItems = 16;
            this.ultraComboEditorFormatNumber.Name = "ultraComboEditorFormatNumber";
            this.ultraComboEditorFormatNumber.Size = new System.Drawing.Size(237, 21);
            this.ultraComboEditorFormatNumber.TabIndex = 25;
            this.ultraComboEditorFormatNumber.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            this.ultraComboEditorFormatNumber.Visible = false;
            // 
            // ultraTabControl
            // 
            appearance1.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance1.TextHAlignAsString = "Left";
            this.ultraTabControl.Appearance = appearance1;
            this.ultraTabControl.Controls.Add(this.ultraTabSharedControlsPage1);
            this.ultraTabControl.Controls.Add(this.ultraTabPageControl1);
            this.ultraTabControl.Controls.Add(this.ultraTabPageControl2);
            this.ultraTabControl.Controls.Add(this.ultraTabPageControl3);
            this.ultraTabControl.Controls.Add(this.ultraTabPageControl4);
            this.ultraTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraTabControl.ImageSize = new System.Drawing.Size(24, 24);
            this.ultraTabControl.Location = new System.Drawing.Point(0, 31);
            this.ultraTabControl.Name = "ultraTabControl";
            this.ultraTabControl.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.ultraTabControl.Size = new System.Drawing.Size(664, 449);
            this.ultraTabControl.SpaceBeforeTabs = ((Infragistics.Win.DefaultableInteger)(21));
            this.ultraTabControl.TabIndex = 0;
            this.ultraTabControl.TabLayoutStyle = Infragistics.Win.UltraWinTabs.TabLayoutStyle.MultiRowSizeToFit;
            this.ultraTabControl.TabOrientation = Infragistics.Win.UltraWinTabs.TabOrientation.LeftTop;
            this.ultraTabControl.TabPadding = new System.Drawing.Size(4, 4);
            appearance2.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.event_16x16;
            ultraTab1.Appearance = appearance2;
            ultraTab1.Key = "Events";
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "Event Fields";
            appearance3.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.TaskHS;
            ultraTab2.Appearance = appearance3;
            ultraTab2.Key = "Tasks";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "Task Fields";
            appearance4.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.NoteHS;
            ultraTab3.Appearance = appearance4;
            ultraTab3.Key = "Notes";
            ultraTab3.TabPage = this.ultraTabPageControl3;
            ultraTab3.Text = "Note Fields";
            appearance5.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.contacts;
            ultraTab4.Appearance = appearance5;
            ultraTab4.Key = "Contacts";
            ultraTab4.TabPage = this.ultraTabPageControl4;
            ultraTab4.Text = "Contact Fields";
            this.ultraTabControl.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4});
            this.ultraTabControl.TextOrientation = Infragistics.Win.UltraWinTabs.TextOrientation.Horizontal;
            this.ultraTabControl.ActiveTabChanged += new Infragistics.Win.UltraWinTabControl.ActiveTabChangedEventHandler(this.ultraTabControl_ActiveTabChanged);
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(545, 445);
            // 
            // ultraComboEditorFormatPercent
            // 
            this.ultraComboEditorFormatPercent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.ultraComboEditorFormatPercent.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.ultraComboEditorFormatPercent.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            valueListItem16.DataValue = "P";
            valueListItem17.DataValue = "P0";
            valueListItem18.DataValue = "P1";
            valueListItem19.DataValue = "P2";
            valueListItem20.DataValue = "P3";
            this.ultraComboEditorFormatPercent.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem16,
            valueListItem17,
            valueListItem18,
            valueListItem19,
            valueListItem20});
            this.ultraComboEditorFormatPercent.Location = new System.Drawing.Point(89, 249);
            this.ultraComboEditorFormatPercent.MaxDropDownItems = 16;
            this.ultraComboEditorFormatPercent.Name = "ultraComboEditorFormatPercent";
            this.ultraComboEditorFormatPercent.Size = new System.Drawing.Size(237, 21);
            this.ultraComboEditorFormatPercent.TabIndex = 23;
            this.ultraComboEditorFormatPercent.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            this.ultraComboEditorFormatPercent.Visible = false;
            // 
            // ultraTextEditorValueList
            // 
            this.ultraTextEditorValueList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.ultraTextEditorValueList.Location = new System.Drawing.Point(88, 222);
            this.ultraTextEditorValueList.Name = "ultraTextEditorValueList";
            this.ultraTextEditorValueList.NullText = "Use semicolons to separate values.";
            appearance6.FontData.ItalicAsString = "True";
            appearance6.ForeColor = System.Drawing.Color.DarkGray;
            this.ultraTextEditorValueList.NullTextAppearance = appearance6;
            this.ultraTextEditorValueList.Size = new System.Drawing.Size(237, 21);
            this.ultraTextEditorValueList.TabIndex = 18;
            this.ultraTextEditorValueList.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            this.ultraTextEditorValueList.Visible = false;
            // 
            // ultraComboEditorFormatDate
            // 
            this.ultraComboEditorFormatDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.ultraComboEditorFormatDate.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            valueListItem21.DataValue = "d";
            valueListItem22.DataValue = "D";
            this.ultraComboEditorFormatDate.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem21,
            valueListItem22});
            this.ultraComboEditorFormatDate.LimitToList = true;
            this.ultraComboEditorFormatDate.Location = new System.Drawing.Point(88, 195);
            this.ultraComboEditorFormatDate.Name = "ultraComboEditorFormatDate";
            this.ultraComboEditorFormatDate.Size = new System.Drawing.Size(238, 21);
            this.ultraComboEditorFormatDate.TabIndex = 16;
            this.ultraComboEditorFormatDate.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            this.ultraComboEditorFormatDate.Visible = false;
            // 
            // ultraComboEditorFormatDateTime
            // 
            this.ultraComboEditorFormatDateTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.ultraComboEditorFormatDateTime.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            valueListItem23.DataValue = "g";
            valueListItem24.DataValue = "f";
            this.ultraComboEditorFormatDateTime.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem23,
            valueListItem24});
            this.ultraComboEditorFormatDateTime.LimitToList = true;
            this.ultraComboEditorFormatDateTime.Location = new System.Drawing.Point(87, 168);
            this.ultraComboEditorFormatDateTime.Name = "ultraComboEditorFormatDateTime";
            this.ultraComboEditorFormatDateTime.Size = new System.Drawing.Size(238, 21);
            this.ultraComboEditorFormatDateTime.TabIndex = 15;
            this.ultraComboEditorFormatDateTime.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            this.ultraComboEditorFormatDateTime.Visible = false;
            // 
            // panelMainBottom
            // 
            this.panelMainBottom.BackColor = System.Drawing.Color.Transparent;
            this.panelMainBottom.Controls.Add(this.ultraButtonHelp);
            this.panelMainBottom.Controls.Add(this.panel6);
            this.panelMainBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelMainBottom.Location = new System.Drawing.Point(0, 480);
            this.panelMainBottom.Name = "panelMainBottom";
            this.panelMainBottom.Size = new System.Drawing.Size(664, 41);
            this.panelMainBottom.TabIndex = 1;
            // 
            // ultraButtonHelp
            // 
            this.ultraButtonHelp.Location = new System.Drawing.Point(11, 3);
            this.ultraButtonHelp.Name = "ultraButtonHelp";
            this.ultraButtonHelp.Size = new System.Drawing.Size(85, 26);
            this.ultraButtonHelp.TabIndex = 0;
            this.ultraButtonHelp.Text = "Help";
            this.ultraButtonHelp.Click += new System.EventHandler(this.ultraButtonHelp_Click);
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.ultraButtonCancel);
            this.panel6.Controls.Add(this.ultraButtonOK);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel6.Location = new System.Drawing.Point(411, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(253, 41);
            this.panel6.TabIndex = 1;
            // 
            // ultraButtonCancel
            // 
            this.ultraButtonCancel.Location = new System.Drawing.Point(157, 3);
            this.ultraButtonCancel.Name = "ultraButtonCancel";
            this.ultraButtonCancel.Size = new System.Drawing.Size(85, 26);
            this.ultraButtonCancel.TabIndex = 1;
            this.ultraButtonCancel.Text = "Cancel";
            this.ultraButtonCancel.Click += new System.EventHandler(this.ultraButtonCancel_Click);
            // 
            // ultraButtonOK
            // 
            this.ultraButtonOK.Location = new System.Drawing.Point(70, 3);
            this.ultraButtonOK.Name = "ultraButtonOK";
            this.ultraButtonOK.Size = new System.Drawing.Size(85, 26);
            this.ultraButtonOK.TabIndex = 0;
            this.ultraButtonOK.Text = "OK";
            this.ultraButtonOK.Click += new System.EventHandler(this.ultraButtonOK_Click);
            // 
            // _FormEvent_Toolbars_Dock_Area_Left
            // 
            this._FormEvent_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormEvent_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.White;
            this._FormEvent_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._FormEvent_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormEvent_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 31);
            this._FormEvent_Toolbars_Dock_Area_Left.Name = "_FormEvent_Toolbars_Dock_Area_Left";
            this._FormEvent_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 490);
            this._FormEvent_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // ultraToolbarsManager
            // 
            this.ultraToolbarsManager.DesignerFlags = 1;
            this.ultraToolbarsManager.DockWithinContainer = this;
            this.ultraToolbarsManager.DockWithinContainerBaseType = typeof(LocalizableForm);
            this.ultraToolbarsManager.ImageSizeSmall = new System.Drawing.Size(24, 24);
            this.ultraToolbarsManager.LockToolbars = true;
            this.ultraToolbarsManager.ShowFullMenusDelay = 500;
            _FormEvent_Toolbars_0_Toolbar.DockedColumn = 0;
            _FormEvent_Toolbars_0_Toolbar.DockedRow = 0;
            _FormEvent_Toolbars_0_Toolbar.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            new_field,
            deleteField,
            moveUp,
            moveDown});
            _FormEvent_Toolbars_0_Toolbar.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            _FormEvent_Toolbars_0_Toolbar.Settings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            appearance35.FontData.SizeInPoints = 12F;
            _FormEvent_Toolbars_0_Toolbar.Settings.Appearance = appearance35;
            _FormEvent_Toolbars_0_Toolbar.Settings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
            _FormEvent_Toolbars_0_Toolbar.Settings.GrabHandleStyle = Infragistics.Win.UltraWinToolbars.GrabHandleStyle.None;
            _FormEvent_Toolbars_0_Toolbar.Text = "Main";
            this.ultraToolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            _FormEvent_Toolbars_0_Toolbar});
            appearance36.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.plus_16;
            ultraToolbarsButtonTool26.SharedPropsInternal.AppearancesSmall.Appearance = appearance36;
            ultraToolbarsButtonTool26.SharedPropsInternal.Caption = FormCustomFields.TOOL_NEW_FIELD;
            ultraToolbarsButtonTool26.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            appearance37.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.delete_16;
            ultraToolbarsButtonTool27.SharedPropsInternal.AppearancesSmall.Appearance = appearance37;
            ultraToolbarsButtonTool27.SharedPropsInternal.Caption = FormCustomFields.TOOL_DELETE_FIELD;
            ultraToolbarsButtonTool27.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            appearance38.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.move_up;
            ultraToolbarsButtonTool28.SharedPropsInternal.AppearancesSmall.Appearance = appearance38;
            ultraToolbarsButtonTool28.SharedPropsInternal.Caption = FormCustomFields.TOOL_MOVE_UP;
            ultraToolbarsButtonTool28.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            ultraToolbarsButtonTool28.SharedPropsInternal.Enabled = false;
            appearance40.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.move_down;
            ultraToolbarsButtonTool29.SharedPropsInternal.AppearancesSmall.Appearance = appearance40;
            ultraToolbarsButtonTool29.SharedPropsInternal.Caption = FormCustomFields.TOOL_MOVE_DOWN;
            ultraToolbarsButtonTool29.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            ultraToolbarsButtonTool29.SharedPropsInternal.Enabled = false;
            this.ultraToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            ultraToolbarsButtonTool26,
            ultraToolbarsButtonTool27,
            ultraToolbarsButtonTool28,
            ultraToolbarsButtonTool29});
            this.ultraToolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager_ToolClick);
            // 
            // _FormEvent_Toolbars_Dock_Area_Right
            // 
            this._FormEvent_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormEvent_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.White;
            this._FormEvent_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._FormEvent_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormEvent_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(664, 31);
            this._FormEvent_Toolbars_Dock_Area_Right.Name = "_FormEvent_Toolbars_Dock_Area_Right";
            this._FormEvent_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 490);
            this._FormEvent_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // _FormEvent_Toolbars_Dock_Area_Top
            // 
            this._FormEvent_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormEvent_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.White;
            this._FormEvent_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._FormEvent_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormEvent_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._FormEvent_Toolbars_Dock_Area_Top.Name = "_FormEvent_Toolbars_Dock_Area_Top";
            this._FormEvent_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(664, 31);
            this._FormEvent_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // _FormEvent_Toolbars_Dock_Area_Bottom
            // 
            this._FormEvent_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormEvent_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.White;
            this._FormEvent_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._FormEvent_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormEvent_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 521);
            this._FormEvent_Toolbars_Dock_Area_Bottom.Name = "_FormEvent_Toolbars_Dock_Area_Bottom";
            this._FormEvent_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(664, 0);
            this._FormEvent_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // FormCustomFields
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(664, 521);
            this.Controls.Add(this.ultraTabControl);
            this.Controls.Add(this.ultraComboEditorFormatPercent);
            this.Controls.Add(this.ultraTextEditorValueList);
            this.Controls.Add(this.ultraComboEditorFormatDate);
            this.Controls.Add(this.ultraComboEditorFormatDateTime);
            this.Controls.Add(this.panelMainBottom);
            this.Controls.Add(this._FormEvent_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._FormEvent_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._FormEvent_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._FormEvent_Toolbars_Dock_Area_Bottom);
            this.KeyPreview = true;
            this.Name = "FormCustomFields";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Custom Fields";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormCustomFields_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorFieldType)).EndInit();
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridEvents)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSourceEvents)).EndInit();
            this.panelColumnsEvent.ResumeLayout(false);
            this.panelColumnsEvent.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorColumnsEvent)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridTasks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSourceTasks)).EndInit();
            this.panelColumnsTask.ResumeLayout(false);
            this.panelColumnsTask.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorColumnsTask)).EndInit();
            this.ultraTabPageControl3.ResumeLayout(false);
            this.panelColumnsNote.ResumeLayout(false);
            this.panelColumnsNote.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorColumnsNote)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridNotes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSourceNotes)).EndInit();
            this.ultraTabPageControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridContacts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSourceContacts)).EndInit();
            this.panelMain.ResumeLayout(false);
            this.panelMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorFormatNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl)).EndInit();
            this.ultraTabControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorFormatPercent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorValueList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorFormatDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorFormatDateTime)).EndInit();
            this.panelMainBottom.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Container for the components created with it in InitializeComponent. Dispose releases
        /// it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panelMain;
        /// <summary>
        /// One data source per tab. Each is the DataSource of its grid and is wired to the same
        /// three change handlers.
        /// </summary>
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSourceEvents;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSourceTasks;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSourceNotes;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSourceContacts;
        /// <summary>
        /// The field-type editor and the format editors are hidden controls that serve only as
        /// EditorComponent for grid cells.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditorFieldType;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditorFormatNumber;
        /// <summary>
        /// The date and date-time editors have LimitToList set, while the number and percent
        /// editors do not.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditorFormatDate;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditorFormatDateTime;
        /// <summary>
        /// Serves as the Format editor for VALUE_LIST rows, where the cell holds the
        /// semicolon-separated values.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditorValueList;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditorFormatPercent;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinGrid.UltraGrid ultraGridEvents;
        private System.Windows.Forms.Panel panelColumnsEvent;
        /// <summary>
        /// Limited to 1 through 8 in InitializeComponent. The designer values 3, 3 and 2 are
        /// replaced by the ProgramSettings values in the constructors.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditorColumnsEvent;
        private Infragistics.Win.Misc.UltraLabel ultraLabelColumnsEvent;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.UltraWinGrid.UltraGrid ultraGridTasks;
        private System.Windows.Forms.Panel panelColumnsTask;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditorColumnsTask;
        private Infragistics.Win.Misc.UltraLabel ultraLabelColumnsTask;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private System.Windows.Forms.Panel panelColumnsNote;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditorColumnsNote;
        private Infragistics.Win.Misc.UltraLabel ultraLabelColumnsNote;
        private Infragistics.Win.UltraWinGrid.UltraGrid ultraGridNotes;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
        private Infragistics.Win.UltraWinGrid.UltraGrid ultraGridContacts;
        private System.Windows.Forms.Panel panelMainBottom;
        private Infragistics.Win.Misc.UltraButton ultraButtonHelp;
        private System.Windows.Forms.Panel panel6;
        private Infragistics.Win.Misc.UltraButton ultraButtonCancel;
        private Infragistics.Win.Misc.UltraButton ultraButtonOK;
        /// <summary>
        /// Its tools are looked up by the TOOL_ keys, both for captions and for the enabled states
        /// set by UpdateToolbar.
        /// </summary>
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormEvent_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormEvent_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormEvent_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormEvent_Toolbars_Dock_Area_Bottom;
        #endregion
    }
}
