using System;
using System.Data;
using System.Collections;
using System.Runtime.Serialization;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;

namespace Infragistics.Win.UltraWinSchedule
{

	#region AppointmentsCollection Class


	/// <summary>
	/// Collection class encapsulating UltraCalendarInfo.Appointments
	/// </summary>
	[System.Serializable()]
	public class AppointmentsCollection : Infragistics.Shared.SubObjectsCollectionBase, System.Runtime.Serialization.ISerializable, System.Collections.IComparer, IDeserializationCallback
	{
		#region Private Members

		private UltraCalendarInfo owningCalendarInfo;
		private int initialCapacity = 200;

		// Cached recurring appointments for optimization
		//
		private System.Collections.ArrayList recurringAppointmentRoots;
		private System.Collections.ArrayList multiDayAppointments;
		private System.Collections.ArrayList pendingVariances;
        private System.Collections.ArrayList deserializedItems;

		private int collectionVersion = 1;

		/// <summary>
		/// Starts different from collectionVersion (1), so the first Sort call always does real
		/// work.
		/// </summary>
		private int sortVersion = -1;

		private bool sortSuspended = false;

		// Range covered by all appointments, computed when the collection is sorted
		//
		private System.DateTime earliestAppointmentTime = System.DateTime.MinValue;
		private System.DateTime latestAppointmentTime = System.DateTime.MaxValue;

		/// <summary>
		/// Called when the collection has been changed, after sorting has been guaranteed.
		/// </summary>
		private void CollectionChanged()
		{
			// Wraps to MinValue instead of overflowing. Readers compare versions only for
			// equality, so the wrap is harmless as long as sortVersion (which starts at -1) is not
			// exactly 2^32 bumps behind.
			if (collectionVersion == int.MaxValue)
				collectionVersion = int.MinValue;
			else
				collectionVersion++;
		}

		#endregion // Private Members

		#region Constructor

		/// <summary>
		/// Populateable constructor
		/// </summary>
		/// <param name="initialCapacity">int</param>
		internal AppointmentsCollection(int initialCapacity) : base()
		{
			this.initialCapacity = initialCapacity;
		}


		internal AppointmentsCollection(UltraCalendarInfo owningCalendarInfo)
		{
			this.owningCalendarInfo = owningCalendarInfo;
		}

		/// <summary>
		/// Public constructor required in order to make class accessible via the.NET serialization architecture.
		/// </summary>
		/// <param name="info">SerializationInfoobject containing serialized object data.</param>
		/// <param name="context">StreamingContext for the serialized object.</param>
		protected AppointmentsCollection(SerializationInfo info, StreamingContext context)
		{
            // Appointment entries are only collected here. They are added in OnDeserialization,
            // after the whole object graph exists and their dates have been converted.
            foreach (SerializationEntry entry in info)
            {
                if (entry.ObjectType == typeof(Appointment) ||
                    entry.ObjectType.IsSubclassOf(typeof(Appointment)))
                {
                    Appointment appointment = (Appointment)Shared.Serialization.Utils.DeserializeProperty(entry, typeof(Appointment), null);

                    if (null != appointment)
                    {
                        if (deserializedItems == null)
                        {
                            this.deserializedItems = new System.Collections.ArrayList(this.initialCapacity);
                        }

                        deserializedItems.Add(appointment);
                    }
                }
                else
                {
                    switch (entry.Name)
                    {
                        case "Count":
                            // The saved Count can only raise initialCapacity, never lower it below
                            // the default of 200.
                            this.initialCapacity = System.Math.Max(this.initialCapacity, (int)Shared.Serialization.Utils.DeserializeProperty(entry, typeof(int), this.initialCapacity));
                            break;
                        case "Tag":
                            this.DeserializeTag(entry);
                            break;
                    }		// switch ( entry.Name )
                }		// else
            }
        }

		/// <summary>
		/// Implements the ISerializable interface and returns the data needed to serialize the current instance.
		/// </summary>
		/// <param name="info">SerializationInfoobject containing serialized object data.</param>
		/// <param name="context">StreamingContext for the serialized object.</param>
		[System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Flags = System.Security.Permissions.SecurityPermissionFlag.SerializationFormatter)]
		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Serialize all AppointmentsCollection' properties
			//
			Shared.Serialization.Utils.SerializeProperty(info, "Count", this.Count);

			// Each appointment is saved under its index as text ("0", "1", ...). Reading this[i]
			// sorts the collection first, so the saved order is the sorted order.
			for ( int i = 0; i < this.Count; i++)
				Infragistics.Shared.Serialization.Utils.SerializeProperty( info, i.ToString(), this[i] );

