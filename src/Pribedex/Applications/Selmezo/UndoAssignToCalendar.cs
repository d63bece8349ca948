/*
 * Records which calendar each item in a batch came from, and moves the items back when undone.
 * Each Assign*ToCalendar call (event, task or note) appends one record holding the item's id and
 * the id of its current calendar. NewItemId reads or writes the id on the newest record. Undo
 * walks the records in the order they were added and moves each item through the main form. It
 * then rewrites each record with the calendar the item just left and the item's current id, so a
 * second Undo moves the batch back again.
 */
using System;
using System.Collections.Generic;
using System.Text;





using Infragistics.Shared;

using System.Runtime.CompilerServices;

using Infragistics.Win;

using ProtoBuf;

using Infragistics.Win.UltraWinSchedule;

using Pribedex.Applications.Selmezo.Data;

namespace Pribedex.Applications.Selmezo
{
    #region UndoAssignToCalendar
    public class UndoAssignToCalendar : UndoOperation
    {
        /// <summary>
        /// One record per item. Undo rewrites a record in place when both its item and its calendar
        /// are found, so the record then describes the reverse of the move just made.
        /// </summary>
        private List<AssignData> m_assignmentList = new List<AssignData>();

        /// <summary>
        /// Acts only on the last record, so call it after an Assign*ToCalendar call that added one.
        /// On an empty list the indexer throws ArgumentOutOfRangeException. An Assign call that
        /// returns early adds no record, so this would then reach the previous item's record.
        /// </summary>
        public string NewItemId
        {
            get { return m_assignmentList[(m_assignmentList.Count - 1)].NewItemId; }
            set { m_assignmentList[(m_assignmentList.Count -1)].NewItemId = value; }
        }

        #region AssignData
        /// <summary>
        /// In Undo, a set NewItemId is used before PreviousItemId to find the item. CalendarId is
        /// the calendar the item goes to on the next Undo.
        /// </summary>
        private class AssignData
        {
            public string CalendarId;
            public string PreviousItemId;
            public string NewItemId;
        }
        #endregion

        public UndoAssignToCalendar()
            : base(SR.GetString("ASSIGN_TO_CALENDAR"))
        {
        }

        public void AssignEventToCalendar(Appointment appointment, Owner newCalendar)
        {
            try
            {
                // Appointments whose Tag is not event data are skipped and leave no record.
                if (!(appointment.Tag is SerializableEventData))
                    return;

                AssignData data = new AssignData();

                EventData eventData = Utilities.GetEventData(appointment);
                CalendarData previousCalendar = Utilities.GetCalendarData(appointment.Owner);

                data.PreviousItemId = eventData.UID;
                // The calendar the event is in now, read before the move so Undo can return the
                // event to it.
                data.CalendarId = previousCalendar.CalendarID;
                m_assignmentList.Add(data);
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw;
            }
        }
        public void AssignTaskToCalendar(Appointment appointment, Owner newCalendar)
        {
            try
            {
                if (!(appointment.Tag is SerializableTaskData))
                    return;

                AssignData data = new AssignData();

                TaskData taskData = Utilities.GetTaskData(appointment);
                TaskCalendarData previousCalendar = Utilities.GetTaskCalendarData(appointment.Owner);

                data.PreviousItemId = taskData.UID;
                data.CalendarId = previousCalendar.CalendarID;
                m_assignmentList.Add(data);
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw;
            }
        }
        public void AssignNoteToCalendar(Appointment appointment, Owner newCalendar)
        {
            try
            {
                if (!(appointment.Tag is SerializableNoteData))
                    return;

                AssignData data = new AssignData();

                NoteData noteData = Utilities.GetNoteData(appointment);
                NoteCalendarData previousCalendar = Utilities.GetNoteCalendarData(appointment.Owner);

                data.PreviousItemId = noteData.UID;
                data.CalendarId = previousCalendar.CalendarID;
                m_assignmentList.Add(data);
            }
            catch (Exception ex)
            {
                ErrorHandler.StackError(ex);
                throw;
            }
        }

        public override void Undo()
        {
            try
            {
                for (int i = 0; i < m_assignmentList.Count; i++)
                {
                    AssignData data = m_assignmentList[i];
                    Appointment appt = null;

                    // Before any Undo has run, only PreviousItemId is filled unless a caller set
                    // NewItemId through the property.
                    if (!String.IsNullOrEmpty(data.NewItemId))
                    {
                        appt = Utilities.GetAppointmentFromId(data.NewItemId);
                    }
                    else
                    {
                        appt = Utilities.GetAppointmentFromId(data.PreviousItemId);
                    }

                    Owner calendar = Utilities.GetCalendar(m_mainForm.CalendarInfo, data.CalendarId);
                    // If the item or the calendar can't be found, the record stays unchanged and
                    // the loop moves on.
                    if (appt != null && calendar != null)
                    {
                        // The type of the item's current calendar chooses the main form method
                        // that moves it. An owner whose Tag matches none of the three is not
                        // moved, but its item id is still refreshed below.
                        if (appt.Owner.Tag is SerializableCalendarData)
                        {
                            // Read before the move, because afterwards the owner is the target
                            // calendar. Storing it makes the next Undo move the item back here.
                            String previousCalendarId = Utilities.GetCalendarData(appt.Owner).CalendarID;
                            m_mainForm.AssignEventToCalendar(appt, calendar);
                            data.CalendarId = previousCalendarId;
                        }
                        else if (appt.Owner.Tag is SerializableTaskCalendarData)
                        {
                            String previousCalendarId = Utilities.GetTaskCalendarData(appt.Owner).CalendarID;
                            m_mainForm.AssignTaskToCalendar(appt, calendar);
                            data.CalendarId = previousCalendarId;
                        }
                        else if (appt.Owner.Tag is SerializableNoteCalendarData)
                        {
                            String previousCalendarId = Utilities.GetNoteCalendarData(appt.Owner).CalendarID;
                            m_mainForm.AssignNoteToCalendar(appt, calendar);
                            data.CalendarId = previousCalendarId;
                        }
                        // Read after the move, and used first to find the item on the next Undo.
                        data.NewItemId = Utilities.GetItemId(appt);
                    }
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
}
