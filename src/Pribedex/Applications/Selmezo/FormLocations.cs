/*
 * Shows the event locations of one EventLocations collection in a sorted single-column list, where
 * the user can add, delete, rename and restyle them, or pick one when the dialog is opened in
 * select mode. The constructor subscribes to the collection's added, removed and renamed events.
 * It then builds one row per distinct name, keyed by that name and carrying the EventLocation as
 * its Value, with colours, font and alignment copied from the location's stored fields. Add and
 * delete go through the collection and let its events refresh the list, while rename and
 * appearance edits update the selected row directly as well as the collection. The m_processEvents
 * flag keeps handlers idle while the list is loading, while it is rebuilt and while an appearance
 * is written back. Delete and appearance edits are wrapped in undo steps, and Dispose detaches the
 * collection handlers and most control handlers.
 */
namespace Pribedex.Applications.Selmezo
{
    using Infragistics.Win;
    using Infragistics.Win.FormattedLinkLabel;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinListView;
    using Infragistics.Win.UltraWinToolbars;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    /// <summary>
    /// Dialog form built on LocalizableForm; it overrides the InitializeStrings hook so its
    /// captions follow the string resources once they are ready.
    /// </summary>
    public class FormLocations : LocalizableForm
    {
        /// <summary>
        /// Static, so the latest dialog's collection replaces any earlier one; Dispose unsubscribes
        /// from whatever this field holds at that moment.
        /// </summary>
        private static EventLocations m_locations;
        /// <summary>
        /// Static and shared by every instance. The constructor replaces it with Utilities.MainForm
        /// when that is non-null, and the MainForm setter writes it too. It is read only by the
        /// display link handler, which needs it to be non-null.
        /// </summary>
        private static FormMain m_mainForm;
        /// <summary>
        /// Name of the row last reported by ItemSelectionChanged. It starts empty and goes back to
        /// empty when the selection is cleared, so SelectedLocation returns an empty string when
        /// nothing was chosen.
        /// </summary>
        private string m_selectedLocationName = "";
        /// <summary>
        /// False until the constructor has loaded the rows. locations_LocationAddedEvent acts only
        /// while it is true. UpdateLocations lowers it during a rebuild, and the appearance handler
        /// lowers it while writing to the collection, so nested events from those steps are
        /// ignored.
        /// </summary>
        private bool m_processEvents;
        /// <summary>
        /// Container for designer components such as the toolbars manager; Dispose disposes it when
        /// disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager;
        private System.Windows.Forms.Panel FormCategories_Fill_Panel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormCategories_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormCategories_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormCategories_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormCategories_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.Misc.UltraButton ultraButtonHelp;
        /// <summary>
        /// Single-selection list sorted ascending by its main column. Each row's key is a location
        /// name and its Value is the EventLocation it shows; Exists, Items[name] and the rename
        /// handler all find rows by that key.
        /// </summary>
        private Infragistics.Win.UltraWinListView.UltraListView ultraListViewLocations;
        private Infragistics.Win.Misc.UltraButton ultraButtonClose;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBoxTop;
        private Infragistics.Win.Misc.UltraButton ultraButtonDelete;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBoxEditor;
        /// <summary>
        /// Appearance editor for the selected location. Its Appearance is loaded on each selection
        /// change, and its AppearanceChanged event writes edits back to the row and to the
        /// collection.
        /// </summary>
        private ControlAppearanceProperties controlAppearanceProperties;
        private Infragistics.Win.Misc.UltraButton ultraButtonAdd;
        private Infragistics.Win.Misc.UltraLabel ultraLabelName;
        /// <summary>
        /// Holds the selected location's name; a typed name takes effect only in the Validating
        /// handler, when focus leaves the box.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditorName;
        private Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel ultraFormattedLinkLabel;
        private Infragistics.Win.Misc.UltraLabel ultraLabelSelection;

