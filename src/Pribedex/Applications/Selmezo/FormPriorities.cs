/*
 * Lets the user edit a shared priority collection through a single-selection list view and an
 * appearance editor, and can also be used to pick one priority. The constructor fills the list
 * from the collection and only then turns on m_processEvents, so the first fill records no undo
 * steps and saves nothing. Add, delete and the move buttons change the collection and then rebuild
 * or adjust the list. The selection handler copies the chosen priority into the name box, the
 * appearance editor, the selection label and the button states. Renames and appearance edits are
 * passed back through the main form's collection, and appearance edits are also wrapped in an undo
 * edit and saved. Toolbar menu items and keyboard shortcuts call the same button handlers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinToolbars;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// Dialog for adding, deleting, renaming and reordering priorities and editing each one's
    /// appearance. When opened in select mode it also works as a picker, and the caller reads
    /// SelectedPriority after it closes.
    /// </summary>
    public class FormPriorities : LocalizableForm
    {
        /// <summary>
        /// Static, so every instance of this form shares the same collection and main form
        /// reference.
        /// </summary>
        private static Priorities m_priorities;
        /// <summary>
        /// Used for renames, appearance changes and switching the display type, so it must be
        /// non-null before any of those handlers run. Because it is static, a value set for one
        /// dialog is still there for the next one.
        /// </summary>
        private static FormMain m_mainForm;
        /// <summary>
        /// Set from the constructor argument, by Add and by the selection handler.
        /// InitializePriorityList compares each priority against it by reference to decide which
        /// row to highlight after a rebuild.
        /// </summary>
        private Priority m_selectedPriority;
        /// <summary>
        /// Stays false until the constructor has filled the list. The appearance and rename
        /// handlers do nothing persistent while it is false.
        /// </summary>
        private bool m_processEvents;
 
        /// <summary>
        /// Owns the components created with it, the toolbars manager among them, and Dispose
        /// releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;		// Required designer variable.

        /// <summary>
        /// Supplies the "PriorityTypeMenu" context menu for the list. Its tool keys are the literal
        /// strings matched in InitializeStrings, ToolClick and BeforeToolDropdown, so a key renamed
        /// in the designer has to be renamed in all three places.
        /// </summary>
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager;
        private System.Windows.Forms.Panel FormCategories_Fill_Panel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormCategories_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormCategories_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormCategories_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormCategories_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.Misc.UltraButton ultraButtonHelp;
        /// <summary>
        /// Each row's Key is the priority ID as text, and its Value is the Priority object. The
        /// handlers read only SelectedItems[0], which relies on the Single selection type set in
        /// the designer.
        /// </summary>
        private Infragistics.Win.UltraWinListView.UltraListView ultraListViewPriorities;
        private Infragistics.Win.Misc.UltraButton ultraButtonClose;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBoxTop;
        private Infragistics.Win.Misc.UltraButton ultraButtonDelete;
        private Infragistics.Win.Misc.UltraButton ultraButtonAdd;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBoxEditor;
        /// <summary>
        /// Raises AppearanceChanged when the user edits an appearance field. The handler previews
        /// the change on the selected row and then saves it.
        /// </summary>
        private ControlAppearanceProperties controlAppearanceProperties;
        private Infragistics.Win.Misc.UltraLabel ultraLabelName;
        /// <summary>
        /// Typing here changes nothing. A rename is applied only from this editor's Validating
        /// handler.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditorName;
        private Infragistics.Win.Misc.UltraButton ultraButtonMoveDown;
        private Infragistics.Win.Misc.UltraButton ultraButtonMoveUp;
        private Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel ultraFormattedLinkLabel;
        /// <summary>
        /// Shown only when the dialog is opened in select mode, although the selection handler
        /// updates its text in both modes.
        /// </summary>
        private Infragistics.Win.Misc.UltraLabel ultraLabelSelection;

        // ************************************************************************************

        public static FormMain MainForm
        {
            // Write-only. The constructor replaces the stored value whenever Utilities.MainForm is
            // non-null.
            set { m_mainForm = value; }
        }

        /// <summary>
        /// In select mode this is the caller's result. It tracks the last item selected in the
        /// list.
        /// </summary>
        public Priority SelectedPriority
        {
            // Can be null if the caller passed null and the collection is empty, because then no
            // row is ever selected.
            get { return m_selectedPriority; }
        }

        // ************************************************************************************
        // Initialization code
        // ************************************************************************************

        public FormPriorities(Priorities priorities, Priority selectedPriority, bool createNewPriority, bool selectMode)
        {
            // Utilities.MainForm takes priority when it is set. Otherwise any value given earlier
            // through the static MainForm setter is kept.
            m_mainForm = Utilities.MainForm ?? m_mainForm; // the main window (no caller sets MainForm)
            // Required for Windows Form Designer support

            InitializeComponent();
            // Must come after InitializeComponent, because it writes captions into the controls
            // and tools created there.
            InitializeStrings();

            // Set the priority object

            m_priorities = priorities;
            // Must be assigned before InitializePriorityList, which uses it to choose the row to
            // highlight.
            m_selectedPriority = selectedPriority;

            // Fill the priority list view

            InitializePriorityList();

            // Turn on update processing now
            // that the list has been filled

            m_processEvents = true;

            // Create a new priority, or, if we are
            // just editing, select the first priority
            // when none is selected yet.

            if (createNewPriority)
            {
                // The handler ignores its sender and event arguments, so passing null for them is
                // fine.
                ultraButtonAdd_Click(this, null);
            }
            else
            {
                // Keeps the editor from starting empty when the caller passed no selected priority
                // or one that is not in the list.
                if (ultraListViewPriorities.SelectedItems.Count == 0 && ultraListViewPriorities.Items.Count > 0)
                {
                    // The row is activated and then added to the selection, which raises the
                    // selection handler and loads this priority into the name box and the
                    // appearance editor.
                    ultraListViewPriorities.Items[0].Activate();
                    ultraListViewPriorities.SelectedItems.Add(ultraListViewPriorities.Items[0]);
                }
            }

            // Only the label's visibility depends on the mode. Its text is maintained either way.
            ultraLabelSelection.Visible = selectMode;
            // Picker mode swaps the close caption after InitializeStrings, so it overrides the
            // caption set there.
            if (selectMode) ultraButtonClose.Text = SR.GetString("SELECT_AND_CLOSE");
        }

        // ************************************************************************************

        protected override void InitializeStrings()
        {
            // When the string resources are not ready, the designer's English text stays in place.
            if (SR.IsInitialized)
            {
                // Menu items

                ultraToolbarsManager.Tools["Add Priority Type"].SharedProps.Caption = SR.GetString("ADD_PRIORITY_TYPE");
                // These keys must match the keys given to the ButtonTools in InitializeComponent.
                ultraToolbarsManager.Tools["Delete Priority Type"].SharedProps.Caption = SR.GetString("DELETE_PRIORITY_TYPE");
                ultraToolbarsManager.Tools["Rename Priority Type"].SharedProps.Caption = SR.GetString("RENAME_PRIORITY_TYPE");
                ultraToolbarsManager.Tools["Move Up"].SharedProps.Caption = SR.GetString("MOVE_UP");
                ultraToolbarsManager.Tools["Move Down"].SharedProps.Caption = SR.GetString("MOVE_DOWN");

                // Form strings

                ultraLabelSelection.Text = SR.GetString("SELECTED_PRIORITY_LABEL_NONE");
                ultraButtonMoveUp.Text = SR.GetString("MOVE_UP");
                ultraButtonMoveDown.Text = SR.GetString("MOVE_DOWN");
                ultraGroupBoxEditor.Text = SR.GetString("PRIORITY_TYPE_EDITOR");
                ultraFormattedLinkLabel.Value = SR.GetString("THIS_APPEARANCE_WILL_BE_USED_WHEN_DISPLAYING_BY_PRIORITY");
                ultraLabelName.Text = SR.GetString("PRIORITY_NAME_LABEL");
                ultraButtonDelete.Text = SR.GetString("DELETE");
                ultraButtonAdd.Text = SR.GetString("ADD");
                // In select mode the constructor overwrites this caption with the select-and-close
                // text.
                ultraButtonClose.Text = SR.GetString("SAVE_AND_CLOSE");
                ultraButtonHelp.Text = SR.GetString("HELP");
                // The column header and the window title use the same resource string.
                ultraListViewPriorities.MainColumn.Text = SR.GetString("PRIORITY_TYPES");
                Text = SR.GetString("PRIORITY_TYPES");

            }
        }

        // ************************************************************************************
        // Utility methods
        // ************************************************************************************

        private void InitializePriorityList()
        {
            // An empty collection leaves the list empty. The move buttons then keep whatever state
            // they had before, because they are only updated inside the loop.
            try
            {
                // Remove the existing items from the list view

                ultraListViewPriorities.Items.Clear();

                // Fill the list view with the priorities

                foreach (Priority priority in m_priorities.PriorityValues)
                {
                    // Items are keyed by the priority ID as a string. A second priority with the
                    // same ID is skipped, so the first one wins.
                    if (!ultraListViewPriorities.Items.Exists(priority.ID.ToString()))
                    {
                        // The item's Value holds the Priority object itself. The other handlers
                        // cast it back to Priority.
                        UltraListViewItem item = ultraListViewPriorities.Items.Add(priority.ID.ToString(), priority);

                        // Each colour is assembled from separate alpha, red, green and blue fields
                        // on the priority. The fore colour uses a fixed alpha of 255 so the text
                        // is drawn opaque, while both back colours keep their stored alpha.
                        item.Appearance.BackColor = Utilities.GetFriendlyColor(Color.FromArgb(priority.BackColorA, priority.BackColorR, priority.BackColorG, priority.BackColorB));
                        item.Appearance.BackColor2 = Utilities.GetFriendlyColor(Color.FromArgb(priority.BackColorA2, priority.BackColorR2, priority.BackColorG2, priority.BackColorB2));
                        item.Appearance.ForeColor = Utilities.GetFriendlyColor(Color.FromArgb(255, priority.ForeColorR, priority.ForeColorG, priority.ForeColorB));
                        // The stored integer is cast straight to GradientStyle, so it has to hold
                        // a value of that enum.
                        item.Appearance.BackGradientStyle = (GradientStyle) priority.GradientStyle;
                        item.Appearance.FontData.Name = priority.FontName;
                        // The stored font size is converted to float points for the font data.
                        item.Appearance.FontData.SizeInPoints = (float) priority.FontSize;
                        // All three font flags are cleared first so only the flags the priority
                        // sets end up True.
                        item.Appearance.FontData.Bold = DefaultableBoolean.False;
                        item.Appearance.FontData.Italic = DefaultableBoolean.False;
                        item.Appearance.FontData.Underline = DefaultableBoolean.False;
                        if (priority.FontBold) item.Appearance.FontData.Bold = DefaultableBoolean.True;
                        if (priority.FontItalic) item.Appearance.FontData.Italic = DefaultableBoolean.True;
                        if (priority.FontUnderline) item.Appearance.FontData.Underline = DefaultableBoolean.True;
                        // If more than one alignment flag is set, Left wins, then Center, then
                        // Right. If none is set, the list's default alignment is kept.
                        if (priority.TextLeft) item.Appearance.TextHAlign = HAlign.Left;
                        else if (priority.TextCenter) item.Appearance.TextHAlign = HAlign.Center;
                        else if (priority.TextRight) item.Appearance.TextHAlign = HAlign.Right;

                        // This is a reference comparison. It restores the selection after each
                        // rebuild so the edited or moved priority stays highlighted.
                        if (priority == m_selectedPriority)
                        {
                            // Activation and selection both point at this row, so the focus
                            // rectangle and SelectedItems[0] agree after the rebuild.
                            item.Activate();
                            ultraListViewPriorities.SelectedItems.Add(item);
                        }

                        // These states are recomputed after each added row, using the row count
                        // reached so far, so the values left after the final row are the ones that
                        // stay. For example, with three rows and the first one selected, Move Up
                        // ends disabled because the selected index is 0.
                        if (ultraListViewPriorities.SelectedItems.Count > 0)
                        {
                            ultraButtonMoveUp.Enabled = ultraListViewPriorities.Items.Count > 1 && ultraListViewPriorities.SelectedItems[0].Index > 0;
                            ultraButtonMoveDown.Enabled = ultraListViewPriorities.Items.Count > 1 && ultraListViewPriorities.SelectedItems[0].Index < ultraListViewPriorities.Items.Count - 2;
                        }
                        else
                        {
                            ultraButtonMoveUp.Enabled = false;
                            ultraButtonMoveDown.Enabled = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is logged and then rethrown, so the calling handler still shows it and
                // stops its own work.
                ErrorHandler.StackError(ex);
                // A bare throw keeps the original stack trace for the DisplayError call in the
                // handler that called this method.
                throw;
            }
        }

        // ************************************************************************************
        // Event Handlers
        // ************************************************************************************

        private void ultraButtonAdd_Click(object sender, System.EventArgs e)
        {
            // When this runs from the constructor, any error is shown here and does not stop
            // construction.
            try
            {
                // A null result means nothing was created, and the list is left as it is.
                Priority priority = m_priorities.CreateNewPriority();

                if (priority != null)
                {
                    // Assigned before the rebuild so that the new priority is the row highlighted
                    // afterwards.
                    m_selectedPriority = priority;
                    InitializePriorityList();
                }

                // Once a second item exists, delete becomes possible again.
                if (ultraListViewPriorities.Items.Count > 1) ultraButtonDelete.Enabled = true;
                // Adding is allowed only below ten items. With 9 items Add stays enabled, and
                // after the tenth is added it turns off.
                ultraButtonAdd.Enabled = ultraListViewPriorities.Items.Count < 10;

            }
            catch (Exception ex)
            {
                // Errors from creating the priority or rebuilding the list end up here, including
                // the one InitializePriorityList logs and rethrows.
                ErrorHandler.DisplayError(ex);
            }
		}

        /// <summary>
        /// Works on the single selected row. With nothing selected it only checks the last-item
        /// rule at the end.
        /// </summary>
        private void ultraButtonDelete_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (ultraListViewPriorities.SelectedItems.Count > 0)
                {
                    UltraListViewItem item = ultraListViewPriorities.SelectedItems[0];
                    // The Value stored when the row was built is the Priority itself, so this cast
                    // recovers the object to remove.
                    Priority priority = (Priority) item.Value;

                    // The row's text is inserted into the confirmation message. Choosing Cancel
                    // leaves the list and the collection unchanged.
                    if (FormMessageBox.Show(this, string.Format(SR.GetString("ARE_YOU_SURE_YOU_WANT_TO_DELETE_PRIORITY_X"), 
                        item.Text), SR.GetString("DELETE_PRIORITY_QUESTION"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                    {
                        // The undo step is opened before anything is removed, so it can capture
                        // the priority while it still exists.
                        UndoDeletePriority undoDelete = new UndoDeletePriority();

                        // BeginEdit and EndEdit enclose the whole deletion, so it becomes one undo
                        // step.
                        Utilities.UndoStack.BeginEdit(undoDelete);
                        undoDelete.DeletePriority(priority);
                        // The list item goes first, then the priority is removed from the
                        // collection, and both happen inside the same undo edit.
                        ultraListViewPriorities.Items.Remove(item);
                        // Removal goes through the collection passed to the constructor, whereas
                        // renames and appearance changes go through the main form's collection.
                        m_priorities.RemovePriority(priority);
                        Utilities.UndoStack.EndEdit();
                    }
                }

                // The last remaining priority can never be deleted from here.
                if (ultraListViewPriorities.Items.Count == 1) ultraButtonDelete.Enabled = false;
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Opens this dialog's help page. The Help button and F1 both lead here.
        /// </summary>
        private void ultraButtonHelp_Click(object sender, System.EventArgs e)
        {
            Utilities.ShowHelp(this, "priorityeditor.html");
        }

        /// <summary>
        /// Only closes the form. In select mode the caller then reads SelectedPriority, which holds
        /// the priority of the last row selected.
        /// </summary>
        private void ultraButtonClose_Click(object sender, System.EventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Handles F1 and Escape at form level before the focused control gets them.
        /// </summary>
        private void FormPriorities_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                // KeyPreview is on, so the form sees F1 and Escape before any child control.
                // Escape closes the dialog the same way the close button does.
                ultraButtonHelp_Click(sender, null);
            }
            else if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        /// <summary>
        /// Forwards the Delete key from the list to the delete handler.
        /// </summary>
        private void ultraListViewPriorities_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // The Delete key respects the button's enabled state, so it can't remove the last
                // priority or a protected one.
                if (e.KeyCode == Keys.Delete && ultraButtonDelete.Enabled) ultraButtonDelete_Click(this, null);
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Also runs for selection changes made in code, during a rebuild, during a rename, or when
        /// the constructor selects the first row.
        /// </summary>
        private void ultraListViewPriorities_ItemSelectionChanged(object sender, ItemSelectionChangedEventArgs e)
        {
            try
            {
                // Clearing the selection leads to the else branch below.
                if (e.SelectedItems.Count > 0)
                {
                    // This handler runs again after a rebuild or a rename reselects an item, which
                    // refreshes the editor.
                    m_selectedPriority = (Priority) e.SelectedItems[0].Value;
                    // The name box is loaded from the selected priority. A rename later reads its
                    // text back from here.
                    ultraTextEditorName.Text = m_selectedPriority.Name;

                    // The active and selected colours take the priority's own fore colour, so a
                    // highlighted row still shows its text colour.
                    AppearanceBase Appearance = Utilities.AppearanceFromAppearanceSettings(m_selectedPriority.Appearance);
                    ultraListViewPriorities.ItemSettings.ActiveAppearance.ForeColor = Appearance.ForeColor;
                    ultraListViewPriorities.ItemSettings.SelectedAppearance.ForeColor = Appearance.ForeColor;
                    // The selection arrow image is set again here, next to the colour overrides.
                    ultraListViewPriorities.ItemSettings.SelectedAppearance.Image = Properties.Resources.arrow_selected;

                    // Setting the appearance here happens while m_processEvents is true. The
                    // changed handler then sees the current selection already in the list.
                    controlAppearanceProperties.Appearance = Appearance;

                    // The priority with ID 10 can never be deleted from this dialog.
                    ultraButtonDelete.Enabled = m_selectedPriority.ID != 10;

                    // Move up is enabled only when the selected item is not the first row.
                    ultraButtonMoveUp.Enabled = ultraListViewPriorities.Items.Count > 1 && e.SelectedItems[0].Index > 0;
                    ultraButtonMoveDown.Enabled = ultraListViewPriorities.Items.Count > 1 && e.SelectedItems[0].Index < ultraListViewPriorities.Items.Count - 2;

                    // An empty name shows the "none" label instead of an empty format result.
                    if (m_selectedPriority.Name.Length > 0)
                    {
                        // The priority's name fills the placeholder in the SELECTED_PRIORITY_X
                        // resource string.
                        ultraLabelSelection.Text = string.Format(SR.GetString("SELECTED_PRIORITY_X"), m_selectedPriority.Name);
                    }
                    else
                    {
                        ultraLabelSelection.Text = SR.GetString("SELECTED_PRIORITY_LABEL_NONE");
                    }
                }
                else
                {
                    // With no selection, the name box and the appearance editor keep the previous
                    // priority's values, and only Delete and the label change.
                    ultraButtonDelete.Enabled = false;
                    ultraLabelSelection.Text = SR.GetString("SELECTED_PRIORITY_LABEL_NONE");
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Ignores the change when no row is selected. Otherwise it previews the change on the row
        /// and may then record and save it.
        /// </summary>
        private void controlAppearanceProperties_AppearanceChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (ultraListViewPriorities.SelectedItems.Count > 0)
                {
                    // Each appearance field is copied onto the selected row so the list previews
                    // the change at once.
                    ultraListViewPriorities.SelectedItems[0].Appearance.BackColor = controlAppearanceProperties.Appearance.BackColor;
                    ultraListViewPriorities.SelectedItems[0].Appearance.BackColor2 = controlAppearanceProperties.Appearance.BackColor2;
                    ultraListViewPriorities.SelectedItems[0].Appearance.ForeColor = controlAppearanceProperties.Appearance.ForeColor;
                    ultraListViewPriorities.SelectedItems[0].Appearance.BackGradientStyle = controlAppearanceProperties.Appearance.BackGradientStyle;
                    ultraListViewPriorities.SelectedItems[0].Appearance.FontData.Name = controlAppearanceProperties.Appearance.FontData.Name;
                    ultraListViewPriorities.SelectedItems[0].Appearance.FontData.SizeInPoints = controlAppearanceProperties.Appearance.FontData.SizeInPoints;
                    ultraListViewPriorities.SelectedItems[0].Appearance.FontData.Bold = controlAppearanceProperties.Appearance.FontData.Bold;
                    ultraListViewPriorities.SelectedItems[0].Appearance.FontData.Italic = controlAppearanceProperties.Appearance.FontData.Italic;
                    ultraListViewPriorities.SelectedItems[0].Appearance.FontData.Underline = controlAppearanceProperties.Appearance.FontData.Underline;
                    ultraListViewPriorities.SelectedItems[0].Appearance.TextHAlign = controlAppearanceProperties.Appearance.TextHAlign;
                    
                    // The highlight colours follow the edited fore colour, matching what the
                    // selection handler sets when a row is chosen.
                    ultraListViewPriorities.ItemSettings.ActiveAppearance.ForeColor = controlAppearanceProperties.Appearance.ForeColor;
                    ultraListViewPriorities.ItemSettings.SelectedAppearance.ForeColor = controlAppearanceProperties.Appearance.ForeColor;

                    // This flag stops the appearance save from running again while a save is
                    // already in progress. It is also false while the constructor fills the list,
                    // so the initial fill never records undo steps or saves.
                    if (m_processEvents)
                    {
                        // Cleared before the save, so an AppearanceChanged raised while saving
                        // does not open a second undo edit inside this one.
                        m_processEvents = false;

                        Priority priority = (Priority) ultraListViewPriorities.SelectedItems[0].Value;
                        // The undo object is built from the priority before
                        // ModifyPriorityAppearance runs, so it sees the unchanged priority.
                        UndoEditPriority undoEditPriority = new UndoEditPriority(priority);

                        undoEditPriority.Operation = SR.GetString("MODIFY_PRIORITY_APPEARANCE");

                        Utilities.UndoStack.BeginEdit(undoEditPriority);
                        try
                        {
                            // The change is applied through the main form's collection and then saved,
                            // all within one undo edit. Undo therefore reverts both the appearance
                            // change and the save.
                            m_mainForm.Priorities.ModifyPriorityAppearance(priority, Utilities.AppearanceSettingsFromAppearance(controlAppearanceProperties.Appearance));
                            // The dialog's own collection is saved after the main form's
                            // collection has been modified.
                            m_priorities.Save();
                        }
                        finally
                        {
                            // The finally block closes the undo edit and turns processing back on
                            // even if the modify or the save throws. That error then reaches the
                            // outer catch and is shown.
                            Utilities.UndoStack.EndEdit();

                            m_processEvents = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }		
        }

        // ************************************************************************************

        private void ultraToolbarsManager_ToolClick(object sender, ToolClickEventArgs e)
        {  
            try
            {
                // Keys not listed here, such as the popup menu's own key, match no case and do
                // nothing.
                switch (e.Tool.Key)
                {
                    case "Add Priority Type":
                        ultraButtonAdd_Click(this, null);
                        break;
                    case "Delete Priority Type":
                        ultraButtonDelete_Click(this, null);
                        break;
                    case "Rename Priority Type":
                        // A rename is only committed when the name editor validates, which happens
                        // when focus leaves it.
                        ActiveControl = ultraTextEditorName;
                        // Selecting the whole text lets the first keystroke replace the old name.
                        ultraTextEditorName.SelectAll();
                        break;
                    case "Move Up":
                        ultraButtonMoveUp_Click(this, null);
                        break;
                    case "Move Down":
                        ultraButtonMoveDown_Click(this, null);
                        break;
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        // ************************************************************

        private void ultraButtonMoveUp_Click(object sender, EventArgs e)
        {
            try
            {
                if (ultraListViewPriorities.SelectedItems.Count > 0)
                {
                    // The search starts from the selected Priority's ID, not from the row index.
                    Priority priority = (Priority)ultraListViewPriorities.SelectedItems[0].Value;

                    // Searches downward for the nearest existing lower ID and swaps with it.
                    // Missing IDs are skipped: ID 5 with 4 missing swaps with 3. IDs below 1 are
                    // never considered.
                    for (int i = priority.ID - 1; i >= 1; --i)
                    {
                        // Both PriorityExists and the null check on GetPriority have to pass. If
                        // either fails, the loop moves on to the next lower ID.
                        if (m_priorities.PriorityExists(i))
                        {
                            Priority swapPriority = m_priorities.GetPriority(i);
                            if (swapPriority != null)
                            {
                                // When no lower ID exists, as with ID 1, the loop ends without a
                                // swap and the list is left as it was.
                                m_priorities.SwapPriorities(priority, swapPriority);
                                // The list is rebuilt from the reordered collection. The moved
                                // priority stays selected because m_selectedPriority still refers
                                // to it.
                                InitializePriorityList();
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        // ************************************************************

        private void ultraButtonMoveDown_Click(object sender, EventArgs e)
        {
            try
            {
                if (ultraListViewPriorities.SelectedItems.Count > 0)
                {
                    Priority priority = (Priority)ultraListViewPriorities.SelectedItems[0].Value;

                    // Searches upward for the nearest existing higher ID below 10. ID 10 is never
                    // reached by this scan.
                    for (int i = priority.ID + 1; i < 10; ++i)
                    {
                        // For example, ID 3 with ID 4 missing and ID 5 present swaps with 5. ID 9
                        // has no candidates, because the scan stops before 10.
                        if (m_priorities.PriorityExists(i))
                        {
                            Priority swapPriority = m_priorities.GetPriority(i);
                            if (swapPriority != null)
                            {
                                // As with Move Up, the list is rebuilt and the moved priority is
                                // reselected through m_selectedPriority.
                                m_priorities.SwapPriorities(priority, swapPriority);
                                InitializePriorityList();
                                break;
                            }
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
        /// Runs when focus leaves the name box. e.Cancel is never set, so focus moves on even when
        /// the rename is skipped.
        /// </summary>
        private void ultraTextEditorName_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // A blank or whitespace-only name is ignored, so the old name stays in the
                // collection. Renaming is also skipped before the constructor finishes.
                if (ultraListViewPriorities.SelectedItems.Count > 0 && m_selectedPriority != null && ultraTextEditorName.Text.Trim().Length > 0 && m_processEvents)
                {
                    // The row index is captured before removal so the new item goes back into the
                    // same position.
                    int itemIndex = ultraListViewPriorities.SelectedItems[0].Index;

                    // The rename is applied to the collection first, so the row rebuilt below
                    // reads the new state from the same Priority object.
                    m_mainForm.Priorities.RenamePriority(m_selectedPriority, ultraTextEditorName.Text.Trim());

                    // Remove the old item and insert a new item
                    // reflecting the new title

                    ultraListViewPriorities.Items.Remove(ultraListViewPriorities.SelectedItems[0]);

                    UltraListViewItem item = new UltraListViewItem();

                    item.Key = m_selectedPriority.ID.ToString();
                    item.Value = m_selectedPriority;
                    // Inserting at the saved index keeps the row in place. Renaming the third row,
                    // at index 2, puts the new row back at index 2.
                    ultraListViewPriorities.Items.Insert(itemIndex, item);

                    // This repeats the appearance mapping in InitializePriorityList, so the two
                    // stay in step only if they are changed together.
                    item.Appearance.BackColor = Utilities.GetFriendlyColor(Color.FromArgb(m_selectedPriority.BackColorA, m_selectedPriority.BackColorR, m_selectedPriority.BackColorG, m_selectedPriority.BackColorB));
                    item.Appearance.BackColor2 = Utilities.GetFriendlyColor(Color.FromArgb(m_selectedPriority.BackColorA2, m_selectedPriority.BackColorR2, m_selectedPriority.BackColorG2, m_selectedPriority.BackColorB2));
                    item.Appearance.ForeColor = Utilities.GetFriendlyColor(Color.FromArgb(255, m_selectedPriority.ForeColorR, m_selectedPriority.ForeColorG, m_selectedPriority.ForeColorB));
                    item.Appearance.BackGradientStyle = (GradientStyle)m_selectedPriority.GradientStyle;
                    item.Appearance.FontData.Name = m_selectedPriority.FontName;
                    item.Appearance.FontData.SizeInPoints = (float)m_selectedPriority.FontSize;
                    item.Appearance.FontData.Bold = DefaultableBoolean.False;
                    item.Appearance.FontData.Italic = DefaultableBoolean.False;
                    item.Appearance.FontData.Underline = DefaultableBoolean.False;
                    if (m_selectedPriority.FontBold) item.Appearance.FontData.Bold = DefaultableBoolean.True;
                    if (m_selectedPriority.FontItalic) item.Appearance.FontData.Italic = DefaultableBoolean.True;
                    if (m_selectedPriority.FontUnderline) item.Appearance.FontData.Underline = DefaultableBoolean.True;
                    if (m_selectedPriority.TextLeft) item.Appearance.TextHAlign = HAlign.Left;
                    else if (m_selectedPriority.TextCenter) item.Appearance.TextHAlign = HAlign.Center;
                    else if (m_selectedPriority.TextRight) item.Appearance.TextHAlign = HAlign.Right;

                    // The new row is activated before it is selected, in the same order
                    // InitializePriorityList uses.
                    item.Activate();

                    // Clearing before adding keeps a single selection. Adding raises the selection
                    // event, which refreshes the editor and the label.
                    ultraListViewPriorities.SelectedItems.Clear();
                    ultraListViewPriorities.SelectedItems.Add(item);
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        // ************************************************************

        private void ultraToolbarsManager_BeforeToolDropdown(object sender, BeforeToolDropdownEventArgs e)
        {
            // Runs before any tool drops down, including the list's context menu, so the menu
            // states are refreshed each time it opens.
            try
            {
                // Menu states are recomputed each time the menu drops down, because list changes
                // do not update the tools directly.
                ultraToolbarsManager.Tools["Move Up"].SharedProps.Enabled = ultraListViewPriorities.Items.Count > 1 && ultraListViewPriorities.SelectedItems.Count > 0 && ultraListViewPriorities.SelectedItems[0].Index > 0;
                ultraToolbarsManager.Tools["Move Down"].SharedProps.Enabled = ultraListViewPriorities.Items.Count > 1 && ultraListViewPriorities.SelectedItems.Count > 0 && ultraListViewPriorities.SelectedItems[0].Index < ultraListViewPriorities.Items.Count - 2;
                // Delete in the menu mirrors the button, so the same ID 10 and last-item rules
                // apply.
                ultraToolbarsManager.Tools["Delete Priority Type"].SharedProps.Enabled = ultraButtonDelete.Enabled;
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
                // This changes a program-wide setting and then refreshes the main form's display
                // right away.
                ProgramSettings.CalendarItemViewType = CalendarItemViewType.PRIORITIES;
                // Uses the static main-form reference, so m_mainForm must be set for the link to
                // work.
                m_mainForm.UpdateDisplayType(true);
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        private void FormPriorities_Shown(object sender, EventArgs e)
        {
            try
            {
                // The side buttons are aligned to the close button's right edge after the form is
                // shown. For example, with Close.Right at 502 and a width of 90, the buttons sit
                // at 412.
                ultraButtonMoveDown.Left = ultraButtonClose.Right - ultraButtonMoveDown.Width;
                // Add, Delete and Move Up copy Move Down's left edge and width, so all four
                // buttons share one column. The list then ends 8 pixels before that column: with
                // the buttons at 412 and the list's designer Left of 12, it becomes 412 - 8 - 12 =
                // 392 pixels wide.
                ultraButtonAdd.Left = ultraButtonMoveDown.Left;
                ultraButtonAdd.Width = ultraButtonMoveDown.Width;
                ultraButtonDelete.Left = ultraButtonMoveDown.Left;
                ultraButtonDelete.Width = ultraButtonMoveDown.Width;
                ultraButtonMoveUp.Left = ultraButtonMoveDown.Left;
                ultraButtonMoveUp.Width = ultraButtonMoveDown.Width;
                // The list stretches up to the buttons, leaving an 8 pixel gap.
                ultraListViewPriorities.Width = ultraButtonMoveDown.Left - 8 - ultraListViewPriorities.Left;
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        private void FormPriorities_Load(object sender, EventArgs e)
        {
            try
            {
                // The name box starts 2 pixels after its label, which has AutoSize set, and leaves
                // a 12 pixel right margin inside the group box.
                ultraTextEditorName.Left = ultraLabelName.Right + 2;
                // With the designer sizes, the label ends at 12 + 74 = 86, so the box starts at 88
                // and gets 490 - 88 - 12 = 390 pixels. Because the label has AutoSize set, a
                // translated label text moves these numbers.
                ultraTextEditorName.Width = ultraGroupBoxEditor.Width - ultraTextEditorName.Left - 12;
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        // ************************************************************

        protected override void Dispose(bool disposing)
        {
            // Handlers are detached before disposal, and any error is swallowed so base disposal
            // still runs.
            try
            {
                // Each removal builds a new delegate, which still matches the attached one because
                // delegates compare equal by target and method.
                ultraButtonClose.Click -= new System.EventHandler(this.ultraButtonClose_Click);
                ultraButtonHelp.Click -= new System.EventHandler(this.ultraButtonHelp_Click);
                ultraButtonMoveDown.Click -= new System.EventHandler(this.ultraButtonMoveDown_Click);
                ultraButtonMoveUp.Click -= new System.EventHandler(this.ultraButtonMoveUp_Click);
                ultraFormattedLinkLabel.LinkClicked -= new Infragistics.Win.FormattedLinkLabel.LinkClickedEventHandler(this.ultraFormattedLinkLabel_LinkClicked);
                ultraTextEditorName.Validating -= new System.ComponentModel.CancelEventHandler(this.ultraTextEditorName_Validating);
                controlAppearanceProperties.AppearanceChanged -= new System.EventHandler(this.controlAppearanceProperties_AppearanceChanged);
                ultraButtonDelete.Click -= new System.EventHandler(this.ultraButtonDelete_Click);
                ultraButtonAdd.Click -= new System.EventHandler(this.ultraButtonAdd_Click);
                ultraListViewPriorities.KeyDown -= new KeyEventHandler(this.ultraListViewPriorities_KeyDown);
                ultraListViewPriorities.ItemSelectionChanged -= new ItemSelectionChangedEventHandler(this.ultraListViewPriorities_ItemSelectionChanged);
                ultraToolbarsManager.ToolClick -= new ToolClickEventHandler(this.ultraToolbarsManager_ToolClick);
                ultraToolbarsManager.BeforeToolDropdown -= new BeforeToolDropdownEventHandler(this.ultraToolbarsManager_BeforeToolDropdown);
                KeyDown -= new KeyEventHandler(this.FormPriorities_KeyDown);
            }
            catch
            { }

            // The container, and with it the toolbars manager, is released only on an explicit
            // Dispose call, not from a finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            // Base disposal then releases the form's child controls.
            base.Dispose(disposing);
        }

        // ***********************************************************

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPriorities));
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool31 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Add Priority Type");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool32 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete Priority Type");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool33 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Rename Priority Type");
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool3 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("PriorityTypeMenu");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool30 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Add Priority Type");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool34 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete Priority Type");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool35 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Rename Priority Type");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool36 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Move Up");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool37 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Move Down");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool40 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Move Up");
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool39 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Move Down");
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            this.FormCategories_Fill_Panel = new System.Windows.Forms.Panel();
            this.ultraGroupBoxTop = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraLabelSelection = new Infragistics.Win.Misc.UltraLabel();
            this.ultraButtonMoveDown = new Infragistics.Win.Misc.UltraButton();
            this.ultraButtonMoveUp = new Infragistics.Win.Misc.UltraButton();
            this.ultraGroupBoxEditor = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraFormattedLinkLabel = new Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel();
            this.ultraLabelName = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTextEditorName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.controlAppearanceProperties = new ControlAppearanceProperties();
            this.ultraButtonDelete = new Infragistics.Win.Misc.UltraButton();
            this.ultraButtonAdd = new Infragistics.Win.Misc.UltraButton();
            this.ultraListViewPriorities = new Infragistics.Win.UltraWinListView.UltraListView();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraButtonClose = new Infragistics.Win.Misc.UltraButton();
            this.ultraButtonHelp = new Infragistics.Win.Misc.UltraButton();
            this._FormCategories_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._FormCategories_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FormCategories_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FormCategories_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.FormCategories_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxTop)).BeginInit();
            this.ultraGroupBoxTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxEditor)).BeginInit();
            this.ultraGroupBoxEditor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraListViewPriorities)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).BeginInit();
            this.SuspendLayout();
            // 
            // FormCategories_Fill_Panel
            // 
            this.FormCategories_Fill_Panel.Controls.Add(this.ultraGroupBoxTop);
            this.FormCategories_Fill_Panel.Controls.Add(this.ultraGroupBox1);
            this.FormCategories_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.FormCategories_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FormCategories_Fill_Panel.Location = new System.Drawing.Point(0, 0);
            this.FormCategories_Fill_Panel.Name = "FormCategories_Fill_Panel";
            this.FormCategories_Fill_Panel.Size = new System.Drawing.Size(514, 462);
            this.FormCategories_Fill_Panel.TabIndex = 0;
            // 
            // ultraGroupBoxTop
            // 
            this.ultraGroupBoxTop.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Etched;
            this.ultraGroupBoxTop.Controls.Add(this.ultraLabelSelection);
            this.ultraGroupBoxTop.Controls.Add(this.ultraButtonMoveDown);
            this.ultraGroupBoxTop.Controls.Add(this.ultraButtonMoveUp);
            this.ultraGroupBoxTop.Controls.Add(this.ultraGroupBoxEditor);
            this.ultraGroupBoxTop.Controls.Add(this.ultraButtonDelete);
            this.ultraGroupBoxTop.Controls.Add(this.ultraButtonAdd);
            this.ultraGroupBoxTop.Controls.Add(this.ultraListViewPriorities);
            this.ultraGroupBoxTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBoxTop.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBoxTop.Name = "ultraGroupBoxTop";
            this.ultraGroupBoxTop.Size = new System.Drawing.Size(514, 421);
            this.ultraGroupBoxTop.TabIndex = 0;
            // 
            // ultraLabelSelection
            // 
            appearance12.BackColor = System.Drawing.Color.Transparent;
            appearance12.TextHAlignAsString = "Right";
            appearance12.TextVAlignAsString = "Middle";
            this.ultraLabelSelection.Appearance = appearance12;
            this.ultraLabelSelection.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ultraLabelSelection.Location = new System.Drawing.Point(1, 397);
            this.ultraLabelSelection.Name = "ultraLabelSelection";
            this.ultraLabelSelection.Padding = new System.Drawing.Size(10, 0);
            this.ultraLabelSelection.Size = new System.Drawing.Size(512, 23);
            this.ultraLabelSelection.TabIndex = 6;
            this.ultraLabelSelection.Text = "Selected priority: (none)";
            // 
            // ultraButtonMoveDown
            // 
            this.ultraButtonMoveDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance13.Image = Properties.Resources.move_down;
            this.ultraButtonMoveDown.Appearance = appearance13;
            this.ultraButtonMoveDown.AutoSize = true;
            this.ultraButtonMoveDown.Location = new System.Drawing.Point(411, 109);
            this.ultraButtonMoveDown.Name = "ultraButtonMoveDown";
            this.ultraButtonMoveDown.Size = new System.Drawing.Size(90, 26);
            this.ultraButtonMoveDown.TabIndex = 4;
            this.ultraButtonMoveDown.Text = "Move D&own";
            this.ultraButtonMoveDown.Click += new System.EventHandler(this.ultraButtonMoveDown_Click);
            // 
            // ultraButtonMoveUp
            // 
            this.ultraButtonMoveUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance1.Image = Properties.Resources.move_up;
            this.ultraButtonMoveUp.Appearance = appearance1;
            this.ultraButtonMoveUp.Location = new System.Drawing.Point(411, 81);
            this.ultraButtonMoveUp.Name = "ultraButtonMoveUp";
            this.ultraButtonMoveUp.Size = new System.Drawing.Size(90, 26);
            this.ultraButtonMoveUp.TabIndex = 3;
            this.ultraButtonMoveUp.Text = "Move &Up";
            this.ultraButtonMoveUp.Click += new System.EventHandler(this.ultraButtonMoveUp_Click);
            // 
            // ultraGroupBoxEditor
            // 
            this.ultraGroupBoxEditor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            appearance8.BackColor = System.Drawing.Color.Transparent;
            appearance8.BackColor2 = System.Drawing.Color.Transparent;
            this.ultraGroupBoxEditor.Appearance = appearance8;
            this.ultraGroupBoxEditor.Controls.Add(this.ultraFormattedLinkLabel);
            this.ultraGroupBoxEditor.Controls.Add(this.ultraLabelName);
            this.ultraGroupBoxEditor.Controls.Add(this.ultraTextEditorName);
            this.ultraGroupBoxEditor.Controls.Add(this.controlAppearanceProperties);
            this.ultraGroupBoxEditor.Location = new System.Drawing.Point(12, 201);
            this.ultraGroupBoxEditor.Name = "ultraGroupBoxEditor";
            this.ultraGroupBoxEditor.Size = new System.Drawing.Size(490, 190);
            this.ultraGroupBoxEditor.TabIndex = 5;
            this.ultraGroupBoxEditor.Text = "Priority Type Editor";
            // 
            // ultraFormattedLinkLabel
            // 
            this.ultraFormattedLinkLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            appearance16.BackColor = System.Drawing.Color.Transparent;
            appearance16.FontData.BoldAsString = "False";
            appearance16.FontData.ItalicAsString = "False";
            appearance16.FontData.Name = "Microsoft Sans Serif";
            appearance16.FontData.SizeInPoints = 8.25F;
            appearance16.FontData.StrikeoutAsString = "False";
            appearance16.FontData.UnderlineAsString = "False";
            this.ultraFormattedLinkLabel.Appearance = appearance16;
            this.ultraFormattedLinkLabel.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraFormattedLinkLabel.Location = new System.Drawing.Point(12, 168);
            this.ultraFormattedLinkLabel.Name = "ultraFormattedLinkLabel";
            this.ultraFormattedLinkLabel.Size = new System.Drawing.Size(472, 16);
            this.ultraFormattedLinkLabel.TabIndex = 3;
            this.ultraFormattedLinkLabel.TabStop = true;
            this.ultraFormattedLinkLabel.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            this.ultraFormattedLinkLabel.TextSmoothingMode = Infragistics.Win.FormattedLinkLabel.TextSmoothingMode.AntiAlias;
            this.ultraFormattedLinkLabel.Value = "This appearance will be used when <a href=\"#\">displaying by priority</a>.";
            this.ultraFormattedLinkLabel.LinkClicked += new Infragistics.Win.FormattedLinkLabel.LinkClickedEventHandler(this.ultraFormattedLinkLabel_LinkClicked);
            // 
            // ultraLabelName
            // 
            appearance18.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabelName.Appearance = appearance18;
            this.ultraLabelName.AutoSize = true;
            this.ultraLabelName.Location = new System.Drawing.Point(12, 28);
            this.ultraLabelName.Name = "ultraLabelName";
            this.ultraLabelName.Size = new System.Drawing.Size(74, 14);
            this.ultraLabelName.TabIndex = 0;
            this.ultraLabelName.Text = "Priority &name:";
            // 
            // ultraTextEditorName
            // 
            this.ultraTextEditorName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraTextEditorName.Location = new System.Drawing.Point(171, 24);
            this.ultraTextEditorName.Name = "ultraTextEditorName";
            this.ultraTextEditorName.Size = new System.Drawing.Size(313, 21);
            this.ultraTextEditorName.TabIndex = 1;
            this.ultraTextEditorName.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            this.ultraTextEditorName.Validating += new System.ComponentModel.CancelEventHandler(this.ultraTextEditorName_Validating);
            // 
            // controlAppearanceProperties
            // 
            this.controlAppearanceProperties.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance42.AlphaLevel = ((short)(255));
            appearance42.BorderAlpha = Infragistics.Win.Alpha.Opaque;
            appearance42.FontData.Name = "Arial";
            appearance42.FontData.SizeInPoints = 8F;
            this.controlAppearanceProperties.Appearance = appearance42;
            this.controlAppearanceProperties.BackColor = System.Drawing.Color.Transparent;
            this.controlAppearanceProperties.Location = new System.Drawing.Point(6, 50);
            this.controlAppearanceProperties.MinimumSize = new System.Drawing.Size(390, 139);
            this.controlAppearanceProperties.Name = "controlAppearanceProperties";
            this.controlAppearanceProperties.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.controlAppearanceProperties.Size = new System.Drawing.Size(478, 139);
            this.controlAppearanceProperties.TabIndex = 2;
            this.controlAppearanceProperties.AppearanceChanged += new System.EventHandler(this.controlAppearanceProperties_AppearanceChanged);
            // 
            // ultraButtonDelete
            // 
            this.ultraButtonDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraButtonDelete.Location = new System.Drawing.Point(411, 45);
            this.ultraButtonDelete.Name = "ultraButtonDelete";
            this.ultraButtonDelete.Size = new System.Drawing.Size(91, 26);
            this.ultraButtonDelete.TabIndex = 2;
            this.ultraButtonDelete.Text = "&Delete";
            this.ultraButtonDelete.Click += new System.EventHandler(this.ultraButtonDelete_Click);
            // 
            // ultraButtonAdd
            // 
            this.ultraButtonAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraButtonAdd.Location = new System.Drawing.Point(411, 17);
            this.ultraButtonAdd.Name = "ultraButtonAdd";
            this.ultraButtonAdd.Size = new System.Drawing.Size(91, 26);
            this.ultraButtonAdd.TabIndex = 1;
            this.ultraButtonAdd.Text = "&Add";
            this.ultraButtonAdd.Click += new System.EventHandler(this.ultraButtonAdd_Click);
            // 
            // ultraListViewPriorities
            // 
            this.ultraListViewPriorities.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraToolbarsManager.SetContextMenuUltra(this.ultraListViewPriorities, "PriorityTypeMenu");
            appearance45.BackColor = System.Drawing.Color.Transparent;
            appearance45.BackColor2 = System.Drawing.Color.Transparent;
            this.ultraListViewPriorities.ItemSettings.ActiveAppearance = appearance45;
            this.ultraListViewPriorities.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
            appearance4.Image = ((object)(resources.GetObject("appearance4.Image")));
            this.ultraListViewPriorities.ItemSettings.Appearance = appearance4;
            this.ultraListViewPriorities.ItemSettings.HideSelection = false;
            appearance47.BackColor = System.Drawing.Color.Transparent;
            appearance47.BackColor2 = System.Drawing.Color.Transparent;
            appearance47.Image = Properties.Resources.arrow_selected;
            this.ultraListViewPriorities.ItemSettings.SelectedAppearance = appearance47;
            this.ultraListViewPriorities.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.Single;
            this.ultraListViewPriorities.Location = new System.Drawing.Point(12, 12);
            this.ultraListViewPriorities.MainColumn.AllowSorting = Infragistics.Win.DefaultableBoolean.False;
            this.ultraListViewPriorities.MainColumn.DataType = typeof(string);
            this.ultraListViewPriorities.MainColumn.Text = "Priority Types";
            this.ultraListViewPriorities.Name = "ultraListViewPriorities";
            this.ultraListViewPriorities.Size = new System.Drawing.Size(393, 183);
            this.ultraListViewPriorities.TabIndex = 0;
            this.ultraListViewPriorities.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.Details;
            this.ultraListViewPriorities.ViewSettingsDetails.AutoFitColumns = Infragistics.Win.UltraWinListView.AutoFitColumns.ResizeAllColumns;
            this.ultraListViewPriorities.ViewSettingsDetails.FullRowSelect = true;
            this.ultraListViewPriorities.ViewSettingsList.CheckBoxStyle = Infragistics.Win.UltraWinListView.CheckBoxStyle.None;
            this.ultraListViewPriorities.ItemSelectionChanged += new Infragistics.Win.UltraWinListView.ItemSelectionChangedEventHandler(this.ultraListViewPriorities_ItemSelectionChanged);
            this.ultraListViewPriorities.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ultraListViewPriorities_KeyDown);
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Etched;
            this.ultraGroupBox1.Controls.Add(this.ultraButtonClose);
            this.ultraGroupBox1.Controls.Add(this.ultraButtonHelp);
            this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ultraGroupBox1.Location = new System.Drawing.Point(0, 421);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(514, 41);
            this.ultraGroupBox1.TabIndex = 1;
            // 
            // ultraButtonClose
            // 
            this.ultraButtonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraButtonClose.Location = new System.Drawing.Point(364, 3);
            this.ultraButtonClose.Name = "ultraButtonClose";
            this.ultraButtonClose.Size = new System.Drawing.Size(138, 26);
            this.ultraButtonClose.TabIndex = 1;
            this.ultraButtonClose.Text = "Save and &Close";
            this.ultraButtonClose.Click += new System.EventHandler(this.ultraButtonClose_Click);
            // 
            // ultraButtonHelp
            // 
            this.ultraButtonHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ultraButtonHelp.Location = new System.Drawing.Point(12, 3);
            this.ultraButtonHelp.Name = "ultraButtonHelp";
            this.ultraButtonHelp.Size = new System.Drawing.Size(85, 26);
            this.ultraButtonHelp.TabIndex = 0;
            this.ultraButtonHelp.Text = "Help";
            this.ultraButtonHelp.Click += new System.EventHandler(this.ultraButtonHelp_Click);
            // 
            // _FormCategories_Toolbars_Dock_Area_Left
            // 
            this._FormCategories_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormCategories_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._FormCategories_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._FormCategories_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormCategories_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 0);
            this._FormCategories_Toolbars_Dock_Area_Left.Name = "_FormCategories_Toolbars_Dock_Area_Left";
            this._FormCategories_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 462);
            this._FormCategories_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // ultraToolbarsManager
            // 
            this.ultraToolbarsManager.DesignerFlags = 1;
            this.ultraToolbarsManager.DockWithinContainer = this;
            this.ultraToolbarsManager.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.ultraToolbarsManager.ImageSizeSmall = new System.Drawing.Size(24, 24);
            this.ultraToolbarsManager.ShowFullMenusDelay = 500;
            appearance5.Image = Properties.Resources.priority_add;
            buttonTool31.SharedPropsInternal.AppearancesSmall.Appearance = appearance5;
            buttonTool31.SharedPropsInternal.Caption = "Add Priority Type";
            appearance6.Image = Properties.Resources.priority_delete;
            buttonTool32.SharedPropsInternal.AppearancesSmall.Appearance = appearance6;
            buttonTool32.SharedPropsInternal.Caption = "Delete Priority Type";
            appearance7.Image = Properties.Resources.RenameFolderHS;
            buttonTool33.SharedPropsInternal.AppearancesSmall.Appearance = appearance7;
            buttonTool33.SharedPropsInternal.Caption = "Rename Priority Type";
            popupMenuTool3.SharedPropsInternal.Caption = "PriorityTypeMenu";
            buttonTool36.InstanceProps.IsFirstInGroup = true;
            popupMenuTool3.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool30,
            buttonTool34,
            buttonTool35,
            buttonTool36,
            buttonTool37});
            appearance10.Image = Properties.Resources.move_up;
            buttonTool40.SharedPropsInternal.AppearancesSmall.Appearance = appearance10;
            buttonTool40.SharedPropsInternal.Caption = "Move Up";
            appearance11.Image = Properties.Resources.move_down;
            buttonTool39.SharedPropsInternal.AppearancesSmall.Appearance = appearance11;
            buttonTool39.SharedPropsInternal.Caption = "Move Down";
            this.ultraToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool31,
            buttonTool32,
            buttonTool33,
            popupMenuTool3,
            buttonTool40,
            buttonTool39});
            this.ultraToolbarsManager.BeforeToolDropdown += new Infragistics.Win.UltraWinToolbars.BeforeToolDropdownEventHandler(this.ultraToolbarsManager_BeforeToolDropdown);
            this.ultraToolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager_ToolClick);
            // 
            // _FormCategories_Toolbars_Dock_Area_Right
            // 
            this._FormCategories_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormCategories_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._FormCategories_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._FormCategories_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormCategories_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(514, 0);
            this._FormCategories_Toolbars_Dock_Area_Right.Name = "_FormCategories_Toolbars_Dock_Area_Right";
            this._FormCategories_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 462);
            this._FormCategories_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // _FormCategories_Toolbars_Dock_Area_Top
            // 
            this._FormCategories_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormCategories_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._FormCategories_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._FormCategories_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormCategories_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._FormCategories_Toolbars_Dock_Area_Top.Name = "_FormCategories_Toolbars_Dock_Area_Top";
            this._FormCategories_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(514, 0);
            this._FormCategories_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // _FormCategories_Toolbars_Dock_Area_Bottom
            // 
            this._FormCategories_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormCategories_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._FormCategories_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._FormCategories_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormCategories_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 462);
            this._FormCategories_Toolbars_Dock_Area_Bottom.Name = "_FormCategories_Toolbars_Dock_Area_Bottom";
            this._FormCategories_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(514, 0);
            this._FormCategories_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // FormPriorities
            // 
            this.AcceptButton = this.ultraButtonClose;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(514, 462);
            this.Controls.Add(this.FormCategories_Fill_Panel);
            this.Controls.Add(this._FormCategories_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._FormCategories_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._FormCategories_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._FormCategories_Toolbars_Dock_Area_Bottom);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(530, 500);
            this.Name = "FormPriorities";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Priority Types";
            this.Load += new System.EventHandler(this.FormPriorities_Load);
            this.Shown += new System.EventHandler(this.FormPriorities_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormPriorities_KeyDown);
            this.FormCategories_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxTop)).EndInit();
            this.ultraGroupBoxTop.ResumeLayout(false);
            this.ultraGroupBoxTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxEditor)).EndInit();
            this.ultraGroupBoxEditor.ResumeLayout(false);
            this.ultraGroupBoxEditor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraListViewPriorities)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
