/*
 * Keeps the local calendar data in step with a shared MySQL database named SelmeZo, in both
 * directions. Initialize reloads the queue of unsent local changes from a protobuf file and
 * subscribes to local item events. It also starts a ten-second timer, creates the schema, and
 * seeds attribute tables that were only just created. On each timer tick, while online and not
 * syncing, UpdateLocalData pulls logged server changes and applies them through
 * ProcessRemoteTransactions, then UpdateRemoteData pushes local ones, and the queue is written
 * back to disk. AddPendingTransaction, the timer and the processing loop share
 * m_pendingTransactions, m_remoteTransactions and the LocalUpdateInProgress flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win.UltraWinSchedule;
using MySql.Data.MySqlClient;
using DDay.iCal;
using System.ServiceProcess;
using System.Net.NetworkInformation;
using System.IO;
using Pribedex.Utilities.Licensing;
using ProtoBuf;
using System.Management;

namespace Pribedex.Applications.Selmezo
{   
    public partial class Database
    {
        #region Connection

        /// <summary>
        /// Connects to the configured server, creates the SelmeZo database and its tables if
        /// missing, and upgrades older TEXT Data columns to MEDIUMTEXT. Returns true on success or
        /// when no server name is set, and false when the same failed settings are retried or any
        /// step throws.
        /// </summary>
        private bool Initialize()
        {
            // Stays false unless the whole try block finishes; when no server name is set,
            // everything is skipped and the method still ends with true.
            bool returnValue = false;

            try
            {
                // An empty server name means no shared database is configured, so no connection,
                // timer or event subscription is set up.
                if (ProgramSettings.DatabaseServerName.Length > 0)
                {
                    // Removing the handler before adding it leaves one subscription, not a growing
                    // stack, when Initialize runs again after a reconnect.
                    DatabaseConnectionChecker.DatabaseConnectionAvailable -= new EventHandler(DatabaseConnectionChecker_DatabaseConnectionAvailable);
                    DatabaseConnectionChecker.DatabaseConnectionAvailable += new EventHandler(DatabaseConnectionChecker_DatabaseConnectionAvailable);

                    // The catch block below records the settings of a failed attempt. If the
                    // object is still offline and server, port, user and encrypted password all
                    // match that record, the attempt is skipped and false is returned. Changing
                    // any one of them, for example the port, lets the next call try again.
                    if ((m_offline == true) && (ProgramSettings.DatabaseServerName == m_offlineInfo.ServerName) && (ProgramSettings.DatabaseServerPort == m_offlineInfo.Port)
                       && (ProgramSettings.DatabaseUsername == m_offlineInfo.UserName) && (ProgramSettings.DatabaseEncryptedPassword == m_offlineInfo.EncryptedPassword))
                    {
                        return false;
                    }

                    // The file holds local changes that have not yet been written to the server,
                    // so they survive a restart.
                    m_pendingTransactionsFilename = System.IO.Path.Combine(ProgramSettings.SaveDataLocation, "PendingSync.bin");

                    if (File.Exists(m_pendingTransactionsFilename))
                    {
                        using (FileStream filestream = new FileStream(m_pendingTransactionsFilename, FileMode.Open, FileAccess.Read))
                        {
                            // Each loaded entry is merged into the in-memory queue unless that
                            // queue already holds an entry for the same ItemId, so reloading does
                            // not produce two entries for one item.
                            m_pendingTransactionSerializable = ProtoBuf.Serializer.Deserialize<Pribedex.Applications.Selmezo.Data.TransactionDataList>(filestream);

                            foreach (Data.TransactionData td in m_pendingTransactionSerializable.Transactions)
                            {
                                if (m_pendingTransactions.Contains(td.ItemId) == false)
                                {
                                    m_pendingTransactions.Add(td);
                                }
                            }

                            filestream.Close();
                        }
                    }

                    // SavePendingTransactions writes through this container, so it must exist even
                    // when no file was found to load.
                    if (m_pendingTransactionSerializable == null)
                    {
                        m_pendingTransactionSerializable = new Pribedex.Applications.Selmezo.Data.TransactionDataList();
                    }

                    // The item-change handlers are attached only while m_registered is false.
                    // These subscriptions route calendar, appointment, category, location and
                    // priority changes made in the main form to this class.
                    if(m_registered == false)
                    {
                        Utilities.CalendarInfo.CalendarInfoChanged += new CalendarInfoChangedEventHandler(CalendarInfo_CalendarInfoChanged);
                        Utilities.CalendarInfo.AfterAppointmentAdded += new AppointmentEventHandler(CalendarInfo_AfterAppointmentAdded);

                        Utilities.MainForm.Categories.CategoryAddedEvent += new Categories.CategoryAddedEventHandler(Categories_CategoryAddedEvent);
                        Utilities.MainForm.Categories.CategoryRemovedEvent += new Categories.CategoryRemovedEventHandler(Categories_CategoryRemovedEvent);
                        Utilities.MainForm.Categories.CategoryRenamedEvent += new Categories.CategoryRenamedEventHandler(Categories_CategoryRenamedEvent);
                        Utilities.MainForm.Categories.CategoryAppearanceModified += new Categories.CategoryAppearanceModifiedEventHandler(Categories_CategoryAppearanceModified);                       

                        Utilities.MainForm.Locations.LocationAddedEvent += new EventLocations.LocationAddedEventHandler(Locations_LocationAddedEvent);
                        Utilities.MainForm.Locations.LocationRemovedEvent += new EventLocations.LocationRemovedEventHandler(Locations_LocationRemovedEvent);
                        Utilities.MainForm.Locations.LocationRenamedEvent += new EventLocations.LocationRenamedEventHandler(Locations_LocationRenamedEvent);
                        Utilities.MainForm.Locations.LocationAppearanceModified += new EventLocations.LocationAppearanceModifiedEventHandler(Locations_LocationAppearanceModified);

                        Utilities.MainForm.Priorities.PriorityAddedEvent += new Priorities.PriorityAddedEventHandler(Priorities_PriorityAddedEvent);
                        Utilities.MainForm.Priorities.PriorityRemovedEvent += new Priorities.PriorityRemovedEventHandler(Priorities_PriorityRemovedEvent);
                        Utilities.MainForm.Priorities.PriorityRenamedEvent += new Priorities.PriorityRenamedEventHandler(Priorities_PriorityRenamedEvent);
                        Utilities.MainForm.Priorities.PriorityAppearanceModified += new Priorities.PriorityAppearanceModifiedEventHandler(Priorities_PriorityAppearanceModified);
                    }

                    // The timer is created once and reused by later Initialize calls. It is a
                    // Windows Forms timer, so timer_Tick runs on the UI thread every 10000 ms,
                    // that is every ten seconds.
                    if (m_timer == null)
                    {
                        m_timer = new Timer();
                        m_timer.Tick += new EventHandler(timer_Tick);
                        m_timer.Interval = 10000;
                        m_timer.Enabled = true;
                        m_timer.Start();
                    }

                    // With pooling off, every Open makes a new physical connection;
                    // ConnectionTimeout is in seconds.
                    MySqlConnectionStringBuilder builder = new MySqlConnectionStringBuilder();
                    builder.Server = ProgramSettings.DatabaseServerName;
                    builder.Port = ProgramSettings.DatabaseServerPort;
                    builder.UserID = ProgramSettings.DatabaseUsername;
                    builder.Pooling = false;
                    builder.ConnectionTimeout = 30;
                    // Settings keep only the encrypted password; it is passed through
                    // EncryptDecrypt with the system key to get the value sent to the server.
                    builder.Password = Encryption.EncryptDecrypt(ProgramSettings.DatabaseEncryptedPassword, Utilities.LicenseUtil.SystemKey, false);

                    // This first connection has no Database set, because the SelmeZo database
                    // may not exist until this command runs.
                    using (MySqlConnection connection = new MySqlConnection(builder.ConnectionString))
                    {
                        connection.Open();

                        using (MySqlCommand command = connection.CreateCommand())
                        {
                            command.CommandText = "CREATE DATABASE IF NOT EXISTS SelmeZo";
                            command.ExecuteNonQuery();
                        }

                        // The username is marked verified only after the server accepted the login
                        // and the CREATE DATABASE statement ran without throwing.
                        ProgramSettings.DatabaseUsernameVerified = ProgramSettings.DatabaseUsername;
                    }


                    // The second connection can name the database because the statement above made
                    // sure it exists.
                    builder.Database = "SelmeZo";

                    // These flags record which attribute tables were created in this run, so that
                    // only those are seeded once the schema connection is closed.
                    bool createdCategories = false;
                    bool createdLocations = false;
                    bool createdPriorities = false;

                    using (MySqlConnection connection = new MySqlConnection(builder.ConnectionString))
                    {
                        connection.Open();

                        using (MySqlCommand command = connection.CreateCommand())
                        {
                            // The AUTO_INCREMENT key gives every logged change an increasing
                            // TransactionId, and ItemId, type, user, timestamp and time zone
                            // describe the change.
                            command.CommandText = "CREATE TABLE IF NOT EXISTS Transactions (TransactionId BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY, ItemId VARCHAR(250) NULL, TransactionType SMALLINT NULL, UserId VARCHAR(250) NULL, Timestamp DATETIME NULL, TimeZoneId TEXT NULL) ";
                            command.ExecuteNonQuery();                            
                        }
                        using (MySqlCommand command = connection.CreateCommand())
                        {
                            command.CommandText = "CREATE TABLE IF NOT EXISTS Calendars (CalendarId VARCHAR(250) UNIQUE NOT NULL, CalendarName TEXT NULL, Data MEDIUMTEXT NULL, Sequence BIGINT NULL, CalendarType INTEGER DEFAULT '0' NULL) ";
                            // GetDataType returns the type upper-cased. A table just created with
                            // MEDIUMTEXT fails the TEXT check, so the ALTER runs only on an
                            // existing table whose Data column is still TEXT, widening it to
                            // MEDIUMTEXT.
                            if ((command.ExecuteNonQuery() == 0) && (GetDataType("Calendars", "Data", connection) == "TEXT"))
                            {
                                using (MySqlCommand command2 = connection.CreateCommand())
                                {
                                    command2.CommandText = "ALTER TABLE Calendars CHANGE COLUMN Data Data MEDIUMTEXT NULL DEFAULT NULL";
                                    command2.ExecuteNonQuery();
                                }
                            }
                        }
                        using (MySqlCommand command = connection.CreateCommand())
                        {
                            command.CommandText = "CREATE TABLE IF NOT EXISTS Events (EventId VARCHAR(250) UNIQUE NOT NULL, CalendarId VARCHAR(250) NOT NULL, IsRemoved BOOLEAN NULL, " +
                                                  "ActionCommand TEXT NULL, IsActionEnabled BOOLEAN NULL, ActionParameters TEXT NULL, ActionType TINYINT NULL, IsAllDay BOOLEAN NULL, TimeZoneId TEXT NULL, Start DATETIME NULL, End DATETIME NULL, Location TEXT NULL, " +
                                                  "IsRecurringRoot BOOLEAN NULL, IsVariance BOOLEAN NULL, RootId TEXT NULL, RecurrencePatternDayOfMonth TINYINT NULL, RecurrencePatternDaysOfWeek TINYINT NULL, RecurrencePatternFrequency SMALLINT NULL, RecurrencePatternInterval SMALLINT NULL, RecurrencePatternMonthOfYear TINYINT NULL, " +
                                                  "RecurrencePatternOccurrenceOfDayInMonth TINYINT NULL, RecurrencePatternType TINYINT NULL, RecurrenceRangeEndDate DATETIME NULL, RecurrenceRangeLimit TINYINT NULL, RecurrenceRangeMaxOccurrences SMALLINT NULL, VarianceOriginalStart DATETIME NULL, " +
                                                  "Title TEXT NULL, Data MEDIUMTEXT NULL)";
                            // Same upgrade rule as for Calendars: an existing Events table with a
                            // TEXT Data column is altered to MEDIUMTEXT.
                            if ((command.ExecuteNonQuery() == 0) && (GetDataType("Events", "Data", connection) == "TEXT"))
                            {
                                using (MySqlCommand command2 = connection.CreateCommand())
                                {
                                    command2.CommandText = "ALTER TABLE Events CHANGE COLUMN Data Data MEDIUMTEXT NULL DEFAULT NULL";
                                    command2.ExecuteNonQuery();
                                }
                            }
                        }
                        using (MySqlCommand command = connection.CreateCommand())
                        {
                            command.CommandText = "CREATE TABLE IF NOT EXISTS Notes (NoteId VARCHAR(250) UNIQUE NOT NULL, CalendarId VARCHAR(250) NOT NULL, IsRemoved BOOLEAN NULL, " +
                                                  "PinnedToDate DATETIME NULL, Title TEXT NULL, Data MEDIUMTEXT NULL)";
                            // Same upgrade rule for Notes.
                            if ((command.ExecuteNonQuery() == 0) && (GetDataType("Notes", "Data", connection) == "TEXT"))
                            {
                                using (MySqlCommand command2 = connection.CreateCommand())
                                {
                                    command2.CommandText = "ALTER TABLE Notes CHANGE COLUMN Data Data MEDIUMTEXT NULL DEFAULT NULL";
                                    command2.ExecuteNonQuery();
                                }
                            }
                        }
                        using (MySqlCommand command = connection.CreateCommand())
                        {
                            command.CommandText = "CREATE TABLE IF NOT EXISTS Tasks (TaskId VARCHAR(250) UNIQUE NOT NULL, CalendarId VARCHAR(250) NOT NULL, IsRemoved BOOLEAN NULL, " +
                                                  "ActionCommand TEXT NULL, IsActionEnabled BOOLEAN NULL, ActionParameters TEXT NULL, ActionType TINYINT NULL, IsAllDay BOOLEAN NULL, TimeZoneId TEXT NULL, Start DATETIME NULL, Due DATETIME NULL, Title TEXT NULL, Data MEDIUMTEXT NULL)";
                            // Same upgrade rule for Tasks.
                            if ((command.ExecuteNonQuery() == 0) && (GetDataType("Tasks", "Data", connection) == "TEXT"))
                            {
                                using (MySqlCommand command2 = connection.CreateCommand())
                                {
                                    command2.CommandText = "ALTER TABLE Tasks CHANGE COLUMN Data Data MEDIUMTEXT NULL DEFAULT NULL";
                                    command2.ExecuteNonQuery();
                                }
                            }
                        }
                        using (MySqlCommand command = connection.CreateCommand())
                        {
                            // For Contacts, TableExists decides the branch: a missing table is
                            // created with MEDIUMTEXT, and an existing one is upgraded only if its
                            // Data column is TEXT.
                            if (TableExists("Contacts", connection) == false)
                            {
                                command.CommandText = "CREATE TABLE IF NOT EXISTS Contacts (ContactId VARCHAR(250) UNIQUE NOT NULL, IsRemoved BOOLEAN NULL, Data MEDIUMTEXT NULL)";
                                command.ExecuteNonQuery();
                            }
                            else if (GetDataType("Contacts", "Data", connection) == "TEXT")
                            {
                                using (MySqlCommand command2 = connection.CreateCommand())
                                {
                                    command2.CommandText = "ALTER TABLE Contacts CHANGE COLUMN Data Data MEDIUMTEXT NULL DEFAULT NULL";
                                    command2.ExecuteNonQuery();
                                }
                            }
                        }
                        using (MySqlCommand command = connection.CreateCommand())
                        {
                            // Creation is tracked here because a brand-new Categories table is
                            // empty and is filled from the local list after the connection closes.
                            if (TableExists("Categories", connection) == false)
                            {
                                command.CommandText = "CREATE TABLE IF NOT EXISTS Categories (CategoryId VARCHAR(250) UNIQUE NOT NULL, CategoryName TEXT NULL, IsRemoved BOOLEAN NULL, Appearance TEXT NULL)";
                                command.ExecuteNonQuery();
                                createdCategories = true;
                            }
                        }
                        using (MySqlCommand command = connection.CreateCommand())
                        {
                            // Same as Categories: a newly created Locations table sets its flag so
                            // it gets seeded.
                            if (TableExists("Locations", connection) == false)
                            {
                                command.CommandText = "CREATE TABLE IF NOT EXISTS Locations (LocationId VARCHAR(250) UNIQUE NOT NULL, LocationName TEXT NULL, IsRemoved BOOLEAN NULL, Appearance TEXT NULL)";
                                command.ExecuteNonQuery();
                                createdLocations = true;
                            }
                        }
                        using (MySqlCommand command = connection.CreateCommand())
                        {
                            // Same as Categories: a newly created Priorities table sets its flag
                            // so it gets seeded.
                            if (TableExists("Priorities", connection) == false)
                            {
                                command.CommandText = "CREATE TABLE IF NOT EXISTS Priorities (PriorityId VARCHAR(250) UNIQUE NOT NULL, PriorityNumber TINYINT NULL, PriorityName TEXT NULL, IsRemoved BOOLEAN NULL, Appearance TEXT NULL)";
                                command.ExecuteNonQuery();
                                createdPriorities = true;
                            }
                        }
                        using (MySqlCommand command = connection.CreateCommand())
                        {
                            // CustomFields is created when missing, but it is not seeded and has
                            // no type upgrade.
                            if (TableExists("CustomFields", connection) == false)
                            {
                                command.CommandText = "CREATE TABLE IF NOT EXISTS CustomFields (FieldId VARCHAR(250) UNIQUE NOT NULL, Name TEXT NULL, IsRemoved BOOLEAN NULL, Data TEXT NULL, FieldType TINYINT NULL, DataType TINYINT NULL)";
                                command.ExecuteNonQuery();
                            }
                        }
                        using (MySqlCommand command = connection.CreateCommand())
                        {                           
                             // Users is created without a TableExists check; IF NOT EXISTS makes
                             // the statement do nothing when the table is already there.
                             command.CommandText = "CREATE TABLE IF NOT EXISTS Users (UserId VARCHAR(250) UNIQUE NOT NULL, Name TEXT NULL)";
                             command.ExecuteNonQuery();                            
                        }
                        connection.Close();
                    }

                    // Only tables created in this run are filled from the local lists, so existing
                    // server tables are not seeded again. If one of these calls throws, the catch
                    // below marks the object offline even though the schema was built.
                    if (createdCategories == true)
                    {
                        UpdateRemoteCategories();
                    }
                    if (createdLocations == true)
                    {
                        UpdateRemoteLocations();
                    }
                    if (createdPriorities == true)
                    {
                        UpdateRemotePriorities();
                    }
                }

                // Also reached when the server name is empty, so "no database configured" counts
                // as success.
                returnValue = true;
            }
            catch (Exception ex)
            {                
                // Any exception switches to offline mode, keeps a readable error with the server's
                // message, and snapshots the settings that the retry guard at the top compares
                // against.
                m_offline = true;
                m_connectionError = SR.GetString("A_PROBLEM_OCCURRED_WHILE_ATTEMPTING_TO_CONNECT") + "\r\n" + ex.Message;

                m_offlineInfo = new OfflineInfo();
                m_offlineInfo.ServerName = ProgramSettings.DatabaseServerName;
                m_offlineInfo.Port = ProgramSettings.DatabaseServerPort;
                m_offlineInfo.UserName = ProgramSettings.DatabaseUsername;
                m_offlineInfo.EncryptedPassword = ProgramSettings.DatabaseEncryptedPassword;                
            }

            return returnValue;
        }

        /// <summary>
        /// When the checker raises the event on a thread other than the main form's, BeginInvoke
        /// queues Reconnect on the form's thread without waiting; otherwise Reconnect is called
        /// directly.
        /// </summary>
        private void DatabaseConnectionChecker_DatabaseConnectionAvailable(object sender, EventArgs e)
        {            
            if (Utilities.MainForm.InvokeRequired == true)
            {
                Utilities.MainForm.BeginInvoke(new ReconnectDelegate(Reconnect));
            }
            else
            {
                Reconnect();
            }
        }

        /// <summary>
        /// Looks only in the SelmeZo schema. It is true only when the count is exactly 1.
        /// </summary>
        private bool TableExists(string tableName, MySqlConnection connection)
        {            
            bool bReturn = false;

            using (MySqlCommand command = connection.CreateCommand())
            {
                // The table name is passed as a parameter and the schema is fixed, so the query
                // returns a single COUNT(*) row, 0 when the table is missing.
                command.CommandText = "SELECT COUNT(*) FROM information_schema.tables WHERE table_schema = 'SelmeZo' AND table_name = @tableName";
                command.Parameters.AddWithValue("@tableName", tableName);
                using (MySqlDataReader dataReader = command.ExecuteReader())
                {
                    // COUNT(*) yields one row; a value of 0 leaves bReturn false.
                    while (dataReader.Read())
                    {
                        if (dataReader.GetInt32(0) == 1)
                        {
                            bReturn = true;
                            break;
                        }
                    }
                    dataReader.Close();
                }
            }

            return bReturn;
        }

        private string GetDataType(string tableName, string columnName, MySqlConnection connection)
        {
            string returnValue = "";
            using (MySqlCommand command = connection.CreateCommand())
            {
                // Only the first row's DATA_TYPE is kept. If no row matches, the empty string is
                // returned, which never equals "TEXT", so no ALTER runs.
                command.CommandText = "SELECT DATA_TYPE FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME=@tableName AND COLUMN_NAME=@columnName";
                command.Parameters.AddWithValue("@tableName", tableName);
                command.Parameters.AddWithValue("@columnName", columnName);
                using (MySqlDataReader dataReader = command.ExecuteReader())
                {
                    while (dataReader.Read())
                    {
                        returnValue = dataReader.GetString(0);                        
                        break;
                    }                    
                }
            }
            // Upper-casing lets callers compare with "TEXT" whatever case the server reports, for
            // example "text".
            return returnValue.ToUpper();
        }


        #endregion

        #region Handle Events

        /// <summary>
        /// Stops the timer first so no sync tick can change the queue after it is written, then
        /// saves pending transactions for the next start.
        /// </summary>
        public void Shutdown()
        {
            if (m_timer != null)
            {
                m_timer.Enabled = false;
                m_timer.Stop();
            }

            SavePendingTransactions();
        }

        /// <summary>
        /// Queues a local change for upload, keeping at most one entry per ItemId, with the latest
        /// one winning. For example, two edits to item A leave only the second in the queue.
        /// </summary>
        private void AddPendingTransaction(Data.TransactionData transaction)
        {
            bool add = true;
            // While remote changes are being applied, a change for an item that appears in the
            // current remote batch is not queued. Otherwise applying a server change to that item
            // would queue it again as if it were a local edit.
            if (LocalUpdateInProgress && m_remoteTransactions.Exists(delegate(Data.TransactionData t) { return t.ItemId == transaction.ItemId; }))
            {
                add = false;
            }
            
            if (add)
            {
                // Entries with no user are stamped with the configured database username.
                if (string.IsNullOrEmpty(transaction.UserId))
                {
                    transaction.UserId = ProgramSettings.DatabaseUsername;
                }

                // Any earlier entry for the same item is removed before the new one is added, so
                // the queue never holds two entries for one ItemId.
                if (m_pendingTransactions.Contains(transaction.ItemId) == true)
                {
                    m_pendingTransactions.Remove(transaction.ItemId);
                }
                m_pendingTransactions.Add(transaction);
            }
        }

        /// <summary>
        /// Rebuilds the serializable list from the in-memory queue and writes it out;
        /// FileMode.Create truncates an existing file, so the file always mirrors the whole current
        /// queue. Nothing is written while the filename is empty.
        /// </summary>
        private void SavePendingTransactions()
        {
            if (m_pendingTransactionsFilename.Length > 0)
            {
                using (FileStream filestream = new FileStream(m_pendingTransactionsFilename, FileMode.Create, FileAccess.ReadWrite))
                {
                    m_pendingTransactionSerializable.Transactions.Clear();
                    foreach (Data.TransactionData td in m_pendingTransactions)
                    {
                        m_pendingTransactionSerializable.Transactions.Add(td);
                    }

                    ProtoBuf.Serializer.Serialize<Pribedex.Applications.Selmezo.Data.TransactionDataList>(filestream, m_pendingTransactionSerializable);
                    filestream.Flush();
                    filestream.Close();
                }
            }
        }

        /// <summary>
        /// Pulls server changes before pushing local ones, both over one connection. The status
        /// returns to READY only if either direction reported work. The queue is saved on every
        /// tick, even when offline or mid-sync, and any exception is shown to the user instead of
        /// stopping the timer.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            try
            {
                if (!IsOffline && !IsSyncing && ProgramSettings.DatabaseServerName.Length > 0)
                {
                    // The using block disposes the connection from the Connection property once
                    // both directions are done.
                    using (MySqlConnection connection = Connection)
                    {
                        bool localUpdated = UpdateLocalData(connection);
                        bool remoteUpdated = UpdateRemoteData(connection);
                        connection.Close();
                        if (localUpdated || remoteUpdated)
                        {
                            Utilities.MainForm.SetCurrentStatus(SR.GetString("READY"));
                        }
                    }
                }

                SavePendingTransactions();
            }
            catch (Exception ex)
            {
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// The setter only assigns when the value differs, so it behaves like a plain field with no
        /// side effects.
        /// </summary>
        private bool LocalUpdateInProgress
        {
            get
            {
                return this.m_localUpdateInProgress;
            }
            set
            {
                if (this.m_localUpdateInProgress != value)
                {
                    this.m_localUpdateInProgress = value;
                }
            }
        }

        /// <summary>
        /// Applies server changes to local data. It returns true only when at least one remote
        /// transaction was fetched and processed, and false on re-entry, when offline, on an empty
        /// batch, or on an exception.
        /// </summary>
        private bool UpdateLocalData(MySqlConnection connection)
        {
            bool returnValue = false;
            // The last-transaction marker is captured before fetching. If anything below throws,
            // the marker is put back, so the next tick asks the server for the same changes again.
            long lastTransaction = ProgramSettings.DatabaseLastTransaction;

            // A second call while one is running returns at once, so one batch is never applied
            // twice at the same time.
            if (LocalUpdateInProgress == true)
            {
                return false;
            }

            try
            {
                if (IsOffline == false)
                {
                    // The timer is paused, the in-progress flag set and
                    // m_enablePendingTransactions cleared for the whole update; the outer finally
                    // restores all three, including after an exception.
                    m_timer.Enabled = false;                                        
                    this.LocalUpdateInProgress = true;
                    this.m_enablePendingTransactions = false;

                    // m_remoteTransactions is kept in a field because AddPendingTransaction checks
                    // it while this batch is applied.
                    m_remoteTransactions = GetRemoteTransactions(connection);
                    if (m_remoteTransactions.Count > 0)
                    {                        
                        try
                        {                            
                            // List-view and desktop-calendar processing and sorting are suspended
                            // for the batch and switched back on in the finally blocks, followed
                            // by one refresh of visible appointments.
                            Utilities.MainForm.ProcessEventsListView = false;
                            Utilities.MainForm.SetCurrentStatus(SR.GetString("SYNCING_WITH_SERVER"));
                            Utilities.MainForm.DesktopCalendar.ProcessEvents = false;
                            try
                            {
                                Utilities.SuspendSort();

                                // Two passes are used. Transactions that throw in the first pass
                                // are collected in m_postponedTransactions and retried once in a
                                // second pass with the flag set, so a second failure is dropped.
                                // For example, in a batch of T1, T2 and T3 where T2 throws, only
                                // T2 is retried.
                                m_postponedTransactions.Clear();
                                m_processingPostponedTransactions = false;

                                ProcessRemoteTransactions(connection, m_remoteTransactions);

                                // Copying to a list means the second pass walks a separate list,
                                // not the collection that the first pass filled.
                                List<Data.TransactionData> postponedTransactions = m_postponedTransactions.ToList<Data.TransactionData>();
                                if (postponedTransactions.Count > 0)
                                {
                                    m_processingPostponedTransactions = true;
                                    ProcessRemoteTransactions(connection, postponedTransactions);
                                }
                            }
                            finally
                            {
                                Utilities.ResumeSort();
                            }
                        }
                        finally
                        {
                            m_postponedTransactions.Clear();
                            m_processingPostponedTransactions = false;
                            Utilities.MainForm.ProcessEventsListView = true;
                            Utilities.MainForm.DesktopCalendar.ProcessEvents = true;
                            Utilities.ResumeSort();
                        }
                        // One refresh after the whole batch replaces per-item updates that were
                        // suppressed above.
                        Utilities.MainForm.UpdateVisibleAppointments(false);
                        Utilities.MainForm.Invalidate();
                        returnValue = true;
                    }
                }

            }
            catch (Exception)
            {                
                ProgramSettings.DatabaseLastTransaction = lastTransaction;
            }
            finally
            {
                m_enablePendingTransactions = true;
                this.LocalUpdateInProgress = false;                
                m_timer.Enabled = true;
            }

            return returnValue;
        }

        /// <summary>
        /// Applies each transaction in order by fetching the item by ItemId over the given
        /// connection and creating, updating or deleting the local copy. A failure affects only
        /// that one transaction.
        /// </summary>
        private void ProcessRemoteTransactions(MySqlConnection connection, List<Data.TransactionData> transactions)
        {
            try
            {
                // The list starts empty on each call; any transaction found in it when its turn
                // comes is skipped instead of applied.
                m_obeTransations = new List<Data.TransactionData>();

                m_processingRemoteTransactionsInProgress = true;
                foreach (Data.TransactionData transaction in transactions)
                {                    
                    try
                    {
                        if (m_obeTransations.Contains(transaction))
                        {
                            continue;
                        }

                        // The transaction being applied is exposed through this field while its
                        // handler runs.
                        m_currentRemoteTransaction = transaction;
                        // If the connection is lost mid-batch, the loop stops and the rest of the
                        // list is not applied in this call.
                        if (IsOffline)
                        {                            
                            break;
                        }

                        // Transaction types with no case here, such as those for notes, tasks or
                        // contacts, are consumed with no local action.
                        switch (transaction.TransactionType)
                        {
                            case Data.TransactionType.CalendarAdded:
                                CreateLocalEventCalendar(transaction.ItemId, connection);
                                break;
                            case Data.TransactionType.CalendarModified:
                                UpdateLocalEventCalendar(transaction.ItemId, connection);
                                break;
                            case Data.TransactionType.CalendarRemoved:
                            case Data.TransactionType.ContactCalendarRemoved:
                            case Data.TransactionType.TaskCalendarRemoved:
                                DeleteLocalCalendar(transaction.ItemId, connection);
                                break;
                            case Data.TransactionType.AppointmentAdded:
                                CreateLocalEvent(transaction.ItemId, connection, null);
                                break;
                            case Data.TransactionType.AppointmentModified:
                            case Data.TransactionType.AppointmentVarianceModified:
                                UpdateLocalEvent(transaction.ItemId, connection, null);                                
                                break;             
                            case Data.TransactionType.CategoryAdded:
                            case Data.TransactionType.CategoryModified:
                                // Category, location and priority changes are applied only when
                                // ShareItemAttributes is on; otherwise they are consumed and
                                // ignored.
                                if (ProgramSettings.ShareItemAttributes)
                                {
                                    UpdateLocalCategory(transaction.ItemId, connection);
                                }
                                break;
                            case Data.TransactionType.CategoryRemoved:
                                if (ProgramSettings.ShareItemAttributes)
                                {
                                    DeleteLocalCategory(transaction.ItemId, connection);
                                }
                                break;
                            case Data.TransactionType.LocationAdded:
                            case Data.TransactionType.LocationModified:
                                if (ProgramSettings.ShareItemAttributes)
                                {
                                    UpdateLocalLocation(transaction.ItemId, connection);
                                }
                                break;
                            case Data.TransactionType.LocationRemoved:
                                if (ProgramSettings.ShareItemAttributes)
                                {
                                    DeleteLocalLocation(transaction.ItemId, connection);
                                }
                                break;
                            case Data.TransactionType.PriorityAdded:
                            case Data.TransactionType.PriorityModified:
                                if (ProgramSettings.ShareItemAttributes)
                                {
                                    UpdateLocalPriority(transaction.ItemId, connection);
                                }
                                break;
                            case Data.TransactionType.PriorityRemoved:
                                if (ProgramSettings.ShareItemAttributes)
                                {
                                    DeleteLocalPriority(transaction.ItemId, connection);
                                }
                                break;                   
                        }                        
                    }
                    catch
                    {
                        // Any exception is swallowed per transaction. Only the first pass records
                        // the failure for retry; in the postponed pass it is dropped.
                        if (m_processingPostponedTransactions == false)
                        {
                            m_postponedTransactions.Add(transaction);
                        }
                    }
                }
            }
            finally
            {
                // Cleared even when the loop exits on an exception, so the flag never stays set
                // after a failed batch.
                m_processingRemoteTransactionsInProgress = false;
            }
        }

        #endregion
        
    }
}
