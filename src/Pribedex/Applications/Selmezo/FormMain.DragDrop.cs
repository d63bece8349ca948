using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Infragistics.Win.UltraWinSchedule;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// Files dropped on a view of the main window outside any item.
    /// </summary>
    public partial class FormMain
    {
        /// <summary>
        /// Imports the iCalendar files (.ics) dropped on a view into the default calendar; other
        /// files are left alone.
        /// </summary>
        public void DragDropFiles(DragEventArgs e)
        {
            string[] files = e.Data.GetData(DataFormats.FileDrop) as string[];
            Owner calendar = this.DefaultCalendar;
            if (files == null || calendar == null)
                return;
            foreach (string file in files)
            {
                if (string.Equals(Path.GetExtension(file), ".ics", StringComparison.OrdinalIgnoreCase))
                {
                    CalendarImportExport.ImportICalendar(m_calendarInfo, calendar, new List<Appointment>(), file,
                        false, true, true, true, true, true, 0, false);
                }
            }
        }
    }
}