        /// <summary>
        /// locations is the collection to show and edit, and selectedEventLocation names the row to
        /// preselect. createNewLocation adds a fresh location right away. selectMode shows the
        /// selection label and relabels the close button; the caller then reads the choice through
        /// SelectedLocation.
        /// </summary>
        public FormLocations(EventLocations locations, string selectedEventLocation, bool createNewLocation, bool selectMode)
        {
            m_mainForm = Utilities.MainForm ?? m_mainForm; // the main window (no caller sets MainForm)
            // InitializeComponent creates the controls and toolbar tools, so it has to run before
            // InitializeStrings, which sets their captions by tool key and by control field.
            this.InitializeComponent();
            this.InitializeStrings();
            // The handlers are attached only after the controls exist, because each of them
            // touches the list. The assignment also replaces any collection an earlier dialog
            // stored in the static field.
            m_locations = locations;
            m_locations.LocationAddedEvent += new EventLocations.LocationAddedEventHandler(this.locations_LocationAddedEvent);
            m_locations.LocationRemovedEvent += new EventLocations.LocationRemovedEventHandler(this.locations_LocationRemovedEvent);
            m_locations.LocationRenamedEvent += new EventLocations.LocationRenamedEventHandler(this.locations_LocationRenamedEvent);
            // The designer turns checkboxes on for the list views; they are switched off here, so
            // the CheckState values set elsewhere have no visible effect in this dialog.
            this.ultraListViewLocations.ViewSettingsDetails.CheckBoxStyle = Infragistics.Win.UltraWinListView.CheckBoxStyle.None;
            // Receives the preselected row when selectedEventLocation matches a row key.
            UltraListViewItem item = null;
            // Names already turned into rows during this load; each location's name is checked
            // against it before a row is built.
            System.Collections.Generic.List<string> addedLocationNames = new System.Collections.Generic.List<string>();
            System.Collections.Generic.List<Infragistics.Win.UltraWinListView.UltraListViewItem> lvItems = new System.Collections.Generic.List<Infragistics.Win.UltraWinListView.UltraListViewItem>();
            // Reads the parameter, which is the same collection that was just stored in
            // m_locations.
            foreach (EventLocation current in locations.LocationValues)
            {
                // Only the first location with a given name becomes a row, because row keys are
                // names and a second Add with the same key would clash.
                if (!addedLocationNames.Contains(current.Name))
                {
                    addedLocationNames.Add(current.Name);

                    // The row gets the name as its text and the location as its Value, so handlers
                    // can get back from a row to its EventLocation.
                    UltraListViewItem lvItem = new UltraListViewItem(current.Name);
                    lvItem.Value = current;
                    // Colours are rebuilt from the location's stored alpha, red, green and blue
                    // components and passed through Utilities.GetFriendlyColor before use.
                    lvItem.Appearance.BackColor = Utilities.GetFriendlyColor(Color.FromArgb(current.BackColorA, current.BackColorR, current.BackColorG, current.BackColorB));
                    lvItem.Appearance.BackColor2 = Utilities.GetFriendlyColor(Color.FromArgb(current.BackColorA2, current.BackColorR2, current.BackColorG2, current.BackColorB2));
                    // The text colour takes a fixed alpha of 0xff, which is 255, so row text is
                    // fully opaque; only the two background colours use a stored alpha.
                    lvItem.Appearance.ForeColor = Utilities.GetFriendlyColor(Color.FromArgb(0xff, current.ForeColorR, current.ForeColorG, current.ForeColorB));
                    // The stored gradient value is cast to the Infragistics GradientStyle enum
                    // directly, with no range check.
                    lvItem.Appearance.BackGradientStyle = (GradientStyle)current.GradientStyle;
                    lvItem.Appearance.FontData.Name = current.FontName;
                    lvItem.Appearance.FontData.SizeInPoints = (float)current.FontSize;
                    // Each font flag is first set to an explicit False and raised to True only
                    // when the location asks for it, so no flag is left at Default to be resolved
                    // from the list's shared item appearance.
                    lvItem.Appearance.FontData.Bold = DefaultableBoolean.False;
                    lvItem.Appearance.FontData.Italic = DefaultableBoolean.False;
                    lvItem.Appearance.FontData.Underline = DefaultableBoolean.False;
                    if (current.FontBold)
                    {
                        lvItem.Appearance.FontData.Bold = DefaultableBoolean.True;
                    }
                    if (current.FontItalic)
                    {
                        lvItem.Appearance.FontData.Italic = DefaultableBoolean.True;
                    }
                    if (current.FontUnderline)
                    {
                        lvItem.Appearance.FontData.Underline = DefaultableBoolean.True;
                    }
                    // Alignment flags are checked in the order left, center, right, and the first
                    // one set wins. With none set, TextHAlign is not assigned and the row keeps
                    // the list's default alignment.
                    if (current.TextLeft)
                    {
                        lvItem.Appearance.TextHAlign = HAlign.Left;
                    }
                    else if (current.TextCenter)
                    {
                        lvItem.Appearance.TextHAlign = HAlign.Center;
                    }
                    else if (current.TextRight)
                    {
                        lvItem.Appearance.TextHAlign = HAlign.Right;
                    }
                    lvItems.Add(lvItem);
                }
            }
            // All rows are added in one call rather than one by one, so the list takes them as a
            // single batch.
            ultraListViewLocations.Items.AddRange(lvItems.ToArray());
            // The flag stays false while the initial items are added, so nothing the list raises
            // during loading is treated as a user edit; events are only acted on from here on.
            m_processEvents = true;
            // Exists looks up the row key, which is the location name. An empty or unknown
            // selectedEventLocation makes it false and leaves the choice to the fallback further
            // down.
            if (ultraListViewLocations.Items.Exists(selectedEventLocation))
            {
                item = ultraListViewLocations.Items[selectedEventLocation];
                // Selection is only forced when nothing is selected yet, so an earlier selection
                // is never doubled up, since the list allows only one selected item.
                if (ultraListViewLocations.SelectedItems.Count == 0)
                {
                    item.Activate();
                    ultraListViewLocations.SelectedItems.Add(item);
                }
            }

            if (createNewLocation)
            {
                // Adding a location raises LocationAddedEvent, which rebuilds the list and selects
                // the new entry; m_processEvents must already be true here for that to happen.
                ultraButtonAdd_Click(this, null);
            }
            else if ((ultraListViewLocations.SelectedItems.Count == 0) && (ultraListViewLocations.Items.Count > 0))
            {
                // With no preselected or newly added row, the row at index 0 is activated and
                // selected so the editor shows a location from the start. An empty collection
                // leaves everything unselected.
                ultraListViewLocations.Items[0].Activate();
                ultraListViewLocations.SelectedItems.Add(ultraListViewLocations.Items[0]);
            }
            // Select mode changes only the label and the close caption; none of the editing
            // controls is disabled.
            if (selectMode)
            {
                ultraLabelSelection.Visible = true;
                // In select mode the close button's caption changes; SelectedLocation then gives
                // the chosen name once the dialog has closed.
                this.ultraButtonClose.Text = SR.GetString("SELECT_AND_CLOSE");
            }
            else
            {
                ultraLabelSelection.Visible = false;
            }
        }

        /// <summary>
        /// Tool captions are looked up by the keys given to the tools in InitializeComponent.
        /// ultraToolbarsManager_ToolClick and ultraToolbarsManager_BeforeToolDropdown match the
        /// same keys, so a changed key has to be changed in every one of these places.
        /// </summary>
        protected override void InitializeStrings()
        {
            // Before the string resources are ready, the captions set in the designer stay as they
            // are.
            if (SR.IsInitialized)
            {
                this.ultraToolbarsManager.Tools["Add Location"].SharedProps.Caption = SR.GetString("ADD_LOCATION");
                this.ultraToolbarsManager.Tools["Delete Location"].SharedProps.Caption = SR.GetString("DELETE_LOCATION");
                this.ultraToolbarsManager.Tools["Rename Location"].SharedProps.Caption = SR.GetString("RENAME_LOCATION");
                this.ultraLabelSelection.Text = SR.GetString("SELECTED_LOCATION_LABEL_NONE");
                this.ultraGroupBoxEditor.Text = SR.GetString("LOCATION_EDITOR");
                this.ultraFormattedLinkLabel.Value = SR.GetString("THIS_APPEARANCE_WILL_BE_USED_WHEN_DISPLAYING_BY_LOCATION");
                this.ultraLabelName.Text = SR.GetString("LOCATION_NAME_LABEL");
                this.ultraButtonDelete.Text = SR.GetString("DELETE");
                this.ultraButtonAdd.Text = SR.GetString("ADD");
                this.ultraListViewLocations.MainColumn.Text = SR.GetString("LOCATIONS");
                // The constructor sets the select-mode caption after this call, so that caption
                // holds only as long as this method is not run again.
                this.ultraButtonClose.Text = SR.GetString("SAVE_AND_CLOSE");
                this.ultraButtonHelp.Text = SR.GetString("HELP");
                this.Text = SR.GetString("LOCATIONS");
            }
        }

