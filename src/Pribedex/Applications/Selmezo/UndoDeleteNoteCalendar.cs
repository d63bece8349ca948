/*
 * Records what is needed to bring back a deleted note calendar: a deep copy of its data, its name,
 * its header appearance, and one UndoDeleteNote for each note it owns. Undo re-creates the
 * calendar from that snapshot, refreshes the calendar list, then replays the note operations.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinTree;
using Pribedex.Applications.Selmezo.Data;
using AppearanceData = Pribedex.Applications.Selmezo.Data.AppearanceData;

namespace Pribedex.Applications.Selmezo
{
    public class UndoDeleteNoteCalendar : UndoOperation
    {
        /// <summary>
        /// Copied with protobuf-net DeepClone, so later changes to the live calendar's data do not
        /// reach this snapshot.
        /// </summary>
        private NoteCalendarData m_calendarData;
        private AppearanceData m_appearance;

        private List<UndoDeleteNote> m_deleteNoteOperations = new List<UndoDeleteNote>();
        private string m_calendarName = "";

        public UndoDeleteNoteCalendar(Owner calendar) : base(SR.GetString("DELETE_NOTE_CALENDAR"))
        {
            NoteCalendarData calendarData = Utilities.GetNoteCalendarData(calendar);
            m_calendarName = calendar.Name;
            m_calendarData = ProtoBuf.Serializer.DeepClone<NoteCalendarData>(calendarData);
            m_appearance = Utilities.AppearanceSettingsFromAppearance((AppearanceBase)calendar.HeaderAppearance.Clone());

            foreach (Appointment note in m_mainForm.GetAllNotes())
            {
                // Notes are matched by reference to this Owner, so notes of other calendars are
                // not recorded.
                if (note.Owner == calendar)
                {
                    UndoDeleteNote o = new UndoDeleteNote();
                    o.DeleteNote(note);
                    m_deleteNoteOperations.Add(o);
                }
            }
        }

        public override void Undo()
        {
            try
            {
                // Nothing happens while a calendar with the saved ID still exists.
                if (Utilities.GetCalendar(m_mainForm.CalendarInfo, m_calendarData.CalendarID) == null)
                {
                    Owner calendar = m_mainForm.CreateNewNoteCalendar(m_calendarName, string.Empty, false, false, false);
                    calendar.Tag = new SerializableNoteCalendarData(m_calendarData);
                    calendar.HeaderAppearance = Utilities.AppearanceFromAppearanceSettings(m_appearance);
                    m_mainForm.UpdateCalendarList();

                    // The snapshot is taken again from the re-created calendar.
                    m_calendarData = ProtoBuf.Serializer.DeepClone<NoteCalendarData>(Utilities.GetNoteCalendarData(calendar));

                    // The notes are replayed only after the calendar has been created and the list
                    // updated.
                    foreach (UndoDeleteNote undoDeleteNote in m_deleteNoteOperations)
                    {
                        undoDeleteNote.Undo();
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is reported, then rethrown with its original stack trace so the caller
                // still sees it.
                ErrorHandler.StackError(ex);
                throw;
            }
        }
    }
}
