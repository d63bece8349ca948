/*
 * Lets the user add, delete and rename contact groups and pick the default group, writing each
 * change straight into the shared contact store at Utilities.MainForm.Contacts. Load fills the
 * list view from Groups and then rebuilds the default-group editor from the same list. The
 * buttons, the Delete key and the toolbar and context-menu tools all route to AddGroup,
 * DeleteGroup and RenameGroup. Renames run through the list view's in-place editing:
 * ItemExitingEditMode vetoes a duplicate name, and ItemExitedEditMode applies the new name,
 * reading the old one from the item's Key. Delete and rename both finish with ReassignGroup, which
 * moves the affected contacts and saves the contact list, so there is no separate OK or Cancel
 * step.
 */
namespace Pribedex.Applications.Selmezo
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;
    using Infragistics.Win;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinListView;
    using Infragistics.Win.UltraWinToolbars;

    /// <summary>
    /// A form for managing contact groups.
    /// </summary>
    public class FormContactGroups : LocalizableForm
    {
        /// <summary>
        /// Container for the non-control components; the toolbars manager is created with it, and
        /// Dispose disposes it only when disposing is true.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Holds the three tools ("Add Group", "Delete Group", "Rename Group") and the
        /// "ContextMenu" popup attached to the list view; InitializeStrings and
        /// ultraToolbarsManager_ToolClick both look tools up by these exact keys.
        /// </summary>
        private UltraToolbarsManager ultraToolbarsManager;
        private Panel FormCategories_Fill_Panel;

        /// <summary>
        /// Dock areas for the toolbars manager; InitializeComponent adds tools but no toolbar, so
        /// each area starts with zero width or height.
        /// </summary>
        private UltraToolbarsDockArea _FormCategories_Toolbars_Dock_Area_Left;
        private UltraToolbarsDockArea _FormCategories_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _FormCategories_Toolbars_Dock_Area_Top;
        private UltraToolbarsDockArea _FormCategories_Toolbars_Dock_Area_Bottom;
        private UltraButton ultraButtonClose;
        private UltraGroupBox ultraGroupBoxTop;
        private UltraButton ultraButtonDelete;
        private UltraButton ultraButtonAdd;
        private UltraButton ultraButtonRename;
        /// <summary>
        /// Lists every name in Groups, and its Text is written back as the stored default group;
        /// DropDown style also accepts typed text.
        /// </summary>
        private UltraComboEditor ultraComboEditorDefaultGroup;
        private UltraLabel ultraLabelDefaultGroup;
        /// <summary>
        /// Shows one item per group, keyed by the group name, sorted ascending on the main column
        /// with single selection.
        /// </summary>
        private UltraListView ultraListViewContactGroups;
        private UltraGroupBox ultraGroupBox1;

        private bool m_processEvents = true;

        /// <summary>
        /// Initializes an instance of the FormContactGroups class.
        /// </summary>
        public FormContactGroups()
        {
            // Must come after InitializeComponent, because InitializeStrings sets captions on the
            // controls and tools created there.
            this.InitializeComponent();
            this.InitializeStrings();
        }

        /// <summary>
        /// Helper overridable method for initialization of the strings.
        /// </summary>
        protected override void InitializeStrings()
        {
            // When SR is not initialized, the English captions set in InitializeComponent stay in
            // place.
            if (SR.IsInitialized)
            {
                // Captions go through SharedProps, which every instance of a tool key shares, so
                // the matching context-menu entries get the same text.
                this.ultraToolbarsManager.Tools["Add Group"].SharedProps.Caption = SR.GetString("ADD");
                this.ultraToolbarsManager.Tools["Delete Group"].SharedProps.Caption = SR.GetString("DELETE");
                this.ultraToolbarsManager.Tools["Rename Group"].SharedProps.Caption = SR.GetString("RENAME");

                this.ultraListViewContactGroups.MainColumn.Text = SR.GetString("GROUP_NAMES");
                this.ultraButtonAdd.Text = SR.GetString("ADD");
                this.ultraButtonDelete.Text = SR.GetString("DELETE");
                this.ultraButtonRename.Text = SR.GetString("RENAME");
                this.ultraLabelDefaultGroup.Text = SR.GetString("DEFAULT_GROUP_LABEL");
                this.ultraButtonClose.Text = SR.GetString("CLOSE");

                this.Text = SR.GetString("CONTACT_GROUPS");
            }
        }

        /// <summary>
        /// Removes the active list item after confirmation, reassigns its contacts to the default
        /// group and refreshes the editor; it does nothing when no item is active.
        /// </summary>
        private void DeleteGroup()
        {
            if (this.ultraListViewContactGroups.ActiveItem != null)
            {
                // The item text is the group name being deleted; the default comes from the
                // editor's Text, which can hold typed text that is not a listed group.
                string value = this.ultraListViewContactGroups.ActiveItem.Text;
                string defaultGroup = this.ultraComboEditorDefaultGroup.Text;
                
                // The default group is the fallback for reassigned contacts, so deleting it would
                // leave them pointing at a group that no longer exists.
                if (value.Equals(defaultGroup))
                {
                    FormMessageBox.Show(
                        this,
                        SR.GetString("THE_DEFAULT_GROUP_CANT_BE_DELETED"),
                        SR.GetString("UNABLE_TO_DELETE_GROUP"),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);
                    // Nothing has been changed yet, so returning here leaves the list, Groups and
                    // contacts as they were.
                    return;
                }

                // Warns before removal; contacts in the deleted group will be moved to the group
                // named in the default-group editor.
                string message = string.Format(SR.GetString("GROUP_WILL_BE_DELETED"), value);

                // Choosing Cancel skips the whole block, so nothing is removed or reassigned.
                if (FormMessageBox.Show(this, message, SR.GetString("DELETE_CONTACT_GROUP"), 
                        MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    // The list item, the shared group list and every contact are all updated here;
                    // the list item goes first so the list already matches once reassignment and
                    // save run.
                    this.ultraListViewContactGroups.Items.Remove(this.ultraListViewContactGroups.ActiveItem);

                    // List.Remove deletes only the first matching entry, so a duplicated name
                    // would leave one copy in Groups.
                    if (Utilities.MainForm.Contacts.Groups.Contains(value))
                    {
                        Utilities.MainForm.Contacts.Groups.Remove(value);
                    }

                    // Runs after the group is gone from the shared list, so contacts are moved to
                    // the default group and the contact list is saved even if the group was not in
                    // the list.
                    ReassignGroup(value, defaultGroup);
                    // Rebuilt after the removal so the deleted name is no longer offered as a
                    // default.
                    this.RefreshDefaultGroupEditor();
                }
            }
        }

        /// <summary>
        /// Moves every contact whose group equals originalValue to newValue, then always saves,
        /// even if an update throws partway through. The match is an ordinal, case-sensitive string
        /// comparison.
        /// </summary>
        private static void ReassignGroup(string originalValue, string newValue)
        {
            try
            {
                // Batch mode is left on only for the loop; the finally block clears it before
                // saving, so the save happens outside batch mode.
                Utilities.MainForm.Contacts.BatchInProgress = true;
                // Only the Group property of each contact changes inside the loop, so the
                // collection being enumerated is not itself modified.
                foreach (Pribedex.Applications.Selmezo.Data.ContactData contact in Utilities.MainForm.Contacts.List.Contacts)
                {
                    // The match is exact: with originalValue "Work", a contact in "Work" moves but
                    // one in "work" does not.
                    if (contact.Group.Equals(originalValue))
                    {
                        contact.Group = newValue;
                        // Each changed contact is passed back by its UID while BatchInProgress is
                        // still true.
                        Utilities.MainForm.Contacts.UpdateContactFromId(contact.UID, contact);
                    }
                }
            }
            finally
            {
                Utilities.MainForm.Contacts.BatchInProgress = false;
                // Because this runs in finally, contacts changed before a failure are still saved,
                // and the exception then passes on to the caller's handler.
                Utilities.MainForm.Contacts.Save();
            }
        }

        /// <summary>
        /// Rebuilds the default-group editor from the shared group list and reselects the stored
        /// default. It must run after any change to that list, or the editor would offer removed or
        /// stale names.
        /// </summary>
        private void RefreshDefaultGroupEditor()
        {
            List<string> groups = Utilities.MainForm.Contacts.Groups;
            // New items are gathered first and added in a single AddRange once the old ones are
            // gone.
            List<ValueListItem> items = new List<ValueListItem>();
            // The old items are disposed before the collection is cleared, because after Clear the
            // loop could no longer reach them.
            foreach (ValueListItem x in this.ultraComboEditorDefaultGroup.Items)
            {
                // Each old item is disposed before Clear removes it from the collection.
                x.Dispose();
            }

            this.ultraComboEditorDefaultGroup.Items.Clear();

            // Editor items follow the order of Groups, not the sorted order of the list view.
            foreach (string group in groups)
            {
                items.Add(new ValueListItem(group));
            }

            this.ultraComboEditorDefaultGroup.Items.AddRange(items.ToArray());

            // Setting Value may raise ValueChanged, which writes the editor's Text back as the
            // stored default group.
            this.ultraComboEditorDefaultGroup.Value = Utilities.MainForm.Contacts.DefaultGroup;
        }

        #region Events

        /// <summary>
        /// Fills the list with one item per existing group, then syncs the default-group editor.
        /// Any error is reported rather than stopping the form from opening.
        /// </summary>
        private void FormContactGroups_Load(object sender, EventArgs e)
        {
            // Runs once when the form loads, before Shown; any exception is shown to the user and
            // the form still opens.
            try
            {
                List<string> groups = Utilities.MainForm.Contacts.Groups;
                List<UltraListViewItem> items = new List<UltraListViewItem>();
                foreach (string group in groups)
                {
                    // Items are created with their group name as key, and rename handling later
                    // reads that key as the name before the edit.
                    items.Add(new UltraListViewItem(group) { Value = group });
                }
                // The list view sorts ascending on its main column, so the display order can
                // differ from the order in Groups.
                this.ultraListViewContactGroups.Items.AddRange(items.ToArray());
                // Called last so the editor lists the same names the list view now holds.
                this.RefreshDefaultGroupEditor();
            }
            catch(Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Fires on selection in the editor and also when RefreshDefaultGroupEditor sets Value, so
        /// each refresh writes the default group back to the store.
        /// </summary>
        private void ultraComboEditorDefaultGroup_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // m_processEvents is initialized to true and never changed in this class, so this
                // check always passes as written.
                if (this.m_processEvents)
                {
                    // Text is used instead of Value because the editor allows typed entry, which
                    // may not match any listed item.
                    Utilities.MainForm.Contacts.DefaultGroup = this.ultraComboEditorDefaultGroup.Text;
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Called for both selection and deselection; the buttons start disabled in
        /// InitializeComponent and follow the selection from then on.
        /// </summary>
        private void ultraListViewContactGroups_ItemSelectionChanged(object sender, ItemSelectionChangedEventArgs e)
        {
            try
            {
                // Rename and Delete act on the selected item, so they are enabled only while one
                // is selected. SelectionType is Single.
                if (this.ultraListViewContactGroups.SelectedItems.Count > 0)
                {
                    this.ultraButtonDelete.Enabled = true;
                    this.ultraButtonRename.Enabled = true;
                }
                else
                {
                    this.ultraButtonDelete.Enabled = false;
                    this.ultraButtonRename.Enabled = false;
                }
            }
            catch(Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Runs before an in-place rename is committed and blocks a new name that another group
        /// already uses. Setting e.Cancel vetoes the exit from edit mode, leaving the item in edit
        /// mode.
        /// </summary>
        private void ultraListViewContactGroups_ItemExitingEditMode(object sender, ItemExitingEditModeEventArgs e)
        {
            // Groups.Contains is case-sensitive: with "Work" and "Home", renaming "Home" to "Work"
            // is blocked, but renaming it to "work" is allowed.
            try
            {
                // The key still holds the name from before the edit; the new name is only in the
                // editor text at this point.
                String originalValue = e.Item.Key;
                String value = e.Editor.CurrentEditText;

                // Leaving the name unchanged is always allowed; only then would Contains find the
                // item's own group.
                if (!originalValue.Equals(value))
                {
                    if (Utilities.MainForm.Contacts.Groups.Contains(value))
                    {
                        FormMessageBox.Show(
                            this,
                            SR.GetString("ANOTHER_GROUP_OF_SAME_NAME_EXISTS"),
                            SR.GetString("INVALID_GROUP_NAME"),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk);
                        e.Cancel = true;
                    }
                }            
            }
            catch(Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// After a committed rename, the key, the shared group list, the stored default, the editor
        /// and the contacts are all carried over to the new name.
        /// </summary>
        private void ultraListViewContactGroups_ItemExitedEditMode(object sender, ItemExitedEditModeEventArgs e)
        {
            try
            {
                // Key still holds the name from before the edit, and Text holds the committed new
                // name, so the two differ only after a real rename.
                String oldValue = e.Item.Key;
                String newValue = e.Item.Text;

                if (!oldValue.Equals(newValue))
                {
                    // The key is updated first so a later rename of this same item starts from the
                    // current name.
                    e.Item.Key = newValue;

                    // The new name is added before the old one is removed: each read of Groups
                    // adds back a name that a contact still holds.
                    if(!Utilities.MainForm.Contacts.Groups.Contains(newValue))
                    {
                        // The guard keeps the new name from being added to Groups twice.
                        Utilities.MainForm.Contacts.Groups.Add(newValue);
                    }

                    if (Utilities.MainForm.Contacts.Groups.Contains(oldValue))
                    {
                        // Only the first occurrence is removed, in the same way as in DeleteGroup.
                        Utilities.MainForm.Contacts.Groups.Remove(oldValue);
                    }

                    // Renaming the default group keeps it as the default, and this must happen
                    // before the editor refresh, which reselects DefaultGroup.
                    if (Utilities.MainForm.Contacts.DefaultGroup.Equals(oldValue))
                    {
                        // Compared exactly; a default group that differs from oldValue only in
                        // letter case stays unchanged.
                        Utilities.MainForm.Contacts.DefaultGroup = newValue;
                    }

                    // Contacts are moved to the new name and the contact list is saved, before
                    // the refresh reads Groups again.
                    ReassignGroup(oldValue, newValue);

                    // The editor is rebuilt from Groups and reselects DefaultGroup, which may
                    // already hold the new name.
                    this.RefreshDefaultGroupEditor();
                }
            }
            catch(Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }
        
        /// <summary>
        /// Delete goes through the same confirmation as the Delete button; other keys are ignored.
        /// </summary>
        private void ultraListViewContactGroups_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Delete)
                {
                    // DeleteGroup uses the active item, which with single selection is normally
                    // the selected one.
                    this.DeleteGroup();
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        private void ultraButtonAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // Any failure in AddGroup is reported and the form stays open.
                this.AddGroup();
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Adds a group with a unique localized name, then opens it for in-place rename.
        /// </summary>
        private void AddGroup()
        {
            // The base name comes from SR, so the numbered names follow the current language.
            string groupName = SR.GetString("NEW_GROUP");
            // Takes the first free name in sequence. For example, with the base name and "(1)"
            // already taken, the result is "(2)". Uniqueness is checked only against the list
            // items.
            if (this.ultraListViewContactGroups.Items.Exists(groupName))
            {
                // Numbering starts at 1 and goes up one at a time; with no free number the loop
                // would keep going.
                int i = 1;
                groupName = String.Format("{0} ({1})", SR.GetString("NEW_GROUP"), i);
                while (this.ultraListViewContactGroups.Items.Exists(groupName))
                {
                    ++i;
                    groupName = String.Format("{0} ({1})", SR.GetString("NEW_GROUP"), i);
                }
            }
            // Created without an explicit key; Items.Exists above checks names against these
            // items.
            UltraListViewItem item = new UltraListViewItem(groupName) { Value = groupName };
            this.ultraListViewContactGroups.Items.Add(item);
            // The group goes into the shared list before editing starts, so a rename through the
            // edit-mode handlers finds it there and replaces it.
            Utilities.MainForm.Contacts.Groups.Add(groupName);
            // Opens in-place editing at once; if the user keeps the generated name,
            // ItemExitedEditMode sees equal Key and Text and changes nothing.
            item.BeginEdit();
        }

        private void ultraButtonDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // Same path as the Delete key and the "Delete Group" tool.
                this.DeleteGroup();
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        private void ultraButtonRename_Click(object sender, EventArgs e)
        {
            try
            {
                // Same path as the "Rename Group" tool.
                this.RenameGroup();
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Starts in-place editing of the selected item; the edit-mode handlers then validate and
        /// apply the new name, and nothing happens when no item is selected.
        /// </summary>
        private void RenameGroup()
        {
            // With Single selection, index 0 is the only selected item. Renaming works through the
            // edit-mode handlers.
            if (this.ultraListViewContactGroups.SelectedItems.Count > 0)
            {
                // With Single selection, index 0 is the only selected item.
                this.ultraListViewContactGroups.SelectedItems[0].BeginEdit();
            }
        }

        private void ultraButtonClose_Click(object sender, EventArgs e)
        {
            try
            {
                // Closing saves nothing extra; each change was already written when it was made.
                this.Close();
            }
            catch(Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }
        
        /// <summary>
        /// KeyPreview is on, so Escape closes the dialog even when a child control has focus.
        /// </summary>
        private void FormContactGroups_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            try
            {
                // Only Escape closes the form; every other key passes through without action.
                if (e.KeyCode == Keys.Escape)
                {
                    this.Close();
                }
            }
            catch(Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Also receives clicks from the ContextMenu entries, since they share the same tool keys.
        /// </summary>
        private void ultraToolbarsManager_ToolClick(object sender, ToolClickEventArgs e)
        {
            try
            {
                // The keys must match the tool keys created in InitializeComponent; the context
                // menu reuses the same three keys.
                switch (e.Tool.Key)
                {
                    // A key with no matching case, such as the popup tool itself, falls through
                    // and does nothing.
                    case "Add Group":
                        this.AddGroup();
                        break;
                    case "Delete Group":
                        this.DeleteGroup();
                        break;
                    case "Rename Group":
                        this.RenameGroup();
                        break;
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Runs after the form is first shown, when the label's AutoSize width is known.
        /// </summary>
        private void FormContactGroups_Shown(object sender, EventArgs e)
        {
            try
            {
                // The editor is placed 4 pixels right of the label's actual edge, measured after
                // the form is shown, and stretches to the list's right edge. For example, a label
                // ending at 87 with the list ending at 411 gives Left 91 and Width 320.
                this.ultraComboEditorDefaultGroup.Left = this.ultraLabelDefaultGroup.Right + 4;
                this.ultraComboEditorDefaultGroup.Width = this.ultraListViewContactGroups.Right - this.ultraComboEditorDefaultGroup.Left;
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        #endregion

        #region Code Cleanup

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">True if disposing.</param>
        protected override void Dispose(bool disposing)
        {
            // Handlers are detached before the controls are disposed. Any failure here is ignored
            // so the base Dispose still runs.
            try
            {
                // Removing a newly built delegate works because delegate equality compares the
                // target and the method, so each line detaches the handler attached in
                // InitializeComponent.
                this.ultraListViewContactGroups.ItemSelectionChanged -= new ItemSelectionChangedEventHandler(this.ultraListViewContactGroups_ItemSelectionChanged);
                this.ultraListViewContactGroups.ItemExitingEditMode -= new ItemExitingEditModeEventHandler(this.ultraListViewContactGroups_ItemExitingEditMode);
                this.ultraListViewContactGroups.ItemExitedEditMode -= new ItemExitedEditModeEventHandler(this.ultraListViewContactGroups_ItemExitedEditMode);
                this.ultraListViewContactGroups.KeyDown -= new KeyEventHandler(this.ultraListViewContactGroups_KeyDown);
                this.ultraComboEditorDefaultGroup.ValueChanged -= new EventHandler(this.ultraComboEditorDefaultGroup_ValueChanged);
                this.ultraButtonRename.Click -= new EventHandler(this.ultraButtonRename_Click);
                this.ultraButtonDelete.Click -= new EventHandler(this.ultraButtonDelete_Click);
                this.ultraButtonAdd.Click -= new EventHandler(this.ultraButtonAdd_Click);
                this.ultraToolbarsManager.ToolClick -= new ToolClickEventHandler(this.ultraToolbarsManager_ToolClick);
                // Load and Shown are detached here along with the control events.
                this.Load -= new EventHandler(this.FormContactGroups_Load);
                this.Shown -= new EventHandler(this.FormContactGroups_Shown);
                this.ultraButtonClose.Click -= new EventHandler(this.ultraButtonClose_Click);
            }
            catch { }

            // components is null only if InitializeComponent did not finish, so the check guards a
            // partly built form.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            // Always reached, because the detach block above catches every exception.
            base.Dispose(disposing);
        }

        /// <summary>
        /// InitializeComponent
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormContactGroups));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Add Group");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete Group");
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Rename Group");
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ContextMenu");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Add Group");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete Group");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Rename Group");
            this.ultraButtonClose = new Infragistics.Win.Misc.UltraButton();
            this.FormCategories_Fill_Panel = new System.Windows.Forms.Panel();
            this.ultraGroupBoxTop = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraListViewContactGroups = new Infragistics.Win.UltraWinListView.UltraListView();
            this.ultraLabelDefaultGroup = new Infragistics.Win.Misc.UltraLabel();
            this.ultraComboEditorDefaultGroup = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraButtonRename = new Infragistics.Win.Misc.UltraButton();
            this.ultraButtonDelete = new Infragistics.Win.Misc.UltraButton();
            this.ultraButtonAdd = new Infragistics.Win.Misc.UltraButton();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this._FormCategories_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._FormCategories_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FormCategories_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FormCategories_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.FormCategories_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxTop)).BeginInit();
            this.ultraGroupBoxTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraListViewContactGroups)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorDefaultGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraButtonClose
            // 
            this.ultraButtonClose.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.ultraButtonClose.Location = new System.Drawing.Point(417, 8);
            this.ultraButtonClose.Name = "ultraButtonClose";
            this.ultraButtonClose.Size = new System.Drawing.Size(85, 27);
            this.ultraButtonClose.TabIndex = 1;
            this.ultraButtonClose.Text = "Close";
            this.ultraButtonClose.Click += new System.EventHandler(this.ultraButtonClose_Click);
            // 
            // FormCategories_Fill_Panel
            // 
            this.FormCategories_Fill_Panel.Controls.Add(this.ultraGroupBoxTop);
            this.FormCategories_Fill_Panel.Controls.Add(this.ultraGroupBox1);
            this.FormCategories_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.FormCategories_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FormCategories_Fill_Panel.Location = new System.Drawing.Point(0, 0);
            this.FormCategories_Fill_Panel.Name = "FormCategories_Fill_Panel";
            this.FormCategories_Fill_Panel.Size = new System.Drawing.Size(514, 261);
            this.FormCategories_Fill_Panel.TabIndex = 0;
            // 
            // ultraGroupBoxTop
            // 
            this.ultraGroupBoxTop.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rounded4;
            this.ultraGroupBoxTop.Controls.Add(this.ultraListViewContactGroups);
            this.ultraGroupBoxTop.Controls.Add(this.ultraLabelDefaultGroup);
            this.ultraGroupBoxTop.Controls.Add(this.ultraComboEditorDefaultGroup);
            this.ultraGroupBoxTop.Controls.Add(this.ultraButtonRename);
            this.ultraGroupBoxTop.Controls.Add(this.ultraButtonDelete);
            this.ultraGroupBoxTop.Controls.Add(this.ultraButtonAdd);
            this.ultraGroupBoxTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBoxTop.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBoxTop.Name = "ultraGroupBoxTop";
            this.ultraGroupBoxTop.Size = new System.Drawing.Size(514, 214);
            this.ultraGroupBoxTop.TabIndex = 0;
            // 
            // ultraListViewContactGroups
            // 
            this.ultraListViewContactGroups.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraToolbarsManager.SetContextMenuUltra(this.ultraListViewContactGroups, "ContextMenu");
            this.ultraListViewContactGroups.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
            appearance3.Image = ((object)(resources.GetObject("appearance3.Image")));
            this.ultraListViewContactGroups.ItemSettings.Appearance = appearance3;
            this.ultraListViewContactGroups.ItemSettings.HideSelection = false;
            appearance1.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.arrow_selected;
            this.ultraListViewContactGroups.ItemSettings.SelectedAppearance = appearance1;
            this.ultraListViewContactGroups.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.Single;
            this.ultraListViewContactGroups.Location = new System.Drawing.Point(12, 12);
            this.ultraListViewContactGroups.MainColumn.AllowSorting = Infragistics.Win.DefaultableBoolean.True;
            this.ultraListViewContactGroups.MainColumn.DataType = typeof(string);
            this.ultraListViewContactGroups.MainColumn.Sorting = Infragistics.Win.UltraWinListView.Sorting.Ascending;
            this.ultraListViewContactGroups.MainColumn.Text = "Group Names";
            this.ultraListViewContactGroups.Name = "ultraListViewContactGroups";
            this.ultraListViewContactGroups.Size = new System.Drawing.Size(399, 169);
            this.ultraListViewContactGroups.TabIndex = 0;
            this.ultraListViewContactGroups.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.List;
            this.ultraListViewContactGroups.ViewSettingsDetails.AutoFitColumns = Infragistics.Win.UltraWinListView.AutoFitColumns.ResizeAllColumns;
            this.ultraListViewContactGroups.ViewSettingsDetails.FullRowSelect = true;
            this.ultraListViewContactGroups.ViewSettingsList.CheckBoxStyle = Infragistics.Win.UltraWinListView.CheckBoxStyle.None;
            this.ultraListViewContactGroups.ItemSelectionChanged += new Infragistics.Win.UltraWinListView.ItemSelectionChangedEventHandler(this.ultraListViewContactGroups_ItemSelectionChanged);
            this.ultraListViewContactGroups.ItemExitingEditMode += new Infragistics.Win.UltraWinListView.ItemExitingEditModeEventHandler(this.ultraListViewContactGroups_ItemExitingEditMode);
            this.ultraListViewContactGroups.ItemExitedEditMode += new Infragistics.Win.UltraWinListView.ItemExitedEditModeEventHandler(this.ultraListViewContactGroups_ItemExitedEditMode);
            this.ultraListViewContactGroups.KeyDown += new KeyEventHandler(this.ultraListViewContactGroups_KeyDown);
            // 
            // ultraLabelDefaultGroup
            // 
            this.ultraLabelDefaultGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            appearance21.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabelDefaultGroup.Appearance = appearance21;
            this.ultraLabelDefaultGroup.AutoSize = true;
            this.ultraLabelDefaultGroup.Location = new System.Drawing.Point(12, 191);
            this.ultraLabelDefaultGroup.Name = "ultraLabelDefaultGroup";
            this.ultraLabelDefaultGroup.Size = new System.Drawing.Size(75, 14);
            this.ultraLabelDefaultGroup.TabIndex = 4;
            this.ultraLabelDefaultGroup.Text = "Default group:";
            // 
            // ultraComboEditorDefaultGroup
            // 
            this.ultraComboEditorDefaultGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraComboEditorDefaultGroup.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            this.ultraComboEditorDefaultGroup.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.ultraComboEditorDefaultGroup.Location = new System.Drawing.Point(93, 187);
            this.ultraComboEditorDefaultGroup.MaxDropDownItems = 20;
            this.ultraComboEditorDefaultGroup.Name = "ultraComboEditorDefaultGroup";
            this.ultraComboEditorDefaultGroup.Size = new System.Drawing.Size(318, 21);
            this.ultraComboEditorDefaultGroup.TabIndex = 5;
            this.ultraComboEditorDefaultGroup.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            this.ultraComboEditorDefaultGroup.ValueChanged += new System.EventHandler(this.ultraComboEditorDefaultGroup_ValueChanged);
            // 
            // ultraButtonRename
            // 
            this.ultraButtonRename.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraButtonRename.Enabled = false;
            this.ultraButtonRename.Location = new System.Drawing.Point(417, 77);
            this.ultraButtonRename.Name = "ultraButtonRename";
            this.ultraButtonRename.Size = new System.Drawing.Size(85, 26);
            this.ultraButtonRename.TabIndex = 3;
            this.ultraButtonRename.Text = "Rename";
            this.ultraButtonRename.Click += new System.EventHandler(this.ultraButtonRename_Click);
            // 
            // ultraButtonDelete
            // 
            this.ultraButtonDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraButtonDelete.Enabled = false;
            this.ultraButtonDelete.Location = new System.Drawing.Point(417, 47);
            this.ultraButtonDelete.Name = "ultraButtonDelete";
            this.ultraButtonDelete.Size = new System.Drawing.Size(85, 26);
            this.ultraButtonDelete.TabIndex = 2;
            this.ultraButtonDelete.Text = "&Delete";
            this.ultraButtonDelete.Click += new System.EventHandler(this.ultraButtonDelete_Click);
            // 
            // ultraButtonAdd
            // 
            this.ultraButtonAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraButtonAdd.Location = new System.Drawing.Point(417, 17);
            this.ultraButtonAdd.Name = "ultraButtonAdd";
            this.ultraButtonAdd.Size = new System.Drawing.Size(85, 26);
            this.ultraButtonAdd.TabIndex = 1;
            this.ultraButtonAdd.Text = "&Add";
            this.ultraButtonAdd.Click += new System.EventHandler(this.ultraButtonAdd_Click);
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rounded4;
            this.ultraGroupBox1.Controls.Add(this.ultraButtonClose);
            this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ultraGroupBox1.Location = new System.Drawing.Point(0, 214);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(514, 47);
            this.ultraGroupBox1.TabIndex = 1;
            // 
            // _FormCategories_Toolbars_Dock_Area_Left
            // 
            this._FormCategories_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormCategories_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._FormCategories_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._FormCategories_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormCategories_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 0);
            this._FormCategories_Toolbars_Dock_Area_Left.Name = "_FormCategories_Toolbars_Dock_Area_Left";
            this._FormCategories_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 261);
            this._FormCategories_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // ultraToolbarsManager
            // 
            this.ultraToolbarsManager.DesignerFlags = 1;
            this.ultraToolbarsManager.DockWithinContainer = this;
            this.ultraToolbarsManager.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.ultraToolbarsManager.ImageSizeSmall = new System.Drawing.Size(24, 24);
            this.ultraToolbarsManager.ShowFullMenusDelay = 500;
            buttonTool1.SharedPropsInternal.Caption = "Add Group";
            appearance9.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.categories_delete;
            buttonTool2.SharedPropsInternal.AppearancesSmall.Appearance = appearance9;
            buttonTool2.SharedPropsInternal.Caption = "Delete Group";
            appearance12.Image = global::Pribedex.Applications.Selmezo.Properties.Resources.RenameFolderHS;
            buttonTool3.SharedPropsInternal.AppearancesSmall.Appearance = appearance12;
            buttonTool3.SharedPropsInternal.Caption = "Rename Group";
            popupMenuTool1.SharedPropsInternal.Caption = "ContextMenu";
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
            // _FormCategories_Toolbars_Dock_Area_Right
            // 
            this._FormCategories_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormCategories_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._FormCategories_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._FormCategories_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormCategories_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(514, 0);
            this._FormCategories_Toolbars_Dock_Area_Right.Name = "_FormCategories_Toolbars_Dock_Area_Right";
            this._FormCategories_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 261);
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
            this._FormCategories_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 261);
            this._FormCategories_Toolbars_Dock_Area_Bottom.Name = "_FormCategories_Toolbars_Dock_Area_Bottom";
            this._FormCategories_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(514, 0);
            this._FormCategories_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // FormContactGroups
            // 
            this.AcceptButton = this.ultraButtonClose;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(514, 261);
            this.Controls.Add(this.FormCategories_Fill_Panel);
            this.Controls.Add(this._FormCategories_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._FormCategories_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._FormCategories_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._FormCategories_Toolbars_Dock_Area_Bottom);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(530, 300);
            this.Name = "FormContactGroups";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Contact Groups";
            this.Load += new System.EventHandler(this.FormContactGroups_Load);
            this.Shown += new System.EventHandler(this.FormContactGroups_Shown);
            this.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.FormContactGroups_PreviewKeyDown);
            this.FormCategories_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxTop)).EndInit();
            this.ultraGroupBoxTop.ResumeLayout(false);
            this.ultraGroupBoxTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraListViewContactGroups)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorDefaultGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion // Code Cleanup
    }
}
