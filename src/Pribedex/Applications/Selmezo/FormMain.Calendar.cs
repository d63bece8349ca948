using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Infragistics.Win.UltraWinSchedule;
using Pribedex.Applications.Selmezo.Data;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// The main window's calendar data: the calendars (owners), events, tasks and notes of the
    /// calendar info, the contacts, and the settings-backed members that come with them.
    /// </summary>
    public partial class FormMain
    {
        #region Constants

        /// <summary>File of the calendar data, in the data folder.</summary>
        public const string CALENDAR_INFO_FILE = "CalendarInfo.bin";

        #endregion

        #region Fields

        private UltraCalendarInfo m_calendarInfo = new UltraCalendarInfo();
        private DateTime m_firstDisplayedDate = DateTime.Today;
        private DateTime m_lastDisplayedDate = DateTime.Today;

        /// <summary>
        /// Raised when calendars are added, removed or renamed, so that the calendar lists refresh.
        /// </summary>
        public event EventHandler CalendarListChanged;

        /// <summary>
        /// Raised when appointments must be shown again (visibility or appearance changed).
        /// </summary>
        public event EventHandler VisibleAppointmentsChanged;

        #endregion

        #region Joining pieces

        /// <summary>
        /// Gives the dates the active view shows (FormMain.Views.cs).
        /// </summary>
        partial void GetDisplayedDates(ref DateTime first, ref DateTime last);

        /// <summary>
        /// Gives the name of the calendar new items go to, from the settings (FormMain.Settings.cs).
        /// </summary>
        partial void GetSelectedCalendarName(ref string name);

        /// <summary>
        /// Makes a calendar the one new items go to, in the settings (FormMain.Settings.cs).
        /// </summary>
        partial void SetSelectedCalendarName(string name);

        /// <summary>
        /// Loads the contacts from the data folder (FormMain.Contacts.cs).
        /// </summary>
        partial void LoadContacts(string folder);

        /// <summary>
        /// Saves the contacts into the data folder (FormMain.Contacts.cs).
        /// </summary>
        partial void SaveContacts(string folder);

        /// <summary>
        /// Puts the creation of a task or note calendar onto the undo stack (FormMain.Undo.cs).
        /// </summary>
        partial void AddNewCalendarUndo(object calendarData, string undoText);

        /// <summary>
        /// Answers an appointment that was moved in a view: its reminder is due anew (FormMain.Reminders.cs).
        /// </summary>
        partial void OnAppointmentMoved(Appointment appointment);

        /// <summary>
        /// Gives the text of the current language for a string name (FormMain.Messages.cs).
        /// </summary>
        partial void TranslateText(string name, ref string text);

        /// <summary>
        /// Asks the user a yes/no question in the program's message box (FormMain.Messages.cs).
        /// </summary>
        partial void AskQuestion(string text, string caption, ref DialogResult result);

        /// <summary>
        /// Gets the text of the current language for a string name, or the English fallback.
        /// </summary>
        private string GetText(string name, string fallback)
        {
            string text = null;
            TranslateText(name, ref text);
            return string.IsNullOrEmpty(text) ? fallback : text;
        }

        /// <summary>
        /// Asks the user a yes/no question; true when the answer is yes.
        /// </summary>
        private bool Confirm(string text, string caption)
        {
            DialogResult result = DialogResult.None;
            AskQuestion(text, caption, ref result);
            if (result == DialogResult.None)
            {
                result = MessageBox.Show(this, text, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            }
            return result == DialogResult.Yes;
        }

        /// <summary>
        /// Asks whether to delete the selected items (with its "don't ask me again" box), unless
        /// the user turned the deletion prompt off; true when the items may go.
        /// </summary>
        private bool ConfirmDeletion()
        {
            if (!ProgramSettings.ShowDeletionPrompt)
                return true;
            using (FormConfirmDeletion question = new FormConfirmDeletion(GetText("DELETE_QUESTION", "Delete?"), GetText("ARE_YOU_SURE_YOU_WANT_TO_DELETE_THE_SELECTED_ITEM", "Are you sure you want to delete the selected item?")))
            {
                return question.ShowDialog(this) == DialogResult.Yes;
            }
        }

        partial void LoadCalendarData(string folder)
        {
            Utilities.CalendarInfo = m_calendarInfo;
            InitializeItemCommands();
            try
            {
                string calendarFile = Path.Combine(folder, CALENDAR_INFO_FILE);
                if (File.Exists(calendarFile))
                {
                    m_calendarInfo.Load(calendarFile, CalendarInfoCategories.All);
                    // The events show in their calendars' colours.
                    foreach (Appointment appointment in m_calendarInfo.Appointments)
                    {
                        ApplyCalendarAppearance(appointment);
                    }
                }

                LoadContacts(folder);
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
            // The status bar counts and the item lists follow every item added or removed (editors, views, imports).
            m_calendarInfo.AfterAppointmentAdded += delegate { OnItemsAddedOrRemoved(); };
            m_calendarInfo.AfterAppointmentRemoved += delegate { OnItemsAddedOrRemoved(); };
        }

        /// <summary>
        /// Counts the items again in the status bar and has the event, task and note lists
        /// refreshed (once, after a burst of changes); not while a database batch comes in.
        /// </summary>
        private void OnItemsAddedOrRemoved()
        {
            if (this.InvokeRequired || !this.ProcessEventsListView)
            {
                return;
            }
            UpdateStatusBar();
            if (this.EventListView != null)
            {
                this.EventListView.ListView.ForceRefreshEventList(false, false);
                this.TaskListView.ListView.ForceRefreshTaskList(false);
                this.NoteListView.ListView.ForceRefreshNoteList(false);
            }
        }

        partial void SaveCalendarData()
        {
            string folder = this.DataFolder;
            m_calendarInfo.Save(Path.Combine(folder, CALENDAR_INFO_FILE), CalendarInfoCategories.All);
            SaveContacts(folder);
        }

        partial void ProcessToolClick(string key)
        {
            switch (key)
            {
                case "Undo":
                    Undo();
                    break;
                case "Delete":
                    // The task, note or contact list in front deletes its selected rows (undated items never join SelectedAppointments).
                    if (m_formTaskListView != null && this.ActiveMdiChild == m_formTaskListView)
                        m_formTaskListView.ListView.DeleteTasks(m_formTaskListView.ListView.SelectedTasks);
                    else if (m_formNoteListView != null && this.ActiveMdiChild == m_formNoteListView)
                        m_formNoteListView.ListView.DeleteNotes(m_formNoteListView.ListView.SelectedNotes);
                    else if (m_formContactListView != null && this.ActiveMdiChild == m_formContactListView)
                        DeleteContacts(m_formContactListView.ListViewContacts.SelectedContacts);
                    else if (m_calendarInfo.SelectedAppointments.Count == 0 && m_controlCalendarItems != null && m_controlCalendarItems.SelectedCalendar != null)
                        DeleteSelectedCalendar(true); // the calendar selected in the pane (its context menu)
                    else
                        DeleteSelectedAppointments();
                    break;
                case "Open":
                    // The item right-clicked in the list in front opens in its editor (a note in the note editor, as the note list's Open Note does).
                    if (this.ActiveMdiChild == m_formTaskListView && m_formTaskListView.ListView.SelectedTasks.Count > 0)
                        OpenItemEditor(m_formTaskListView.ListView.SelectedTasks[0], true);
                    else if (this.ActiveMdiChild == m_formNoteListView && m_formNoteListView.ListView.SelectedNotes.Count > 0)
                        this.DetailsPane.CurrentObject = m_formNoteListView.ListView.EditNote(m_formNoteListView.ListView.SelectedNotes[0]);
                    else if (m_calendarInfo.SelectedAppointments.Count > 0)
                        OpenItemEditor(m_calendarInfo.SelectedAppointments[0], true);
                    break;
                case "Go To Today":
                    GoToTodayNow();
                    break;
                default:
                    ProcessItemToolClick(key);
                    break;
            }
        }

        partial void AppendItemCounts(ref string statusText)
        {
            int events = 0;
            int tasks = 0;
            int notes = 0;
            foreach (Appointment appointment in m_calendarInfo.Appointments)
            {
                // An occurrence changed or deleted within its series belongs to the series: it is no item of its own.
                if (appointment.IsVariance) continue;
                if (appointment.Tag is SerializableTaskData) tasks++;
                else if (appointment.Tag is SerializableNoteData) notes++;
                else events++;
            }
            statusText = string.Format("{0}    {1} / {2} / {3}", statusText, events, tasks, notes).Trim();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the calendar data: the calendars (owners) and their events, tasks and notes.
        /// </summary>
        public UltraCalendarInfo CalendarInfo
        {
            get { return m_calendarInfo; }
        }

        /// <summary>
        /// Gets the first date the active view shows.
        /// </summary>
        public DateTime FirstDisplayedDate
        {
            get
            {
                DateTime first = m_firstDisplayedDate;
                DateTime last = m_lastDisplayedDate;
                GetDisplayedDates(ref first, ref last);
                return first;
            }
        }

        /// <summary>
        /// Gets the last date the active view shows.
        /// </summary>
        public DateTime LastDisplayedDate
        {
            get
            {
                DateTime first = m_firstDisplayedDate;
                DateTime last = m_lastDisplayedDate;
                GetDisplayedDates(ref first, ref last);
                return last;
            }
        }

        /// <summary>
        /// Gets the event calendars that are shown.
        /// </summary>
        public List<Owner> VisibleCalendars
        {
            get
            {
                List<Owner> calendars = new List<Owner>();
                foreach (Owner owner in m_calendarInfo.Owners)
                {
                    if (owner.Visible && owner.Tag is SerializableCalendarData)
                    {
                        calendars.Add(owner);
                    }
                }
                return calendars;
            }
        }

        /// <summary>
        /// Gets or sets the event calendar new events go to: the one named in the settings, else the first.
        /// </summary>
        public Owner DefaultCalendar
        {
            get { return GetDefaultCalendar<SerializableCalendarData>(false); }
            set
            {
                if (value != null)
                {
                    SetSelectedCalendarName(value.Name);
                }
            }
        }

        /// <summary>
        /// Gets the default event calendar, or the first event calendar that is not locked.
        /// </summary>
        public Owner DefaultUnlockedEventCalendar
        {
            get { return GetDefaultCalendar<SerializableCalendarData>(true); }
        }

        /// <summary>
        /// Gets the default event calendar, or the first calendar that is not locked.
        /// </summary>
        public Owner DefaultUnlockedCalendar
        {
            get { return GetDefaultCalendar<SerializableCalendarData>(true); }
        }

        /// <summary>
        /// Gets the task calendar new tasks go to.
        /// </summary>
        public Owner DefaultTaskCalendar
        {
            get { return GetDefaultCalendar<SerializableTaskCalendarData>(false); }
        }

        #endregion

        #region Calendars

        /// <summary>
        /// Finds the calendar of the given kind named in the settings, else the first one of that
        /// kind (optionally only among unlocked ones).
        /// </summary>
        private Owner GetDefaultCalendar<T>(bool unlockedOnly) where T : class
        {
            Owner first = null;
            string selectedName = null;
            GetSelectedCalendarName(ref selectedName);
            foreach (Owner owner in m_calendarInfo.Owners)
            {
                if (!(owner.Tag is T) || (unlockedOnly && owner.Locked))
                {
                    continue;
                }
                if (owner.Name == selectedName)
                {
                    return owner;
                }
                if (first == null)
                {
                    first = owner;
                }
            }
            return first;
        }

        /// <summary>
        /// Finds a calendar by its name (case ignored); null when there is none.
        /// </summary>
        /// <param name="name">The calendar name.</param>
        public Owner GetCalendar(string name)
        {
            foreach (Owner owner in m_calendarInfo.Owners)
            {
                if (owner != m_calendarInfo.Owners.UnassignedOwner &&
                    string.Equals(owner.Name, name, StringComparison.OrdinalIgnoreCase))
                {
                    return owner;
                }
            }
            return null;
        }

        /// <summary>
        /// Creates an event calendar.
        /// </summary>
        /// <param name="name">The name; made unique when a calendar has it already.</param>
        /// <param name="undoText">The undo text of the action (empty when it is not undoable).</param>
        /// <param name="showProperties">Whether to open the new calendar's properties (not done here yet).</param>
        /// <param name="makeDefault">Whether new events go to the new calendar from now on.</param>
        /// <param name="addUndo">Whether the creation goes onto the undo stack.</param>
        /// <returns>The new calendar.</returns>
        public Owner CreateNewCalendar(string name, string undoText, bool showProperties, bool makeDefault, bool addUndo)
        {
            CalendarData data = new CalendarData();
            data.CalendarID = Guid.NewGuid().ToString();
            Owner calendar = AddCalendar(name, new SerializableCalendarData(data), data.CalendarID, makeDefault);
            if (addUndo && !string.IsNullOrEmpty(undoText))
            {
                AddNewCalendarUndo(data, undoText);
            }
            return calendar;
        }

        /// <summary>
        /// Creates a task calendar (see <see cref="CreateNewCalendar"/>).
        /// </summary>
        public Owner CreateNewTaskCalendar(string name, string undoText, bool showProperties, bool makeDefault, bool addUndo)
        {
            TaskCalendarData data = new TaskCalendarData();
            data.CalendarID = Guid.NewGuid().ToString();
            Owner calendar = AddCalendar(name, new SerializableTaskCalendarData(data), data.CalendarID, makeDefault);
            if (addUndo && !string.IsNullOrEmpty(undoText))
            {
                AddNewCalendarUndo(data, undoText);
            }
            return calendar;
        }

        /// <summary>
        /// Creates a note calendar (see <see cref="CreateNewCalendar"/>).
        /// </summary>
        public Owner CreateNewNoteCalendar(string name, string undoText, bool showProperties, bool makeDefault, bool addUndo)
        {
            NoteCalendarData data = new NoteCalendarData();
            data.CalendarID = Guid.NewGuid().ToString();
            Owner calendar = AddCalendar(name, new SerializableNoteCalendarData(data), data.CalendarID, makeDefault);
            if (addUndo && !string.IsNullOrEmpty(undoText))
            {
                AddNewCalendarUndo(data, undoText);
            }
            return calendar;
        }

        /// <summary>
        /// Adds an owner with a unique name and the given data to the calendar info.
        /// </summary>
        private Owner AddCalendar(string name, object data, string calendarId, bool makeDefault)
        {
            string baseName = string.IsNullOrEmpty(name) ? GetText("NEW_CALENDAR", "New Calendar") : name;
            string uniqueName = baseName;
            int number = 2;
            while (GetCalendar(uniqueName) != null)
            {
                uniqueName = string.Format("{0} ({1})", baseName, number++);
            }

            Owner calendar = m_calendarInfo.Owners.Add(calendarId, uniqueName);
            calendar.Tag = data;
            calendar.Visible = true;
            if (makeDefault)
            {
                SetSelectedCalendarName(uniqueName);
            }
            UpdateCalendarList();
            return calendar;
        }

        /// <summary>
        /// Deletes a calendar and its items.
        /// </summary>
        /// <param name="calendar">The calendar.</param>
        /// <param name="prompt">Whether the user confirms first.</param>
        /// <param name="save">Whether the data is saved afterwards.</param>
        /// <returns>True when the calendar was deleted.</returns>
        public bool DeleteCalendar(Owner calendar, bool prompt, bool save)
        {
            if (calendar == null || calendar == m_calendarInfo.Owners.UnassignedOwner)
            {
                return false;
            }
            if (prompt && !Confirm(calendar.Name, GetText("DELETE", "Delete")))
            {
                return false;
            }

            List<Appointment> items = new List<Appointment>();
            foreach (Appointment appointment in m_calendarInfo.Appointments)
            {
                if (appointment.Owner == calendar)
                {
                    items.Add(appointment);
                }
            }
            foreach (Appointment appointment in items)
            {
                appointment.Dispose();
            }
            m_calendarInfo.Owners.Remove(calendar);

            UpdateCalendarList();
            if (save)
            {
                SaveSettingsAndData();
            }
            return true;
        }

        /// <summary>
        /// Locks or unlocks a calendar (a locked calendar's items can't be edited).
        /// </summary>
        public void LockCalendar(Owner calendar, bool locked)
        {
            calendar.Locked = locked;
            UpdateCalendarListAppearance(calendar);
        }

        /// <summary>
        /// Tells the calendar lists that calendars were added, removed or renamed.
        /// </summary>
        public void UpdateCalendarList()
        {
            if (CalendarListChanged != null)
            {
                CalendarListChanged(this, EventArgs.Empty);
            }
            UpdateStatusBar();
        }

        /// <summary>
        /// Redraws the calendar lists after calendar appearances changed.
        /// </summary>
        public void UpdateCalendarListAppearance()
        {
            UpdateCalendarList();
        }

        /// <summary>
        /// Redraws the calendar lists after one calendar's appearance changed.
        /// </summary>
        public void UpdateCalendarListAppearance(Owner calendar)
        {
            UpdateCalendarList();
            if (m_controlCalendarItems != null)
            {
                m_controlCalendarItems.UpdateCalendarAppearance(calendar);
            }
        }

        #endregion

        #region Items

        /// <summary>
        /// Gets all tasks of all task calendars.
        /// </summary>
        public List<Appointment> GetAllTasks()
        {
            return GetItems<SerializableTaskData>();
        }

        /// <summary>
        /// Gets all notes of all note calendars.
        /// </summary>
        public List<Appointment> GetAllNotes()
        {
            return GetItems<SerializableNoteData>();
        }

        private List<Appointment> GetItems<T>() where T : class
        {
            List<Appointment> items = new List<Appointment>();
            foreach (Appointment appointment in m_calendarInfo.Appointments)
            {
                if (appointment.Tag is T)
                {
                    items.Add(appointment);
                }
            }
            return items;
        }

        /// <summary>
        /// Marks an event or task completed or not completed.
        /// </summary>
        /// <param name="appointment">The event or task.</param>
        /// <param name="completed">Whether it is completed.</param>
        /// <param name="addUndo">Whether the change is undoable (unused while no undo record exists for it).</param>
        public void CompleteItem(Appointment appointment, bool completed, bool addUndo)
        {
            SerializableTaskData taskData = appointment.Tag as SerializableTaskData;
            SerializableEventData eventData = appointment.Tag as SerializableEventData;
            if (taskData != null && taskData.Data != null)
            {
                taskData.Data.Completed = completed;
                taskData.Data.CompletedDateTicks = completed ? DateTime.Now.Ticks : 0;
                if (completed)
                {
                    taskData.Data.PercentComplete = 100;
                }
            }
            else if (eventData != null && eventData.Data != null)
            {
                eventData.Data.Completed = completed;
            }
            UpdateAppointmentAppearance(appointment);
        }

        /// <summary>
        /// Marks several events or tasks completed or not completed.
        /// </summary>
        public void CompleteItems(List<Appointment> appointments, bool completed, bool addUndo)
        {
            foreach (Appointment appointment in appointments)
            {
                CompleteItem(appointment, completed, addUndo);
            }
        }

        /// <summary>
        /// Deletes an appointment (a whole series when given its root).
        /// </summary>
        public void DeleteAppointment(Appointment appointment)
        {
            if (appointment == null)
            {
                return;
            }
            m_calendarInfo.SelectedAppointments.Clear();
            appointment.Dispose();
            UpdateVisibleAppointments(true);
        }

        /// <summary>
        /// Makes the given appointment the only selected one.
        /// </summary>
        public void SelectAppointment(Appointment appointment)
        {
            m_calendarInfo.SelectedAppointments.Clear();
            if (appointment != null)
            {
                m_calendarInfo.SelectedAppointments.Add(appointment);
                GoToDate(appointment.StartDateTime);
            }
        }

        /// <summary>
        /// Redraws an appointment after its data (category, priority, completion) changed: an event
        /// takes its calendar's look, and its row in the task or event list shows its new values.
        /// </summary>
        public void UpdateAppointmentAppearance(Appointment appointment)
        {
            ApplyCalendarAppearance(appointment);
            if (m_formTaskListView != null)
            {
                m_formTaskListView.ListView.RefreshTask(appointment);
                m_formEventListView.ListView.RefreshEvent(appointment);
            }
            UpdateVisibleAppointments(false);
        }

        /// <summary>
        /// Gives an event the look (colours) of its calendar, unless it has an appearance of its own.
        /// </summary>
        private static void ApplyCalendarAppearance(Appointment appointment)
        {
            EventData eventData = Utilities.GetEventData(appointment);
            if (eventData != null && eventData.CustomAppearance == null && appointment.Owner != null)
            {
                appointment.Appearance = (Infragistics.Win.AppearanceBase)appointment.Owner.HeaderAppearance.Clone();
            }
        }

        /// <summary>
        /// Shows again the appointments that are visible (e.g. after calendars were shown or hidden).
        /// </summary>
        /// <param name="updateList">Whether the item lists are rebuilt too.</param>
        public void UpdateVisibleAppointments(bool updateList)
        {
            if (VisibleAppointmentsChanged != null)
            {
                VisibleAppointmentsChanged(this, EventArgs.Empty);
            }
            if (updateList)
            {
                OnItemsAddedOrRemoved();
            }
            this.Invalidate(true);
        }

        /// <summary>
        /// Shows an appointment again after it changed; it stays visible only while its calendar is.
        /// </summary>
        public void UpdateVisibleAppointment(Appointment appointment, List<Owner> visibleCalendars, bool updateList)
        {
            appointment.Visible = appointment.Owner == null || visibleCalendars.Contains(appointment.Owner);
            UpdateVisibleAppointments(updateList);
        }

        /// <summary>
        /// Makes a new event (not yet added to the calendar data; its editor adds it when saved):
        /// one hour on the active day, starting at the next full hour.
        /// </summary>
        /// <param name="calendar">The calendar of the event; null for the default calendar.</param>
        /// <returns>The new event.</returns>
        public Appointment CreateNewEvent(Owner calendar)
        {
            DateTime day = m_calendarInfo.ActiveDay != null ? m_calendarInfo.ActiveDay.Date : DateTime.Today;
            DateTime start = day.AddHours(Math.Min(DateTime.Now.Hour + 1, 23));
            Appointment appointment = new Appointment(start, start.AddHours(1));
            appointment.Owner = calendar != null ? calendar : this.DefaultUnlockedEventCalendar;

            EventData eventData = new EventData();
            eventData.UID = Guid.NewGuid().ToString();
            appointment.Tag = new SerializableEventData(eventData);
            return appointment;
        }

        /// <summary>
        /// Deletes the selected appointments.
        /// </summary>
        public async System.Threading.Tasks.Task DeleteSelectedAppointments()
        {
            List<Appointment> selected = new List<Appointment>();
            foreach (Appointment appointment in m_calendarInfo.SelectedAppointments)
            {
                selected.Add(appointment);
            }
            await DeleteEvents(selected.ToArray(), true, true);
        }

        /// <summary>
        /// Deletes events (locked ones and those of locked calendars are kept).
        /// </summary>
        /// <param name="appointments">The events.</param>
        /// <param name="prompt">Whether the user confirms first.</param>
        /// <param name="addUndo">Whether the deletion is undoable.</param>
        /// <returns>The number of events deleted.</returns>
        public System.Threading.Tasks.Task<int> DeleteEvents(Appointment[] appointments, bool prompt, bool addUndo)
        {
            int deleted = 0;
            if (appointments.Length > 0 && (!prompt || ConfirmDeletion()))
            {
                m_calendarInfo.SelectedAppointments.Clear();
                UndoDeleteEvent undo = new UndoDeleteEvent();
                // Tasks and notes (the task and note lists delete through here) keep their own undo data.
                UndoDeleteTask undoTasks = new UndoDeleteTask();
                UndoDeleteNote undoNotes = new UndoDeleteNote();
                if (addUndo)
                    Utilities.UndoStack.BeginEdit(undo);
                foreach (Appointment selected in appointments)
                {
                    Appointment appointment = selected;
                    if (appointment.Locked || (appointment.Owner != null && appointment.Owner.Locked))
                    {
                        continue;
                    }
                    // An occurrence leaves its series (made a removed variance) unless the user
                    // asks for the whole series; the collection holds only series roots.
                    if (appointment.RecurringAppointmentRoot != null && !appointment.IsRecurringAppointmentRoot)
                    {
                        using (FormRecurringEventAction question = new FormRecurringEventAction(appointment.Subject, RecurringEventAction.DELETE, false))
                        {
                            if (prompt && question.ShowDialog(this) != DialogResult.OK)
                                continue;
                            if (prompt && question.Selection != RecurringEventSelection.OCCURRENCE)
                                appointment = appointment.RecurringAppointmentRoot;
                        }
                    }
                    undo.DeleteEvent(appointment);
                    undoTasks.DeleteTask(appointment);
                    undoNotes.DeleteNote(appointment);
                    // Removing it from the calendar disposes it too.
                    Utilities.DeleteAppointment(appointment, m_calendarInfo);
                    deleted++;
                }
                if (addUndo && undo.DeletedEventIds.Count == 0 && undoTasks.DeletedTaskIds.Count + undoNotes.DeletedNoteIds.Count > 0)
                    Utilities.UndoStack.BeginEdit(undoTasks.DeletedTaskIds.Count > 0 ? (UndoOperation)undoTasks : undoNotes);
                if (addUndo && undo.DeletedEventIds.Count + undoTasks.DeletedTaskIds.Count + undoNotes.DeletedNoteIds.Count > 0)
                    Utilities.UndoStack.EndEdit();
                else if (addUndo)
                    Utilities.UndoStack.CancelEdit();
                UpdateVisibleAppointments(true);
            }
            return System.Threading.Tasks.Task.FromResult(deleted);
        }

        /// <summary>
        /// Notes that an appointment was changed in a view (moved, resized): its data's sequence
        /// number goes up so that synchronisation sends it again.
        /// </summary>
        public System.Threading.Tasks.Task SetAppointmentModified(Appointment appointment)
        {
            SerializableEventData eventData = appointment.Tag as SerializableEventData;
            if (eventData != null && eventData.Data != null)
            {
                eventData.Data.SequenceNumber++;
            }
            UpdateAppointmentAppearance(appointment);
            return System.Threading.Tasks.Task.FromResult(0);
        }

        /// <summary>
        /// Moves an event to another calendar.
        /// </summary>
        public void AssignEventToCalendar(Appointment appointment, Owner calendar)
        {
            appointment.Owner = calendar;
            UpdateAppointmentAppearance(appointment);
        }

        /// <summary>
        /// Moves a task to another task calendar.
        /// </summary>
        public void AssignTaskToCalendar(Appointment appointment, Owner calendar)
        {
            appointment.Owner = calendar;
            UpdateAppointmentAppearance(appointment);
        }

        /// <summary>
        /// Moves a note to another note calendar.
        /// </summary>
        public void AssignNoteToCalendar(Appointment appointment, Owner calendar)
        {
            appointment.Owner = calendar;
            UpdateAppointmentAppearance(appointment);
        }

        /// <summary>
        /// Undoes the last undoable action.
        /// </summary>
        public void Undo()
        {
            if (Utilities.UndoStack.UndoEnabled)
            {
                Utilities.UndoStack.Undo();
                UpdateVisibleAppointments(true);
                // A contact step puts the contacts back without the contact list's events.
                if (m_formContactListView != null)
                    m_formContactListView.ListViewContacts.UpdateList();
            }
        }

        /// <summary>
        /// Shows the items again after the item display (categories, priorities, locations) changed.
        /// </summary>
        /// <param name="updateList">Whether the item lists are rebuilt too.</param>
        public void UpdateDisplayType(bool updateList)
        {
            UpdateVisibleAppointments(updateList);
        }

        /// <summary>
        /// Redraws a calendar and its items after its appearance changed.
        /// </summary>
        /// <param name="calendar">The calendar.</param>
        /// <param name="updateList">Whether the calendar lists are redrawn too.</param>
        public void UpdateCalendarAppearance(Owner calendar, bool updateList)
        {
            if (updateList)
            {
                UpdateCalendarListAppearance(calendar);
            }
            foreach (Appointment appointment in m_calendarInfo.Appointments)
            {
                if (appointment.Owner == calendar)
                {
                    ApplyCalendarAppearance(appointment);
                }
            }
            UpdateVisibleAppointments(false);
        }

        /// <summary>
        /// Redraws a calendar, its items and the calendar lists.
        /// </summary>
        public void RefreshCalendarAppearance(Owner calendar)
        {
            UpdateCalendarAppearance(calendar, true);
        }

        /// <summary>
        /// Redraws the time slots (working hours) of a calendar.
        /// </summary>
        public void UpdateTimeSlotAppearance(Owner calendar)
        {
            this.Invalidate(true);
        }

        #endregion

        #region Keys and restore

        /// <summary>
        /// Answers the program's keys pressed in a view (here or in the desktop calendar):
        /// Delete deletes the selected items, Ctrl+Z undoes, F5 shows today.
        /// </summary>
        /// <param name="keyUp">Whether the key was released (true) or pressed (false).</param>
        /// <param name="e">The key.</param>
        public void KeyEvent(bool keyUp, KeyEventArgs e)
        {
            if (keyUp)
            {
                return;
            }
            ResetIdleTime();
            if (e.KeyCode == Keys.Delete && !e.Control && !e.Alt && m_calendarInfo.SelectedAppointments.Count > 0)
            {
                e.Handled = true;
                DeleteSelectedAppointments();
            }
            else if (e.KeyCode == Keys.Z && e.Control)
            {
                e.Handled = true;
                Undo();
            }
            else if (e.KeyCode == Keys.F5)
            {
                e.Handled = true;
                GoToTodayNow();
            }
        }

        /// <summary>
        /// Replaces the calendar data with the one saved in a folder (a backup's CalendarInfo.bin).
        /// </summary>
        /// <param name="folder">The folder that holds the CalendarInfo.bin to restore.</param>
        /// <returns>True when the data was restored.</returns>
        public bool RestoreData(string folder)
        {
            string calendarFile = Path.Combine(folder, CALENDAR_INFO_FILE);
            if (!File.Exists(calendarFile))
            {
                return false;
            }
            try
            {
                m_calendarInfo.SelectedAppointments.Clear();
                m_calendarInfo.Load(calendarFile, CalendarInfoCategories.All);
                SaveSettingsAndData();
                UpdateCalendarList();
                UpdateVisibleAppointments(true);
                return true;
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
                return false;
            }
        }

        #endregion

        #region Dragging

        /// <summary>
        /// Calls <see cref="BeginDrag"/> (for BeginInvoke from the views).
        /// </summary>
        public delegate void BeginDragDelegate(Appointment appointment);

        /// <summary>
        /// Calls <see cref="EndDrag"/> (for Invoke from the views).
        /// </summary>
        public delegate System.Threading.Tasks.Task EndDragDelegate(Appointment appointment);

        private Appointment m_dragAppointment = null;
        private DateTime m_dragStart;
        private DateTime m_dragEnd;

        /// <summary>
        /// Notes the times of an appointment a view starts to drag.
        /// </summary>
        public void BeginDrag(Appointment appointment)
        {
            m_dragAppointment = appointment;
            m_dragStart = appointment.StartDateTime;
            m_dragEnd = appointment.EndDateTime;
            HideTooltip();
        }

        /// <summary>
        /// Ends the drag of an appointment: when it moved, it counts as modified and its reminder
        /// is checked again.
        /// </summary>
        public async System.Threading.Tasks.Task EndDrag(Appointment appointment)
        {
            bool moved = appointment != m_dragAppointment ||
                appointment.StartDateTime != m_dragStart || appointment.EndDateTime != m_dragEnd;
            m_dragAppointment = null;
            if (moved)
            {
                await SetAppointmentModified(appointment);
                OnAppointmentMoved(appointment);
            }
        }

        #endregion

        #region Navigation

        /// <summary>
        /// Shows the given date in the views.
        /// </summary>
        public void GoToDate(DateTime date)
        {
            // The views follow the selected day (week and year views) and the active day.
            m_calendarInfo.SelectedDateRanges.Add(date.Date, true);
            m_calendarInfo.ActiveDay = m_calendarInfo.GetDay(date.Date, true);
            m_firstDisplayedDate = date.Date;
            m_lastDisplayedDate = date.Date;
        }

        /// <summary>
        /// Shows today in the views.
        /// </summary>
        public void GoToTodayNow()
        {
            GoToDate(DateTime.Today);
        }

        #endregion
    }
}
