/*
 * Keeps the settings a note calendar had before an edit: a deep copy of its data, its name and its
 * header appearance. Undo swaps these with the calendar's current settings, so each call toggles
 * between the two states.
 */
using System;
using System.Text;
using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinTree;
using Pribedex.Applications.Selmezo.Data;
using AppearanceData = Pribedex.Applications.Selmezo.Data.AppearanceData;

namespace Pribedex.Applications.Selmezo
{
    public class UndoEditNoteCalendar : UndoOperation
    {
        private NoteCalendarData m_calendarData;
        private AppearanceData m_appearance;
        private string m_calendarName = "";
        private string m_calendarId = "";

        public UndoEditNoteCalendar(Owner calendar)
            :
            base(SR.GetString("EDIT_NOTE_CALENDAR_SETTINGS"))
        {
            NoteCalendarData calendarData = Utilities.GetNoteCalendarData(calendar);
            m_calendarName = calendar.Name;
            m_calendarData = ProtoBuf.Serializer.DeepClone<NoteCalendarData>(calendarData);
            m_appearance = Utilities.AppearanceSettingsFromAppearance((AppearanceBase)calendar.HeaderAppearance.Clone());
        }

        /// <summary>
        /// The current data, name and appearance are captured first, then the stored ones are
        /// applied, and the captured ones become the stored state, so a second Undo brings the edit
        /// back.
        /// </summary>
        public override void Undo()
        {
            try
            {
                // If no calendar with the stored ID exists, nothing is applied and the stored
                // state is kept.
                Owner calendar = Utilities.GetCalendar(m_mainForm.CalendarInfo, m_calendarData.CalendarID);
                if (calendar != null)
                {
                    NoteCalendarData calendarData = ProtoBuf.Serializer.DeepClone<NoteCalendarData>(Utilities.GetNoteCalendarData(calendar));
                    string calendarName = calendar.Name;
                    string calendarId = calendarData.CalendarID;
                    AppearanceData appearance = Utilities.AppearanceSettingsFromAppearance((AppearanceBase)calendar.HeaderAppearance.Clone());

                    // The data is replaced with the stored copy as a whole rather than field by
                    // field.
                    calendar.Tag = new SerializableNoteCalendarData(m_calendarData);

                    // The name is only assigned when it differs.
                    if (calendar.Name != m_calendarName)
                    {
                        calendar.Name = m_calendarName;
                    }
                    // The header is only rebuilt and the calendar refreshed when the two
                    // appearances differ.
                    if (Utilities.AppearancesAreDifferent(appearance, m_appearance))
                    {
                        calendar.HeaderAppearance = Utilities.AppearanceFromAppearanceSettings(m_appearance);
                        m_mainForm.RefreshCalendarAppearance(calendar);
                    }
                    m_mainForm.UpdateCalendarList();

                    m_calendarData = calendarData;
                    m_calendarName = calendarName;
                    m_calendarId = calendarId;
                    m_appearance = appearance;
                }
            }
            catch (Exception ex)
            {
                // The error is reported and then rethrown so the caller still fails.
                ErrorHandler.StackError(ex);
                throw;
            }
        }
    }
}
