/*
 * Edits a list of typed contact values, such as phone numbers, as Type/Value rows in an
 * Infragistics grid bound to an in-memory data source. Rows come from AddValue or from the grid's
 * add row, where RowAdded fills in a default type. Grid events then decide which per-row buttons
 * to show and raise the control's own events for the host form. The Action, Delete, Copy and Paste
 * buttons appear both as grid button columns and as context-menu tools, and both routes lead to
 * the same private Copy, Paste, Delete and PerformAction methods. Button visibility and the Action
 * image are set on the whole column, so they are recomputed from the active row on each
 * activation, edit and right-click.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;
using System.Runtime.Serialization;


namespace Pribedex.Applications.Selmezo.GUI_Layer.Controls
{
    /// <summary>
    /// Derives from LocalizableControl and overrides its InitializeStrings, which the constructor
    /// calls after the designer layout is built.
    /// </summary>
    public class ControlContactRepeatingData : LocalizableControl
    {
        /// <summary>
        /// These keys name the grid columns. Copy, Paste and Delete also name toolbar tools, and
        /// the Action prefix builds the context-menu tool keys. Type and Value must match the data
        /// source column names. Both ClickCellButton and ToolClick switch on these strings, so
        /// renaming one key breaks both routes.
        /// </summary>
        private const string COL_KEY_TYPE = "Type";
        private const string COL_KEY_VALUE = "Value";
        private const string COL_KEY_ACTION = "Action";
        private const string COL_KEY_COPY = "Copy";
        private const string COL_KEY_PASTE = "Paste";
        private const string COL_KEY_DELETE = "Delete";


        /// <summary>
        /// Raised with null EventArgs from RowAdded, RowDeleted, AfterRowsDeleted and Delete.
        /// Delete raises it directly as well as through the deletion handlers, so one user action
        /// can raise it more than once.
        /// </summary>
        public event EventHandler NumberOfRowsChanged;
        /// <summary>
        /// Raised with no details about the row; handlers read ActiveType and ActiveValue to find
        /// out which row was acted on.
        /// </summary>
        public event EventHandler ActionCommanded;
        public event EventHandler RowActivated;
        public event EventHandler CellUpdated;

        /// <summary>
        /// Stays false until AddActionButton is first called; while it is false, UpdateCellButtons
        /// keeps the Action column hidden.
        /// </summary>
        private bool m_hasAction = false;
        private bool m_showCopyPasteButtons = false;
        /// <summary>
        /// Ensures the Return key mapping is added at most once, on the first row activation.
        /// </summary>
        private bool m_initializedActionMap = false;

        /// <summary>
        /// Counts data source rows, whereas GetValueType and GetValue index grid rows.
        /// </summary>
        public int NumberOfRows
        {
            get
            {
                return ultraDataSource.Rows.Count;
            }
        }

        public int RowHeight
        {
            get
            {
                int rowHeight = ultraComboEditorType.Height;
                // Uses the first real row's height, then the configured default, and finally the
                // height of the hidden type combo.
                if (ultraGrid.Rows.Count > 0)
                {
                    rowHeight = ultraGrid.Rows[0].Height;
                }
                else if (ultraGrid.DisplayLayout.Override.DefaultRowHeight > 0)
                {
                    rowHeight = ultraGrid.DisplayLayout.Override.DefaultRowHeight;
                }
                return rowHeight;
            }
            set
            {
                ultraGrid.DisplayLayout.Override.DefaultRowHeight = value;
            }
        }

        /// <summary>
        /// Both the Type column's drop-down and RowAdded's choice of a default type read this
        /// combo's ValueList, so replacing it changes both.
        /// </summary>
        public ValueList DefaultTypes
        {
            get
            {
                return this.ultraComboEditorType.ValueList;
            }
            set
            {
                this.ultraComboEditorType.ValueList = value;
            }
        }

        /// <summary>
        /// Applies to the Value column only. The Type column's style is fixed to DropDownList by
        /// the constructor.
        /// </summary>
        public Infragistics.Win.UltraWinGrid.ColumnStyle EditorStyle
        {
            get
            {
                return this.ultraGrid.DisplayLayout.Bands[0].Columns[COL_KEY_VALUE].Style;
            }
            set
            {
                this.ultraGrid.DisplayLayout.Bands[0].Columns[COL_KEY_VALUE].Style = value;
            }
        }

        public bool Multiline
        {
            get
            {
                return this.ultraGrid.DisplayLayout.Bands[0].Columns[COL_KEY_VALUE].CellMultiLine == DefaultableBoolean.True;
            }
            set
            {
                if (value)
                    this.ultraGrid.DisplayLayout.Bands[0].Columns[COL_KEY_VALUE].CellMultiLine = DefaultableBoolean.True;
                else
                    this.ultraGrid.DisplayLayout.Bands[0].Columns[COL_KEY_VALUE].CellMultiLine = DefaultableBoolean.False;

                // Row height is fixed whenever Multiline is set, in either direction.
                this.ultraGrid.DisplayLayout.Override.RowSizing = RowSizing.Fixed;                
            }
        }

        /// <summary>
        /// The container editor hosts this control while a Value cell is being edited.
        /// </summary>
        public Control EditingControl
        {
            get
            {
                return ultraControlContainerEditor.EditingControl;
            }
            set
            {
                ultraControlContainerEditor.EditingControl = value;
                // A null control clears the Value column's editor, so the grid's default editor is
                // used again.
                if (value != null)
                    this.ultraGrid.DisplayLayout.Bands[0].Columns[COL_KEY_VALUE].EditorComponent = this.ultraControlContainerEditor;
                else
                    this.ultraGrid.DisplayLayout.Bands[0].Columns[COL_KEY_VALUE].EditorComponent = null;
            }
        }

        /// <summary>
        /// Only the EditingControl setter attaches the container editor to the Value column.
        /// Setting only RenderingControl leaves the column's editor unchanged.
        /// </summary>
        public Control RenderingControl
        {
            get
            {
                return ultraControlContainerEditor.RenderingControl;
            }
            set
            {
                ultraControlContainerEditor.RenderingControl = value;
            }
        }

        public bool ShowCopyPasteButtons
        {
            get
            {
                return m_showCopyPasteButtons;
            }
            set
            {
                m_showCopyPasteButtons = value;
                // Copy and Paste are shown or hidden both as grid columns and as context menu
                // items. UpdatePasteEnabled may hide Paste again if the clipboard has no contact
                // data.
                this.ultraGrid.DisplayLayout.Bands[0].Columns[COL_KEY_COPY].Hidden = !value;
                this.ultraGrid.DisplayLayout.Bands[0].Columns[COL_KEY_PASTE].Hidden = !value;
                this.ultraToolbarsManager.Tools[COL_KEY_COPY].SharedProps.Visible = value;
                this.ultraToolbarsManager.Tools[COL_KEY_PASTE].SharedProps.Visible = value;                
                UpdatePasteEnabled();
            }
        }

        /// <summary>
        /// Returns the grid's own row object, so callers can change cells directly without going
        /// through the Tag handling in ActiveValue.
        /// </summary>
        public UltraGridRow ActiveRow
        {
            get
            {
                return ultraGrid.ActiveRow;
            }
        }

        /// <summary>
        /// Reads the cell's underlying value, not its displayed text, and returns an empty string
        /// when no row is active.
        /// </summary>
        public string ActiveType
        {
            get
            {
                if (ultraGrid.ActiveRow != null)
                    return (ultraGrid.ActiveRow.Cells[COL_KEY_TYPE].Value).ToString();
                return String.Empty;
            }
        }

        public object ActiveValue
        {
            get
            {
                if (ultraGrid.ActiveRow != null)
                {
                    // Tag takes priority over the cell value; see the setter.
                    if (ultraGrid.ActiveRow.Cells[COL_KEY_VALUE].Tag != null)
                        return ultraGrid.ActiveRow.Cells[COL_KEY_VALUE].Tag;
                    else
                        return ultraGrid.ActiveRow.Cells[COL_KEY_VALUE].Value;
                }
                return null;
            }
            set
            {
                // Without an active row the assignment is dropped and nothing is stored.
                if (ultraGrid.ActiveRow != null)
                {                    
                    // The object is stored in Tag as well as in the cell. ActiveValue and GetValue
                    // return Tag first, so the object set here is what callers read back, whatever
                    // the cell shows.
                    ultraGrid.ActiveRow.Cells[COL_KEY_VALUE].SetValue(value, false);
                    ultraGrid.ActiveRow.Cells[COL_KEY_VALUE].Tag = value;
                }
            }
        }

        /// <summary>
        /// The format is registered by name, so every instance of this control shares the same
        /// clipboard entry.
        /// </summary>
        private System.Windows.Forms.DataFormats.Format m_clipboardFormat = DataFormats.GetFormat("ContactDataObject");
        /// <summary>
        /// Keys are value types, with "*" as the fallback, and each key also names an "Action-"
        /// tool. The number of entries sets where AddActionButton inserts the next menu item.
        /// </summary>
        private Dictionary<string, Image> m_actionButtonImages = new Dictionary<string, Image>();

        /// <summary>
        /// InitializeComponent must run first, because the layout changes below reach into the grid
        /// columns it creates.
        /// </summary>
        public ControlContactRepeatingData()
        {
            InitializeComponent();
            InitializeStrings();
            // Limits the grid to one row and one column scroll region, so the user cannot split
            // the view.
            ultraGrid.DisplayLayout.MaxColScrollRegions = 1;
            ultraGrid.DisplayLayout.MaxRowScrollRegions = 1;
            // This replaces the designer's AllowColSizing.None with the grid default.
            ultraGrid.DisplayLayout.Override.AllowColSizing = AllowColSizing.Default;
            // The Type column is limited to the combo's list items.
            this.ultraGrid.DisplayLayout.Bands[0].Columns[COL_KEY_TYPE].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
        }

        /// <summary>
        /// The constructor calls this once; if SR is not initialized yet, the designer's English
        /// prompt stays in place.
        /// </summary>
        protected override void InitializeStrings()
        {
            if (SR.IsInitialized)
            {
                // Replaces the designer's "Click to add" prompt with the localized text once
                // strings are loaded.
                ultraGrid.DisplayLayout.Bands[0].Columns[COL_KEY_TYPE].NullText = SR.GetString("CLICK_TO_ADD");
            }
        }       

        /// <summary>
        /// The tool is inserted at position Count - 1 after the image is added, so action items
        /// stay at the top of the context menu in the order they were added. Example: the first
        /// call inserts at 0 and the second at 1, both ahead of Copy, Paste and Delete.
        /// </summary>
        public void AddActionButton(Image buttonIcon, Image menuIcon, string title, string valueType = "*")
        {
            // A second button for the same valueType is ignored, but m_hasAction is still set. "*"
            // is the fallback used for any type without its own button.
            if (!m_actionButtonImages.ContainsKey(valueType))
            {
                m_actionButtonImages.Add(valueType, buttonIcon);
                // This sets the column image to the most recently added icon; UpdateCellButtons
                // replaces it per row when a row is activated.
                this.ultraGrid.DisplayLayout.Bands[0].Columns[COL_KEY_ACTION].CellButtonAppearance.Image = buttonIcon;
                // The "Action-" prefix is what ToolClick matches to route clicks, and what
                // MouseDown strips with Substring(7) to recover the value type.
                ButtonTool actionButton = new ButtonTool("Action-" + valueType);
                actionButton.SharedProps.Caption = title;
                actionButton.SharedProps.AppearancesSmall.Appearance.Image = menuIcon;
                this.ultraToolbarsManager.Tools.Add(actionButton);
                ((PopupMenuTool)this.ultraToolbarsManager.Tools["Context Menu"]).Tools.InsertTool(m_actionButtonImages.Count - 1, actionButton.Key);
            }
            m_hasAction = true;
        }

        /// <summary>
        /// Empties the data source without raising NumberOfRowsChanged itself.
        /// </summary>
        public void Clear()
        {
            ultraDataSource.Rows.Clear();
        }       

        /// <summary>
        /// Any exception from the clipboard check is shown through ErrorHandler and not passed to
        /// the caller.
        /// </summary>
        private  void UpdatePasteEnabled()
        {
            try
            {
                // The clipboard is read only on the control's own UI thread, and only while
                // copy/paste buttons are shown and FormMain.AllowLocalProcessing is true.
                // Otherwise the Paste button keeps its current visibility.
                if (m_showCopyPasteButtons && !this.InvokeRequired && FormMain.AllowLocalProcessing)
                {
                    bool hasContactData = Clipboard.ContainsData(m_clipboardFormat.Name);
                    // Paste is hidden instead of disabled when the clipboard holds no contact
                    // data.
                    this.ultraGrid.DisplayLayout.Bands[0].Columns[COL_KEY_PASTE].Hidden = !hasContactData;
                    this.ultraToolbarsManager.Tools[COL_KEY_PASTE].SharedProps.Visible = hasContactData;                   
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// CellDataUpdated calls this after each Type change. Each measurement waits 20, so a grid
        /// with five rows makes six Utilities.Wait calls before the width is set.
        /// </summary>
        public void PerformAutoResizeColumns()
        {
            ultraLabelHidden.Text = SR.GetString("CLICK_TO_ADD");
            // Turning AutoSize off and on again forces the hidden label to measure the new text,
            // and the wait gives it time to resize before Width is read.
            ultraLabelHidden.AutoSize = false;
            ultraLabelHidden.AutoSize = true;
            Utilities.Wait(20);
            // Adds 20 pixels of padding to the measured text. The "Click to add" prompt sets the
            // starting minimum, so an empty grid still fits it.
            int width = ultraLabelHidden.Width + 20;
            // Measures the raw Type values of all data rows, not the displayed text, and keeps the
            // widest one.
            foreach (UltraDataRow row in ultraDataSource.Rows)
            {
                string type = (row[COL_KEY_TYPE]).ToString();
                ultraLabelHidden.Text = type;
                ultraLabelHidden.AutoSize = false;
                ultraLabelHidden.AutoSize = true;
                Utilities.Wait(20);
                int tempWidth = ultraLabelHidden.Width  + 20;
                if (tempWidth > width)
                    width = tempWidth;
            }
            // Caps the Type column at half the grid. Example: a 320-pixel grid allows at most 160.
            if (width > this.ultraGrid.Width / 2)
                width = this.ultraGrid.Width / 2;
            // MinWidth and MaxWidth are set in whichever order keeps Min at or below Max at every
            // step. Example: with MinWidth 115 and width 90, Min is lowered first and then Max;
            // with width 200, Max is raised first and then Min.
            if (width < ultraGrid.DisplayLayout.Bands[0].Columns[COL_KEY_TYPE].MinWidth)
            {
                ultraGrid.DisplayLayout.Bands[0].Columns[COL_KEY_TYPE].MinWidth = width;
                ultraGrid.DisplayLayout.Bands[0].Columns[COL_KEY_TYPE].MaxWidth = width; 
            }
            else
            {
                ultraGrid.DisplayLayout.Bands[0].Columns[COL_KEY_TYPE].MaxWidth = width;
                ultraGrid.DisplayLayout.Bands[0].Columns[COL_KEY_TYPE].MinWidth = width;
            }

            // With MinWidth and MaxWidth equal to width, the Type column is pinned to that size.
            // Under AutoFitStyle.ResizeAllColumns, the Value column takes the rest of the grid.
            ultraGrid.DisplayLayout.Bands[0].Columns[COL_KEY_TYPE].Width = width;
        }   

        /// <summary>
        /// Values go in column order, Type then Value. RowAdded assigns a default type only when
        /// Type is DBNull, so a given type is kept. A null type is kept too, but AfterCellActivate
        /// later removes that row unless it is the last one.
        /// </summary>
        public void AddValue(string type, object value)
        {
            ultraDataSource.Rows.Add(true, new object[] { type, value });
        }
       
        /// <summary>
        /// Indexes grid rows, while AddValue and NumberOfRows work on the data source.
        /// </summary>
        public string GetValueType(int rowIndex)
        {
            // Returns an empty string when rowIndex is past the last row.
            string returnValue = "";
            if (rowIndex < ultraGrid.Rows.Count)
            {
                returnValue = ultraGrid.Rows[rowIndex].Cells[COL_KEY_TYPE].Value.ToString();
            }
            return returnValue;
        }

        public object GetValue(int rowIndex)
        {
            // Returns an empty string when rowIndex is past the last row, so callers cannot use
            // null to detect a missing row.
            object returnValue = "";
            if (rowIndex < ultraGrid.Rows.Count)
            {
                if (ultraGrid.Rows[rowIndex].Cells[COL_KEY_VALUE].Tag != null)
                {
                    returnValue = ultraGrid.Rows[rowIndex].Cells[COL_KEY_VALUE].Tag;
                }
                else
                {
                    returnValue = ultraGrid.Rows[rowIndex].Cells[COL_KEY_VALUE].Value;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Returns the first row of the given type whose value is not null, or null if there is
        /// none. Tag is not consulted.
        /// </summary>
        public object FindValue(string valueType)
        {
            object returnValue = null;
            foreach (UltraGridRow row in ultraGrid.Rows)
            {
                if (row.Cells[COL_KEY_TYPE].Value.ToString() == valueType && row.Cells[COL_KEY_VALUE].Value != null)
                {
                    returnValue = row.Cells[COL_KEY_VALUE].Value;
                    break;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Hidden and the button image are properties of the whole column, so each call sets them
        /// for every row. Callers pass the active or right-clicked row so the buttons match the row
        /// they appear on. currentValue must not be null.
        /// </summary>
        private void UpdateCellButtons(string currentType, string currentValue)
        {
            // Empty text hides Action and Delete. With text, the type's own icon is used, then the
            // "*" icon, and otherwise Action is hidden.
            bool rowHasValue = currentValue.Length > 0;
            if (rowHasValue)
            {
                ultraGrid.DisplayLayout.Bands[0].Columns[COL_KEY_DELETE].Hidden = false;

                if (m_hasAction)
                {
                    if (m_actionButtonImages.ContainsKey(currentType))
                    {
                        ultraGrid.DisplayLayout.Bands[0].Columns[COL_KEY_ACTION].CellButtonAppearance.Image = m_actionButtonImages[currentType];
                        ultraGrid.DisplayLayout.Bands[0].Columns[COL_KEY_ACTION].Hidden = false;
                    }
                    else if (m_actionButtonImages.ContainsKey("*"))
                    {
                        ultraGrid.DisplayLayout.Bands[0].Columns[COL_KEY_ACTION].CellButtonAppearance.Image = m_actionButtonImages["*"];
                        ultraGrid.DisplayLayout.Bands[0].Columns[COL_KEY_ACTION].Hidden = false;
                    }
                    else
                    {
                        ultraGrid.DisplayLayout.Bands[0].Columns[COL_KEY_ACTION].Hidden = true;
                    }
                }
                else
                {
                    ultraGrid.DisplayLayout.Bands[0].Columns[COL_KEY_ACTION].Hidden = true;
                }
            }
            else
            {
                ultraGrid.DisplayLayout.Bands[0].Columns[COL_KEY_ACTION].Hidden = true;
                ultraGrid.DisplayLayout.Bands[0].Columns[COL_KEY_DELETE].Hidden = true;
            }

            // Copy follows whether the row has a value, but only while copy/paste buttons are
            // enabled.
            if (m_showCopyPasteButtons)
            {
                ultraGrid.DisplayLayout.Bands[0].Columns[COL_KEY_COPY].Hidden = !rowHasValue;
            }
        }

        /// <summary>
        /// Lets code outside the control end cell editing by running the grid's ExitEditMode
        /// action.
        /// </summary>
        public void ExitEditMode()
        {
            ultraGrid.PerformAction(UltraGridAction.ExitEditMode);           
        }

        #region Event Handlers

        private void ultraDataSource_RowAdded(object sender, RowAddedEventArgs e)
        {
            try
            {
                // Raised before the default type is filled in, so handlers may still see the row
                // without a type.
                if (NumberOfRowsChanged != null)
                    NumberOfRowsChanged(this, null);

                // A row created from the add-new row arrives with a DBNull type. It gets the first
                // list type not already used by a row. Example: with Mobile and Work taken, it
                // becomes Home. If every type is taken, it stays "Custom".
                if (e.Row.GetCellValue(COL_KEY_TYPE) == DBNull.Value)
                {
                    // "Custom" is also the designer's last list item.
                    string type = "Custom";
                    // The list includes the new row itself, whose DBNull type turns into an empty
                    // string.
                    List<string> values = new List<string>();
                    foreach (UltraDataRow row in ultraDataSource.Rows)
                        values.Add((row.GetCellValue(COL_KEY_TYPE)).ToString());
                    // Walks the list in its own order, so with the designer list the first free
                    // type among Mobile, Work, Home and so on wins.
                    foreach (ValueListItem item in ultraComboEditorType.ValueList.ValueListItems)
                    {
                        if (!values.Contains((item.DataValue).ToString()))
                        {
                            type = (item.DataValue).ToString();
                            break;
                        }
                    }
                    // This is reached only when the chosen list item's value is an empty string;
                    // the last list item is then used instead.
                    if (type.Length == 0)
                    {
                        type = (ultraComboEditorType.ValueList.ValueListItems[ultraComboEditorType.ValueList.ValueListItems.Count-1].DataValue).ToString();
                    }
                    e.Row.SetCellValue(COL_KEY_TYPE, type);
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Does nothing without an active row. The clipboard object is cast to ISerializable, and
        /// the new row's Type comes from the old row's displayed Text.
        /// </summary>
        private void Paste()
        {
            if (ultraGrid.ActiveRow != null)
            {
                // Reads the object stored under this control's own clipboard format, as written by
                // Copy.
                ISerializable serializedData = (ISerializable)Clipboard.GetDataObject().GetData(m_clipboardFormat.Name);
                int index = ultraGrid.ActiveRow.Index;
                // Inserting at the active row's index pushes the active row down by one. The
                // delete then removes that old row, leaving the pasted row at the original index
                // with the old row's type.
                ultraDataSource.Rows.Insert(index, new object[] { ultraGrid.ActiveRow.Cells[COL_KEY_TYPE].Text, serializedData });
                ultraGrid.ActiveRow.Delete(false);
                // The pause lets the grid catch up with the data source before the row at index is
                // activated.
                Utilities.Wait(20);
                ultraGrid.Rows[index].Activate();
            }
        }

        /// <summary>
        /// Does nothing without an active row. Copy reads the cell value, not the Tag, so an object
        /// set only through ActiveValue's Tag is not what gets copied unless the cell holds it too.
        /// </summary>
        private void Copy()
        {
            if (ultraGrid.ActiveRow != null)
            {
                // Only values that implement ISerializable and have non-empty text can be copied.
                ISerializable data = ultraGrid.ActiveRow.GetCellValue(COL_KEY_VALUE) as ISerializable;
                if (data != null && data.ToString().Length > 0)
                {
                    // The object is stored under the custom format for pasting into this control,
                    // and also as plain text so other programs can paste it. Passing true keeps
                    // the data on the clipboard after the application exits.
                    DataObject dataObj = new DataObject(m_clipboardFormat.Name, data);
                    dataObj.SetText(data.ToString());
                    System.Windows.Forms.Clipboard.SetDataObject(dataObj, true);
                    // Refreshing right after the copy makes Paste appear without waiting for the
                    // next cell activation.
                    this.UpdatePasteEnabled();
                }
            }
        }

        /// <summary>
        /// Requires an active row. Its grid Index is used as the data source index, which holds
        /// while the two orders agree.
        /// </summary>
        private void Delete()
        {
            ultraDataSource.Rows.RemoveAt(ultraGrid.ActiveRow.Index);
            if (NumberOfRowsChanged != null)
                NumberOfRowsChanged(this, null);
        }

        /// <summary>
        /// Shared by the Action cell button and every "Action-" context-menu tool.
        /// </summary>
        private void PerformAction()
        {
            if (ActionCommanded != null)
                ActionCommanded(this, null);
        }

        /// <summary>
        /// Covers removals made through the data source, including Delete and the row removals in
        /// AfterCellActivate.
        /// </summary>
        private void ultraDataSource_RowDeleted(object sender, RowDeletedEventArgs e)
        {
            try
            {
                if (NumberOfRowsChanged != null)
                    NumberOfRowsChanged(this, null);
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Covers deletions made through the grid, such as those allowed by AllowDelete.
        /// </summary>
        private void ultraGrid_AfterRowsDeleted(object sender, EventArgs e)
        {
            try
            {
                if (NumberOfRowsChanged != null)
                    NumberOfRowsChanged(this, null);
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Runs on every cell activation. Rows are scanned from the end so that removing a row does
        /// not shift the indexes still to be visited.
        /// </summary>
        private void ultraGrid_AfterCellActivate(object sender, EventArgs e)
        {
            try
            {
                // removes empty rows
                for (int i = ultraDataSource.Rows.Count - 2; i >= 0; i--)
                {
                    // The loop starts at Count - 2, so the last data row, often the one just
                    // added, is kept even when empty. Example: with three rows, only indexes 1 and
                    // 0 are checked.
                    UltraDataRow tempRow = ultraDataSource.Rows[i];
                    // Column 0 is Type, so a row counts as empty when its type is null or blank,
                    // even if it has a value.
                    if (tempRow.GetCellValue(0) == null || tempRow.GetCellValue(0).ToString().Length == 0)
                    {
                        ultraDataSource.Rows.Remove(tempRow);
                    }
                }

                // handles enabling and disabling of copy and paste buttons
                if (m_showCopyPasteButtons && ultraGrid.ActiveRow != null)
                {
                    // This column-level Copy check repeats the rule in UpdateCellButtons, here for
                    // cell activations that do not change the row.
                    if (ultraGrid.ActiveRow.GetCellValue(COL_KEY_VALUE) == null || ultraGrid.ActiveRow.GetCellValue(COL_KEY_VALUE).ToString().Length == 0)
                    {
                        this.ultraGrid.DisplayLayout.Bands[0].Columns[COL_KEY_COPY].Hidden = true;
                    }
                    else
                    {
                        this.ultraGrid.DisplayLayout.Bands[0].Columns[COL_KEY_COPY].Hidden = false;
                    }
                    UpdatePasteEnabled();
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        private void ultraGrid_AfterRowActivate(object sender, EventArgs e)
        {
            try
            {
                // The Return mapping is added once, at the first row activation, and only if Value
                // is not multiline then. In edit mode Return then commits the row instead of
                // starting a new line. Changing Multiline later does not add or remove the
                // mapping.
                if (!m_initializedActionMap)
                {
                    m_initializedActionMap = true;
                    if (this.ultraGrid.DisplayLayout.Bands[0].Columns[COL_KEY_VALUE].CellMultiLine != DefaultableBoolean.True)
                        ultraGrid.KeyActionMappings.Add(new GridKeyActionMapping(Keys.Return, UltraGridAction.CommitRow, 0, UltraGridState.InEdit, SpecialKeys.All, 0));
                }

                // Button state is recomputed from the newly active row, because the column
                // settings still reflect the previous one.
                string rType = (ultraGrid.ActiveRow.Cells[COL_KEY_TYPE].Value).ToString();
                string rValue = (ultraGrid.ActiveRow.Cells[COL_KEY_VALUE].Value).ToString();
                UpdateCellButtons(rType, rValue);

                // This controls the context-menu Copy tool, while UpdateCellButtons controls the
                // Copy column.
                if (m_showCopyPasteButtons)
                {
                    if (ultraGrid.ActiveRow.GetCellValue(COL_KEY_VALUE) != null && ultraGrid.ActiveRow.GetCellValue(COL_KEY_VALUE).ToString().Length > 0)
                        ultraToolbarsManager.Tools[COL_KEY_COPY].SharedProps.Visible = true;
                    else
                        ultraToolbarsManager.Tools[COL_KEY_COPY].SharedProps.Visible = false;
                }

                // Raised last, so handlers see the buttons already updated for the new row.
                if (RowActivated != null)
                    RowActivated(this, null);
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Runs while a cell is being edited, so the Value branch reads e.Cell.Text, which holds
        /// text not yet committed to the cell value.
        /// </summary>
        private void ultraGrid_CellChange(object sender, CellEventArgs e)
        {
            try
            {
                if (e.Cell.Column.Key == COL_KEY_VALUE)
                {
                    // Updates the buttons as the user types, so Delete and Action appear once the
                    // value is no longer empty.
                    string rType = (e.Cell.Row.Cells[COL_KEY_TYPE].Value).ToString();
                    string rValue = e.Cell.Text;
                    UpdateCellButtons(rType, rValue);
                }
                else if (e.Cell.Column.Key == COL_KEY_TYPE)
                {
                    
                    // check if value which they entered is in list
                    foreach (Object o in this.ultraComboEditorType.ValueList.ValueListItems.All)
                    {
                        // When the typed type text matches a list item, focus jumps to the Value
                        // cell for editing.
                        if (o.ToString() == e.Cell.Text)
                        {                            
                            ultraGrid.ActiveCell = e.Cell.Row.Cells[COL_KEY_VALUE];
                            ultraGrid.PerformAction(UltraGridAction.EnterEditMode);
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
        /// Only Type changes can alter the widest type label, so Value edits skip the costly
        /// resize.
        /// </summary>
        private void ultraDataSource_CellDataUpdated(object sender, CellDataUpdatedEventArgs e)
        {
            try
            {
                if (e.Column.Key == COL_KEY_TYPE)
                {
                    PerformAutoResizeColumns();
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }
        
        /// <summary>
        /// Exceptions from the four actions are caught here and shown through ErrorHandler.
        /// </summary>
        private void ultraGrid_ClickCellButton(object sender, CellEventArgs e)
        {
            try
            {
                switch (e.Cell.Column.Key)
                {
                    case COL_KEY_ACTION:
                        PerformAction();
                        break;
                    case COL_KEY_DELETE:
                        Delete();
                        break;
                    case COL_KEY_COPY:
                        Copy();
                        break;
                    case COL_KEY_PASTE:
                        Paste();
                        break;
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }
                
        /// <summary>
        /// Works with the Return mapping from AfterRowActivate: Return commits the row, and this
        /// handler puts the cursor back into the Value cell.
        /// </summary>
        private void ultraGrid_AfterPerformAction(object sender, AfterUltraGridPerformActionEventArgs e)
        {
            try
            {
                // After a row is committed, the cursor moves to the Value cell and editing starts,
                // so typing can continue there.
                if (e.UltraGridAction == UltraGridAction.CommitRow)
                {
                    ultraGrid.ActiveRow.Cells[COL_KEY_VALUE].Activate();
                    ultraGrid.PerformAction(UltraGridAction.EnterEditMode);
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Reads the active row rather than e.Cell.Row, so the buttons follow the row that has
        /// focus.
        /// </summary>
        private void ultraGrid_AfterCellUpdate(object sender, CellEventArgs e)
        {
            try
            {
                string rType = (ultraGrid.ActiveRow.Cells[COL_KEY_TYPE].Value).ToString();
                string rValue = (ultraGrid.ActiveRow.Cells[COL_KEY_VALUE].Value).ToString();
                UpdateCellButtons(rType, rValue);

                // Raised after the buttons are updated.
                if (CellUpdated != null)
                    CellUpdated(this, null);
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Tool keys are matched exactly for Copy, Paste and Delete; any other key starting with
        /// "Action" runs PerformAction.
        /// </summary>
        private void ultraToolbarsManager_ToolClick(object sender, ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                case COL_KEY_COPY:
                    Copy();
                    break;
                case COL_KEY_PASTE:
                    Paste();
                    break;
                case COL_KEY_DELETE:
                    Delete();
                    break;
                default:
                    if (e.Tool.Key.StartsWith(COL_KEY_ACTION))
                    {
                        PerformAction();
                    }
                    break;
            }
        }

        /// <summary>
        /// Left clicks only set focus; the context menu is built and shown only for right clicks.
        /// </summary>
        private void ultraGrid_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Gives the grid focus before the right-click is handled, so the row activation
                // and the popup act on the grid.
                ActiveControl = ultraGrid;
                if (e.Button == System.Windows.Forms.MouseButtons.Right)
                {
                    Point point = new Point(e.X, e.Y);
                    // Finds the row under the cursor. A click outside any row gives null, and no
                    // menu is shown.
                    UltraGridRow row = ((UltraGrid)sender).DisplayLayout.UIElement.ElementFromPoint(point).GetContext(typeof(UltraGridRow)) as UltraGridRow;
                    if (row != null)
                    {
                        // Activating the row raises AfterRowActivate. UpdateCellButtons is then
                        // called explicitly so the Action column's Hidden flag matches this row
                        // before the menu tools are filtered on it.
                        row.Activate();

                        string rType = (row.Cells[COL_KEY_TYPE].Value).ToString();
                        string rValue = (row.Cells[COL_KEY_VALUE].Value).ToString();
                        UpdateCellButtons(rType, rValue);

                        // Only "Action-" tools are filtered here; Copy, Paste and Delete keep the
                        // visibility set elsewhere.
                        foreach (ToolBase tool in ultraToolbarsManager.Tools)
                        {
                            if (tool.Key.StartsWith(COL_KEY_ACTION))
                            {
                                // Substring(7) removes the "Action-" prefix added in
                                // AddActionButton. Example: "Action-Mobile" compares as "Mobile".
                                // A tool is shown only when its type matches the row (or it is
                                // the "*" tool and the row type has no own button) and the
                                // Action column is visible for that row.
                                if ((tool.Key.Substring(7) == rType || (tool.Key.Substring(7) == "*" && !m_actionButtonImages.ContainsKey(rType))) && !ultraGrid.DisplayLayout.Bands[0].Columns[COL_KEY_ACTION].Hidden)
                                {
                                    tool.SharedProps.Visible = true;
                                }
                                else
                                {
                                    tool.SharedProps.Visible = false;
                                }
                            }
                        }                       
                        ultraToolbarsManager.ShowPopup("Context Menu");
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Owns the data source, container editor and toolbars manager, which Dispose releases
        /// through it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource;
        /// <summary>
        /// The combo is never shown; it acts as the Type column's editor and holds the type list.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditorType;
        private Infragistics.Win.UltraWinGrid.UltraGrid ultraGrid;
        private Infragistics.Win.UltraWinEditors.UltraControlContainerEditor ultraControlContainerEditor;
        /// <summary>
        /// The label is never shown; PerformAutoResizeColumns uses it only to measure text width.
        /// </summary>
        private Infragistics.Win.Misc.UltraLabel ultraLabelHidden;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ControlContactRepeatingData_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ControlContactRepeatingData_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ControlContactRepeatingData_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ControlContactRepeatingData_Toolbars_Dock_Area_Bottom;

        /// <summary>
        /// Disposes the components container before the base class disposes the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the data source with Type and Value columns, where Value holds any object, and
        /// the grid bound to it. The grid has four 22-pixel button columns that start hidden, a
        /// fixed add row at the bottom, and no column moving or row selectors. The combo gets nine
        /// types in the order RowAdded uses when it picks a default. The toolbars manager holds
        /// Copy and Paste tools that start invisible, a Delete tool, and a "Context Menu" popup
        /// that contains all three.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem9 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Type");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Value");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Type");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Value");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Action", 0);
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Delete", 1);
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ControlContactRepeatingData));
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Copy", 2);
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Paste", 3);
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Copy");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Paste");
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Context Menu");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Copy");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Paste");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
            this.ultraComboEditorType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraDataSource = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.ultraGrid = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraControlContainerEditor = new Infragistics.Win.UltraWinEditors.UltraControlContainerEditor(this.components);
            this.ultraLabelHidden = new Infragistics.Win.Misc.UltraLabel();
            this.ultraToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._ControlContactRepeatingData_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ControlContactRepeatingData_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ControlContactRepeatingData_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ControlContactRepeatingData_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraControlContainerEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraComboEditorType
            // 
            this.ultraComboEditorType.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            valueListItem1.DataValue = "Mobile";
            valueListItem2.DataValue = "Work";
            valueListItem3.DataValue = "Home";
            valueListItem4.DataValue = "Main";
            valueListItem5.DataValue = "Work Fax";
            valueListItem6.DataValue = "Home Fax";
            valueListItem7.DataValue = "Google Voice";
            valueListItem8.DataValue = "Pager";
            valueListItem9.DataValue = "Custom";
            this.ultraComboEditorType.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3,
            valueListItem4,
            valueListItem5,
            valueListItem6,
            valueListItem7,
            valueListItem8,
            valueListItem9});
            this.ultraComboEditorType.Location = new System.Drawing.Point(3, 53);
            this.ultraComboEditorType.MaxDropDownItems = 16;
            this.ultraComboEditorType.Name = "ultraComboEditorType";
            this.ultraComboEditorType.Size = new System.Drawing.Size(94, 21);
            this.ultraComboEditorType.TabIndex = 1;
            this.ultraComboEditorType.Text = "Mobile";
            this.ultraComboEditorType.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            this.ultraComboEditorType.Visible = false;
            // 
            // ultraDataSource
            // 
            ultraDataColumn2.DataType = typeof(object);
            this.ultraDataSource.Band.Columns.AddRange(new object[] {
            ultraDataColumn1,
            ultraDataColumn2});
            this.ultraDataSource.CellDataUpdated += new Infragistics.Win.UltraWinDataSource.CellDataUpdatedEventHandler(this.ultraDataSource_CellDataUpdated);
            this.ultraDataSource.RowAdded += new Infragistics.Win.UltraWinDataSource.RowAddedEventHandler(this.ultraDataSource_RowAdded);
            this.ultraDataSource.RowDeleted += new Infragistics.Win.UltraWinDataSource.RowDeletedEventHandler(this.ultraDataSource_RowDeleted);
            // 
            // ultraGrid
            // 
            this.ultraGrid.DataSource = this.ultraDataSource;
            this.ultraGrid.DisplayLayout.AddNewBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraGrid.DisplayLayout.AddNewBox.Style = Infragistics.Win.UltraWinGrid.AddNewBoxStyle.Full;
            appearance1.BorderColor = System.Drawing.Color.Transparent;
            appearance1.TextHAlignAsString = "Left";
            this.ultraGrid.DisplayLayout.Appearance = appearance1;
            this.ultraGrid.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridBand1.AddButtonCaption = "Add";
            ultraGridBand1.ColHeadersVisible = false;
            ultraGridColumn1.EditorComponent = this.ultraComboEditorType;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.MinWidth = 115;
            ultraGridColumn1.NullText = "Click to add";
            ultraGridColumn1.Width = 179;
            ultraGridColumn2.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.OnCellActivate;
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Width = 141;
            ultraGridColumn3.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.OnRowActivate;
            ultraGridColumn3.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            appearance2.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
            appearance2.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance2.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance2.ImageVAlign = Infragistics.Win.VAlign.Middle;
            ultraGridColumn3.CellButtonAppearance = appearance2;
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.Hidden = true;
            ultraGridColumn3.MaxWidth = 22;
            ultraGridColumn3.MinWidth = 22;
            ultraGridColumn3.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
            ultraGridColumn3.TabStop = false;
            ultraGridColumn3.Width = 22;
            ultraGridColumn4.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.OnRowActivate;
            ultraGridColumn4.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            appearance3.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
            appearance3.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance3.Image = Properties.Resources.delete16;
            appearance3.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance3.ImageVAlign = Infragistics.Win.VAlign.Middle;
            ultraGridColumn4.CellButtonAppearance = appearance3;
            ultraGridColumn4.Header.VisiblePosition = 5;
            ultraGridColumn4.Hidden = true;
            ultraGridColumn4.MaxWidth = 22;
            ultraGridColumn4.MinWidth = 22;
            ultraGridColumn4.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
            ultraGridColumn4.TabStop = false;
            ultraGridColumn4.Width = 22;
            ultraGridColumn5.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.OnRowActivate;
            ultraGridColumn5.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            appearance4.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
            appearance4.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance4.Image = Properties.Resources.CopyHS;
            appearance4.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance4.ImageVAlign = Infragistics.Win.VAlign.Middle;
            ultraGridColumn5.CellButtonAppearance = appearance4;
            ultraGridColumn5.Header.VisiblePosition = 3;
            ultraGridColumn5.Hidden = true;
            ultraGridColumn5.MaxWidth = 22;
            ultraGridColumn5.MinWidth = 22;
            ultraGridColumn5.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
            ultraGridColumn5.TabStop = false;
            ultraGridColumn5.Width = 22;
            ultraGridColumn6.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.OnRowActivate;
            ultraGridColumn6.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            appearance5.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
            appearance5.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance5.Image = Properties.Resources.PasteHS;
            appearance5.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance5.ImageVAlign = Infragistics.Win.VAlign.Middle;
            ultraGridColumn6.CellButtonAppearance = appearance5;
            ultraGridColumn6.Header.VisiblePosition = 4;
            ultraGridColumn6.Hidden = true;
            ultraGridColumn6.MaxWidth = 22;
            ultraGridColumn6.MinWidth = 22;
            ultraGridColumn6.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
            ultraGridColumn6.TabStop = false;
            ultraGridColumn6.Width = 22;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6});
            this.ultraGrid.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ultraGrid.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraGrid.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            this.ultraGrid.DisplayLayout.EmptyRowSettings.Style = Infragistics.Win.UltraWinGrid.EmptyRowStyle.HideRowSelector;
            this.ultraGrid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.FixedAddRowOnBottom;
            this.ultraGrid.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.ultraGrid.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.None;
            this.ultraGrid.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.ultraGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.ultraGrid.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.ultraGrid.DisplayLayout.Override.NullText = "";
            this.ultraGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.AutoFixed;
            this.ultraGrid.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.ultraGrid.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.ultraGrid.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.ultraGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.ultraGrid.Location = new System.Drawing.Point(0, 0);
            this.ultraGrid.Name = "ultraGrid";
            this.ultraGrid.Size = new System.Drawing.Size(320, 169);
            this.ultraGrid.TabIndex = 11;
            this.ultraGrid.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            this.ultraGrid.AfterCellActivate += new System.EventHandler(this.ultraGrid_AfterCellActivate);
            this.ultraGrid.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ultraGrid_AfterCellUpdate);
            this.ultraGrid.AfterRowActivate += new System.EventHandler(this.ultraGrid_AfterRowActivate);
            this.ultraGrid.AfterRowsDeleted += new System.EventHandler(this.ultraGrid_AfterRowsDeleted);
            this.ultraGrid.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ultraGrid_CellChange);
            this.ultraGrid.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ultraGrid_ClickCellButton);
            this.ultraGrid.AfterPerformAction += new Infragistics.Win.UltraWinGrid.AfterUltraGridPerformActionEventHandler(this.ultraGrid_AfterPerformAction);
            this.ultraGrid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ultraGrid_MouseDown);
            // 
            // ultraControlContainerEditor
            // 
            this.ultraControlContainerEditor.ContainingControl = this;
            this.ultraControlContainerEditor.Name = "ultraControlContainerEditor";
            // 
            // ultraLabelHidden
            // 
            this.ultraLabelHidden.AutoSize = true;
            this.ultraLabelHidden.Location = new System.Drawing.Point(3, 60);
            this.ultraLabelHidden.Name = "ultraLabelHidden";
            this.ultraLabelHidden.Size = new System.Drawing.Size(63, 13);
            this.ultraLabelHidden.TabIndex = 12;
            this.ultraLabelHidden.Text = "Click to add";
            this.ultraLabelHidden.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            this.ultraLabelHidden.Visible = false;
            // 
            // ultraToolbarsManager
            // 
            this.ultraToolbarsManager.DesignerFlags = 1;
            this.ultraToolbarsManager.DockWithinContainer = this;
            this.ultraToolbarsManager.ImageSizeSmall = new System.Drawing.Size(24, 24);
            this.ultraToolbarsManager.ShowFullMenusDelay = 500;
            appearance6.Image = Properties.Resources.CopyHS;
            buttonTool1.SharedPropsInternal.AppearancesSmall.Appearance = appearance6;
            buttonTool1.SharedPropsInternal.Caption = "Copy";
            buttonTool1.SharedPropsInternal.Visible = false;
            appearance7.Image = Properties.Resources.PasteHS;
            buttonTool2.SharedPropsInternal.AppearancesSmall.Appearance = appearance7;
            buttonTool2.SharedPropsInternal.Caption = "Paste";
            buttonTool2.SharedPropsInternal.Visible = false;
            appearance8.Image = Properties.Resources.delete_16;
            buttonTool3.SharedPropsInternal.AppearancesSmall.Appearance = appearance8;
            buttonTool3.SharedPropsInternal.Caption = "Delete";
            popupMenuTool1.SharedPropsInternal.Caption = "Context Menu";
            buttonTool4.InstanceProps.IsFirstInGroup = true;
            buttonTool6.InstanceProps.IsFirstInGroup = true;
            popupMenuTool1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool4,
            buttonTool5,
            buttonTool6});
            this.ultraToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2,
            buttonTool3,
            popupMenuTool1});
            this.ultraToolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager_ToolClick);
            // 
            // _ControlContactRepeatingData_Toolbars_Dock_Area_Left
            // 
            this._ControlContactRepeatingData_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ControlContactRepeatingData_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.Transparent;
            this._ControlContactRepeatingData_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._ControlContactRepeatingData_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ControlContactRepeatingData_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 0);
            this._ControlContactRepeatingData_Toolbars_Dock_Area_Left.Name = "_ControlContactRepeatingData_Toolbars_Dock_Area_Left";
            this._ControlContactRepeatingData_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 169);
            this._ControlContactRepeatingData_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // _ControlContactRepeatingData_Toolbars_Dock_Area_Right
            // 
            this._ControlContactRepeatingData_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ControlContactRepeatingData_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.Transparent;
            this._ControlContactRepeatingData_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._ControlContactRepeatingData_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ControlContactRepeatingData_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(320, 0);
            this._ControlContactRepeatingData_Toolbars_Dock_Area_Right.Name = "_ControlContactRepeatingData_Toolbars_Dock_Area_Right";
            this._ControlContactRepeatingData_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 169);
            this._ControlContactRepeatingData_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // _ControlContactRepeatingData_Toolbars_Dock_Area_Top
            // 
            this._ControlContactRepeatingData_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ControlContactRepeatingData_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.Transparent;
            this._ControlContactRepeatingData_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._ControlContactRepeatingData_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ControlContactRepeatingData_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._ControlContactRepeatingData_Toolbars_Dock_Area_Top.Name = "_ControlContactRepeatingData_Toolbars_Dock_Area_Top";
            this._ControlContactRepeatingData_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(320, 0);
            this._ControlContactRepeatingData_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // _ControlContactRepeatingData_Toolbars_Dock_Area_Bottom
            // 
            this._ControlContactRepeatingData_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ControlContactRepeatingData_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.Transparent;
            this._ControlContactRepeatingData_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._ControlContactRepeatingData_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ControlContactRepeatingData_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 169);
            this._ControlContactRepeatingData_Toolbars_Dock_Area_Bottom.Name = "_ControlContactRepeatingData_Toolbars_Dock_Area_Bottom";
            this._ControlContactRepeatingData_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(320, 0);
            this._ControlContactRepeatingData_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // ControlContactRepeatingData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.ultraLabelHidden);
            this.Controls.Add(this.ultraGrid);
            this.Controls.Add(this.ultraComboEditorType);
            this.Controls.Add(this._ControlContactRepeatingData_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._ControlContactRepeatingData_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._ControlContactRepeatingData_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._ControlContactRepeatingData_Toolbars_Dock_Area_Bottom);
            this.Name = "ControlContactRepeatingData";
            this.Size = new System.Drawing.Size(320, 169);
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraControlContainerEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
