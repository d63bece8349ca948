/*
 * Keeps a shared MySQL store and this client in step through a Transactions log. Writers record
 * each change with InsertTransaction, and readers poll GetRemoteTransactions for log entries newer
 * than a stored head. The ids of entries this instance wrote are held in m_ignoreTransactionIds,
 * so the next poll skips them and drops them from the set. ProgramSettings.DatabaseLastTransaction
 * tracks the highest id seen. GenerateLogFile replays recent log entries into a readable text
 * file, looking up each affected item through the per-table row readers, and every stored time
 * passes through ConvertToLocalTime to shift it into this machine's zone.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Pribedex.Applications.Selmezo.Data;
using Infragistics.Win.UltraWinSchedule;
using TimeZoneInfo = System.TimeZoneInfo;
using MySql.Data.MySqlClient;
using System.Data;
using System.IO;
using System.Text;

namespace Pribedex.Applications.Selmezo
{
    public partial class Database
    {
        /// <summary>
        /// Inserts a new user to the Users table.
        /// </summary>
        public void InsertRemoteUser(string userId, string name)
        {
            // When IsOffline is set the call does nothing and reports nothing. Otherwise any
            // server error propagates from ExecuteNonQuery, and the using blocks still dispose the
            // command and connection.
            if(!IsOffline)
            {
                using(MySqlConnection connection = Connection)
                {
                    using(MySqlCommand command = connection.CreateCommand())
                    {
                        command.CommandText = "INSERT INTO Users (UserId, Name) VALUES (@UserId, @Name)";
                        command.Parameters.Add(new MySqlParameter("@UserId", userId));
                        command.Parameters.Add(new MySqlParameter("@Name", name));
                        command.ExecuteNonQuery();
                    }

                    // Close runs only after a successful insert; on an exception the using block
                    // still disposes the connection.
                    connection.Close();
                }
            }
        }

        /// <summary>
        /// Records one change to itemId in the shared log by deleting that item's earlier entries
        /// and adding a fresh one, so the item keeps a single latest entry. Both steps run inside
        /// the caller's open transaction batchIsolation, so they commit or roll back with the
        /// caller's data changes. The new entry's auto-increment id goes into
        /// m_ignoreTransactionIds, which lets GetRemoteTransactions skip the change this instance
        /// made itself. The caller owns the connection and the transaction and decides whether to
        /// commit.
        /// </summary>
        private void InsertTransaction(string itemId, TransactionType type, MySqlConnection connection, MySqlTransaction batchIsolation)
        {
            using(MySqlCommand command = connection.CreateCommand())
            {
                // Remove any earlier instances of transactions with this ItemId, because the item has been updated.
                command.CommandTimeout = 60;
                // Joining batchIsolation ties the delete to the same commit or rollback as the
                // insert below, so a failure between them cannot leave the item with no log entry.
                command.Transaction = batchIsolation;
                command.CommandText = "DELETE FROM Transactions WHERE ItemId=@ItemId";
                command.Parameters.Add(new MySqlParameter("@ItemId", itemId));
                command.ExecuteNonQuery();
            }

            // Read once so the truncated timestamp below comes from a single clock reading. The
            // value is local wall-clock time, and the TimeZoneId column records its zone so that
            // ConvertToLocalTime can later shift it for readers elsewhere.
            DateTime now = DateTime.Now;

            // Insert a new transaction.
            using (MySqlCommand command = connection.CreateCommand())
            {
                command.CommandTimeout = 60;
                command.Transaction = batchIsolation;
                command.CommandText = "INSERT INTO Transactions (ItemId, TransactionType, UserId, Timestamp, TimeZoneId) VALUES (@ItemId, @TransactionType, @UserId, @Timestamp, @TimeZoneId)";
                command.Parameters.Add(new MySqlParameter("@ItemId", itemId));
                command.Parameters.Add(new MySqlParameter("@TransactionType", type));
                // The entry is attributed to the configured database user name rather than to a
                // passed-in id, so every entry written here by this client carries the same
                // UserId.
                command.Parameters.Add(new MySqlParameter("@UserId", ProgramSettings.DatabaseUsername));
                // Example: a reading of 14:03:27.845 is stored as 14:03:27.
                command.Parameters.Add(new MySqlParameter("@Timestamp", new DateTime(now.Year, now.Month, now.Day, now.Hour, now.Minute, now.Second))); // Omit the millisecond value, since MySQL doesn't if defult value is set.
                command.Parameters.Add(new MySqlParameter("@TimeZoneId", TimeZoneInfo.Local.Id));
                command.ExecuteNonQuery();
                // LastInsertedId is the auto-increment TransactionId of the row just inserted.
                // GetRemoteTransactions removes it from the set once that id comes back in a poll.
                m_ignoreTransactionIds.Add(command.LastInsertedId);
            }
        }

        /// <summary>
        /// Returns changes made by others since the last poll, oldest first. The caller supplies an
        /// open connection and keeps ownership of it. Before reading, it checks that the stored
        /// head is not beyond the table's largest id; if the table is empty or its ids have gone
        /// backwards, the head resets to 0 and the whole log is read again. After reading, the head
        /// moves to the largest id seen, whether or not that entry was returned.
        /// </summary>
        public List<TransactionData> GetRemoteTransactions(MySqlConnection connection)
        {
            List<TransactionData> transactions = new List<TransactionData>();

            // Retrieve the latest transaction Id, and check for database tampering.
            using (MySqlCommand command = connection.CreateCommand())
            {
                command.CommandText = "SELECT MAX(TransactionId) FROM Transactions";
                // ExecuteScalar gives DBNull when MAX runs over no rows, otherwise the largest id.
                object maxTransactionId = command.ExecuteScalar();
                bool databaseTampering = false;

                // With an empty log the head resets to 0 and is saved, so a stale head cannot
                // cause later entries to be skipped.
                if (maxTransactionId is DBNull)
                {
                    // There doesn't exist any transactions.
                    ProgramSettings.DatabaseLastTransaction = 0;
                    ProgramSettings.SaveNow();
                }
                else
                {
                    // Check for database tampering, by checking that our transaction head is not pointing to a future transaction.
                    long maxId;
                    // Parsing through ToString accepts whatever numeric type the driver returns
                    // for MAX, and a value that does not parse is treated like a head beyond the
                    // end. Example: a head of 120 with MAX 80 sets databaseTampering, and the head
                    // becomes 0.
                    if (long.TryParse(maxTransactionId.ToString(), out maxId))
                    {
                        if (ProgramSettings.DatabaseLastTransaction > maxId)
                        {
                            databaseTampering = true;
                        }
                    }
                    else databaseTampering = true;

                }

                // The reset is saved at once with SaveNow, so the rewound head persists even if
                // the rest of the poll fails.
                if (databaseTampering)
                {
                    ProgramSettings.DatabaseLastTransaction = 0;
                    ProgramSettings.SaveNow();
                }
            }

            using (MySqlCommand command = connection.CreateCommand())
            {
                // The strict greater-than excludes the entry at the head itself, which the
                // previous poll already handled, and the ordering makes the returned list oldest
                // first.
                command.CommandText = "SELECT TransactionId, ItemId, TransactionType, UserId FROM Transactions WHERE TransactionId > @TransactionId ORDER BY TransactionId";
                command.Parameters.Add(new MySqlParameter("@TransactionId", ProgramSettings.DatabaseLastTransaction));

                using (MySqlDataReader reader = command.ExecuteReader())
                {
                    DataTable table = new DataTable();
                    // Loading the whole result into a DataTable lets the reader close before any
                    // row is processed.
                    table.Load(reader);
                    reader.Close();

                    if (table.Rows.Count > 0)
                    {
                        // Response is ordered by TransactionId, which means the final row has the largest TransactionId
                        long finalTransactionId = ProgramSettings.DatabaseLastTransaction;

                        foreach (DataRow row in table.Rows)
                        {
                            string itemId = null;
                            string userId = null;
                            TransactionData item = new TransactionData();
                            long transactionId = Convert.ToInt64(row[0]);
                            // Example: with head 10, rows 11, 12 and 13, and 12 in
                            // m_ignoreTransactionIds, the method returns entries for 11 and 13,
                            // removes 12 from the set and moves the head to 13. Because an id
                            // leaves the set once seen, a later poll that rereads it after a reset
                            // returns it as a foreign change.
                            if(!m_ignoreTransactionIds.Contains(transactionId))
                            {
                                // This change was NOT created by us on this computer, so refresh is required.
                                itemId = row[1].ToString();
                                // Only ItemId, TransactionType and UserId are copied; the entry's
                                // id and timestamp stay out of TransactionData.
                                item.TransactionType = (TransactionType)Convert.ToInt32(row[2]);
                                userId = row[3].ToString();
                                item.ItemId = itemId;
                                item.UserId = userId;
                                transactions.Add(item);
                            }
                            else
                            {
                                // Refresh is not required, this change was already known to us, because it was created by us on this computer.
                                m_ignoreTransactionIds.Remove(transactionId);
                            }
                            // With ascending order this keeps the last row's id, and the
                            // comparison also stops the head from ever moving backwards.
                            if(transactionId > finalTransactionId) finalTransactionId = transactionId;
                        }

                        // Assigned only when at least one row came back, and not saved here,
                        // unlike the resets above. An empty result leaves the head unchanged.
                        ProgramSettings.DatabaseLastTransaction = finalTransactionId;
                    }
                }
            }

            return transactions;
        }

        /// <summary>
        /// Writes a readable history of up to the 50000 newest log entries to SharedDataLog.txt in
        /// the save data folder and returns its path. Each entry becomes one line holding local
        /// time, user id and a description. The description is built by looking up the affected
        /// category, location, priority, calendar or event with its own query, so the work grows
        /// with the number of entries. When a connection error message is set, the file holds only
        /// that message.
        /// </summary>
        public string GenerateLogFile()
        {
            string logFilePath = Path.Combine(ProgramSettings.SaveDataLocation, "SharedDataLog.txt");
            
            StreamWriter writer;
            // Passing false for append truncates any earlier file, so each call starts the log
            // afresh.
            using (writer = new StreamWriter(logFilePath, false, Encoding.UTF8))
            {
                using (MySqlConnection connection = Connection)
                {
                    // When m_connectionError holds text, the ConnectionError text becomes the
                    // file's only line and no query runs.
                    if (!String.IsNullOrEmpty(m_connectionError)) writer.WriteLine(this.ConnectionError);
                    else
                    {
                        using (MySqlCommand command = connection.CreateCommand())
                        {
                            // DESC with LIMIT keeps the newest 50000 entries, and the loop below
                            // walks the table backwards so the file still reads oldest first.
                            command.CommandText = "SELECT * FROM Transactions ORDER BY TransactionId DESC LIMIT 50000";
                            using (MySqlDataReader reader = command.ExecuteReader())
                            {
                                DataTable table = new DataTable();
                                table.Load(reader);
                                reader.Close();

                                // Maps calendar ids to the owners known in Utilities.CalendarInfo,
                                // skipping the unassigned owner, disposed owners and empty ids;
                                // with duplicate ids the first owner wins. An event's line names
                                // its calendar only when that calendar's id is in this map.
                                Dictionary<string, Owner> calendarOwnerDict = new Dictionary<string, Owner>();
                                foreach (Owner owner in Utilities.CalendarInfo.Owners)
                                {
                                    if (owner == Utilities.CalendarInfo.Owners.UnassignedOwner || owner.Disposed) continue;

                                    string calendarId = Utilities.GetCalendarId(owner);

                                    if (calendarId.Length > 0 && !calendarOwnerDict.ContainsKey(calendarId))
                                    {
                                        calendarOwnerDict.Add(calendarId, owner);
                                    }
                                }

                                if (table.Rows.Count > 0)
                                {
                                    // Example: with three rows loaded as ids 300, 299 and 298,
                                    // index 2 (id 298) is written first and index 0 (id 300) last.
                                    for (int i = table.Rows.Count - 1; i >= 0; i--)
                                    {
                                        // Any exception while building a line, such as an unknown
                                        // time zone id or an unconvertible column value, is
                                        // swallowed by the empty catch, so that entry is left out
                                        // and the loop continues.
                                        try
                                        {
                                            DataRow row = table.Rows[i];
                                            // Columns are read by position, 1 to 5 as item id,
                                            // type, user id, timestamp and time zone id. These
                                            // indexes therefore depend on the Transactions column
                                            // order returned by SELECT *.
                                            string itemId = row[1].ToString();
                                            TransactionType transactionType = (TransactionType)Convert.ToInt32(row[2]);
                                            string userId = row[3].ToString();
                                            // The timestamp was stored in the writer's zone, named
                                            // by column 5, and is shifted into this machine's
                                            // zone.
                                            DateTime timestamp = ConvertToLocalTime(Convert.ToDateTime(row[4]), row[5].ToString());

                                            string logLine = @"[" + timestamp.ToString() + "] " + userId + " ";

                                            // Containers that will temporarily hold an event calendar, category or event, so we can address them below.
                                            CustomFieldRow customField = null;
                                            CategoryRow category = null;
                                            LocationRow location = null;
                                            PriorityRow priority = null;
                                            EventCalendarRow eventCalendar = null;
                                            EventRow anEvent = null;

                                            // Each case looks up the affected row and appends a
                                            // verb phrase; the quoted name is added after the
                                            // switch from whichever row variable was filled. A
                                            // lookup that finds nothing leaves its variable null,
                                            // so the line ends after the verb phrase.
                                            switch (transactionType)
                                            {
                                                case TransactionType.CategoryCreate:
                                                    category = GetRemoteCategoryRow(itemId, connection);
                                                    logLine += "created category ";
                                                    break;

                                                case TransactionType.CategoryUpdate:
                                                    category = GetRemoteCategoryRow(itemId, connection);
                                                    logLine += "modified appearance or name of category ";
                                                    break;
                                                // A deleted category can still be named, because
                                                // GetRemoteCategoryRow returns rows flagged
                                                // IsRemoved.
                                                case TransactionType.CategoryDelete:
                                                    category = GetRemoteCategoryRow(itemId, connection);
                                                    logLine += "deleted category ";
                                                    break;
                                                case TransactionType.LocationCreate:
                                                    location = GetRemoteLocationRow(itemId, connection);
                                                    logLine += "created location ";
                                                    break;

                                                case TransactionType.LocationUpdate:
                                                    location = GetRemoteLocationRow(itemId, connection);
                                                    logLine += "modified appearance or name of location ";
                                                    break;
                                                case TransactionType.LocationDelete:
                                                    location = GetRemoteLocationRow(itemId, connection);
                                                    logLine += "deleted location ";
                                                    break;
                                                case TransactionType.PriorityCreate:
                                                    priority = GetRemotePriorityRow(itemId, connection);
                                                    logLine += "created priority ";
                                                    break;

                                                case TransactionType.PriorityUpdate:
                                                    priority = GetRemotePriorityRow(itemId, connection);
                                                    logLine += "modified appearance or name of priority ";
                                                    break;
                                                case TransactionType.PriorityDelete:
                                                    priority = GetRemotePriorityRow(itemId, connection);
                                                    logLine += "deleted priority ";
                                                    break;

                                                // Calendar lines end with their own full stop and
                                                // set no category, location, priority or event, so
                                                // nothing more is added after the switch.
                                                case TransactionType.CalendarCreate:
                                                    eventCalendar = GetRemoteEventCalendar(itemId, connection);
                                                    if (eventCalendar != null)
                                                    {
                                                        logLine += "shared an event calendar named '" + eventCalendar.CalendarName + "'.";
                                                    }
                                                    else logLine += "shared an event calendar, but it is no longer shared.";
                                                    break;
                                                // No lookup is made here, so the line carries no
                                                // calendar name.
                                                case TransactionType.CalendarDelete:
                                                    logLine += "stopped sharing an event calendar.";
                                                    break;
                                                case TransactionType.CalendarUpdate:
                                                    eventCalendar = GetRemoteEventCalendar(itemId, connection);
                                                    if (eventCalendar != null)
                                                    {
                                                        logLine += "modified the properties of an event calendar named '" + eventCalendar.CalendarName + "'.";
                                                    }
                                                    else logLine += "modified the properties of an event calendar which is no longer shared.";
                                                    break;
                                                // When the event row is missing, no verb phrase is
                                                // added and the line holds only the time and user
                                                // id, yet it is still written.
                                                case TransactionType.EventCreate:
                                                    anEvent = GetRemoteEvent(itemId, connection);
                                                    if (anEvent != null)
                                                    {
                                                        logLine += "created event ";
                                                    }
                                                    break;
                                                case TransactionType.EventUpdate:
                                                    anEvent = GetRemoteEvent(itemId, connection);
                                                    if (anEvent != null)
                                                    {
                                                        logLine += "modified event ";
                                                    }
                                                    break;
                                                case TransactionType.EventDelete:
                                                    anEvent = GetRemoteEvent(itemId, connection);
                                                    if (anEvent != null)
                                                    {
                                                        logLine += "deleted event ";
                                                    }
                                                    break;
                                                // Unknown types go to the next row without writing a
                                                // line; continue acts on the enclosing for loop.
                                                default:
                                                    continue;
                                            }

                                            // At most one of these variables is set per row, so
                                            // the first non-null one supplies the quoted name.
                                            if (category != null)
                                            {
                                                logLine += "'" + category.CategoryName + "'.";
                                            }
                                            else if (location != null)
                                            {
                                                logLine += "'" + location.LocationName + "'.";
                                            }
                                            else if (priority != null)
                                            {
                                                logLine += "'" + priority.PriorityName + "'.";
                                            }
                                            else
                                            {
                                                if (customField != null)
                                                {
                                                    logLine += "'" + customField.FieldName + "'";
                                                    switch (customField.DataType)
                                                    {
                                                        case DataType.DATA_CONTACT:
                                                            logLine += " for contacts.";
                                                            break;
                                                        case DataType.DATA_EVENT:
                                                            logLine += " for events.";
                                                            break;
                                                        case DataType.DATA_NOTE:
                                                            logLine += " for notes.";
                                                            break;
                                                        case DataType.DATA_TASK:
                                                            logLine += " for tasks.";
                                                            break;
                                                    }
                                                }
                                                else
                                                {
                                                    if (anEvent != null)
                                                    {
                                                        // Fetch the related EventCalendar.
                                                        eventCalendar = GetRemoteEventCalendar(anEvent.CalendarId, connection);

                                                        // GetRemoteEventCalendar returns null for calendars
                                                        // that are missing, not of event type, or have a
                                                        // null Sharing. Those cases get the not-shared
                                                        // message, just like calendars absent from
                                                        // calendarOwnerDict.
                                                        if (eventCalendar != null && calendarOwnerDict.ContainsKey(eventCalendar.CalendarId))
                                                        {
                                                            // anEvent.Start was already converted to local time
                                                            // by GetRemoteEventRow and is formatted with the
                                                            // current culture.
                                                            logLine += "'" + anEvent.Title + "' (" + anEvent.Start.ToString() + ") in calendar '" + eventCalendar.CalendarName + "'";
                                                        }
                                                        else logLine += "in a calendar that is not shared with your account.";
                                                    }
                                                }
                                            }
                                            writer.WriteLine(logLine);
                                        }
                                        catch { }
                                    }
                                }
                            }
                        }
                    }
                    connection.Close();
                }
                writer.Flush();
                writer.Close();
            }
            
            // The path is returned even when the file holds only the connection error or no
            // entries.
            return logFilePath;
        }

        /// <summary>
        /// Returns the event-type calendar with calendarId, or null when none exists or when its
        /// decoded data has no Sharing value, so callers treat an unshared calendar like a missing
        /// one. If several rows match, only the first is read.
        /// </summary>
        private EventCalendarRow GetRemoteEventCalendar(string calendarId, MySqlConnection connection)
        {
            EventCalendarRow eventCalendar = null;

            using (MySqlCommand command = connection.CreateCommand())
            {
                command.CommandText = "SELECT CalendarName, Data, Sequence FROM Calendars WHERE CalendarId=@CalendarId AND CalendarType=@CalendarType";
                command.Parameters.Add(new MySqlParameter("@CalendarId", calendarId));
                command.Parameters.Add(new MySqlParameter("@CalendarType", CalendarType.Event));

                using (MySqlDataReader reader = command.ExecuteReader())
                {
                    DataTable table = new DataTable();
                    table.Load(reader);
                    reader.Close();

                    if (table.Rows.Count > 0)
                    {
                        eventCalendar = new EventCalendarRow();
                        eventCalendar.CalendarId = calendarId;
                        eventCalendar.CalendarName = table.Rows[0][0].ToString();
                        eventCalendar.Data = Utilities.EventCalendarDataFromString(table.Rows[0][1].ToString());
                        // Convert.ToInt64 throws on a DBNull Sequence, and the exception
                        // propagates to the caller.
                        eventCalendar.Sequence = Convert.ToInt64(table.Rows[0][2]);

                        // If user has made the calendar private after transaction was created, do not return it.
                        if (eventCalendar.Data.Sharing == null)
                        {
                            eventCalendar = null;
                        }
                    }
                }
            }

            return eventCalendar;
        }

        /// <summary>
        /// Reads one event by id and converts it with GetRemoteEventRow, or returns null when no
        /// row matches. Rows flagged IsRemoved are returned too, carrying the flag. The connection
        /// belongs to the caller and stays open.
        /// </summary>
        private EventRow GetRemoteEvent(string eventId, MySqlConnection connection)
        {
            EventRow anEvent = null;

            using (MySqlCommand command = connection.CreateCommand())
            {
                // Every column that GetRemoteEventRow reads, by name or through a COL_EVENT_
                // constant, has to appear in this list.
                command.CommandText = "SELECT EventId, " +
                                            "CalendarId, " +
                                            "IsRemoved, " +
                                            "ActionCommand, " +
                                            "IsActionEnabled, " +
                                            "ActionParameters, " +
                                            "ActionType, " +
                                            "IsAllDay, " +
                                            "TimeZoneId, " +
                                            "Start, " +
                                            "End, " +
                                            "Location, " +
                                            "IsRecurringRoot, " +
                                            "IsVariance, " +
                                            "RootId, " +
                                            "RecurrencePatternDayOfMonth, " +
                                            "RecurrencePatternDaysOfWeek, " +
                                            "RecurrencePatternFrequency, " +
                                            "RecurrencePatternInterval, " +
                                            "RecurrencePatternMonthOfYear, " +
                                            "RecurrencePatternOccurrenceOfDayInMonth, " +
                                            "RecurrencePatternType, " +
                                            "RecurrenceRangeEndDate, " +
                                            "RecurrenceRangeLimit, " +
                                            "RecurrenceRangeMaxOccurrences, " +
                                            "VarianceOriginalStart, " +
                                            "Title, " +
                                            "Data FROM Events WHERE EventId=@EventId";
                command.Parameters.Add(new MySqlParameter("@EventId", eventId));

                using(MySqlDataReader reader = command.ExecuteReader())
                {
                    DataTable table = new DataTable();
                    table.Load(reader);
                    reader.Close();

                    if(table.Rows.Count > 0)
                    {
                        DataRow row = table.Rows[0];
                        anEvent = GetRemoteEventRow(row);
                    }
                }
            }

            return anEvent;
        }

        /// <summary>
        /// Converts a row of data from the MySql database to an EventRow. Dates are adjusted to be in local time
        /// instead of remote time. It's the caller's responsibility to verify whether the user has blocked
        /// the event's calendar.
        /// </summary>
        /// <param name="dataRow">The DataRow retrieved from the MySQL database.</param>
        /// <returns>An EventRow.</returns>
        private EventRow GetRemoteEventRow(DataRow dataRow)
        {
            EventRow anEvent = new EventRow();
            
            // Convert remote time to local time, except for all-day events.
            // For these events, use the remote dates directly without conversion.
            bool isAllDay = Convert.ToBoolean(dataRow["IsAllDay"]);

            DateTime start;
            DateTime end;

            // Example for all-day events: a stored start of 09:00 on day D becomes midnight of D,
            // and a stored end at any time on day E becomes 23:59:59 on E. The event therefore
            // covers whole days regardless of zone.
            if (isAllDay)
            {
                start = Convert.ToDateTime(dataRow["Start"]).Date;
                end = Convert.ToDateTime(dataRow[COL_EVENT_END]).Date.AddDays(1).AddSeconds(-1);
            }
            else
            {
                // Both ends use the event's own TimeZoneId. An unknown id makes ConvertToLocalTime
                // throw, and the exception reaches the caller.
                start = ConvertToLocalTime(Convert.ToDateTime(dataRow["Start"]), dataRow["TimeZoneId"].ToString());
                end = ConvertToLocalTime(Convert.ToDateTime(dataRow[COL_EVENT_END]), dataRow["TimeZoneId"].ToString());
            }

            // Populate the EventRow using the remote values
            anEvent.ActionCommand = dataRow["ActionCommand"].ToString();
            anEvent.ActionParameters = dataRow["ActionParameters"].ToString();
            anEvent.ActionType = (AppointmentActionType)Convert.ToInt32(dataRow["ActionType"]);
            anEvent.CalendarId = dataRow["CalendarId"].ToString();
            anEvent.Data = Utilities.EventDataFromString(dataRow["Data"].ToString());
            anEvent.End = end;
            anEvent.EventId = dataRow[COL_EVENT_ID].ToString();
            anEvent.IsActionEnabled = Convert.ToBoolean(dataRow["IsActionEnabled"]);
            anEvent.IsAllDay = isAllDay;
            anEvent.IsRecurringRoot = Convert.ToBoolean(dataRow[COL_EVENT_IS_RECURRING_ROOT]);
            anEvent.IsRemoved = Convert.ToBoolean(dataRow["IsRemoved"]);
            anEvent.IsVariance = Convert.ToBoolean(dataRow[COL_EVENT_IS_VARIANCE]);
            anEvent.Location = dataRow[COL_EVENT_LOCATION].ToString();
            anEvent.RecurrencePatternDayOfMonth = Convert.ToInt32(dataRow[COL_EVENT_RECURRENCE_PATTERN_DAY_OF_MONTH]);
            // These casts take the stored integer as is; a value with no named enum member still
            // casts without error.
            anEvent.RecurrencePatternDaysOfWeek = (RecurrencePatternDaysOfWeek)Convert.ToInt32(dataRow[COL_EVENT_RECURRENCE_PATTERN_DAYS_OF_WEEK]);
            anEvent.RecurrencePatternFrequency = (RecurrencePatternFrequency)Convert.ToInt32(dataRow[COL_EVENT_RECURRENCE_PATTERN_FREQUENCY]);
            anEvent.RecurrencePatternInterval = Convert.ToInt32(dataRow[COL_EVENT_RECURRENCE_PATTERN_INTERVAL]);
            anEvent.RecurrencePatternMonthOfYear = Convert.ToInt32(dataRow[COL_EVENT_RECURRENCE_PATTERN_MONTH_OF_YEAR]);
            anEvent.RecurrencePatternOccurrenceOfDayInMonth = (RecurrencePatternOccurrenceOfDayInMonth)Convert.ToInt32(dataRow[COL_EVENT_RECURRENCE_PATTERN_OCCURRENCE_DAY_IN_MONTH]);
            anEvent.RecurrencePatternType = (RecurrencePatternType)Convert.ToInt32(dataRow[COL_EVENT_RECURRENCE_PATTERN_TYPE]);
            // Unlike Start and End, this date and VarianceOriginalStart are converted even for
            // all-day events. Both columns must hold dates, since Convert.ToDateTime throws on
            // DBNull.
            anEvent.RecurrenceRangeEndDate = ConvertToLocalTime(Convert.ToDateTime(dataRow[COL_EVENT_RECURRENCE_PATTERN_RANGE_END_DATE]), dataRow["TimeZoneId"].ToString());
            anEvent.RecurrenceRangeLimit = (RecurrenceRangeLimit)Convert.ToInt32(dataRow[COL_EVENT_RECURRENCE_PATTERN_RANGE_LIMIT]);
            anEvent.RecurrenceRangeMaxOccurrences = Convert.ToInt32(dataRow[COL_EVENT_RECURRENCE_RANGE_MAX_OCCURRENCES]);
            anEvent.VarianceOriginalStart = ConvertToLocalTime(Convert.ToDateTime(dataRow[COL_EVENT_VARIANCE_ORIGINAL_START]), dataRow["TimeZoneId"].ToString());
            anEvent.RootId = dataRow[COL_EVENT_ROOT_ID].ToString();
            anEvent.Start = start;
            // The original zone id is kept alongside the already converted times.
            anEvent.TimeZoneId = dataRow["TimeZoneId"].ToString();
            anEvent.Title = dataRow["Title"].ToString();

            return anEvent;
        }

        /// <summary>
        /// Returns the category with categoryId, or null when none exists. Rows flagged IsRemoved
        /// are still returned with the flag set, which lets the log name deleted categories.
        /// Appearance is decoded with Utilities.AppearanceDataFromString.
        /// </summary>
        private CategoryRow GetRemoteCategoryRow(string categoryId, MySqlConnection connection)
        {
            CategoryRow category = null;

            using (MySqlCommand command = connection.CreateCommand())
            {
                command.CommandText = "SELECT CategoryId, CategoryName, IsRemoved, Appearance FROM Categories WHERE CategoryId=@CategoryId";
                command.Parameters.Add(new MySqlParameter("@CategoryId", categoryId));

                using (MySqlDataReader reader = command.ExecuteReader())
                {
                    DataTable table = new DataTable();
                    table.Load(reader);
                    reader.Close();

                    if (table.Rows.Count > 0)
                    {
                        DataRow row = table.Rows[0];
                        category = new CategoryRow();
                        category.CategoryId = row[COL_CATEGORY_ID].ToString();
                        category.CategoryName = row[COL_CATEGORY_NAME].ToString();
                        category.Appearance = Utilities.AppearanceDataFromString(row["Appearance"].ToString());
                        category.IsRemoved = Convert.ToBoolean(row["IsRemoved"]);

                    }
                }
            }

            return category;
        }

        /// <summary>
        /// Same shape as GetRemoteCategoryRow, but for the Locations table: null when no row
        /// matches, and rows flagged IsRemoved are returned with the flag set.
        /// </summary>
        private LocationRow GetRemoteLocationRow(string locationId, MySqlConnection connection)
        {
            LocationRow location = null;

            using (MySqlCommand command = connection.CreateCommand())
            {
                command.CommandText = "SELECT LocationId, LocationName, IsRemoved, Appearance FROM Locations WHERE LocationId=@LocationId";
                command.Parameters.Add(new MySqlParameter("@LocationId", locationId));

                using (MySqlDataReader reader = command.ExecuteReader())
                {
                    DataTable table = new DataTable();
                    table.Load(reader);
                    reader.Close();

                    if (table.Rows.Count > 0)
                    {
                        DataRow row = table.Rows[0];
                        location = new LocationRow();
                        location.LocationId = row[COL_LOCATION_ID].ToString();
                        location.LocationName = row[COL_LOCATION_NAME].ToString();
                        location.Appearance = Utilities.AppearanceDataFromString(row["Appearance"].ToString());
                        location.IsRemoved = Convert.ToBoolean(row["IsRemoved"]);

                    }
                }
            }

            return location;
        }

        /// <summary>
        /// Same shape as GetRemoteCategoryRow, but for the Priorities table; it also reads
        /// PriorityNumber, which must hold an integer because Convert.ToInt32 throws on DBNull.
        /// </summary>
        private PriorityRow GetRemotePriorityRow(string priorityId, MySqlConnection connection)
        {
            PriorityRow priority = null;

            using (MySqlCommand command = connection.CreateCommand())
            {
                command.CommandText = "SELECT PriorityNumber, PriorityId, PriorityName, IsRemoved, Appearance FROM Priorities WHERE PriorityId=@PriorityId";
                command.Parameters.Add(new MySqlParameter("@PriorityId", priorityId));

                using (MySqlDataReader reader = command.ExecuteReader())
                {
                    DataTable table = new DataTable();
                    table.Load(reader);
                    reader.Close();

                    if (table.Rows.Count > 0)
                    {
                        DataRow row = table.Rows[0];
                        priority = new PriorityRow();
                        priority.PriorityId = row[COL_PRIORITY_ID].ToString();
                        priority.PriorityNumber = Convert.ToInt32(row[COL_PRIORITY_NUMBER]);
                        priority.PriorityName = row[COL_PRIORITY_NAME].ToString();
                        priority.Appearance = Utilities.AppearanceDataFromString(row["Appearance"].ToString());
                        priority.IsRemoved = Convert.ToBoolean(row["IsRemoved"]);

                    }
                }
            }

            return priority;
        }

        /// <summary>
        /// Converts a time stored in remoteTimeZoneId into this machine's zone, looked up by system
        /// time zone id; an unknown id throws TimeZoneNotFoundException. Example: 12:00 stored for
        /// a zone at UTC+1 and read on a machine at UTC+3 becomes 14:00.
        /// </summary>
        private DateTime ConvertToLocalTime(DateTime remoteTime, string remoteTimeZoneId)
        {
            DateTime time = remoteTime;

            // Values in year 9999 are returned unchanged, since shifting them could move past
            // DateTime's last representable moment.
            if(time.Year < 9999)
            {
                string localTimeZoneId = TimeZoneInfo.Local.Id;
                time = TimeZoneInfo.ConvertTimeBySystemTimeZoneId(remoteTime, remoteTimeZoneId, localTimeZoneId);
            }

            return time;
        }
    }
}
