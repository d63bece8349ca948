/*
 * Finds appointments in one chosen calendar that repeat another appointment's text, start time and
 * recurring-root flag, and lists them with check boxes so the user can pick which to remove. The
 * constructor fills the calendar combo with writable calendars, and Load then sets the combo's
 * value; a value change runs RefreshDuplicates to rebuild the list. Check-state changes keep the
 * Select All button's caption and the Remove button's enabled state in step with the ticked items.
 * The m_processEvents flag is shared between the Select All handler and the check-state handler,
 * so a bulk toggle doesn't rewrite the caption once per item.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinTabbedMdi;

namespace Pribedex.Applications.Selmezo
{
    public partial class FormRemoveDuplicates : LocalizableForm
    {
        /// <summary>
        /// Set to false only while the Select All handler changes every item, so
        /// ItemCheckStateChanged skips its caption update and the handler sets the final caption
        /// once; the finally block restores it even if the loop throws.
        /// </summary>
        private bool m_processEvents = true;

        public FormRemoveDuplicates()
        {
            InitializeComponent();

            InitializeStrings();
            
            // The null test comes before owner.Name is read, so a null entry is skipped rather
            // than throwing. Only calendars whose Tag is SerializableCalendarData are offered.
            foreach (Owner owner in Utilities.CalendarInfo.Owners)
            {
                // Filter out the UnassignedOwner and ReadOnly calendars.
				if (owner != Utilities.CalendarInfo.Owners.UnassignedOwner && 
                    owner != null && 
                    owner.Name.Length > 0 && 
                    !owner.Locked &&
                    !Database.Instance.IsReader(owner) &&
                    owner.Tag is Data.SerializableCalendarData)
                {
                    // Each combo item's value is the Owner object and its text is the name;
                    // RefreshDuplicates reads the value back with an Owner cast.
                    ultraComboEditorCalendar.Items.Add(owner, owner.Name);
                }
            }

            // Sorting is set after every item is added, ordering the list by display name.
            ultraComboEditorCalendar.SortStyle = ValueListSortStyle.Ascending;
        }

        /// <summary>
        /// When SR is not initialized, the designer's English captions stay in place.
        /// </summary>
        protected override void InitializeStrings()
        {
            if (SR.IsInitialized)
            {
                this.Text = SR.GetString("REMOVE_DUPLICATES");
                this.ultraLabelSearchForDuplicates.Text = SR.GetString("SEARCH_FOR_DUPLICATES_WITHIN_CALENDAR_LABEL");
                this.ultraLabelSelectDuplicates.Text = SR.GetString("SELECT_THE_DUPLICATES_TO_REMOVE_LABEL");
                this.ultraButtonHelp.Text = SR.GetString("HELP");
                this.ultraButtonSelectAll.Text = SR.GetString("SELECT_ALL");
                this.ultraButtonRemove.Text = SR.GetString("REMOVE_DUPLICATES");
                this.ultraButtonClose.Text = SR.GetString("CLOSE");
                this.ultraListViewDuplicates.MainColumn.Text = SR.GetString("TITLE");
                this.ultraListViewDuplicates.SubItemColumns["Date"].Text = SR.GetString("DATE");
                this.ultraListViewDuplicates.SubItemColumns["Recurrence"].Text = SR.GetString("RECURRENCE");
		    }
        }

        /// <summary>
        /// Sets the wait cursor but never restores it; ultraComboEditorCalendar_ValueChanged resets
        /// it in its finally block, so other callers must do the same.
        /// </summary>
        void RefreshDuplicates()
        {
            Cursor.Current = Cursors.WaitCursor;
            // With no calendar selected, owner is null, the list stays empty and the "no
            // duplicates" message is shown.
            Owner owner = ultraComboEditorCalendar.Value as Owner;

            ultraListViewDuplicates.Items.Clear();

            // Keep track of what we're found to identify duplicates.
            Dictionary<string, Appointment> actFound = new Dictionary<string, Appointment>();
            Dictionary<string, List<Appointment>> actDuplicates = new Dictionary<string, List<Appointment>>();

            if (owner != null)
            {
                foreach (Appointment appointment in Utilities.CalendarInfo.Appointments)
                {
                    if (appointment.Owner == owner && !appointment.IsRemoved)
                    {
                        // The key joins Text, StartDateTime and the recurring-root flag with
                        // underscores, and the date uses the default DateTime format, which drops
                        // fractional seconds. For example, three non-recurring "Lunch"
                        // appointments at the same start all build the same key: the first is
                        // stored in actFound and is never listed, while the other two go into
                        // actDuplicates.
                        string hashCode = string.Format("{0}_{1}_{2}", appointment.Text, appointment.StartDateTime, appointment.IsRecurringAppointmentRoot);
                        if (!actFound.ContainsKey(hashCode))
                        {
                            actFound.Add(hashCode, appointment);
                        }
                        else
                        {
                            if (!actDuplicates.ContainsKey(hashCode))
                            {
                                actDuplicates.Add(hashCode, new List<Appointment>());
                            }
                            actDuplicates[hashCode].Add(appointment);
                        }
                    }
                }
            }

            // Only the second and later copies for each key are listed, so removing every listed
            // item still leaves one appointment per key.
            foreach (string hashKey in actDuplicates.Keys)
            {
                foreach (Appointment appointment in actDuplicates[hashKey])
                {
                    // Each item gets a fresh GUID as its key, so copies with identical subjects
                    // still get distinct keys. The Tag holds the appointment for ItemActivated.
                    UltraListViewItem item = ultraListViewDuplicates.Items.Add(Guid.NewGuid().ToString());

                    item.Tag = appointment;

                    item.Value = appointment.Subject;
                    item.SubItems[0].Value = new SortableDateTime(appointment.StartDateTime, appointment.AllDayEvent);
                    // The cell starts blank, so non-recurring appointments and frequencies outside
                    // the four cases below show no recurrence text.
                    item.SubItems[1].Value = "";

                    if (appointment.Recurrence != null && appointment.IsRecurringAppointmentRoot)
                    {
                        switch (appointment.Recurrence.PatternFrequency)
                        {
                            case RecurrencePatternFrequency.Daily:
                                item.SubItems[1].Value = SR.GetString("DAILY");
                                break;

                            case RecurrencePatternFrequency.Weekly:
                                item.SubItems[1].Value = SR.GetString("WEEKLY");
                                break;

                            case RecurrencePatternFrequency.Monthly:
                                item.SubItems[1].Value = SR.GetString("MONTHLY");
                                break;

                            case RecurrencePatternFrequency.Yearly:
                                item.SubItems[1].Value = SR.GetString("YEARLY");
                                break;
                        }
                    }

                    // The border colour is taken from BackColor2, so it matches the gradient's
                    // second colour.
                    item.Appearance.BackColor = appointment.Appearance.BackColor;
                    item.Appearance.BackColor2 = appointment.Appearance.BackColor2;
                    item.Appearance.BackGradientStyle = appointment.Appearance.BackGradientStyle;
                    item.Appearance.BorderColor = appointment.Appearance.BackColor2;
                    item.Appearance.ForeColor = appointment.Appearance.ForeColor;

                    // SelectedAppearance is shared by the whole list, so it ends up with the
                    // colours of the last appointment added.
                    ultraListViewDuplicates.ItemSettings.SelectedAppearance.BackColor = appointment.Appearance.BackColor;
                    ultraListViewDuplicates.ItemSettings.SelectedAppearance.BackColor2 = appointment.Appearance.BackColor2;
                    ultraListViewDuplicates.ItemSettings.SelectedAppearance.BackGradientStyle = appointment.Appearance.BackGradientStyle;
                    ultraListViewDuplicates.ItemSettings.SelectedAppearance.BorderColor = appointment.Appearance.BackColor2;
                    ultraListViewDuplicates.ItemSettings.SelectedAppearance.ForeColor = appointment.Appearance.ForeColor;
                    
                    // Every listed copy starts checked. Each change raises ItemCheckStateChanged,
                    // which updates the Select All caption and the Remove button.
                    item.CheckState = CheckState.Checked;
                }
            }

            // The designer starts the list and its label hidden. After the first refresh the label
            // is always shown, and its text says whether anything was found.
            ultraListViewDuplicates.Visible = ultraListViewDuplicates.Items.Count > 0;
            ultraButtonRemove.Enabled = ultraListViewDuplicates.Items.Count > 0;
            ultraButtonSelectAll.Enabled = ultraListViewDuplicates.Items.Count > 0;

            ultraLabelSelectDuplicates.Visible = true;

            if (ultraListViewDuplicates.Items.Count > 0)
            {
                ultraLabelSelectDuplicates.Text = SR.GetString("SELECT_THE_DUPLICATES_TO_REMOVE_LABEL");
	        }
            else {
                ultraLabelSelectDuplicates.Text = SR.GetString("NO_DUPLICATES_WERE_FOUND_WITHIN_THE_SELECTED_CALENDAR");
	        }
        }

        /// <summary>
        /// KeyPreview is set in the designer, so this handler sees F1 and Escape before the focused
        /// control does.
        /// </summary>
        private void FormRemoveDuplicates_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                Utilities.ShowHelp(this, "removeduplicates.html");
            }
            else if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        private void ultraButtonHelp_Click(object sender, EventArgs e)
        {
            try
            {
                Utilities.ShowHelp(this, "removeduplicates.html");
            }
            catch (Exception exception)
            {
                ErrorHandler.DisplayError(exception);
            }
        }

        private void ultraButtonSelectAll_Click(object sender, EventArgs e)
        {
            try
            {
                m_processEvents = false;

                // If any item is unchecked, everything is checked and the caption becomes Select
                // None; otherwise everything is unchecked. For example, with 3 items and 2
                // checked, 2 != 3, so all 3 become checked.
                if (ultraListViewDuplicates.CheckedItems.Count != ultraListViewDuplicates.Items.Count)
                {
                    foreach (UltraListViewItem item in ultraListViewDuplicates.Items)
                    {
                        item.CheckState = CheckState.Checked;
                    }
                    ultraButtonSelectAll.Text = SR.GetString("SELECT_NONE");
	            }
                else
                {
                    foreach (UltraListViewItem item in ultraListViewDuplicates.Items)
                    {
                        item.CheckState = CheckState.Unchecked;
                    }
                    ultraButtonSelectAll.Text = SR.GetString("SELECT_ALL");
	            }
            }
            catch (Exception exception)
            {
                ErrorHandler.DisplayError(exception);
            }
            finally
            {
                m_processEvents = true;
            }
        }

        /// <summary>
        /// The method has no await, so it runs synchronously. It removes nothing itself and instead
        /// opens the main form's upgrade prompt, owned by this form.
        /// </summary>
        private async void ultraButtonRemove_Click(object sender, EventArgs e)
        {
            try
            {
                Utilities.MainForm.ShowUpgradeToProForm(this);
            }
            catch (Exception exception)
            {
		        ErrorHandler.DisplayError( exception );
            }
        }

        private void ultraButtonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void ultraListViewDuplicates_ItemCheckStateChanged(object sender, ItemCheckStateChangedEventArgs e)
        {
            try
            {
                if (m_processEvents)
                {
                    // For example, with 3 items, unchecking one gives 2 != 3, so the caption
                    // becomes Select All; checking it again gives 3 == 3 and the caption becomes
                    // Select None.
                    if (ultraListViewDuplicates.CheckedItems.Count == ultraListViewDuplicates.Items.Count)
                    {
                        ultraButtonSelectAll.Text = SR.GetString("SELECT_NONE");
                    }
                    else
                    {
                        ultraButtonSelectAll.Text = SR.GetString("SELECT_ALL");
                    }
                }

                // This runs even while m_processEvents is false, so a bulk toggle still ends with
                // Remove enabled only when at least one item is checked.
                ultraButtonRemove.Enabled = ultraListViewDuplicates.CheckedItems.Count > 0;
            }
            catch (Exception exception)
            {
                ErrorHandler.DisplayError(exception);
            }
        }

        private void ultraComboEditorCalendar_ValueChanged(object sender, EventArgs e)
        {
            try
	        {
                RefreshDuplicates();             
	        }
	        catch (Exception exception)
	        {
                ErrorHandler.DisplayError(exception);
	        }
	        finally
	        {
                // Resets the wait cursor that RefreshDuplicates sets, even when the refresh
                // throws.
                Cursor.Current = Cursors.Default;
            }
        }

        private void FormRemoveDuplicates_Load(object sender, EventArgs e)
        {
            try
            {
                // Column captions are set here whether or not SR was initialized earlier.
                ultraListViewDuplicates.MainColumn.Text = SR.GetString("TITLE");
                ultraListViewDuplicates.SubItemColumns[0].Text = SR.GetString("DATE");
                ultraListViewDuplicates.SubItemColumns[1].Text = SR.GetString("RECURRENCE");

                // Selecting the default calendar raises ValueChanged when the value changes, and
                // that runs the first duplicate search.
                ultraComboEditorCalendar.Value = Utilities.MainForm.DefaultUnlockedCalendar;
            }
            catch (Exception exception)
            {
                ErrorHandler.DisplayError(exception);
            }
        }

        private void ultraListViewDuplicates_ItemActivated(object sender, ItemActivatedEventArgs e)
        {
            try
            {
                if (ultraListViewDuplicates.ActiveItem != null)
                {
                    // The Tag set in RefreshDuplicates gives back the appointment, so the main
                    // form can select it for inspection.
                    Appointment appointment = ultraListViewDuplicates.ActiveItem.Tag as Appointment;
                    if (appointment != null)
                    {
                        Utilities.MainForm.SelectAppointment(appointment);
                    }
                }
            }
            catch (Exception exception)
            {
                ErrorHandler.DisplayError(exception);
            }
        }
    }
}
