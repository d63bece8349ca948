using System;
using Pribedex.Applications.Selmezo.Data;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// A task status as a task list shows it: the translated name of the status, sorted by the
    /// order of the statuses (not started, in progress, waiting, deferred, completed).
    /// </summary>
    public class SortableTaskStatus : IComparable
    {
        private readonly TaskData.StatusType m_status;
        private readonly int m_order;

        /// <summary>Not started.</summary>
        public static readonly SortableTaskStatus NotStarted = new SortableTaskStatus(TaskData.StatusType.NotStarted, 0);
        /// <summary>In progress.</summary>
        public static readonly SortableTaskStatus InProgress = new SortableTaskStatus(TaskData.StatusType.InProgress, 1);
        /// <summary>Waiting on someone else.</summary>
        public static readonly SortableTaskStatus Waiting = new SortableTaskStatus(TaskData.StatusType.Waiting, 2);
        /// <summary>Deferred.</summary>
        public static readonly SortableTaskStatus Deferred = new SortableTaskStatus(TaskData.StatusType.Deferred, 3);
        /// <summary>Completed.</summary>
        public static readonly SortableTaskStatus Completed = new SortableTaskStatus(TaskData.StatusType.Completed, 4);

        private SortableTaskStatus(TaskData.StatusType status, int order)
        {
            m_status = status;
            m_order = order;
        }

        /// <summary>Gets the status.</summary>
        public TaskData.StatusType Status
        {
            get { return m_status; }
        }

        /// <summary>Gets the sortable status of a task status.</summary>
        public static SortableTaskStatus Convert(TaskData.StatusType status)
        {
            switch (status)
            {
                case TaskData.StatusType.InProgress: return InProgress;
                case TaskData.StatusType.Waiting: return Waiting;
                case TaskData.StatusType.Deferred: return Deferred;
                case TaskData.StatusType.Completed: return Completed;
                default: return NotStarted;
            }
        }

        /// <summary>Orders the statuses by their place in a task's life.</summary>
        public int CompareTo(object obj)
        {
            SortableTaskStatus other = obj as SortableTaskStatus;
            return other == null ? 1 : m_order.CompareTo(other.m_order);
        }

        /// <summary>The translated text of the key, or the English text where the language has none.</summary>
        private static string Text(string key, string english)
        {
            string text = SR.GetString(key);
            return string.IsNullOrEmpty(text) || text == key ? english : text;
        }

        /// <summary>The translated name of the status.</summary>
        public override string ToString()
        {
            switch (m_status)
            {
                case TaskData.StatusType.InProgress: return Text("IN_PROGRESS", "In Progress");
                case TaskData.StatusType.Waiting: return Text("WAITING", "Waiting on someone else");
                case TaskData.StatusType.Deferred: return Text("DEFERRED", "Deferred");
                case TaskData.StatusType.Completed: return Text("COMPLETED", "Completed");
                default: return Text("NOT_STARTED", "Not Started");
            }
        }
    }
}
