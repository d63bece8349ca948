/*
 * Edits a shared category collection in a dialog and, in select mode, tracks which category names
 * the user has checked. The constructor parses the incoming ";" list into m_checkedNames, builds
 * the controls, subscribes to the collection's add, remove and rename events, and fills the list.
 * Every change to the collection refills the list through FillList, so items are always rebuilt
 * from the collection rather than edited in place. Checks live in m_checkedNames, not in the
 * items, so they survive each refill. m_processEvents keeps ItemChecked from rewriting them while
 * FillList sets checks, and Dispose unsubscribes so the collection no longer holds this form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// The category editor: lists the categories, adds, renames and deletes them (a delete can be
    /// undone), and in select mode lets the user check the categories of an item.
    /// </summary>
    public class FormCategories : LocalizableForm
    {
        #region Fields

        /// <summary>
        /// The collection outlives the dialog; its events are subscribed in the constructor and
        /// removed in Dispose.
        /// </summary>
        private Categories m_categories;
        private bool m_selectMode;
        /// <summary>
        /// Holds the checked names apart from the list items, because FillList clears and recreates
        /// every item.
        /// </summary>
        private List<string> m_checkedNames = new List<string>();
        /// <summary>
        /// Stays false until the first FillList has run, so the checks set while filling are not
        /// treated as user clicks.
        /// </summary>
        private bool m_processEvents = false;

        private ListView listViewCategories;
        private Button buttonAdd;
        private Button buttonRename;
        private Button buttonDelete;
        private Button buttonClose;

        #endregion

        #region Constructor

        /// <summary>
        /// Opens the editor on a set of categories.
        /// </summary>
        /// <param name="categories">The categories to edit.</param>
        /// <param name="selectedCategories">The checked category names, separated by ";".</param>
        /// <param name="selectMode">True to let the user check categories (see <see cref="SelectedCategories"/>).</param>
        /// <param name="createNewCategory">True to add a new category at once, ready to be named.</param>
        public FormCategories(Categories categories, string selectedCategories, bool selectMode, bool createNewCategory)
        {
            m_categories = categories;
            m_selectMode = selectMode;
            // Example: "Work; ;Home" splits into "Work", " " and "Home"; the blank entry is
            // dropped and the rest are trimmed to Work and Home.
            foreach (string name in (selectedCategories ?? "").Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (name.Trim().Length > 0)
                {
                    m_checkedNames.Add(name.Trim());
                }
            }

            // InitializeComponent reads m_selectMode to decide whether items get check boxes, so
            // the mode must be set first.
            InitializeComponent();
            InitializeStrings();

            // All three events share one handler, which refills the list and keeps the current
            // selection.
            m_categories.CategoryAddedEvent += new Categories.CategoryAddedEventHandler(categories_Changed);
            m_categories.CategoryRemovedEvent += new Categories.CategoryRemovedEventHandler(categories_Changed);
            m_categories.CategoryRenamedEvent += new Categories.CategoryRenamedEventHandler(categories_Changed);

            FillList(null);
            m_processEvents = true;

            if (createNewCategory)
            {
                // Run before the dialog is shown, Visible is still false, so the new category is
                // added and selected but not opened for editing.
                buttonAdd_Click(this, EventArgs.Empty);
            }
        }

        private void InitializeComponent()
        {
            this.listViewCategories = new ListView();
            this.buttonAdd = new Button();
            this.buttonRename = new Button();
            this.buttonDelete = new Button();
            this.buttonClose = new Button();
            this.SuspendLayout();

            this.listViewCategories.Name = "listViewCategories";
            this.listViewCategories.View = View.List;
            this.listViewCategories.LabelEdit = true;
            this.listViewCategories.HideSelection = false;
            this.listViewCategories.MultiSelect = false;
            this.listViewCategories.CheckBoxes = m_selectMode;
            this.listViewCategories.Sorting = SortOrder.Ascending;
            this.listViewCategories.Location = new Point(12, 12);
            this.listViewCategories.Size = new Size(260, 300);
            this.listViewCategories.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.listViewCategories.AfterLabelEdit += new LabelEditEventHandler(listViewCategories_AfterLabelEdit);
            this.listViewCategories.ItemChecked += new ItemCheckedEventHandler(listViewCategories_ItemChecked);
            this.listViewCategories.KeyDown += new KeyEventHandler(listViewCategories_KeyDown);

            Button[] buttons = { this.buttonAdd, this.buttonRename, this.buttonDelete };
            for (int i = 0; i < buttons.Length; i++)
            {
                buttons[i].Location = new Point(284, 12 + i * 32);
                buttons[i].Size = new Size(100, 26);
                buttons[i].Anchor = AnchorStyles.Top | AnchorStyles.Right;
            }
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Text = "Add";
            this.buttonAdd.Click += new EventHandler(buttonAdd_Click);
            this.buttonRename.Name = "buttonRename";
            this.buttonRename.Text = "Rename";
            this.buttonRename.Click += new EventHandler(buttonRename_Click);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Text = "Delete";
            this.buttonDelete.Click += new EventHandler(buttonDelete_Click);

            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Text = "Save and close";
            this.buttonClose.Location = new Point(284, 286);
            this.buttonClose.Size = new Size(100, 26);
            this.buttonClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonClose.DialogResult = DialogResult.OK;

            this.AcceptButton = this.buttonClose;
            this.KeyPreview = true;
            this.KeyDown += new KeyEventHandler(FormCategories_KeyDown);
            this.ClientSize = new Size(396, 324);
            this.Controls.Add(this.listViewCategories);
            this.Controls.Add(this.buttonAdd);
            this.Controls.Add(this.buttonRename);
            this.Controls.Add(this.buttonDelete);
            this.Controls.Add(this.buttonClose);
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.Name = "FormCategories";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Categories";
            this.ResumeLayout(false);
        }

        protected override void InitializeStrings()
        {
            // Without a loaded string table the designer's English texts stay.
            if (SR.IsInitialized)
            {
                this.Text = SR.GetString("CATEGORIES");
                this.buttonAdd.Text = SR.GetString("ADD");
                this.buttonRename.Text = SR.GetString("RENAME");
                this.buttonDelete.Text = SR.GetString("DELETE");
                this.buttonClose.Text = SR.GetString(m_selectMode ? "SELECT_AND_CLOSE" : "SAVE_AND_CLOSE");
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the checked category names, separated by "; ", in the order of the list.
        /// </summary>
        public string SelectedCategories
        {
            // Names come out in the list's ascending sort order, not the order given. Checked
            // names that no longer exist are dropped. Example: checked "Work" and "Home" give
            // "Home; Work".
            get
            {
                List<string> names = new List<string>();
                foreach (ListViewItem item in listViewCategories.Items)
                {
                    if (m_checkedNames.Contains(item.Text))
                    {
                        names.Add(item.Text);
                    }
                }
                return string.Join("; ", names.ToArray());
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Lists the categories again, keeping the checks, and selects the named one (if any).
        /// </summary>
        private void FillList(string selectName)
        {
            // Saves and restores the flag instead of setting it true, so a call made during
            // construction leaves events off.
            bool processEvents = m_processEvents;
            m_processEvents = false;
            listViewCategories.BeginUpdate();
            listViewCategories.Items.Clear();
            foreach (Category category in m_categories.CategoryValues)
            {
                ListViewItem item = new ListViewItem(category.Name);
                item.Tag = category;
                item.Checked = m_checkedNames.Contains(category.Name);
                listViewCategories.Items.Add(item);
                // An exact, case-sensitive match selects and focuses the item; a null name selects
                // nothing.
                if (category.Name == selectName)
                {
                    item.Selected = true;
                    item.Focused = true;
                }
            }
            listViewCategories.EndUpdate();
            m_processEvents = processEvents;
        }

        private ListViewItem SelectedItem
        {
            // MultiSelect is off, so this is the only selected item, or null when none is
            // selected.
            get { return listViewCategories.SelectedItems.Count > 0 ? listViewCategories.SelectedItems[0] : null; }
        }

        #endregion

        #region Event Handlers

        private void categories_Changed(object sender, EventArgs e)
        {
            try
            {
                ListViewItem selected = SelectedItem;
                // The selection is carried across the refill by its text.
                FillList(selected == null ? null : selected.Text);
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            try
            {
                string name = SR.GetString("NEW_CATEGORY");
                // Example: if the base name and "base (1)" both exist, the loop tries "(1)" and
                // then "(2)", and adds "base (2)".
                int count = 1;
                while (m_categories.CategoryExists(name))
                {
                    name = SR.GetString("NEW_CATEGORY") + " (" + count.ToString() + ")";
                    count++;
                }
                Category category = m_categories.AddCategory(name);
                // Refills so that the new name is selected; if AddCategory returns null, nothing
                // is selected and no edit starts.
                FillList(category == null ? null : category.Name);
                ListViewItem item = SelectedItem;
                if (item != null && this.Visible)
                {
                    item.BeginEdit();
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        private void buttonRename_Click(object sender, EventArgs e)
        {
            ListViewItem item = SelectedItem;
            if (item != null)
            {
                item.BeginEdit();
            }
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            try
            {
                ListViewItem item = SelectedItem;
                // The delete runs only if an item is selected and the user answers OK.
                if (item != null && FormMessageBox.Show(this, string.Format(SR.GetString("DELETE_CATEGORY_MESSAGE"), item.Text), SR.GetString("DELETE_CATEGORY_TITLE"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    DeleteCategory(item.Text);
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Deletes a category as one undo step.
        /// </summary>
        /// <param name="name">The category name.</param>
        public void DeleteCategory(string name)
        {
            Category category = m_categories.GetCategory(name);
            // An unknown name returns without opening an undo step.
            if (category == null)
            {
                return;
            }
            UndoDeleteCategory undoAction = new UndoDeleteCategory();
            // Everything between BeginEdit and EndEdit forms one undo step; the category is handed
            // to the undo action before the collection removes it.
            Utilities.UndoStack.BeginEdit(undoAction);
            undoAction.DeleteCategory(category);
            m_categories.RemoveCategory(name);
            // A deleted category is also unchecked, so it can no longer appear in
            // SelectedCategories.
            m_checkedNames.Remove(name);
            Utilities.UndoStack.EndEdit();
        }

        private void listViewCategories_AfterLabelEdit(object sender, LabelEditEventArgs e)
        {
            try
            {
                ListViewItem item = listViewCategories.Items[e.Item];
                string oldName = item.Text;
                // A null label means the edit was abandoned. Blank names and names containing ";"
                // or "," are refused; ";" is the separator that the constructor splits on.
                if (e.Label == null || e.Label.Trim().Length == 0 || e.Label.Contains(";") || e.Label.Contains(","))
                {
                    e.CancelEdit = true;
                    return;
                }
                string newName = e.Label.Trim();
                if (m_categories.RenameCategory(oldName, newName))
                {
                    // The check moves to the new name only when the rename succeeded and the old
                    // name was checked.
                    if (m_checkedNames.Remove(oldName))
                    {
                        m_checkedNames.Add(newName);
                    }
                }
                // The list is filled again from the categories, which hold the name in force.
                e.CancelEdit = true;
                // Selects the new name if the collection now holds it, otherwise the old one; a
                // refused rename leaves the old name.
                FillList(m_categories.CategoryExists(newName) ? newName : oldName);
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        private void listViewCategories_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // Ignores the checks FillList sets while rebuilding the items.
            if (!m_processEvents)
            {
                return;
            }
            // Removing first and then adding back only if checked keeps the name listed once per
            // click.
            m_checkedNames.Remove(e.Item.Text);
            if (e.Item.Checked)
            {
                m_checkedNames.Add(e.Item.Text);
            }
        }

        /// <summary>Escape closes the dialog (as a cancel), as in the location and priority editors.</summary>
        private void FormCategories_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Escape ends the dialog with Cancel, so callers that test for OK ignore the
                // result.
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }

        private void listViewCategories_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                // The Delete key goes through the same confirmation as the button.
                buttonDelete_Click(sender, EventArgs.Empty);
            }
            else if (e.KeyCode == Keys.F2)
            {
                buttonRename_Click(sender, EventArgs.Empty);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // A new delegate on the same method and target compares equal to the one added, so
            // these lines remove the constructor's subscriptions.
            if (disposing && m_categories != null)
            {
                m_categories.CategoryAddedEvent -= new Categories.CategoryAddedEventHandler(categories_Changed);
                m_categories.CategoryRemovedEvent -= new Categories.CategoryRemovedEventHandler(categories_Changed);
                m_categories.CategoryRenamedEvent -= new Categories.CategoryRenamedEventHandler(categories_Changed);
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