			base.SerializeTag( info );
		}

		#endregion Constructor
		#region Base Class Overrides

		#region CalendarInfo
		/// <summary>
		/// Returns the UltraCalendarInfo object associated with this collection.
		/// </summary>
		[ Browsable( false ), DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		[ EditorBrowsable( EditorBrowsableState.Advanced )]
		public UltraCalendarInfo CalendarInfo
		{
			get
			{
				return owningCalendarInfo;
			}
		}
		#endregion CalendarInfo

		#region Indexer [ int index ]
		/// <summary>
		/// Allows access to individual items within the collection. The collection is sorted
		/// according to the Start and End dates so after the appointment's Start or End dates
		/// are modified, the appointments index returned from this indexer may be different
		/// than the one used to access this appointment prior to the modification.
		/// </summary>
		/// <param name="index">The zero-based index into the collection.</param>
		/// <remarks><para class="body">To determine if an object already exists in the collection use the Contains method. 
		/// To determine the index of a appointment specified by a given key, use the IndexOf method. </para>
		/// </remarks>
		/// <seealso cref="Contains"/>
		/// <seealso cref="IndexOf"/>
		public Appointment this[ int index ]
		{
			// Every indexed read may sort, so an index taken before a Start or End change can
			// refer to a different appointment afterwards.
			get 
			{ 
				// Make sure collection is sorted because indexer depends
				// on sorted nature of the collection.
				//
				this.Sort();
				
				return (Appointment)this.GetItem( index ); 
			}
		}
		#endregion //Indexer [ int index ] 

		#region InitialCapacity
		/// <summary>
		/// Returns the initial capacity to allocate for this collection.
		/// </summary>
		[ Browsable( false ), DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		protected override int InitialCapacity
		{
			get
			{
				return this.initialCapacity;
			}
		}
		#endregion InitialCapacity

		#region IsReadOnly
		/// <summary>
		/// Returns true if the collection is ReadOnly
		/// </summary>
		public override bool IsReadOnly
		{
			get
			{
				return false;
			}
		}
		#endregion IsReadOnly
		#region MultiDayAppointments
		private System.Collections.ArrayList MultiDayAppointments
		{
			get
			{
				if ( null == this.multiDayAppointments )
					this.multiDayAppointments = new ArrayList(50);

				return this.multiDayAppointments;
			}
		}
		#endregion MultiDayAppointments
		#region PendingVariances
		
		// Variances that were added before their recurring appointment's variance roots
		// were added to the collection.
		//
		private System.Collections.ArrayList PendingVariances
		{
			get
			{
				if ( null == this.pendingVariances )
					this.pendingVariances = new System.Collections.ArrayList( 50 );

				return this.pendingVariances;
			}
		}
		#endregion PendingVariances
		#region RecurringAppointmentRoots
		private System.Collections.ArrayList RecurringAppointmentRoots
		{
			get
			{
				if ( null == this.recurringAppointmentRoots )
					this.recurringAppointmentRoots = new System.Collections.ArrayList(50);

				return this.recurringAppointmentRoots;
			}
		}
		#endregion RecurringAppointmentRoots
		#region Version
		
		/// <summary>
		/// Version number of the appointments collection.
		/// </summary>
		internal int Version
		{
			get
			{
				return this.collectionVersion;
			}
		}
		#endregion Version

		#endregion Base Class Overrides

		#region Methods
		#region InitCalendarInfo

		internal void InitCalendarInfo(UltraCalendarInfo calendarInfo)
		{
			this.owningCalendarInfo = calendarInfo;

			// Clear multiday and recurring appointment lists.
			//
			this.MultiDayAppointments.Clear();
			this.RecurringAppointmentRoots.Clear();

            // The caches are rebuilt from scratch for the new owner. Enumerating sorts first, so
            // the first root in sorted order wins for each recurrence.
            this.recurringAppointmentGuids.Clear();
            // Don't keep multiple recurring appointment root instances for the same recurrence.
            using ( AppointmentEnumerator e = this.GetEnumerator() )
            {
                while ( e.MoveNext() )
                {
                    Appointment appt = e.Current;
                    appt.InitCalendarInfo( calendarInfo );

                    if ( appt.IsRecurringAppointmentRoot )
                    {
                        bool shouldAdd = true;

                        if (appt.Recurrence != null)
                        {
                            if (this.recurringAppointmentGuids.Contains(appt.Recurrence.Id.ToString()))
                                shouldAdd = false; // A recurring appointment root for the given recurrence already exists.
                        }

                        if (shouldAdd)
                        {
                            this.RecurringAppointmentRoots.Add(appt);
                            this.recurringAppointmentGuids.Add(appt.Recurrence.Id.ToString());
                        }
                    }
                    else if (appt.IsMultiDay)
                        this.MultiDayAppointments.Add(appt);

                    // Take care of data bindings.
                    //
                    if (this.CalendarInfo != null && this.CalendarInfo.DataBindingsForAppointments.BindingList != null)
                        AddAppointmentToDataSource(appt);
                } // while (...)
            } // using ...
		}

		#endregion InitCalendarInfo

		#region Add
		/// <summary>
		/// Adds a new appointment to the collection
		/// </summary>
		/// <param name="startDateTime">The start date and time of the new appointment</param>
		/// <param name="subject">The text of the new appointment</param>
		/// <returns>An instance of the newly created appointment</returns>
		public Appointment Add( System.DateTime startDateTime, string subject )
		{
			// A start-only add always gets a 30-minute duration, for example 9:00 to 9:30.
			return this.Add( startDateTime, startDateTime.AddMinutes( 30 ), subject );
		}

		/// <summary>
		/// This method exists so VB.NET can process the call of Add( appt )
		/// </summary>
		/// <param name="appointment"></param>
		/// <returns></returns>
		public Appointment Add( Appointment appointment )
		{
			return this.Add( appointment, true );
        }

        /// <summary>
        /// With allowCancel false, BeforeAppointmentAdded is still raised but its Cancel flag is
        /// ignored. A rejected duplicate root returns null without AfterAppointmentAdded being
        /// raised.
        /// </summary>
        internal Appointment Add(Appointment appointment, bool allowCancel)
        {
            if (appointment == null)
                throw new ArgumentNullException(Infragistics.Shared.SR.GetString("LER_Exception_376"));

            if (appointment.CalendarInfo != null && appointment.CalendarInfo != this.CalendarInfo)
                throw new NotSupportedException(Infragistics.Shared.SR.GetString("LER_Exception_377"));

            CancelableAppointmentEventArgs cancelArgs = new CancelableAppointmentEventArgs(appointment);

            // Fire off the BeforeAppointmentAdded event
            this.owningCalendarInfo.FireBeforeAppointmentAdded(cancelArgs);

            // If Add was cancelled then return null
            //
            if (allowCancel && cancelArgs.Cancel == true)
                return null;

            // InitCalendarInfo runs after insertion, and the data-source row is written before
            // AfterAppointmentAdded, so handlers of that event already see a ListObject.
            if (AddAppointmentHelper(appointment, false) >= 0)
            {
                // At this point the appointments are only added and we need to call
                // InitCalendarInfo to initialize the appointment objects.
                //
                appointment.InitCalendarInfo(this.owningCalendarInfo);

                this.InternalNotifyPropChange(PropertyIds.Appointment);

                if (this.CalendarInfo != null && this.CalendarInfo.DataBindingsForAppointments.BindingList != null)
                    AddAppointmentToDataSource(appointment);

                // Fire off the AfterAppointmentAdded event
                this.owningCalendarInfo.FireAfterAppointmentAdded(new AppointmentEventArgs(appointment));

                return appointment;
            }

            return null;
        }

		/// <summary>
		/// Adds a new appointment to the collection
		/// </summary>
		/// <param name="startDateTime">The start date and time of the new appointment</param>
		/// <param name="endDateTime">The end date and time of the new appointment</param>
		/// <param name="subject">The text of the new appointment</param>
		/// <returns>An instance of the newly created appointment</returns>
		public Appointment Add( System.DateTime startDateTime, System.DateTime endDateTime, string subject )
		{
			Appointment newAppointment = new Appointment( this.owningCalendarInfo,
				startDateTime, endDateTime, subject );
			
			// Dispose of the appointment if the add was cancelled.
			//
			Appointment addedAppt = this.Add( newAppointment );

			// Only the appointment created here is disposed. An appointment the caller passes to
			// Add(Appointment) is left to the caller when the add is cancelled.
			if ( null == addedAppt )
				newAppointment.Dispose( );

			return addedAppt;
		}

        
        /// <summary>
        /// Adds without raising events and returns the insertion index, or -1 when this recurrence
        /// already has a root and the owner already holds owned recurring appointments. It keeps
        /// the root, multi-day and pending-variance caches in step and bumps the version.
        /// </summary>
        internal int AddAppointmentHelper(Appointment appointment, bool notify)
        {
            // Don't allow multiple recurring appointment root instances for the same recurrence.
            if (appointment.IsRecurringAppointmentRoot && appointment.Recurrence != null)
            {
                if (recurringAppointmentGuids.Contains(appointment.Recurrence.Id.ToString()) &&
                    (appointment.Owner == null || appointment.Owner.GetOwnedRecurringAppointments().Length > 0))
                {
                    return -1; // Don't allow multiple recurring appointment roots for a single recurrence
                }
            }

            // Cache because we use it repeatedly
            UltraCalendarInfo calendarInfo = this.CalendarInfo;

            // Rejects recurring appointments only when an owner exists and disallows them; with no
            // owner any appointment is accepted.
            if ( null != calendarInfo && ! calendarInfo.AllowRecurringAppointments && 
                null != appointment && null != appointment.Recurrence )
                throw new Exception( Infragistics.Shared.SR.GetString( "LE_Appointment_CannotAddRecurringAppointment" ) );

            // Subscribed before insertion so that changes made during the rest of the add (root
            // linking, timers) reach OnSubObjectPropChanged.
            appointment.SubObjectPropChanged += this.SubObjectPropChangeHandler;

            // Call InternalAdd to add sub-object to the collection
            //
            int retVal = this.InternalAdd( appointment );
            // Stamps the insertion order that Compare uses as its last tie-breaker. Appointments
            // added from deserialization get it in their sorted order.
            appointment.OriginalIndex = this.internalCounter;
            if (this.internalCounter < System.Int32.MaxValue)
                this.internalCounter++;

            // Update the optimization cache
            if ( null != calendarInfo )
            {
                // Add recurring appointments to the RecurringAppointmentRoots collection
                //
                if (appointment.IsRecurringAppointmentRoot)
                {
                    this.RecurringAppointmentRoots.Add(appointment);

                    if (appointment.Recurrence != null)
                    {
                        this.recurringAppointmentGuids.Add(appointment.Recurrence.Id.ToString());
                    }
                }
				else if ( appointment.IsMultiDayHelper( calendarInfo ) )
					this.MultiDayAppointments.Add( appointment );
			}	// if ( null != calendarInfo )

			// Check PendingVariances cache for any pending variances (that were never added to
			// the recurring root because their recurring appointment root was not in the 
			// collection or was removed) and check if they have a root now.
			//
			if ( appointment.IsRecurringAppointmentRoot )
			{
				if ( null != this.pendingVariances )
				{
					int i = 0;
					// i is not advanced after RemoveAt, because the next item has just moved into
					// slot i.
					while ( i < this.pendingVariances.Count )
					{ 
						Appointment varianceAppt = (Appointment)this.pendingVariances[i];

						// Check to see if this variance is really a variance of this recurring
						// appointment. If so then remove it from the pending collection.
						//
						if ( varianceAppt.RecurrenceId == appointment.Recurrence.Id )
						{
							varianceAppt.SetRecurringAppointmentRoot( appointment );

							// Need to access variances in recurrence to make sure it's correct.
							//
							int varCount = appointment.Recurrence.Variances.Count;

							// Remove the variance appointment from the pending collection.
							//
							this.pendingVariances.RemoveAt( i );
						}
						else
							i++;
					}
				}
			}
			else if ( appointment.RecurrenceId != Guid.Empty )
			{
				Appointment rootAppt = this.GetRecurringAppointmentRoot( appointment.RecurrenceId );

				if ( null != rootAppt )
				{
					appointment.SetRecurringAppointmentRoot( rootAppt );

					// Need to do access variances in recurrence here to ensure the variance cache of the
					// recurrence is updated so we will find the this variance the next time the variances
					// are accessed in case the variance is added before the root appointment.
					//
					int varCount = rootAppt.Recurrence.Variances.Count;
				}
				else
				{
					// If it's a variance appointment whose recurring appointment is not
					// in the collection yet then we need to add it to the pending collection.
					//
					this.PendingVariances.Add( appointment );
				}
			}	// else if ( appointment.RecurrenceId != Guid.Empty )			

			this.CollectionChanged( );

			appointment.CheckTimer( );

            if (notify)
                this.NotifyPropChange(PropertyIds.Appointment);

            return retVal;
        }

		/// <summary>
		/// Adds a range of new appointments to the collection
		/// </summary>
		/// <param name="appointments">An array of appointments to be added to the collection</param>
		public void AddRange( Appointment[] appointments )
		{
			for ( int i = 0; i < appointments.Length; i++ )
			{
				if ( appointments[i] == null )
					throw new System.ArgumentNullException( Infragistics.Shared.SR.GetString("LER_Exception_376" ) );

				if ( appointments[i].CalendarInfo != null && appointments[i].CalendarInfo != this.CalendarInfo )
					throw new System.NotSupportedException( Infragistics.Shared.SR.GetString("LER_Exception_377" ) );
			}

			for ( int i = 0; i < appointments.Length; i++ )
			{
				// Fire off the BeforeAppointmentAdded event
				CancelableAppointmentEventArgs cancelArgs = new CancelableAppointmentEventArgs( appointments[ i ] );
				this.owningCalendarInfo.FireBeforeAppointmentAdded( cancelArgs );

				if ( ! cancelArgs.Cancel && this.AddAppointmentHelper( appointments[ i ], false ) >= 0 )
				{
					appointments[ i ].InitCalendarInfo( this.owningCalendarInfo );

					// Add to the datasource before firing the event.
					if ( this.CalendarInfo != null && this.CalendarInfo.DataBindingsForAppointments.BindingList != null )
						AddAppointmentToDataSource( appointments[i] );

					// Fire off the AfterAppointmentAdded event
                    AppointmentEventArgs e = new AppointmentEventArgs(appointments[i]);
                    this.owningCalendarInfo.FireAfterAppointmentAdded(e);
				}
			}

            this.NotifyPropChange(PropertyIds.Appointment);
		}
		#endregion Add
		
		#region Clear
		/// <summary>
		/// Clears any Appointments contained in this ArrayList
		/// </summary>
		public void Clear()
		{
			this.ClearHelper( true );
		}
		#endregion Clear

		#region ClearHelper

		/// <summary>
		/// Each appointment is disposed and unsubscribed before InternalClear. Remove events are
		/// not raised. Reading this[i] sorts first, so data-source rows are removed in sorted
		/// order.
		/// </summary>
		internal void ClearHelper( bool removeFromDataSource )
		{
			for ( int i = 0;  i < this.Count; i++ )
			{
				Appointment appt = this[ i ];
				appt.SubObjectPropChanged -= this.SubObjectPropChangeHandler;

				// We need to call dispose as there may be other objects references from the appointment
				// that may need to be disposed of.
				//
				appt.Dispose( );

				// Remove the bound item if necessary
				if ( removeFromDataSource && this.CalendarInfo != null && this.CalendarInfo.DataBindingsForAppointments.BindingList != null )
					RemoveAppointmentFromDataSource( appt );
			}

			// Call InternalClear on SubObjectsCollectionBase class to get rid of the
			// actual items in the underlying sub-objects collection.
			//
			this.InternalClear();

			if (null != this.recurringAppointmentRoots)
            {
				// Clear all the optimization caches too
				//
				this.recurringAppointmentRoots.Clear( );

                this.recurringAppointmentGuids.Clear();
            }

			if ( null != this.multiDayAppointments )
				this.multiDayAppointments.Clear( );

			if ( null != this.pendingVariances )
				this.pendingVariances.Clear( );

			this.CollectionChanged( );

            this.NotifyPropChange(PropertyIds.Appointment);
		}
		#endregion ClearHelper 

		#region GetRecurringAppointmentRoot

		/// <summary>
		/// Returns the recurring appointment root that has the specified recurrence id.
		/// </summary>
		/// <param name="recurrenceId">Recurrence id of the root.</param>
		/// <returns>The recurring appointment run that has the specified recurrence id.</returns>
		public Appointment GetRecurringAppointmentRoot( Guid recurrenceId )
		{
			if ( null != this.recurringAppointmentRoots )
			{
				for ( int i = 0; i < this.recurringAppointmentRoots.Count; i++ )
				{
					Appointment appt = this.recurringAppointmentRoots[ i ] as Appointment;
					if ( appt.Recurrence.Id == recurrenceId )
						return appt;
				}
			}

			return null;
		}

		#endregion // GetRecurringAppointmentRoot

		#region IndexOf
		/// <summary>
		/// Returns the index of the specified appointment within the collection.
		/// </summary>
		/// <param name="obj">The item whose index is to be returned</param>
		/// <returns>The index of the appointment within the collection, or -1 if the appointment was not found</returns>
		/// <remarks><para class="body"><b>IndexOf</b> performs a binary search of the collection and will return
		/// the index of the first occurrence of the matching item. Note that binary searches do not
		/// necessarily return the index of the lowest matching item.</para></remarks>
		/// <seealso cref="Contains"/>
		public override int IndexOf( object obj )
		{
			// Make sure collection is sorted because indexer depends
			// on sorted nature of the collection.
			//
			this.Sort();

			// The binary search uses this comparer, so it finds the appointment by its times and
			// insertion order. It returns a negative value when none match.
			return List.BinarySearch( obj, this );
		}
		#endregion IndexOf
		#region InternalNotifyPropChange
		internal void InternalNotifyPropChange(PropertyIds propId)
		{
			this.NotifyPropChange( propId );
		}
		#endregion InternalNotifyPropChange
		#region Remove

		/// <summary>
		/// Removes a specified item from the collection 
		/// </summary>
		/// <param name="index">The zero-based index of the item to be removed</param>
		/// <returns>True if the item was removed, false if canceled</returns>
		/// <remarks><para class="body"><b>Notes</b></para>
		/// <p class="body">When an item is removed its associated resource, if any, is removed also.</p>
		/// </remarks>
		public bool RemoveAt( int index )
		{
			return Remove( this[ index ] );
		}

		/// <summary>
		/// Removes a specified item from the collection 
		/// </summary>
		/// <param name="value">The appointment to be removed</param>
		/// <returns>True if the item was removed, false if canceled</returns>
		/// <remarks><para class="body"><b>Notes</b></para>
		/// <p class="body">When an item is removed its associated resource, if any, is removed also.</p>
		/// </remarks>
		public bool Remove( Appointment value )
		{
			// Make sure appointment isn't null
			//
			if( null == value )
				throw new ArgumentNullException( Infragistics.Shared.SR.GetString("LE_ArgumentNullException_5") );    

			// Variances are not removed through this collection; only whole appointments or roots
			// are.
			if ( value.IsVariance )
				throw new Exception( Infragistics.Shared.SR.GetString("LD_AppointmentsCollection_Exception_CannotRemoveVariance") );

			// Fire off the BeforeAppointmentRemoved event
			CancelableAppointmentEventArgs cancelArgs = new CancelableAppointmentEventArgs( value );
			this.owningCalendarInfo.FireBeforeAppointmentRemoved( cancelArgs );

			if ( cancelArgs.Cancel == true )
				return false;

			// Call helper method
			//
			this.RemoveHelper( value, true );
			
			// Notify that prop has changed
            this.NotifyPropChange(PropertyIds.Appointment, null);


			// Fire off the AfterAppointmentRemoved event
			this.owningCalendarInfo.FireAfterAppointmentRemoved( new EventArgs() );
			return true;
		}

		/// <summary>
		/// Remove all appointments for the specific owner. If owner is not specified then
		/// removes all items for the unassigned owner.
		/// </summary>
		/// <param name="owner"></param>
		public void RemoveAllAppointmentsForOwner( Owner owner )
		{
			// A null owner means the unassigned owner; this needs an owner to be attached.
			if ( null == owner )
				owner = this.CalendarInfo.Owners.UnassignedOwner;

			this.RemoveAllAppointmentsForOwnerInternal( owner );
		}

		internal void RemoveAllAppointmentsForOwnerInternal( Owner owner )
		{
			if (this.CalendarInfo != null)
			{
				int index = 0;
				// index is advanced only when nothing is removed, since a removal moves the next
				// item into the same slot. List is read directly, without sorting, because order
				// does not matter here.
				while( index < this.List.Count )
				{
					Appointment appt = this.List[ index ] as Appointment;

					if ( appt.Owner == owner )
					{
						this.RemoveHelper( appt, true );
					}
					else
						index++;
				}
			}
		}

		// Removes all the appointments that are assigned an owner.
		//
		internal void RemoveAllAssignedAppointments( )
		{
			if ( this.CalendarInfo != null )
			{
				int index = 0;
				while( index < this.List.Count )
				{
					Appointment appt = this.List[ index ] as Appointment;

					if ( ! appt.Owner.IsUnassigned )
					{
						// Use the remove helper method since it will take care of updating 
						// the optimization caches and will remove the variances of a 
						// recurring appointment root if any. 
						//
						this.RemoveHelper( appt, true );
					}
					else
						index++;
				}
			}
		}

		#endregion // Remove
		#region GetEnumerator [not a base class method] 
		/// <summary>
		/// Returns an enumerator for an Appointment object.
		/// </summary>
		public AppointmentEnumerator GetEnumerator()
		{
			this.Sort();
			return new AppointmentEnumerator( this );
		}
		#endregion GetEnumerator

		#region OnSubObjectPropChanged
		/// <summary>
		/// Called when a member of the collection has had one of its properties changed
		/// </summary>
		/// <param name="propChangeInfo">The change notification object that describes the change details</param>
		protected override void OnSubObjectPropChanged( Infragistics.Shared.PropChangeInfo propChangeInfo )
		{
			// If an appointment fired the change event then
			//
			if ( propChangeInfo.Source is Appointment )
			{
				Appointment appt = propChangeInfo.Source as Appointment;

				// A null trigger indicates it was the appointment itself that caused the notification
				//
				if ( propChangeInfo.Trigger == null )
				{
                    // Cached appointment's CalendarInfo since we use it more than once
                    UltraCalendarInfo calendarInfo = appt != null ? appt.CalendarInfo : null;
                    bool isInOnListChanged = calendarInfo != null && calendarInfo.DataBindingsForAppointments.IsInOnBindingListChanged;

                    // Resorting of the appointment collection in ListChanged event of the data source
                    // should not reset the reminder's timer. 
                    //
                    if ( null != appt && ! isInOnListChanged )
						appt.WakeReminder( );
				}

				//	If a property is being changed, update optimization caches
				//
				if ( propChangeInfo.PropId is PropertyIds)
				{
					PropertyIds id = (PropertyIds)propChangeInfo.PropId;

					// Only time and recurrence changes can move an appointment between caches.
					// Each of them bumps the version, so the next access resorts.
					switch ( id )
					{
						case PropertyIds.AllDayEvent:
						case PropertyIds.StartDateTime:
						case PropertyIds.EndDateTime:
						case PropertyIds.StartDate:
						case PropertyIds.Recurrence:
						{
							this.UpdateOptimizationCaches( appt );
							break;
						}
					}

					// Also need to dirty or update the item in the data source.
					//
					switch ( id )
					{
						case PropertyIds.Appearance:
						case PropertyIds.BarColor:
						case PropertyIds.Location:
						case PropertyIds.Visible:
						case PropertyIds.Locked:
						case PropertyIds.Action:
						case PropertyIds.IsRemoved:
						{
							appt.BoundPropertySet( AppointmentsDataBindingPropertyId.AllPropertiesMember, null, AppointmentPropIds.None, true );
							break;
						}
					}
				}

				if ( propChangeInfo.PropId is Infragistics.Shared.SubObjectBase.NotifyId )
				{
					if ( Shared.SubObjectBase.NotifyId.ListChanged == 
						(Infragistics.Shared.SubObjectBase.NotifyId)propChangeInfo.PropId )
						appt.BoundPropertySet( AppointmentsDataBindingPropertyId.AllPropertiesMember, null, AppointmentPropIds.None, true );
				}
			}

			// Notify the listeners of this collection
			//
            this.NotifyPropChange(PropertyIds.Appointment, propChangeInfo);
		}
		#endregion OnSubObjectPropChanged

		#region UpdateOptimizationCaches

		/// <summary>
		/// Keeps an appointment in at most one of the two caches: roots take priority, multi-day
		/// (which includes all-day events) comes next, and anything else is removed from both. The
		/// recurrence Guid list is updated together with the roots cache.
		/// </summary>
		internal void UpdateOptimizationCaches( Appointment appt )
		{
			// Check the recurring appointment roots collection first, since some appointments may be 
			// both recurring and multi-day, e.g. a two day event that repeats daily
			//
			if (appt.IsRecurringAppointmentRoot)
			{
                // Don't keep multiple recurring appointment root instances for the same recurrence.
				if (!this.RecurringAppointmentRoots.Contains(appt))
                {
                    bool shouldAdd = true;

                    if (appt.Recurrence != null)
                    {
                        if (this.recurringAppointmentGuids.Contains(appt.Recurrence.Id.ToString()))
                            shouldAdd = false; // A recurring appointment root for the given recurrence already exists.
                    }

                    if (shouldAdd)
                    {
                        this.RecurringAppointmentRoots.Add(appt);
                        this.recurringAppointmentGuids.Add(appt.Recurrence.Id.ToString());
                    }
                }

				if ( null != this.multiDayAppointments )
                    this.multiDayAppointments.Remove(appt);

			}
			// Note - this will include all day appointments 
			//
			else if ( appt.IsMultiDay )
			{
				if ( null != this.recurringAppointmentRoots )
				{				
					// Only 1 instance of an appointment can exists in either one of the optimization collections,
					// RecurringAppointmentRoots or MultiDayAppointments, so remove it from recurring appointment
					// roots if it is there
					//
					this.recurringAppointmentRoots.Remove(appt);

                    if (appt.Recurrence != null)
                    {
                        if (this.recurringAppointmentGuids.Contains(appt.Recurrence.Id.ToString()))
                            this.recurringAppointmentGuids.Remove(appt.Recurrence.Id.ToString());
                    }
                }
				
				if ( !this.MultiDayAppointments.Contains(appt) )
					this.MultiDayAppointments.Add(appt);

			}
			// Not an all day event and is some or all on 1 day so remove it from
			// the optimization caches (in case it was one or more of them)
			//
			else
			{
				if ( null != this.recurringAppointmentRoots )
                {
					// Only 1 instance of an appointment can exists in either one of the optimization collections,
					// RecurringAppointmentRoots or MultiDayAppointments, so remove it from recurring appointment roots 
					// or multiday appointments if it is there
					//
					this.recurringAppointmentRoots.Remove(appt);

                    if (appt.Recurrence != null)
                    {
                        if (this.recurringAppointmentGuids.Contains(appt.Recurrence.Id.ToString()))
                            this.recurringAppointmentGuids.Remove(appt.Recurrence.Id.ToString());
                    }
                }

				if ( null != this.multiDayAppointments )
					this.multiDayAppointments.Remove(appt);

			}

			// Finally, bump the collection version number
			//
			this.CollectionChanged( );
		}
		#endregion UpdateOptimizationCaches

		#region GetStartIndexForDate
		/// <summary>
		/// Returns an index at or before the first appointment whose start date equals the
		/// requested date, or a nearby index when no date matches. It steps from the middle with a
		/// step that halves on each miss and moves left on a match to find earlier items with the
		/// same date. A list of 20 items or fewer, or any exception, returns 0, which means a
		/// linear scan from the start. Callers must sort first.
		/// </summary>
		private int GetStartIndexForDate( System.DateTime subsetStartDateTime )
		{
			try
			{
				int listCount = this.List.Count;

				// Don't bother with a binary search for small numbers of objects
				//
				if ( listCount < 21 )
					return 0;

				// As we back up, we check the previous index for the same date as the start date 
				// being looked for, so we don't miss any similar items that occur before the one 
				// returned by the search.
				int beforeStartDate;

				System.DateTime subsetDate = subsetStartDateTime.Date;
				int result;
				
				// For 100 items the first step is 50 and the first probe is index 49.
				beforeStartDate = (listCount + 1) / 2;
				int mid = beforeStartDate - 1;
				int increment;
				// Set once the step is down to 1. The next move in either direction ends the
				// search, which keeps the loop from running forever.
				bool low = false;

				while ( beforeStartDate > 0 )
				{
					result = DateTime.Compare( ((Appointment)this.List[mid]).StartDateTime.Date, subsetDate );

					if ( result == 0 )
					{
						// If the date occurred on the first day displayed in the view, we're done
						//
						if ( mid == 0 )
							break;

						// Otherwise move back (actually left)
						//
						mid -= beforeStartDate;

						// If we're back at the bottom of the list, we're done
						//
						if ( mid < 0 )
							mid = 0;

						// As the increment gets smaller, see if we've gone past the first day displayed
						//
						if ( beforeStartDate < 3 )
							break;
					}
					// Otherwise we're on the wrong side of the target
					//
					else
					{
						// If this midpoint is still the lowest point in the list, no further search has a chance to succeed
						//
						if ( beforeStartDate < 2 )
							low = true;
						else // Otherwise keep hunting for start, in smaller increments
						{
							// The step halves with rounding up, 50 -> 25 -> 13 -> 7 -> 4 -> 2 ->
							// 1, so it never drops to 0 while searching.
							beforeStartDate = ( beforeStartDate + 1 ) / 2;
						}

						increment = System.Math.Max( 1, beforeStartDate );

						// If the target occurred before the start date, go up by "increment"
						//
						if ( result < 0 )
						{
							// If we're up at the top of the list, or if we've bailed out, we're done
							//
							if ( mid >= ( listCount - 1 ) || low )
								break;

							// Otherwise increase mid by the increment
							//
							mid += increment;
							if ( mid > ( listCount - 1 ) )
								mid = ( listCount - 1 );
						}
						// Otherwise, repeat on the lower half
						//
						else
						{
							// If already at the bottom of the list, we're done
							//
							if ( mid == 0 )
								break;

							// Otherwise decrease mid by the increment
							//
							mid -= increment;
							if ( mid < 0 )
								mid = 0;

							// If this midpoint is still the lowest point in the list, no further search has a chance to succeed
							//
							if ( low )
								break;
						}

					} // if ( result == 0 )
				
				} // while ( beforeStartDate > 0 )

				// Return the found item, which may use the default integral value of 0
				//
				return mid;
			}
			catch
			{
				return 0;
			}
		}

		#endregion GetStartIndexForDate

		#region DoesDateRangeHaveActivity
		/// <summary>
		/// Quick check used by views to test whether a date range has anything in it. It sorts
		/// first because both the earliest/latest bounds and the early loop exits rely on the
		/// sorted order.
		/// </summary>
		internal bool DoesDateRangeHaveActivity( System.DateTime startDateTime, System.DateTime endDateTime, bool includeHidden )
		{
			// Let's optimize the performance by using a binary search. We need the 
			// optimization for the month view and then also the vertical view sizing
			// with the multi-month views.
			//
			int i;
			Appointment appt;
			int appointmentsCount = this.List.Count;
			bool binarySearch = appointmentsCount > 20;

			// Since we use binary search here, make sure the list is sorted up front.
			this.Sort();

			// First make sure the given date range intersects with the range from the
			// earliest and the latest appointment.
			//
			if ( startDateTime > this.latestAppointmentTime ||
				endDateTime < this.earliestAppointmentTime )
				return false;


			// Use faster binary search to get the first index if the number of items 
			// is more than 20.
			//
			i = this.GetStartIndexForDate(startDateTime);

			// Iterate over the appointments and see if there is any appointment 
			// that within the given date range . 
			for ( ; i < appointmentsCount; i++ )
			{ 
				appt = this.List[i] as Appointment;

				// If the appointment's start date is after the given end date then we
				// have exhausted all the ones within the given range. No need to go any
				// further.
				//
				if ( appt.StartDateTime.Date > endDateTime )
					break;

				if ( appt.DoesDateRangeHaveActivity( startDateTime, endDateTime, includeHidden ) )
					return true;
			}

			// The multiday appointments and the recurring appointments below can have 
			// already been checked. But we'll check them below anyways in the interest of 
			// code simplicity.
			//
			if ( binarySearch && null != this.multiDayAppointments )
			{ 
				appointmentsCount = multiDayAppointments.Count;

				for ( i = 0; i < appointmentsCount; i++ )
				{ 
					appt = multiDayAppointments[i] as Appointment;

					if ( appt.StartDateTime.Date > endDateTime )
						break;

					if ( appt.DoesDateRangeHaveActivity( startDateTime, endDateTime, includeHidden ) )
						return true;
				}
			}

			// Now do the same thing for the recurring appointments as we did for the 
			// multiday appointments above.
			//
			if ( null != this.recurringAppointmentRoots )
			{ 
				appointmentsCount = this.recurringAppointmentRoots.Count;

				for ( i = 0; i < appointmentsCount; i++ )
				{ 
					appt = this.recurringAppointmentRoots[i] as Appointment;

					if ( appt.StartDateTime.Date > endDateTime )
						break;

					if ( appt.DoesDateRangeHaveActivity( startDateTime, endDateTime, includeHidden ) )
						return true;
				}
			}
			
			return false;
		}
		#endregion // DoesDateRangeHaveActivity

		#region PopulateSubsetListHelper
		/// <summary>
		/// Fills subSetList with the appointments, including recurring occurrences, that fall in
		/// the range for the given owners. Errors on individual items, and on the whole pass, are
		/// swallowed, so the caller may receive a partial list.
		/// </summary>
		internal void PopulateSubsetListHelper( Owner [] owners, 
			System.Collections.ArrayList subSetList,
			System.DateTime subsetStartDateTime, System.DateTime subsetEndDateTime,
			bool adjustAllDayEvents )
		{
			try
			{
				int appointmentsCount = 0;

				int i;
				Appointment appt;

				appointmentsCount = this.List.Count;
				bool dirtySubSetList = false;
				bool binarySearch = appointmentsCount > 20;

				this.Sort( );

				// Use faster binary search to get the first index if the number of items 
				// is more than 20
				//
				i = this.GetStartIndexForDate(subsetStartDateTime);

				for ( ; i < appointmentsCount; i++ )
				{
					try
					{
						appt = this.List[ i ] as Appointment;

						// Terminate the loop if we have reached past the range
						//
						if ( appt.StartDateTime.Date > subsetEndDateTime )
							break;

						// Recurring appointments will be added to the subset collection when we 
						// process the recurring appointment roots collection further below.
						//
						if ( appt.IsRecurringAppointmentRoot )
							continue;

						// If the appointment spans multiple days then we will add them towards the end
						// for optimization reasons.
						//
						if ( binarySearch && appt.IsMultiDay )
							continue;

						appt.AddAppointmentsForDateRangeHelper( owners, subSetList, 
							subsetStartDateTime, subsetEndDateTime, 
							adjustAllDayEvents );
					}
					catch
					{
						// Ignore for now
					}
				}


				if ( binarySearch && null != this.multiDayAppointments )
				{
					int subSetInitCount = subSetList.Count;

					appointmentsCount = multiDayAppointments.Count;

					for ( i = 0; i < appointmentsCount; i++ )
					{
						try
						{
							appt = multiDayAppointments[ i ] as Appointment;

							// Terminate the loop if we have reached past the range
							//
							if ( appt.StartDateTime.Date > subsetEndDateTime )
								break;

							appt.AddAppointmentsForDateRangeHelper( owners, subSetList, 
								subsetStartDateTime, subsetEndDateTime, 
								adjustAllDayEvents );
						}
						catch
						{
							// Ignore for now
						}
					}

					// Items added after the main pass are out of start order relative to what is
					// already in the list. A resort is needed only if the list was non-empty and
					// actually grew.
					if ( subSetInitCount > 0 && subSetInitCount != subSetList.Count )
						dirtySubSetList = true;
				}
				

				if ( null != this.recurringAppointmentRoots )
				{
					appointmentsCount = this.recurringAppointmentRoots.Count;

					for (i = 0; i < appointmentsCount; i++)
					{
						try
						{
							appt = this.recurringAppointmentRoots[ i ] as Appointment;

							// Terminate the loop if we have reached past the range
							//
							if ( appt.StartDateTime.Date > subsetEndDateTime )
								break;

							int subSetInitCount = subSetList.Count;

							appt.AddAppointmentsForDateRangeHelper(owners, subSetList,
								subsetStartDateTime, subsetEndDateTime,
								adjustAllDayEvents);

							if ( subSetInitCount > 0 && subSetInitCount != subSetList.Count )
								dirtySubSetList = true;
						}
						catch
						{
							// ignore for now
						}
					}
				}

				// SortMerge is a stable sort, so appointments the comparer treats as equal keep
				// the order they were added in.
				if ( dirtySubSetList && subSetList.Count > 1 )
				{
					// sort the list to be guaranteed in proper order
					// using a stable sort
					//
					Utilities.SortMerge( subSetList, this );
				}
			
			}
			catch
			{
			}
		}
		#endregion PopulateSubsetListHelper

		#region IComparer implementation

		/// <summary>
		/// Sort order: start time (an all-day event counts from midnight of its start date), then
		/// all-day before timed, then the later end first so a container precedes what it contains,
		/// then OriginalIndex to keep insertion order. For two timed appointments starting at 9:00
		/// and ending at 11:00 and 10:00, the 11:00 one sorts first.
		/// </summary>
		int System.Collections.IComparer.Compare( object x, object y )
		{
			// Nulls sort before any appointment. Two different non-Appointment objects throw, but
			// the same reference returns 0 first.
			if ( x == null && y == null )
				return 0;

			if ( x == null )
				return -1;

			if ( y == null )
				return 1;

			Appointment a = x as Appointment;
			Appointment b = y as Appointment;

			if ( a == b )
				return 0;

			if ( a == null || b == null )
				throw new ArgumentException( Infragistics.Shared.SR.GetString("LE_ArgumentException_6") );

			System.DateTime aStartDateTime = a.StartDateTime;
			bool aAllDayEvent = a.AllDayEvent;
			if ( aAllDayEvent )
				aStartDateTime = aStartDateTime.Date;

			// Compare the start times first
			//
			System.DateTime bStartDateTime = b.StartDateTime;
			bool bAllDayEvent = b.AllDayEvent;
			if ( bAllDayEvent )
				bStartDateTime = bStartDateTime.Date;

			if ( aStartDateTime < bStartDateTime )
				return -1;

			if ( aStartDateTime > bStartDateTime )
				return 1;

			// At this point the start times are equal so we need to break the tie

			// Sort an all day event in front of a timed appointment
			//
			if ( aAllDayEvent && ! bAllDayEvent )
				return -1;
			if ( ! aAllDayEvent && bAllDayEvent )
				return 1;

			System.DateTime aEndDateTime = a.EndDateTime;
			System.DateTime bEndDateTime = b.EndDateTime;

			// ForceLastestTimeOfDay if the appointment is all day
			//
			if ( aAllDayEvent )
				aEndDateTime = UltraCalendarInfo.ForceLatestTimeOfDay( aEndDateTime );

			if ( bAllDayEvent )
				bEndDateTime = UltraCalendarInfo.ForceLatestTimeOfDay( bEndDateTime );

			// Compare the end times next because we want "containers" to come before
			// "containees" since we display them in that order
			//
			if ( aEndDateTime > bEndDateTime )
				return -1;

			if ( aEndDateTime < bEndDateTime )
				return 1;

			// At this point, we only have appointments that have the same start and end
			// times so compare their original index to preserve the order.
			//
			int aOriginalIndex = a.OriginalIndex;
			int bOriginalIndex = b.OriginalIndex;

			if ( aOriginalIndex < bOriginalIndex )
				return -1;

			if ( aOriginalIndex > bOriginalIndex )
				return 1;

			return 0;
		}

		#endregion IComparer implementation
		#region Sort
		
		/// <summary>
		/// Resorts lazily: it runs only when sortVersion lags collectionVersion, so repeated reads
		/// between changes cost one comparison. The suspended and populating-from-data-source exits
		/// return before sortVersion is updated, so the collection stays out of date and the next
		/// call after those states end does the full sort.
		/// </summary>
		internal void Sort( )
		{
			// This is not a 'real' sort because it compares a collection-
			// dirtiness flag with the overall collection's dirtiness and only re-sorts
			// if the collection is out of sync. Otherwise a full sort
			// would happen just about every time anyone looked at a 
			// collection's member value.
			//
			if ( this.sortVersion == this.collectionVersion )
				return;

			if ( this.sortSuspended )
				return;

			UltraCalendarInfo ultraCal = this.CalendarInfo;

			if ( ultraCal == null || ultraCal.IsPopulatingCollectionFromDataSource )
				return;

			// Recorded before sorting begins. Any version bump made while the sort is running
			// leaves the two numbers different, which forces another sort on the next access.
			this.sortVersion = this.collectionVersion;

			// Sort the array list by StartTime if there are more than
			// one item in the array list, using a stable sort
			//
			if ( List.Count > 1 )
			{
				Utilities.SortMerge( List, this );
			}

			if ( null != multiDayAppointments && multiDayAppointments.Count > 1 )
			{
				Utilities.SortMerge( multiDayAppointments, this );
			}

			if ( null != this.recurringAppointmentRoots && this.recurringAppointmentRoots.Count > 1 )
			{
				Utilities.SortMerge( this.recurringAppointmentRoots, this );
			}

			// Compute earliest and latest appointment times
			//
			System.Collections.ArrayList list = this.List;
			int i, count = list.Count;

			// Starts the range inverted (earliest at MaxValue, latest at MinValue) so the first
			// appointment replaces both. An empty list keeps it inverted, and
			// DoesDateRangeHaveActivity then rejects any range that starts after MinValue.
			this.earliestAppointmentTime = System.DateTime.MaxValue;
			this.latestAppointmentTime = System.DateTime.MinValue;

			for ( i = 0; i < count; i++ )
			{
				// Guards against the list shrinking while GetRange runs; count was captured once
				// before the loop.
				if ( i >= list.Count )
					break;

				Appointment appt = list[ i ] as Appointment;

				if ( null != appt )
				{
					System.DateTime minVal = DateTime.MinValue;
					System.DateTime maxVal = DateTime.MinValue;

					appt.GetRange( ref minVal, ref maxVal );

					if ( minVal < this.earliestAppointmentTime )
						this.earliestAppointmentTime = minVal;

					if ( maxVal > this.latestAppointmentTime )
						this.latestAppointmentTime = maxVal;
				}
			}
		}
		#endregion Sort
		#endregion // Methods

		#region CopyTo
		/// <summary>
		/// Copies all the elements of the collection to the specified
		/// one-dimensional array starting at the specified destination array index. The
		/// index is specified as a 32-bit integer.
		/// </summary>
		/// <param name="array">
		/// The one-dimensional System.Array that is the destination of the elements
		/// copied from the current array.
		/// </param>
		/// <param name="index">
		/// A 32-bit integer that represents the index in array at which copying begins.
		/// </param>
		public override void CopyTo( System.Array array, int index )
		{
			this.Sort();
			base.CopyTo( array, index );
		}
		#endregion // CopyTo

		#region CreateArray [ int index ]

		/// <summary>
		/// Creates, initializes and returns an array of the given size
		/// </summary>
		/// <returns>An array of objects of the same size as the collection and initialized with all the elements of the collection</returns>
		protected override object[] CreateArray()
		{
			return new Appointment[ this.Count ];
		}
		#endregion // CreateArray [ int index ] 

		#region All
		/// <summary>
		/// Returns an enumerated array all items in the collection
		/// </summary>
		public override object[] All
		{
			get 
			{
				this.Sort( );

				return base.All;
			}
			set
			{
				// All member is read-only
				//
				throw new System.NotSupportedException();
			}

		}
		#endregion All
		#region ContainsInstance
		internal bool ContainsInstance( Appointment appointment )
		{
			return this.List.Contains( appointment );
		}
		#endregion ContainsInstance
		#region CopyTo
		/// <summary>
		/// Specialized version of CopyTo that writes the items into an array
		/// of Appointment objects starting at the specified index.
		/// </summary>
		/// <param name="array">
		/// The one-dimensional System.Array that is the destination of the elements
		/// copied from the current array.
		/// </param>
		/// <param name="index">
		/// A 32-bit integer that represents the index in array at which copying begins.
		/// </param>
		public void CopyTo(Appointment[] array, int index)
		{
			((Infragistics.Shared.DisposableObjectCollectionBase)this).CopyTo((System.Array)array, index);
		}
		#endregion CopyTo
		#region BumpVersionNumber
		internal void BumpVersionNumber( )
		{
			this.CollectionChanged( );
		}
		#endregion BumpVersionNumber
		#region RecurringAppointmentRootFromRecurrenceId
		internal Appointment RecurringAppointmentRootFromRecurrenceId( Guid recurrenceId )
		{
			System.Collections.ArrayList recurringAppointmentRoots = this.RecurringAppointmentRoots;
			// The property creates the list on demand, so the null test never succeeds; an empty
			// list returns null.
			if ( null == recurringAppointmentRoots || recurringAppointmentRoots.Count <= 0 )
				return null;

			for ( int i = 0; i < recurringAppointmentRoots.Count; i++ )
			{
				Appointment appt = recurringAppointmentRoots[ i ] as Appointment;

				// Unlike GetRecurringAppointmentRoot, roots whose Recurrence is null are skipped
				// here instead of failing.
				if ( null != appt && null != appt.Recurrence )
				{
					if ( appt.Recurrence.Id.Equals( recurrenceId ) )
						return appt;
				}
			}

			return null;
		}
		#endregion // RecurringAppointmentRootFromRecurrenceId

		#region SuspendSort/ResumeSort Methods

		/// <summary>
		/// Suspends sorting of the appointments collection. Useful for temporarily
		/// based programmatically adding appointments to optimize on performance
		/// if the appointments are already in sorted order (StartDate in ascending
		/// order).
		/// </summary>
		[Browsable( false ), EditorBrowsable( EditorBrowsableState.Advanced )]
		public void SuspendSort( )
		{
			// While suspended, indexed reads and enumeration return insertion order, and the
			// earliest/latest bounds stay stale.
			this.sortSuspended = true;
		}


		/// <summary>
		/// Resumes sorting of the appointments collection after it is suspended using
		/// SuspendSort method.
		/// </summary>
		[Browsable( false ), EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResumeSort( )
		{
			this.sortSuspended = false;

			// Bumping the version ensures the next read sorts, even if nothing changed while
			// suspended.
			this.BumpVersionNumber( );
		}

		#endregion // SuspendSort/ResumeSort Methods


        #region IDeserializationCallback Members
        /// <summary>
        /// Converts dates before sorting because the comparer reads StartDateTime and EndDateTime.
        /// The items are added through AddAppointmentHelper, so no add events fire and the data
        /// source is not updated. Clearing the list afterwards makes a second callback do nothing.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // After deserializing, update the DateTime values and sort the items,
            // then add them in that order.
            if (null != this.deserializedItems)
            {
                foreach (Appointment appt in this.deserializedItems)
                {
                    appt.ConvertDeserializedDates();
                }
                this.deserializedItems.Sort(this);

                foreach (Appointment appt in this.deserializedItems)
                {
                    this.AddAppointmentHelper(appt as Appointment, false);
                }
                
                this.deserializedItems = null;
            }
        }
        #endregion
        #region GetAppointmentFromBindingListIndex
		/// <summary>
		/// Returns the appointment object that has the given data source binding list index.
		/// </summary>
		/// <param name="bindingListIndex">The index of the bound object in the collection</param>
		/// <returns>The appointment object that has the given data source binding list index.</returns>
		public Appointment GetAppointmentFromBindingListIndex( int bindingListIndex )
		{
			// Enumeration sorts first; the search is linear. A negative index always returns null.
			if ( bindingListIndex >= 0 )
			{
				using ( AppointmentEnumerator en = this.GetEnumerator( ) )
				{
					while ( en.MoveNext( ) )
					{
						Appointment appt = en.Current;

						if ( appt.BindingListIndex == bindingListIndex )
							return appt;
					}
				}
			}

			return null;
		}
		#endregion // GetAppointmentFromBindingListIndex

		#region GetAppointmentFromBindingListObject
		/// <summary>
		/// Returns the appointment object that has the given data source binding list object.
		/// </summary>
		/// <param name="bindingListObject">The data item bound to the data source</param>
		/// <returns>The appointment object that has the given data source binding list object.</returns>
		public Appointment GetAppointmentFromBindingListObject( object bindingListObject )
		{
			using ( AppointmentEnumerator en = this.GetEnumerator( ) )
			{
				while ( en.MoveNext( ) )
				{
					Appointment appt = en.Current;

					// Matches by reference only.
					if ( appt.BindingListObject == bindingListObject )
						return appt;
				}
			}

			return null;
		}
		#endregion // GetAppointmentFromBindingListObject

		#region List
		internal System.Collections.ArrayList List
		{
			get
			{
				return base.List;
			}
		}
		#endregion

		#region Data Binding Helpers

		private void AddAppointmentToDataSource( Appointment appointment )
		{
			AppointmentsDataBinding adb = this.CalendarInfo.DataBindingsForAppointments;
			System.ComponentModel.IBindingList bindingList = adb.BindingList;

			// Don't listen to new item insertions while binding the appointment.
			//
			adb.WireDataSource( false );

			object newItem = bindingList.AddNew();

			// Every column is written inside one edit, and EndEdit runs in finally, so the row is
			// committed even if a setter throws.
			DataBindingsBase.BeginEdit(newItem);

			try
			{
                PropertyDescriptor descriptor = adb.PropertyDescriptors[(int)AppointmentPropIds.Start];
                if (null != descriptor)
                {
                    DateTime dateVal = appointment.StartDateTime;
                    // Dates are stored as UTC only in that serialization mode; otherwise local
                    // values are written unchanged.
                    if (adb.DateMembersSerializationMode == DateSerializationMode.SerializeDatesAsUniversalTime)
                        dateVal = dateVal.ToUniversalTime();

                    descriptor.SetValue(newItem, dateVal);
                }

                descriptor = adb.PropertyDescriptors[(int)AppointmentPropIds.End];
                if (null != descriptor)
                {
                    DateTime dateVal = appointment.EndDateTime;
                    if (adb.DateMembersSerializationMode == DateSerializationMode.SerializeDatesAsUniversalTime)
                        dateVal = dateVal.ToUniversalTime();

                    descriptor.SetValue(newItem, dateVal);
                }

                descriptor = adb.PropertyDescriptors[(int)AppointmentPropIds.Subject];
                if (null != descriptor)
                    descriptor.SetValue(newItem, appointment.Subject);

                descriptor = adb.PropertyDescriptors[(int)AppointmentPropIds.Description];
                if (null != descriptor)
                    descriptor.SetValue(newItem, appointment.Description);

                descriptor = adb.PropertyDescriptors[(int)AppointmentPropIds.AllDayEvent];
                if (null != descriptor)
                    descriptor.SetValue(newItem, appointment.AllDayEvent);

                descriptor = adb.PropertyDescriptors[(int)AppointmentPropIds.ReminderEnabled];
                if (null != descriptor)
                    descriptor.SetValue(newItem, appointment.Reminder.Enabled);

                descriptor = adb.PropertyDescriptors[(int)AppointmentPropIds.ReminderInterval];
                if (null != descriptor)
                    descriptor.SetValue(newItem, appointment.Reminder.DisplayInterval);

                descriptor = adb.PropertyDescriptors[(int)AppointmentPropIds.IntervalUnits];
                if (null != descriptor)
                    descriptor.SetValue(newItem, (int)appointment.Reminder.DisplayIntervalUnits);

                descriptor = adb.PropertyDescriptors[(int)AppointmentPropIds.OwnerKey];
                if (null != descriptor)
                    descriptor.SetValue(newItem, appointment.OwnerKey);

                descriptor = adb.PropertyDescriptors[(int)AppointmentPropIds.Key];
                if (null != descriptor)
                {
                    object val = appointment.DataKey;

                    // Use DBNull to indicate the value rather than null
                    if (null == val)
                        val = System.DBNull.Value;

                    descriptor.SetValue(newItem, val);
                }

                // A root writes its pattern and a variance writes its RecurrenceId; an ordinary
                // appointment writes neither.
                if (appointment.IsRecurringAppointmentRoot)
                {
                    descriptor = adb.PropertyDescriptors[(int)AppointmentPropIds.RecurrencePattern];
                    if (null != descriptor)
                    {
                        if (adb.AllPropertiesMemberSerializationMode == DateSerializationMode.SerializeDatesAsUniversalTime)
                            descriptor.SetValue(newItem, appointment.Recurrence.Save(true));
                        else
                            descriptor.SetValue(newItem, appointment.Recurrence.Save(false));
                    }
                }
                else if (appointment.RecurrenceId != Guid.Empty)
                {
                    descriptor = adb.PropertyDescriptors[(int)AppointmentPropIds.RecurrenceId];
                    if (null != descriptor)
                        descriptor.SetValue(newItem, appointment.RecurrenceId);
                }

                descriptor = adb.PropertyDescriptors[(int)AppointmentPropIds.OriginalStart];
                if (null != descriptor)
                {
                    DateTime dateVal = appointment.OriginalStartDateTime;
                    if (adb.DateMembersSerializationMode == DateSerializationMode.SerializeDatesAsUniversalTime)
                        dateVal = dateVal.ToUniversalTime();

                    descriptor.SetValue(newItem, dateVal);
                }

                descriptor = adb.PropertyDescriptors[(int)AppointmentPropIds.AllPropertiesMember];
                if (null != descriptor)
                {
                    if (adb.AllPropertiesMemberSerializationMode == DateSerializationMode.SerializeDatesAsUniversalTime)
                        descriptor.SetValue(newItem, appointment.Save(true));
                    else
                        descriptor.SetValue(newItem, appointment.Save(false));
                }

                // Since we have an up-to-date copy of the appointment in the data source, flush any property
                // changes that may have occurred during initialization against the appointment
                //
                appointment.UndirtyBoundPropertyValue(AppointmentPropIds.All);
            }
            finally
            {
                DataBindingsBase.EndEdit(newItem);
            }

            adb.WireDataSource( true );


			// The index of the appointment will not be necessarily at the very end. So
			// determine the index of the appointment in the binding list after adding it.
			//
			for ( int i = 0; i < bindingList.Count; i++ )
			{
				// The new row may not sit at the end of a sorted or filtered list, so its position
				// is searched for. If it is not found, the method throws and the appointment stays
				// unbound.
				if (DataBindingUtils.GetObjectForComparison(bindingList[i]) == DataBindingUtils.GetObjectForComparison(newItem))
				{
					((IDataBoundItem)appointment).ListObject = newItem;
					((IDataBoundItem)appointment).ListIndex = i;
					return;
				}
			}

			throw new Exception("Internal: Data binding error -- can't bind new appointment." );
		}

		private void RemoveAppointmentFromDataSource(Appointment appointment)
		{
			DataBindingsBase adb = this.CalendarInfo.DataBindingsForAppointments;
			IBindingList bindingList = adb.BindingList;
			int itemIndex = ((IDataBoundItem)appointment).ListIndex;

			// Don't listen to item removals while unbinding the appointment.
			//
			adb.WireDataSource( false );

			try
			{
				// Removal failures are swallowed, yet indexes are still shifted. That relies on
				// the row having been at itemIndex.
				bindingList.RemoveAt(itemIndex);
			}
			catch
			{
			}

			adb.WireDataSource( true );

			// Every binding index after the removed row shifts down by one. For example, removing
			// row 3 makes the item at 5 point to 4, and its ListObject is refetched from that
			// position.
			for ( int i = 0; i < this.Count; i++ )
			{
				IDataBoundItem dataBound = (IDataBoundItem)this.GetItem(i);

				if ( dataBound.ListIndex > itemIndex )
				{
					dataBound.ListIndex--;
					dataBound.ListObject = ((IBindingList)bindingList)[ dataBound.ListIndex ];
				}
			}
		}

		/// <summary>
		/// simpleDirtying only marks the stored values dirty; otherwise each item is re-dirtied
		/// against the owning calendar.
		/// </summary>
		internal void DirtyAllAppointments(bool simpleDirtying)
		{
			for ( int i = 0; i < Count; ++i )
			{
				Appointment appt = (Appointment)this.GetItem(i);

				if ( simpleDirtying )
					appt.DirtyBoundPropertyValue( AppointmentPropIds.All );
				else
					((IDataBoundItem)appt).DirtyItem( this.owningCalendarInfo, false );
			}
		}

		private System.Collections.ArrayList recurringAppointmentGuids = new System.Collections.ArrayList(50);
		/// <summary>
		/// Starts at Int32.MinValue so the full int range is available as insertion order numbers.
		/// It stops at MaxValue instead of wrapping, so from then on every new appointment gets the
		/// same OriginalIndex and ties are left to the stable merge.
		/// </summary>
		private int internalCounter = System.Int32.MinValue;

		#endregion // Data Binding Helpers

		#region RemoveHelper
		/// <summary>
		/// Order matters: a root's recurrence is cleared before IsBeingRemoved is set, and the
		/// appointment is removed from the list before it is disposed. A reparented appointment
		/// keeps its reminder and is not disposed. IsBeingRemoved is reset in finally even when
		/// something throws. The data source is not touched while it is itself being synchronized.
		/// </summary>
		internal void RemoveHelper( Appointment value, bool updateDataBindings )
		{
			// The root state and recurrence id are taken before the recurrence is cleared below.
			bool wasRecurringRoot = value.IsRecurringAppointmentRoot;
			string recurrenceGuid = wasRecurringRoot ? value.Recurrence.Id.ToString() : null;
			try
			{
				if ( value.IsRecurringAppointmentRoot )
				{
					// Remove the sub-appointments from the selected appointments
					// collection without raising the selection events.
					//
					SelectedAppointmentsCollection selAppts = this.CalendarInfo.SelectedAppointments;
					// Walks selection backwards so that removing an entry does not skip the next
					// one.
					for ( int i = selAppts.Count - 1; i >= 0; i-- )
					{
						Appointment selAppt = selAppts[i];
						if ( selAppt.RecurringAppointmentRoot == value )
							selAppts.Remove( selAppt );
					}

					// The recurrence is removed before setting IsBeingRemoved to true.
					//
					value.Recurrence = null;
				}

				value.IsBeingRemoved = true;

				value.VerifyDisposed( );
				if ( ! value.Disposed && null != value.Reminder && ! value.IsBeingReparented )
					value.Reminder = null;

				if ( ! value.Disposed && value.Selected )
					value.Selected = false;

				value.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
				
				base.InternalRemove( value );

				if ( ! value.IsBeingReparented )
					value.Dispose( );

				// IsRecurringAppointmentRoot is read again after Recurrence was set to null above,
				// so the root cache entry is removed according to what that property reports at
				// this point.
				if ( wasRecurringRoot )
                {
					this.RecurringAppointmentRoots.Remove( value );

                    if (this.recurringAppointmentGuids.Contains(recurrenceGuid))
                        this.recurringAppointmentGuids.Remove(recurrenceGuid);
                }
				else if ( value.IsMultiDay )
					this.MultiDayAppointments.Remove( value );
				
				if ( null != this.pendingVariances )
				{
					int index = this.pendingVariances.IndexOf( value );
					if ( index >= 0 )
						this.pendingVariances.RemoveAt( index );
				}
				
				this.CollectionChanged( );

				UltraCalendarInfo calInfo = this.CalendarInfo;

				bool isSynchronizingWithDataSource = null != calInfo && calInfo.DataBindingsForAppointments.IsSynchronizingWithDataSource;
				
				if ( !isSynchronizingWithDataSource && updateDataBindings &&
					this.CalendarInfo != null && this.CalendarInfo.DataBindingsForAppointments.BindingList != null )
					RemoveAppointmentFromDataSource( value );
			}
			finally
			{
				value.IsBeingRemoved = false;
			}
		}
		#endregion // RemoveHelper
	}
	#endregion // AppointmentsCollection Class
}