        /// <summary>
        /// Also called by the toolbar Add item and by the constructor, both with null event
        /// arguments; the method never reads its arguments.
        /// </summary>
        private void ultraButtonAdd_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The new location carries whatever appearance EventLocation's own constructor
                // gives it; only the name is set here.
                EventLocation location = new EventLocation();
                location.Name = SR.GetString("NEW_LOCATION");
                int count = 1;
                // Picks the first free name: if the base name is taken it tries "(1)", then "(2)"
                // and so on. With the base name and "(1)" both in use, the new location gets
                // "(2)". The count is only bumped after a clash, so the loop always ends once a
                // free suffix is found.
                while (m_locations.LocationExists(location.Name))
                {
                    location.Name = SR.GetString("NEW_LOCATION") + " (" + count.ToString() + ")";
                    count++;
                }
                // The list is not updated here; the LocationAddedEvent handler rebuilds it and
                // selects the new location.
                m_locations.AddLocation(location);
            }
            catch (Exception ex)
            {
                // Failures are shown to the user and the dialog stays open.
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Called from the button, the toolbar Delete item and the Delete key. It works on the
        /// first selected row, which is the only one because the list allows single selection.
        /// </summary>
        private void ultraButtonDelete_Click(object sender, System.EventArgs e)
        {
            try
            {
                // With no row selected the call does nothing.
                if (ultraListViewLocations.SelectedItems.Count > 0)
                {
                    UltraListViewItem item = ultraListViewLocations.SelectedItems[0] as UltraListViewItem;
                    // A blank item name never reaches the confirmation, so an entry with an empty
                    // name cannot be deleted from here.
                    if (((item.Text.Length > 0) && (FormMessageBox.Show(this, string.Format(SR.GetString("DELETE_LOCATION_MESSAGE"), item.Text), SR.GetString("DELETE_LOCATION_TITLE"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)))
                    {
                        // Created empty and filled by DeleteLocation below, once the EventLocation
                        // has been found.
                        UndoDeleteLocation undoAction = new UndoDeleteLocation();
                        // The undo action is opened before the location is removed, so the removal
                        // and the snapshot taken by DeleteLocation land in one undo step.
                        // BeginEdit and EndEdit must stay paired; an exception in between skips
                        // EndEdit and only the error is shown.
                        Utilities.UndoStack.BeginEdit(undoAction);
                        // The location is looked up by the row's text, which for rows built in
                        // this class is the same as its key.
                        EventLocation location = m_locations.GetLocation(item.Text);
                        // GetLocation can return null when the list text no longer matches a
                        // stored name; the removal still runs, but nothing is recorded to undo.
                        if (location != null)
                        {
                            undoAction.DeleteLocation(location);
                        }
                        // The row is not removed here; locations_LocationRemovedEvent rebuilds the
                        // list when the collection reports the removal.
                        m_locations.RemoveLocation(item.Text);
                        Utilities.UndoStack.EndEdit();
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Shared by the Help button and the F1 key; the help page name is fixed.
        /// </summary>
        private void ultraButtonHelp_Click(object sender, System.EventArgs e)
        {
            Utilities.ShowHelp(this, "locationeditor.html");
        }

        /// <summary>
        /// The button's DialogResult is OK, so a modal caller sees OK. Edits have already gone to
        /// the collection as they were made, and no separate save step runs here.
        /// </summary>
        private void ultraButtonClose_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        private void FormEventLocations_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                this.ultraButtonHelp_Click(sender, null);
            }
        }

        /// <summary>
        /// Handles keys on the list itself. Because the form has KeyPreview on, F1 and Escape reach
        /// FormLocations_KeyDown before this handler.
        /// </summary>
        private void ultraListViewLocations_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                // Goes through the button's Enabled state, so the Delete key follows the same rule
                // as the button and does nothing when no usable location is selected.
                if ((e.KeyCode == Keys.Delete) && this.ultraButtonDelete.Enabled)
                {
                    this.ultraButtonDelete_Click(this, null);
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Keeps the name box, the appearance editor, the Delete button and the selection label in
        /// step with the row the user picks.
        /// </summary>
        private void ultraListViewLocations_ItemSelectionChanged(object sender, Infragistics.Win.UltraWinListView.ItemSelectionChangedEventArgs e)
        {
            try
            {
                if (e.SelectedItems.Count > 0)
                {
                    // This name is what SelectedLocation returns when the dialog is used to pick a
                    // location, so it always follows the latest selection event.
                    m_selectedLocationName = ((UltraListViewItem)e.SelectedItems[0]).Text;
                    // The EventLocation is fetched again from the collection by name rather than
                    // read from the row's Value.
                    EventLocation location = m_locations.GetLocation(m_selectedLocationName);
                    this.ultraTextEditorName.Text = m_selectedLocationName;
                    // An empty name disables the name box, so the entry can't be renamed; the
                    // selection label and Delete are also made to show no usable selection.
                    this.ultraTextEditorName.Enabled = m_selectedLocationName.Length > 0;
                    // The selected and active appearances are shared by every row, so they are
                    // reset on each selection to match the newly chosen location's text colour.
                    AppearanceBase appearance = Utilities.AppearanceFromAppearanceSettings(location.Appearance);
                    this.ultraListViewLocations.ItemSettings.ActiveAppearance.ForeColor = appearance.ForeColor;
                    this.ultraListViewLocations.ItemSettings.SelectedAppearance.ForeColor = appearance.ForeColor;
                    this.ultraListViewLocations.ItemSettings.SelectedAppearance.Image = Pribedex.Applications.Selmezo.Properties.Resources.arrow_selected;
                    // Loading the editor with this appearance is what makes it show the chosen
                    // location's colours, font and alignment.
                    this.controlAppearanceProperties.Appearance = appearance;
                    this.ultraButtonDelete.Enabled = true;
                    if (m_selectedLocationName.Length > 0)
                    {
                        // These label texts are literal English and replace the SR-based text that
                        // InitializeStrings set.
                        ultraLabelSelection.Text = "Selected location: " + m_selectedLocationName;
                        ultraButtonDelete.Enabled = true;
                    }
                    else
                    {
                        ultraLabelSelection.Text = "Selected location: (none)";
                        ultraButtonDelete.Enabled = false;
                    }
                }
                else
                {
                    // With nothing selected, the name box keeps its last text and its enabled
                    // state. Only Delete, the stored name and the label are reset.
                    ultraButtonDelete.Enabled = false;
                    m_selectedLocationName = "";
                    ultraLabelSelection.Text = "Selected location: (none)";
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Runs on each change in the appearance editor. It first copies the edited colours,
        /// gradient, font and alignment onto the selected row's own appearance, so the row previews
        /// the change. When the guard allows, it then stores the change in the collection as one
        /// undo step.
        /// </summary>
        private void controlAppearanceProperties_AppearanceChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (ultraListViewLocations.SelectedItems.Count > 0)
                {
                    ((UltraListViewItem)ultraListViewLocations.SelectedItems[0]).Appearance.BackColor = controlAppearanceProperties.Appearance.BackColor;
                    ((UltraListViewItem)ultraListViewLocations.SelectedItems[0]).Appearance.BackColor2 = controlAppearanceProperties.Appearance.BackColor2;
                    ((UltraListViewItem)ultraListViewLocations.SelectedItems[0]).Appearance.ForeColor = controlAppearanceProperties.Appearance.ForeColor;
                    ((UltraListViewItem)ultraListViewLocations.SelectedItems[0]).Appearance.BackGradientStyle = controlAppearanceProperties.Appearance.BackGradientStyle;
                    ((UltraListViewItem)ultraListViewLocations.SelectedItems[0]).Appearance.FontData.Name = controlAppearanceProperties.Appearance.FontData.Name;
                    ((UltraListViewItem)ultraListViewLocations.SelectedItems[0]).Appearance.FontData.SizeInPoints = controlAppearanceProperties.Appearance.FontData.SizeInPoints;
                    ((UltraListViewItem)ultraListViewLocations.SelectedItems[0]).Appearance.FontData.Bold = controlAppearanceProperties.Appearance.FontData.Bold;
                    ((UltraListViewItem)ultraListViewLocations.SelectedItems[0]).Appearance.FontData.Italic = controlAppearanceProperties.Appearance.FontData.Italic;
                    ((UltraListViewItem)ultraListViewLocations.SelectedItems[0]).Appearance.FontData.Underline = controlAppearanceProperties.Appearance.FontData.Underline;
                    ((UltraListViewItem)ultraListViewLocations.SelectedItems[0]).Appearance.TextHAlign = controlAppearanceProperties.Appearance.TextHAlign;
                    // The shared active and selected forecolours follow too, because the selected
                    // row is drawn with them rather than with its own.
                    ultraListViewLocations.ItemSettings.ActiveAppearance.ForeColor = controlAppearanceProperties.Appearance.ForeColor;
                    ultraListViewLocations.ItemSettings.SelectedAppearance.ForeColor = controlAppearanceProperties.Appearance.ForeColor;
                    // m_processEvents doubles as a re-entrancy guard: ModifyLocationAppearance and
                    // Save can raise collection events or feed the appearance back into the
                    // editor, and while the flag is false those nested calls only repaint the item
                    // and do not push a second undo action.
                    if (m_processEvents)
                    {
                        m_processEvents = false;
                        // The location comes from the row's Value rather than from a name lookup,
                        // so a row text that is out of step with the collection does not affect
                        // this step.
                        EventLocation location = ((UltraListViewItem)ultraListViewLocations.SelectedItems[0]).Value as EventLocation;
                        // The undo action is built from the location before
                        // ModifyLocationAppearance changes it.
                        UndoEditLocation undoAction = new UndoEditLocation(location);
                        undoAction.Operation = SR.GetString("MODIFY_LOCATION_APPEARANCE");
                        Utilities.UndoStack.BeginEdit(undoAction);
                        // AppearanceSettingsFromAppearance converts the editor's appearance back
                        // into the stored settings form, the reverse of the conversion done on
                        // selection.
                        m_locations.ModifyLocationAppearance(location, Utilities.AppearanceSettingsFromAppearance(controlAppearanceProperties.Appearance));
                        // Each appearance edit is saved at once, not when the dialog closes.
                        m_locations.Save();
                        Utilities.UndoStack.EndEdit();
                        // Restored here on the normal path; the catch block restores it when a
                        // step throws.
                        m_processEvents = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // The guard is cleared before the undo edit is opened, so a failure in
                // ModifyLocationAppearance or Save would otherwise leave it false and silently
                // stop every later appearance edit from being stored or undone.
                m_processEvents = true;
                ErrorHandler.DisplayError(ex);
            }
        }

        private void ultraToolbarsManager_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            try
            {
                // The keys come from the tools built in InitializeComponent; a key not listed here
                // does nothing.
                switch (e.Tool.Key)
                {
                    case "Add Location":
                        ultraButtonAdd_Click(this, null);
                        break;

                    case "Delete Location":
                        ultraButtonDelete_Click(this, null);
                        break;

                    case "Rename Location":
                        // Renaming works through the name box: focusing it and selecting its text
                        // lets typing replace the name, and leaving the box commits it through
                        // Validating.
                        this.ActiveControl = ultraTextEditorName;
                        ultraTextEditorName.SelectAll();
                        break;
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        // Update location appearance
        private void UpdateLocationAppearance(UltraListViewItem item, EventLocation location)
        {
            // Set appearance
            try
            {
                item.Appearance.BackColor = Utilities.GetFriendlyColor(Color.FromArgb(location.BackColorA, location.BackColorR, location.BackColorG, location.BackColorB));
                item.Appearance.BackColor2 = Utilities.GetFriendlyColor(Color.FromArgb(location.BackColorA2, location.BackColorR2, location.BackColorG2, location.BackColorB2));
                item.Appearance.ForeColor = Utilities.GetFriendlyColor(Color.FromArgb(0xff, location.ForeColorR, location.ForeColorG, location.ForeColorB));
                item.Appearance.BackGradientStyle = (GradientStyle)location.GradientStyle;

                item.Appearance.FontData.Name = location.FontName;
                item.Appearance.FontData.SizeInPoints = (float)location.FontSize;
                item.Appearance.FontData.Bold = DefaultableBoolean.False;
                item.Appearance.FontData.Italic = DefaultableBoolean.False;
                item.Appearance.FontData.Underline = DefaultableBoolean.False;
                // The border colours swap the two background colours, so the outline runs opposite
                // to the fill gradient.
                item.Appearance.BorderColor = item.Appearance.BackColor2;
                item.Appearance.BorderColor2 = item.Appearance.BackColor;

                if (location.FontBold)
                {
                    item.Appearance.FontData.Bold = DefaultableBoolean.True;
                }
                if (location.FontItalic)
                {
                    item.Appearance.FontData.Italic = DefaultableBoolean.True;
                }
                if (location.FontUnderline)
                {
                    item.Appearance.FontData.Underline = DefaultableBoolean.True;
                }

                if (location.TextLeft)
                {
                    item.Appearance.TextHAlign = HAlign.Left;
                }
                else if (location.TextCenter)
                {
                    item.Appearance.TextHAlign = HAlign.Center;
                }
                else if (location.TextRight)
                {
                    item.Appearance.TextHAlign = HAlign.Right;
                }

                if (item.IsSelected)
                {
                    // Active and selected rows use one shared list-wide appearance, not the row's
                    // own, so the forecolour has to be copied there too; otherwise the selected
                    // row would show the list default instead of the location's text colour.
                    ultraListViewLocations.ItemSettings.ActiveAppearance.ForeColor = Color.FromArgb(0xff, location.ForeColorR, location.ForeColorG, location.ForeColorB);
                    ultraListViewLocations.ItemSettings.SelectedAppearance.ForeColor = Color.FromArgb(0xff, location.ForeColorR, location.ForeColorG, location.ForeColorB);
                }
            }
            catch (System.Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw;
            }
        }

        /// <summary>
        /// Rebuilds the list when the collection reports a new location and selects the new one.
        /// Nothing happens while m_processEvents is false, for example during the constructor's
        /// initial load or a rebuild.
        /// </summary>
        private void locations_LocationAddedEvent(object sender, LocationEventArgs e)
        {
            try
            {
                if (m_processEvents)
                {
                    // The whole list is rebuilt rather than one row inserted, so rows stay in step
                    // with the collection's names and styles; Exists skips any duplicate names, so
                    // only the first location with a given name is shown.
                    ultraListViewLocations.Items.Clear();
                    foreach (EventLocation location in m_locations.LocationValues)
                    {
                        if (!ultraListViewLocations.Items.Exists(location.Name))
                        {
                            // Items.Add takes the name as key and the location as Value, which
                            // gives the same row shape as the constructor's rows.
                            UltraListViewItem item = ultraListViewLocations.Items.Add(location.Name, location);
                            item.CheckState = CheckState.Checked;

                            item.Appearance.BackColor = Utilities.GetFriendlyColor(Color.FromArgb(location.BackColorA, location.BackColorR, location.BackColorG, location.BackColorB));
                            item.Appearance.BackColor2 = Utilities.GetFriendlyColor(Color.FromArgb(location.BackColorA2, location.BackColorR2, location.BackColorG2, location.BackColorB2));
                            item.Appearance.ForeColor = Utilities.GetFriendlyColor(Color.FromArgb(0xff, location.ForeColorR, location.ForeColorG, location.ForeColorB)); ;
                            item.Appearance.BackGradientStyle = (GradientStyle)location.GradientStyle;

                            item.Appearance.FontData.Name = location.FontName;
                            item.Appearance.FontData.SizeInPoints = (float)location.FontSize;
                            item.Appearance.FontData.Bold = DefaultableBoolean.False;
                            item.Appearance.FontData.Italic = DefaultableBoolean.False;
                            item.Appearance.FontData.Underline = DefaultableBoolean.False;

                            if (location.FontBold)
                            {
                                item.Appearance.FontData.Bold = DefaultableBoolean.True;
                            }
                            if (location.FontItalic)
                            {
                                item.Appearance.FontData.Italic = DefaultableBoolean.True;
                            }
                            if (location.FontUnderline)
                            {
                                item.Appearance.FontData.Underline = DefaultableBoolean.True;
                            }

                            if (location.TextLeft)
                            {
                                item.Appearance.TextHAlign = HAlign.Left;
                            }
                            else if (location.TextCenter)
                            {
                                item.Appearance.TextHAlign = HAlign.Center;
                            }
                            else if (location.TextRight)
                            {
                                item.Appearance.TextHAlign = HAlign.Right;
                            }

                            // Reference comparison picks out exactly the instance that was just
                            // added, so a different location that happens to share its name is not
                            // selected.
                            if ((object)location == (object)e.Location)
                            {
                                item.Activate();
                                ultraListViewLocations.SelectedItems.Add(item);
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
        /// Any removal, whether made in this dialog or elsewhere, leads to a full rebuild.
        /// UpdateLocations selects no row, so this handler leaves the list without a selection.
        /// </summary>
        private void locations_LocationRemovedEvent(object sender, LocationRemovedEventArgs e)
        {
            try
            {
                UpdateLocations();
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Replaces the row keyed by the old name with a row keyed by the new name, so key lookups
        /// keep working after a rename made on the collection.
        /// </summary>
        private void locations_LocationRenamedEvent(object sender, LocationRenamedEventArgs e)
        {
            try
            {
                foreach (UltraListViewItem item in ultraListViewLocations.Items)
                {
                    // Rows are matched by key, which is the location name they were added with.
                    // The loop breaks straight after Remove, because changing Items while
                    // enumerating it would make the next step of the foreach fail.
                    if (item.Key == e.OldName)
                    {
                        ultraListViewLocations.Items.Remove(item);
                        // The location is fetched under its new name so the new row gets its
                        // current settings.
                        EventLocation location = m_locations.GetLocation(e.NewName);
                        // If a row with the new name already exists, or the lookup fails, the old
                        // row is still removed and nothing takes its place.
                        if (location != null && !ultraListViewLocations.Items.Exists(location.Name))
                        {
                            UltraListViewItem newItem = ultraListViewLocations.Items.Add(location.Name, location);
                            // Only a visible location's row is checked, activated and made the
                            // sole selection; a hidden one is added unchecked and left unselected.
                            if (location.Visible)
                            {
                                newItem.CheckState = CheckState.Checked;
                                newItem.Activate();
                                ultraListViewLocations.SelectedItems.Clear();
                                ultraListViewLocations.SelectedItems.Add(newItem);
                            }
                            else
                            {
                                newItem.CheckState = CheckState.Unchecked;

                            }
                            // Rows added after the initial sort are not placed automatically, so
                            // the list is sorted again to keep the ascending name order set in the
                            // designer.
                            ultraListViewLocations.Items.RefreshSort(true);
                            // Runs after the selection step, so for a selected row
                            // UpdateLocationAppearance also copies its forecolour into the shared
                            // selected and active appearances.
                            UpdateLocationAppearance(newItem, location);
                        }
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Public rebuild: clears the list and adds one fully styled row per distinct name. Unlike
        /// the added handler, it selects no row. Errors are stacked and rethrown to the caller.
        /// </summary>
        public void UpdateLocations()
        {
            try
            {
                // Clearing and refilling the list raises selection changes; the flag is lowered so
                // handlers that check it, such as the appearance handler and the added-location
                // handler, do nothing while the list is half built.
                m_processEvents = false;
                // Clearing drops every row, and the selection with it.
                ultraListViewLocations.Items.Clear();
                foreach (EventLocation location in m_locations.LocationValues)
                {
                    if (!ultraListViewLocations.Items.Exists(location.Name))
                    {
                        UltraListViewItem item = ultraListViewLocations.Items.Add(location.Name, location);

                        // Through UpdateLocationAppearance these rows also get border colours,
                        // which the constructor's rows do not.
                        UpdateLocationAppearance(item, location);
                    }
                }
            }
            catch (System.Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw;
            }
            finally
            {
                // Restored in finally so the flag is set again even when rebuilding throws;
                // otherwise the form would stop reacting to added locations for the rest of its
                // life.
                m_processEvents = true;
            }
        }

        /// <summary>
        /// Commits a typed name when focus leaves the name box; setting e.Cancel keeps focus in the
        /// box.
        /// </summary>
        private void ultraTextEditorName_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // With no selected row there is nothing to rename, and validation passes.
                if (ultraListViewLocations.SelectedItems.Count > 0)
                {
                    EventLocation location = (EventLocation)(((UltraListViewItem)ultraListViewLocations.SelectedItems[0]).Value);
                    string oldName = ((UltraListViewItem)ultraListViewLocations.SelectedItems[0]).Text;
                    // The names are compared with the ordinal, case-sensitive string operator, so
                    // changing only the letter case, for example Office to office, counts as a
                    // rename.
                    string newName = ultraTextEditorName.Text;

                    if (oldName != newName)
                    {
                        // RenameLocation returning false is taken to mean the name is already in
                        // use; cancelling Validating then keeps focus in the box until the user
                        // enters a unique name or restores the old one.
                        if (m_locations.RenameLocation(oldName, newName))
                        {
                            // location will probably be modified, so re-fetch for up-to-date appearance settings
                            location = m_locations.GetLocation(newName);

                            // The row is replaced rather than edited, because its key is the old
                            // name and later lookups by name (Exists, Items[name], the rename
                            // handler) go through that key.
                            ultraListViewLocations.Items.Remove((UltraListViewItem)ultraListViewLocations.SelectedItems[0]);
                            // The replacement row is keyed by the new name and carries the
                            // re-fetched location as its Value; its style is then copied from that
                            // location field by field.
                            UltraListViewItem item = ultraListViewLocations.Items.Add(newName, location);

                            item.Appearance.BackColor = Utilities.GetFriendlyColor(Color.FromArgb(location.BackColorA, location.BackColorR, location.BackColorG, location.BackColorB));
                            item.Appearance.BackColor2 = Utilities.GetFriendlyColor(Color.FromArgb(location.BackColorA2, location.BackColorR2, location.BackColorG2, location.BackColorB2));
                            item.Appearance.ForeColor = Utilities.GetFriendlyColor(Color.FromArgb(0xff, location.ForeColorR, location.ForeColorG, location.ForeColorB));
                            item.Appearance.BackGradientStyle = (GradientStyle)location.GradientStyle;

                            item.Appearance.FontData.Name = location.FontName;
                            item.Appearance.FontData.SizeInPoints = (float)location.FontSize;
                            item.Appearance.FontData.Bold = DefaultableBoolean.False;
                            item.Appearance.FontData.Italic = DefaultableBoolean.False;
                            item.Appearance.FontData.Underline = DefaultableBoolean.False;

                            if (location.FontBold)
                            {
                                item.Appearance.FontData.Bold = DefaultableBoolean.True;
                            }
                            if (location.FontItalic)
                            {
                                item.Appearance.FontData.Italic = DefaultableBoolean.True;
                            }
                            if (location.FontUnderline)
                            {
                                item.Appearance.FontData.Underline = DefaultableBoolean.True;
                            }

                            if (location.TextLeft)
                            {
                                item.Appearance.TextHAlign = HAlign.Left;
                            }
                            else if (location.TextCenter)
                            {
                                item.Appearance.TextHAlign = HAlign.Center;
                            }
                            else if (location.TextRight)
                            {
                                item.Appearance.TextHAlign = HAlign.Right;
                            }

                            // Reselecting the new row raises ItemSelectionChanged, which brings
                            // m_selectedLocationName and the editor up to date with the new name.
                            item.Activate();
                            ultraListViewLocations.SelectedItems.Clear();
                            ultraListViewLocations.SelectedItems.Add(item);
                        }
                        else
                        {
                            // The message and title are literal English rather than SR strings,
                            // unlike the delete confirmation.
                            FormMessageBox.Show(
                                this,
                                "Location names must be unique. Another location named " + newName + " already exists.",
                                "Invalid Location Name",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk);
                            e.Cancel = true;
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
        /// Handles the link in the editor's note: it sets the program setting so calendar items are
        /// shown by location, then asks the main form to redisplay.
        /// </summary>
        private void ultraFormattedLinkLabel_LinkClicked(object sender, Infragistics.Win.FormattedLinkLabel.LinkClickedEventArgs e)
        {
            try
            {
                // Switches the main calendar to colour by location; MainForm must be set before
                // this link is clicked, since m_mainForm is static and only assigned through that
                // setter.
                ProgramSettings.CalendarItemViewType = CalendarItemViewType.LOCATIONS;
                // m_mainForm is static, so the main form that was stored last receives this call.
                m_mainForm.UpdateDisplayType(true);
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// With KeyPreview on, the form sees keys before the focused control does, so F1 opens help
        /// and Escape closes the dialog from any control.
        /// </summary>
        private void FormLocations_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                this.ultraButtonHelp_Click(sender, e);
            }
            else if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Places the name box at load time relative to its auto-sized label, so a longer localized
        /// label pushes the box to the right instead of overlapping it.
        /// </summary>
        private void FormLocations_Load(object sender, System.EventArgs e)
        {
            try
            {
                // Set width of control and text inside control
                this.ultraTextEditorName.Left = this.ultraLabelName.Right + 2;
                // The name box starts 2 pixels right of its label and stops 12 pixels inside the
                // editor group; with an editor 490 wide and a label ending at 94, the box is 490 -
                // 96 - 12 = 382 wide.
                this.ultraTextEditorName.Width = this.ultraGroupBoxEditor.Width - this.ultraTextEditorName.Left - 12;
            }
            catch (System.Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Runs just before the list's context menu opens.
        /// </summary>
        private void ultraToolbarsManager_BeforeToolDropdown(object sender, Infragistics.Win.UltraWinToolbars.BeforeToolDropdownEventArgs e)
        {
            try
            {
                // The context menu items copy the Enabled state of the matching controls each time
                // the menu opens, so they follow the current selection without their own
                // bookkeeping.
                this.ultraToolbarsManager.Tools["Delete Location"].SharedProps.Enabled = this.ultraButtonDelete.Enabled;
                this.ultraToolbarsManager.Tools["Rename Location"].SharedProps.Enabled = this.ultraTextEditorName.Enabled;
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Handlers are detached before disposal so that events from the longer-lived location
            // collection no longer reach this form or keep it alive. Errors during the detach are
            // swallowed so disposal always finishes.
            try
            {
                m_locations.LocationAddedEvent -= new EventLocations.LocationAddedEventHandler(this.locations_LocationAddedEvent);
                m_locations.LocationRemovedEvent -= new EventLocations.LocationRemovedEventHandler(this.locations_LocationRemovedEvent);
                m_locations.LocationRenamedEvent -= new EventLocations.LocationRenamedEventHandler(this.locations_LocationRenamedEvent);
                this.ultraButtonClose.Click -= new System.EventHandler(this.ultraButtonClose_Click);
                this.ultraButtonHelp.Click -= new System.EventHandler(this.ultraButtonHelp_Click);
                this.ultraFormattedLinkLabel.LinkClicked -= new Infragistics.Win.FormattedLinkLabel.LinkClickedEventHandler(this.ultraFormattedLinkLabel_LinkClicked);
                this.ultraTextEditorName.Validating -= new CancelEventHandler(this.ultraTextEditorName_Validating);
                this.controlAppearanceProperties.AppearanceChanged -= new EventHandler(this.controlAppearanceProperties_AppearanceChanged);
                this.ultraButtonDelete.Click -= new EventHandler(this.ultraButtonDelete_Click);
                this.ultraButtonAdd.Click -= new EventHandler(this.ultraButtonAdd_Click);
                this.ultraListViewLocations.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.ultraListViewLocations_KeyDown);
                this.ultraListViewLocations.ItemSelectionChanged -= new Infragistics.Win.UltraWinListView.ItemSelectionChangedEventHandler(this.ultraListViewLocations_ItemSelectionChanged);
                this.ultraToolbarsManager.ToolClick -= new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager_ToolClick);
                this.ultraToolbarsManager.BeforeToolDropdown -= new Infragistics.Win.UltraWinToolbars.BeforeToolDropdownEventHandler(this.ultraToolbarsManager_BeforeToolDropdown);
                this.KeyDown -= new KeyEventHandler(this.FormLocations_KeyDown);
            }
            catch { }
            // components holds the toolbars manager, so it is disposed only on the managed path,
            // when disposing is true.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The list is single-select, sorted ascending and given checkboxes that
        /// the constructor later turns off. The three context-menu tools reuse the Add, Delete and
        /// Rename keys of the top-level tools. The close button is the AcceptButton with
        /// DialogResult OK, and KeyPreview lets the form handle F1 and Escape first.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormLocations));
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool tool = new Infragistics.Win.UltraWinToolbars.ButtonTool("Add Location");
            Infragistics.Win.UltraWinToolbars.ButtonTool tool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete Location");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool tool3 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("LocationMenu");
            Infragistics.Win.UltraWinToolbars.ButtonTool tool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Add Location");
            Infragistics.Win.UltraWinToolbars.ButtonTool tool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete Location");
            Infragistics.Win.UltraWinToolbars.ButtonTool tool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Rename Location");
            Infragistics.Win.UltraWinToolbars.ButtonTool tool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Rename Location");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            this.FormCategories_Fill_Panel = new System.Windows.Forms.Panel();
            this.ultraGroupBoxTop = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraLabelSelection = new Infragistics.Win.Misc.UltraLabel();
            this.ultraGroupBoxEditor = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraFormattedLinkLabel = new Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel();
            this.ultraLabelName = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTextEditorName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.controlAppearanceProperties = new Pribedex.Applications.Selmezo.ControlAppearanceProperties();
            this.ultraButtonDelete = new Infragistics.Win.Misc.UltraButton();
            this.ultraButtonAdd = new Infragistics.Win.Misc.UltraButton();
            this.ultraListViewLocations = new Infragistics.Win.UltraWinListView.UltraListView();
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
            ((System.ComponentModel.ISupportInitialize)(this.ultraListViewLocations)).BeginInit();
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
            this.FormCategories_Fill_Panel.Location = new System.Drawing.Point(0, 25);
            this.FormCategories_Fill_Panel.Name = "FormCategories_Fill_Panel";
            this.FormCategories_Fill_Panel.Size = new System.Drawing.Size(514, 437);
            this.FormCategories_Fill_Panel.TabIndex = 0;
            // 
            // ultraGroupBoxTop
            // 
            this.ultraGroupBoxTop.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.IncludeHeader;
            this.ultraGroupBoxTop.Controls.Add(this.ultraLabelSelection);
            this.ultraGroupBoxTop.Controls.Add(this.ultraGroupBoxEditor);
            this.ultraGroupBoxTop.Controls.Add(this.ultraButtonDelete);
            this.ultraGroupBoxTop.Controls.Add(this.ultraButtonAdd);
            this.ultraGroupBoxTop.Controls.Add(this.ultraListViewLocations);
            this.ultraGroupBoxTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBoxTop.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBoxTop.Name = "ultraGroupBoxTop";
            this.ultraGroupBoxTop.Size = new System.Drawing.Size(514, 396);
            this.ultraGroupBoxTop.TabIndex = 0;
            // 
            // ultraLabelSelection
            // 
            appearance2.BackColor = System.Drawing.Color.Transparent;
            appearance2.TextHAlignAsString = "Right";
            appearance2.TextVAlignAsString = "Middle";
            this.ultraLabelSelection.Appearance = appearance2;
            this.ultraLabelSelection.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ultraLabelSelection.Location = new System.Drawing.Point(1, 372);
            this.ultraLabelSelection.Name = "ultraLabelSelection";
            this.ultraLabelSelection.Padding = new System.Drawing.Size(10, 0);
            this.ultraLabelSelection.Size = new System.Drawing.Size(512, 23);
            this.ultraLabelSelection.TabIndex = 5;
            this.ultraLabelSelection.Text = "Selected location: (none)";
            // 
            // ultraGroupBoxEditor
            // 
            this.ultraGroupBoxEditor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance5.BackColor = System.Drawing.Color.Transparent;
            appearance5.BackColor2 = System.Drawing.Color.Transparent;
            this.ultraGroupBoxEditor.Appearance = appearance5;
            this.ultraGroupBoxEditor.Controls.Add(this.ultraFormattedLinkLabel);
            this.ultraGroupBoxEditor.Controls.Add(this.ultraLabelName);
            this.ultraGroupBoxEditor.Controls.Add(this.ultraTextEditorName);
            this.ultraGroupBoxEditor.Controls.Add(this.controlAppearanceProperties);
            this.ultraGroupBoxEditor.Location = new System.Drawing.Point(12, 176);
            this.ultraGroupBoxEditor.Name = "ultraGroupBoxEditor";
            this.ultraGroupBoxEditor.Size = new System.Drawing.Size(490, 190);
            this.ultraGroupBoxEditor.TabIndex = 3;
            this.ultraGroupBoxEditor.Text = "Location Editor";
            // 
            // ultraFormattedLinkLabel
            // 
            this.ultraFormattedLinkLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            appearance6.BackColor = System.Drawing.Color.Transparent;
            appearance6.FontData.BoldAsString = "False";
            appearance6.FontData.ItalicAsString = "False";
            appearance6.FontData.Name = "Microsoft Sans Serif";
            appearance6.FontData.SizeInPoints = 8.25F;
            appearance6.FontData.StrikeoutAsString = "False";
            appearance6.FontData.UnderlineAsString = "False";
            this.ultraFormattedLinkLabel.Appearance = appearance6;
            this.ultraFormattedLinkLabel.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraFormattedLinkLabel.Location = new System.Drawing.Point(12, 168);
            this.ultraFormattedLinkLabel.Name = "ultraFormattedLinkLabel";
            this.ultraFormattedLinkLabel.Size = new System.Drawing.Size(472, 16);
            this.ultraFormattedLinkLabel.TabIndex = 3;
            this.ultraFormattedLinkLabel.TabStop = true;
            this.ultraFormattedLinkLabel.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            this.ultraFormattedLinkLabel.TextSmoothingMode = Infragistics.Win.FormattedLinkLabel.TextSmoothingMode.BestFit;
            this.ultraFormattedLinkLabel.Value = "This appearance will be used when <a href=\"#\">displaying by location</a>.";
            this.ultraFormattedLinkLabel.LinkClicked += new Infragistics.Win.FormattedLinkLabel.LinkClickedEventHandler(this.ultraFormattedLinkLabel_LinkClicked);
            // 
            // ultraLabelName
            // 
            appearance7.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabelName.Appearance = appearance7;
            this.ultraLabelName.AutoSize = true;
            this.ultraLabelName.Location = new System.Drawing.Point(12, 28);
            this.ultraLabelName.Name = "ultraLabelName";
            this.ultraLabelName.Size = new System.Drawing.Size(82, 14);
            this.ultraLabelName.TabIndex = 3;
            this.ultraLabelName.Text = "Location &name:";
            // 
            // ultraTextEditorName
            // 
            this.ultraTextEditorName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraTextEditorName.Location = new System.Drawing.Point(128, 24);
            this.ultraTextEditorName.Name = "ultraTextEditorName";
            this.ultraTextEditorName.Size = new System.Drawing.Size(356, 21);
            this.ultraTextEditorName.TabIndex = 4;
            this.ultraTextEditorName.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            this.ultraTextEditorName.Validating += new System.ComponentModel.CancelEventHandler(this.ultraTextEditorName_Validating);
            // 
            // controlAppearanceProperties
            // 
            this.controlAppearanceProperties.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance9.AlphaLevel = ((short)(255));
            appearance9.BorderAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            appearance9.FontData.Name = "Arial";
            appearance9.FontData.SizeInPoints = 8F;
            this.controlAppearanceProperties.Appearance = appearance9;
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
            // ultraListViewLocations
            // 
            this.ultraListViewLocations.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraToolbarsManager.SetContextMenuUltra(this.ultraListViewLocations, "LocationMenu");
            appearance10.BackColor = System.Drawing.Color.Transparent;
            appearance10.BackColor2 = System.Drawing.Color.Transparent;
            this.ultraListViewLocations.ItemSettings.ActiveAppearance = appearance10;
            this.ultraListViewLocations.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
            appearance1.Image = ((object)(resources.GetObject("appearance4.Image")));
            this.ultraListViewLocations.ItemSettings.Appearance = appearance1;
            this.ultraListViewLocations.ItemSettings.HideSelection = false;
            appearance3.BackColor = System.Drawing.Color.Transparent;
            appearance3.BackColor2 = System.Drawing.Color.Transparent;
            appearance3.Image = Pribedex.Applications.Selmezo.Properties.Resources.arrow_selected;
            this.ultraListViewLocations.ItemSettings.SelectedAppearance = appearance3;
            this.ultraListViewLocations.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.Single;
            this.ultraListViewLocations.Location = new System.Drawing.Point(12, 12);
            this.ultraListViewLocations.MainColumn.AllowSorting = Infragistics.Win.DefaultableBoolean.True;
            this.ultraListViewLocations.MainColumn.DataType = typeof(string);
            this.ultraListViewLocations.MainColumn.Sorting = Infragistics.Win.UltraWinListView.Sorting.Ascending;
            this.ultraListViewLocations.MainColumn.Text = "Locations";
            this.ultraListViewLocations.Name = "ultraListViewLocations";
            this.ultraListViewLocations.Size = new System.Drawing.Size(399, 158);
            this.ultraListViewLocations.TabIndex = 0;
            this.ultraListViewLocations.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.SingleColumn;
            this.ultraListViewLocations.ViewSettingsDetails.AutoFitColumns = Infragistics.Win.UltraWinListView.AutoFitColumns.ResizeAllColumns;
            this.ultraListViewLocations.ViewSettingsDetails.CheckBoxStyle = Infragistics.Win.UltraWinListView.CheckBoxStyle.CheckBox;
            this.ultraListViewLocations.ViewSettingsDetails.FullRowSelect = true;
            this.ultraListViewLocations.ViewSettingsList.CheckBoxStyle = Infragistics.Win.UltraWinListView.CheckBoxStyle.CheckBox;
            this.ultraListViewLocations.ItemSelectionChanged += new Infragistics.Win.UltraWinListView.ItemSelectionChangedEventHandler(this.ultraListViewLocations_ItemSelectionChanged);
            this.ultraListViewLocations.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ultraListViewLocations_KeyDown);
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.IncludeHeader;
            this.ultraGroupBox1.Controls.Add(this.ultraButtonClose);
            this.ultraGroupBox1.Controls.Add(this.ultraButtonHelp);
            this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ultraGroupBox1.Location = new System.Drawing.Point(0, 396);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(514, 41);
            this.ultraGroupBox1.TabIndex = 1;
            // 
            // ultraButtonClose
            // 
            this.ultraButtonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraButtonClose.DialogResult = System.Windows.Forms.DialogResult.OK;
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
            this._FormCategories_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 25);
            this._FormCategories_Toolbars_Dock_Area_Left.Name = "_FormCategories_Toolbars_Dock_Area_Left";
            this._FormCategories_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 437);
            this._FormCategories_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // ultraToolbarsManager
            // 
            this.ultraToolbarsManager.DesignerFlags = 1;
            this.ultraToolbarsManager.DockWithinContainer = this;
            this.ultraToolbarsManager.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.ultraToolbarsManager.ImageSizeSmall = new System.Drawing.Size(24, 24);
            this.ultraToolbarsManager.ShowFullMenusDelay = 500;
            tool.SharedPropsInternal.Caption = "Add Location";
            tool2.SharedPropsInternal.Caption = "Delete Location";
            tool3.SharedPropsInternal.Caption = "LocationMenu";
            tool3.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            tool4,
            tool5,
            tool7});
            appearance4.Image = Pribedex.Applications.Selmezo.Properties.Resources.RenameFolderHS;
            tool6.SharedPropsInternal.AppearancesSmall.Appearance = appearance4;
            tool6.SharedPropsInternal.Caption = "Rename Location";
            this.ultraToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            tool,
            tool2,
            tool3,
            tool6});
            this.ultraToolbarsManager.BeforeToolDropdown += new Infragistics.Win.UltraWinToolbars.BeforeToolDropdownEventHandler(this.ultraToolbarsManager_BeforeToolDropdown);
            this.ultraToolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager_ToolClick);
            // 
            // _FormCategories_Toolbars_Dock_Area_Right
            // 
            this._FormCategories_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormCategories_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._FormCategories_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._FormCategories_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormCategories_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(514, 25);
            this._FormCategories_Toolbars_Dock_Area_Right.Name = "_FormCategories_Toolbars_Dock_Area_Right";
            this._FormCategories_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 437);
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
            this._FormCategories_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(514, 25);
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
            // FormLocations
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
            this.Name = "FormLocations";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Locations";
            this.Load += new System.EventHandler(this.FormLocations_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormLocations_KeyDown);
            this.FormCategories_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxTop)).EndInit();
            this.ultraGroupBoxTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxEditor)).EndInit();
            this.ultraGroupBoxEditor.ResumeLayout(false);
            this.ultraGroupBoxEditor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraListViewLocations)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Static and write-only: it serves every instance and must be set before the display link
        /// is used.
        /// </summary>
        public static FormMain MainForm
        {
            // Lets the host register its main window once for every instance; the display link
            // uses it.
            set
            {
                m_mainForm = value;
            }
        }

        /// <summary>
        /// Name of the row last selected, or an empty string when none is selected. In select mode
        /// the caller reads it after the dialog has closed.
        /// </summary>
        public string SelectedLocation
        {
            get
            {
                return m_selectedLocationName;
            }
        }

    }
}
