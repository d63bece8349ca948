using System;

using Infragistics.Shared;

using Infragistics.Win.UIActionNotification;

namespace Infragistics.Win.UltraWinSchedule
{
    /// <summary>
    /// Event arguments for the VisibleDateTimeRangeChanged event.
    /// </summary>
    public class VisibleDateTimeRangeChangedEventArgs : EventArgs, IUIActionEventArgs
    {
        // Private members.
        private DateTimeRange range;
        /// <summary>
        /// Reports which user action caused the range change; the public constructor records
        /// NotSet.
        /// </summary>
        private UIAction uiAction;

        /// <summary>
        /// Creates a new instance of the class.
        /// </summary>
        /// <param name="range">The visible DateTimeRange.</param>
        public VisibleDateTimeRangeChangedEventArgs( DateTimeRange range )
            : this( range, UIAction.NotSet )
        {
        }

        /// <summary>
        /// Internal overload lets the control tag the change with the action that produced it.
        /// </summary>
        internal VisibleDateTimeRangeChangedEventArgs( DateTimeRange range, UIAction uiAction )
        {
            this.range = range;
            this.uiAction = uiAction;
        }

        /// <summary>
        /// Gets the visible date time range.
        /// </summary>
        public DateTimeRange VisibleDateTimeRange
        {
            get { return this.range; }
        }

        /// <summary>
        /// Explicit implementation keeps Action off the public surface of the class while still
        /// exposing it through the interface.
        /// </summary>
        UIAction IUIActionEventArgs.Action
        {
            get { return this.uiAction; }
        }
    }
}
