/*
 * Pushes local priority changes to a MySQL server, marks categories, locations and priorities as
 * removed on the server, and declares the private row and helper types this part of Database uses.
 * UpdateRemotePriority reads the priority from the main form's list and looks for it on the
 * server: by PriorityNumber when it has no UID, otherwise by PriorityId. It then runs an UPDATE or
 * an INSERT and records a matching transaction through InsertTransaction. Each command runs on the
 * caller's connection and transaction with a 60-second timeout, so the caller decides whether the
 * batch commits or rolls back. The delete methods only record a transaction when a row actually
 * changed.
 */
using System;
using System.Collections.ObjectModel;
using System.Data;
using System.Security.Cryptography;
using MySql.Data.MySqlClient;
using NodaTime;
using Pribedex.Applications.Selmezo.Data;
using Pribedex.Applications.Selmezo.Properties;
// using CalendarType = Pribedex.Applications.Selmezo.Data.CalendarType;
// using RecurrencePattern = Infragistics.Win.UltraWinSchedule.RecurrencePattern;

namespace Pribedex.Applications.Selmezo
{
    public partial class Database
    {

        #region Priority

        /// <summary>
        /// Writes one local priority to the server. The caller must pass an open connection and its
        /// transaction, and the transaction record is written inside that same transaction.
        /// </summary>
        private void UpdateRemotePriority(string priorityId, MySqlConnection connection, MySqlTransaction batchIsolation)
        {
            // Only priorities known to the main form's priority list can be pushed. An unknown id
            // returns null, and nothing is written.
            Priority remotePriority = Utilities.MainForm.Priorities.GetPriorityFromUID(priorityId);

            if (remotePriority != null)
            {
                // Stays false unless the lookup by PriorityId or by PriorityNumber finds a row,
                // in which case the UPDATE below is used instead of the INSERT.
                bool serverHasPriority = false;

                // With no UID the server row can only be matched by number. For example, local
                // priority ID 3 matches the first server row whose PriorityNumber is 3, and that
                // row's PriorityId is then taken over as the local UID.
                if (String.IsNullOrEmpty(remotePriority.UID))
                {
                    //Old priority without UID; the remote UID might be different than ours

                    using (MySqlCommand checkCommand = connection.CreateCommand())
                    {
                        checkCommand.CommandText = "SELECT * FROM Priorities WHERE PriorityNumber=@PriorityNumber";
                        checkCommand.Parameters.Add(new MySqlParameter("@PriorityNumber", remotePriority.ID));
                        checkCommand.Transaction = batchIsolation;
                        checkCommand.CommandTimeout = 60;

                        using (MySqlDataReader reader = checkCommand.ExecuteReader())
                        {
                            DataTable priorities = new DataTable();
                            // Loading into a DataTable and closing the reader right away frees the
                            // connection. MySQL allows only one open reader per connection, and
                            // the later INSERT or UPDATE and InsertTransaction reuse it.
                            priorities.Load(reader);
                            reader.Close();

                            if (priorities.Rows.Count > 0)
                            {
                                //Remote priority exists
                                serverHasPriority = true;
                                try
                                {
                                    // The flag is raised only while the local priority is changed
                                    // from server data. The finally block clears it even if
                                    // ModifyPriorityAppearance throws.
                                    LocalUpdateInProgress = true;

                                    //Write the remote UID to the local priority
                                    DataRow remoteRow = priorities.Rows[0];
                                    // priorityId is replaced by the server's id. The UPDATE's
                                    // WHERE clause and the PriorityModified transaction then both
                                    // refer to the existing server row, not a new one.
                                    priorityId = remoteRow[COL_PRIORITY_ID].ToString();
                                    // The server's appearance is applied locally, so an existing
                                    // server row keeps its appearance when a priority without a
                                    // UID is matched.
                                    AppearanceData appearance = Utilities.AppearanceDataFromString(remoteRow["Appearance"].ToString());
                                    remotePriority.UID = priorityId;
                                    Utilities.MainForm.Priorities.ModifyPriorityAppearance(remotePriority, appearance);
                                }
                                finally
                                {
                                    LocalUpdateInProgress = false;
                                }
                            }
                        }
                    }
                }
                else
                {
                    using (MySqlCommand checkCommand = connection.CreateCommand())
                    {
                        // Priorities that already have a UID are matched only by PriorityId. No
                        // fallback by number is tried here.
                        checkCommand.CommandText = "SELECT * FROM Priorities WHERE PriorityId=@PriorityId";
                        checkCommand.Parameters.Add(new MySqlParameter("@PriorityId", priorityId));
                        checkCommand.Transaction = batchIsolation;
                        checkCommand.CommandTimeout = 60;

                        using (MySqlDataReader reader = checkCommand.ExecuteReader())
                        {
                            DataTable priorities = new DataTable();
                            priorities.Load(reader);
                            reader.Close();

                            if (priorities.Rows.Count > 0)
                            {
                                serverHasPriority = true;
                            }
                        }
                    }
                }

                // The INSERT path is taken when neither lookup found a row. For a priority without
                // a UID, that means no server row had its number.
                if (serverHasPriority == false)
                {
                    using (MySqlCommand command = connection.CreateCommand())
                    {
                        command.CommandText = @"INSERT INTO Priorities (PriorityNumber, PriorityId, PriorityName, IsRemoved, Appearance) VALUES (@PriorityNumber, @PriorityId, @PriorityName, @IsRemoved, @Appearance)";
                        command.Transaction = batchIsolation;
                        command.CommandTimeout = 60;

                        // InitializePriorityCommand can assign a new GUID when the UID is still
                        // empty. priorityId is therefore read after it, so the PriorityInserted
                        // transaction uses the id that was actually stored.
                        InitializePriorityCommand(remotePriority, command);
                        priorityId = remotePriority.UID;

                        command.ExecuteNonQuery();
                    }

                    InsertTransaction(priorityId, Pribedex.Applications.Selmezo.Data.TransactionType.PriorityInserted, connection, batchIsolation);
                }
                else
                {
                    using (MySqlCommand modifyCommand = connection.CreateCommand())
                    {
                        // The same @PriorityId value is used in SET and WHERE, so the row's id
                        // never changes. Only number, name, appearance and the removed flag are
                        // overwritten.
                        modifyCommand.CommandText = @"UPDATE Priorities SET PriorityNumber=@PriorityNumber, PriorityId=@PriorityId, PriorityName=@PriorityName, IsRemoved=@IsRemoved, Appearance=@Appearance WHERE PriorityId=@PriorityId";
                        modifyCommand.Transaction = batchIsolation;
                        modifyCommand.CommandTimeout = 60;

                        InitializePriorityCommand(remotePriority, modifyCommand);

                        modifyCommand.ExecuteNonQuery();
                    }

                    // PriorityModified is recorded whatever row count the UPDATE returns.
                    InsertTransaction(priorityId, Pribedex.Applications.Selmezo.Data.TransactionType.PriorityModified, connection, batchIsolation);
                }
            }
        }

