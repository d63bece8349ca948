using System;
using System.Globalization;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// A date and time as the lists show it: the date alone for an all-day item, else the date
    /// and the time; sorted by the date and time itself, not by its text.
    /// </summary>
    public class SortableDateTime : IComparable
    {
        private readonly DateTime m_dateTime;
        private readonly bool m_allDay;
        private readonly bool m_longDate;

        /// <summary>Creates the value for an item's start (or due) time.</summary>
        public SortableDateTime(DateTime dateTime, bool allDay) : this(dateTime, allDay, false)
        {
        }

        /// <summary>Creates the value; with longDate the date is shown with the day's name.</summary>
        public SortableDateTime(DateTime dateTime, bool allDay, bool longDate)
        {
            m_dateTime = dateTime;
            m_allDay = allDay;
            m_longDate = longDate;
        }

        /// <summary>Gets the date and time.</summary>
        public DateTime DateTime
        {
            get { return m_dateTime; }
        }

        /// <summary>Gets a value indicating whether the item lasts all day.</summary>
        public bool AllDay
        {
            get { return m_allDay; }
        }

        /// <summary>Orders by the date and time.</summary>
        public int CompareTo(object obj)
        {
            SortableDateTime other = obj as SortableDateTime;
            if (other != null)
                return m_dateTime.CompareTo(other.m_dateTime);
            if (obj is DateTime)
                return m_dateTime.CompareTo((DateTime)obj);
            return 1;
        }

        /// <summary>The date (long or short) and, unless the item lasts all day, the time.</summary>
        public override string ToString()
        {
            string date = m_longDate ? m_dateTime.ToString("D", CultureInfo.CurrentCulture) : m_dateTime.ToString("d", CultureInfo.CurrentCulture);
            return m_allDay ? date : date + " " + m_dateTime.ToString("t", CultureInfo.CurrentCulture);
        }
    }
}
