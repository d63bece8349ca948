/*
 * Undo records for three calendar edits: adding a category, changing priorities and changing
 * categories. Callers build a record and pass it each appointment before the edit, so the record
 * keeps the old values keyed by UID. Undo later looks each appointment up again, restores the
 * stored values and keeps the values it replaced, so a second Undo puts the edit back. Priority
 * and category restores stamp the data as a new change and replace the appointment's Tag. The
 * visible appointments are refreshed once at the end. Errors are logged through
 * ErrorHandler.StackError and rethrown.
 */
using System;
using System.Collections.Generic;
using Infragistics.Win.UltraWinSchedule;
using Pribedex.Applications.Selmezo.Data;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// Undoes creating a category by removing it by name. It follows renames so that name stays
    /// current, and it must be disposed to detach from m_mainForm.Categories.
    /// </summary>
    public class UndoNewCategory : UndoOperation, IDisposable
    {
        private String m_categoryName = "";

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="category"></param>
        public UndoNewCategory(Category category)
            : base(SR.GetString("NEW_CATEGORY"))
        {
            m_categoryName = category.Name;
            // While subscribed, m_mainForm.Categories holds a reference to this record, which
            // lasts until Dispose runs.
            m_mainForm.Categories.CategoryRenamedEvent += new Categories.CategoryRenamedEventHandler(Categories_CategoryRenamedEvent);
        }

        void Categories_CategoryRenamedEvent(object sender, CategoryRenamedEventArgs e)
        {
            try
            {
                // Only a rename of the tracked category matters; for example, renaming Work to
                // Office makes a later Undo remove Office instead of Work.
                if (e.OldName == m_categoryName)
                {
                    m_categoryName = e.NewName;
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                // A bare throw keeps the original stack trace after the error has been logged.
                throw;
            }
        }

        /// <summary>
        /// The user's previous action will be cancelled by this object.
        /// </summary>
        public override void Undo()
        {
            try
            {
                // Removes whatever name the category carries now, as kept current by the rename
                // handler.
                m_mainForm.Categories.RemoveCategory(m_categoryName);
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw;
            }
        }

        public void Dispose()
        {
            // A new delegate for the same handler on this instance compares equal to the one added
            // in the constructor, so this removes that subscription.
            m_mainForm.Categories.CategoryRenamedEvent -= new Categories.CategoryRenamedEventHandler(Categories_CategoryRenamedEvent);
        }

    }

    /// <summary>
    /// Holds the priorities that events and tasks had before a prioritize action, and restores them
    /// on Undo.
    /// </summary>
    public class UndoPrioritize : UndoOperation
    {
        public class AssignData
        {
            /// <summary>
            /// Records which kind was captured; Undo uses it only to skip other kinds and picks its
            /// branch from the appointment's current Tag.
            /// </summary>
            public DataType DataType;
            public string Id = "";
            public int PriorityId = 10;
        }

        private List<AssignData> m_assignmentList = new List<AssignData>();

        /// <summary>
        /// Constructor
        /// </summary>
        public UndoPrioritize()
            : base(SR.GetString("PRIORITIZE"))
        {
        }

        /// <summary>
        /// AssignmentList property returns the list of assignment data.
        /// </summary>
        public List<AssignData> AssignmentList
        {
            // Returns the live list, so callers can read or change the recorded entries directly.
            get { return m_assignmentList; }
        }

        /// <summary>
        /// PrioritizeEvent preserves the event's original priority before the new priority is set.
        /// </summary>
        /// <param name="appointment">The event before a priority change is made.</param>
        public void PrioritizeEvent(Appointment appointment)
        {
            try
            {
                // Appointments whose Tag is not event data are skipped without error.
                if (appointment.Tag is SerializableEventData)
                {
                    AssignData assign = new AssignData();
                    EventData data = Utilities.GetEventData(appointment);
                    assign.DataType = DataType.DATA_EVENT;
                    assign.Id = data.UID;
                    // This must be read before the new priority is applied, since this copy is
                    // what Undo restores.
                    assign.PriorityId = data.Priority;
                    m_assignmentList.Add(assign);
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw;
            }
        }

        /// <summary>
        /// PrioritizeTask preserves the task's original priority before the new priority is set.
        /// </summary>
        /// <param name="task">The task before a priority change is made.</param>
        public void PrioritizeTask(Appointment task)
        {
            try
            {
                // Same as PrioritizeEvent, but only task data is recorded.
                if (task.Tag is SerializableTaskData)
                {
                    AssignData assign = new AssignData();
                    TaskData data = Utilities.GetTaskData(task);
                    assign.DataType = DataType.DATA_TASK;
                    assign.Id = data.UID;
                    assign.PriorityId = data.Priority;
                    m_assignmentList.Add(assign);
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw;
            }
        }

        /// <summary>
        /// The user's previous action will be cancelled by this object.
        /// </summary>
        public override void Undo()
        {
            try
            {
                for (int i = 0; i < m_assignmentList.Count; i++)
                {
                    AssignData assign = m_assignmentList[i];
                    if (assign.DataType == DataType.DATA_EVENT || assign.DataType == DataType.DATA_TASK)
                    {
                        // Finds the appointment again by its UID; if none is found, the entry is
                        // skipped and keeps its stored value.
                        Appointment appt = Utilities.GetAppointmentFromId(assign.Id);
                        if (appt != null)
                        {
                            // The branch follows the appointment's current Tag type, not
                            // assign.DataType.
                            if (appt.Tag is SerializableEventData)
                            {
                                EventData data = Utilities.GetEventData(appt);
                                int prevPriorityId = data.Priority;
                                data.Priority = assign.PriorityId;
                                // The restore is stamped as a new change: the timestamp is set to
                                // now and the sequence number grows by one.
                                data.TimeStampTicks = Utilities.GetCurrentTimestamp().Ticks;
                                data.SequenceNumber = data.SequenceNumber + 1;
                                // Writing a new wrapper into Tag is how the edited data is stored
                                // on the appointment.
                                appt.Tag = new SerializableEventData(data);
                                // Keeping the replaced priority lets the entry act as its own
                                // redo. For example, recorded 3 and then changed to 7: Undo sets 3
                                // and stores 7, and a second Undo would set 7 again.
                                assign.PriorityId = prevPriorityId;
                                // Only event restores call Sync with the appointment's owner; the
                                // task branch does not.
                                m_mainForm.Sync(appt.Owner);
                            }
                            else if (appt.Tag is SerializableTaskData)
                            {
                                TaskData data = Utilities.GetTaskData(appt);
                                int prevPriorityId = data.Priority;
                                data.Priority = assign.PriorityId;
                                data.TimeStampTicks = Utilities.GetCurrentTimestamp().Ticks;
                                data.SequenceNumber = data.SequenceNumber + 1;
                                appt.Tag = new SerializableTaskData(data);
                                assign.PriorityId = prevPriorityId;
                            }
                        }
                    }
                }

                // Refreshes once after all entries, so an action on many items redraws one time.
                m_mainForm.UpdateVisibleAppointments(true);
                m_mainForm.UpdateDisplayType(false);
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw;
            }
        }
    }

    /// <summary>
    /// Holds the category lists of events, tasks and notes as they were before a categorize action,
    /// and restores them on Undo.
    /// </summary>
    public class UndoCategorize : UndoOperation
    {
        public class AssignData
        {
            public DataType DataType;
            public string Id = "";
            public List<string> Categories = new List<string>();
        }

        private List<AssignData> m_assignmentList = new List<AssignData>();

        /// <summary>
        /// Constructor
        /// </summary>
        public UndoCategorize()
            : base(SR.GetString("CATEGORIZE"))
        {
        }

        /// <summary>
        /// AssignmentList property returns the list of assignment data.
        /// </summary>
        public List<AssignData> AssignmentList
        {
            get { return m_assignmentList; }
        }

        /// <summary>
        /// CategorizeEvent preserves the event's original list of categories before a new list of categories are applied or removed.
        /// </summary>
        /// <param name="appointment">The event before a new list of categories are applied or removed.</param>
        public void CategorizeEvent(Appointment appointment)
        {
            try
            {
                if (appointment.Tag is SerializableEventData)
                {
                    AssignData assign = new AssignData();
                    EventData data = Utilities.GetEventData(appointment);
                    assign.DataType = DataType.DATA_EVENT;
                    assign.Id = data.UID;
                    // Copies the names into the record's own list, so later changes to
                    // data.Categories do not alter the snapshot.
                    assign.Categories.AddRange(data.Categories);
                    m_assignmentList.Add(assign);
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw;
            }
        }

        /// <summary>
        /// CategorizeTask preserves the task's original list of categories before a new list of categories are applied or removed.
        /// </summary>
        /// <param name="task">The task before a new list of categories are applied or removed.</param>
        public void CategorizeTask(Appointment task)
        {
            try
            {
                if (task.Tag is SerializableTaskData)
                {
                    AssignData assign = new AssignData();
                    TaskData data = Utilities.GetTaskData(task);
                    assign.DataType = DataType.DATA_TASK;
                    assign.Id = data.UID;
                    assign.Categories.AddRange(data.Categories);
                    m_assignmentList.Add(assign);
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw;
            }
        }

        /// <summary>
        /// CategorizeNote preserves the note's original list of categories before a new list of categories are applied or removed.
        /// </summary>
        /// <param name="note">The note before a new list of categories are applied or removed.</param>
        public void CategorizeNote(Appointment note)
        {
            try
            {
                // Notes are recorded only here; prioritizing has no note variant.
                if (note.Tag is SerializableNoteData)
                {
                    AssignData assign = new AssignData();
                    NoteData data = Utilities.GetNoteData(note);
                    assign.DataType = DataType.DATA_NOTE;
                    assign.Id = data.UID;
                    assign.Categories.AddRange(data.Categories);
                    m_assignmentList.Add(assign);
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw;
            }
        }

        /// <summary>
        /// The user's previous action will be cancelled by this object.
        /// </summary>
        public override void Undo()
        {
            try
            {
                for (int i = 0; i < m_assignmentList.Count; i++)
                {
                    AssignData assign = m_assignmentList[i];
                    // Entries of any other DataType are passed over.
                    if (assign.DataType == DataType.DATA_EVENT || assign.DataType == DataType.DATA_TASK || assign.DataType == DataType.DATA_NOTE)
                    {
                        Appointment appt = Utilities.GetAppointmentFromId(assign.Id);
                        if (appt != null)
                        {
                            if (appt.Tag is SerializableEventData)
                            {
                                EventData data = Utilities.GetEventData(appt);
                                // The current names are copied before Clear, because clearing
                                // data.Categories would otherwise lose what this restore replaces.
                                List<string> prevCategories = new List<string>();
                                prevCategories.AddRange(data.Categories);
                                data.Categories.Clear();
                                // assign.Categories is copied in rather than assigned, so the
                                // record and the appointment data never share one list.
                                data.Categories.AddRange(assign.Categories);
                                data.TimeStampTicks = Utilities.GetCurrentTimestamp().Ticks;
                                data.SequenceNumber = data.SequenceNumber + 1;
                                appt.Tag = new SerializableEventData(data);
                                // For example, recorded [Work] and now [Work, Home]: Undo sets
                                // [Work] and stores [Work, Home] for a second Undo.
                                assign.Categories = prevCategories;
                                // As with priorities, only the event branch calls Sync.
                                m_mainForm.Sync(appt.Owner);
                            }
                            else if (appt.Tag is SerializableTaskData)
                            {
                                TaskData data = Utilities.GetTaskData(appt);
                                List<string> prevCategories = new List<string>();
                                prevCategories.AddRange(data.Categories);
                                data.Categories.Clear();
                                data.Categories.AddRange(assign.Categories);
                                data.TimeStampTicks = Utilities.GetCurrentTimestamp().Ticks;
                                data.SequenceNumber = data.SequenceNumber + 1;
                                appt.Tag = new SerializableTaskData(data);
                                assign.Categories = prevCategories;
                            }
                            else if (appt.Tag is SerializableNoteData)
                            {
                                // Notes follow the same copy, restore and stamp steps, also
                                // without Sync.
                                NoteData data = Utilities.GetNoteData(appt);
                                List<string> prevCategories = new List<string>();
                                prevCategories.AddRange(data.Categories);
                                data.Categories.Clear();
                                data.Categories.AddRange(assign.Categories);
                                data.TimeStampTicks = Utilities.GetCurrentTimestamp().Ticks;
                                data.SequenceNumber = data.SequenceNumber + 1;
                                appt.Tag = new SerializableNoteData(data);
                                assign.Categories = prevCategories;
                            }
                        }
                    }
                }

                // Redraws after every entry has been restored, including entries that were
                // skipped.
                m_mainForm.UpdateVisibleAppointments(true);
                m_mainForm.UpdateDisplayType(false);
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw;
            }
        }
    }


}
