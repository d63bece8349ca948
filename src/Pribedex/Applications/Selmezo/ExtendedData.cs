/*
 * Declares shared enums, small structs and one delegate for scheduling, synchronization and
 * display settings. None of these members carries behaviour, and several enums pin explicit
 * numeric values.
 */
using System;

namespace Pribedex.Applications.Selmezo
{
    /// <summary>
    /// Each member is a distinct bit, so keys combine: Control | Shift is 6, and all four together
    /// give 15.
    /// </summary>
    [Flags]
    public enum ModifierKeys : uint
    {
        Alt = 1,
        Control = 2,
        Shift = 4,
        Win = 8
    }

    /// <summary>
    /// Pairs the time work began with the reflected method that is running it.
    /// </summary>
    public struct ProcessingInProgressInfo
    {
        public DateTime TimeStarted;
        public System.Reflection.MethodBase MethodInfo;
    }

    public delegate void TaskEventHandlerDeprecated(object sender, TaskEventArgsDeprecated e);

    public enum DataType
    {
        DATA_EVENT,
        DATA_TASK,
        DATA_NOTE,
        DATA_CONTACT
    }

    public enum RecurringEventAction
    {
        CUT,
        COPY,
        OPEN,
        DELETE,
        LINK_TO
    }

    public enum RecurringEventSelection
    {
        OCCURRENCE,
        OCCURRENCE_AND_FOLLOWING,
        SERIES
    }

    public enum SyncType
    {
        None,
        Subscribe,
        Publish,
        PublishAndSubscribe,
        Share,
        GoogleCalendar,
        Outlook,
        Exchange
    }

    public enum ColorModeType
    {
        NONE = 0,
        CALENDAR = 1,
        CATEGORY = 2,
        PRIORITY = 3,
        LOCATION = 4
    }

    public enum SyncOperationEnum
    {
        PUBLISH_AND_SUBSCRIBE = 0,
        PUBLISH_ONLY = 1,
        SUBSCRIBE_ONLY = 2
    }

    /// <summary>
    /// Explicit values 0 to 5 keep each job type's number fixed even if members are reordered.
    /// </summary>
    public enum CalendarSynchronizerJobType
    {
        PUBLISH = 0,
        SUBSCRIBE = 1,
        OUTLOOK_SYNC = 2,
        GOOGLE_SYNC = 3,
        GOOGLE_TASK_SYNC = 4,
        EXCHANGE_SYNC = 5
    }

    /// <summary>
    /// Explicit numbers 0 to 2 keep each status value fixed regardless of declaration order.
    /// </summary>
    public enum CalendarSynchronizerJobStatus
    {
        PENDING = 0,
        IN_WORK = 1,
        COMPLETED = 2
    }

    /// <summary>
    /// Pairs a local Infragistics appointment with a Google Calendar v3 event; both fields are null
    /// in a default instance.
    /// </summary>
    public struct SyncGoogleEventInfo
    {
        public Infragistics.Win.UltraWinSchedule.Appointment LocalEvent;
        public global::Google.Apis.Calendar.v3.Data.Event GoogleEvent;
    }

    public enum CompletedEventAppearanceType
    {
        Fade,
        Strikethrough,
        Normal
    }

    public enum DetailsPaneModeType
    {
        DEFAULT,
        TODAY,
        SELECTION
    }

    public enum TabOrientation
    {
        TOP,
        LEFT,
        RIGHT,
        BOTTOM
    }

    /// <summary>
    /// Describes one sorted column by key, its direction and whether it is also grouped; a default
    /// instance is descending and ungrouped.
    /// </summary>
    public struct SortedColumnInfo
    {
        public string Key;
        public bool Ascending;
        public bool GroupBy;
    }

    internal enum MediaType
    {
        AUDIO,
        VIDEO
    }

    internal enum PlayState
    {
        STOPPED,
        PAUSED,
        RUNNING,
        INIT
    }
}
