#region Using directives

using System;
using Infragistics.Shared;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Security.Permissions;
using Infragistics.Shared.Serialization;
using Infragistics.Win.UltraWinSchedule;




#endregion // Using directives

namespace Infragistics.Win.UltraWinSchedule
{
    #region Variances collection

    /// <summary>
    /// A collection object used to store variances in a recurring appointment series.
    /// </summary>
    [Serializable]
    public class VariancesCollection : SubObjectsCollectionBase, ISerializable
    {
        #region Member variables

        /// <summary>
        /// Every membership test and the calendar lookup go through this recurrence's
        /// RootAppointment.
        /// </summary>
        private AppointmentRecurrence owningRecurrence;
        /// <summary>
        /// Copy of the calendar appointment list's Version from the last rebuild; a mismatch makes
        /// the next read rebuild the contents.
        /// </summary>
        private int appointmentsCollectionVersion;
        private int initialCapacity = 50;
        /// <summary>
        /// Guards against re-entry, because the rebuild reads Count and other members that call
        /// back into verification.
        /// </summary>
        bool isVerifyingCollection = false;

        #endregion // Member variables

        #region Constructor

        internal VariancesCollection(AppointmentRecurrence owningRecurrence)
        {
            if (owningRecurrence == null)
                throw new Exception("Null AppointmentRecurrence specified in VariancesCollection constructor.");

            this.owningRecurrence = owningRecurrence;
        }

        #endregion// Constructor

        #region Properties

        #region Count

        /// <summary>
        /// Property: returns number of items in collections
        /// </summary>
        public override int Count
        {
            get
            {
                // With no calendar there is nothing to reflect, so the collection reports empty
                // instead of rebuilding.
                if (this.CalendarInfo == null)
                    return 0;

                VerifyCollectionIsUpToDate();
                return base.Count;
            }
        }

        #endregion // Count

        #region All

