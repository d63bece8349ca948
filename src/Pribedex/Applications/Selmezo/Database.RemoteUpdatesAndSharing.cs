/*
 * Keeps a shared MySQL server in step with local calendar data. Handlers for category, location,
 * priority, appointment and calendar-info events queue TransactionData records (an item id plus a
 * change kind) through AddPendingTransaction into m_pendingTransactions. UpdateRemoteData later
 * replays that queue inside one serializable database transaction, sending each record to the
 * remote update or delete method for its kind. Every permission check (IsReader, IsOwner and the
 * rest) goes through GetPermissionLevel, which reads a calendar's SharedCalendarSettings and
 * matches first the user name, then an "(everyone)" entry. LocalUpdateInProgress is raised while
 * server data is applied locally, so the attribute handlers do not queue those same changes back
 * to the server.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Windows.Forms;
using Pribedex.Applications.Selmezo.Data;
using MySql.Data.MySqlClient;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.Misc;
using Infragistics.Shared;

namespace Pribedex.Applications.Selmezo
{
    public partial class Database
    {
        /// <summary>
        /// Replays the pending queue against the server using the caller's open connection. It
        /// returns false only when offline or when nothing is queued. Once past that check it
        /// returns true, whether the pass committed or rolled back, so the result means a sync was
        /// attempted rather than that it succeeded.
        /// </summary>
        private bool UpdateRemoteData(MySqlConnection connection)
        {
            bool success = false;

            // Both conditions must hold before a database transaction is opened, so an idle or
            // offline call costs no round trip.
            if (!IsOffline && (m_pendingTransactions.Count > 0))
            {
                // One Serializable transaction wraps every queued change, so the whole batch
                // becomes visible on the server together or not at all.
                MySqlTransaction trans = connection.BeginTransaction(IsolationLevel.Serializable);
                try
                {
                    Utilities.MainForm.SetCurrentStatus(SR.GetString("SYNCING_WITH_SERVER"));

                    // Holds the ids of records whose remote call finished without throwing. They
                    // leave the queue only after the commit, so nothing is dropped before it is
                    // stored.
                    List<string> removeList = new List<string>();
                    // Marks a sync in progress for the whole loop. The finally block clears it,
                    // even when the pass rolls back.
                    m_remoteUpdateInProgress = true;
                    // Loops over m_pendingTransactions.Clone() rather than the queue itself. The
                    // queue is changed only after the commit, through removeList.
                    foreach (TransactionData newTransaction in m_pendingTransactions.Clone())
                    {
                        // Each record has its own try. A record that throws is skipped and not
                        // added to removeList, so it stays queued for a later pass while the loop
                        // moves on.
                        try
                        {
                            // Check if sync was stopped
                            if (IsOffline)
                            {
                                // Leaves the loop when the client goes offline mid-sync. The work
                                // done so far is still committed below, and the records not yet
                                // reached stay queued.
                                break;
                            }

                            Owner owner = null;
                            // Records are sent according to their change kind. A kind that has no
                            // case here makes no remote call, but it still reaches the
                            // removeList.Add below.
                            switch (newTransaction.TransactionType)
                            {
                                case TransactionType.NewCalendarGroup:
                                case TransactionType.UpdateCalendarGroup:
                                    // The calendar is looked up again at sync time, so the server
                                    // gets its current state. If the calendar no longer exists,
                                    // nothing is sent and the record is still removed.
                                    owner = Utilities.GetCalendar(Utilities.CalendarInfo, newTransaction.ItemId);
                                    if (owner != null)
                                    {
                                        this.UpdateRemoteEventCalendar(owner, connection, trans);
                                    }
                                    break;
                                case TransactionType.DeleteCalendarGroup:
                                    this.DeleteRemoteEventCalendar(newTransaction.ItemId, connection, trans);
                                    break;
                                case TransactionType.NewEvent:
                                case TransactionType.ModifiedEvent:
                                case TransactionType.DeletedEvent:
                                    // New, modified and deleted events all go to UpdateRemoteEvent
                                    // with the local appointment as it is now. When the
                                    // appointment cannot be found, no call is made and the record
                                    // is still removed.
                                    Appointment app = Utilities.GetAppointmentFromId(newTransaction.ItemId);
                                    if (app != null)
                                    {
                                        this.UpdateRemoteEvent(app, connection, trans);
                                    }
                                    break;
                                case TransactionType.NewCategory:
                                case TransactionType.UpdateCategory:
                                    this.UpdateRemoteCategory(newTransaction.ItemId, connection, trans);
                                    break;
                                case TransactionType.DeleteCategory:
                                    this.DeleteRemoteCategory(newTransaction.ItemId, connection, trans);
                                    break;
                                case TransactionType.NewLocation:
                                case TransactionType.UpdateLocation:
                                    this.UpdateRemoteLocation(newTransaction.ItemId, connection, trans);
                                    break;
                                case TransactionType.DeleteLocation:
                                    this.DeleteRemoteLocation(newTransaction.ItemId, connection, trans);
                                    break;
                                case TransactionType.NewPriority:
                                case TransactionType.UpdatePriority:
                                    this.UpdateRemotePriority(newTransaction.ItemId, connection, trans);
                                    break;
                                case TransactionType.DeletePriority:
                                    this.DeleteRemotePriority(newTransaction.ItemId, connection, trans);
                                    break;
                            }

                            // Reached only when the dispatch above did not throw, so only these
                            // ids are cleared after the commit.
                            removeList.Add(newTransaction.ItemId);
                        }
                        catch (Exception)
                        {
                        }
                    }
                    // If Commit throws, the catch below rolls back and the ids in removeList stay
                    // queued, so those changes are retried on the next sync.
                    trans.Commit();

                    // Removes by item id, after checking Contains, so an id listed twice here
                    // causes no error.
                    foreach (string itemId in removeList)
                    {
                        if (m_pendingTransactions.Contains(itemId))
                        {
                            m_pendingTransactions.Remove(itemId);
                        }
                    }
                }
                catch (Exception)
                {
                    // Any exception outside the per-record catches ends here, and Rollback
                    // discards every write made in this pass.
                    trans.Rollback();
                }
                finally
                {
                    // Cleared in finally so that a failed pass does not leave the flag set.
                    m_remoteUpdateInProgress = false;
                }

                success = true;
            }

            return success;
        }

        /// <summary>
        /// Queues an update when a category's appearance changes. Like the other attribute handlers
        /// below, it does nothing while server data is being applied (LocalUpdateInProgress) or
        /// when ShareItemAttributes is off. Only the UID and kind are stored; the category's values
        /// are read when UpdateRemoteData runs.
        /// </summary>
        private void Categories_CategoryAppearanceModified(object sender, CategoryEventArgs e)
        {
            if (!this.LocalUpdateInProgress && ProgramSettings.ShareItemAttributes)
            {
                TransactionData transaction = new TransactionData();
                transaction.ItemId = e.Category.UID;
                transaction.TransactionType = TransactionType.UpdateCategory;
                this.AddPendingTransaction(transaction);
            }
        }

        /// <summary>
        /// A rename is queued as UpdateCategory using the id carried in the event arguments.
        /// </summary>
        private void Categories_CategoryRenamedEvent(object sender, CategoryRenamedEventArgs e)
        {
            if (!this.LocalUpdateInProgress && ProgramSettings.ShareItemAttributes)
            {
                TransactionData transaction = new TransactionData();
                transaction.ItemId = e.CategoryId;
                transaction.TransactionType = TransactionType.UpdateCategory;
                this.AddPendingTransaction(transaction);
            }
        }

        /// <summary>
        /// Uses the removed id from the event arguments, because the category object is no longer
        /// at hand. UpdateRemoteData sends it to DeleteRemoteCategory.
        /// </summary>
        private void Categories_CategoryRemovedEvent(object sender, CategoryRemovedEventArgs e)
        {
            if (!this.LocalUpdateInProgress && ProgramSettings.ShareItemAttributes)
            {
                TransactionData transaction = new TransactionData();
                transaction.ItemId = e.RemovedCategoryID;
                transaction.TransactionType = TransactionType.DeleteCategory;
                this.AddPendingTransaction(transaction);
            }
        }

        /// <summary>
        /// A new category is queued as NewCategory. UpdateRemoteData treats NewCategory and
        /// UpdateCategory alike.
        /// </summary>
        private void Categories_CategoryAddedEvent(object sender, CategoryEventArgs e)
        {
            if (!this.LocalUpdateInProgress && ProgramSettings.ShareItemAttributes)
            {
                TransactionData transaction = new TransactionData();
                transaction.ItemId = e.Category.UID;
                transaction.TransactionType = TransactionType.NewCategory;
                this.AddPendingTransaction(transaction);
            }
        }

        /// <summary>
        /// The location handlers follow the same pattern as the category handlers, with the same
        /// LocalUpdateInProgress and ShareItemAttributes gate.
        /// </summary>
        private void Locations_LocationAppearanceModified(object sender, LocationEventArgs e)
        {
            if (!this.LocalUpdateInProgress && ProgramSettings.ShareItemAttributes)
            {
                TransactionData transaction = new TransactionData();
                transaction.ItemId = e.Location.UID;
                transaction.TransactionType = TransactionType.UpdateLocation;
                this.AddPendingTransaction(transaction);
            }
        }

        /// <summary>
        /// A location rename is queued as UpdateLocation, keyed by the id carried in the event
        /// arguments.
        /// </summary>
        private void Locations_LocationRenamedEvent(object sender, LocationRenamedEventArgs e)
        {
            if (!this.LocalUpdateInProgress && ProgramSettings.ShareItemAttributes)
            {
                TransactionData transaction = new TransactionData();
                transaction.ItemId = e.LocationId;
                transaction.TransactionType = TransactionType.UpdateLocation;
                this.AddPendingTransaction(transaction);
            }
        }

        /// <summary>
        /// A removed location is keyed by RemovedLocationID and later sent to DeleteRemoteLocation.
        /// </summary>
        private void Locations_LocationRemovedEvent(object sender, LocationRemovedEventArgs e)
        {
            if (!this.LocalUpdateInProgress && ProgramSettings.ShareItemAttributes)
            {
                TransactionData transaction = new TransactionData();
                transaction.ItemId = e.RemovedLocationID;
                transaction.TransactionType = TransactionType.DeleteLocation;
                this.AddPendingTransaction(transaction);
            }
        }

        /// <summary>
        /// A new location is queued as NewLocation, which UpdateRemoteData handles the same way as
        /// UpdateLocation.
        /// </summary>
        private void Locations_LocationAddedEvent(object sender, LocationEventArgs e)
        {
            if (!this.LocalUpdateInProgress && ProgramSettings.ShareItemAttributes)
            {
                TransactionData transaction = new TransactionData();
                transaction.ItemId = e.Location.UID;
                transaction.TransactionType = TransactionType.NewLocation;
                this.AddPendingTransaction(transaction);
            }
        }

        /// <summary>
        /// The priority handlers follow the same pattern as the category and location handlers.
        /// </summary>
        private void Priorities_PriorityAppearanceModified(object sender, PriorityEventArgs e)
        {
            if (!this.LocalUpdateInProgress && ProgramSettings.ShareItemAttributes)
            {
                TransactionData transaction = new TransactionData();
                transaction.ItemId = e.Priority.UID;
                transaction.TransactionType = TransactionType.UpdatePriority;
                this.AddPendingTransaction(transaction);
            }
        }

        /// <summary>
        /// Unlike the category and location rename handlers, this one takes the id from
        /// e.Priority.UID.
        /// </summary>
        private void Priorities_PriorityRenamedEvent(object sender, PriorityRenamedEventArgs e)
        {
            if (!this.LocalUpdateInProgress && ProgramSettings.ShareItemAttributes)
            {
                TransactionData transaction = new TransactionData();
                transaction.ItemId = e.Priority.UID;
                transaction.TransactionType = TransactionType.UpdatePriority;
                this.AddPendingTransaction(transaction);
            }
        }

        /// <summary>
        /// A removed priority is keyed by RemovedPriorityUID and later sent to
        /// DeleteRemotePriority.
        /// </summary>
        private void Priorities_PriorityRemovedEvent(object sender, PriorityRemovedEventArgs e)
        {
            if (!this.LocalUpdateInProgress && ProgramSettings.ShareItemAttributes)
            {
                TransactionData transaction = new TransactionData();
                transaction.ItemId = e.RemovedPriorityUID;
                transaction.TransactionType = TransactionType.DeletePriority;
                this.AddPendingTransaction(transaction);
            }
        }

        /// <summary>
        /// A new priority is queued as NewPriority, which UpdateRemoteData handles the same way as
        /// UpdatePriority.
        /// </summary>
        private void Priorities_PriorityAddedEvent(object sender, PriorityEventArgs e)
        {
            if (!this.LocalUpdateInProgress && ProgramSettings.ShareItemAttributes)
            {
                TransactionData transaction = new TransactionData();
                transaction.ItemId = e.Priority.UID;
                transaction.TransactionType = TransactionType.NewPriority;
                this.AddPendingTransaction(transaction);
            }
        }

        /// <summary>
        /// Queues an appointment that was added to a shared calendar the current user is not a
        /// reader of. This handler does not check LocalUpdateInProgress, so it queues whether or
        /// not server data is being applied.
        /// </summary>
        private void CalendarInfo_AfterAppointmentAdded(object sender, AppointmentEventArgs e)
        {
            if (e.Appointment != null)
            {
                if (this.IsSharedCalendar(e.Appointment.Owner))
                {
                    if (!this.IsReader(e.Appointment.Owner))
                    {
                        string appointmentId = Utilities.GetItemId(e.Appointment);
                        // The starting value ModifiedEvent is always replaced by one of the
                        // branches below. The order sets the result: a note or task tag wins over
                        // IsRemoved, and IsRemoved wins over NewEvent.
                        TransactionType type = TransactionType.ModifiedEvent;
                        if (e.Appointment.Tag is SerializableNoteData)
                        {
                            type = TransactionType.NewNote;
                        }
                        else if (e.Appointment.Tag is SerializableTaskData)
                        {
                            type = TransactionType.NewTask;
                        }
                        else if (e.Appointment.IsRemoved)
                        {
                            type = TransactionType.DeletedEvent;
                        }
                        else
                        {
                            type = TransactionType.NewEvent;
                        }

                        // Drops any earlier record for the same id, so one appointment keeps a
                        // single queue entry. For example, a ModifiedEvent still queued for an id
                        // is replaced by the new kind.
                        if (this.m_pendingTransactions.Contains(appointmentId))
                        {
                            this.m_pendingTransactions.Remove(appointmentId);
                        }
                        TransactionData transaction = new TransactionData();
                        transaction.ItemId = appointmentId;
                        transaction.TransactionType = type;
                        this.AddPendingTransaction(transaction);
                    }
                }
            }
        }

        /// <summary>
        /// Turns property-change notifications from the calendar info into queued appointment or
        /// calendar changes. It skips changes while server data is applied and when no database
        /// server name is configured.
        /// </summary>
        private void CalendarInfo_CalendarInfoChanged(object sender, CalendarInfoChangedEventArgs e)
        {
            try
            {
                if (!this.LocalUpdateInProgress && (ProgramSettings.DatabaseServerName.Length > 0))
                {
                    string eventType = e.PropChangeInfo.PropId.ToString();
                    // Changes to selection or to the active day are UI state and are never queued.
                    if ((eventType != "SelectedAppointments") &&
                        (eventType != "SelectedDay") &&
                        (eventType != "SelectedDays") &&
                        (eventType != "ActiveDay"))
                    {
                        PropChangeInfo change = e.PropChangeInfo;
                        // FindSource searches the change for the appointment or calendar it came
                        // from. Either result may be null.
                        Appointment appointment = change.FindSource(typeof(Appointment)) as Appointment;
                        Owner calendar = change.FindSource(typeof(Owner)) as Owner;

                        // The appointment branch comes first: a change that has an appointment
                        // source in a shared, writable calendar is handled here, and the calendar
                        // branch is not tried.
                        if ((appointment != null) && this.IsSharedCalendar(appointment.Owner) && !this.IsReader(appointment.Owner))
                        {
                            // A change whose trigger's trigger is an "Appearance" property is
                            // ignored. A missing trigger at either level counts as a real change.
                            if ((e.PropChangeInfo.Trigger == null) || (e.PropChangeInfo.Trigger.Trigger == null) ||
                                (e.PropChangeInfo.Trigger.Trigger.PropId.ToString() != "Appearance"))
                            {
                                this.AddPendingAppointment(appointment);
                            }
                        }
                        else if (calendar != null)
                        {
                            // Readers cannot push calendar changes. For an unshared calendar,
                            // GetPermissionLevel returns Owner, so this check passes.
                            if (!this.IsReader(calendar))
                            {
                                // Changes that come from the calendar's DayAppearance are ignored
                                // in the same way as appointment Appearance changes.
                                if ((e.PropChangeInfo.Trigger == null) || (e.PropChangeInfo.Trigger.Trigger == null) ||
                                    (e.PropChangeInfo.Trigger.Trigger.PropId.ToString() != "DayAppearance"))
                                {
                                    // A null trigger chain counts as a real change here too, as in
                                    // the checks used above.
                                    if ((e.PropChangeInfo.Trigger == null) || (e.PropChangeInfo.Trigger.Trigger == null) ||
                                            ((e.PropChangeInfo.Trigger.Trigger.PropId.ToString() != "AlternateMonthDayAppearance") &&
                                            (e.PropChangeInfo.Trigger.Trigger.PropId.ToString() != "NonWorkingHourTimeSlotAppearance") &&
                                            (e.PropChangeInfo.Trigger.Trigger.PropId.ToString() != "WorkingHourTimeSlotAppearance") &&
                                            (e.PropChangeInfo.Trigger.Trigger.PropId.ToString() != "SelectedTimeSlotAppearance")))
                                    {
                                        // m_sharedCalendarIds records which calendars were already
                                        // known as shared. This is how a first share is told apart
                                        // from an update, and a removed share from a calendar that
                                        // was never shared.
                                        string id = Utilities.GetCalendarId(calendar);
                                        // Non-null sharing settings mean the calendar is shared
                                        // now. Only SerializableCalendarData calendars can have
                                        // them.
                                        if (this.GetCalendarSharingSettings(calendar) != null)
                                        {
                                            bool isNew = false;
                                            // An id that is not yet in the set means the calendar
                                            // has just become shared, so it is added and the
                                            // record becomes NewCalendarGroup.
                                            if (!this.m_sharedCalendarIds.Contains(id))
                                            {
                                                isNew = true;
                                                this.m_sharedCalendarIds.Add(id);
                                            }

                                            TransactionData transaction = new TransactionData();
                                            transaction.ItemId = Utilities.GetCalendarId(calendar);
                                            // The change kind is set only for
                                            // SerializableCalendarData tags. This branch is
                                            // reached only when sharing settings exist, which
                                            // requires that tag.
                                            if (calendar.Tag is SerializableCalendarData)
                                            {
                                                CalendarData data = Utilities.GetCalendarData(calendar);
                                                AppearanceData appearance = Utilities.AppearanceSettingsFromAppearance(calendar.HeaderAppearance);
                                                // The header appearance is copied into the calendar
                                                // data only when it differs, and Sequence is then
                                                // raised by one, for example from 4 to 5. A change
                                                // that leaves the appearance as it was does not
                                                // raise Sequence.
                                                if (Utilities.AppearancesAreDifferent(data.DefaultAppearance, appearance))
                                                {
                                                    data.DefaultAppearance = appearance;
                                                    data.Sequence++;
                                                }
                                                if (isNew)
                                                {
                                                    transaction.TransactionType = TransactionType.NewCalendarGroup;
                                                }
                                                else
                                                {
                                                    transaction.TransactionType = TransactionType.UpdateCalendarGroup;
                                                }
                                            }
                                            this.AddPendingTransaction(transaction);
                                        }
                                        else if (this.m_sharedCalendarIds.Contains(id))
                                        {
                                            // Only the owner queues a delete of the shared
                                            // calendar. For anyone else the id stays in
                                            // m_sharedCalendarIds.
                                            if (this.IsOwner(calendar))
                                            {
                                                this.m_sharedCalendarIds.Remove(id);

                                                TransactionData transaction = new TransactionData();
                                                transaction.ItemId = Utilities.GetCalendarId(calendar);
                                                // The delete kind follows the calendar's tag type,
                                                // so event, task and note calendars each get their
                                                // own delete record.
                                                if (calendar.Tag is SerializableCalendarData)
                                                {
                                                    transaction.TransactionType = TransactionType.DeleteCalendarGroup;
                                                }
                                                else if (calendar.Tag is SerializableTaskCalendarData)
                                                {
                                                    transaction.TransactionType = TransactionType.DeleteTaskCalendarGroup;
                                                }
                                                else if (calendar.Tag is SerializableNoteCalendarData)
                                                {
                                                    transaction.TransactionType = TransactionType.DeleteNoteCalendarGroup;
                                                }
                                                this.AddPendingTransaction(transaction);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are shown to the user here and are not thrown out of the event handler.
                ErrorHandler.DisplayError(ex);
            }
        }

        /// <summary>
        /// Returns false for a null calendar. As a side effect, it adds every shared calendar's id
        /// to m_sharedCalendarIds, the same set CalendarInfo_CalendarInfoChanged uses to tell a new
        /// share from an existing one.
        /// </summary>
        public bool IsSharedCalendar(Owner calendar)
        {
            bool isShared = false;
            if (calendar != null)
            {
                string calendarId = Utilities.GetCalendarId(calendar);
                isShared = (this.GetCalendarSharingSettings(calendar) != null);
                if (isShared && !this.m_sharedCalendarIds.Contains(calendarId))
                {
                    this.m_sharedCalendarIds.Add(calendarId);
                }
            }
            return isShared;
        }

        /// <summary>
        /// calendar must not be null, because its Tag is read at once. Only
        /// SerializableCalendarData tags carry sharing settings; task, note and other tags give
        /// null, so those calendars count as unshared.
        /// </summary>
        public SharedCalendarSettings GetCalendarSharingSettings(Owner calendar)
        {
            SharedCalendarSettings settings = null;
            if (calendar.Tag is SerializableCalendarData)
            {
                settings = Utilities.GetCalendarData(calendar).Sharing;
            }
            return settings;
        }

        /// <summary>
        /// Each overload without a user name checks the user in ProgramSettings.DatabaseUsername.
        /// </summary>
        public bool IsOwner(Owner calendar)
        {
            return IsOwner(calendar, ProgramSettings.DatabaseUsername);
        }

        public bool IsOwner(Owner calendar, string username)
        {
            return ((this.GetPermissionLevel(calendar, username) == SharedPermissionLevel.Owner));
        }

        public bool IsOwnerOrContributor(Owner calendar)
        {
            return IsOwnerOrContributor(calendar, ProgramSettings.DatabaseUsername);
        }

        /// <summary>
        /// True when the level is Owner or Contributor. GetPermissionLevel is evaluated once for
        /// each comparison.
        /// </summary>
        public bool IsOwnerOrContributor(Owner calendar, string username)
        {
            return (this.GetPermissionLevel(calendar, username) == SharedPermissionLevel.Owner) ||
                (this.GetPermissionLevel(calendar, username) == SharedPermissionLevel.Contributor);
        }

        public bool IsContributor(Owner calendar)
        {
            return this.IsContributor(calendar, ProgramSettings.DatabaseUsername);
        }

        public bool IsContributor(Owner calendar, string username)
        {
            return ((this.GetPermissionLevel(calendar, username) == SharedPermissionLevel.Contributor));
        }

        public bool IsReader(Owner calendar)
        {
            return IsReader(calendar, ProgramSettings.DatabaseUsername);
        }

        public bool IsReader(Owner calendar, string username)
        {
            return ((this.GetPermissionLevel(calendar, username) == SharedPermissionLevel.Reader));
        }

        public bool IsRestricted(Owner calendar)
        {
            return IsRestricted(calendar, ProgramSettings.DatabaseUsername);
        }

        public bool IsRestricted(Owner calendar, string username)
        {
            return ((this.GetPermissionLevel(calendar, username) == SharedPermissionLevel.NoAccess));
        }

        /// <summary>
        /// Returns the current user for an unshared calendar, and otherwise the OwnerId stored in
        /// its sharing settings.
        /// </summary>
        public string GetOwnerId(Owner calendar)
        {
            string ownerId = ProgramSettings.DatabaseUsername;
            SharedCalendarSettings settings = this.GetCalendarSharingSettings(calendar);
            if (settings != null)
            {
                ownerId = settings.OwnerId;
            }
            return ownerId;
        }

        /// <summary>
        /// Works out a user's level on a calendar. An unshared calendar gives Owner. Otherwise the
        /// owner check comes first, then exact names in Contributors, Readers and NoAccess in that
        /// order, then "(everyone)" entries in the same order. Names are compared without case
        /// through ToLower.
        /// </summary>
        public SharedPermissionLevel GetPermissionLevel(Owner calendar, string username)
        {
            SharedPermissionLevel level = SharedPermissionLevel.Owner;

            SharedCalendarSettings settings = this.GetCalendarSharingSettings(calendar);
            if (settings == null)
            {
                level = SharedPermissionLevel.Owner;
            }
            else
            {
                // An empty OwnerId is filled in with the current user and stored in the settings.
                // From then on, the current user is the owner of that calendar.
                if (string.IsNullOrEmpty(settings.OwnerId))
                {
                    settings.OwnerId = ProgramSettings.DatabaseUsername;
                }
                // For example, OwnerId "Ann" and username "ANN" both lower to "ann", so the result
                // is Owner even if Ann also appears in other lists.
                if (settings.OwnerId.ToLower() == username.ToLower())
                {
                    level = SharedPermissionLevel.Owner;
                }
                else if (settings != null)
                {
                    // Exact names are checked before "(everyone)". If "Bob" is listed in Readers
                    // and Contributors holds "(everyone)", Bob gets Reader, because his own entry
                    // is found in the first group of loops.
                    foreach (string pattern in settings.Contributors)
                    {
                        if (pattern.ToLower() == username.ToLower())
                        {
                            return SharedPermissionLevel.Contributor;
                        }
                    }
                    // Within the exact-name loops, list order decides ties: a name found in both
                    // Contributors and Readers gives Contributor.
                    foreach (string pattern in settings.Readers)
                    {
                        if (pattern.ToLower() == username.ToLower())
                        {
                            return SharedPermissionLevel.Reader;
                        }
                    }
                    foreach (string pattern in settings.NoAccess)
                    {
                        if (pattern.ToLower() == username.ToLower())
                        {
                            return SharedPermissionLevel.NoAccess;
                        }
                    }

                    // "(everyone)" applies only to users with no entry of their own. Its lists are
                    // checked in the same order, Contributor, then Reader, then NoAccess.
                    foreach (string pattern in settings.Contributors)
                    {
                        if (pattern.ToLower() == "(everyone)")
                        {
                            return SharedPermissionLevel.Contributor;
                        }
                    }
                    foreach (string pattern in settings.Readers)
                    {
                        if (pattern.ToLower() == "(everyone)")
                        {
                            return SharedPermissionLevel.Reader;
                        }
                    }
                    foreach (string pattern in settings.NoAccess)
                    {
                        if (pattern.ToLower() == "(everyone)")
                        {
                            return SharedPermissionLevel.NoAccess;
                        }
                    }
                }
            }
            // A shared calendar where the user matches no entry and there is no "(everyone)" entry
            // falls back to the starting value, Owner.
            return level;
        }

        /// <summary>
        /// Returns an empty list when offline or when Connection gives null.
        /// </summary>
        public List<SharedUser> GetAllUsers()
        {
            List<SharedUser> users = new List<SharedUser>();
            if (!IsOffline)
            {
                using (MySqlConnection connection = this.Connection)
                {
                    if (connection != null)
                    {
                        using (MySqlCommand command = connection.CreateCommand())
                        {
                            command.CommandText = "SELECT UserId, Name FROM Users";
                            using (MySqlDataReader reader = command.ExecuteReader())
                            {
                                DataTable dt = new DataTable();
                                // The rows are loaded into a DataTable, and the reader and
                                // connection are closed before the list is built. Columns are read
                                // by position: 0 is UserId and 1 is Name, as in the SELECT.
                                dt.Load(reader);
                                reader.Close();
                                connection.Close();
                                foreach (DataRow row in dt.Rows)
                                {
                                    // SharedUser is a value type here. Its fields are assigned
                                    // without new and the filled value is added to the list.
                                    SharedUser user;
                                    user.UserId = row[0].ToString();
                                    user.Name = row[1].ToString();
                                    users.Add(user);
                                }
                            }
                        }
                    }
                }
            }
            return users;
        }

        public void UpdateRemoteContacts()
        {
        }

        /// <summary>
        /// Queues UpdateCalendarGroup for every calendar IsSharedCalendar reports as shared. That
        /// call also adds each id to m_sharedCalendarIds.
        /// </summary>
        public void UpdateRemoteCalendarGroups()
        {
            using (OwnersCollection.OwnerEnumerator e = Utilities.CalendarInfo.Owners.GetEnumerator())
            {
                while (e.MoveNext())
                {
                    Owner calendar = e.Current;
                    if (Instance.IsSharedCalendar(calendar))
                    {
                        TransactionData transaction = new TransactionData();
                        transaction.ItemId = Utilities.GetCalendarId(calendar);
                        if (calendar.Tag is SerializableCalendarData)
                        {
                            transaction.TransactionType = TransactionType.UpdateCalendarGroup;
                            this.AddPendingTransaction(transaction);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Brings local category ids in line with the server, then queues every category for
        /// upload. LocalUpdateInProgress stays raised for the whole run, so the appearance changes
        /// and saves made here are not queued by the category handlers; the finally block lowers it
        /// again.
        /// </summary>
        public void UpdateRemoteCategories()
        {
            try
            {
                this.LocalUpdateInProgress = true;

                //Update UIDs from remote
                using (MySqlConnection connection = this.Connection)
                {
                    MySqlCommand commandGet = connection.CreateCommand();
                    commandGet.CommandText = "SELECT CategoryId, CategoryName, IsRemoved, Appearance FROM Categories";
                    using (MySqlDataReader reader = commandGet.ExecuteReader())
                    {
                        DataTable dt = new DataTable();
                        dt.Load(reader);
                        reader.Close();

                        // Rows marked IsRemoved are skipped. The others are matched to local
                        // categories by exact, case-sensitive name, and the first match wins.
                        foreach (DataRow row in dt.Rows)
                        {
                            string categoryName = row[COL_CATEGORY_NAME].ToString();

                            // Ignore removed categories
                            if (!Convert.ToBoolean(row["IsRemoved"]))
                            {
                                Category category = null;
                                foreach (Category cat in Utilities.MainForm.Categories.CategoryValues)
                                {
                                    if (cat.Name == categoryName)
                                    {
                                        category = cat;
                                        break;
                                    }
                                }

                                if (category != null)
                                {
                                    // Only a local category that has no UID yet adopts the server
                                    // id and appearance. A category that already has a UID is left
                                    // as it is, even when the server id differs.
                                    if (string.IsNullOrEmpty(category.UID))
                                    {
                                        string categoryId = row[COL_CATEGORY_ID].ToString();
                                        AppearanceData appearanceData = Utilities.AppearanceDataFromString(row["Appearance"].ToString());

                                        category.UID = categoryId;
                                        Utilities.MainForm.Categories.ModifyCategoryAppearance(category, appearanceData);
                                    }
                                }
                            }
                        }
                    }
                    connection.Close();
                }

                bool needSave = false;
                // After the merge, any category still without a UID gets a new GUID. Every
                // category, new or old, then gets an UpdateCategory record. For example, with
                // three local categories of which one had no UID and matched no server row, three
                // records are queued and one GUID is created.
                foreach (Category cat in Utilities.MainForm.Categories.CategoryValues)
                {
                    if (string.IsNullOrEmpty(cat.UID))
                    {
                        cat.UID = Guid.NewGuid().ToString();
                        needSave = true;
                    }

                    TransactionData transaction = new TransactionData();
                    transaction.ItemId = cat.UID;
                    transaction.TransactionType = TransactionType.UpdateCategory;
                    this.AddPendingTransaction(transaction);
                }
                // The category list is saved only when a GUID was created, because only that
                // changes it beyond what the server merge already applied.
                if (needSave)
                {
                    Utilities.MainForm.Categories.Save();
                }
            }
            finally
            {
                this.LocalUpdateInProgress = false;
            }
        }

        /// <summary>
        /// Works the same way as UpdateRemoteCategories, for locations: server rows are matched by
        /// name, server ids fill empty UIDs, the remaining items get GUIDs, and every location is
        /// queued as UpdateLocation.
        /// </summary>
        public void UpdateRemoteLocations()
        {
            try
            {
                this.LocalUpdateInProgress = true;

                //Update UIDs from remote
                using (MySqlConnection connection = this.Connection)
                {
                    MySqlCommand commandGet = connection.CreateCommand();
                    commandGet.CommandText = "SELECT LocationId, LocationName, IsRemoved, Appearance FROM Locations";
                    using (MySqlDataReader reader = commandGet.ExecuteReader())
                    {
                        DataTable dt = new DataTable();
                        dt.Load(reader);
                        reader.Close();

                        foreach (DataRow row in dt.Rows)
                        {
                            string locationName = row[COL_LOCATION_NAME].ToString();

                            // Ignore removed locations
                            if (!Convert.ToBoolean(row["IsRemoved"]))
                            {
                                // Locations are matched by exact name in local order, and the
                                // first match wins.
                                EventLocation location = null;
                                foreach (EventLocation cat in Utilities.MainForm.Locations.LocationValues)
                                {
                                    if (cat.Name == locationName)
                                    {
                                        location = cat;
                                        break;
                                    }
                                }

                                if (location != null)
                                {
                                    if (string.IsNullOrEmpty(location.UID))
                                    {
                                        string locationId = row[COL_LOCATION_ID].ToString();
                                        AppearanceData appearanceData = Utilities.AppearanceDataFromString(row["Appearance"].ToString());

                                        location.UID = locationId;
                                        Utilities.MainForm.Locations.ModifyLocationAppearance(location, appearanceData);
                                    }
                                }
                            }
                        }
                    }
                    connection.Close();
                }

                bool needSave = false;
                foreach (EventLocation loc in Utilities.MainForm.Locations.LocationValues)
                {
                    if (string.IsNullOrEmpty(loc.UID))
                    {
                        loc.UID = Guid.NewGuid().ToString();
                        needSave = true;
                    }

                    TransactionData transaction = new TransactionData();
                    transaction.ItemId = loc.UID;
                    transaction.TransactionType = TransactionType.UpdateLocation;
                    this.AddPendingTransaction(transaction);
                }
                // Saves only when at least one location received a new GUID.
                if (needSave)
                {
                    Utilities.MainForm.Locations.Save();
                }
            }
            finally
            {
                this.LocalUpdateInProgress = false;
            }
        }

        /// <summary>
        /// Works like UpdateRemoteCategories for priorities, with two differences: server rows are
        /// matched by priority number rather than by name, and a matched priority also takes the
        /// server's name.
        /// </summary>
        public void UpdateRemotePriorities()
        {
            try
            {
                this.LocalUpdateInProgress = true;

                //Update UIDs from remote
                using (MySqlConnection connection = this.Connection)
                {
                    MySqlCommand commandGet = connection.CreateCommand();
                    commandGet.CommandText = "SELECT PriorityId, PriorityNumber, PriorityName, IsRemoved, Appearance FROM Priorities";
                    using (MySqlDataReader reader = commandGet.ExecuteReader())
                    {
                        DataTable dt = new DataTable();
                        dt.Load(reader);
                        reader.Close();

                        foreach (DataRow row in dt.Rows)
                        {
                            // The number and name are read before the IsRemoved check, so a
                            // removed row whose number cannot be converted still throws.
                            int priorityNumber = Convert.ToInt32(row[COL_PRIORITY_NUMBER]);
                            string priorityName = row[COL_PRIORITY_NAME].ToString();

                            // Ignore removed priorities
                            if (!Convert.ToBoolean(row["IsRemoved"]))
                            {
                                Priority priority = null;
                                foreach (Priority pri in Utilities.MainForm.Priorities.PriorityValues)
                                {
                                    if (pri.ID == priorityNumber)
                                    {
                                        priority = pri;
                                        break;
                                    }
                                }

                                if (priority != null)
                                {
                                    if (string.IsNullOrEmpty(priority.UID))
                                    {
                                        string priorityId = row[COL_PRIORITY_ID].ToString();
                                        AppearanceData appearanceData = Utilities.AppearanceDataFromString(row["Appearance"].ToString());

                                        priority.UID = priorityId;
                                        Utilities.MainForm.Priorities.ModifyPriorityAppearance(priority, appearanceData);
                                        // The rename runs only for a priority that just adopted
                                        // the server id, and only when its name differs from the
                                        // server's.
                                        if (priority.Name != priorityName)
                                        {
                                            Utilities.MainForm.Priorities.RenamePriority(priority, priorityName);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    connection.Close();
                }

                bool needSave = false;
                foreach (Priority pri in Utilities.MainForm.Priorities.PriorityValues)
                {
                    if (string.IsNullOrEmpty(pri.UID))
                    {
                        pri.UID = Guid.NewGuid().ToString();
                        needSave = true;
                    }

                    TransactionData transaction = new TransactionData();
                    transaction.ItemId = pri.UID;
                    transaction.TransactionType = TransactionType.UpdatePriority;
                    this.AddPendingTransaction(transaction);
                }
                // Saves only when at least one priority received a new GUID.
                if (needSave)
                {
                    Utilities.MainForm.Priorities.Save();
                }
            }
            finally
            {
                this.LocalUpdateInProgress = false;
            }
        }

        /// <summary>
        /// Updates the stored name for userId. If no row was changed, the user is inserted through
        /// InsertRemoteUser. Offline, nothing happens.
        /// </summary>
        public void UpdateRemoteUser(string userId, string newName)
        {
            if (!IsOffline)
            {
                using (MySqlConnection connection = this.Connection)
                {
                    using (MySqlCommand updateCommand = connection.CreateCommand())
                    {
                        // The name and id are passed as parameters rather than built into the SQL
                        // text.
                        updateCommand.CommandText = "UPDATE Users SET Name=@Name WHERE UserId=@UserId";
                        updateCommand.Parameters.Add(new MySqlParameter("@Name", newName));
                        updateCommand.Parameters.Add(new MySqlParameter("@UserId", userId));
                        // When ExecuteNonQuery reports 0 affected rows, no row matched the id, so
                        // the user is inserted instead.
                        if (updateCommand.ExecuteNonQuery() == 0)
                        {
                            this.InsertRemoteUser(userId, newName);
                        }
                    }
                    connection.Close();
                }
            }
        }
    }
}