        /// <summary>
        /// Adds the five parameters shared by the priority INSERT and UPDATE. Its side effect is to
        /// give a priority with a null or empty UID a fresh GUID on the object itself, so later
        /// reads of priority.UID see that value.
        /// </summary>
        private static void InitializePriorityCommand(Priority priority, MySqlCommand command)
        {
            if (String.IsNullOrEmpty(priority.UID))
            {
                priority.UID = Guid.NewGuid().ToString();
            }

            command.Parameters.Add(new MySqlParameter("@PriorityId", priority.UID));
            command.Parameters.Add(new MySqlParameter("@PriorityNumber", priority.ID));
            command.Parameters.Add(new MySqlParameter("@PriorityName", priority.Name));
            // IsRemoved is always written as false. Pushing a priority whose server row was marked
            // removed therefore marks it active again.
            command.Parameters.Add(new MySqlParameter("@IsRemoved", false));
            command.Parameters.Add(new MySqlParameter("@Appearance", Utilities.AppearanceDataToString(priority.Appearance)));
        }

        #endregion

        /// <summary>
        /// Adds the four location parameters the same way as InitializePriorityCommand. It also
        /// assigns a new GUID to a location without a UID. There is no number parameter here.
        /// </summary>
        private static void InitializeLocationCommand(EventLocation location, MySqlCommand command)
        {
            if (String.IsNullOrEmpty(location.UID))
            {
                location.UID = Guid.NewGuid().ToString();
            }

            command.Parameters.Add(new MySqlParameter("@LocationId", location.UID));
            command.Parameters.Add(new MySqlParameter("@LocationName", location.Name));
            command.Parameters.Add(new MySqlParameter("@IsRemoved", false));
            command.Parameters.Add(new MySqlParameter("@Appearance", Utilities.AppearanceDataToString(location.Appearance)));
        }

        #region Delete From Server

