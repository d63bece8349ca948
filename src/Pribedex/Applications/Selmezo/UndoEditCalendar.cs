/*
 * Undo steps for a calendar edit, for deleted calendars, locations, priorities, categories, notes,
 * tasks, distribution lists and contacts, and for a contact import. Each step captures state
 * before the change, either in its constructor or in a Delete* call, and Undo writes that state
 * back through the main form. Several steps swap the live state with the captured state during
 * Undo, so calling Undo again reapplies the change. Snapshots of data objects go through
 * Serializer.DeepClone, so later edits to the live objects do not reach them.
 * UndoDeleteCalendarGroup and UndoDeleteCalendar hand the work to inner steps (one per calendar or
 * per appointment) and replay them in the order they were captured.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Text;

using Infragistics.Win.UltraWinSchedule;

using Pribedex.Applications.Selmezo.Data;
using AppearanceData = Pribedex.Applications.Selmezo.Data.AppearanceData;

using ProtoBuf;
using Infragistics.Win;

namespace Pribedex.Applications.Selmezo
{
    #region UndoEditCalendar

    /// <summary>
    /// Puts a calendar's data, name and header appearance back to what they were when the step was
    /// built, so build it before the edit.
    /// </summary>
    public class UndoEditCalendar : UndoOperation
    {
        /// <summary>
        /// A deep copy, so edits made later to the calendar don't change it. Its CalendarID is also
        /// how Undo finds the calendar again.
        /// </summary>
        private CalendarData m_calendarData;
        /// <summary>
        /// The header appearance, held as settings rather than as a live appearance object.
        /// </summary>
        private AppearanceData m_appearance;

        string m_calendarName = "";
        string m_calendarId = "";

        public UndoEditCalendar(string operation, Owner calendar)
            : base(operation)
        {
            // Reads the calendar's current data, which becomes the state to restore.
            CalendarData data = Utilities.GetCalendarData(calendar);

            m_calendarName = calendar.Name;
            m_calendarData = Serializer.DeepClone(data);
            // The header appearance is cloned before conversion, so the settings come from a copy
            // and not from the live object.
            m_appearance = Utilities.AppearanceSettingsFromAppearance(
                    (AppearanceBase)calendar.HeaderAppearance.Clone());
        }

        public override void Undo()
        {
            try
            {
                // The calendar is found again by id, not held by reference. If no calendar has
                // that id, Undo does nothing and keeps its snapshot.
                Owner calendar = Utilities.GetCalendar(m_mainForm.CalendarInfo, m_calendarData.CalendarID);
                if (calendar != null)
                {
                    // The current state is captured before the Tag is replaced, so it can serve as
                    // the snapshot for the next call.
                    CalendarData data = Serializer.DeepClone(Utilities.GetCalendarData(calendar));
                    string calendarName = calendar.Name;
                    string calendarId = data.CalendarID;
                    AppearanceData appearance = Utilities.AppearanceSettingsFromAppearance(
                            (AppearanceBase)calendar.HeaderAppearance.Clone());

                    // Replaces the calendar's data as a whole with a new wrapper around the
                    // captured data.
                    calendar.Tag = new SerializableCalendarData(m_calendarData);

                    // The name is assigned only when it differs from the captured one.
                    if (calendar.Name != m_calendarName)
                    {
                        calendar.Name = m_calendarName;
                    }

                    // The appearance is replaced and refreshed only when the captured settings
                    // differ, so an edit that touched only data or name causes no appearance
                    // refresh.
                    if (Utilities.AppearancesAreDifferent(appearance, m_appearance))
                    {
                        calendar.HeaderAppearance =
                            Utilities.AppearanceFromAppearanceSettings(m_appearance);
                        m_mainForm.RefreshCalendarAppearance(calendar);
                    }

                    // The calendar list and the item control are updated whether or not anything
                    // visible changed.
                    m_mainForm.UpdateCalendarList();

                    m_mainForm.ControlCalendarItems.UpdateCalendarAppearance(calendar);

                    // Stores the state read at the start, so the next Undo brings back the edited
                    // values. Repeated calls alternate between the two states.
                    m_calendarData = data;
                    m_calendarName = calendarName;
                    m_calendarId = calendarId;
                    m_appearance = appearance;
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw;
            }
        }
    }
    #endregion

    #region UndoDeleteCalendarGroup
    /// <summary>
    /// Combines the deletion of several calendars, of any of the three kinds, into one undo step.
    /// </summary>
    public class UndoDeleteCalendarGroup : UndoOperation
    {
        #region Member Variables

        /// <summary>
        /// Inner steps for event calendars, one list per kind, each kept in the order
        /// DeleteCalendar was called.
        /// </summary>
        private List<UndoDeleteCalendar> m_deleteOperations =
            new List<UndoDeleteCalendar>();
        private List<UndoDeleteTaskCalendar> m_deleteOperationsTasks =
            new List<UndoDeleteTaskCalendar>();
        private List<UndoDeleteNoteCalendar> m_deleteOperationsNotes =
            new List<UndoDeleteNoteCalendar>();

        #endregion

        #region Constructor
        public UndoDeleteCalendarGroup()
            : base(SR.GetString("DELETE_CALENDAR_GROUP"))
        {
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Delete a calendar and all the events in that calendar.
        /// </summary>
        /// <param name="calendar">The calendar to delete.</param>
        public void DeleteCalendar(
            Owner calendar)
        {
            // The calendar's kind comes from its Tag type, and an owner with any other Tag is not
            // recorded. Each inner step snapshots the calendar and its items during this call, so
            // call it before the calendar is removed.
            if (calendar.Tag is SerializableCalendarData)
            {
                m_deleteOperations.Add(new UndoDeleteCalendar(calendar));
            }
            else if (calendar.Tag is SerializableTaskCalendarData)
            {
                m_deleteOperationsTasks.Add(new UndoDeleteTaskCalendar(calendar));
            }
            else if (calendar.Tag is SerializableNoteCalendarData)
            {
                m_deleteOperationsNotes.Add(new UndoDeleteNoteCalendar(calendar));
            }
        }
        #endregion

        #region Undo
        public override void Undo()
        {
            try
            {
                // Undo each calendar
                foreach (UndoDeleteCalendar undoOperation in m_deleteOperations)
                {
                    // Event calendars are restored first, then task calendars, then note
                    // calendars. An exception from any inner step stops the rest and is rethrown.
                    undoOperation.Undo();
                }
                foreach (UndoDeleteTaskCalendar undoOperation in m_deleteOperationsTasks)
                {
                    undoOperation.Undo();
                }
                foreach (UndoDeleteNoteCalendar undoOperation in m_deleteOperationsNotes)
                {
                    undoOperation.Undo();
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw;
            }
        }
        #endregion
    }

    #endregion

    #region UndoDeleteCalendar
    /// <summary>
    /// Recreates a deleted event calendar and then restores its appointments.
    /// </summary>
    public class UndoDeleteCalendar : UndoOperation
    {
        #region Member Variables
        private CalendarData m_calendarData;
        private AppearanceData m_appearance;
        /// <summary>
        /// One inner step per appointment of the calendar, replayed in capture order.
        /// </summary>
        List<UndoDeleteEvent> m_deleteEventOperations = new List<UndoDeleteEvent>();

        string m_calendarName = "";
        #endregion

        #region Constructor
        public UndoDeleteCalendar(Owner calendar)
            : base(SR.GetString("DELETE_CALENDAR"))
        {
            // Must run before the deletion, because it reads the calendar and scans the main
            // form's appointments for those it owns.
            CalendarData data = Utilities.GetCalendarData(calendar);

            m_calendarName = calendar.Name;
            m_calendarData = Serializer.DeepClone(data);
            m_appearance = Utilities.AppearanceSettingsFromAppearance(
                    (AppearanceBase)calendar.HeaderAppearance.Clone());

            // Capture the events in this calendar, recurring roots first, so they can be restored.
            foreach (Appointment appointment in m_mainForm.CalendarInfo.Appointments)
            {
                // Appointments are matched to the calendar by owner reference.
                if (appointment.Owner == calendar && appointment.IsRecurringAppointmentRoot)
                {
                    UndoDeleteEvent undoOperation = new UndoDeleteEvent();
                    undoOperation.DeleteEvent(appointment);
                    m_deleteEventOperations.Add(undoOperation);
                }
            }

            foreach (Appointment appointment in m_mainForm.CalendarInfo.Appointments)
            {
                if (appointment.Owner == calendar && !appointment.IsRecurringAppointmentRoot)
                {
                    UndoDeleteEvent undoOperation = new UndoDeleteEvent();
                    undoOperation.DeleteEvent(appointment);
                    m_deleteEventOperations.Add(undoOperation);
                }
            }

        }
        #endregion

        #region Undo
        public override void Undo()
        {
            try
            {
                // Acts only when no calendar with the captured id exists. Calling Undo while the
                // calendar is present therefore does nothing and adds no events twice.
                if (Utilities.GetCalendar(m_mainForm.CalendarInfo, m_calendarData.CalendarID) == null)
                {
                    // Creates an empty calendar under the captured name, which then takes on the
                    // captured identity below.
                    Owner owner = m_mainForm.CreateNewCalendar(m_calendarName, String.Empty, false, false, false);

                    owner.Tag = new SerializableCalendarData(m_calendarData);
                    owner.HeaderAppearance = Utilities.AppearanceFromAppearanceSettings(m_appearance);
                    // Setting Key to the captured CalendarID gives the new calendar the id it had
                    // before deletion.
                    owner.Key = m_calendarData.CalendarID;

                    m_mainForm.UpdateCalendarList();
                    // Takes a fresh snapshot from the recreated calendar, so the field matches
                    // what now exists.
                    m_calendarData = Serializer.DeepClone(Utilities.GetCalendarData(owner));

                    // Events are restored only after the calendar has been created, keyed and
                    // listed.
                    foreach (UndoDeleteEvent eventData in m_deleteEventOperations)
                    {
                        eventData.Undo();
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw;
            }
        }
        #endregion
    }
    #endregion

    #region UndoDeleteLocation
    /// <summary>
    /// Restores deleted locations by adding the same objects back to the main form.
    /// </summary>
    public class UndoDeleteLocation : UndoOperation
    {
        #region Member Variables
        List<EventLocation> m_locations = new List<EventLocation>();
        #endregion

        #region Constructor
        public UndoDeleteLocation()
            : base(SR.GetString("DELETE_LOCATION"))
        {
        }
        #endregion

        #region Public Methods
        public void DeleteLocation(EventLocation location)
        {
            try
            {
                // A location passed twice is stored once.
                if (!m_locations.Contains(location))
                {
                    m_locations.Add(location);
                }

                // The step's name switches to the plural form once two or more distinct locations
                // are held.
                if (m_locations.Count > 1)
                {
                    m_operation = SR.GetString("DELETE_LOCATIONS");
                }

            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw;
            }
        }
        #endregion

        #region Undo
        public override void Undo()
        {
            try
            {
                foreach (EventLocation location in m_locations)
                {
                    // Adds each location back in the order it was deleted.
                    m_mainForm.Locations.AddLocation(location);
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw;
            }
        }
        #endregion
    }
    #endregion

    #region UndoDeletePriority
    /// <summary>
    /// Restores deleted priorities by creating new ones with the same values.
    /// </summary>
    public class UndoDeletePriority : UndoOperation
    {
        #region Member Variables
        List<Priority> m_priorities = new List<Priority>();
        #endregion

        #region Constructor
        public UndoDeletePriority()
            : base(SR.GetString("DELETE_PRIORITY"))
        {
        }
        #endregion

        #region Public Methods
        public void DeletePriority(Priority Priority)
        {
            try
            {
                // A priority passed twice is stored once, and the name turns plural once two or
                // more are held.
                if (!m_priorities.Contains(Priority))
                {
                    m_priorities.Add(Priority);
                }

                if (m_priorities.Count > 1)
                {
                    m_operation = SR.GetString("DELETE_PRIORITIES");
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw;
            }
        }
        #endregion

        #region Undo
        public override void Undo()
        {
            try
            {
                // The saved objects are not added back. Instead the main form's priority list
                // creates a new priority for each one, and the saved values are copied into it.
                List<Priority> newList = new List<Priority>();
                foreach (Priority priority in m_priorities)
                {
                    Priority newPriority = m_mainForm.Priorities.CreateNewPriority();
                    newPriority.InitializeFromPriority(priority);
                    newList.Add(newPriority);
                }
                // From now on the list holds the newly created priorities, so a later call copies
                // from those.
                m_priorities = newList;
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw;
            }
        }
        #endregion
    }
    #endregion

    #region UndoDeleteCategory
    /// <summary>
    /// Restores deleted categories by adding the same objects back, with the same duplicate check
    /// and plural renaming as locations.
    /// </summary>
    public class UndoDeleteCategory : UndoOperation
    {
        #region Member Variables
        List<Category> m_categories = new List<Category>();
        #endregion

        #region Constructor
        public UndoDeleteCategory()
            : base(SR.GetString("DELETE_CATEGORY"))
        {
        }
        #endregion

        #region Public Methods
        public void DeleteCategory(Category category)
        {
            try
            {
                if (!m_categories.Contains(category))
                {
                    m_categories.Add(category);
                }

                if (m_categories.Count > 1)
                {
                    m_operation = SR.GetString("DELETE_CATEGORIES");
                }                
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw;
            }
        }
        #endregion

        #region Undo
        public override void Undo()
        {
            try
            {
                foreach (Category category in m_categories)
                {
                    // Adds each category back in the order it was deleted.
                    m_mainForm.Categories.AddCategory(category);
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw;
            }
        }
        #endregion
    }
    #endregion

    #region UndoDeleteNote

    /// <summary>
    /// Keeps each deleted note as the bytes from Appointment.Save together with its UID, and
    /// rebuilds the notes from those bytes in Undo.
    /// </summary>
    public class UndoDeleteNote : UndoOperation
    {
        #region Member Variables

        List<byte[]> m_noteBytesList = new List<byte[]>();
        /// <summary>
        /// UIDs in the same order as the byte list. They are used to skip duplicates and are
        /// exposed to callers.
        /// </summary>
        StringCollection m_noteIds = new StringCollection();

        #endregion

        #region Contructor

        public UndoDeleteNote()
            : base(SR.GetString("DELETE_NOTE"))
        {
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Returns the live collection, not a copy, so changes a caller makes to it affect this
        /// step.
        /// </summary>
        public StringCollection DeletedNoteIds
        {
            get { return m_noteIds; }
        }

        public void DeleteNote(Appointment appointment)
        {
            try
            {
                // Appointments that are not notes are ignored.
                if (!(appointment.Tag is SerializableNoteData))
                    return;

                NoteData data = Utilities.GetNoteData(appointment);

                if (!m_noteIds.Contains(data.UID))
                {
                    // The bytes and the UID are added together, so the two lists keep the same
                    // length and order.
                    m_noteBytesList.Add(appointment.Save());
                    m_noteIds.Add(data.UID);
                }

                // The name turns plural once two or more distinct notes are held.
                if (m_noteIds.Count > 1)
                {
                    m_operation = SR.GetString("DELETE_NOTES");
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw;
            }
        }

        #endregion

        #region Undo

        public override void Undo()
        {
            try
            {
                foreach (byte[] noteBytes in m_noteBytesList)
                {
                    try
                    {
                        // The rebuilt appointment is a separate object. Its UID is used to look
                        // for the original.
                        Appointment undoAppointment = Appointment.FromBytes(noteBytes);

                        if (undoAppointment.Tag is SerializableNoteData)
                        {
                            Appointment appointment = Utilities.GetAppointmentFromId(
                                Utilities.GetNoteData(undoAppointment).UID);

                            // If the original is still in the collection, it is un-removed and
                            // shown again in place. Otherwise the rebuilt copy is added.
                            if (appointment != null)
                            {
                                appointment.IsRemoved = false;
                                appointment.Visible = true;
                            }
                            else
                            {
                                m_mainForm.CalendarInfo.Appointments.Add(undoAppointment);
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        #endregion
    }

    #endregion

    #region UndoDeleteTask

    /// <summary>
    /// Works like UndoDeleteNote for tasks. It also stamps each restored task with the current time
    /// and a higher sequence number.
    /// </summary>
    public class UndoDeleteTask : UndoOperation
    {
        #region Member Variables

        List<byte[]> m_taskBytesList = new List<byte[]>();
        StringCollection m_taskIds = new StringCollection();

        #endregion

        #region Contructor

        public UndoDeleteTask()
            : base(SR.GetString("DELETE_TASK"))
        {
        }

        #endregion

        #region Public Methods

        public StringCollection DeletedTaskIds
        {
            get { return m_taskIds; }
        }

        public void DeleteTask(Appointment appointment)
        {
            try
            {
                if (!(appointment.Tag is SerializableTaskData))
                    return;

                TaskData data = Utilities.GetTaskData(appointment);

                if (!m_taskIds.Contains(data.UID))
                {
                    m_taskBytesList.Add(appointment.Save());
                    // The bytes and the UID are added together, so the two lists keep the same
                    // length and order.
                    m_taskIds.Add(data.UID);
                }

                if (m_taskIds.Count > 1)
                {
                    m_operation = SR.GetString("DELETE_TASKS");
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw;
            }
        }

        #endregion

        #region Undo

        public override void Undo()
        {
            try
            {
                foreach (byte[] taskBytes in m_taskBytesList)
                {
                    try
                    {
                        Appointment undoAppointment = Appointment.FromBytes(taskBytes);

                        if (undoAppointment.Tag is SerializableTaskData)
                        {
                            // Data read from the rebuilt copy, used only to find the original by
                            // UID.
                            TaskData data = Utilities.GetTaskData(undoAppointment);
                            Appointment appointment = Utilities.GetAppointmentFromId(
                                data.UID);

                            if (appointment != null)
                            {
                                appointment.IsRemoved = false;
                                appointment.Visible = true;

                                // When the original is found, its own task data is updated rather
                                // than the copy's.
                                data = Utilities.GetTaskData(appointment);
                                data.TimeStampTicks = Utilities.GetCurrentTimestamp().Ticks;
                                // The timestamp is set to now and the sequence number goes up by
                                // one (for example 4 becomes 5). The Tag then gets a new wrapper
                                // around the changed data.
                                data.SequenceNumber++;
                                appointment.Tag = new SerializableTaskData(data);
                            }
                            else
                            {
                                // When the original is gone, the rebuilt copy is added and its
                                // data gets the same timestamp and sequence update.
                                m_mainForm.CalendarInfo.Appointments.Add(undoAppointment);

                                data.TimeStampTicks = Utilities.GetCurrentTimestamp().Ticks;
                                data.SequenceNumber++;
                                undoAppointment.Tag = new SerializableTaskData(data);
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        #endregion
    }

    #endregion

    #region UndoDeleteDistributionList
    /// <summary>
    /// Restores the distribution lists to a snapshot of the whole contact list.
    /// </summary>
    public class UndoDeleteDistributionList : UndoOperation
    {
        #region Member Variables
        private ContactDataList m_contactList;
        #endregion

        #region Constructor
        /// <summary>
        /// The snapshot is taken here, so the step must be built before the lists are deleted.
        /// </summary>
        public UndoDeleteDistributionList()
            : base(SR.GetString("DELETE_DISTRIBUTION_LIST"))
        {
            // Capture the contact list.
            m_contactList = Serializer.DeepClone(m_mainForm.Contacts.List);
        }
        #endregion

        #region Undo
        public override void Undo()
        {
            try
            {
                // The current state is cloned first, so it can be restored by the next call.
                ContactDataList newDataForRedo = Serializer.DeepClone(m_mainForm.Contacts.List);

                // Reset the data back to what we originally captured.
                m_mainForm.Contacts.List.DistributionLists.Clear();
                // Only DistributionLists is replaced. The Contacts collection is left as it is.
                m_mainForm.Contacts.List.DistributionLists.AddRange(m_contactList.DistributionLists);

                // Swaps in the state from before this call, so repeated calls alternate between
                // the two.
                m_contactList = newDataForRedo;
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw;
            }
        }
        #endregion
    }
    #endregion

    #region UndoDeleteContacts
    /// <summary>
    /// Restores the Contacts collection to a snapshot taken when the step was built, before the
    /// deletion. Distribution lists are not touched.
    /// </summary>
    public class UndoDeleteContacts : UndoOperation
    {
        #region Member Variables
        private ContactDataList m_contactList;
        #endregion

        #region Constructor - (operation)
        public UndoDeleteContacts(string operation)
            : base(operation)
        {
            // Capture the contact list.
            m_contactList = Serializer.DeepClone(m_mainForm.Contacts.List);
        }
        #endregion

        #region Undo
        public override void Undo()
        {
            try
            {
                ContactDataList newDataForRedo = Serializer.DeepClone(m_mainForm.Contacts.List);

                // Reset the data back to what we originally captured.
                m_mainForm.Contacts.List.Contacts.Clear();
                // Replaces the whole Contacts collection with the captured contacts, instead of
                // re-adding only the deleted ones.
                m_mainForm.Contacts.List.Contacts.AddRange(m_contactList.Contacts);

                // Swaps in the state from before this call, so the next call reapplies the
                // deletion.
                m_contactList = newDataForRedo;
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw;
            }
        }
        #endregion
    }
    #endregion

    #region UndoImportContacts
    /// <summary>
    /// Built before an import. Its Undo replaces the whole Contacts collection with the pre-import
    /// snapshot, which drops every contact added since.
    /// </summary>
    public class UndoImportContacts : UndoOperation
    {
        #region Member Variables
        private ContactDataList m_contactList;
        #endregion

        #region Constructor - (operation)
        public UndoImportContacts(string operation)
            : base(operation)
        {
            // Capture the contact list.
            m_contactList = Serializer.DeepClone(m_mainForm.Contacts.List);
        }
        #endregion

        #region Undo
        public override void Undo()
        {
            try
            {
                ContactDataList newDataForRedo = Serializer.DeepClone(m_mainForm.Contacts.List);

                // Reset the data back to what we originally captured.
                m_mainForm.Contacts.List.Contacts.Clear();
                m_mainForm.Contacts.List.Contacts.AddRange(m_contactList.Contacts);
                
                // Swaps in the state from before this call, so the next call brings the imported
                // contacts back.
                m_contactList = newDataForRedo;
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw;
            }
        }
        #endregion
    }
    #endregion
}
