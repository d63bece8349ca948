/*
 * Writes local calendar, event, category and location changes into MySQL tables, using the
 * connection and transaction the caller passes in, and records each write with InsertTransaction.
 * Each Update method first reads the row by id, or by name for a category or location that has no
 * UID yet, and then inserts or updates it, so one method serves both add and edit. Adding an event
 * calendar also uploads the appointments it owns through UpdateRemoteEvent, which fills its SQL
 * through InitializeEventCommand. Deleting a remote calendar also removes its events. No command
 * here commits or rolls back; that is left to whoever owns the transaction.
 */
using System;
using MySql.Data.MySqlClient;
using System.Data;
using Infragistics.Win.UltraWinSchedule;
using TimeZoneInfo = System.TimeZoneInfo;
using Pribedex.Applications.Selmezo.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinListView;
using System.Collections.Generic;
using ProtoBuf;

namespace Pribedex.Applications.Selmezo
{
    public partial class Database
    {
        #region Methods

        #region Remote Update

        /// <summary>
        /// Inserts or updates the Calendars row for one event calendar, inside the caller's
        /// transaction. A new calendar is inserted and logged, and then every appointment it owns
        /// is uploaded. An existing calendar is rewritten only when its name or serialized data
        /// differ from what is stored.
        /// </summary>
        private void UpdateRemoteEventCalendar(Owner calendar, MySqlConnection connection, MySqlTransaction batchIsolation)
        {
            // The id, the serialized data and the sequence all come from one CalendarData
            // snapshot, so the row stays consistent with itself.
            CalendarData calendarData = Utilities.GetCalendarData(calendar);
            string id = calendarData.CalendarID;
            string dataString = Utilities.EventCalendarDataToString(calendarData);
            long sequence = calendarData.Sequence;

            // These defaults are read only when a row is found. For a new calendar the empty
            // strings are never compared.
            bool calendarExists = false;
            string oldName = "";
            string oldData = "";

            using (MySqlCommand queryCommand = connection.CreateCommand())
            {
                queryCommand.CommandText = "SELECT CalendarName, Data, Sequence FROM Calendars WHERE CalendarId=@CalendarId";
                queryCommand.Parameters.Add(new MySqlParameter { ParameterName = "@CalendarId", Value = id });
                queryCommand.Transaction = batchIsolation;
                queryCommand.CommandTimeout = 60;
                // DataTable.Load reads all result rows. Closing the reader before the next command
                // matters because MySQL allows one open reader per connection, and the insert or
                // update below runs on the same connection.
                using (MySqlDataReader reader = queryCommand.ExecuteReader())
                {
                    DataTable dtFirstCalendarRead = new DataTable();
                    dtFirstCalendarRead.Load(reader);
                    reader.Close();
                    // Only the first row is used. An empty result means the calendar is not stored
                    // remotely yet and takes the insert path.
                    if (dtFirstCalendarRead.Rows.Count > 0)
                    {
                        calendarExists = true;
                        oldName = dtFirstCalendarRead.Rows[0][0].ToString();
                        oldData = dtFirstCalendarRead.Rows[0][1].ToString();
                        Convert.ToInt64(dtFirstCalendarRead.Rows[0][2]);
                    }
                }
            }

            if (!calendarExists) //add the calendar
            {
                using (MySqlCommand insertCommand = connection.CreateCommand())
                {
                    insertCommand.CommandText = "INSERT INTO Calendars (CalendarId, CalendarName, Data, Sequence, CalendarType) VALUES (@CalendarId, @CalendarName, @Data, @Sequence, @CalendarType)";
                    insertCommand.Transaction = batchIsolation;
                    insertCommand.CommandTimeout = 60;
                    insertCommand.Parameters.Add(new MySqlParameter { ParameterName = "@CalendarId", Value = id });
                    insertCommand.Parameters.Add(new MySqlParameter { ParameterName = "@CalendarName", Value = calendar.Name });
                    insertCommand.Parameters.Add(new MySqlParameter { ParameterName = "@Data", Value = dataString });
                    insertCommand.Parameters.Add(new MySqlParameter { ParameterName = "@Sequence", Value = sequence });
                    // This method always stores the type as Event, on insert and on update alike.
                    insertCommand.Parameters.Add(new MySqlParameter { ParameterName = "@CalendarType", Value = CalendarType.Event });

                    insertCommand.ExecuteNonQuery();

                    // The log entry is written in the same transaction as the insert, so a
                    // rollback removes both together.
                    InsertTransaction(id, TransactionType.AddEventCalendar, connection, batchIsolation);

                    //upload all appointments
                    List<Appointment> rootAppointments = new List<Appointment>();
                    List<Appointment> nonRootAppointments = new List<Appointment>();

                    // This scans every appointment in Utilities.CalendarInfo and keeps only those
                    // whose Owner is this calendar. Appointments of other calendars are skipped.
                    foreach (Appointment appointment in Utilities.CalendarInfo.Appointments)
                    {
                        if (appointment.Owner != calendar)
                            continue;

                        if (appointment.IsRecurringAppointmentRoot)
                        {
                            rootAppointments.Add(appointment);
                            continue;
                        }

                        nonRootAppointments.Add(appointment);
                    }

                    // Roots are written before the other appointments. This puts each root's row
                    // in place before the occurrence and variance rows that carry its id in
                    // RootId.
                    foreach (Appointment appointment in rootAppointments)
                    {
                        UpdateRemoteEvent(appointment, connection, batchIsolation);
                    }

                    foreach (Appointment appointment in nonRootAppointments)
                    {
                        UpdateRemoteEvent(appointment, connection, batchIsolation);
                    }

                    return;
                }
            }

            else  //modify the calendar
            {
                // When group names are not shared, the group name already stored remotely is kept.
                // Only the other calendar data is pushed.
                if (!ProgramSettings.ShareCalendarGroupNames)
                {
                    // The change is made on a protobuf-net DeepClone. This keeps the GroupName
                    // overwrite out of the object that GetCalendarData returned.
                    calendarData = Serializer.DeepClone(calendarData);
                    calendarData.GroupName = Utilities.EventCalendarDataFromString(oldData).GroupName;
                    dataString = Utilities.EventCalendarDataToString(calendarData);
                }
                
                // The check compares only the name and the serialized data string. If neither
                // changed, no UPDATE runs and no EditEventCalendar entry is logged, even if the
                // sequence differs.
                if (oldName != calendar.Name || oldData != dataString)
                {
                    using (MySqlCommand updateCommand = connection.CreateCommand())
                    {

                        updateCommand.CommandText = "UPDATE Calendars SET CalendarName=@CalendarName, Data=@Data, " +
                                                    "Sequence=@Sequence, CalendarType=@CalendarType WHERE CalendarId=@CalendarId";

                        updateCommand.CommandTimeout = 60;
                        updateCommand.Transaction = batchIsolation;
                        updateCommand.Parameters.Add(new MySqlParameter { ParameterName = "@CalendarName", Value = calendar.Name });
                        updateCommand.Parameters.Add(new MySqlParameter { ParameterName = "@Data", Value = dataString });
                        updateCommand.Parameters.Add(new MySqlParameter { ParameterName = "@Sequence", Value = sequence });
                        updateCommand.Parameters.Add(new MySqlParameter { ParameterName = "@CalendarType", Value = CalendarType.Event });
                        updateCommand.Parameters.Add(new MySqlParameter { ParameterName = "@CalendarId", Value = id });
                        updateCommand.ExecuteNonQuery();
                    }
                    // An edit is logged only when the UPDATE actually ran.
                    InsertTransaction(id, TransactionType.EditEventCalendar, connection, batchIsolation);
                }
            }
        }

