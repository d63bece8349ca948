using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using Infragistics.Win.UltraWinSchedule;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// Helpers of the desktop calendars: the tooltip of a day and the rounded outline of the
    /// mini window.
    /// </summary>
    public static partial class Utilities
    {
        /// <summary>
        /// Gets the tooltip text of a day: its long date, then one line an appointment of the
        /// main window's calendar data (start time, or "All day", and subject), in start order.
        /// </summary>
        public static string GetDayTooltip(DateTime date)
        {
            System.Text.StringBuilder text = new System.Text.StringBuilder(date.ToLongDateString());
            if (CalendarInfo != null)
            {
                List<Appointment> appointments = new List<Appointment>();
                foreach (Appointment appointment in CalendarInfo.GetDay(date.Date, true).Appointments)
                    appointments.Add(appointment);
                appointments.Sort((a, b) => a.StartDateTime.CompareTo(b.StartDateTime));
                foreach (Appointment appointment in appointments)
                {
                    string when = appointment.AllDayEvent ? SR.GetString("ALL_DAY") : appointment.StartDateTime.ToShortTimeString();
                    text.AppendLine().Append(when + "  " + appointment.Subject);
                }
            }
            return text.ToString();
        }

        /// <summary>
        /// Gets the outline of a rectangle with rounded corners of the given corner width and height.
        /// </summary>
        public static GraphicsPath GetRoundedRect(RectangleF rect, float cornerWidth, float cornerHeight)
        {
            GraphicsPath path = new GraphicsPath();
            float w = Math.Min(cornerWidth * 2, rect.Width);
            float h = Math.Min(cornerHeight * 2, rect.Height);
            path.AddArc(rect.X, rect.Y, w, h, 180, 90);
            path.AddArc(rect.Right - w, rect.Y, w, h, 270, 90);
            path.AddArc(rect.Right - w, rect.Bottom - h, w, h, 0, 90);
            path.AddArc(rect.X, rect.Bottom - h, w, h, 90, 90);
            path.CloseFigure();
            return path;
        }
    }
}
