/*
 * Keeps one ColumnMetrics per DateTimeInterval, created the first time the indexer looks it up and
 * reused afterwards, so each interval's sizes are measured and cached once. Enumeration yields
 * only the entries created so far. LargestLabelWidth and DirtyMetrics walk those entries to find
 * the widest label or to clear every cache.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule.TimelineView;

namespace Infragistics.Win.UltraWinSchedule.Timeline
{
    internal class ColumnMetricsTable : IEnumerable<ColumnMetrics>
    {
        #region Private Members

        private ITimelineControl timelineControl = null;
        /// <summary>
        /// Keyed on the interval object itself. Entries are added only by GetColumnMetrics and are
        /// never removed.
        /// </summary>
        private Dictionary<DateTimeInterval, ColumnMetrics> dictionary = new Dictionary<DateTimeInterval, ColumnMetrics>();

        #endregion Private Members

        #region Constructors

        internal ColumnMetricsTable(ITimelineControl timelineControl)
        {
            this.timelineControl = timelineControl;
        }

        #endregion Constructors

        #region Public Properties

        /// <summary>
        /// The maximum LabelWidth over the created entries, or 0 when the table is empty. Reading
        /// it can trigger label and header measurement for any entry whose cache is empty.
        /// </summary>
        public int LargestLabelWidth
        {
            get
            {
                int largestLabelWidth = 0;
                foreach (ColumnMetrics metrics in this)
                {
                    largestLabelWidth = Math.Max(largestLabelWidth, metrics.LabelWidth);
                }

                return largestLabelWidth;
            }
        }
        #endregion Public Properties

        #region Dirty
        /// <summary>
        /// Clears the caches without removing entries, so ColumnMetrics instances already handed
        /// out stay in use.
        /// </summary>
        public void DirtyMetrics()
        {
            foreach (ColumnMetrics columnMetrics in this)
            {
                columnMetrics.Dirty();
            }
        }

        /// <summary>
        /// An interval that was never looked up has no entry and nothing cached, so the call does
        /// nothing for it.
        /// </summary>
        public void DirtyMetrics(DateTimeInterval interval)
        {
            ColumnMetrics columnMetrics = this.dictionary.ContainsKey(interval) ? this.dictionary[interval] : null;
            if (columnMetrics != null)
            {
                columnMetrics.Dirty();
            }
        }
        #endregion Dirty

        #region Indexors
        /// <summary>
        /// Never returns null, because an unknown interval gets a new entry. Since this adds to the
        /// dictionary, don't use it for a new interval while the table is being enumerated, or the
        /// dictionary's enumerator throws.
        /// </summary>
        public ColumnMetrics this[DateTimeInterval interval]
        {
            get
            {
                return this.GetColumnMetrics(interval);
            }
        }
        #endregion  Indexors

        #region Helpers

        private bool HasColumnMetrics(DateTimeInterval interval)
        {
            return this.dictionary.ContainsKey(interval);
        }

        private ColumnMetrics GetColumnMetrics(DateTimeInterval interval)
        {
            ColumnMetrics columnMetrics = this.HasColumnMetrics(interval) ? this.dictionary[interval] : null;
            if (columnMetrics == null)
            {
                columnMetrics = new ColumnMetrics(this.timelineControl, interval);
                this.dictionary.Add(interval, columnMetrics);
            }

            return columnMetrics;
        }
        #endregion Helpers

        #region IEnumerable<ColumnMetrics> Members

        #region GetEnumerator

        IEnumerator<ColumnMetrics> IEnumerable<ColumnMetrics>.GetEnumerator()
        {
            return this.GetMyEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetMyEnumerator();
        }

        /// <summary>
        /// Walks the dictionary's live value collection lazily. Entries present when iteration
        /// starts are the ones yielded.
        /// </summary>
        private IEnumerator<ColumnMetrics> GetMyEnumerator()
        {
            Dictionary<DateTimeInterval, ColumnMetrics>.ValueCollection values = this.dictionary.Values;
            foreach (ColumnMetrics columnMetrics in values)
            {
                yield return columnMetrics;
            }
        }

        #endregion GetEnumerator

        #endregion IEnumerable<ColumnMetrics> Members
    }
}