        /// <summary>
        /// This does not touch the database. It builds a TransactionData for the calendar's id and
        /// passes it to AddPendingTransaction.
        /// </summary>
        public void DeleteCalendar(Owner calendar)
        {
            var transaction = new TransactionData();
            transaction.ItemId = Utilities.GetCalendarId(calendar);
            
            // A delete is queued only when the calendar's Tag is a SerializableCalendarData. For
            // any other Tag the transaction object is built and then dropped.
            if (calendar.Tag is SerializableCalendarData)
            {
                transaction.TransactionType = TransactionType.DeleteEventCalendar;
                AddPendingTransaction(transaction);
            }
        }

        /// <summary>
        /// Deletes a calendar row and, only if a row was really removed, logs the delete and
        /// removes the calendar's events. If the calendar is already gone remotely, rowsAffected
        /// stays 0: nothing is logged and no Events rows are touched.
        /// </summary>
        private void DeleteRemoteEventCalendar(string calendarId, MySqlConnection connection, MySqlTransaction batchIsolation)
        {
            int rowsAffected = 0;
            using (MySqlCommand command = connection.CreateCommand())
            {
                command.CommandText = "DELETE FROM Calendars WHERE CalendarId=@CalendarId";
                command.Parameters.Add(new MySqlParameter { ParameterName = "@CalendarId", Value = calendarId });
                command.Transaction = batchIsolation;
                command.CommandTimeout = 60;
                rowsAffected = command.ExecuteNonQuery();

                // The log entry follows the DELETE in the same transaction, so a rolled-back
                // delete leaves no DeleteEventCalendar record.
                if (rowsAffected > 0)
                    InsertTransaction(calendarId, TransactionType.DeleteEventCalendar, connection, batchIsolation);
            }

            if (rowsAffected > 0)
            {
                using (MySqlCommand command = connection.CreateCommand())
                {
                    // This removes every event stored under the calendar id, including rows whose
                    // IsRemoved flag is set.
                    command.CommandText = "DELETE FROM Events WHERE CalendarId=@CalendarId";
                    command.Parameters.Add(new MySqlParameter { ParameterName = "@CalendarId", Value = calendarId });
                    command.Transaction = batchIsolation;
                    command.CommandTimeout = 60;
                    command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Inserts or updates one appointment's Events row and logs it as AddEvent, EditEvent or
        /// RemoveEvent. Removed appointments are not deleted. They are written with IsRemoved set
        /// and logged as RemoveEvent.
        /// </summary>
        private void UpdateRemoteEvent(Appointment appointment, MySqlConnection connection, MySqlTransaction batchIsolation)
        {
            EventData eventData = Utilities.GetEventData(appointment);
            // All later changes are made on this protobuf-net copy, so clearing reminder fields
            // below does not alter the event data held by the appointment.
            eventData = Serializer.DeepClone(eventData);

            if (appointment.RecurringAppointmentRoot != null)
            {
                string rootId = Utilities.GetItemId(appointment.RecurringAppointmentRoot);
                if (eventData.UID == rootId)  // no need to save this object since there is a variance centered on this original date
                {                            // The root item represents the first date and time for the recurring appointment.
                    return;
                }
            }

            // Only the email, text message and voice settings are cleared. The rest of the
            // reminder is still serialized and shared.
            if (eventData.Reminder != null)
            {
                eventData.Reminder.Email = null; //don't share email and text message reminder settings
                eventData.Reminder.TextMessage = null;
                eventData.Reminder.Voice = null; //don't share voice message reminder settings
            }
            // Serialization happens after the reminder fields are cleared, so the stored Data
            // never contains them.
            string dataString = Utilities.EventDataToString(eventData);
            string id = eventData.UID;

            bool eventExists = false;

            // This checks only whether a row with this EventId exists. The stored data it reads is
            // not used to decide anything.
            using (MySqlCommand queryCommand = connection.CreateCommand())
            {
                queryCommand.CommandText = "SELECT Data FROM Events WHERE EventId=@EventId";
                queryCommand.Parameters.Add(new MySqlParameter { ParameterName = "@EventId", Value = id });
                queryCommand.Transaction = batchIsolation;
                queryCommand.CommandTimeout = 60;
                using (MySqlDataReader reader = queryCommand.ExecuteReader())
                {
                    DataTable dtFirstEventRead = new DataTable();
                    dtFirstEventRead.Load(reader);
                    reader.Close();
                    if (dtFirstEventRead.Rows.Count > 0)
                    {
                        eventExists = true;
                        string oldData = dtFirstEventRead.Rows[0][0].ToString();
                    }
                }
            }

            // A missing row is inserted with the full column set from InitializeEventCommand.
            if (!eventExists)
            {
                using (MySqlCommand insertCommand = connection.CreateCommand())
                {
                    insertCommand.CommandText = "INSERT INTO Events (EventId, CalendarId, IsRemoved, ActionCommand, IsActionEnabled, ActionParameters, ActionType, IsAllDay, TimeZoneId, Start, End, Location, IsRecurringRoot, IsVariance, RootId, RecurrencePatternDayOfMonth, RecurrencePatternDaysOfWeek, RecurrencePatternFrequency, RecurrencePatternInterval, RecurrencePatternMonthOfYear, RecurrencePatternOccurrenceOfDayInMonth, RecurrencePatternType, RecurrenceRangeEndDate, RecurrenceRangeLimit, RecurrenceRangeMaxOccurrences, VarianceOriginalStart, Title, Data) VALUES (@EventId, @CalendarId, @IsRemoved, @ActionCommand, @IsActionEnabled, @ActionParameters, @ActionType, @IsAllDay, @TimeZoneId, @Start, @End, @Location, @IsRecurringRoot, @IsVariance, @RootId, @RecurrencePatternDayOfMonth, @RecurrencePatternDaysOfWeek, @RecurrencePatternFrequency, @RecurrencePatternInterval, @RecurrencePatternMonthOfYear, @RecurrencePatternOccurrenceOfDayInMonth, @RecurrencePatternType, @RecurrenceRangeEndDate, @RecurrenceRangeLimit, @RecurrenceRangeMaxOccurrences, @VarianceOriginalStart, @Title, @Data)";
                    insertCommand.Transaction = batchIsolation;
                    insertCommand.CommandTimeout = 60;
                    // InitializeEventCommand adds every parameter the INSERT text names. The SQL
                    // text and the initializer must stay in step, or the command fails on an
                    // unbound parameter.
                    InitializeEventCommand(appointment, insertCommand, dataString);
                    insertCommand.ExecuteNonQuery();
                }

                // The logged type depends only on IsRemoved. A new row for a removed appointment
                // is logged as RemoveEvent, not AddEvent.
                if (!appointment.IsRemoved)
                    InsertTransaction(id, TransactionType.AddEvent, connection, batchIsolation);
                else
                    InsertTransaction(id, TransactionType.RemoveEvent, connection, batchIsolation);
            }

            else //Update event
            {
                using (MySqlCommand updateCommand = connection.CreateCommand())
                {
                    updateCommand.CommandText = "UPDATE Events SET CalendarId=@CalendarId, IsRemoved=@IsRemoved, ActionCommand=@ActionCommand, IsActionEnabled=@IsActionEnabled, ActionParameters=@ActionParameters, ActionType=@ActionType, IsAllDay=@IsAllDay, TimeZoneId=@TimeZoneId, Start=@Start, End=@End, Location=@Location, IsRecurringRoot=@IsRecurringRoot, IsVariance=@IsVariance, RootId=@RootId, RecurrencePatternDayOfMonth=@RecurrencePatternDayOfMonth, RecurrencePatternDaysOfWeek=@RecurrencePatternDaysOfWeek, RecurrencePatternFrequency=@RecurrencePatternFrequency, RecurrencePatternInterval=@RecurrencePatternInterval, RecurrencePatternMonthOfYear=@RecurrencePatternMonthOfYear, RecurrencePatternOccurrenceOfDayInMonth=@RecurrencePatternOccurrenceOfDayInMonth, RecurrencePatternType=@RecurrencePatternType, RecurrenceRangeEndDate=@RecurrenceRangeEndDate, RecurrenceRangeLimit=@RecurrenceRangeLimit, RecurrenceRangeMaxOccurrences=@RecurrenceRangeMaxOccurrences, VarianceOriginalStart=@VarianceOriginalStart, Title=@Title, Data=@Data WHERE EventId=@EventId";
                    updateCommand.Transaction = batchIsolation;
                    updateCommand.CommandTimeout = 60;
                    // The same initializer fills the UPDATE. @EventId serves here only in the
                    // WHERE clause, and every other column is overwritten.
                    InitializeEventCommand(appointment, updateCommand, dataString);
                    updateCommand.ExecuteNonQuery();
                }
                
                if(!appointment.IsRemoved)
                    InsertTransaction(id, TransactionType.EditEvent, connection, batchIsolation);
                else
                    InsertTransaction(id, TransactionType.RemoveEvent, connection, batchIsolation);
            }
        }
        
        /// <summary>
        /// Fills the 28 named parameters shared by the Events INSERT and UPDATE, with one value per
        /// column. Start and End are recomputed for recurring and all-day appointments before they
        /// are bound.
        /// </summary>
        private static void InitializeEventCommand(Appointment appointment, MySqlCommand command, string dataString)
        {
            string id = Utilities.GetItemId(appointment);
            string actionCommand = "";
            bool actionEnabled = false;
            string actionParameters = "";
            // Non-recurring appointments keep an empty RootId, not null.
            string rootId = "";

            AppointmentActionType actionType = AppointmentActionType.None;
            // The stored TimeZoneId is always the local machine's zone id, whatever zone the
            // appointment was created in.
            TimeZoneInfo timezone = TimeZoneInfo.Local;

            // The recurrence fields stay at zero, and the end date at DateTime.MaxValue, unless
            // the appointment has a Recurrence.
            int repeatEveryDayOfMonth = 0; // only used for Relative recurrence pattern for the days-of-week pattern type options
            RecurrencePatternDaysOfWeek repeatOnDaysOfWeek = 0;
            RecurrencePatternFrequency repeatRegularityType = 0; // frequency
            int repeatInterval = 0; //for the days-of-week, week and month frequency options
            int repeatMonthOfYear = 0; //used only for Regenerating and Relative patterns for Yearly
            RecurrencePatternOccurrenceOfDayInMonth repeatRelativePosition = 0;
            RecurrencePatternType repeatType = 0;
            DateTime repeatUntil = DateTime.MaxValue; // used when ending by date options is used
            RecurrenceRangeLimit repeatRangeLimit = 0;
            int maxOccurrences = 0;  // used when ending after a certain number of repetitions.

            // OriginalStartDateTime is stored for every appointment, not only for variances.
            DateTime varianceStart = appointment.OriginalStartDateTime;
            DateTime startDate = appointment.StartDateTime;
            DateTime endDate = appointment.EndDateTime;
            
            // Without an Action, the columns get an empty command and parameters, the value false,
            // and None.
            if (appointment.Action != null)
            {
                actionCommand = appointment.Action.Command;
                actionEnabled = appointment.Action.Enabled;
                actionParameters = appointment.Action.Parameters;
                actionType = appointment.Action.Type;
            }

            if (appointment.RecurringAppointmentRoot != null)
            {
                rootId = Utilities.GetItemId(appointment.RecurringAppointmentRoot);
            }

            // For a recurring appointment, Start and End describe the first occurrence, not the
            // appointment's own times. Example: an occurrence start time of 09:30 and a one-hour
            // duration give Start at 09:30 on the RangeStartDate, and End at 10:30. An all-day
            // recurrence skips the time of day and starts at midnight.
            if (appointment.Recurrence != null)
            {
                startDate = appointment.Recurrence.RangeStartDate.Date;
                
                if (!appointment.AllDayEvent)
                {
                    startDate += appointment.Recurrence.OccurrenceStartTime.TimeOfDay;
                }

                endDate = startDate + appointment.Recurrence.OccurrenceDuration;

                repeatEveryDayOfMonth = appointment.Recurrence.PatternDayOfMonth;
                repeatOnDaysOfWeek = appointment.Recurrence.PatternDaysOfWeek;
                repeatRegularityType = appointment.Recurrence.PatternFrequency;
                repeatInterval = appointment.Recurrence.PatternInterval;
                repeatMonthOfYear = appointment.Recurrence.PatternMonthOfYear;
                repeatRelativePosition = appointment.Recurrence.PatternOccurrenceOfDayInMonth;
                repeatType = appointment.Recurrence.PatternType;
                repeatUntil = appointment.Recurrence.RangeEndDate;
                repeatRangeLimit = appointment.Recurrence.RangeLimit;
                maxOccurrences = appointment.Recurrence.RangeMaxOccurrences;
            }


            // Rebuilding the value drops fractions of a second, and the new DateTime has Kind
            // Unspecified. The default DateTime.MaxValue also loses its fractional second here.
            repeatUntil = new DateTime(repeatUntil.Year, repeatUntil.Month, repeatUntil.Day, repeatUntil.Hour, repeatUntil.Minute, repeatUntil.Second);

            // All-day events are snapped to midnight while keeping their length. Example: 08:00 to
            // 08:00 the next day is a 24-hour span, so it becomes midnight to the next midnight.
            if (appointment.AllDayEvent)
            {
                TimeSpan duration = endDate - startDate;
                startDate = startDate.Date;
                endDate = startDate.Date + duration;
            }

            // MySQL binds these by name, so their order does not matter. Every name must still
            // appear in both SQL texts that use this initializer.
            command.Parameters.Add(new MySqlParameter { ParameterName = "@EventId", Value = id });
            command.Parameters.Add(new MySqlParameter { ParameterName = "@CalendarId", Value = Utilities.GetCalendarId(appointment.Owner) });
            command.Parameters.Add(new MySqlParameter { ParameterName = "@IsRemoved", Value = appointment.IsRemoved });
            command.Parameters.Add(new MySqlParameter { ParameterName = "@ActionCommand", Value = actionCommand });
            command.Parameters.Add(new MySqlParameter { ParameterName = "@IsActionEnabled", Value = actionEnabled });
            command.Parameters.Add(new MySqlParameter { ParameterName = "@ActionParameters", Value = actionParameters });
            command.Parameters.Add(new MySqlParameter { ParameterName = "@ActionType", Value = actionType });
            command.Parameters.Add(new MySqlParameter { ParameterName = "@IsAllDay", Value = appointment.AllDayEvent });
            command.Parameters.Add(new MySqlParameter { ParameterName = "@TimeZoneId", Value = timezone.Id });
            command.Parameters.Add(new MySqlParameter { ParameterName = "@Start", Value = startDate });
            command.Parameters.Add(new MySqlParameter { ParameterName = "@End", Value = endDate });
            command.Parameters.Add(new MySqlParameter { ParameterName = "@Location", Value = appointment.Location });
            command.Parameters.Add(new MySqlParameter { ParameterName = "@IsRecurringRoot", Value = appointment.IsRecurringAppointmentRoot });
            command.Parameters.Add(new MySqlParameter { ParameterName = "@IsVariance", Value = appointment.IsVariance });
            command.Parameters.Add(new MySqlParameter { ParameterName = "@RootId", Value = rootId });
            command.Parameters.Add(new MySqlParameter { ParameterName = "@RecurrencePatternDayOfMonth", Value = repeatEveryDayOfMonth });
            command.Parameters.Add(new MySqlParameter { ParameterName = "@RecurrencePatternDaysOfWeek", Value = repeatOnDaysOfWeek });
            command.Parameters.Add(new MySqlParameter { ParameterName = "@RecurrencePatternFrequency", Value = repeatRegularityType });
            command.Parameters.Add(new MySqlParameter { ParameterName = "@RecurrencePatternInterval", Value = repeatInterval });
            command.Parameters.Add(new MySqlParameter { ParameterName = "@RecurrencePatternMonthOfYear", Value = repeatMonthOfYear });
            command.Parameters.Add(new MySqlParameter { ParameterName = "@RecurrencePatternOccurrenceOfDayInMonth", Value = repeatRelativePosition });
            command.Parameters.Add(new MySqlParameter { ParameterName = "@RecurrencePatternType", Value = repeatType });
            command.Parameters.Add(new MySqlParameter { ParameterName = "@RecurrenceRangeEndDate", Value = repeatUntil });
            command.Parameters.Add(new MySqlParameter { ParameterName = "@RecurrenceRangeLimit", Value = repeatRangeLimit });
            command.Parameters.Add(new MySqlParameter { ParameterName = "@RecurrenceRangeMaxOccurrences", Value = maxOccurrences });
            command.Parameters.Add(new MySqlParameter { ParameterName = "@VarianceOriginalStart", Value = varianceStart });
            command.Parameters.Add(new MySqlParameter { ParameterName = "@Title", Value = appointment.Subject });
            command.Parameters.Add(new MySqlParameter { ParameterName = "@Data", Value = dataString });
        }
        
        /// <summary>
        /// Inserts or updates the Categories row for a local category, looked up by id. If no local
        /// category has that id, nothing is written or logged.
        /// </summary>
        private void UpdateRemoteCategory(string categoryId, MySqlConnection connection, MySqlTransaction batchIsolation)
        {
            Category category = Utilities.MainForm.Categories.GetCategoryFromId(categoryId);
            if (category != null)
            {
                bool categoryExists = false;
                // A category with no UID is matched remotely by name. If a row matches, the local
                // category takes that row's id and appearance, and the update path then writes it
                // back under that id.
                if (string.IsNullOrEmpty(category.UID)) // category was added by name through file transfer
                {
                    using (MySqlCommand queryCommand = connection.CreateCommand())
                    {
                        queryCommand.CommandText = "SELECT * FROM Categories WHERE CategoryName=@CategoryName";
                        queryCommand.Parameters.Add(new MySqlParameter { ParameterName = "@CategoryName", Value = category.Name });
                        queryCommand.Transaction = batchIsolation;
                        queryCommand.CommandTimeout = 60;
                        using (MySqlDataReader reader = queryCommand.ExecuteReader())
                        {
                            DataTable eventCategoryData = new DataTable();
                            eventCategoryData.Load(reader);
                            reader.Close();
                            if (eventCategoryData.Rows.Count > 0)
                            {
                                categoryExists = true;
                                try
                                {
                                    // The flag is raised only while the local category is changed.
                                    // The finally block clears it even if the read or the modify
                                    // throws.
                                    LocalUpdateInProgress = true;
                                    var dr = eventCategoryData.Rows[0];
                                    // categoryId is replaced by the remote id, so the UPDATE's
                                    // WHERE clause and the EditEventCategory entry both use the id
                                    // found by name.
                                    categoryId = dr[COL_CATEGORY_ID].ToString();
                                    AppearanceData appearance = Utilities.AppearanceDataFromString(dr["Appearance"].ToString());

                                    category.UID = categoryId;
                                    Utilities.MainForm.Categories.ModifyCategoryAppearance(category, appearance);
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
                    // A category that already has a UID is looked up only by that id.
                    using (MySqlCommand queryCommand = connection.CreateCommand())
                    {
                        queryCommand.CommandText = "SELECT * FROM Categories WHERE CategoryId=@CategoryId";
                        queryCommand.Parameters.Add(new MySqlParameter { ParameterName = "@CategoryId", Value = categoryId });
                        queryCommand.Transaction = batchIsolation;
                        queryCommand.CommandTimeout = 60;
                        using (MySqlDataReader reader = queryCommand.ExecuteReader())
                        {
                            DataTable eventCategoryData = new DataTable();
                            eventCategoryData.Load(reader);
                            reader.Close();
                            if (eventCategoryData.Rows.Count > 0)
                            {
                                categoryExists = true;
                            }
                        }
                    }
                }

                // When no row matches, a new row is inserted. For a category without a UID,
                // InitializeCategoryCommand assigns a new Guid first.
                if (!categoryExists) //add 
                {
                    using (MySqlCommand insertCommand = connection.CreateCommand())
                    {
                        insertCommand.CommandText = "INSERT INTO Categories (CategoryId, CategoryName, IsRemoved, Appearance) VALUES (@CategoryId, @CategoryName, @IsRemoved, @Appearance)";
                        insertCommand.Transaction = batchIsolation;
                        insertCommand.CommandTimeout = 60;
                        InitializeCategoryCommand(category, insertCommand);
                        // categoryId is read after the initializer runs, so the logged id is the
                        // Guid just generated, not the id passed in.
                        categoryId = category.UID;
                        insertCommand.ExecuteNonQuery();
                    }
                    InsertTransaction(categoryId, TransactionType.AddEventCategory, connection, batchIsolation);
                }
                else  //Update 
                {
                    using (MySqlCommand updateCommand = connection.CreateCommand())
                    {
                        // CategoryId is set to the same value the WHERE clause matches, so the id
                        // never changes through this UPDATE.
                        updateCommand.CommandText = "UPDATE Categories SET CategoryId=@CategoryId, CategoryName=@CategoryName, IsRemoved=@IsRemoved, Appearance=@Appearance WHERE CategoryId=@CategoryId";
                        updateCommand.Transaction = batchIsolation;
                        updateCommand.CommandTimeout = 60;
                        InitializeCategoryCommand(category, updateCommand);
                        updateCommand.ExecuteNonQuery();
                    }
                    InsertTransaction(categoryId, TransactionType.EditEventCategory, connection, batchIsolation);
                }
            }
        }

        /// <summary>
        /// Binds the four category parameters. It also gives the category a new Guid UID if it has
        /// none, so it changes the category object itself.
        /// </summary>
        private static void InitializeCategoryCommand(Category category, MySqlCommand command)
        {
            if (string.IsNullOrEmpty(category.UID))
            {
                category.UID = Guid.NewGuid().ToString();
                //When a category name is created when the calendar info is loaded, the client's category id is not known since that category id is not a part of the calendar info.
            }

            command.Parameters.Add(new MySqlParameter { ParameterName = "@CategoryId", Value = category.UID });
            command.Parameters.Add(new MySqlParameter { ParameterName = "@CategoryName", Value = category.Name });
            // IsRemoved is always written as false, on insert and on update.
            command.Parameters.Add(new MySqlParameter { ParameterName = "@IsRemoved", Value = false });
            command.Parameters.Add(new MySqlParameter { ParameterName = "@Appearance", Value = Utilities.AppearanceDataToString(category.Appearance) });
        }

        /// <summary>
        /// Works like UpdateRemoteCategory, for locations: it looks a row up by name when the
        /// location has no UID and by id otherwise, then inserts or updates it and logs the change.
        /// An unknown locationId writes nothing.
        /// </summary>
        private void UpdateRemoteLocation(string locationId, MySqlConnection connection, MySqlTransaction batchIsolation)
        {
            EventLocation location = Utilities.MainForm.Locations.GetLocationFromId(locationId);
            if (location != null)
            {
                bool locationExists = false;
                // When a name match is found, the remote id and appearance are adopted locally
                // before the UPDATE below uses that id.
                if (string.IsNullOrEmpty(location.UID)) // location was added by name through file transfer
                {
                    using (MySqlCommand queryCommand = connection.CreateCommand())
                    {
                        queryCommand.CommandText = "SELECT * FROM Locations WHERE LocationName=@LocationName";
                        queryCommand.Parameters.Add(new MySqlParameter { ParameterName = "@LocationName", Value = location.Name });
                        queryCommand.Transaction = batchIsolation;
                        queryCommand.CommandTimeout = 60;
                        using (MySqlDataReader reader = queryCommand.ExecuteReader())
                        {
                            DataTable eventLocationData = new DataTable();
                            eventLocationData.Load(reader);
                            reader.Close();
                            if (eventLocationData.Rows.Count > 0)
                            {
                                locationExists = true;
                                try
                                {
                                    // LocalUpdateInProgress is raised only around the local
                                    // appearance change. The finally block resets it even if that
                                    // change throws.
                                    LocalUpdateInProgress = true;
                                    var dr = eventLocationData.Rows[0];
                                    locationId = dr[COL_LOCATION_ID].ToString();
                                    AppearanceData appearance = Utilities.AppearanceDataFromString(dr["Appearance"].ToString());

                                    location.UID = locationId;
                                    Utilities.MainForm.Locations.ModifyLocationAppearance(location, appearance);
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
                    using (MySqlCommand queryCommand = connection.CreateCommand())
                    {
                        queryCommand.CommandText = "SELECT * FROM Locations WHERE LocationId=@LocationId";
                        queryCommand.Parameters.Add(new MySqlParameter { ParameterName = "@LocationId", Value = locationId });
                        queryCommand.Transaction = batchIsolation;
                        queryCommand.CommandTimeout = 60;
                        using (MySqlDataReader reader = queryCommand.ExecuteReader())
                        {
                            DataTable eventLocationData = new DataTable();
                            eventLocationData.Load(reader);
                            reader.Close();
                            if (eventLocationData.Rows.Count > 0)
                            {
                                locationExists = true;

                            }
                        }
                    }
                }

                if (!locationExists) //add 
                {
                    using (MySqlCommand insertCommand = connection.CreateCommand())
                    {
                        insertCommand.CommandText = "INSERT INTO Locations (LocationId, LocationName, IsRemoved, Appearance) VALUES (@LocationId, @LocationName, @IsRemoved, @Appearance)";
                        insertCommand.Transaction = batchIsolation;
                        insertCommand.CommandTimeout = 60;
                        InitializeLocationCommand(location, insertCommand);
                        // locationId is read after InitializeLocationCommand, so any UID the
                        // initializer sets on the location is the one logged with
                        // AddEventLocation.
                        locationId = location.UID;
                        insertCommand.ExecuteNonQuery();
                    }
                    InsertTransaction(locationId, TransactionType.AddEventLocation, connection, batchIsolation);
                }
                else  //Update 
                {
                    using (MySqlCommand updateCommand = connection.CreateCommand())
                    {
                        // LocationId is rewritten with the value the WHERE clause matches, so the
                        // row keeps its id.
                        updateCommand.CommandText = "UPDATE Locations SET LocationId=@LocationId, LocationName=@LocationName, IsRemoved=@IsRemoved, Appearance=@Appearance WHERE LocationId=@LocationId";
                        updateCommand.Transaction = batchIsolation;
                        updateCommand.CommandTimeout = 60;
                        InitializeLocationCommand(location, updateCommand);
                        updateCommand.ExecuteNonQuery();
                    }
                    InsertTransaction(locationId, TransactionType.EditEventLocation, connection, batchIsolation);
                }
            }
        }
        #endregion
        #endregion
    }
}
