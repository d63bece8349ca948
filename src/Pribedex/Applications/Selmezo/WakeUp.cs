using System;
using System.Threading;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// Signals a set time, so reminders due while the computer slept are checked as soon as it
    /// runs again. <see cref="Woken"/> is raised at the time set (or at once when the time has
    /// passed when the computer resumes).
    /// </summary>
    public class WakeUp : IDisposable
    {
        private Timer m_timer;
        private DateTime m_wakeUpTime = DateTime.MaxValue;

        /// <summary>
        /// Occurs at the time set, on a thread-pool thread.
        /// </summary>
        public event EventHandler Woken;

        /// <summary>
        /// Gets the time set; <see cref="DateTime.MaxValue"/> when none.
        /// </summary>
        public DateTime WakeUpTime
        {
            get { return m_wakeUpTime; }
        }

        /// <summary>
        /// Sets the time to signal, replacing any time set before.
        /// </summary>
        public void SetWakeUpTime(DateTime time)
        {
            m_wakeUpTime = time;
            TimeSpan due = time - DateTime.Now;
            if (due < TimeSpan.Zero)
            {
                due = TimeSpan.Zero;
            }
            if (due.TotalMilliseconds > int.MaxValue - 1)
            {
                due = TimeSpan.FromMilliseconds(int.MaxValue - 1);
            }
            if (m_timer == null)
            {
                m_timer = new Timer(OnTimer, null, due, Timeout.InfiniteTimeSpan);
            }
            else
            {
                m_timer.Change(due, Timeout.InfiniteTimeSpan);
            }
        }

        private void OnTimer(object state)
        {
            m_wakeUpTime = DateTime.MaxValue;
            EventHandler handler = Woken;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Cancels the time set.
        /// </summary>
        public void Dispose()
        {
            if (m_timer != null)
            {
                m_timer.Dispose();
                m_timer = null;
            }
            m_wakeUpTime = DateTime.MaxValue;
        }
    }
}