        /// <summary>
        /// Marks a category as removed rather than deleting its row. The IsRemoved!= condition
        /// makes a repeat call, or an unknown id, affect zero rows, so CategoryDeleted is recorded
        /// at most once per real change.
        /// </summary>
        private void DeleteRemoteCategory(string categoryId, MySqlConnection connection, MySqlTransaction batchIsolation)
        {
            using (MySqlCommand modifyCommand = connection.CreateCommand())
            {
                modifyCommand.CommandText = @"UPDATE Categories SET IsRemoved=@IsRemoved WHERE CategoryId=@CategoryId AND IsRemoved!=@IsRemoved";
                modifyCommand.Transaction = batchIsolation;
                modifyCommand.CommandTimeout = 60;

                modifyCommand.Parameters.Add(new MySqlParameter("@IsRemoved", true));
                modifyCommand.Parameters.Add(new MySqlParameter("@CategoryId", categoryId));

                int count = modifyCommand.ExecuteNonQuery();

                // The affected-row count decides whether a transaction is logged. A category that
                // is already removed or absent leaves the transaction log untouched.
                if (count > 0)
                {
                    InsertTransaction(categoryId, Pribedex.Applications.Selmezo.Data.TransactionType.CategoryDeleted, connection, batchIsolation);
                }
            }
        }

        /// <summary>
        /// Same soft-delete as DeleteRemoteCategory, on Locations. LocationDeleted is recorded only
        /// when a row went from not removed to removed.
        /// </summary>
        private void DeleteRemoteLocation(string locationId, MySqlConnection connection, MySqlTransaction batchIsolation)
        {
            using (MySqlCommand modifyCommand = connection.CreateCommand())
            {
                modifyCommand.CommandText = @"UPDATE Locations SET IsRemoved=@IsRemoved WHERE LocationId=@LocationId AND IsRemoved!=@IsRemoved";
                modifyCommand.Transaction = batchIsolation;
                modifyCommand.CommandTimeout = 60;

                modifyCommand.Parameters.Add(new MySqlParameter("@IsRemoved", true));
                modifyCommand.Parameters.Add(new MySqlParameter("@LocationId", locationId));

                int count = modifyCommand.ExecuteNonQuery();

                if (count > 0)
                {
                    InsertTransaction(locationId, Pribedex.Applications.Selmezo.Data.TransactionType.LocationDeleted, connection, batchIsolation);
                }
            }
        }

        /// <summary>
        /// Same soft-delete on Priorities, keyed by PriorityId only. A priority that never got a
        /// UID cannot be matched here by its number.
        /// </summary>
        private void DeleteRemotePriority(string priorityId, MySqlConnection connection, MySqlTransaction batchIsolation)
        {
            using (MySqlCommand modifyCommand = connection.CreateCommand())
            {
                modifyCommand.CommandText = @"UPDATE Priorities SET IsRemoved=@IsRemoved WHERE PriorityId=@PriorityId AND IsRemoved!=@IsRemoved";
                modifyCommand.Transaction = batchIsolation;
                modifyCommand.CommandTimeout = 60;

                modifyCommand.Parameters.Add(new MySqlParameter("@IsRemoved", true));
                modifyCommand.Parameters.Add(new MySqlParameter("@PriorityId", priorityId));

                int count = modifyCommand.ExecuteNonQuery();

                if (count > 0)
                {
                    InsertTransaction(priorityId, Pribedex.Applications.Selmezo.Data.TransactionType.PriorityDeleted, connection, batchIsolation);
                }
            }
        }

        #endregion

        /// <summary>
        /// Holds the fields of one event calendar row: id, name, data object and a sequence value.
        /// The task and note variants below differ only in their data type.
        /// </summary>
        private class EventCalendarRow
        {
            public string CalendarId;
            public string CalendarName;
            public CalendarData Data;
            public long Sequence;
        }

        private class TaskCalendarRow
        {
            public string CalendarId;
            public string CalendarName;
            public TaskCalendarData Data;
            public long Sequence;
        }

        private class NoteCalendarRow
        {
            public string CalendarId;
            public string CalendarName;
            public NoteCalendarData Data;
            public long Sequence;
        }

