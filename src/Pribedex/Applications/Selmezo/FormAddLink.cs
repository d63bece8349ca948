/*
 * A modal picker that lets the user choose items of one kind (events, tasks, notes or contacts) to
 * link to a current item. The constructor shows only the list control for the requested kind and
 * wires it to the main form's shared data. It hides the current item from that list, loads the
 * list, and then subscribes to its selection and double-click events. Selection handlers keep the
 * count label in step with the list, and a double-click closes the dialog with OK. After the
 * dialog returns, the caller reads the Selected property that matches the kind it asked for.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win.UltraWinSchedule;
using Pribedex.Applications.Selmezo.Data;


namespace Pribedex.Applications.Selmezo
{
    public partial class FormAddLink : LocalizableForm
    {
        /// <summary>
        /// Chooses which of the four list controls the dialog configures and shows; each value has
        /// exactly one case in the constructor's switch.
        /// </summary>
        public enum EnumAddType { EVENTS, TASKS, NOTES, CONTACTS };


        /// <summary>
        /// Passes the event list's selection straight through. Only the EVENTS case configures and
        /// loads this list, so read it only for that type, after the dialog has closed.
        /// </summary>
        public List<Appointment> SelectedEvents
        {
            get { return controlEventList.SelectedEvents; }
        }


        /// <summary>
        /// Same pass-through for the task list, which is only configured and loaded when the dialog
        /// was built with TASKS.
        /// </summary>
        public List<Appointment> SelectedTasks
        {
            get { return controlTaskList.SelectedTasks; }
        }


        /// <summary>
        /// Same pass-through for the note list, which is only configured and loaded when the dialog
        /// was built with NOTES.
        /// </summary>
        public List<Appointment> SelectedNotes
        {
            get { return controlNoteList.SelectedNotes; }
        }


        /// <summary>
        /// Same pass-through for the contact list, which is only configured and loaded when the
        /// dialog was built with CONTACTS.
        /// </summary>
        public List<ContactData> SelectedContacts
        {
            get { return controlContactList.SelectedContacts; }
        }


        /// <summary>
        /// currentItem is the item the new link will belong to, so it is kept out of the list. If
        /// it is null, or not of the type the chosen case checks for, nothing is excluded.
        /// </summary>
        public FormAddLink(EnumAddType type, object currentItem)
        {
            InitializeComponent();
            // Runs before the switch, so the group box caption and count label that each case sets
            // replace any text set here.
            InitializeStrings();

            // Each case makes only its own list visible. The designer already hides all but the
            // event list, so a value matching no case leaves the event list visible but never
            // loaded.
            switch (type)
            {
                case EnumAddType.EVENTS:
                    {
                        this.controlEventList.Visible = true;
                        this.controlTaskList.Visible = false;
                        this.controlNoteList.Visible = false;
                        this.controlContactList.Visible = false;

                        this.ultraGroupBoxItems.Text = SR.GetString("SELECT_THE_EVENT_TO_BE_LINKED");
                        // The resource string takes the count as placeholder {0}, so the label
                        // starts as the zero-count text, for example "0 events selected to be
                        // linked."
                        this.ultraLabelCount.Text = string.Format(SR.GetString("N_EVENTS_SELECTED_TO_BE_LINKED"), 0);
                        // These references must be set before the layout load and refresh below,
                        // which read data through them.
                        this.controlEventList.MainForm = Utilities.MainForm;
                        this.controlEventList.Synchronizer = Utilities.MainForm.Synchronizer;
                        this.controlEventList.CalendarInfo = Utilities.MainForm.CalendarInfo;
                        // OpenOnDoubleClick is turned off so that a double-click does not open the
                        // item. It instead reaches controlEventList_DoubleClickEvent, which
                        // accepts the dialog.
                        this.controlEventList.ColumnButtonVisible = false;
                        this.controlEventList.OpenOnDoubleClick = false;
                        if ((currentItem != null) && (currentItem is Appointment))
                        {
                            var appointment = (Appointment)currentItem;
                            // Only an appointment whose Tag is event data is excluded. A task or
                            // note appointment passed as the current item is left alone here.
                            if (appointment.Tag is SerializableEventData)
                                this.controlEventList.ExcludeEvent = appointment;
                        }

                        // Layout is loaded, then the control is initialized, then filled. Handlers
                        // are attached only after the first refresh, so any selection event raised
                        // while loading is not handled by this form.
                        this.controlEventList.LoadLayoutEvents();
                        this.controlEventList.Initialize();
                        this.controlEventList.ShowCompletedColumn = false;
                        this.controlEventList.ForceRefreshEventList(false, true);
                        this.controlEventList.AfterSelectChanged += new EventHandler(this.controlEventList_AfterSelectChanged);
                        this.controlEventList.DoubleClickEvent += new EventHandler(this.controlEventList_DoubleClickEvent);

                        break;
                    }
                case EnumAddType.TASKS:
                    {
                        this.controlEventList.Visible = false;
                        this.controlTaskList.Visible = true;
                        this.controlNoteList.Visible = false;
                        this.controlContactList.Visible = false;

                        this.ultraGroupBoxItems.Text = SR.GetString("SELECT_THE_TASK_TO_BE_LINKED");
                        this.ultraLabelCount.Text = string.Format(SR.GetString("N_TASKS_SELECTED_TO_BE_LINKED"), 0);
                        this.controlTaskList.MainForm = Utilities.MainForm;
                        this.controlTaskList.Synchronizer = Utilities.MainForm.Synchronizer;
                        this.controlTaskList.CalendarInfo = Utilities.MainForm.CalendarInfo;
                        this.controlTaskList.OpenOnDoubleClick = false;
                        if ((currentItem != null) && (currentItem is Appointment))
                        {
                            var appointment = (Appointment)currentItem;
                            // Only an appointment tagged as task data is hidden from the task
                            // list.
                            if (appointment.Tag is SerializableTaskData)
                                this.controlTaskList.ExcludeTask = appointment;
                        }

                        this.controlTaskList.LoadLayoutTasks();
                        this.controlTaskList.Initialize();
                        this.controlTaskList.ShowCompletedColumn = false;
                        this.controlTaskList.ForceRefreshTaskList(true);
                        this.controlTaskList.AfterSelectChanged += new EventHandler(this.controlTaskList_AfterSelectChanged);
                        this.controlTaskList.DoubleClickTask += new EventHandler(controlTaskList_DoubleClickTask);


                        break;
                    }
                case EnumAddType.NOTES:
                    {
                        this.controlEventList.Visible = false;
                        this.controlTaskList.Visible = false;
                        this.controlNoteList.Visible = true;
                        this.controlContactList.Visible = false;

                        this.ultraGroupBoxItems.Text = SR.GetString("SELECT_THE_NOTE_TO_BE_LINKED");
                        this.ultraLabelCount.Text = string.Format(SR.GetString("N_NOTES_SELECTED_TO_BE_LINKED"), 0);
                        this.controlNoteList.MainForm = Utilities.MainForm;
                        this.controlNoteList.Synchronizer = Utilities.MainForm.Synchronizer;
                        this.controlNoteList.CalendarInfo = Utilities.MainForm.CalendarInfo;
                        this.controlNoteList.ColumnButtonVisible = false;
                        this.controlNoteList.OpenOnDoubleClick = false;
                        if ((currentItem != null) && (currentItem is Appointment))
                        {
                            var appointment = (Appointment)currentItem;
                            // Only an appointment tagged as note data is hidden from the note
                            // list.
                            if (appointment.Tag is SerializableNoteData)
                                this.controlNoteList.ExcludeNote = appointment;
                        }

                        this.controlNoteList.LoadLayoutNotes();
                        this.controlNoteList.Initialize();
                        this.controlNoteList.ForceRefreshNoteList(true);
                        this.controlNoteList.AfterSelectChanged += new EventHandler(this.controlNoteList_AfterSelectChanged);                        
                        this.controlNoteList.DoubleClickNote += new EventHandler(this.controlNoteList_DoubleClickNote);

                        break;
                    }
                // Contacts differ from the other cases. There is no synchronizer or calendar,
                // editing is disabled, the current item is matched as ContactData with no Tag
                // check, and the list is filled with UpdateList.
                case EnumAddType.CONTACTS:
                    {
                        this.controlEventList.Visible = false;
                        this.controlTaskList.Visible = false;
                        this.controlNoteList.Visible = false;
                        this.controlContactList.Visible = true;

                        this.ultraGroupBoxItems.Text = SR.GetString("SELECT_THE_CONTACT_TO_BE_LINKED");
                        this.ultraLabelCount.Text = string.Format(SR.GetString("N_CONTACTS_SELECTED_TO_BE_LINKED"), 0);
                        this.controlContactList.MainForm = Utilities.MainForm;
                        this.controlContactList.ColumnButtonVisible = false;
                        this.controlContactList.OpenOnDoubleClick = false;
                        this.controlContactList.AllowEdit = false;
                        if ((currentItem != null) && (currentItem is ContactData))
                        {
                            var contact = (ContactData)currentItem;
                			this.controlContactList.ExcludeContact = contact;
                        }

                        this.controlContactList.LoadLayout();
                        this.controlContactList.Initialize();
                        this.controlContactList.UpdateList();
                        this.controlContactList.ContactSelectionChanged += new EventHandler(this.controlContactList_ContactSelectionChanged);
                        this.controlContactList.DoubleClickContact += new EventHandler(this.controlContactList_DoubleClickContact);

                        break;
                    }
            }
        }


        /// <summary>
        /// Replaces the designer's fixed English captions with localized ones only when SR is
        /// ready. Otherwise the designer text is kept.
        /// </summary>
        protected override void InitializeStrings()
        {
            if (SR.IsInitialized)
            {
                this.ultraButtonCancel.Text = SR.GetString("CANCEL");
                this.ultraButtonHelp.Text = SR.GetString("HELP");
                this.ultraButtonOK.Text = SR.GetString("OK");
                this.Text = SR.GetString("ADD_A_LINK");
            }
        }


        /// <summary>
        /// Setting DialogResult to OK before closing makes a double-click equivalent to pressing
        /// OK. The caller then reads SelectedContacts as it stands.
        /// </summary>
        void controlContactList_DoubleClickContact(object sender, EventArgs e)
        {
            try
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }


        /// <summary>
        /// The count picks the wording. For example, 1 gives the singular string, while 0 or 3 use
        /// the plural format, giving "3 contacts selected to be linked." Any exception is shown to
        /// the user rather than thrown out of the event.
        /// </summary>
        void controlContactList_ContactSelectionChanged(object sender, EventArgs e)
        {
            try
            {
                var count = this.controlContactList.SelectedContacts.Count;

                if (count == 1)
                    this.ultraLabelCount.Text = SR.GetString("ONE_CONTACT_SELECTED_TO_BE_LINKED");
                else
                    this.ultraLabelCount.Text = string.Format(SR.GetString("N_CONTACTS_SELECTED_TO_BE_LINKED"), count);
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }


        /// <summary>
        /// Double-click on an event accepts the dialog with the current event selection.
        /// </summary>
        void controlEventList_DoubleClickEvent(object sender, EventArgs e)
        {
            try
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }


        /// <summary>
        /// Same singular or plural rule as for contacts, applied to the event selection count.
        /// </summary>
        void controlEventList_AfterSelectChanged(object sender, EventArgs e)
        {
            try
            {
                var count = this.controlEventList.SelectedEvents.Count;

                if (count == 1)
                    this.ultraLabelCount.Text = SR.GetString("ONE_EVENT_SELECTED_TO_BE_LINKED");
                else
                    this.ultraLabelCount.Text = string.Format(SR.GetString("N_EVENTS_SELECTED_TO_BE_LINKED"), count);
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }


        /// <summary>
        /// Double-click on a task accepts the dialog with the current task selection.
        /// </summary>
        void controlTaskList_DoubleClickTask(object sender, EventArgs e)
        {
            try
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }


        /// <summary>
        /// Same singular or plural rule, applied to the task selection count.
        /// </summary>
        void controlTaskList_AfterSelectChanged(object sender, EventArgs e)
        {
            try
            {
                var count = this.controlTaskList.SelectedTasks.Count;

                if (count == 1)
                    this.ultraLabelCount.Text = SR.GetString("ONE_TASK_SELECTED_TO_BE_LINKED");
                else
                    this.ultraLabelCount.Text = string.Format(SR.GetString("N_TASKS_SELECTED_TO_BE_LINKED"), count);
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }


        /// <summary>
        /// Double-click on a note accepts the dialog with the current note selection.
        /// </summary>
        void controlNoteList_DoubleClickNote(object sender, EventArgs e)
        {
            try
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }


        /// <summary>
        /// Same singular or plural rule, applied to the note selection count.
        /// </summary>
        void controlNoteList_AfterSelectChanged(object sender, EventArgs e)
        {
            try
            {
                var count = this.controlNoteList.SelectedNotes.Count;

                if (count == 1)
                    this.ultraLabelCount.Text = SR.GetString("ONE_NOTE_SELECTED_TO_BE_LINKED");
                else
                    this.ultraLabelCount.Text = string.Format(SR.GetString("N_NOTES_SELECTED_TO_BE_LINKED"), count);
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }


        private void ultraButtonHelp_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the help page for this dialog, with this form as owner.
                Utilities.ShowHelp(this, "addlink.html");
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }


        /// <summary>
        /// The designer sets KeyPreview, so these keys reach the form even while a list has focus.
        /// F1 reuses the Help button handler, Escape closes with Cancel, and all other keys pass
        /// through unchanged.
        /// </summary>
        private void FormAddLink_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.F1)
                    ultraButtonHelp_Click(sender, e);
                else if (e.KeyCode == Keys.Escape)
                {
                    this.DialogResult = DialogResult.Cancel;
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }


        /// <summary>
        /// Removes all eight handlers, including those of the three lists this instance never
        /// subscribed to. The empty catch keeps any failure there from stopping the disposal of
        /// components and the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                this.controlEventList.AfterSelectChanged -= new EventHandler(this.controlEventList_AfterSelectChanged);
                this.controlEventList.DoubleClickEvent -= new EventHandler(this.controlEventList_DoubleClickEvent);
                this.controlTaskList.AfterSelectChanged -= new EventHandler(this.controlTaskList_AfterSelectChanged);
                this.controlTaskList.DoubleClickTask -= new EventHandler(this.controlTaskList_DoubleClickTask);
                this.controlNoteList.AfterSelectChanged -= new EventHandler(this.controlNoteList_AfterSelectChanged);
                this.controlNoteList.DoubleClickNote -= new EventHandler(this.controlNoteList_DoubleClickNote);
                this.controlContactList.ContactSelectionChanged -= new EventHandler(this.controlContactList_ContactSelectionChanged);
                this.controlContactList.DoubleClickContact -= new EventHandler(this.controlContactList_DoubleClickContact);
            }
            catch { }

            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }
    }
}
