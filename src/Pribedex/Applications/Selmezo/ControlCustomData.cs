/*
 * Shows one label and one editor for each user-defined custom field of a contact, event, note or
 * task, and reads the edited values back. An Initialize overload records the data type and loads
 * the stored values into a dictionary keyed by field UID. It then subscribes to the shared field
 * manager and calls InitializeFields, which builds a typed editor per field in label/editor column
 * pairs. Edits raise DataChanged. Save calls CacheCurrentValues to rebuild the dictionary from the
 * editors, then writes every entry into the caller's list as a string. When the manager adds,
 * changes or removes a field, the typed values are cached first and the grid is rebuilt, so they
 * carry over.
 */
using Infragistics.Win.FormattedLinkLabel;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Pribedex.Applications.Selmezo.Data;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// Fields are laid out in pairs of columns: even column indexes hold labels and odd indexes
    /// hold editors, so ColumnCount should be even.
    /// </summary>
    public class ControlCustomData : Pribedex.Applications.Selmezo.LocalizableControl
    {
        /// <summary>
        /// Field definitions for the current data type; InitializeFields reselects them from the
        /// manager by m_dataType on every rebuild.
        /// </summary>
        CustomFieldList m_customFields;
        /// <summary>
        /// Selects which field list is shown, and is passed to GetCustomField when a handler needs
        /// the definition behind an editor's Tag.
        /// </summary>
        DataType m_dataType;
        /// <summary>
        /// Maps field UID to value. Initialize fills it from stored data and CacheCurrentValues
        /// refills it from the editors. A rebuild reads it to prefill the editors, and Save writes
        /// it out.
        /// </summary>
        Dictionary<string, object> m_customValues = new Dictionary<string, object>();
        /// <summary>
        /// Applied only to labels in column 0, after they are placed; unlike the padding properties
        /// it is not DPI-scaled.
        /// </summary>
        int m_minLabelWidth = 0;
        bool m_autosizeLabels = true;
        /// <summary>
        /// Stored already scaled to the screen DPI; used as the Margin of each editor created by
        /// the next InitializeFields.
        /// </summary>
        Padding m_cellPadding = new Padding(3, 3, 3, 3);
        Size m_labelPadding = new Size(0,0);

        /// <summary>
        /// Occurs when one of the values changed
        /// </summary>
        public event EventHandler DataChanged;

        /// <summary>
        /// Gets or sets the minimum width in pixels of the label column if AutoSizeLabels is true
        /// </summary>
        public int MinLabelWidth
        {
            get { return m_minLabelWidth; }
            set { m_minLabelWidth = value; }
        }

        /// <summary>
        /// Gets or sets margins around each cell (in pixels at 96 DPI)
        /// </summary>
        public Padding CellPadding
        {
            get { return m_cellPadding; }
            set 
            {
                // An all-zero padding skips the DPI query and is stored as given.
                if ((value.Left != 0) || (value.Right != 0) || (value.Top != 0) || (value.Bottom != 0))
                {
                    int left = value.Left;
                    int right = value.Right;
                    int top = value.Top;
                    int bottom = value.Bottom;
                    // CreateGraphics is used only to read the DPI. Only DpiX is consulted and
                    // values are only scaled up, so below 96 DPI they are kept as given.
                    using (Graphics g = this.CreateGraphics())
                    {
                        if (g.DpiX > 96)
                        {
                            // Example: 3 pixels at 120 DPI gives 3 * 1.25 = 3.75, which rounds to
                            // 4; at 144 DPI, 4.5 rounds to even, giving 4.
                            left = Convert.ToInt32(left * (g.DpiX / 96f));
                            right = Convert.ToInt32(right * (g.DpiX / 96f));
                            top = Convert.ToInt32(top * (g.DpiX / 96f));
                            bottom = Convert.ToInt32(bottom * (g.DpiX / 96f));
                        }
                    }
                    // Padding's constructor takes left, top, right, bottom, so the order differs
                    // from the variables above.
                    m_cellPadding = new Padding(left, top, right, bottom);
                }
                else
                    m_cellPadding = value;
            }
        }

        /// <summary>
        /// Gets or sets padding around each label (in pixels at 96 DPI)
        /// </summary>
        public Size LabelPadding
        {
            get { return m_labelPadding; }
            set 
            {
                // Starts as the unscaled value so that a zero size is stored without a DPI query.
                Size padding = value;
                if ((value.Width != 0) || (value.Height != 0))
                {
                    int width = value.Width;
                    int height = value.Height;
                    using (Graphics g = this.CreateGraphics())
                    {
                        if (g.DpiX > 96)
                        {
                            width = Convert.ToInt32(width * (g.DpiX / 96f));
                            height = Convert.ToInt32(height * (g.DpiX / 96f));
                        }
                        padding =  new Size(width, height);
                    }
                }
                m_labelPadding = padding;
                // The link label gets the new padding immediately; field labels only pick it up
                // when InitializeFields next builds them.
                this.ultraFormattedLinkLabel.Padding = m_labelPadding; 
            }
        }

        /// <summary>
        /// Gets or sets whether or not the control is read-only
        /// </summary>
        public bool ReadOnly 
        {
            get
            {
                // Reports read-only when any non-label control is disabled; with no editors
                // present it returns false.
                bool readOnly = false;
                foreach (Control ctl in tableLayoutPanel.Controls)
                {
                    if ((!(ctl is UltraLabel)) && (!ctl.Enabled))
                    {
                        readOnly = true;
                        break;
                    }
                }
                return readOnly;
            }
            set
            {
                // Labels are skipped so they keep their normal look while every editor is enabled
                // or disabled together. Editors created by a later rebuild start enabled, so the
                // setter must be applied again after one.
                foreach (Control ctl in tableLayoutPanel.Controls)
                {
                    if (!(ctl is UltraLabel))
                    {
                        ctl.Enabled = !value;
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets whether or not the labels will automatically size or resize to fit the label text
        /// </summary>
        public bool AutoSizeLabels
        {
            get 
            {
                return m_autosizeLabels;
            }
            set
            {
                m_autosizeLabels = value;
            }
        }

        /// <summary>
        /// Gets or sets the common color for all labels
        /// </summary>
        public Color? LabelColor 
        {
            get
            {
                // Applied to field labels only when InitializeFields next runs; null leaves the
                // labels' default color.
                return m_labelColor;
            }
            set
            {
                m_labelColor = value;
            }
        }

        /// <summary>
        /// Gets or sets the row height in pixels (at 96 DPI)
        /// </summary>
        public float RowHeight
        {
            get
            {
                // Returns the stored, DPI-scaled height, so after setting 20 at 120 DPI this
                // returns 25.
                return tableLayoutPanel.RowStyles[0].Height;
            }
            set
            {
                // Only the first row style is changed. InitializeFields reads it as the height for
                // every row it creates and to size the control.
                float height = value;
                using (Graphics g = this.CreateGraphics())
                {
                    if (g.DpiX > 96)
                    {
                        height *= (g.DpiX / 96f);
                    }

                }
                tableLayoutPanel.RowStyles[0].Height = height; 
            }
        }

        /// <summary>
        /// Gets or sets the color of the link at the bottom of the control. Unlike LabelColor, a
        /// non-null value is applied to the link label at once; null leaves its current color
        /// unchanged.
        /// </summary>
        public Color? LinkColor
        {
            get
            {
                return m_linkColor;
            }
            set
            {
                m_linkColor = value;
                if (value != null)
                {
                    ultraFormattedLinkLabel.LinkAppearance.ForeColor = (Color)value;
                }
            }
        }

        /// <summary>
        /// Construct control
        /// </summary>
        public ControlCustomData()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets the link text only once the string resources are ready; InitializeFields later
        /// replaces it with the add or manage text depending on whether fields exist.
        /// </summary>
        protected override void InitializeStrings()
        {
            if (SR.IsInitialized)
            {
                ultraFormattedLinkLabel.Value = "<a href=\"#\">" + SR.GetString("ADD_CUSTOM_FIELDS_DDD") + "</a>";
            }
        }

     
        /// <summary>
        /// Set the number of columns in the layout
        /// </summary>
        /// <param name="value">Number of columns</param>
        public void SetColumnCount(int value)
        {
            // Rebuilds the column styles only when the count changes, so explicit widths set for
            // the same count survive repeated calls.
            if (tableLayoutPanel.ColumnCount != value)
            {
                tableLayoutPanel.ColumnCount = value;
                tableLayoutPanel.ColumnStyles.Clear();
                for (int i = 0; i < value; i++)
                {
                    // Even columns size to their labels; odd columns share the width equally.
                    // Example: value 4 gives columns 1 and 3 each 100 / 2 = 50 percent.
                    if ((i % 2) == 0)
                        tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
                    else
                        tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100.0f / (value * 0.5f)));
                }
            }
        }

        /// <summary>
        /// Get the width of the specified column
        /// </summary>
        /// <param name="columnIndex">The column index (0-based)</param>
        /// <returns>Column width in pixels</returns>
        public int GetColumnWidth(int columnIndex)
        {
            // Returns the widest control currently placed in that column, or 0 when the column is
            // empty.
            int maxWidth = 0;
            foreach (Control ctl in tableLayoutPanel.Controls)
            {
                if (tableLayoutPanel.GetColumn(ctl) == columnIndex)
                {
                    if (ctl.Width > maxWidth)
                        maxWidth = ctl.Width;
                }                
            }
            return maxWidth;
        }

        /// <summary>
        /// Set the fixed width of the specified column
        /// </summary>
        /// <param name="columnIndex">The column index (0-based)</param>
        /// <param name="width">The width of the column in pixels</param>
        public void SetColumnWidth(int columnIndex, float width)
        {
            // Replaces the existing style, so columnIndex must already exist in ColumnStyles. When
            // AutoSizeLabels is true, the next InitializeFields resets even columns to AutoSize.
            tableLayoutPanel.ColumnStyles[columnIndex] = new ColumnStyle(SizeType.Absolute, width);
        }

        /// <summary>
        /// Set the fixed width of the specified column
        /// </summary>
        /// <param name="columnIndex">The column index (0-based)</param>
        /// <param name="percent">The percentage width of the column</param>
        public void SetColumnPercent(int columnIndex, float percent)
        {
            // The column is sized relative to the other percent columns of the table; even columns
            // are again reset to AutoSize by InitializeFields when AutoSizeLabels is true.
            tableLayoutPanel.ColumnStyles[columnIndex] = new ColumnStyle(SizeType.Percent, percent);
        }

        #region Initialize and Save

        /// <summary>
        /// Initialize the control for specified data type with data values
        /// </summary>
        /// <param name="dataType">The data type for which these custom fields should be displayed</param>
        /// <param name="customDataValues">Data values for this item</param>
        public void Initialize(DataType dataType, List<CustomData> customDataValues)
        {
            // Without a field manager nothing happens: the previous type, values and editors stay
            // in place.
            if (Utilities.CustomFields != null)
            {
                m_dataType = dataType;
                // Removing first keeps repeated Initialize calls from subscribing the same
                // handlers more than once.
                RemoveCustomFieldHandlers();
                Utilities.CustomFields.CustomFieldAdded += new CustomFieldManager.CustomFieldAddedEventHandler(CustomFields_CustomFieldAdded);
                Utilities.CustomFields.CustomFieldModified += new CustomFieldManager.CustomFieldModifiedEventHandler(CustomFields_CustomFieldModified);
                Utilities.CustomFields.CustomFieldRemoved += new CustomFieldManager.CustomFieldRemovedEventHandler(CustomFields_CustomFieldRemoved);

                // Only event and note map here; InitializeFields selects the list again from
                // m_dataType anyway.
                switch (m_dataType)
                {
                    case DataType.DATA_EVENT: m_customFields = Utilities.CustomFields.EventFields; break;
                    case DataType.DATA_NOTE: m_customFields = Utilities.CustomFields.NoteFields; break;
                }

                m_customValues.Clear();
                // Add throws ArgumentException if two entries share a FieldId; the dictionary
                // holds one value per field.
                foreach (CustomData cd in customDataValues)
                {
                    m_customValues.Add(cd.FieldId, cd.FieldValue);
                }

                InitializeFields();
            }
        }

        /// <summary>
        /// Initialize the control for a task with data values
        /// </summary>
        /// <param name="customDataValues">Data values for this task</param>
        public void Initialize(List<CustomTaskData> customDataValues)
        {
            // Same sequence as the other overloads, but the data type is fixed to task.
            if (Utilities.CustomFields != null)
            {
                m_dataType = DataType.DATA_TASK;
                RemoveCustomFieldHandlers();
                Utilities.CustomFields.CustomFieldAdded += new CustomFieldManager.CustomFieldAddedEventHandler(CustomFields_CustomFieldAdded);
                Utilities.CustomFields.CustomFieldModified += new CustomFieldManager.CustomFieldModifiedEventHandler(CustomFields_CustomFieldModified);
                Utilities.CustomFields.CustomFieldRemoved += new CustomFieldManager.CustomFieldRemovedEventHandler(CustomFields_CustomFieldRemoved);
    
                m_customFields = Utilities.CustomFields.TaskFields;
                m_customValues.Clear();
                foreach (CustomTaskData cd in customDataValues)
                {
                    m_customValues.Add(cd.FieldId, cd.FieldValue);
                }

                InitializeFields();
            }
        }

        /// <summary>
        /// Initialize wtih contact fields and data values
        /// </summary>
        /// <param name="customDataValues">Contact data values</param>
        public void Initialize(List<CustomContactData> customDataValues)
        {
            // Same sequence as the other overloads, but the data type is fixed to contact.
            if (Utilities.CustomFields != null)
            {
                m_dataType = DataType.DATA_CONTACT;
                RemoveCustomFieldHandlers();
                Utilities.CustomFields.CustomFieldAdded += new CustomFieldManager.CustomFieldAddedEventHandler(CustomFields_CustomFieldAdded);
                Utilities.CustomFields.CustomFieldModified += new CustomFieldManager.CustomFieldModifiedEventHandler(CustomFields_CustomFieldModified);
                Utilities.CustomFields.CustomFieldRemoved += new CustomFieldManager.CustomFieldRemovedEventHandler(CustomFields_CustomFieldRemoved);

                m_customFields = Utilities.CustomFields.ContactFields;


                m_customValues.Clear();
                foreach (CustomContactData cd in customDataValues)
                {
                    m_customValues.Add(cd.FieldId, cd.FieldValue);
                }

                InitializeFields();
            }
        }

        /// <summary>
        /// Save the control to the list of custom fields for this item
        /// </summary>
        /// <param name="customValues">List that will be populated with all values</param>
        public void Save(List<CustomData> customValues)
        {
            // The dictionary is rebuilt from the editors first. A field whose editor is empty or
            // unparseable is therefore dropped, and so is a stored value whose field no longer has
            // an editor.
            CacheCurrentValues();
            // The caller's list is replaced, not merged; entries follow the dictionary's
            // enumeration order.
            customValues.Clear();
            foreach (string key in m_customValues.Keys)
            {
                CustomData cd = new CustomData();
                cd.FieldId = key;
                // Values become strings using the current culture, e.g. a percent of 0.25 is
                // stored as "0.25" and a decimal currency value as its plain number text.
                cd.FieldValue = m_customValues[key].ToString();

                customValues.Add(cd);
            }
        }

        /// <summary>
        /// Save the control to the list of custom fields for this task
        /// </summary>
        /// <param name="customValues">List that will be populated with all values</param>
        public void Save(List<CustomTaskData> customValues)
        {
            // Same as the CustomData overload, producing task entries.
            CacheCurrentValues();
            customValues.Clear();
            foreach (string key in m_customValues.Keys)
            {
                CustomTaskData cd = new CustomTaskData();
                cd.FieldId = key;
                cd.FieldValue = m_customValues[key].ToString();

                customValues.Add(cd);
            }
        }

        /// <summary>
        /// Save the control to the list of custom fields for the contact
        /// </summary>
        /// <param name="customValues">List that will be populated with all values</param>
        public void Save(List<CustomContactData> customValues)
        {
            // Same as the CustomData overload, producing contact entries.
            CacheCurrentValues();
            customValues.Clear();
            foreach (string key in m_customValues.Keys)
            {
                CustomContactData cd = new CustomContactData();
                cd.FieldId = key;
                cd.FieldValue = m_customValues[key].ToString();

                customValues.Add(cd);
            }
        }



        #endregion


        #region Initialize Fields
        /// <summary>
        /// Initialize the controls for all fields
        /// </summary>
        private void InitializeFields()
        {
            try
            {
                // Layout is suspended while every child is rebuilt; the finally block resumes it
                // even if building an editor throws.
                this.SuspendLayout();

                // Iterates backwards because removing a control shifts the indexes of the ones
                // after it.
                for (int i = tableLayoutPanel.Controls.Count - 1; i >= 0; i--)
                {
                    Control ctl = tableLayoutPanel.Controls[i];
                    if (ctl is UltraTextEditor)
                    {
                        UltraTextEditor editor = (UltraTextEditor)ctl;
                        // ValueChanged is detached before disposal so the control no longer calls
                        // editor_ValueChanged.
                        editor.ValueChanged -= editor_ValueChanged;
                        editor.AfterExitEditMode += numberEditor_AfterExitEditMode;
                        editor.EditorButtonClick += urlEditor_EditorButtonClick;
                    }
                    else if (ctl is UltraNumericEditor)
                    {
                        ((UltraNumericEditor)ctl).ValueChanged -= editor_ValueChanged;
                    }
                    else if (ctl is ControlCalendarCombo)
                    {
                        ((ControlCalendarCombo)ctl).ValueChanged -= editor_ValueChanged;
                    }
                    else if (ctl is UltraDateTimeEditor)
                    {
                        ((UltraDateTimeEditor)ctl).ValueChanged -= editor_ValueChanged;
                    }
                    else if (ctl is ControlDurationEditor)
                    {
                        ((ControlDurationEditor)ctl).ValueChanged -= editor_ValueChanged;
                    }
                    else if (ctl is ControlTimePickerDropDown)
                    {
                        ((ControlTimePickerDropDown)ctl).ValueChanged -= editor_ValueChanged;
                    }
                    else if (ctl is UltraComboEditor)
                    {
                        ((UltraComboEditor)ctl).ValueChanged -= editor_ValueChanged;
                    }

                    // Each old control is disposed as well as removed, because a fresh set is
                    // created for every rebuild.
                    ctl.Dispose();
                    tableLayoutPanel.Controls.Remove(ctl);                    
                }
                // The row count is reset to 1 so the placement below adds rows again from row 0.
                tableLayoutPanel.RowCount = 1;

                if (Utilities.CustomFields != null)
                {
                    switch (m_dataType)
                    {
                        case DataType.DATA_CONTACT: m_customFields = Utilities.CustomFields.ContactFields; break;
                        case DataType.DATA_EVENT: m_customFields = Utilities.CustomFields.EventFields; break;
                        case DataType.DATA_NOTE: m_customFields = Utilities.CustomFields.NoteFields; break;
                        case DataType.DATA_TASK: m_customFields = Utilities.CustomFields.TaskFields; break;
                    }


                    int row = 0;
                    int column = 0;

                    // The first row's height is used for every row added below and for the
                    // control's total height.
                    float rowHeight = tableLayoutPanel.RowStyles[0].Height;

                    if (m_autosizeLabels)
                    {
                        // Only the even (label) columns are reset to AutoSize; editor column
                        // widths are left as set.
                        for (int i = 0; i < tableLayoutPanel.ColumnCount; i += 2)
                        {
                            tableLayoutPanel.ColumnStyles[i] = new ColumnStyle(SizeType.AutoSize);
                        }
                    }

                    // With no fields the grid collapses to zero height and the control shrinks to
                    // just the link, which offers to add fields.
                    if (m_customFields.Fields.Count == 0)
                    {
                        ultraFormattedLinkLabel.Value = "<a href=\"#\">" + SR.GetString("ADD_CUSTOM_FIELDS_DDD") + "</a>";
                        tableLayoutPanel.Height = 0;
                        this.Height = ultraFormattedLinkLabel.Height;
                    }
                    else
                    {
                        ultraFormattedLinkLabel.Value = "<a href=\"#\">" + SR.GetString("MANAGE_CUSTOM_FIELDS_DDD") + "</a>";

                        // Fields fill label/editor pairs left to right and wrap when the columns
                        // run out. Example with 4 columns and 5 fields: fields 0 and 1 share row
                        // 0, 2 and 3 share row 1, and 4 sits alone in row 2.
                        foreach (CustomField cf in m_customFields.Fields)
                        {
                            UltraLabel lbl = new UltraLabel();
                            lbl.AutoSize = true;
                            lbl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
                            lbl.Appearance.TextVAlign = Infragistics.Win.VAlign.Middle;
                            lbl.Appearance.BackColor = Color.Transparent;
                            lbl.Padding = m_labelPadding;
                            if (m_labelColor != null)
                            {
                                lbl.Appearance.ForeColor = (Color)m_labelColor;
                            }
                            lbl.WrapText = false;
                            lbl.Text = cf.Name + ":";

                            Control editor = null;
                            object value = null;
                            // A field with no stored value gets null, which leaves its editor
                            // empty.
                            m_customValues.TryGetValue(cf.UID, out value);
                            switch (cf.Type)
                            {
                                case CustomFieldTypeEnum.MONEY:
                                    //Currency
                                    UltraNumericEditor numEditor = new UltraNumericEditor();
                                    numEditor.NumericType = NumericType.Decimal;
                                    numEditor.TextRenderingMode = Infragistics.Win.TextRenderingMode.GdiPlus;
                                    // Nullable with empty NullText lets a missing amount show as
                                    // blank instead of zero; "C" formats with the current
                                    // culture's currency.
                                    numEditor.Nullable = true;
                                    numEditor.NullText = "";
                                    numEditor.FormatString = "C";
                                    numEditor.PromptChar = ' ';
                                    UltraNumericEditor currencyEditor = numEditor;
                                    // Values that the editor cannot accept throw FormatException
                                    // and are ignored, leaving the editor empty; the same pattern
                                    // follows for the other typed editors.
                                    try
                                    {
                                        currencyEditor.Value = value;
                                    }
                                    catch (System.FormatException)
                                    { }
                                    // ValueChanged is attached after the initial value is set, so
                                    // prefilling does not raise DataChanged.
                                    currencyEditor.ValueChanged += editor_ValueChanged;
                                    editor = currencyEditor;
                                    break;
                                case CustomFieldTypeEnum.DATE:
                                    //Date
                                    ControlCalendarCombo dateEditor = new ControlCalendarCombo();
                                    dateEditor.TextRenderingMode = Infragistics.Win.TextRenderingMode.GdiPlus;
                                    // The field's Format string doubles as the date display
                                    // pattern.
                                    dateEditor.Format = DateTimePickerFormat.Custom; dateEditor.CustomFormat = cf.Format;
                                    try
                                    {
                                        dateEditor.Value = value;
                                    }
                                    catch (System.FormatException)
                                    { }
                                    dateEditor.ValueChanged += editor_ValueChanged;
                                    editor = dateEditor;
                                    break;
                                case CustomFieldTypeEnum.DATETIME:
                                    //Date w/time
                                    UltraDateTimeEditor dateTimeEditor = new UltraDateTimeEditor();
                                    dateTimeEditor.TextRenderingMode = Infragistics.Win.TextRenderingMode.GdiPlus;
                                    // Input is masked as a date followed by a time, while display
                                    // uses the field's own format string.
                                    dateTimeEditor.MaskInput = "{date} {time}";
                                    dateTimeEditor.FormatString = cf.Format;
                                    dateTimeEditor.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
                                    UltraDateTimeEditor dateTimeEditorControl = dateTimeEditor;
                                    try
                                    {
                                        dateTimeEditorControl.Value = value;
                                    }
                                    catch (System.FormatException)
                                    { }
                                    dateTimeEditorControl.ValueChanged += editor_ValueChanged;
                                    editor = dateTimeEditorControl;
                                    break;
                                case CustomFieldTypeEnum.DURATION:
                                    //Duration
                                    ControlDurationEditor durEditor = new ControlDurationEditor();
                                    durEditor.TextRenderingMode = Infragistics.Win.TextRenderingMode.GdiPlus;
                                    try
                                    {
                                        durEditor.Value = value;
                                    }
                                    catch (System.FormatException)
                                    { }
                                    durEditor.ValueChanged += editor_ValueChanged;
                                    editor = durEditor;
                                    break;
                                case CustomFieldTypeEnum.TEXT:
                                    UltraTextEditor textEditor = new UltraTextEditor();
                                    textEditor.TextRenderingMode = Infragistics.Win.TextRenderingMode.GdiPlus;
                                    UltraTextEditor textEditorControl = textEditor;
                                    try
                                    {
                                        textEditorControl.Value = value;
                                    }
                                    catch (System.FormatException)
                                    { }
                                    textEditorControl.ValueChanged += editor_ValueChanged;
                                    editor = textEditorControl;
                                    break;
                                case CustomFieldTypeEnum.NUMBER:
                                    // Numbers are edited as text, so the stored value is converted
                                    // to double and shown with the field's format string. Any
                                    // conversion error leaves the editor empty.
                                    UltraTextEditor decimalEditor = new UltraTextEditor();
                                    decimalEditor.TextRenderingMode = Infragistics.Win.TextRenderingMode.GdiPlus;
                                    UltraTextEditor decimalEditorControl = decimalEditor;

                                    decimalEditorControl.Appearance.TextHAlign = Infragistics.Win.HAlign.Right;

                                    // After editing, the typed text is reparsed and reformatted;
                                    // see numberEditor_AfterExitEditMode.
                                    decimalEditorControl.AfterExitEditMode += numberEditor_AfterExitEditMode;

                                    if (value != null)
                                    {
                                        try
                                        {
                                            double dValue = Convert.ToDouble(value);
                                            decimalEditorControl.Value = dValue.ToString(cf.Format);
                                        }
                                        catch
                                        { }
                                    }
                                    decimalEditorControl.ValueChanged += editor_ValueChanged;
                                    editor = decimalEditorControl;
                                    break;
                                case CustomFieldTypeEnum.PERCENT:
                                    UltraTextEditor percentEditor = new UltraTextEditor();
                                    percentEditor.TextRenderingMode = Infragistics.Win.TextRenderingMode.GdiPlus;
                                    // The raw value is set first and then replaced below by its
                                    // formatted form when it converts to a double. If that
                                    // conversion fails, the raw value stays.
                                    percentEditor.Value = value;
                                    UltraTextEditor percentEditorControl = percentEditor;
                                    percentEditorControl.Appearance.TextHAlign = Infragistics.Win.HAlign.Right;

                                    // Percent entries are typed as whole percents and divided by
                                    // 100 after editing; see percentEditor_AfterExitEditMode.
                                    percentEditorControl.AfterExitEditMode += percentEditor_AfterExitEditMode;

                                    if (value != null)
                                    {
                                        try
                                        {
                                            double percValue = Convert.ToDouble(value);
                                            // Stored percents are fractions, e.g. 0.25 with format
                                            // "P0" displays as 25 percent in the current culture.
                                            percentEditorControl.Value = percValue.ToString(cf.Format);
                                        }
                                        catch
                                        { }
                                    }
                                    percentEditorControl.ValueChanged += editor_ValueChanged;
                                    editor = percentEditorControl;
                                    break;
                                case CustomFieldTypeEnum.NONE:
                                    UltraTextEditor plainEditor = new UltraTextEditor();
                                    plainEditor.TextRenderingMode = Infragistics.Win.TextRenderingMode.GdiPlus;
                                    plainEditor.Value = value;
                                    plainEditor.ValueChanged += editor_ValueChanged;
                                    editor = plainEditor;
                                    break;
                                case CustomFieldTypeEnum.TIME:
                                    ControlTimePickerDropDown dropDownTimeEditor = new ControlTimePickerDropDown();
                                    // TimeSpan.MinValue stands for no time: a missing value sets
                                    // it, and CacheCurrentValues skips editors still holding it.
                                    if (value != null)
                                    {
                                        TimeSpan ts = TimeSpan.MinValue;
                                        if (TimeSpan.TryParse(value.ToString(), out ts))
                                        {
                                            dropDownTimeEditor.Value = ts;
                                        }
                                    }
                                    else
                                        dropDownTimeEditor.Value = TimeSpan.MinValue;
                                    dropDownTimeEditor.ValueChanged += editor_ValueChanged;
                                    editor = dropDownTimeEditor;
                                    break;
                                case CustomFieldTypeEnum.URL:
                                    UltraTextEditor urlEditor = new UltraTextEditor();
                                    urlEditor.TextRenderingMode = Infragistics.Win.TextRenderingMode.GdiPlus;
                                    urlEditor.Value = value;
                                    // A single right-side button with a link image; clicking it
                                    // opens the editor's text through urlEditor_EditorButtonClick.
                                    urlEditor.ButtonsRight.Add(new EditorButton());
                                    urlEditor.ButtonsRight[0].Appearance.Image = Properties.Resources.hyperlink;
                                    urlEditor.ButtonsRight[0].Appearance.ImageHAlign = Infragistics.Win.HAlign.Center;
                                    urlEditor.ButtonsRight[0].Appearance.ImageVAlign = Infragistics.Win.VAlign.Middle;
                                    urlEditor.EditorButtonClick += urlEditor_EditorButtonClick;
                                    urlEditor.ValueChanged += editor_ValueChanged;
                                    editor = urlEditor;
                                    break;
                                case CustomFieldTypeEnum.YESNOMAYBE:
                                    UltraComboEditor comboEditor = new UltraComboEditor();
                                    comboEditor.TextRenderingMode = Infragistics.Win.TextRenderingMode.GdiPlus;
                                    // Items store the fixed values "Yes", "No" and "Maybe" with
                                    // localized display text. The stored value is matched against
                                    // these fixed values, not the translated text.
                                    comboEditor.Items.Add("Yes", SR.GetString("YES"));
                                    comboEditor.Items.Add("No", SR.GetString("NO"));
                                    comboEditor.Items.Add("Maybe", SR.GetString("MAYBE"));
                                    // DropDownList limits the choice to the three items.
                                    comboEditor.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
                                    comboEditor.Value = value;
                                    comboEditor.ValueChanged += editor_ValueChanged;
                                    editor = comboEditor;
                                    break;
                                case CustomFieldTypeEnum.LIST:
                                    UltraComboEditor listEditor = new UltraComboEditor();
                                    listEditor.TextRenderingMode = Infragistics.Win.TextRenderingMode.GdiPlus;
                                    UltraComboEditor listEditorControl = listEditor;
                                    listEditorControl.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
                                    // The field's Format holds the choices separated by
                                    // semicolons. Example: "Red; Green;;Blue" yields Red, Green
                                    // and Blue, with the empty entry removed and spaces trimmed.
                                    string[] choices = cf.Format.Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries);
                                    foreach (string choice in choices)
                                    {
                                        listEditorControl.Items.Add(choice.Trim());
                                    }
                                    // DropDown still accepts free text outside the list, with
                                    // suggestions appended as the user types.
                                    listEditorControl.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
                                    listEditorControl.Value = value;
                                    listEditorControl.ValueChanged += editor_ValueChanged;
                                    editor = listEditorControl;
                                    break;
                            }
                            // Each case above must assign editor, since the shared settings here
                            // dereference it.
                            editor.Margin = m_cellPadding;
                            // The field UID in Tag is the key that CacheCurrentValues and the
                            // after-edit handlers use to find the field and its value.
                            editor.Tag = cf.UID;
                            editor.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;

                            // A row style is added only when a field first reaches a new row,
                            // using the first row's height.
                            if (tableLayoutPanel.RowCount <= row)
                            {
                                tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, rowHeight));
                                tableLayoutPanel.RowCount = row + 1;
                            }

                            tableLayoutPanel.Controls.Add(lbl, column, row);
                            tableLayoutPanel.Controls.Add(editor, column+1, row);

                            // Checked after the label is placed so its auto-sized width is known;
                            // turning AutoSize off keeps the widened width from being recomputed.
                            if ((column == 0) && (lbl.Width < m_minLabelWidth))
                            {
                                lbl.AutoSize = false;
                                lbl.Width = m_minLabelWidth;
                            }

                            column += 2;
                            if (column >= tableLayoutPanel.ColumnCount)
                            {
                                column = 0;
                                ++row;
                            }
                        }

                        // Height is rows times row height plus the link label. Example: 3 rows of
                        // 25 pixels give a table of 75 and a control of 75 + 22 = 97.
                        tableLayoutPanel.Height = tableLayoutPanel.RowCount * Convert.ToInt32(rowHeight);
                        this.Height = (tableLayoutPanel.RowCount * Convert.ToInt32(rowHeight)) + ultraFormattedLinkLabel.Height;
                    }
                }
            }
            finally
            {
                this.ResumeLayout();
            }
 
        }

        #endregion

        #region Event Handlers
        private void editor_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Raised with null event data; the sender is this control, not the editor that
                // changed.
                if (DataChanged != null)
                    DataChanged(this, null);
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        void urlEditor_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            try
            {
                // Only URL editors attach this handler, so the sender is an UltraTextEditor whose
                // text is the address opened.
                UltraTextEditor editor = (UltraTextEditor)sender;
                Utilities.OpenWebPage(editor.Text);
           }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        void numberEditor_AfterExitEditMode(object sender, EventArgs e)
        {
            try
            {
                // Text that does not parse as a double is left as typed; CacheCurrentValues later
                // drops it.
                double value = 0;
                UltraTextEditor editor = (UltraTextEditor)sender;
                if (double.TryParse(editor.Text, out value))
                {
                    // The field is found by data type and the UID stored in Tag, so its format
                    // string can reformat the number.
                    CustomField field = Utilities.CustomFields.GetCustomField(m_dataType, editor.Tag.ToString());
                    // Example: "1234.5" with format "N2" becomes "1,234.50" in a culture using
                    // commas for thousands. The default double.TryParse accepts thousands
                    // separators, so this still reads back as 1234.5. Setting Value here raises
                    // DataChanged.
                    editor.Value = value.ToString(field.Format);
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
            finally
            {
                this.ResumeLayout();
            }
        }

        void percentEditor_AfterExitEditMode(object sender, EventArgs e)
        {
            try
            {
                double value = 0;
                UltraTextEditor editor = (UltraTextEditor)sender;
                // The percent sign is stripped before parsing, so "25%" and "25" both read as 25.
                if (double.TryParse(editor.Text.Replace("%", ""), out value))
                {
                    // The typed whole percent becomes a fraction, e.g. 25 becomes 0.25, which a
                    // percent format displays again as 25 percent.
                    value = value / 100.0;
                    CustomField field = Utilities.CustomFields.GetCustomField(m_dataType, editor.Tag.ToString());
                    editor.Value = value.ToString(field.Format);
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
            finally
            {
                this.ResumeLayout();
            }
        }

        #endregion

        #region Helpers
        /// <summary>
        /// Detach this control from the field manager events
        /// </summary>
        private void RemoveCustomFieldHandlers()
        {
            // Removing a handler that was never attached does nothing, so this is run before every
            // subscription and on dispose.
            if (Utilities.CustomFields != null)
            {
                Utilities.CustomFields.CustomFieldAdded -= CustomFields_CustomFieldAdded;
                Utilities.CustomFields.CustomFieldModified -= CustomFields_CustomFieldModified;
                Utilities.CustomFields.CustomFieldRemoved -= CustomFields_CustomFieldRemoved;
            }
        }

        /// <summary>
        /// Cache the current values in the m_customValues dictionary
        /// </summary>
        private void CacheCurrentValues()
        {
            // The dictionary is rebuilt from scratch, so it holds only fields that currently have
            // an editor with a value.
            m_customValues.Clear();
            foreach (Control ctl in tableLayoutPanel.Controls)
            {
                if (!(ctl is UltraLabel))
                {
                    if (ctl is UltraTextEditor)
                    {
                        UltraTextEditor editor = (UltraTextEditor)ctl;
                        CustomField field = Utilities.CustomFields.GetCustomField(m_dataType, editor.Tag.ToString());
                        // Empty text stores nothing for that field, which clears it on the next
                        // Save.
                        if (!string.IsNullOrEmpty(editor.Text))
                        {
                            // Number and percent editors hold formatted text, so it is parsed back
                            // to a double; unparseable text is dropped.
                            if (field.Type == CustomFieldTypeEnum.NUMBER)
                            {
                                double value = 0;
                                if (double.TryParse(editor.Text, out value))
                                {
                                    m_customValues.Add(editor.Tag.ToString(), value);
                                }
                            }
                            else if (field.Type == CustomFieldTypeEnum.PERCENT)
                            {
                                double value = 0;
                                if (double.TryParse(editor.Text.Replace("%", ""), out value))
                                {
                                    // Same conversion as percentEditor_AfterExitEditMode: "25%" is
                                    // stored as 0.25.
                                    value = value / 100.0;
                                    m_customValues.Add(editor.Tag.ToString(), value);
                                }
                            }
                            else
                                m_customValues.Add(editor.Tag.ToString(), editor.Text);
                        }
                    }
                    else if (ctl is UltraComboEditor)
                    {
                        UltraComboEditor editor = (UltraComboEditor)ctl;
                        // Combo values are the item data values, e.g. "Yes" rather than the
                        // localized text; a free-text list entry is kept as typed.
                        if (editor.Value != null)
                            m_customValues.Add(editor.Tag.ToString(), editor.Value);
                    }
                    else if (ctl is UltraNumericEditor)
                    {
                        UltraNumericEditor editor = (UltraNumericEditor)ctl;
                        if (editor.Value != null)
                            m_customValues.Add(editor.Tag.ToString(), editor.Value);
                    }
                    else if (ctl is ControlCalendarCombo)
                    {
                        ControlCalendarCombo editor = (ControlCalendarCombo)ctl;
                        if (editor.Value != null)
                            m_customValues.Add(editor.Tag.ToString(), editor.Value);
                    }
                    else if (ctl is UltraDateTimeEditor)
                    {
                        UltraDateTimeEditor editor = (UltraDateTimeEditor)ctl;
                        if (editor.Value != null)
                            m_customValues.Add(editor.Tag.ToString(), editor.Value);
                    }
                    else if (ctl is ControlDurationEditor)
                    {
                        ControlDurationEditor editor = (ControlDurationEditor)ctl;
                        if (editor.Value != null)
                            m_customValues.Add(editor.Tag.ToString(), editor.Value);
                    }
                    else if (ctl is ControlTimePickerDropDown)
                    {
                        ControlTimePickerDropDown editor = (ControlTimePickerDropDown)ctl;
                        // MinValue marks an unset time and is not stored.
                        if (editor.Value != TimeSpan.MinValue)
                            m_customValues.Add(editor.Tag.ToString(), editor.Value);
                    }
                    else if (ctl is UltraFormattedTextEditor)
                    {
                        UltraFormattedTextEditor editor = (UltraFormattedTextEditor)ctl;
                        if (editor.Value != null)
                            m_customValues.Add(editor.Tag.ToString(), editor.Value);
                    }

                }
            }
        }

        /// <summary>
        /// Handle the CustomFieldRemoved event
        /// </summary>
        private void CustomFields_CustomFieldRemoved(object sender, CustomFieldEventArgs e)
        {
            try
            {
                // Values typed so far are cached before the rebuild so they are prefilled into the
                // new editors; a removed field's value stays cached but has no editor.
                CacheCurrentValues();
                InitializeFields();
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Handle the CustomFieldModified event
        /// </summary>
        private void CustomFields_CustomFieldModified(object sender, CustomFieldEventArgs e)
        {
            try
            {
                // Same cache-then-rebuild step as for a removed field, so a changed type or format
                // is applied while typed values carry over.
                CacheCurrentValues();
                InitializeFields();
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Handle the CustomFieldAdded event
        /// </summary>
        private void CustomFields_CustomFieldAdded(object sender, CustomFieldEventArgs e)
        {
            try
            {
                // Same cache-then-rebuild step; the new field appears with an empty editor.
                CacheCurrentValues();
                InitializeFields();
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        private void ultraFormattedLinkLabel_LinkClicked(object sender, Infragistics.Win.FormattedLinkLabel.LinkClickedEventArgs e)
        {
            try
            {
                // Stops the label from following its "#" href; the click instead calls the main
                // form's ShowUpgradeToUltimateForm with this control.
                e.OpenLink = false;
                Utilities.MainForm.ShowUpgradeToUltimateForm(this);
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }
        #endregion

        /// <summary>
        /// Optional colors; null means the caller has not chosen one.
        /// </summary>
        private Color? m_labelColor = null;
        private Color? m_linkColor = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // Editors are disposed and removed in reverse so the indexes stay valid during
                // removal.
                for (int i = tableLayoutPanel.Controls.Count - 1; i >= 0; i--)
                {
                    Control ctl = tableLayoutPanel.Controls[i];
                    if (ctl is UltraTextEditor)
                    {
                        UltraTextEditor editor = (UltraTextEditor)ctl;
                        editor.AfterExitEditMode -= numberEditor_AfterExitEditMode;
                    }

                    ctl.Dispose();
                    tableLayoutPanel.Controls.Remove(ctl);
                }
                components.Dispose();
            }
            // The field manager is detached whenever disposing, so its events no longer call into
            // the disposed control.
            if (disposing)
                RemoveCustomFieldHandlers();
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private IContainer components = null;
        private BufferedTableLayoutPanel tableLayoutPanel;
        private UltraFormattedLinkLabel ultraFormattedLinkLabel;

        /// <summary>
        /// Creates the field grid docked to fill the control and the link label docked at the
        /// bottom. The grid starts with one 25-pixel row, four columns and zero height. The link
        /// label's default text is replaced by InitializeStrings and InitializeFields.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.tableLayoutPanel = new BufferedTableLayoutPanel();
            this.ultraFormattedLinkLabel = new UltraFormattedLinkLabel();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 4;
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150F));
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150F));
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel.Dock = DockStyle.Fill;
            this.tableLayoutPanel.Location = new Point(0, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 1;
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            this.tableLayoutPanel.Size = new Size(600, 0);
            this.tableLayoutPanel.TabIndex = 0;
            // 
            // ultraFormattedLinkLabel
            // 
            appearance1.BackColor = Color.Transparent;
            appearance1.FontData.BoldAsString = "False";
            appearance1.FontData.ItalicAsString = "False";
            appearance1.FontData.Name = "Microsoft Sans Serif";
            appearance1.FontData.SizeInPoints = 8.25F;
            appearance1.FontData.StrikeoutAsString = "False";
            appearance1.FontData.UnderlineAsString = "False";
            appearance1.TextVAlignAsString = "Middle";
            this.ultraFormattedLinkLabel.Appearance = appearance1;
            this.ultraFormattedLinkLabel.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraFormattedLinkLabel.Dock = DockStyle.Bottom;
            this.ultraFormattedLinkLabel.Location = new Point(0, 0);
            this.ultraFormattedLinkLabel.Name = "ultraFormattedLinkLabel";
            this.ultraFormattedLinkLabel.Padding = new Size(2, 0);
            this.ultraFormattedLinkLabel.Size = new Size(600, 22);
            this.ultraFormattedLinkLabel.TabIndex = 4;
            this.ultraFormattedLinkLabel.TabStop = true;
            this.ultraFormattedLinkLabel.TextRenderingMode = Infragistics.Win.TextRenderingMode.GdiPlus;
            this.ultraFormattedLinkLabel.TextSmoothingMode = Infragistics.Win.FormattedLinkLabel.TextSmoothingMode.AntiAlias;
            this.ultraFormattedLinkLabel.Value = "<a href=\"#\">Add custom fields...</a>";
            this.ultraFormattedLinkLabel.LinkClicked += new Infragistics.Win.FormattedLinkLabel.LinkClickedEventHandler(this.ultraFormattedLinkLabel_LinkClicked);
            // 
            // ControlCustomData
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.tableLayoutPanel);
            this.Controls.Add(this.ultraFormattedLinkLabel);
            this.Name = "ControlCustomData";
            this.Size = new Size(600, 22);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