        /// <summary>
        /// Holds the columns of one event row. Recurrence and action fields use the
        /// UltraWinSchedule enums directly. RootId, IsRecurringRoot, IsVariance and
        /// VarianceOriginalStart together describe how an event relates to a recurring series.
        /// </summary>
        private class EventRow
        {
            public string EventId;
            public string CalendarId;
            public bool IsRemoved;
            public string ActionCommand;
            public bool IsActionEnabled;
            public string ActionParameters;
            public Infragistics.Win.UltraWinSchedule.AppointmentActionType ActionType;
            public bool IsAllDay;
            public string TimeZoneId;
            public DateTime Start;
            public DateTime End;
            public string Location;
            public bool IsRecurringRoot;
            public bool IsVariance;
            public string RootId;
            public int RecurrencePatternDayOfMonth;
            public Infragistics.Win.UltraWinSchedule.RecurrencePatternDaysOfWeek RecurrencePatternDaysOfWeek;
            public Infragistics.Win.UltraWinSchedule.RecurrencePatternFrequency RecurrencePatternFrequency;
            public int RecurrencePatternInterval;
            public int RecurrencePatternMonthOfYear;
            public Infragistics.Win.UltraWinSchedule.RecurrencePatternOccurrenceOfDayInMonth RecurrencePatternOccurrenceOfDayInMonth;
            public Infragistics.Win.UltraWinSchedule.RecurrencePatternType RecurrencePatternType;
            public DateTime RecurrenceRangeEndDate;
            public Infragistics.Win.UltraWinSchedule.RecurrenceRangeLimit RecurrenceRangeLimit;
            public int RecurrenceRangeMaxOccurrences;
            public DateTime VarianceOriginalStart;
            public string Title;
            public EventData Data;
        }

        /// <summary>
        /// Holds one note row. Unlike events and tasks, a note has only a pinned date and no start
        /// or end.
        /// </summary>
        private class NoteRow
        {
            public string NoteId;
            public string CalendarId;
            public bool IsRemoved;
            public DateTime PinnedToDate;
            public string Title;
            public NoteData Data;
        }

        /// <summary>
        /// Holds one task row. It has the same action and time-zone fields as EventRow, but a Due
        /// date instead of End and no recurrence fields.
        /// </summary>
        private class TaskRow
        {
            public string TaskId;
            public string CalendarId;
            public bool IsRemoved;
            public string ActionCommand;
            public bool IsActionEnabled;
            public string ActionParameters;
            public Infragistics.Win.UltraWinSchedule.AppointmentActionType ActionType;
            public bool IsAllDay;
            public string TimeZoneId;
            public DateTime Start;
            public DateTime Due;
            public string Title;
            public TaskData Data;
        }

        /// <summary>
        /// Holds one contact row. The id and removed flag sit outside the data object.
        /// </summary>
        private class ContactRow
        {
            public string ContactId;
            public bool IsRemoved;
            public ContactData Data;
        }

        /// <summary>
        /// The category and location rows share one shape: id, name, removed flag and parsed
        /// appearance.
        /// </summary>
        private class CategoryRow
        {
            public string CategoryId;
            public string CategoryName;
            public bool IsRemoved;
            public AppearanceData Appearance;
        }

        private class LocationRow
        {
            public string LocationId;
            public string LocationName;
            public bool IsRemoved;
            public AppearanceData Appearance;
        }

        /// <summary>
        /// Like the category and location rows, but with the PriorityNumber column that
        /// UpdateRemotePriority uses to match priorities without a UID.
        /// </summary>
        private class PriorityRow
        {
            public string PriorityId;
            public int PriorityNumber;
            public string PriorityName;
            public bool IsRemoved;
            public AppearanceData Appearance;
        }

        /// <summary>
        /// Holds one custom field row. FieldType and DataType are kept beside the field object
        /// itself.
        /// </summary>
        private class CustomFieldRow
        {
            public string FieldId;
            public string FieldName;
            public bool IsRemoved;
            public CustomField Data;
            public CustomFieldTypeEnum FieldType;
            public DataType DataType;
        }

        /// <summary>
        /// Transactions keyed by ItemId, so the collection holds at most one entry per item.
        /// KeyedCollection throws ArgumentException when a second entry with the same ItemId is
        /// added.
        /// </summary>
        private class TransactionCollection : KeyedCollection<string, TransactionData>
        {
            protected override string GetKeyForItem(TransactionData item)
            {
                return item.ItemId;
            }

            /// <summary>
            /// Builds a new collection and adds each entry in enumeration order. Later adds or
            /// removes on either collection do not change the other's membership.
            /// </summary>
            public TransactionCollection Clone()
            {
                TransactionCollection c = new TransactionCollection();

                foreach (TransactionData t in this)
                {
                    c.Add(t);
                }

                return c;
            }
        }

        /// <summary>
        /// Tells the three calendar kinds apart, matching the EventCalendarRow, TaskCalendarRow and
        /// NoteCalendarRow types.
        /// </summary>
        private enum CalendarType
        {
            Event,
            Task,
            Note
        }

        /// <summary>
        /// Groups the server name, port, user name and password for one connection. The password is
        /// stored only in its encrypted string form.
        /// </summary>
        private struct OfflineInfo
        {
            public string ServerName;
            public uint Port;
            public string UserName;
            public string EncryptedPassword;
        }

        /// <summary>
        /// Parameterless callback that reports its result as a bool.
        /// </summary>
        public delegate bool ReconnectDelegate();

    }
}
