/*
 * Keeps the calendar data layer as one lazily created shared instance. It defines the column lists
 * and parameter strings for events, notes, tasks, contacts, categories, locations, priorities and
 * custom fields, and turns local appointment changes into pending transactions. It opens MySQL
 * connections from the program settings, switches to offline mode when a connection fails, and can
 * create the shared database and its change log table. Callers are expected to call SuspendUpdates
 * before a batch of local edits and ResumeUpdates after it; on resume, every appointment of each
 * calendar collected in between is queued. Single edits go through AddPendingAppointment. All of
 * these paths feed the same pending-transaction collection and rely on the local and remote update
 * flags.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.Sql;
using System.Linq;
using System.Text;
using System.Threading;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Pribedex.Applications.Selmezo.Data;
using Pribedex.Applications.Selmezo.WindowsService;
using MySql.Data.MySqlClient;
using System.Xml.Serialization;

namespace Pribedex.Applications.Selmezo
{
	public partial class Database
	{
		/// <summary>
		/// Backing store for Instance; it stays null until the first read of that property.
		/// </summary>
		private static Database m_instance = null;
		
		/// <summary>
		/// Event table column names. EVENT_FIELDS, EVENT_PARAMS and EVENT_FIELDS_EQ_PARAMS are all
		/// built from these, so renaming a column here changes all three strings together. Several
		/// tables reuse names such as CalendarId, IsRemoved, Title and Data, which is why each
		/// table has its own set of constants.
		/// </summary>
		private const string COL_EVENT_ID = "EventId";
		private const string COL_EVENT_CALENDAR_ID = "CalendarId";
		private const string COL_EVENT_IS_REMOVED = "IsRemoved";
		private const string COL_EVENT_ACTION_COMMAND = "ActionCommand";
		private const string COL_EVENT_IS_ACTION_ENABLED = "IsActionEnabled";
		private const string COL_EVENT_ACTION_PARAMETERS = "ActionParameters";
		private const string COL_EVENT_ACTION_TYPE = "ActionType";
		private const string COL_EVENT_IS_ALL_DAY = "IsAllDay";
		private const string COL_EVENT_TIME_ZONE_ID = "TimeZoneId";
		private const string COL_EVENT_START = "Start";
		private const string COL_EVENT_END = "End";
		private const string COL_EVENT_LOCATION = "Location";
		private const string COL_EVENT_IS_RECURRING_ROOT = "IsRecurringRoot";
		private const string COL_EVENT_IS_VARIANCE = "IsVariance";
		private const string COL_EVENT_ROOT_ID = "RootId";
		private const string COL_EVENT_RECURRENCE_PATTERN_DAY_OF_MONTH = "RecurrencePatternDayOfMonth";
		private const string COL_EVENT_RECURRENCE_PATTERN_DAYS_OF_WEEK = "RecurrencePatternDaysOfWeek";
		private const string COL_EVENT_RECURRENCE_PATTERN_FREQUENCY = "RecurrencePatternFrequency";
		private const string COL_EVENT_RECURRENCE_PATTERN_INTERVAL = "RecurrencePatternInterval";
		private const string COL_EVENT_RECURRENCE_PATTERN_MONTH_OF_YEAR = "RecurrencePatternMonthOfYear";
		private const string COL_EVENT_RECURRENCE_PATTERN_OCCURRENCE_DAY_IN_MONTH = "RecurrencePatternOccurrenceOfDayInMonth";
		private const string COL_EVENT_RECURRENCE_PATTERN_TYPE = "RecurrencePatternType";
		private const string COL_EVENT_RECURRENCE_PATTERN_RANGE_END_DATE = "RecurrenceRangeEndDate";
		private const string COL_EVENT_RECURRENCE_PATTERN_RANGE_LIMIT = "RecurrenceRangeLimit";
		private const string COL_EVENT_RECURRENCE_RANGE_MAX_OCCURRENCES = "RecurrenceRangeMaxOccurrences";
		private const string COL_EVENT_VARIANCE_ORIGINAL_START = "VarianceOriginalStart";
		private const string COL_EVENT_TITLE = "Title";
		private const string COL_EVENT_DATA = "Data";

		/// <summary>
		/// Comma-separated column list, beginning "EventId, CalendarId, IsRemoved, ...". Its order
		/// must match EVENT_PARAMS position by position when both are used in one INSERT column
		/// list and VALUES list.
		/// </summary>
		private const string EVENT_FIELDS =
			COL_EVENT_ID + ", " +
			COL_EVENT_CALENDAR_ID + ", " +
			COL_EVENT_IS_REMOVED + ", " +
			COL_EVENT_ACTION_COMMAND + ", " +
			COL_EVENT_IS_ACTION_ENABLED + ", " +
			COL_EVENT_ACTION_PARAMETERS + ", " +
			COL_EVENT_ACTION_TYPE + ", " +
			COL_EVENT_IS_ALL_DAY + ", " +
			COL_EVENT_TIME_ZONE_ID + ", " +
			COL_EVENT_START + ", " +
			COL_EVENT_END + ", " +
			COL_EVENT_LOCATION + ", " +
			COL_EVENT_IS_RECURRING_ROOT + ", " +
			COL_EVENT_IS_VARIANCE + ", " +
			COL_EVENT_ROOT_ID + ", " +
			COL_EVENT_RECURRENCE_PATTERN_DAY_OF_MONTH + ", " +
			COL_EVENT_RECURRENCE_PATTERN_DAYS_OF_WEEK + ", " +
			COL_EVENT_RECURRENCE_PATTERN_FREQUENCY + ", " +
			COL_EVENT_RECURRENCE_PATTERN_INTERVAL + ", " +
			COL_EVENT_RECURRENCE_PATTERN_MONTH_OF_YEAR + ", " +
			COL_EVENT_RECURRENCE_PATTERN_OCCURRENCE_DAY_IN_MONTH + ", " +
			COL_EVENT_RECURRENCE_PATTERN_TYPE + ", " +
			COL_EVENT_RECURRENCE_PATTERN_RANGE_END_DATE + ", " +
			COL_EVENT_RECURRENCE_PATTERN_RANGE_LIMIT + ", " +
			COL_EVENT_RECURRENCE_RANGE_MAX_OCCURRENCES + ", " +
			COL_EVENT_VARIANCE_ORIGINAL_START + ", " +
			COL_EVENT_TITLE + ", " +
			COL_EVENT_DATA;

		private const string EVENT_PARAMS =
			"@" + COL_EVENT_ID + ", " +
			"@" + COL_EVENT_CALENDAR_ID + ", " +
			"@" + COL_EVENT_IS_REMOVED + ", " +
			"@" + COL_EVENT_ACTION_COMMAND + ", " +
			"@" + COL_EVENT_IS_ACTION_ENABLED + ", " +
			"@" + COL_EVENT_ACTION_PARAMETERS + ", " +
			"@" + COL_EVENT_ACTION_TYPE + ", " +
			"@" + COL_EVENT_IS_ALL_DAY + ", " +
			"@" + COL_EVENT_TIME_ZONE_ID + ", " +
			"@" + COL_EVENT_START + ", " +
			"@" + COL_EVENT_END + ", " +
			"@" + COL_EVENT_LOCATION + ", " +
			"@" + COL_EVENT_IS_RECURRING_ROOT + ", " +
			"@" + COL_EVENT_IS_VARIANCE + ", " +
			"@" + COL_EVENT_ROOT_ID + ", " +
			"@" + COL_EVENT_RECURRENCE_PATTERN_DAY_OF_MONTH + ", " +
			"@" + COL_EVENT_RECURRENCE_PATTERN_DAYS_OF_WEEK + ", " +
			"@" + COL_EVENT_RECURRENCE_PATTERN_FREQUENCY + ", " +
			"@" + COL_EVENT_RECURRENCE_PATTERN_INTERVAL + ", " +
			"@" + COL_EVENT_RECURRENCE_PATTERN_MONTH_OF_YEAR + ", " +
			"@" + COL_EVENT_RECURRENCE_PATTERN_OCCURRENCE_DAY_IN_MONTH + ", " +
			"@" + COL_EVENT_RECURRENCE_PATTERN_TYPE + ", " +
			"@" + COL_EVENT_RECURRENCE_PATTERN_RANGE_END_DATE + ", " +
			"@" + COL_EVENT_RECURRENCE_PATTERN_RANGE_LIMIT + ", " +
			"@" + COL_EVENT_RECURRENCE_RANGE_MAX_OCCURRENCES + ", " +
			"@" + COL_EVENT_VARIANCE_ORIGINAL_START + ", " +
			"@" + COL_EVENT_TITLE + ", " +
			"@" + COL_EVENT_DATA;

		private const string EVENT_FIELDS_EQ_PARAMS =
			COL_EVENT_CALENDAR_ID + "=" + "@" + COL_EVENT_CALENDAR_ID + ", " +
			COL_EVENT_IS_REMOVED + "=" + "@" + COL_EVENT_IS_REMOVED + ", " +
			COL_EVENT_ACTION_COMMAND + "=" + "@" + COL_EVENT_ACTION_COMMAND + ", " +
			COL_EVENT_IS_ACTION_ENABLED + "=" + "@" + COL_EVENT_IS_ACTION_ENABLED + ", " +
			COL_EVENT_ACTION_PARAMETERS + "=" + "@" + COL_EVENT_ACTION_PARAMETERS + ", " +
			COL_EVENT_ACTION_TYPE + "=" + "@" + COL_EVENT_ACTION_TYPE + ", " +
			COL_EVENT_IS_ALL_DAY + "=" + "@" + COL_EVENT_IS_ALL_DAY + ", " +
			COL_EVENT_TIME_ZONE_ID + "=" + "@" + COL_EVENT_TIME_ZONE_ID + ", " +
			COL_EVENT_START + "=" + "@" + COL_EVENT_START + ", " +
			COL_EVENT_END + "=" + "@" + COL_EVENT_END + ", " +
			COL_EVENT_LOCATION + "=" + "@" + COL_EVENT_LOCATION + ", " +
			COL_EVENT_IS_RECURRING_ROOT + "=" + "@" + COL_EVENT_IS_RECURRING_ROOT + ", " +
			COL_EVENT_IS_VARIANCE + "=" + "@" + COL_EVENT_IS_VARIANCE + ", " +
			COL_EVENT_ROOT_ID + "=" + "@" + COL_EVENT_ROOT_ID + ", " +
			COL_EVENT_RECURRENCE_PATTERN_DAY_OF_MONTH + "=" + "@" + COL_EVENT_RECURRENCE_PATTERN_DAY_OF_MONTH + ", " +
			COL_EVENT_RECURRENCE_PATTERN_DAYS_OF_WEEK + "=" + "@" + COL_EVENT_RECURRENCE_PATTERN_DAYS_OF_WEEK + ", " +
			COL_EVENT_RECURRENCE_PATTERN_FREQUENCY + "=" + "@" + COL_EVENT_RECURRENCE_PATTERN_FREQUENCY + ", " +
			COL_EVENT_RECURRENCE_PATTERN_INTERVAL + "=" + "@" + COL_EVENT_RECURRENCE_PATTERN_INTERVAL + ", " +
			COL_EVENT_RECURRENCE_PATTERN_MONTH_OF_YEAR + "=" + "@" + COL_EVENT_RECURRENCE_PATTERN_MONTH_OF_YEAR + ", " +
			COL_EVENT_RECURRENCE_PATTERN_OCCURRENCE_DAY_IN_MONTH + "=" + "@" + COL_EVENT_RECURRENCE_PATTERN_OCCURRENCE_DAY_IN_MONTH + ", " +
			COL_EVENT_RECURRENCE_PATTERN_TYPE + "=" + "@" + COL_EVENT_RECURRENCE_PATTERN_TYPE + ", " +
			COL_EVENT_RECURRENCE_PATTERN_RANGE_END_DATE + "=" + "@" + COL_EVENT_RECURRENCE_PATTERN_RANGE_END_DATE + ", " +
			COL_EVENT_RECURRENCE_PATTERN_RANGE_LIMIT + "=" + "@" + COL_EVENT_RECURRENCE_PATTERN_RANGE_LIMIT + ", " +
			COL_EVENT_RECURRENCE_RANGE_MAX_OCCURRENCES + "=" + "@" + COL_EVENT_RECURRENCE_RANGE_MAX_OCCURRENCES + ", " +
			COL_EVENT_VARIANCE_ORIGINAL_START + "=" + "@" + COL_EVENT_VARIANCE_ORIGINAL_START + ", " +
			COL_EVENT_TITLE + "=" + "@" + COL_EVENT_TITLE + ", " +
			COL_EVENT_DATA + "=" + "@" + COL_EVENT_DATA + " ";


		/// <summary>
		/// Note table columns. NoteId is the key, and the remaining names overlap with the event
		/// columns.
		/// </summary>
		private const string COL_NOTE_ID = "NoteId";
		private const string COL_NOTE_CALENDAR_ID = "CalendarId";
		private const string COL_NOTE_IS_REMOVED = "IsRemoved";
		private const string COL_NOTE_PINNED_TO_DATE = "PinnedToDate";
		private const string COL_NOTE_TITLE = "Title";
		private const string COL_NOTE_DATA = "Data";

		private const string NOTE_FIELDS =
			COL_NOTE_ID + ", " +
			COL_NOTE_CALENDAR_ID + ", " +
			COL_NOTE_IS_REMOVED + ", " +
			COL_NOTE_PINNED_TO_DATE + ", " +
			COL_NOTE_TITLE + ", " +
			COL_NOTE_DATA;

		/// <summary>
		/// Placeholders in the same order as NOTE_FIELDS, for the VALUES part of an insert.
		/// </summary>
		private const string NOTE_PARAMS =
			"@" + COL_NOTE_ID + ", " +
			"@" + COL_NOTE_CALENDAR_ID + ", " +
			"@" + COL_NOTE_IS_REMOVED + ", " +
			"@" + COL_NOTE_PINNED_TO_DATE + ", " +
			"@" + COL_NOTE_TITLE + ", " +
			"@" + COL_NOTE_DATA;

		/// <summary>
		/// Like the event SET clause, this one leaves out NoteId, so an update keeps the key
		/// unchanged.
		/// </summary>
		private const string NOTE_FIELDS_EQ_PARAMS =
			COL_NOTE_CALENDAR_ID + "=" + "@" + COL_NOTE_CALENDAR_ID + ", " +
			COL_NOTE_IS_REMOVED + "=" + "@" + COL_NOTE_IS_REMOVED + ", " +
			COL_NOTE_PINNED_TO_DATE + "=" + "@" + COL_NOTE_PINNED_TO_DATE + ", " +
			COL_NOTE_TITLE + "=" + "@" + COL_NOTE_TITLE + ", " +
			COL_NOTE_DATA + "=" + "@" + COL_NOTE_DATA + " ";


		/// <summary>
		/// Task table columns. These match the event action and time columns, but Due takes the
		/// place of End, and there are no location, recurrence or variance columns.
		/// </summary>
		private const string COL_TASK_ID = "TaskId";
		private const string COL_TASK_CALENDAR_ID = "CalendarId";
		private const string COL_TASK_IS_REMOVED = "IsRemoved";
		private const string COL_TASK_ACTION_COMMAND = "ActionCommand";
		private const string COL_TASK_IS_ACTION_ENABLED = "IsActionEnabled";
		private const string COL_TASK_ACTION_PARAMETERS = "ActionParameters";
		private const string COL_TASK_ACTION_TYPE = "ActionType";
		private const string COL_TASK_IS_ALL_DAY = "IsAllDay";
		private const string COL_TASK_TIME_ZONE_ID = "TimeZoneId";
		private const string COL_TASK_START = "Start";
		private const string COL_TASK_DUE = "Due";
		private const string COL_TASK_TITLE = "Title";
		private const string COL_TASK_DATA = "Data";

		/// <summary>
		/// Column order here must line up with TASK_PARAMS, entry by entry.
		/// </summary>
		private const string TASK_FIELDS =
			COL_TASK_ID + ", " +
			COL_TASK_CALENDAR_ID + ", " +
			COL_TASK_IS_REMOVED + ", " +
			COL_TASK_ACTION_COMMAND + ", " +
			COL_TASK_IS_ACTION_ENABLED + ", " +
			COL_TASK_ACTION_PARAMETERS + ", " +
			COL_TASK_ACTION_TYPE + ", " +
			COL_TASK_IS_ALL_DAY + ", " +
			COL_TASK_TIME_ZONE_ID + ", " +
			COL_TASK_START + ", " +
			COL_TASK_DUE + ", " +
			COL_TASK_TITLE + ", " +
			COL_TASK_DATA;

		/// <summary>
		/// Each entry is "@" followed by the matching TASK_FIELDS column.
		/// </summary>
		private const string TASK_PARAMS =
			"@" + COL_TASK_ID + ", " +
			"@" + COL_TASK_CALENDAR_ID + ", " +
			"@" + COL_TASK_IS_REMOVED + ", " +
			"@" + COL_TASK_ACTION_COMMAND + ", " +
			"@" + COL_TASK_IS_ACTION_ENABLED + ", " +
			"@" + COL_TASK_ACTION_PARAMETERS + ", " +
			"@" + COL_TASK_ACTION_TYPE + ", " +
			"@" + COL_TASK_IS_ALL_DAY + ", " +
			"@" + COL_TASK_TIME_ZONE_ID + ", " +
			"@" + COL_TASK_START + ", " +
			"@" + COL_TASK_DUE + ", " +
			"@" + COL_TASK_TITLE + ", " +
			"@" + COL_TASK_DATA;

		/// <summary>
		/// TaskId is left out, so it is matched only through a WHERE clause.
		/// </summary>
		private const string TASK_FIELDS_EQ_PARAMS =
			COL_TASK_CALENDAR_ID + "=" + "@" + COL_TASK_CALENDAR_ID + ", " +
			COL_TASK_IS_REMOVED + "=" + "@" + COL_TASK_IS_REMOVED + ", " +
			COL_TASK_ACTION_COMMAND + "=" + "@" + COL_TASK_ACTION_COMMAND + ", " +
			COL_TASK_IS_ACTION_ENABLED + "=" + "@" + COL_TASK_IS_ACTION_ENABLED + ", " +
			COL_TASK_ACTION_PARAMETERS + "=" + "@" + COL_TASK_ACTION_PARAMETERS + ", " +
			COL_TASK_ACTION_TYPE + "=" + "@" + COL_TASK_ACTION_TYPE + ", " +
			COL_TASK_IS_ALL_DAY + "=" + "@" + COL_TASK_IS_ALL_DAY + ", " +
			COL_TASK_TIME_ZONE_ID + "=" + "@" + COL_TASK_TIME_ZONE_ID + ", " +
			COL_TASK_START + "=" + "@" + COL_TASK_START + ", " +
			COL_TASK_DUE + "=" + "@" + COL_TASK_DUE + ", " +
			COL_TASK_TITLE + "=" + "@" + COL_TASK_TITLE + ", " +
			COL_TASK_DATA + "=" + "@" + COL_TASK_DATA + " ";


		/// <summary>
		/// Contact rows hold only a key, a removed flag and a data column.
		/// </summary>
		private const string COL_CONTACT_ID = "ContactId";
		private const string COL_CONTACT_IS_REMOVED = "IsRemoved";
		private const string COL_CONTACT_DATA = "Data";

		private const string CONTACT_FIELDS =
			COL_CONTACT_ID + ", " +
			COL_CONTACT_IS_REMOVED + ", " +
			COL_CONTACT_DATA;

		private const string CONTACT_PARAMS =
			"@" + COL_CONTACT_ID + ", " +
			"@" + COL_CONTACT_IS_REMOVED + ", " +
			"@" + COL_CONTACT_DATA;

		private const string CONTACT_FIELDS_EQ_PARAMS =
			COL_CONTACT_ID + "=" + "@" + COL_CONTACT_ID + ", " +
			COL_CONTACT_IS_REMOVED + "=" + "@" + COL_CONTACT_IS_REMOVED + ", " +
			COL_CONTACT_DATA + "=" + "@" + COL_CONTACT_DATA + " ";


		/// <summary>
		/// Category table columns. The name column is CategoryName, not a shared Name column.
		/// </summary>
		private const string COL_CATEGORY_ID = "CategoryId";
		private const string COL_CATEGORY_NAME = "CategoryName";
		private const string COL_CATEGORY_IS_REMOVED = "IsRemoved";
		private const string COL_CATEGORY_APPEARANCE = "Appearance";

		private const string CATEGORY_FIELDS =
			COL_CATEGORY_ID + ", " +
			COL_CATEGORY_NAME + ", " +
			COL_CATEGORY_IS_REMOVED + ", " +
			COL_CATEGORY_APPEARANCE;

		private const string CATEGORY_PARAMS =
			"@" + COL_CATEGORY_ID + ", " +
			"@" + COL_CATEGORY_NAME + ", " +
			"@" + COL_CATEGORY_IS_REMOVED + ", " +
			"@" + COL_CATEGORY_APPEARANCE;

		private const string CATEGORY_FIELDS_EQ_PARAMS =
			COL_CATEGORY_ID + "=" + "@" + COL_CATEGORY_ID + ", " +
			COL_CATEGORY_NAME + "=" + "@" + COL_CATEGORY_NAME + ", " +
			COL_CATEGORY_IS_REMOVED + "=" + "@" + COL_CATEGORY_IS_REMOVED + ", " +
			COL_CATEGORY_APPEARANCE + "=" + "@" + COL_CATEGORY_APPEARANCE + " ";


		/// <summary>
		/// Location table columns, in the same shape as categories: key, name, removed flag and
		/// appearance.
		/// </summary>
		private const string COL_LOCATION_ID = "LocationId";
		private const string COL_LOCATION_NAME = "LocationName";
		private const string COL_LOCATION_IS_REMOVED = "IsRemoved";
		private const string COL_LOCATION_APPEARANCE = "Appearance";

		private const string LOCATION_FIELDS =
			COL_LOCATION_ID + ", " +
			COL_LOCATION_NAME + ", " +
			COL_LOCATION_IS_REMOVED + ", " +
			COL_LOCATION_APPEARANCE;

		private const string LOCATION_PARAMS =
			"@" + COL_LOCATION_ID + ", " +
			"@" + COL_LOCATION_NAME + ", " +
			"@" + COL_LOCATION_IS_REMOVED + ", " +
			"@" + COL_LOCATION_APPEARANCE;

		/// <summary>
		/// Includes LocationId, so the key parameter is needed on updates.
		/// </summary>
		private const string LOCATION_FIELDS_EQ_PARAMS =
			COL_LOCATION_ID + "=" + "@" + COL_LOCATION_ID + ", " +
			COL_LOCATION_NAME + "=" + "@" + COL_LOCATION_NAME + ", " +
			COL_LOCATION_IS_REMOVED + "=" + "@" + COL_LOCATION_IS_REMOVED + ", " +
			COL_LOCATION_APPEARANCE + "=" + "@" + COL_LOCATION_APPEARANCE + " ";


		/// <summary>
		/// Priority table columns. PriorityNumber is listed ahead of the id in each string built
		/// below.
		/// </summary>
		private const string COL_PRIORITY_NUMBER = "PriorityNumber";
		private const string COL_PRIORITY_ID = "PriorityId";
		private const string COL_PRIORITY_NAME = "PriorityName";
		private const string COL_PRIORITY_IS_REMOVED = "IsRemoved";
		private const string COL_PRIORITY_APPEARANCE = "Appearance";

		/// <summary>
		/// This order, starting with PriorityNumber, must match PRIORITY_PARAMS.
		/// </summary>
		private const string PRIORITY_FIELDS =
			COL_PRIORITY_NUMBER + ", " +
			COL_PRIORITY_ID + ", " +
			COL_PRIORITY_NAME + ", " +
			COL_PRIORITY_IS_REMOVED + ", " +
			COL_PRIORITY_APPEARANCE;

		private const string PRIORITY_PARAMS =
			"@" + COL_PRIORITY_NUMBER + ", " +
			"@" + COL_PRIORITY_ID + ", " +
			"@" + COL_PRIORITY_NAME + ", " +
			"@" + COL_PRIORITY_IS_REMOVED + ", " +
			"@" + COL_PRIORITY_APPEARANCE;

		/// <summary>
		/// Includes both PriorityNumber and PriorityId, so both parameters must be bound for an
		/// update.
		/// </summary>
		private const string PRIORITY_FIELDS_EQ_PARAMS =
			COL_PRIORITY_NUMBER + "=" + "@" + COL_PRIORITY_NUMBER + ", " +
			COL_PRIORITY_ID + "=" + "@" + COL_PRIORITY_ID + ", " +
			COL_PRIORITY_NAME + "=" + "@" + COL_PRIORITY_NAME + ", " +
			COL_PRIORITY_IS_REMOVED + "=" + "@" + COL_PRIORITY_IS_REMOVED + ", " +
			COL_PRIORITY_APPEARANCE + "=" + "@" + COL_PRIORITY_APPEARANCE + " ";

		/// <summary>
		/// Custom field table columns. Here the key is FieldId and the name column is plain Name.
		/// </summary>
		private const string COL_CUSTOM_FIELD_ID = "FieldId";
		private const string COL_CUSTOM_FIELD_NAME = "Name";
		private const string COL_CUSTOM_FIELD_IS_REMOVED = "IsRemoved";
		private const string COL_CUSTOM_FIELD_DATA = "Data";
		private const string COL_CUSTOM_FIELD_FIELD_TYPE = "FieldType";
		private const string COL_CUSTOM_FIELD_DATA_TYPE = "DataType";

		/// <summary>
		/// Column list for the custom field table, paired position by position with CUSTOM_PARAMS.
		/// </summary>
		private const string CUSTOM_FIELDS =
			COL_CUSTOM_FIELD_ID + ", " +
			COL_CUSTOM_FIELD_NAME + ", " +
			COL_CUSTOM_FIELD_IS_REMOVED + ", " +
			COL_CUSTOM_FIELD_DATA + ", " +
			COL_CUSTOM_FIELD_FIELD_TYPE + ", " +
			COL_CUSTOM_FIELD_DATA_TYPE;

		private const string CUSTOM_PARAMS =
			"@" + COL_CUSTOM_FIELD_ID + ", " +
			"@" + COL_CUSTOM_FIELD_NAME + ", " +
			"@" + COL_CUSTOM_FIELD_IS_REMOVED + ", " +
			"@" + COL_CUSTOM_FIELD_DATA + ", " +
			"@" + COL_CUSTOM_FIELD_FIELD_TYPE + ", " +
			"@" + COL_CUSTOM_FIELD_DATA_TYPE;

		private const string CUSTOM_FIELDS_EQ_PARAMS =
			COL_CUSTOM_FIELD_ID + "=" + "@" + COL_CUSTOM_FIELD_ID + ", " +
			COL_CUSTOM_FIELD_NAME + "=" + "@" + COL_CUSTOM_FIELD_NAME + ", " +
			COL_CUSTOM_FIELD_IS_REMOVED + "=" + "@" + COL_CUSTOM_FIELD_IS_REMOVED + ", " +
			COL_CUSTOM_FIELD_DATA + "=" + "@" + COL_CUSTOM_FIELD_DATA + ", " +
			COL_CUSTOM_FIELD_FIELD_TYPE + "=" + "@" + COL_CUSTOM_FIELD_FIELD_TYPE + ", " +
			COL_CUSTOM_FIELD_DATA_TYPE + "=" + "@" + COL_CUSTOM_FIELD_DATA_TYPE + " ";


		/// <summary>
		/// Holds the result of the last Initialize call; Connection retries while this is false.
		/// </summary>
		private bool m_initialized = false;
		private bool m_registered = false;
		/// <summary>
		/// Set by Connection when opening fails and cleared by Reconnect; while it is true,
		/// Connection returns null.
		/// </summary>
		private bool m_offline = false;
		/// <summary>
		/// True while either the local suspend flag or the remote update flag is raised.
		/// </summary>
		public bool IsSyncing { get { return LocalUpdateInProgress || m_remoteUpdateInProgress; } }
		/// <summary>
		/// Server settings recorded at the moment a connection attempt failed.
		/// </summary>
		private OfflineInfo m_offlineInfo;
		/// <summary>
		/// Created on the first online Connection request and not recreated afterwards.
		/// </summary>
		private System.Windows.Forms.Timer m_timer = null;
		/// <summary>
		/// Queue of item changes, looked up and removed by item id in AddPendingAppointment.
		/// </summary>
		private TransactionCollection m_pendingTransactions = new TransactionCollection();
		private string m_pendingTransactionsFilename = "";
		private TransactionDataList m_pendingTransactionSerializable = null;
		private bool m_enablePendingTransactions = true;
		/// <summary>
		/// Calendars gathered by SuspendUpdates, with duplicates and nulls kept out; ResumeUpdates
		/// drains this list.
		/// </summary>
		private List<Infragistics.Win.UltraWinSchedule.Owner> m_localCalendarsSuspended = new List<Infragistics.Win.UltraWinSchedule.Owner>();
		/// <summary>
		/// Read by ResumeUpdates to decide whether the local update flag must stay raised.
		/// </summary>
		private bool m_processingRemoteTransactionsInProgress = false;
		private bool m_localUpdateInProgress = false;
		private bool m_remoteUpdateInProgress = false;
		
		/// <summary>
		/// Empty after a successful open. It holds a localized message plus the exception text
		/// after a failed Connection or TestConnection.
		/// </summary>
		private string m_connectionError = "";
		/// <summary>
		/// Lazily created and not locked, so the first access is expected on a single thread.
		/// </summary>
		public static Database Instance
		{
			get
			{
				if (m_instance == null)
				{
					m_instance = new Database();
				}
				return m_instance;
			}
		}

		/// <summary>
		/// SuspendUpdates and ResumeUpdates do not count nested calls: a single ResumeUpdates ends
		/// any number of suspends. A calendar suspended twice is listed once, so its appointments
		/// are queued only once on resume.
		/// </summary>
		public void SuspendUpdates(Infragistics.Win.UltraWinSchedule.Owner calendar = null)
		{
			if (!LocalUpdateInProgress)
			{
				LocalUpdateInProgress = true;
			}

			// A null calendar only raises the suspend flag; nothing is added to the list, so a
			// later resume re-queues nothing for that call.
			if (!m_localCalendarsSuspended.Contains(calendar) && calendar != null)
			{
				m_localCalendarsSuspended.Add(calendar);
			}
		}

		

		/// <summary>
		/// Does nothing unless a suspend is in progress. When one is, each listed calendar is
		/// scanned in full, however few of its appointments actually changed.
		/// </summary>
		public void ResumeUpdates()
		{
			if (LocalUpdateInProgress)
			{
				// Lowering the flag is deferred while remote transactions are being applied, so a
				// resume from the UI cannot clear it under that processing.
				LocalUpdateInProgress = m_processingRemoteTransactionsInProgress;
				// Every appointment of each suspended calendar is queued as an event change, which
				// catches edits made while updates were held back.
				foreach (Infragistics.Win.UltraWinSchedule.Owner calendar in m_localCalendarsSuspended)
				{
					// Every calendar is passed as CalendarType.Event, so each transaction queued
					// here is EventModified.
					AddPendingAppointments(calendar, CalendarType.Event);			
				}

				// Cleared only inside the branch, so a resume with no suspend in progress leaves
				// any listed calendars queued for the next one.
				m_localCalendarsSuspended.Clear();
			}	
		}

		/// <summary>
		/// Scans every appointment in the shared calendar info, keeps those owned by the given
		/// calendar, and queues one transaction for each. It applies none of
		/// AddPendingAppointment's filters: subject, tag type and recurring-root checks are not
		/// made here, and this method does not itself drop earlier queued entries.
		/// </summary>
		private void AddPendingAppointments(Infragistics.Win.UltraWinSchedule.Owner calendar, CalendarType type)
		{
			List<Infragistics.Win.UltraWinSchedule.Appointment> appointments =
				new List<Infragistics.Win.UltraWinSchedule.Appointment>();
			List<Infragistics.Win.UltraWinSchedule.Appointment> appointmentsNonRecurring =
				new List<Infragistics.Win.UltraWinSchedule.Appointment>();

			// The enumerator is in a using block so it is disposed even if the loop throws.
			using (var rptEnum = Utilities.CalendarInfo.Appointments.GetEnumerator())
			{
				while (rptEnum.MoveNext())
				{
					Infragistics.Win.UltraWinSchedule.Appointment appt = rptEnum.Current;
					// Compares references, not values, so only appointments belonging to this
					// exact owner instance are picked up.
					if (appt.Owner == calendar)
					{
						if (appt.IsRecurringAppointmentRoot)
						{
							appointments.Add(appt);
						}
						else
						{
							appointmentsNonRecurring.Add(appt);
						}
					}
				}
			}

			// Recurring roots are queued before ordinary and occurrence appointments, so a root
			// reaches the queue ahead of the items that point to it.
			foreach (Infragistics.Win.UltraWinSchedule.Appointment appt in appointments)
			{
				TransactionData data = new TransactionData();
				// The item id comes from the appointment through Utilities.GetItemId, the same
				// lookup that AddPendingAppointment uses.
				data.ItemId = Utilities.GetItemId(appt);
				// A type other than the three listed leaves the transaction type at its default
				// value.
				switch(type)
				{
					case CalendarType.Event:
						data.TransactionType = TransactionType.EventModified;
						break;
					case CalendarType.Note:
						data.TransactionType = TransactionType.NoteModified;
						break;
					case CalendarType.Task:
						data.TransactionType = TransactionType.TaskModified;
						break;
				}
				AddPendingTransaction(data);
			}

			foreach (Infragistics.Win.UltraWinSchedule.Appointment appt in appointmentsNonRecurring)
			{
				// Anything that is not a recurring root lands in this second list and gets the
				// same type mapping as the roots.
				TransactionData data = new TransactionData();
				data.ItemId = Utilities.GetItemId(appt);
				switch (type)
				{
					case CalendarType.Event:
						data.TransactionType = TransactionType.EventModified;
						break;
					case CalendarType.Note:
						data.TransactionType = TransactionType.NoteModified;
						break;
					case CalendarType.Task:
						data.TransactionType = TransactionType.TaskModified;
						break;
				}
				AddPendingTransaction(data);
			}
		}

		/// <summary>
		/// Queues a single changed appointment. The checks run in this order: subject or removal,
		/// recurring root, tag type, then replacement of an older entry. Failing any of the first
		/// three returns without changing the queue.
		/// </summary>
		public void AddPendingAppointment(Infragistics.Win.UltraWinSchedule.Appointment appointment)
		{
			// Appointments with an empty subject are skipped unless they are being removed, so a
			// deletion is still queued even after the subject was cleared.
			if ((appointment.Subject.Length > 0 || appointment.IsRemoved)
			)
			{
				// The id is taken first because it is both compared with the root's id and used as
				// the queue key.
				string itemId = Utilities.GetItemId(appointment);
				if (appointment.RecurringAppointmentRoot != null)
				{
					string rootId = Utilities.GetItemId(appointment.RecurringAppointmentRoot);
					// An appointment whose id matches its own recurring root is the root itself
					// and is not queued here.
					if (itemId == rootId)
					{
						//Ignore recurring event root.
						return;
					}
				}
				
				// This starting value is always overwritten in the tag branch below, since every
				// other path returns.
				TransactionType itemTransacationType = TransactionType.EventModified;
				// Only appointments whose tag carries event data are synced; anything else returns
				// without queuing.
				if (appointment.Tag is SerializableEventData)
				{
					if (appointment.IsRemoved)
					{
						itemTransacationType = TransactionType.EventDeleted;
					}
					else
					{
						itemTransacationType = TransactionType.EventModified;
					}
				}
				else
				{
					return;
				}
			
				// An earlier queued entry for the same item is dropped first, so the queue holds
				// at most one transaction per item from this path, and a deletion replaces a
				// pending modification.
				if (m_pendingTransactions.Contains(itemId))
				{
					m_pendingTransactions.Remove(itemId);
				}

				// Example: an appointment is edited and then deleted. The first call queues
				// EventModified under its id. The second call finds that id, removes the entry,
				// and queues EventDeleted in its place.
				TransactionData data = new TransactionData();
				data.ItemId = itemId;
				data.TransactionType = itemTransacationType;
				AddPendingTransaction(data);
			}
		}

		private List<string> m_sharedCalendarIds = new List<string>();
		private List<long> m_ignoreTransactionIds = new List<long>();
		private List<TransactionData> m_remoteTransactions = new List<TransactionData>();
		private bool m_processingPostponedTransactions = false;
		private List<TransactionData> m_postponedTransactions = new List<TransactionData>();
		private List<TransactionData> m_obeTransations = new List<TransactionData>();
		private TransactionData m_currentRemoteTransaction = null;

		/// <summary>
		/// Private, so the only instance is the one created through Instance.
		/// </summary>
		private Database()
		{
			// The result of initializing is kept so Connection can retry when it failed here.
			m_initialized = Initialize(); 
		}

		/// <summary>
		/// Reported offline only when a server name is set; with no server configured the app runs
		/// local-only and is never shown as offline.
		/// </summary>
		public bool IsOffline { get { return (m_offline && ProgramSettings.DatabaseServerName.Length > 0); } }
		/// <summary>
		/// The last recorded connection error text, or empty after a successful open.
		/// </summary>
		public string ConnectionError { get { return m_connectionError; } }
		/// <summary>
		/// Returns a newly opened connection or null. Null comes back when initializing fails, when
		/// the app is offline, when no server name is set, or when opening fails. Each call creates
		/// a new connection that is not stored here, so the caller owns it and must close it.
		/// </summary>
		private MySqlConnection Connection
		{
			get
			{
				MySqlConnection conn = null;
				
				if (!m_initialized)
				{
					m_initialized = Initialize();
				}

				// Once the offline flag is set this returns null on every call until Reconnect
				// clears the flag.
				if (m_initialized && !m_offline)
				{
					// The timer is created once, on the first request made while online, and ticks
					// every 10 seconds (10000 ms) on the UI thread.
					if (m_timer == null)
					{
						m_timer = new System.Windows.Forms.Timer();
						m_timer.Tick += new EventHandler(timer_Tick);
						m_timer.Interval = 10000;
						m_timer.Enabled = true;
						m_timer.Start();
					}
					
					// With no server name configured no connection is attempted and null is
					// returned without marking the app offline.
					if (!string.IsNullOrEmpty(ProgramSettings.DatabaseServerName))
					{
						try
						{
							// Pooling is off, so each request opens a fresh physical connection.
							// The stored password is decrypted with the system key. The database
							// name is the same one TestConnection creates.
							MySqlConnectionStringBuilder builder = new MySqlConnectionStringBuilder
							{
								Server = ProgramSettings.DatabaseServerName,
								Port = ProgramSettings.DatabaseServerPort,
								UserID = ProgramSettings.DatabaseUsername,
								Pooling = false,
								ConnectionTimeout = 30,//seconds
								Password = Pribedex.Utilities.Licensing.Encryption.EncryptDecrypt(ProgramSettings.DatabaseEncryptedPassword, Utilities.LicenseUtil.SystemKey, false),
								Database = "SelmeZo"
							};
						
							conn = new MySqlConnection(builder.ConnectionString);

							conn.Open();
							// A successful open wipes any message left by an earlier failure.
							m_connectionError = "";
						}
						catch (Exception ex)
						{
							// Any failure to open, including a timeout after 30 seconds, switches
							// to offline mode instead of throwing to the caller.
							m_offline = true;
							conn = null;
							m_connectionError = SR.GetString("A_PROBLEM_OCCURRED_WHILE_ATTEMPTING_TO_CONNECT") +
								"\r\n" + ex.Message;

							// The settings in use at the moment of failure are captured, so the
							// offline state can be matched to the server it refers to.
							m_offlineInfo = new OfflineInfo();
							m_offlineInfo.ServerName = ProgramSettings.DatabaseServerName;
							m_offlineInfo.Port = ProgramSettings.DatabaseServerPort;
							m_offlineInfo.UserName = ProgramSettings.DatabaseUsername;
							m_offlineInfo.EncryptedPassword = ProgramSettings.DatabaseEncryptedPassword;
						}
					}
				}
				
				return conn;
			}
		}

		/// <summary>
		/// Clears the offline flag before initializing so the next Connection request tries the
		/// server again.
		/// </summary>
		public bool Reconnect()
		{
			// Only the offline flag is reset here. The value returned is whatever Initialize
			// reports.
			m_offline = false;
			return Initialize();
		}

		/// <summary>
		/// Tests the given credentials instead of the saved settings, creating the shared database
		/// and its change log table if they are absent; both steps are idempotent.
		/// </summary>
		public bool TestConnection(string serverName, uint port, string username, string password)
		{
			// Stays false unless both commands below complete without throwing.
			bool success = false;
			
			try
			{
				MySqlConnectionStringBuilder builder = new MySqlConnectionStringBuilder
				{
					Server = serverName,
					Port = port,
					UserID = username,
					Pooling = false,
					ConnectionTimeout = 30,//seconds
					Password = password
				};

				// The first connection names no database, because the database may not exist until
				// this command runs.
				using (MySqlConnection conn = new MySqlConnection(builder.ConnectionString))
				{
					conn.Open();
					using (MySqlCommand comm = conn.CreateCommand())
					{
						// With IF NOT EXISTS this succeeds whether or not the database is already
						// there.
						comm.CommandText = "CREATE DATABASE IF NOT EXISTS SelmeZo";
						comm.ExecuteNonQuery();
					}
				}

				// The second connection selects the database just created so the table is made
				// inside it.
				builder.Database = "SelmeZo";

				using (MySqlConnection conn = new MySqlConnection(builder.ConnectionString))
				{
					conn.Open();
					using (MySqlCommand comm = conn.CreateCommand())
					{
						// TransactionId auto-increments, so the order of inserts gives the order
						// in which changes were logged across clients.
						comm.CommandText = "CREATE TABLE IF NOT EXISTS Transactions " +
							"(TransactionId BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY, " +
							"ItemId VARCHAR(250) NULL, " +
							"TransactionType SMALLINT NULL, " +
							"UserId VARCHAR(250) NULL, " +
							"Timestamp DATETIME NULL, " +
							"TimeZoneId TEXT NULL) ";
						comm.ExecuteNonQuery();
					}
				}

				// Reached only after the database and the table commands have both run.
				success = true;
			}
			catch (Exception ex)
			{
				// Uses the same message format as Connection, but leaves the offline flag and the
				// offline info untouched, so a failed test does not switch the app to offline
				// mode.
				m_connectionError = SR.GetString("A_PROBLEM_OCCURRED_WHILE_ATTEMPTING_TO_CONNECT") +
								"\r\n" + ex.Message;
			}
			return success;
		}
	}
}