        /// <summary>
        /// Returns or sets an Appointment array of all collection items
        /// </summary>
        public override object[] All
        {
            get
            {
                VerifyCollectionIsUpToDate();
                return base.All;
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        #endregion // All

        #region IsReadOnly

        /// <summary>
        /// Returns true if the collection is in read-only state
        /// </summary>
        public override bool IsReadOnly
        {
            get { return true; }
        }

        #endregion // IsReadOnly

        #region CalendarInfo

        /// <summary>
        /// Gets the assiciated calendar info object.
        /// </summary>
        internal UltraCalendarInfo CalendarInfo
        {
            get
            {
                if (this.owningRecurrence == null || this.owningRecurrence.RootAppointment == null)
                    return null;

                return this.owningRecurrence.RootAppointment.CalendarInfo;
            }
        }
        #endregion // CalendarInfo

        #region RootAppointment

        internal Appointment RootAppointment
        {
            get
            {
                return this.owningRecurrence.RootAppointment;
            }
        }

        #endregion //RootAppointment

        #endregion // Properties

        #region Methods

        #region VerifyCollectionIsUpToDate

        /// <summary>
        /// Verifies the count and contents of the collection.
        /// </summary>
        private void VerifyCollectionIsUpToDate()
        {
            // A nested call during a rebuild sees the partly filled list rather than starting a
            // second rebuild.
            if (this.isVerifyingCollection)
                return;

            UltraCalendarInfo ci = this.CalendarInfo;

            // No need to verify if there is no calendar or we're populating the collection from a data source
            if (ci == null || ci.IsPopulatingCollectionFromDataSource)
                return;

            AppointmentsCollection appointments = ci.Appointments;

            if (appointments == null)
                return;

            // The flag is cleared in finally, so an exception during a rebuild does not block
            // every later verification.
            isVerifyingCollection = true;
            try
            {
                // Records the version before filling, so the rebuild runs only once for each
                // change to the appointment list.
                if (this.appointmentsCollectionVersion != appointments.Version)
                {
                    this.appointmentsCollectionVersion = appointments.Version;

                    // Use an internal clear method so we don't remove from calendar.
                    //
                    base.InternalClear();

                    int count = appointments.Count;
                    for (int i = 0; i < count; i++)
                    {
                        // The variances are recomputed from the calendar's appointments; this
                        // collection never holds entries of its own.
                        Appointment appointment = appointments[i];

                        try
                        {
                            // Don't add null appointments to the collection
                            if (appointment != null)
                            {
                                // To ensure we don't add variances of another series, check the root itself.
                                if (appointment.RecurringAppointmentRoot != null && this.owningRecurrence.RootAppointment != null)
                                {
                                    // if one is unpersisted, then the recurrence id will be different so check the recurrence pattern
                                    if (appointment.RecurringAppointmentRoot.Subject != this.owningRecurrence.RootAppointment.Subject ||
                                        appointment.RecurringAppointmentRoot.Recurrence.Id != this.owningRecurrence.RootAppointment.Recurrence.Id)
                                        continue;
                                }
                                else if (appointment.RecurringAppointmentRoot != this.owningRecurrence.RootAppointment)
                                    continue;

                                // Reached only when the subject and recurrence Id match the owning
                                // root's, or, when either root is missing, when the root
                                // references are equal.
                                base.InternalAdd(appointment);
                            }
                        }
                        catch {}
                    }
                }
            }
            finally
            {
                this.isVerifyingCollection = false;
            }
        }

        #endregion // VerifyCollectionIsUpToDate

        #region Add

        /// <summary>
        /// Adds an appointment to the collection.
        /// </summary>
        /// <param name="appointment">The appointment variance to add.</param>
        public void Add(Appointment appointment)
        {
            // Adding an appointment that is already a member does nothing, so callers may add
            // twice.
            if (this.Contains(appointment))
                return;

            if (this.CalendarInfo == null)
                throw new Exception("Can't add an Appointment to the Variances collection when the associated AppointmentRecurrence does not have a RootAppointment assigned.");

            try
            {
                if (!appointment.IsRemoved)
                {
                    this.VerifyCollectionIsUpToDate();

                    // Looks for an appointment that is already in the calendar on that day for the
                    // same series and uses it in place of the one passed in. This avoids placing a
                    // second copy of the occurrence in the calendar.
                    foreach (Appointment existing in this.CalendarInfo.GetDay(appointment.StartDateTime, true).Appointments)
                    {
                        if (existing.RecurringAppointmentRoot == appointment.RecurringAppointmentRoot)
                        {
                            appointment = existing;
                            break;
                        }
                    }
                }
            }
            catch { }

			// A variance that is already in the calendar is left alone; anything else is added to
			// the calendar list and to this collection.
			if ( !appointment.IsVariance || !this.CalendarInfo.Appointments.Contains( appointment ) )
			{
				if ( !appointment.IsRemoved )
					this.appointmentsCollectionVersion = this.CalendarInfo.Appointments.Version + 1;

				if ( this.RootAppointment != null )
					this.RootAppointment.Recurrence.BumpVariancesVersion();

				this.CalendarInfo.Appointments.Add(appointment, false);

				if ( !appointment.IsRemoved && !this.List.Contains( appointment ) )
					base.InternalAdd(appointment);
			} // was if ( !appointment.IsVariance || !this.CalendarInfo.Appointments.Contains( appointment ) )

        }

        #endregion // Add

        #region Remove

        /// <summary>
        /// Removes an appointment to the collection.
        /// </summary>
        /// <param name="appointment">The appointment variance to remove.</param>
        public new void Remove(Appointment appointment)
        {
            if (this.CalendarInfo == null)
                throw new Exception("Can't remove an Appointment from the Variances collection when the associated AppointmentRecurrence does not have a RootAppointment assigned.");

            this.VerifyCollectionIsUpToDate();

            // Use the remove helper so the appointment is removed properly
            // even when the collection isn't linked.
            //
            this.CalendarInfo.Appointments.RemoveHelper(appointment, false);

            // Call the internal remove instead so we can avoid a recursive loop.
            //
            base.InternalRemove(appointment);
        }

        #endregion // Remove

        #region Clear

        /// <summary>
        /// Removes all appoointments from the collection.
        /// </summary>
        public void Clear()
        {
            if (this.CalendarInfo == null)
                throw new Exception("Can't clear the Variances collection when it is not associated with a RootAppointment.");

            // update the collection if need to before clearing it
            // so we are in the same state as the verify function 
            // would have put us in.
            //
            this.VerifyCollectionIsUpToDate();

            // Walks from the end, so removing items does not shift the indexes of items not yet
            // visited.
            for (int i = this.Count - 1; i >= 0; i--)
            {
                try
                {
                    Appointment appointment = this.List[i] as Appointment;
                    // Each item is detached from its series before it leaves the calendar; a
                    // failure on one item is swallowed so the rest are still cleared.
                    appointment.RemoveRecurringAppointmentRoot();

                    UltraCalendarInfo calendarInfo = this.CalendarInfo;
                    AppointmentsDataBinding binding = calendarInfo != null ? calendarInfo.DataBindingsForAppointments : null;

                    // Leave the appointment in the calendar while the binding is synchronizing
                    // with the data source or processing a binding list change.
                    bool shouldRemove = binding == null || !binding.IsSynchronizingWithDataSource && !binding.IsInOnBindingListChanged;

                    if (shouldRemove)
                        calendarInfo.Appointments.Remove(appointment);
                }
                catch { }
            }

            // Clear the contents of this object after the removal and then
            // update the version number.
            //
            base.InternalClear();

            // Forces a rebuild on the next read, so anything still left in the calendar list is
            // picked up again.
            this.appointmentsCollectionVersion = this.CalendarInfo.Appointments.Version + 1;
        }

        #endregion // Clear

        #region this[int index]

        /// <summary>
        /// Gets the Appointment at the specified zero-based index.
        /// </summary>
        public new Appointment this[int index]
        {
            get
            {
                VerifyCollectionIsUpToDate();
                return (Appointment)this.GetItem(index);
            }
        }
        #endregion // this[int index] 

        #region this[DateTime originalStartDate]

        /// <summary>
        /// Gets the Appointment that was originally supposed to occur on the specified start date.
        /// </summary>
        public Appointment this[System.DateTime originalStartDate]
        {
            get
            {
                VerifyCollectionIsUpToDate();

                for (int i = 0; i < this.Count; i++)
                {
                    Appointment appt = (Appointment)this.GetItem(i);

                    if (appt != null)
                    {
                        // Compares dates only, so the first variance whose original start falls on
                        // that calendar day is returned, whatever its time; null if none.
                        if (appt.OriginalStartDateTime.Date == originalStartDate.Date)
                            return appt;
                    }
                }

                return null;
            }
        }

        #endregion //this[DateTime originalStartDate]

        #region InitialCapacity

        /// <summary>
        /// Overridable. Returns the initial capacity of the collection
        /// Default is 50.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        protected override int InitialCapacity
        {
            get
            {
                return initialCapacity;
            }
        }

        #endregion // InitialCapacity

        #region AppointmentRecurrence

        /// <summary>
        /// The recurrence pattern that owns this collection.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AppointmentRecurrence AppointmentRecurrence
        {
            get
            {
                return this.owningRecurrence;
            }
        }
        #endregion // AppointmentRecurrence

        #region GetEnumerator

        /// <summary>
        /// Returns a VariancesEnumerator object that functions as a type-safe
        /// iterator over this collection.  
        /// </summary>
        public VariancesEnumerator GetEnumerator()
        {
            this.VerifyCollectionIsUpToDate();
            return new VariancesEnumerator(this);
        }
        #endregion // GetEnumerator

        #region "values" Accessors

        #region IndexOf
        /// <summary>
        /// Returns the zero-based index of the specified <see cref="Appointment"/> in the collection.
        /// </summary>
        public override int IndexOf(object obj)
        {
            if (this.CalendarInfo == null)
                return -1;

            this.VerifyCollectionIsUpToDate();

            return this.List.IndexOf(obj);
        }

        #endregion // IndexOf


        #endregion // "values" Accessors

        #endregion // Methods	

        #region Serializable Constructor

        /// <summary>
        /// Infragistics.Win.UltraWinSchedule.VariancesCollection.VariancesCollection constructor.
        /// </summary>
        /// <param name="info">SerializationInfo for the object to be serialized.</param>
        /// <param name="context">Unused StreamingConetxt object.</param>
        protected VariancesCollection(SerializationInfo info, StreamingContext context)
        {
            foreach (SerializationEntry entry in info)
            {
                // Entries are matched by type rather than name, because each appointment is stored
                // under its index as a key.
                if (entry.ObjectType == typeof(Appointment) || entry.ObjectType.IsSubclassOf(typeof(Appointment)) || entry.Value is Appointment)
                {
                    // An Appointment has no default constructor.
                    Appointment appointment = (Appointment)Utils.DeserializeProperty(entry, typeof(Appointment), null);

                    if (appointment != null)
                        this.List.Add(appointment);
                }
                else
                {
                    switch (entry.Name)
                    {
                        case "OwningRecurrence":
                            this.owningRecurrence = (AppointmentRecurrence)Utils.DeserializeProperty(entry, typeof(AppointmentRecurrence), this.owningRecurrence);
                            break;

                        case "Count":
                            // Used only to size the list; the capacity never falls below the
                            // default of 50.
                            initialCapacity = Math.Max(this.initialCapacity, (int)Utils.DeserializeProperty(entry, typeof(int), this.initialCapacity));
                            break;

                        case "Tag":
                            DeserializeTag(entry);
                            break;
                    }
                }
            }
        }
        #endregion // Serializable Constructor

        #region GetObjectData

        /// <summary>
        /// Infragistics.Win.UltraWinSchedule.VariancesCollection.VariancesCollection.GetObjectData() method.
        /// </summary>
        /// <param name="info">SerializationInfo for the object to be serialized.</param>
        /// <param name="context">Unused StreamingConetxt object.</param>
        [SecurityPermissionAttribute(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            Utils.SerializeProperty(info, "OwningRecurrence", this.owningRecurrence);
            // Stored so the restoring constructor can size the list; the items follow under keys
            // "0", "1" and so on.
            Utils.SerializeProperty(info, "Count", this.Count); //Since add doesn't get serialized, persist the count
            for (int i = 0; i < this.Count; i++)
            {
                // Goes through the indexer, so the saved items are the verified contents at the
                // time of saving.
                Utils.SerializeProperty(info, i.ToString(), this[i]);
            }

            SerializeTag(info); //serialize the tag object.
        }

        #endregion // GetObjectData	

        #region InitRecurrence

        internal void InitRecurrence(AppointmentRecurrence recurrence)
        {
            // Reattaches the owner, for example after a restore in which the owner was not among
            // the saved entries.
            this.owningRecurrence = recurrence;
        }

        #endregion // InitRecurrence
    }
    #endregion // Variances collection

}
